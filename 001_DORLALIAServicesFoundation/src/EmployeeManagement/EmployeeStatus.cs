/*
 * Describes one employee status: its ID, name and description, a set of eligibility flags, an
 * auto-reconcile flag, and double-valued day amounts for vacation, sick, floater, bereavement and
 * time off in lieu, ten numbered extra banks and a half day. Every property simply reads and
 * writes its field, so no value is checked or derived here. The constructor gives a status with ID
 * 1, null text, all flags false and all amounts 0.0.
 */
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [T4TS.TypeScriptInterface]
    public class EmployeeStatus
    {
        /// <summary>
        /// The fields have no access modifier and so are private; the ID is a byte, so status IDs
        /// are limited to 0 through 255.
        /// </summary>
        byte employeeStatusID;
        string name;
        string description;
        /// <summary>
        /// The premium and eligibility flags all default to false, so a new status grants none of
        /// them until they are set.
        /// </summary>
        bool applyPremiums;
        bool statEligible;
        bool toilEligible;
        double vacationDay;
        double sickDay;
        double floaterDay;
        double bereavementDay;
        bool autoReconcile;
        double timeOffInLieuDay;
        double extraBank1Day;
        double extraBank2Day;
        double extraBank3Day;
        double extraBank4Day;
        double extraBank5Day;
        double extraBank6Day;
        double extraBank7Day;
        double extraBank8Day;
        double extraBank9Day;
        double extraBank10Day;
        double halfDay;        
        bool lmealEligible;
        bool otEligible;

        public byte EmployeeStatusID
        {
            get { return employeeStatusID; }
            set { employeeStatusID = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public bool ApplyPremiums
        {
            get { return applyPremiums; }
            set { applyPremiums = value; }
        }

        public bool StatEligible
        {
            get { return statEligible; }
            set { statEligible = value; }
        }

        public bool TOILEligible
        {
            get { return toilEligible; }
            set { toilEligible = value; }
        }

        /// <summary>
        /// The day amounts are doubles, so fractional values such as 0.5 or 7.5 can be stored;
        /// nothing here rounds them.
        /// </summary>
        public double VacationDay
        {
            get { return vacationDay; }
            set { vacationDay = value; }
        }

        public double SickDay
        {
            get { return sickDay; }
            set { sickDay = value; }
        }

        public double FloaterDay
        {
            get { return floaterDay; }
            set { floaterDay = value; }
        }

        public double BereavementDay
        {
            get { return bereavementDay; }
            set { bereavementDay = value; }
        }

        public bool AutoReconcile
        {
            get { return autoReconcile; }
            set { autoReconcile = value; }
        }

        /// <summary>
        /// TimeOffInLieuDay is a separate value from TOILEligible; setting one does not change the
        /// other.
        /// </summary>
        public double TimeOffInLieuDay
        {
            get { return timeOffInLieuDay; }
            set { timeOffInLieuDay = value; }
        }
        
        /// <summary>
        /// The ten extra bank amounts mirror the named ones: each is independent, zero by default
        /// and read or written only through its own ExtraBankNDay property.
        /// </summary>
        public double ExtraBank1Day
        {
            get { return extraBank1Day; }
            set { extraBank1Day = value; }
        }

        public double ExtraBank2Day
        {
            get { return extraBank2Day; }
            set { extraBank2Day = value; }
        }

        public double ExtraBank3Day
        {
            get { return extraBank3Day; }
            set { extraBank3Day = value; }
        }

        public double ExtraBank4Day
        {
            get { return extraBank4Day; }
            set { extraBank4Day = value; }
        }

        public double ExtraBank5Day
        {
            get { return extraBank5Day; }
            set { extraBank5Day = value; }
        }

        public double ExtraBank6Day
        {
            get { return extraBank6Day; }
            set { extraBank6Day = value; }
        }

        public double ExtraBank7Day
        {
            get { return extraBank7Day; }
            set { extraBank7Day = value; }
        }

        public double ExtraBank8Day
        {
            get { return extraBank8Day; }
            set { extraBank8Day = value; }
        }

        public double ExtraBank9Day
        {
            get { return extraBank9Day; }
            set { extraBank9Day = value; }
        }

        public double ExtraBank10Day
        {
            get { return extraBank10Day; }
            set { extraBank10Day = value; }
        }

        /// <summary>
        /// Like the other amounts, halfDay is a double with no range check, so negative or
        /// fractional values are stored as given.
        /// </summary>
        public double HalfDay
        {
            get { return halfDay; }
            set { halfDay = value; }
        }

        public bool LMEALEligible
        {
            get { return lmealEligible; }
            set { lmealEligible = value; }
        }

        public bool OTEligible
        {
            get { return otEligible; }
            set { otEligible = value; }
        }

        /// <summary>
        /// Starts at status ID 1, not 0 or the -1 other classes here use for unset IDs, so a status
        /// built without setting the ID already looks like status 1.
        /// </summary>
        public EmployeeStatus()
        {
            employeeStatusID = 1;
            name = null;
            description = null;
            applyPremiums = false;
            statEligible = false;
            toilEligible = false;
            vacationDay = 0.0;
            sickDay = 0.0;
            floaterDay = 0.0;
            bereavementDay = 0.0;
            autoReconcile = false;
            timeOffInLieuDay = 0.0;
            extraBank1Day = 0.0;
            extraBank2Day = 0.0;
            extraBank3Day = 0.0;
            extraBank4Day = 0.0;
            extraBank5Day = 0.0;
            extraBank6Day = 0.0;
            extraBank7Day = 0.0;
            extraBank8Day = 0.0;
            extraBank9Day = 0.0;
            extraBank10Day = 0.0;
            halfDay = 0.0;
            lmealEligible = false;
            otEligible = false;
        }
    }
}
