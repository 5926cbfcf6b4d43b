/*
 * Names a numbered set of leaderboard layouts; the LeaderboardLayouts list starts null because no
 * constructor creates it.
 */
namespace DORLALIA.Services.Foundation.Dashboard
{
    using System.Collections.Generic;
    using T4TS;

    [TypeScriptInterface]
    public class PredefinedLeaderboardLayout
    {
        public int PredefinedID { get; set; }

        public string Name { get; set; }

        public List<LeaderboardLayout> LeaderboardLayouts { get; set; }
    }
}
