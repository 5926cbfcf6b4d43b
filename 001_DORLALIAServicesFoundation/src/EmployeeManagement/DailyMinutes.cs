/*
 * Holds one stretch of a day's work: start and end in minutes from midnight, the minutes and
 * premium minutes credited to it, the activity it was booked to, and three status flags. The type
 * only carries data and has no behaviour. Worked minutes are stored as given and never derived
 * from Start and End, so callers keep the two consistent themselves. Each constructor sets every
 * field.
 */
namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class DailyMinutes
    {
        /// <summary>
        /// Minutes from midnight fit easily in a short: the latest minute of a day, 23:59, is
        /// 23*60+59 = 1439, far below the short limit of 32767.
        /// </summary>
        private short start;
        private short end;
        /// <summary>
        /// Kept as double so a stretch can carry fractional minutes; nothing here checks it against
        /// End minus Start, so a 09:00 to 10:00 stretch (540 to 600) may hold any value.
        /// </summary>
        private double minutesWorked;
        private double premiumMinutesWorked;
        private Common.ActivityWorkTypes activityType;
        private int activityTypeID;
        // 工数ID対応
        private int activityID;
        private bool isBorrowed;
        private bool isReconciled;
        private bool isPresent;

        /// <summary>
        /// 開始時間(分) [午前12時からの経過時間]
        /// </summary>
        public short Start
        {
            get { return start; }
            set { start = value; }
        }

        /// <summary>
        /// 終了時間(分) [午前12時からの経過時間]
        /// </summary>
        public short End
        {
            get { return end; }
            set { end = value; }
        }

        public double MinutesWorked
        {   // int→double変更
            get { return minutesWorked; }
            set { minutesWorked = value; }
        }

        public double PremiumMinutesWorked
        {    // int→double変更
            get { return premiumMinutesWorked; }
            set { premiumMinutesWorked = value; }
        }

        public Common.ActivityWorkTypes ActivityType
        {
            get { return activityType; }
            set { activityType = value; }
        }

        public int ActivityTypeID
        {
            get { return activityTypeID; }
            set { activityTypeID = value; }
        }

        // 工数ID対応
        public int ActivityID
        {
            get { return activityID; }
            set { activityID = value; }
        }

        public bool IsBorrowed
        {
            get { return isBorrowed; }
            set { isBorrowed = value; }
        }

        public bool IsReconciled
        {
            get { return isReconciled; }
            set { isReconciled = value; }
        }

        public bool IsPresent
        {
            get { return isPresent; }
            set { isPresent = value; }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public DailyMinutes()
        {
            start = 0;
            end = 0;
            minutesWorked = 0;
            premiumMinutesWorked = 0;
            activityType = Common.ActivityWorkTypes.None;
            // Left at 0 here, while the other two constructors default it to -1 when the argument
            // is omitted, so an unset type ID reads differently depending on which constructor
            // built the object.
            activityTypeID = 0;
            // 工数ID対応
            activityID = -1;
            isBorrowed = false;
            isReconciled = false;
            isPresent = false;
        }

        /// <summary>
        /// Matches a call with (start, end, minutes, type): the fourth argument is an enum, not a
        /// double, so this overload is chosen and premium minutes start at 0.
        /// </summary>
        public DailyMinutes(
                short start,
                short end,
                double minutesWorked                                   // int→double変更
                , DORLALIA.Services.Foundation.Common.ActivityWorkTypes activityType
                , int activityTypeID = -1
                , bool isBorrowed = false
                , bool isReconciled = false
                , bool isPresent = false
                    )
        {
            this.start = start;
            this.end = end;
            this.minutesWorked = minutesWorked;
            premiumMinutesWorked = 0;
            this.activityType = activityType;
            this.activityTypeID = activityTypeID;

            // 工数ID対応
            activityID = -1;
            this.isBorrowed = isBorrowed;
            this.isReconciled = isReconciled;
            this.isPresent = isPresent;
        }

        /// <summary>
        /// Takes premium minutes as the fourth argument, before the activity type; the trailing
        /// optional parameters and their defaults match the other overload.
        /// </summary>
        public DailyMinutes(
                short start,
                short end,
                double minutesWorked,                                      // int→double変更
                double premiumMinutesWorked,                               // 同上
                DORLALIA.Services.Foundation.Common.ActivityWorkTypes activityType
                , int activityTypeID = -1
                , bool isBorrowed = false
                , bool isReconciled = false
                , bool isPresent = false
                    )
        {
            this.start = start;
            this.end = end;
            this.minutesWorked = minutesWorked;
            this.premiumMinutesWorked = premiumMinutesWorked;
            this.activityType = activityType;
            this.activityTypeID = activityTypeID;

            // 工数ID対応
            activityID = -1;
            this.isBorrowed = isBorrowed;
            this.isReconciled = isReconciled;
            this.isPresent = isPresent;
        }

    }
}
