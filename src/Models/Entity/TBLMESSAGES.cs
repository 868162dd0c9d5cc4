/*
 * Message row in which SENDER and BUYER are plain strings, not foreign keys, so no navigation
 * properties link them to other tables.
 */
namespace LIBRARYMVC.Models.Entity
{
    using System;
    
    public partial class TBLMESSAGES
    {
        public int ID { get; set; }
        public string SENDER { get; set; }
        public string BUYER { get; set; }
        public string SUBJECT { get; set; }
        public string CONTENTS { get; set; }
        public Nullable<System.DateTime> DATE { get; set; }
    }
}
