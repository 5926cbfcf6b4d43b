using DORLALIA.Services.Foundation.Base.KPIs;
using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.AtAGlance
{
    /// <summary>
    /// Defines DailyContentInfo class
    /// </summary>
    [TypeScriptInterface]
    public class DailyContentInfo
    {
        private List<TaskInfo> tasks;
        private List<EventInfo> events;
        private KPIDataRow targets;
        private Dictionary<string, double> employeeSales;

        /// <summary>
        /// Gets or sets Tasks
        /// </summary>
        public List<TaskInfo> Tasks
        {
            get
            {
                return tasks;
            }

            set
            {
                tasks = value;
            }
        }

        /// <summary>
        /// Gets or sets Events
        /// </summary>
        public List<EventInfo> Events
        {
            get
            {
                return events;
            }

            set
            {
                events = value;
            }
        }

        /// <summary>
        /// Gets or sets Targets
        /// </summary>
        public KPIDataRow Targets
        {
            get
            {
                return targets;
            }

            set
            {
                targets = value;
            }
        }

        /// <summary>
        /// Gets or sets EmployeeSales
        /// </summary>
        public Dictionary<string, double> EmployeeSales
        {
            get
            {
                return employeeSales;
            }

            set
            {
                employeeSales = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DailyContentInfo" /> class.
        /// </summary>
        public DailyContentInfo()
        {
            // Tasks and Events start as empty lists, which GetDailyContent relies on when calling
            // ToArray. Targets and EmployeeSales start null, and GetDailyContent checks them for
            // null.
            tasks = new List<TaskInfo>();
            events = new List<EventInfo>();
            targets = null;
            employeeSales = null;
        }
    }
}
