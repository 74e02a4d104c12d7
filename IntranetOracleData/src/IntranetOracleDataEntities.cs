/*
 * Gives Entity Framework access to the intranet database through a database-first model: a set of
 * IVCaptureSite rows and a call to one stored procedure. The connection string is read by name
 * from the application configuration. The repository in this document builds on this context for
 * its raw SQL count.
 */
namespace IntranetOracleData
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;

    public class IntranetOracleDataEntities : DbContext
    {
        public IntranetOracleDataEntities()
            : base("name=IntranetOracleDataEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Stops Code First from building a model, so the context works only with its mapped
            // database-first model.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<IVCaptureSite> IVCaptureSites { get; set; }
    
        public virtual ObjectResult<usp_IVCaptureSites_SeriesByMod_Result> usp_IVCaptureSites_SeriesByMod(string mod, string tunnel, string status, string zone)
        {
            // A null argument still sends a string-typed parameter, with no value, so the
            // procedure gets a database null.
            var modParameter = mod != null ?
                new ObjectParameter("Mod", mod) :
                new ObjectParameter("Mod", typeof(string));
    
            var tunnelParameter = tunnel != null ?
                new ObjectParameter("Tunnel", tunnel) :
                new ObjectParameter("Tunnel", typeof(string));
    
            var statusParameter = status != null ?
                new ObjectParameter("Status", status) :
                new ObjectParameter("Status", typeof(string));
    
            var zoneParameter = zone != null ?
                new ObjectParameter("Zone", zone) :
                new ObjectParameter("Zone", typeof(string));
    
            // The returned ObjectResult can be enumerated only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_IVCaptureSites_SeriesByMod_Result>("usp_IVCaptureSites_SeriesByMod", modParameter, tunnelParameter, statusParameter, zoneParameter);
        }
    }
}
