/*
 * Collects the outcome of a mobile login check: the matched user, whether the user name and
 * password were valid, whether no password is set, and a location access count. IsValidUser
 * combines these into one yes/no answer.
 */
using System.Security.Cryptography;
using System.Security;
using DORLALIA.Services.Foundation.Base.Security;
using DORLALIA.Services.Foundation.Base.Users;

namespace DORLALIA.Services.Foundation.Base.Mobile
{
    public class MobileLoginInformation
    {
        public MobileUser mobileUser;
        public MobileUser MobileUser
        {
            get { return mobileUser; }
            set { mobileUser = value; }
        }

        public bool userNameValid;
        public bool UserNameValid
        {
            get { return userNameValid; }
            set { userNameValid = value; }
        }

        public bool passwordValid;
        public bool PasswordValid
        {
            get { return passwordValid; }
            set { passwordValid = value; }
        }

        public bool noPasswordSet;
        public bool NoPasswordSet
        {
            get { return noPasswordSet; }
            set { noPasswordSet = value; }
        }

        public int locationAccessCount;
        public int LocationAccessCount
        {
            get { return locationAccessCount; }
            set { locationAccessCount = value; }
        }

        /// <summary>
        /// The defaults form a state that IsValidUser rejects, since mobileUser is null and both
        /// validity flags are false.
        /// </summary>
        public MobileLoginInformation()
        {
            this.mobileUser = null;
            this.userNameValid = false;
            this.passwordValid = false;
            this.noPasswordSet = false;
            this.locationAccessCount = 0;
        }

        public MobileLoginInformation(MobileUser mobileUser, bool userNameValid, bool passwordValid, bool noPasswordSet, int locationAccessCount)
        {
            this.mobileUser = mobileUser;
            this.userNameValid = userNameValid;
            this.passwordValid = passwordValid;
            this.noPasswordSet = noPasswordSet;
            this.locationAccessCount = locationAccessCount;
        }

        /// <summary>
        /// All five conditions must hold: a user object, a valid name, a valid password, a password
        /// actually set, and at least one location access; for example, correct credentials with
        /// locationAccessCount 0 return false.
        /// </summary>
        public bool IsValidUser()
        {
            return (this.mobileUser != null && this.userNameValid && this.passwordValid && !this.noPasswordSet && this.locationAccessCount > 0);
        }
    }
}
