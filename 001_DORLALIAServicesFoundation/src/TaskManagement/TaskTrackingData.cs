using System.Collections.Generic;
using DORLALIA.Services.Foundation.Common;

namespace DORLALIA.Services.Foundation.TaskManagement
{
    /// <summary>
    /// T4TS - Search for these characters ![T4TS(]
    /// re-generate: right click in editor, T4 > Run
    /// </summary>
    [T4TS.TypeScriptInterface]
    public class TaskTrackingData
    {
        public List<TrackingTask> Tasks { get; set; }


        public List<TrackingStore> Stores { get; set; }


        public List<TrackingLocation> Locations { get; set; }

        public TaskTrackingData()
        {
            // All three lists start empty and not null, so callers can add to them or enumerate
            // them straight away.
            Tasks = new List<TrackingTask>();
            Stores = new List<TrackingStore>();
            Locations = new List<TrackingLocation>();
        }
    }
}
