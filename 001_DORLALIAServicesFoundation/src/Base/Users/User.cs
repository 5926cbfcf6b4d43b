/*
 * Models users and their access rights. A User carries profile data, a password salt and hash, a
 * currency, a list of location accesses and a UserGroup; the group holds Components, each with
 * Permissions, and Allowed answers a permission check by searching those components.
 * LoginInformation bundles the outcome flags of a sign-in check with the matched User and a
 * session key, and IsValidUser combines them into one answer. The remaining classes are plain
 * records for security questions, location accesses, user fields, group permissions and group
 * security levels, and most default their IDs to -1.
 */
using DORLALIA.Services.Foundation.Base.Security;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Users
{
  /// <summary>
  /// Holds a security question with its answer plus a salt and hash for that answer; all are
  /// auto-properties with no logic, and the ID defaults to 0, not -1.
  /// </summary>
  [TypeScriptInterface]
  public class SecurityQuestiion
  {
    public int SecurityQuestionID { get; set; }
    public string SecurityQuestionName { get; set; }
    public string SecurityQuestionAnswer { get; set; }
    public string SecurityQuestionAnswerSalt { get; set; }
    public string SecurityQuestionAnswerHash { get; set; }
  }

  /// <summary>
  /// Only IsValidUser reads the fields together; every other member just stores a value.
  /// </summary>
  public class LoginInformation
    {
        private User user;
        private bool userNameValid;
        private bool passwordValid;
        private bool needsNewPassword;
        private int locationAccessCount;
        private bool isLockedOut;
        private string sessionKey;

        #region Public Fields

        public User User { get { return user; } set { user = value; } }
        public bool UserNameValid { get { return userNameValid; } set { userNameValid = value; } }
        public bool PasswordValid { get { return passwordValid; } set { passwordValid = value; } }
        public bool NeedsNewPassword { get { return needsNewPassword; } set { needsNewPassword = value; } }
        public int LocationAccessCount { get { return locationAccessCount; } set { locationAccessCount = value; } }
        public bool IsLockedOut { get { return isLockedOut; } set { isLockedOut = value; } }
        public string SessionKey { get { return sessionKey; } set { sessionKey = value; } }
     
        #endregion

        /// <summary>
        /// SessionKey is not assigned here, so it stays null, and with User null IsValidUser
        /// returns false.
        /// </summary>
        public LoginInformation()
        {
            this.user = null;
            this.userNameValid = false;
            this.passwordValid = false;
            this.needsNewPassword = false;
            this.locationAccessCount = 0;
            this.isLockedOut = false;
        }

        public LoginInformation(User user, bool userNameValid, bool passwordValid, bool needsNewPassword, int locationAccessCount, bool isLockedOut, string sessionKey)
        {
            this.user = user;
            this.userNameValid = userNameValid;
            this.passwordValid = passwordValid;
            this.needsNewPassword = needsNewPassword;
            this.locationAccessCount = locationAccessCount;
            this.isLockedOut = isLockedOut;
            this.sessionKey = sessionKey;
        }

        /// <summary>
        /// True only when a User is present, both user name and password are valid and at least one
        /// location access exists. IsLockedOut and NeedsNewPassword play no part: a locked-out user
        /// with valid credentials and a count of 2 still gets true, while the same user with a
        /// count of 0 gets false.
        /// </summary>
        public bool IsValidUser()
        {
            return user != null && userNameValid && passwordValid && locationAccessCount > 0;
        }
    }

    /// <summary>
    /// Keeps both the profile and the credentials of one account; permission checks go through
    /// UserGroup, so Allowed works only after a group has been attached.
    /// </summary>
    [TypeScriptInterface]
    public class User
    {
        private int userID;
        private string userName;
        private UserGroup userGroup;
        private string passwordSalt;
        private string passwordHash;
        private string firstName;
        private string lastName;
        private string address;
        private string city;
        private string province;
        private string postCode;
        private string homePhone;
        private string cellPhone;
        private string workPhone;
        private string emailAddress;
        private string culture;
        private int currencyID;
        private bool allowViewAllCurrencies;
        private bool isMobile;
        private bool isLockedOut;
        /// <summary>
        /// Stored as a string, not a DateTime, so no date parsing happens here.
        /// </summary>
        private string passwordExpirationDate;
        private bool passwordNeverExpires;
        private bool mustChange;
        private bool isADUser;
        /// <summary>
        /// Exposed without a setter and created in both constructors, so callers change location
        /// access by adding to or removing from this list, never by replacing it.
        /// </summary>
        private List<LocationAccess> locationAccesses;
        /// <summary>
        /// Neither constructor creates this dictionary, so PasswordHistory is null until a caller
        /// assigns one.
        /// </summary>
        private Dictionary<string, string> passwordHistory;
        /// <summary>
        /// Nullable, yet both constructors set false, so null only appears when a caller assigns
        /// it.
        /// </summary>
        private bool? isDeleted;
        private int favoriteBoardID;

        #region Public Fields

        public int UserID { get { return userID; } set { userID = value; } }
        public string UserName { get { return userName; } set { userName = value; } }
        public UserGroup UserGroup { get { return userGroup; } set { userGroup = value; } }
        public string PasswordSalt { get { return passwordSalt; } set { passwordSalt = value; } }
        public string PasswordHash { get { return passwordHash; } set { passwordHash = value; } }
        public string FirstName { get { return firstName; } set { firstName = value; } }
        public string LastName { get { return lastName; } set { lastName = value; } }
        public string Address { get { return address; } set { address = value; } }
        public string City { get { return city; } set { city = value; } }
        public string Province { get { return province; } set { province = value; } }
        public string PostCode { get { return postCode; } set { postCode = value; } }
        public string HomePhone { get { return homePhone; } set { homePhone = value; } }
        public string CellPhone { get { return cellPhone; } set { cellPhone = value; } }
        public string WorkPhone { get { return workPhone; } set { workPhone = value; } }
        public string EmailAddress { get { return emailAddress; } set { emailAddress = value; } }
        public string Culture { get { return culture; } set { culture = value; } }
        public int CurrencyID { get { return currencyID; } set { currencyID = value; } }
        public bool AllowViewAllCurrencies { get { return allowViewAllCurrencies; } set { allowViewAllCurrencies = value; } }
        public List<LocationAccess> LocationAccesses { get { return locationAccesses; } 
        }
        public bool IsMobile { get { return isMobile; } set { isMobile = value; } }
        public bool IsLockedOut { get { return isLockedOut; } set { isLockedOut = value; } }
        public string PasswordExpirationDate { get { return passwordExpirationDate; } set { passwordExpirationDate = value; } }
        public bool PasswordNeverExpires { get { return passwordNeverExpires; } set { passwordNeverExpires = value; } }
        public bool MustChange { get { return mustChange; } set { mustChange = value; } }
        public bool IsADUser { get { return isADUser; } set { isADUser = value; } }
        public Dictionary<string, string> PasswordHistory { get { return passwordHistory; } set { passwordHistory = value; } }
        public bool SingleSignOn { get; set; }
        public bool? IsDeleted { get { return isDeleted; } set { isDeleted = value; } }
        public int FavoriteBoardID { get { return favoriteBoardID; } set { favoriteBoardID = value; } }

        #endregion

        /// <summary>
        /// A blank user starts locked out, with IsLockedOut true, an empty rather than null
        /// password expiration date, IDs of -1 and an empty location list; IsMobile,
        /// PasswordNeverExpires and MustChange keep their false defaults.
        /// </summary>
        public User()
        {
            this.userID = -1;
            this.userName = null;
            this.userGroup = null;
            this.passwordSalt = null;
            this.passwordHash = null;
            this.firstName = null;
            this.lastName = null;
            this.address = null;
            this.city = null;
            this.province = null;
            this.postCode = null;
            this.homePhone = null;
            this.cellPhone = null;
            this.workPhone = null;
            this.emailAddress = null;
            this.culture = null;
            this.currencyID = -1;
            allowViewAllCurrencies = false;
            this.locationAccesses = new List<LocationAccess>();
            this.isLockedOut = true;
            this.passwordExpirationDate = string.Empty;
            this.isADUser = false;
            SingleSignOn = false;
            this.isDeleted = false;
            this.favoriteBoardID = -1;
        }

        /// <summary>
        /// Copies the profile arguments but leaves UserGroup and Culture null. It does not assign
        /// IsLockedOut or PasswordExpirationDate, so a user built here starts unlocked with a null
        /// expiration date, the opposite of the parameterless constructor. isDeleted and
        /// favoriteBoardID default to false and -1 when omitted.
        /// </summary>
        public User(int userID, string userName, string passwordSalt, string passwordHash, string firstName,
                    string lastName, string address, string city, string province, string postCode, string homePhone,
                    string cellPhone, string workPhone, string emailAddress, int currencyID, bool allowViewAllCurrencies, bool singleSignOn, bool isDeleted = false, int favoriteBoardID=-1)
        {
            this.userID = userID;
            this.userName = userName;
            this.userGroup = null;
            this.passwordSalt = passwordSalt;
            this.passwordHash = passwordHash;
            this.firstName = firstName;
            this.lastName = lastName;
            this.address = address;
            this.city = city;
            this.province = province;
            this.postCode = postCode;
            this.homePhone = homePhone;
            this.cellPhone = cellPhone;
            this.workPhone = workPhone;
            this.emailAddress = emailAddress;
            this.culture = null;
            this.currencyID = currencyID;
            this.allowViewAllCurrencies = allowViewAllCurrencies;
            this.isMobile = false;
            this.locationAccesses = new List<LocationAccess>();
            this.isADUser = false;
            SingleSignOn = singleSignOn;
            this.isDeleted = isDeleted;
            this.favoriteBoardID = favoriteBoardID;
        }


        /// <summary>
        /// Indicate if the user has something permission using the permission name
        /// </summary>
        /// <param name="permissionName">Name of the permission to check for</param>
        /// <returns>True if the user has this permission</returns>
        public bool Allowed(string permissionName)
        {
            // Returns true if any component of the group lists a permission whose Name equals
            // permissionName under ordinal, case-sensitive comparison; a group with no components
            // gives false. With UserGroup still null, as the full constructor leaves it, the call
            // throws NullReferenceException.
            return userGroup.Components.Any(cmp => cmp.Permissions.Any(perm => perm.Name == permissionName));
        }

        /// <summary>
        /// Indicate if the user has something permission using the permission object
        /// </summary>
        /// <param name="permission">A permission object</param>
        /// <returns>True if the user has this permission</returns>
        public bool Allowed(UserGroupPermission permission)
        {
            // Compares only PermissionID; the argument's UserGroupID and UserGroupPermissionID are
            // not read, so the match holds whatever group the argument names. A null argument
            // throws only once some component has a permission to compare against, because the
            // inner lambda runs only then.
            return userGroup.Components.Any(cmp => cmp.Permissions.Any(perm => perm.PermissionID == permission.PermissionID));
        }
    }

    /// <summary>
    /// Ties a location to an access record, with a store ID that can be absent; the parameterless
    /// constructor gives -1, -1 and null.
    /// </summary>
    [TypeScriptInterface]
    public class LocationAccess
    {
        private int locationAccessID;
        private int locationID;
        private int? storeID;

        #region Public Fields

        public int LocationAccessID { get { return locationAccessID; } set { locationAccessID = value; } }
        public int LocationID { get { return locationID; } set { locationID = value; } }
        public int? StoreID { get { return storeID; } set { storeID = value; } }

        #endregion

       public LocationAccess()
       {
           this.locationAccessID = -1;
           this.locationID = -1;
           this.storeID = null;
       }
        
        public LocationAccess(int locationAccessID, int locationID, int? storeID)
        {
            this.locationAccessID = locationAccessID;
            this.locationID = locationID;
            this.storeID = storeID;
        }
    }

    /// <summary>
    /// Describes one configurable user field: a field name, a required flag, a display order and a
    /// default value.
    /// </summary>
    [TypeScriptInterface]
    public class UserField
    {
        private int userFieldID;
        private string dBFieldName;
        private bool isRequired;
        private short displayOrder;
        private string defaultValue;

        #region Public Fields

        public int UserFieldID { get { return userFieldID; } set { userFieldID = value; } }
        public string DBFieldName { get { return dBFieldName; } set { dBFieldName = value; } }
        public bool IsRequired { get { return isRequired; } set { isRequired = value; } }
        public short DisplayOrder { get { return displayOrder; } set { displayOrder = value; } }
        /// <summary>
        /// The getter turns a null default into an empty string, so readers never get null, while
        /// the field itself still keeps null, as the constructor sets it.
        /// </summary>
        public string DefaultValue { get { return defaultValue != null ? defaultValue : string.Empty; } set { defaultValue = value; } }

        #endregion

       public UserField()
        {
            this.userFieldID = -1;
            this.dBFieldName = null;
            this.isRequired = false;
            this.displayOrder = -1;
            this.defaultValue = null;
        }
    }

    /// <summary>
    /// Groups users under a name and security level, and owns the lists of per-field security
    /// levels and Components that User.Allowed searches.
    /// </summary>
    [TypeScriptInterface]
    public class UserGroup
    {
        private int userGroupID;
        private string name;
        private byte securityLevel;
        private int userCount;
        private int concurrentSession;
        private List<UserGroupSecurityLevel> securityLevels;
        private List<Component> components;
        private bool ipRestriction;

        #region Public Fields

        public int UserGroupID { get { return userGroupID; } set { userGroupID = value; } }
        public string Name { get { return name; } set { name = value; } }
        public byte SecurityLevel { get { return securityLevel; } set { securityLevel = value; } }
        /// <summary>
        /// Both lists are getter-only and created in every constructor, so they are never null and
        /// are changed in place.
        /// </summary>
        public List<UserGroupSecurityLevel> SecurityLevels { get { return securityLevels; } }
        public List<Component> Components { get { return components; } }
        public int UserCount { get { return userCount; } set { userCount = value; } }
        public int ConcurrentSession { get { return concurrentSession; } set { concurrentSession = value; } }
        public bool IPRestriction { get { return ipRestriction; } set { ipRestriction = value; } }
        #endregion

        /// <summary>
        /// ConcurrentSession is not set here and stays 0, while the other constructor sets 99;
        /// UserCount starts at -1 in both.
        /// </summary>
        public UserGroup()
        {
            this.userGroupID = -1;
            this.name = null;
            this.securityLevel = 0;
            this.securityLevels = new List<UserGroupSecurityLevel>();
            this.components = new List<Component>();
            this.userCount = -1;
            this.ipRestriction = false;
        }

        public UserGroup(int userGroupID, string name, byte securityLevel, bool ipRestriction = false)
        {
            this.userGroupID = userGroupID;
            this.name = name;
            this.securityLevel = securityLevel;
            this.ipRestriction = ipRestriction;
            this.securityLevels = new List<UserGroupSecurityLevel>();
            this.components = new List<Component>();
            this.userCount = -1;
            this.concurrentSession = 99;
        }
    }

    /// <summary>
    /// Records that a group holds a permission by ID; User.Allowed(UserGroupPermission) reads only
    /// its PermissionID.
    /// </summary>
    [TypeScriptInterface]
    public class UserGroupPermission
    {
        private int userGroupPermissionID;
        private int userGroupID;
        private int permissionID;

        #region Public Fields

        public int UserGroupPermissionID { get { return userGroupPermissionID; } set { userGroupPermissionID = value; } }
        public int UserGroupID { get { return userGroupID; } set { userGroupID = value; } }
        public int PermissionID { get { return permissionID; } set { permissionID = value; } }

        #endregion

        public UserGroupPermission()
        {
            this.userGroupPermissionID = -1;
            this.userGroupID = -1;
            this.permissionID = -1;
        }

        public UserGroupPermission(int userGroupPermissionID, int userGroupID, int permissionID)
        {
            this.userGroupPermissionID = userGroupPermissionID;
            this.userGroupID = userGroupID;
            this.permissionID = permissionID;
        }
    }

    /// <summary>
    /// Assigns a byte security level, 0–255, to one employee field for one group; the blank
    /// constructor uses -1 for all three IDs and 0 for the level.
    /// </summary>
    [TypeScriptInterface]
    public class UserGroupSecurityLevel
    {
        private int userGroupSecurityLevelID;
        private int userGroupID;
        private int employeeFieldID;
        private byte securityLevel;

        #region Public Fields

        public int UserGroupSecurityLevelID { get { return userGroupSecurityLevelID; } set { userGroupSecurityLevelID = value; } }
        public int UserGroupID { get { return userGroupID; } set { userGroupID = value; } }
        public int EmployeeFieldID { get { return employeeFieldID; } set { employeeFieldID = value; } }
        public byte SecurityLevel { get { return securityLevel; } set { securityLevel = value; } }

        #endregion

        public UserGroupSecurityLevel()
        {
            this.userGroupSecurityLevelID = -1;
            this.userGroupID = -1;
            this.employeeFieldID = -1;
            this.securityLevel = 0;
        }

        public UserGroupSecurityLevel(int userGroupSecurityLevelID, int userGroupID, int employeeFieldID,
            byte securityLevel)
        {
            this.userGroupSecurityLevelID = userGroupSecurityLevelID;
            this.userGroupID = userGroupID;
            this.employeeFieldID = employeeFieldID;
            this.securityLevel = securityLevel;
        }
    }
}
