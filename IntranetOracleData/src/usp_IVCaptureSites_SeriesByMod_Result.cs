/*
 * Carries one row of values as plain settable properties, with no logic.
 */
namespace IntranetOracleData
{
    public class usp_IVCaptureSites_SeriesByMod_Result
    {
        public string MODALITY { get; set; }
        public string zone { get; set; }
        public string tunnel { get; set; }
        public string status { get; set; }
        /// <summary>
        /// Unlike IVCaptureSite.Count, this Count is nullable, so an unset value stays null rather
        /// than zero.
        /// </summary>
        public int? Count { get; set; }
    }
}
