/*
 * A plain record of a calculated target for one store, location and activity in a given year, week
 * and date, with the target, rate and units as doubles.
 */
using System;

namespace DORLALIA.Services.Foundation.Base.Targets
{
    public class CalculatedNonSellTargets
    {
        public string StoreCode { get; set; }
        public string Name { get; set; }
        public string LocationCode { get; set; }
        public short Year { get; set; }
        public byte Week { get; set; }
        public string ActivityName { get; set; }
        public DateTime Date { get; set; }
        public double Targets { get; set; }
        public double Rate { get; set; }
        public double Units { get; set; }    
    }
}
