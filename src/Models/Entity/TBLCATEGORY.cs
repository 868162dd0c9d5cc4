/*
 * Category row whose byte ID is referenced by TBLBOOK.CATEGORY. The constructor starts TBLBOOK as
 * an empty set, so a new category can collect books directly.
 */
namespace LIBRARYMVC.Models.Entity
{
    using System;
    using System.Collections.Generic;
    
    public partial class TBLCATEGORY
    {
        public TBLCATEGORY()
        {
            this.TBLBOOK = new HashSet<TBLBOOK>();
        }
    
        public byte ID { get; set; }
        public string NAME { get; set; }
        public Nullable<bool> SITUATION { get; set; }
    
        public virtual ICollection<TBLBOOK> TBLBOOK { get; set; }
    }
}
