/*
 * Pairs lists of StatisticsKPI objects for previous and selected values, and each list is empty by
 * default.
 */
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.Statistics
{
    public class StatisticKPICollection
    {
        private List<StatisticsKPI> previous;
        private List<StatisticsKPI> selected;
        public List<StatisticsKPI> Previous { get { return previous; } set { previous = value; } }
        public List<StatisticsKPI> Selected { get { return selected; } set { selected = value; } }

        public StatisticKPICollection()
        {
            previous = new List<StatisticsKPI>();
            selected = new List<StatisticsKPI>();
        }

        /// <summary>
        /// Selected comes first and previous second, the reverse of the field order; both lists are
        /// stored as passed, so a null argument stays null.
        /// </summary>
        public StatisticKPICollection(List<StatisticsKPI> selected, List<StatisticsKPI> previous)
        {
            this.Selected = selected;
            this.Previous = previous;
        }
    }
}
