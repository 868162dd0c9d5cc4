/*
 * Entity Framework database-first context for the library database. Each DbSet maps one table, and
 * five methods call stored functions through the underlying ObjectContext. Each controller creates
 * its own instance and queries the sets directly.
 */
namespace LIBRARYMVC.Models.Entity
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;

    public partial class DBLIBRARYEntities : DbContext
    {
        /// <summary>
        /// The "name=" form makes EF read this entry from configuration and throw if it is missing,
        /// instead of building a connection by convention.
        /// </summary>
        public DBLIBRARYEntities()
            : base("name=DBLIBRARYEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // EF fails here if it ever tries to build the model from these classes instead of the
            // mapping named by the connection string.
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<sysdiagrams> sysdiagrams { get; set; }
        public virtual DbSet<TBLBOOK> TBLBOOK { get; set; }
        public virtual DbSet<TBLCATEGORY> TBLCATEGORY { get; set; }
        public virtual DbSet<TBLCRIMINAL> TBLCRIMINAL { get; set; }
        public virtual DbSet<TBLEMPLOYES> TBLEMPLOYES { get; set; }
        public virtual DbSet<TBLMEMBERS> TBLMEMBERS { get; set; }
        public virtual DbSet<TBLMOVEMENT> TBLMOVEMENT { get; set; }
        public virtual DbSet<TBLSAFE> TBLSAFE { get; set; }
        public virtual DbSet<TBLWRITER> TBLWRITER { get; set; }
        public virtual DbSet<TBLCOMMENT> TBLCOMMENT { get; set; }
        public virtual DbSet<TBLCOMMUNICATION> TBLCOMMUNICATION { get; set; }
        public virtual DbSet<TBLMESSAGES> TBLMESSAGES { get; set; }
        public virtual DbSet<TBLANNOUNCEMENT> TBLANNOUNCEMENT { get; set; }
        public virtual DbSet<TBLADMİN> TBLADMİN { get; set; }
    
        /// <summary>
        /// Each of these calls runs the named function import and returns an ObjectResult, which
        /// can be enumerated only once.
        /// </summary>
        public virtual ObjectResult<string> MOSTBOOKSWRITER()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("MOSTBOOKSWRITER");
        }
    
        public virtual ObjectResult<string> MOSTACTIVEMEMBER()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("MOSTACTIVEMEMBER");
        }
    
        public virtual ObjectResult<string> MOSTREADBOOK()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("MOSTREADBOOK");
        }
    
        public virtual ObjectResult<string> MOSTSUCCESSFULEMPLOYES()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("MOSTSUCCESSFULEMPLOYES");
        }
    
        /// <summary>
        /// Yields a sequence of nullable ints, so a caller wanting a single count takes the first
        /// element, which may be null.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> NUMBEROFBOOKSGIVENTODAY()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("NUMBEROFBOOKSGIVENTODAY");
        }
    }
}
