/*
 * Holds an event's ID and two text descriptions as a plain settable record; nothing here checks or
 * links the values.
 */
namespace DORLALIA.Services.Foundation.AtAGlance
{
    using System.Reflection;

    public class EventInfo
    {
        private string description;
        private int eventID;
        private string eventDescription;

        public int EventID
        {
            get { return this.eventID; }
            set { this.eventID = value; }
        }

        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        public string EventDescription
        {
            get { return this.eventDescription; }
            set { this.eventDescription = value; }
        }

        /// <summary>
        /// Assigns nothing, so a new instance has EventID 0 and both descriptions null until a
        /// caller sets them.
        /// </summary>
        public EventInfo()
        {

        }
    }
}
