/*
 * Small class pairing a task ID and title with a store count.
 */
namespace DORLALIA.Services.Foundation.TaskManagement
{
    public class UpcomingTask
    {
        private int taskID;
        private string taskTitle;
        private int storeCount;

        public int TaskID { get => this.taskID; set => taskID = value; }
        public string TaskTitle { get => this.taskTitle; set => taskTitle = value; }
        public int StoreCount { get => this.storeCount; set => storeCount = value; }

        /// <summary>
        /// Both numbers start at -1 rather than 0, and TaskTitle starts null.
        /// </summary>
        public UpcomingTask()
        {
            this.taskID = -1;
            this.taskTitle = null;
            this.storeCount = -1;
        }
    }
}
