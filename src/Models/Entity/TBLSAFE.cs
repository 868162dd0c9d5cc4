/*
 * Row pairing a MONTH string with a nullable decimal AMOUNT.
 */
namespace LIBRARYMVC.Models.Entity
{
    using System;
    
    public partial class TBLSAFE
    {
        public int ID { get; set; }
        public string MONTH { get; set; }
        public Nullable<decimal> AMOUNT { get; set; }
    }
}
