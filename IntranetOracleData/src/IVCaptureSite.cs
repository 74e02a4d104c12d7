/*
 * Holds one capture site record as plain settable properties, with no validation or behavior.
 */
namespace IntranetOracleData
{
    public class IVCaptureSite
    {
        public int ID { get; set; }
        public string SEG { get; set; }
        public string SITENAME { get; set; }
        public string MODALITY { get; set; }
        public string zone { get; set; }
        public string CostCenter { get; set; }
        public string tunnel { get; set; }
        public string status { get; set; }
        /// <summary>
        /// Being a non-nullable int, Count defaults to zero when never assigned.
        /// </summary>
        public int Count { get; set; }
    }
}
