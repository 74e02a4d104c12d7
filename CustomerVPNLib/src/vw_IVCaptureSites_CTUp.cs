/*
 * Row shape of the per-zone CTUp view, whose Count may be null.
 */
using System;

namespace CustomerVPNLib
{
    public class vw_IVCaptureSites_CTUp
    {
        public string zone { get; set; }
        public Nullable<int> Count { get; set; }
    }
}
