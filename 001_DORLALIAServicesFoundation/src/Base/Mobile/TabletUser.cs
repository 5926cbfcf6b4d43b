/*
 * Describes one tablet user: an ID, user name, stored password salt and hash, a key, first and
 * last names, a culture, a currency ID and a set of Allow… boolean flags. It also carries a list
 * of LocationAccess entries and an optional TabletUserGroup. Every member is a get/set property
 * over a field, except LocationAccesses, which is read-only. Callers therefore work with the list
 * the constructor creates rather than replacing it. Both constructors fix culture at "en-CA",
 * leave key and group null and start every flag false, except the two currency flags passed to the
 * second constructor. TabletLoginInformation.IsValidUser needs a non-null instance of this type.
 */
using DORLALIA.Services.Foundation.Base.Users;
using DORLALIA.Services.Foundation.Common;
using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Mobile
{
    public class TabletUser
    {
        /// <summary>
        /// The parameterless constructor sets this to -1 rather than 0, as it does for currencyID,
        /// so a default-built user reports -1.
        /// </summary>
        private int userID;
        private string userName;
        /// <summary>
        /// Salt and hash are kept exactly as supplied; nothing in this class computes or compares
        /// them.
        /// </summary>
        private string passwordSalt;
        private string passwordHash;
        /// <summary>
        /// Neither constructor accepts a key; both set it to null, so only the Key setter gives it
        /// a value.
        /// </summary>
        private string key;
        private string firstName;
        private string lastName;
        /// <summary>
        /// Both constructors set "en-CA" and neither takes a culture argument, so any other culture
        /// must come through the Culture setter after construction.
        /// </summary>
        private string culture;
        private int currencyID;
        private bool allowEditCurrencyRates;
        private bool allowViewAllCurrencies;
        private bool allowViewEmployeeSales;
        /// <summary>
        /// allowTrackEvents, allowEditEmployee, allowEditEmployeeAvailability,
        /// allowRecommendedCoverage, allowReforecast and allowGenerateSchedule are assigned by
        /// neither constructor. They start at the bool default of false, the same value the
        /// assigned flags get.
        /// </summary>
        private bool allowTrackEvents;
        private bool allowStatisticsKPI;
        private bool allowStatisticsPrint;
        private bool allowViewWeather;
        private bool allowDashboardEmployee;
        private bool allowEditEmployee;
        private bool allowEditEmployeeAvailability;
        private bool allowRecommendedCoverage;
        private bool allowReforecast;
        private bool allowGenerateSchedule;
        private bool allowAnalyze;
        private bool allowViewCost;
        private bool allowDashboardStorePeerView;
        /// <summary>
        /// Created empty by both constructors and never reassigned, so it is never null on an
        /// instance built through either constructor.
        /// </summary>
        private List<LocationAccess> locationAccesses;
        private TabletUserGroup tabletUserGroup;

        public int UserID
        {
            get { return userID; }
            set { userID = value; }
        }
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        public string PasswordSalt
        {
            get { return passwordSalt; }
            set { passwordSalt = value; }
        }
        public string PasswordHash
        {
            get { return passwordHash; }
            set { passwordHash = value; }
        }
        public string Key
        {
            get { return key; }
            set { key = value; }
        }
        public string FirstName
        {
            get { return firstName; }
            set { firstName = value; }
        }
        public string LastName
        {
            get { return lastName; }
            set { lastName = value; }
        }
        public string Culture
        {
            get { return culture; }
            set { culture = value; }
        }
        public int CurrencyID
        {
            get { return currencyID; }
            set { currencyID = value; }
        }
        public bool AllowEditCurrencyRates
        {
            get { return allowEditCurrencyRates; }
            set { allowEditCurrencyRates = value; }
        }
        public bool AllowViewAllCurrencies
        {
            get { return allowViewAllCurrencies; }
            set { allowViewAllCurrencies = value; }
        }
        public bool AllowViewEmployeeSales
        {
            get { return allowViewEmployeeSales; }
            set { allowViewEmployeeSales = value; }
        }
        public bool AllowTrackEvents
        {
            get { return allowTrackEvents; }
            set { allowTrackEvents = value; }
        }
        public bool AllowStatisticsKPI
        {
            get { return allowStatisticsKPI; }
            set { allowStatisticsKPI = value; }
        }
        public bool AllowStatisticsPrint
        {
            get { return allowStatisticsPrint; }
            set { allowStatisticsPrint = value; }
        }
        public bool AllowViewWeather
        {
            get { return allowViewWeather; }
            set { allowViewWeather = value; }
        }
        public bool AllowDashboardEmployee
        {
            get { return allowDashboardEmployee; }
            set { allowDashboardEmployee = value; }
        }
        /// <summary>
        /// Returns the stored list itself. Entries a caller adds or removes are seen by every other
        /// code holding this user.
        /// </summary>
        public List<LocationAccess> LocationAccesses { get { return locationAccesses; } }
        /// <summary>
        /// Null after either constructor; code reading the group must handle a user that has none.
        /// </summary>
        public TabletUserGroup TabletUserGroup
        {
            get
            {
                return tabletUserGroup;
            }
            set
            {
                tabletUserGroup = value;
            }
        }

        public bool AllowEditEmployee
        {
            get
            {
                return allowEditEmployee;
            }

            set
            {
                allowEditEmployee = value;
            }
        }

        public bool AllowEditEmployeeAvailability
        {
            get
            {
                return allowEditEmployeeAvailability;
            }

            set
            {
                allowEditEmployeeAvailability = value;
            }
        }

        public bool AllowRecommendedCoverage
        {
            get
            {
                return allowRecommendedCoverage;
            }

            set
            {
                allowRecommendedCoverage = value;
            }
        }

        public bool AllowReforecast
        {
            get
            {
                return allowReforecast;
            }

            set
            {
                allowReforecast = value;
            }
        }

        public bool AllowGenerateSchedule
        {
            get
            {
                return allowGenerateSchedule;
            }

            set
            {
                allowGenerateSchedule = value;
            }
        }

        public bool AllowAnalyze
        {
            get
            {
                return allowAnalyze;
            }

            set
            {
                allowAnalyze = value;
            }
        }
        public bool AllowViewCost
        {
            get
            {
                return allowViewCost;
            }

            set
            {
                allowViewCost = value;
            }
        }

        public bool AllowDashboardStorePeerView
        {
            get
            {
                return allowDashboardStorePeerView;
            }
            set
            {
                allowDashboardStorePeerView = value;
            }
        }

        /// <summary>
        /// The parameterless constructor sets an empty string here, while the other constructor
        /// stores whatever it is given, null included.
        /// </summary>
        public string EmailAddress { get; set; }

        /// <summary>
        /// Builds an empty user: ID and currency ID are -1, all strings except culture and e-mail
        /// are null, every flag is false and the location list is empty.
        /// </summary>
        public TabletUser()
        {
            userID = -1;
            userName = null;
            passwordSalt = null;
            passwordHash = null;
            key = null;
            firstName = null;
            lastName = null;
            culture = "en-CA";
            currencyID = -1;
            allowEditCurrencyRates = false;
            allowViewAllCurrencies = false;
            allowViewEmployeeSales = false;
            allowStatisticsKPI = false;
            allowStatisticsPrint = false;
            allowViewWeather = false;
            allowDashboardEmployee = false;
            allowAnalyze = false;
            allowViewCost = false;
            allowDashboardStorePeerView = false;
            locationAccesses = new List<LocationAccess>();
            tabletUserGroup = null;
            EmailAddress = "";
        }

        /// <summary>
        /// Sets identity, password data, names, currency and the two currency flags from the
        /// arguments. Everything else gets the same defaults as the empty constructor. For example,
        /// new TabletUser(5, "u", s, h, "A", "B", 2, true, false, "") gives CurrencyID 2,
        /// AllowEditCurrencyRates true, AllowViewEmployeeSales false and Culture "en-CA".
        /// </summary>
        public TabletUser(int userID, string userName, string passwordSalt, string passwordHash, string firstName, string lastName,
                            int currencyID, bool allowEditCurrencyRates, bool allowViewAllCurrencies, string emailAddress)
        {
            this.userID = userID;
            this.userName = userName;
            this.passwordSalt = passwordSalt;
            this.passwordHash = passwordHash;
            this.key = null;
            this.firstName = firstName;
            this.lastName = lastName;
            this.culture = "en-CA";
            this.currencyID = currencyID;
            this.allowEditCurrencyRates = allowEditCurrencyRates;
            this.allowViewAllCurrencies = allowViewAllCurrencies;
            this.allowViewEmployeeSales = false;
            this.allowDashboardEmployee = false;
            this.allowAnalyze = false;
            this.allowViewCost = false;
            this.allowDashboardStorePeerView = false;

            this.locationAccesses = new List<LocationAccess>();
            this.tabletUserGroup = null;
            this.EmailAddress = emailAddress;
        }
    }
}
