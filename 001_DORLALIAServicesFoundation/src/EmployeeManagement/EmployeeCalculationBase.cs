/*
 * Two holders of minute totals for time calculations, with nothing beyond field accessors.
 * SlotMinuteEx splits a slot's time into whole-minute categories (regular, holiday, premium,
 * overtime and three kinds of paid absence) and adds double companions for premium and overtime.
 * SlotMinute keeps a worked amount and its premium part as doubles so fractional minutes are not
 * lost. Neither type derives one value from another, and both start at zero.
 */
namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class SlotMinuteEx
    {
        private int regularminutes;
        private int holidayMinutes;
        private int premiumMinutes;
        /// <summary>
        /// A double kept alongside the integer PremiumMinutes; the two are separate fields, and
        /// nothing here keeps them in step.
        /// </summary>
        private double premiumMinutesCalculated;
        private int overtimeMinutes;
        /// <summary>
        /// Paired with OvertimeMinutes the same way as the premium fields: the integer count and
        /// this double are set independently.
        /// </summary>
        private double overtimeMinutesCalculated;
        private int nonProductivePaidMinutes;
        private int vacationPaidMinutes;
        private int sickPaidMinutes;

        /// <summary>
        /// 勤務分
        /// </summary>
        public int RegularMinutes
        {
            get { return regularminutes; }
            set { regularminutes = value; }
        }

        /// <summary>
        /// 休出分
        /// </summary>
        public int HolidayMinutes
        {
            get { return holidayMinutes; }
            set { holidayMinutes = value; }
        }

        /// <summary>
        /// プレミアム分
        /// </summary>
        public int PremiumMinutes
        {
            get { return premiumMinutes; }
            set { premiumMinutes = value; }
        }

        public double PremiumMinutesCalculated
        {
            get { return premiumMinutesCalculated; }
            set { premiumMinutesCalculated = value; }
        }

        /// <summary>
        /// 残業分
        /// </summary>
        public int OvertimeMinutes
        {
            get { return overtimeMinutes; }
            set { overtimeMinutes = value; }
        }

        public double OvertimeMinutesCalculated
        {
            get { return overtimeMinutesCalculated; }
            set { overtimeMinutesCalculated = value; }
        }

        /// <summary>
        /// 非生産有給
        /// </summary>
        public int NonProductivePaidMinutes
        {
            get { return nonProductivePaidMinutes; }
            set { nonProductivePaidMinutes = value; }
        }

        /// <summary>
        /// 有給休暇
        /// </summary>
        public int VacationPaidMinutes
        {
            get { return vacationPaidMinutes; }
            set { vacationPaidMinutes = value; }
        }

        /// <summary>
        /// 病欠有給
        /// </summary>
        public int SickPaidMinutes
        {
            get { return sickPaidMinutes; }
            set { sickPaidMinutes = value; }
        }

        /// <summary>
        /// Sets every counter to zero explicitly; zero is already the default for int and double
        /// fields, so the result matches a freshly allocated instance.
        /// </summary>
        public SlotMinuteEx() {
            this.regularminutes = 0;
            this.holidayMinutes = 0;
            this.premiumMinutes = 0;
            this.premiumMinutesCalculated = 0;
            this.overtimeMinutes = 0;
            this.overtimeMinutesCalculated = 0;
            this.nonProductivePaidMinutes = 0;
            this.vacationPaidMinutes = 0;
            this.sickPaidMinutes = 0;
        }
    }

    /// <summary>
    /// 各スロットの勤務時間を分単位で保持する。<br />
    /// 16:00:00の場合、960とする。かつ、プレミアム部分の工数も保持。
    /// </summary>
    public class SlotMinute
    {
        /// <summary>
        /// Double so a slot can hold part of a minute, such as 7.5; on the scale in the class
        /// summary, where 16:00 is 960, 16:30 would be 16*60+30 = 990.
        /// </summary>
        private double minutesWorked;            // int→double 端数工程を持つために型を変更
        private double premiumMinutesWorked;

        /// <summary>
        /// 勤務時間．分．
        /// </summary>
        public double MinutesWorked                  // int→double 端数工程を持つために型を変更
        {
            get { return minutesWorked; }
            set { minutesWorked = value; }
        }

        /// <summary>
        /// 勤務時間(のプレミアム)．分．
        /// </summary>
        public double PremiumMinutesWorked           // int→double 端数工程を持つために型を変更
        {
            get { return premiumMinutesWorked; }
            set { premiumMinutesWorked = value; }
        }


        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public SlotMinute()
        {
            minutesWorked = 0;
            premiumMinutesWorked = 0;
        }

        /// <summary>
        /// Leaves the premium part at 0, for slots that carry no premium time.
        /// </summary>
        public SlotMinute(double minutesWorked)         // int→double 端数工程を持つために型を変更
        {
            this.minutesWorked = minutesWorked;
            premiumMinutesWorked = 0;
        }


        /// <summary>
        /// Stores both values as given, with no relation enforced between the worked amount and its
        /// premium part.
        /// </summary>
        public SlotMinute(double minutesWorked, double premiumMinutesWorked)            // int→double 端数工程を持つために型を変更
        {
            this.minutesWorked = minutesWorked;
            this.premiumMinutesWorked = premiumMinutesWorked;
        }
    }
}
