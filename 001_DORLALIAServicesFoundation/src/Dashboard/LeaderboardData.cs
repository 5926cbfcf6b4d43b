/*
 * Holds one leaderboard row: its rank, store code and name, three string columns c1, c2 and c3, an
 * IsFixed flag and an index, exported to TypeScript.
 */
namespace DORLALIA.Services.Foundation.Dashboard
{
    using System;
    using T4TS;

    [TypeScriptInterface]
    public class LeaderboardData
    {
        public int Rank { get; set; }
        public string StoreCode { get; set; }
        public string StoreName { get; set; }
        public string c1 { get; set; }
        public string c2 { get; set; }
        public string c3 { get; set; }
        public bool IsFixed { get; set; }
        public int Index { get; set; }
    }
}
