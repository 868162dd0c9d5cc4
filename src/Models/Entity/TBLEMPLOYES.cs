/*
 * Employee row whose byte ID is referenced by TBLMOVEMENT.EMPLOYE. The constructor seeds an empty
 * movement set, and SITUATION is a nullable flag.
 */
namespace LIBRARYMVC.Models.Entity
{
    using System;
    using System.Collections.Generic;
    
    public partial class TBLEMPLOYES
    {
        public TBLEMPLOYES()
        {
            this.TBLMOVEMENT = new HashSet<TBLMOVEMENT>();
        }
    
        public byte ID { get; set; }
        public string EMPLOYE { get; set; }
        public Nullable<bool> SITUATION { get; set; }
    
        public virtual ICollection<TBLMOVEMENT> TBLMOVEMENT { get; set; }
    }
}
