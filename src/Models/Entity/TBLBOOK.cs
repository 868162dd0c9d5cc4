/*
 * Book row linked to a category and a writer through nullable foreign keys, and to its movements.
 * PRINTINGYEAR and PAGE are stored as strings. The constructor makes TBLMOVEMENT an empty HashSet,
 * so callers can add items without a null check.
 */
namespace LIBRARYMVC.Models.Entity
{
    using System;
    using System.Collections.Generic;
    
    public partial class TBLBOOK
    {
        public TBLBOOK()
        {
            this.TBLMOVEMENT = new HashSet<TBLMOVEMENT>();
        }
    
        public int ID { get; set; }
        public string NAME { get; set; }
        /// <summary>
        /// This is a byte because TBLCATEGORY.ID is a byte.
        /// </summary>
        public Nullable<byte> CATEGORY { get; set; }
        public Nullable<int> WRITER { get; set; }
        public string PRINTINGYEAR { get; set; }
        public string PUBLISHER { get; set; }
        public string PAGE { get; set; }
        public Nullable<bool> SITUATION { get; set; }
        public string BOOKPICTURE { get; set; }
    
        public virtual TBLCATEGORY TBLCATEGORY { get; set; }
        public virtual TBLWRITER TBLWRITER { get; set; }
        public virtual ICollection<TBLMOVEMENT> TBLMOVEMENT { get; set; }
    }
}
