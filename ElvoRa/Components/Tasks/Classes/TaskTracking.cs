using System.Collections.Generic;

namespace ElvoRa.Components.Tasks.Classes
{
    /// <summary>
    /// A task column: name, ID and date above, total projected work effort in the footer.
    /// </summary>
    public class TaskTrackingHeader
    {
        public int TaskID { get; set; }

        public string TaskName { get; set; }

        public string Date { get; set; }

        public string TotalHoursWorkEffort { get; set; }
    }

    /// <summary>
    /// A location with its tasks' progress; a location with children can be collapsed.
    /// </summary>
    public class TaskTrackingRow
    {
        public string LocationName { get; set; }

        public List<TaskTrackingTask> Tasks { get; set; } = new List<TaskTrackingTask>();

        public List<TaskTrackingRow> Children { get; set; } = new List<TaskTrackingRow>();

        public bool IsParent => Children != null && Children.Count > 0;

        public bool Collapsed { get; set; }
    }

    /// <summary>
    /// A location's progress on the task with the same TaskID as a header.
    /// </summary>
    public class TaskTrackingTask
    {
        public int TaskID { get; set; }

        public string PercentComplete { get; set; }
    }
}
