/*
 * Row linking a member and a movement through nullable keys, with START and FINISH dates and a
 * decimal MONEY amount. Every field except ID can be null.
 */
namespace LIBRARYMVC.Models.Entity
{
    using System;
    
    public partial class TBLCRIMINAL
    {
        public int ID { get; set; }
        public Nullable<int> MEMBER { get; set; }
        public Nullable<System.DateTime> START { get; set; }
        public Nullable<System.DateTime> FINISH { get; set; }
        public Nullable<decimal> MONEY { get; set; }
        public Nullable<int> MOVEMENT { get; set; }
    
        public virtual TBLMEMBERS TBLMEMBERS { get; set; }
        public virtual TBLMOVEMENT TBLMOVEMENT { get; set; }
    }
}
