/*
 * Describes one team activity entry for the landing page: its TeamActivityTypes kind, creator,
 * receiver, item name, image, date and nullable file ID, all as plain read-write properties.
 */
using System;
using DORLALIA.Services.Foundation.Common;
using Newtonsoft.Json;
using T4TS;

namespace DORLALIA.Services.Foundation.LandingPage
{
    [TypeScriptInterface]
    public class LandingTeamActivityData
    {
        public TeamActivityTypes ActivityType { get; set; }
        public string Creator { get; set; }
        public string Receiver { get; set; }
        public string ItemName { get; set; }
        public string Image { get; set; }
        public DateTime Date { get; set; }
        public Nullable<int> FileID { get; set; }
    }
}
