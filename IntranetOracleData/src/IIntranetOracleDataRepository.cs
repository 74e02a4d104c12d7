namespace IntranetOracleData
{
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Data.SqlClient;
    /// <summary>
    /// Define the interface for a IntranetOracleData repository
    /// </summary>
    public interface IIntranetOracleDataRepository
    {
        /// <summary>
        /// Returns the summed count for the exact combination of all four values, or 0 when none
        /// matches.
        /// </summary>
        int GetSiteCount(string tunnel, string status, string modality, string zone);
        void SaveChanges();
    }

}
