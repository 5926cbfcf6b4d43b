using System;
using System.Collections.Generic;

namespace ElvoRa.Controls
{
    /// <summary>
    /// One calendar row: a name and the dates filled in for it.
    /// </summary>
    public class SimpleCalendarItem
    {
        public string Name { get; set; }

        public IEnumerable<DateTime> Dates { get; set; } = new List<DateTime>();
    }
}
