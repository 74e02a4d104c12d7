namespace IntranetOracleData
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Data.SqlClient;
    /// <summary>
    /// Entity Framework repository implementation of IIntranetOracleDataRepository.
    /// </summary>
    public class EfIntranetOracleDataRepository : IIntranetOracleDataRepository, IDisposable
    {
        /// <summary>
        /// Each repository instance owns one context for its whole life, and Dispose releases it.
        /// </summary>
        private IntranetOracleDataEntities db = new IntranetOracleDataEntities();
        /// <summary>
        /// Get the number of sites that meet the specified conditions
        /// </summary>
        public int GetSiteCount(string tunnel, string status, string modality, string zone)
        {
            // Grouping on all four filter columns and filtering in HAVING leaves at most one row:
            // the summed Count for that exact combination.
            string qry = "SELECT SUM(Count) AS Count FROM IVCaptureSites GROUP BY MODALITY, tunnel, status,zone HAVING " +
                "(MODALITY = @modality AND tunnel = @tunnel AND status = @status AND zone = @zone)";
            // Null arguments are sent as empty strings, so a null filter matches only rows whose
            // column is empty, not every row.
            IEnumerable< int> result = db.Database.SqlQuery<int>(qry,
                new SqlParameter("@modality", modality ?? string.Empty),
                new SqlParameter("@tunnel", tunnel ?? string.Empty),
                new SqlParameter("@status", status ?? string.Empty),
                new SqlParameter("@zone", zone ?? string.Empty));
            // The query runs only here, when the result is enumerated. When no group matches,
            // FirstOrDefault yields 0; a database error or a null sum reaches the caller.
            return result.FirstOrDefault();
        }
        public void SaveChanges()
        {
            db.SaveChanges();
        }

        public void Dispose()
        {
            db.Dispose();
        }
    }
}
