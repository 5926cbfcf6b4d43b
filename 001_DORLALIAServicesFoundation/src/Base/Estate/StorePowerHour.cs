namespace DORLALIA.Services.Foundation.Base.Estate
{
    using System.Collections.Generic;
    using T4TS;

    /// <summary>
    /// The StorePowerHour.
    /// </summary>
    [TypeScriptInterface]
    public class StorePowerHour
    {
        #region Fields

        /// <summary>
        /// Defines the storeID.
        /// </summary>
        private int storeID;

        /// <summary>
        /// Defines the slot.
        /// </summary>
        private int slot;

        /// <summary>
        /// Defines the dayOfWeek.
        /// </summary>
        private byte dayOfWeek;

        /// <summary>
        /// Defines the weekPowerHours.
        /// </summary>
        private List<StorePowerHour> weekPowerHours;

        /// <summary>
        /// Defines the weekDayPowerHours.
        /// </summary>
        private List<StorePowerHour> weekDayPowerHours;

        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the StoreID.
        /// </summary>
        public int StoreID
        {
            get { return this.storeID; }
            set { this.storeID = value; }
        }

        /// <summary>
        /// Gets or sets the Slot.
        /// </summary>
        public int Slot
        {
            get { return this.slot; }
            set { this.slot = value; }
        }

        /// <summary>
        /// Gets or sets the DayOfWeek.
        /// </summary>
        public byte DayOfWeek
        {
            get { return this.dayOfWeek; }
            set { this.dayOfWeek = value; }
        }

        /// <summary>
        /// Gets or sets the WeekPowerHours.
        /// </summary>
        public List<StorePowerHour> WeekPowerHours
        {
            get { return this.weekPowerHours; }
            set { this.weekPowerHours = value; }
        }

        /// <summary>
        /// Gets or sets the WeekDayPowerHours.
        /// </summary>
        public List<StorePowerHour> WeekDayPowerHours
        {
            get { return this.weekDayPowerHours; }
            set { this.weekDayPowerHours = value; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="StorePowerHour"/> class.
        /// </summary>
        public StorePowerHour()
        {
            // A parameterless instance leaves the nested lists null, so callers must check them
            // before adding items.
            this.storeID = -1;
            this.slot = -1;
            this.dayOfWeek = 0;
            this.weekPowerHours = null;
            this.weekDayPowerHours = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StorePowerHour"/> class.
        /// </summary>
        /// <param name="storeID">The storeID<see cref="int"/>.</param>
        public StorePowerHour(int storeID)
        {
            this.storeID = storeID;
            this.slot = -1;
            this.dayOfWeek = 0;
            // Only this overload creates the week and weekday lists, which makes it the container
            // form; single-slot instances leave them null.
            this.weekPowerHours = new List<StorePowerHour>();
            this.weekDayPowerHours = new List<StorePowerHour>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StorePowerHour"/> class.
        /// </summary>
        /// <param name="storeID">The storeID<see cref="int"/>.</param>
        /// <param name="slot">The slot<see cref="int"/>.</param>
        /// <param name="dayOfWeek">The dayOfWeek<see cref="byte"/>.</param>
        public StorePowerHour(int storeID, int slot, byte dayOfWeek)
        {
            // dayOfWeek is a raw byte rather than System.DayOfWeek, so its numbering is whatever
            // the caller supplies.
            this.storeID = storeID;
            this.slot = slot;
            this.dayOfWeek = dayOfWeek;
            this.weekPowerHours = null;
            this.weekDayPowerHours = null;
        }
        #endregion
    }
}
