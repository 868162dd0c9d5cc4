namespace LIBRARYMVC.Models.Entity
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
    public partial class TBLMEMBERS
    {
        public TBLMEMBERS()
        {
            this.TBLCRIMINAL = new HashSet<TBLCRIMINAL>();
            this.TBLMOVEMENT = new HashSet<TBLMOVEMENT>();
        }
    
        public int ID { get; set; }
        [Required]
        public string NAME { get; set; }
        [Required]
        public string SURNAME { get; set; }
        [Required]
        public string MAIL { get; set; }
        [Required]
        public string USERNAME { get; set; }
        public string PASSWORD { get; set; }
        public string PHOTO { get; set; }
        [Required]
        public string PHONE { get; set; }
        [Required]
        public string SCHOOL { get; set; }
        public Nullable<bool> SITUATION { get; set; }
    
        public virtual ICollection<TBLCRIMINAL> TBLCRIMINAL { get; set; }
        public virtual ICollection<TBLMOVEMENT> TBLMOVEMENT { get; set; }
    }
}
