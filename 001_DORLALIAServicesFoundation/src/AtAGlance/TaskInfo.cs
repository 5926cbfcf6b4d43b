namespace DORLALIA.Services.Foundation.AtAGlance
{
    /// <summary>
    /// Defines TaskInfo class
    /// </summary>
    public class TaskInfo
    {
        /// <summary>
        /// Name is the value DailyContent.GetTasksAsString returns for each task; it may be null.
        /// </summary>
        private string name;
        private int taskID;

        /// <summary>
        /// Gets or sets TaskID
        /// </summary>
        public int TaskID
        {
            get
            {
                return taskID;
            }

            set
            {
                taskID = value;
            }
        }

        /// <summary>
        /// Gets or sets Name
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }
    }
}
