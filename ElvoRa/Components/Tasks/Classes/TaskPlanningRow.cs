using System;
using System.Collections.Generic;

namespace ElvoRa.Components.Tasks.Classes
{
    /// <summary>
    /// A category row of the planning board with its tasks; it can be folded to one row.
    /// </summary>
    public class TaskPlanningRow
    {
        public string CategoryName { get; set; }

        /// <summary>
        /// Hex colour of the category label and its task bars.
        /// </summary>
        public string CategoryColor { get; set; }

        public string PercentComplete { get; set; }

        public bool Collapsed { get; set; }

        public List<TaskPlanningTask> Tasks { get; set; } = new List<TaskPlanningTask>();
    }

    /// <summary>
    /// A task bar from its start weekday to its end weekday.
    /// </summary>
    public class TaskPlanningTask
    {
        public int TaskID { get; set; }

        public string TaskName { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public string PercentComplete { get; set; }
    }
}
