/*
 * Holds one leadership entry for the landing page: a name, a segment count, segment successes, a
 * success percent, and an image or nullable file ID. Nothing here derives SuccessPercent from the
 * two counts.
 */
using System;
using DORLALIA.Services.Foundation.Common;
using Newtonsoft.Json;
using T4TS;

namespace DORLALIA.Services.Foundation.LandingPage
{
    [TypeScriptInterface]
    public class LandingSalesLeadershipData
    {
        public string Name { get; set; }
        public int SegmentCount { get; set; }
        public int SegmentSuccess { get; set; }
        public double SuccessPercent { get; set; }
        public string Image { get; set; }
        public Nullable<int> FileID { get; set; }
    }
}
