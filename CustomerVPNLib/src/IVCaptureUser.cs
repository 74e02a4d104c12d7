/*
 * Plain data holder with one settable integer ID and no behaviour.
 */
namespace CustomerVPNLib
{
    public class IVCaptureUser
    {
        public int ID { get; set; }
    }
}
