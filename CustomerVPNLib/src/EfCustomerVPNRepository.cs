/*
 * Reads Customer VPN capture-site data through Entity Framework. One long-lived context in db
 * serves the deferred queries and SaveChanges until Dispose, so returned queries must be
 * enumerated before disposal. GetSiteCount instead opens and closes its own context on each call.
 */
using System;
using System.Linq;
using IntranetOracleData;

namespace CustomerVPNLib
{
    public class EfCustomerVPNRepository : ICustomerVPNRepository, IDisposable
    {
        #region ICustomerVPNRepository Members
        /// <summary>
        /// Shared by every member except GetSiteCount; tracked changes build up here until
        /// SaveChanges.
        /// </summary>
        brivavikCustomerVPNEntities db = new brivavikCustomerVPNEntities();
        
        
        public IQueryable<IVCaptureSite> GetIVCaptureSites(string modality)
        {
            return db.IVCaptureSites.Where(p => p.MODALITY == modality);
        }

        public IQueryable<vw_IVCaptureSites_CTUp> GetCTUp()
        {
            return db.vw_IVCaptureSites_CTUp;
        }

        public int GetSiteCount(string tunnel, string status, string modality, string zone)
        {
            int count = 0;
            using (var context = new brivavikCustomerVPNEntities())
            {
                // The {0} to {3} placeholders become SQL parameters, bound in the order modality,
                // zone, tunnel, status rather than the method's argument order.
                var siteCounts = context.Database.SqlQuery<int>(
                    "SELECT count FROM vw_IVCaptureSites WHERE (Modality = {0}) AND (zone = {1}) AND (tunnel = {2}) AND (status = {3})",
                    modality, zone, tunnel, status).ToList();
                try
                {
                    // An empty result makes the indexer throw; the catch turns that into a count
                    // of 0.
                    count = siteCounts[0];
                }
                catch
                {
                    count = 0;
                }
            }
            return count;
        }

        public void SaveChanges()
        {
            db.SaveChanges();
        }

        public void Dispose()
        {
            db.Dispose();
        }

        #endregion
    }
}
