/*
 * Entity Framework context that maps capture sites, users and two site views to DbSets, taking its
 * model from the configured connection rather than from code.
 */
namespace CustomerVPNLib
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using IntranetOracleData;

    public class brivavikCustomerVPNEntities : DbContext
    {
        /// <summary>
        /// Looks up the named connection string in configuration.
        /// </summary>
        public brivavikCustomerVPNEntities()
            : base("name=brivavikCustomerVPNEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Blocks Code First model building, so the connection string must supply the model
            // metadata.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<IVCaptureSite> IVCaptureSites { get; set; }
        public DbSet<IVCaptureUser> IVCaptureUsers { get; set; }
        public DbSet<vw_IVCaptureSites> vw_IVCaptureSites { get; set; }
        public DbSet<vw_IVCaptureSites_CTUp> vw_IVCaptureSites_CTUp { get; set; }
    }
}
