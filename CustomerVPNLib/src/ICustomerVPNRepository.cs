/*
 * Declares the site queries, site count and save operation that callers use, implemented by
 * EfCustomerVPNRepository.
 */
using System.Linq;
using IntranetOracleData;

namespace CustomerVPNLib
{
    public interface ICustomerVPNRepository
    {
        IQueryable<IVCaptureSite> GetIVCaptureSites(string modality);
        IQueryable<vw_IVCaptureSites_CTUp> GetCTUp();
        int GetSiteCount(string tunnel, string status, string modality, string zone);
        void SaveChanges();
    }
}
