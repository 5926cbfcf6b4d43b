/*
 * A plain record pairing a store's ID and code name with a year and week.
 */
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Mobile
{
    public class StoreYearWeek
    {
        public int StoreID { get; set; }
        public string StoreCodeName { get; set; }
        public short Year { get; set; }
        public byte Week { get; set; }
    }
}
