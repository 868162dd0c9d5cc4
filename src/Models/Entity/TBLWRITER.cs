namespace LIBRARYMVC.Models.Entity
{
    using System;
    using System.Collections.Generic;
    
    public partial class TBLWRITER
    {
        public TBLWRITER()
        {
            this.TBLBOOK = new HashSet<TBLBOOK>();
        }
    
        public int ID { get; set; }
        public string NAME { get; set; }
        public string SURNAME { get; set; }
        public string DETAIL { get; set; }
        public Nullable<bool> SITUATION { get; set; }
    
        public virtual ICollection<TBLBOOK> TBLBOOK { get; set; }
    }
}
