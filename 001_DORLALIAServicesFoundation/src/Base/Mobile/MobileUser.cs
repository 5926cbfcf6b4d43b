/*
 * Represents a user for mobile sessions: ID, login name, password salt and hash, a key, names,
 * culture, currency and two currency permissions, plus location accesses and an optional user
 * group. Both constructors set the culture to "en-CA", leave the key and group null and create an
 * empty LocationAccesses list. LocationAccesses has no setter, so entries are added to the
 * existing list rather than replacing it.
 */
using System.Collections.Generic;
using DORLALIA.Services.Foundation.Base.Users;

namespace DORLALIA.Services.Foundation.Base.Mobile
{
    public class MobileUser
    {
        int userID;
        public int UserID { get { return userID; } set { userID = value; } }

        string userName;
        public string UserName { get { return userName; } set { userName = value; } }

        /// <summary>
        /// PasswordSalt and PasswordHash are stored as given strings; nothing here computes or
        /// checks them.
        /// </summary>
        string passwordSalt;
        public string PasswordSalt { get { return passwordSalt; } set { passwordSalt = value; } }

        string passwordHash;
        public string PasswordHash { get { return passwordHash; } set { passwordHash = value; } }

        /// <summary>
        /// Neither constructor sets Key, so it stays null until assigned through the property.
        /// </summary>
        string key;
        public string Key { get { return key; } set { key = value; } }

        string firstName;
        public string FirstName { get { return firstName; } set { firstName = value; } }

        string lastName;
        public string LastName { get { return lastName; } set { lastName = value; } }

        /// <summary>
        /// No constructor takes a culture argument, so every instance starts at "en-CA" and must be
        /// changed through the setter.
        /// </summary>
        string culture;
        public string Culture { get { return culture; } set { culture = value; } }

        int currencyID;
        public int CurrencyID { get { return currencyID; } set { currencyID = value; } }

        bool allowEditCurrencyRates;
        public bool AllowEditCurrencyRates { get { return allowEditCurrencyRates; } set { allowEditCurrencyRates = value; } }

        bool allowViewAllCurrencies;
        public bool AllowViewAllCurrencies { get { return allowViewAllCurrencies; } set { allowViewAllCurrencies = value; } }


        /// <summary>
        /// Created once in each constructor and exposed read-only, so the reference cannot be
        /// swapped from outside, although callers can add, remove or clear entries.
        /// </summary>
        List<LocationAccess> locationAccesses;
        public List<LocationAccess> LocationAccesses { get { return locationAccesses; } }

        MobileUserGroup mobileUserGroup;
        public MobileUserGroup MobileUserGroup { get { return mobileUserGroup; } set { mobileUserGroup = value; } }

        /// <summary>
        /// Sets default values.
        /// </summary>
        public MobileUser()
        {
            // -1 marks an unset user ID and currency, and both permission flags start false.
            this.userID = -1;
            this.userName = null;
            this.passwordSalt = null;
            this.passwordHash = null;
            this.key = null;
            this.firstName = null;
            this.lastName = null;
            this.culture = "en-CA";
            this.currencyID = -1;
            this.allowEditCurrencyRates = false;
            this.allowViewAllCurrencies = false;
            this.locationAccesses = new List<LocationAccess>();
            this.mobileUserGroup = null;
        }

        /// <summary>
        /// Sets values apart from key, langauge, and locationaccess.
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="userName"></param>
        /// <param name="passwordSalt"></param>
        /// <param name="passwordHash"></param>
        /// <param name="firstName"></param>
        /// <param name="lastName"></param>
        /// <param name="currencyID"></param>
        /// <param name="allowEditCurrencyRates"></param>
        /// <param name="allowViewAllCurrencies"></param>
        public MobileUser(int userID, string userName, string passwordSalt, string passwordHash, string firstName, string lastName, int currencyID, bool allowEditCurrencyRates, bool allowViewAllCurrencies)
        {
            // Culture is fixed to "en-CA" here as well; the key and group start null and the
            // location access list empty.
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
            this.locationAccesses = new List<LocationAccess>();
            this.mobileUserGroup = null;
        }
    }
}
