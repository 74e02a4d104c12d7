/*
 * Plain data holder with four settable string columns and an integer count, and no behaviour.
 */
namespace CustomerVPNLib
{
    public class vw_IVCaptureSites
    {
        public string MODALITY { get; set; }
        public string zone { get; set; }
        public string tunnel { get; set; }
        public string status { get; set; }
        public int count { get; set; }
    }
}
