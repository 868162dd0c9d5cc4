/*
 * Movement row linking one book, one member and one employee through nullable keys. It records
 * purchase, return and member-return dates plus a TRANSACTIONSTATUS flag. TBLCRIMINAL rows point
 * back here through TBLCRIMINAL.MOVEMENT, and the constructor starts that collection empty.
 */
namespace LIBRARYMVC.Models.Entity
{
    using System;
    using System.Collections.Generic;
    
    public partial class TBLMOVEMENT
    {
        public TBLMOVEMENT()
        {
            this.TBLCRIMINAL = new HashSet<TBLCRIMINAL>();
        }
    
        public int ID { get; set; }
        public Nullable<int> BOOK { get; set; }
        public Nullable<int> MEMBER { get; set; }
        /// <summary>
        /// This is a byte because TBLEMPLOYES.ID is a byte.
        /// </summary>
        public Nullable<byte> EMPLOYE { get; set; }
        public Nullable<System.DateTime> PURCHASEDATE { get; set; }
        public Nullable<System.DateTime> RETURNNDATE { get; set; }
        public Nullable<bool> TRANSACTIONSTATUS { get; set; }
        public Nullable<System.DateTime> RETURNMEMBERDATE { get; set; }
    
        public virtual TBLBOOK TBLBOOK { get; set; }
        public virtual ICollection<TBLCRIMINAL> TBLCRIMINAL { get; set; }
        public virtual TBLEMPLOYES TBLEMPLOYES { get; set; }
        public virtual TBLMEMBERS TBLMEMBERS { get; set; }
    }
}
