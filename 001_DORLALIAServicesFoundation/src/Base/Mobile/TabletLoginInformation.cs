/*
 * Gathers the separate results of a tablet login check and reduces them to one yes/no answer
 * through IsValidUser. The results are the matched TabletUser, whether the user name and password
 * passed, whether no password is set, and a count of location accesses. The fields are public as
 * well as wrapped by properties, so callers may write either one. The parameterless constructor
 * starts every check in its failing state, so IsValidUser stays false until a caller sets each
 * value.
 */
using DORLALIA.Services.Foundation.Common;
using T4TS;


namespace DORLALIA.Services.Foundation.Base.Mobile
{
        public class TabletLoginInformation
        {
            public TabletUser mobileUser;
            public bool userNameValid;
            public bool passwordValid;
            public bool noPasswordSet;
            /// <summary>
            /// Any value of zero or below makes IsValidUser return false, even when the name and
            /// password checks passed.
            /// </summary>
            public int locationAccessCount;

            public TabletUser MobileUser
            {
                get
                {
                    return mobileUser;
                }
                set
                {
                    mobileUser = value;
                }
            }
            public bool UserNameValid
            {
                get
                {
                    return userNameValid;
                }
                set
                {
                    userNameValid = value;
                }
            }
            public bool PasswordValid
            {
                get
                {
                    return passwordValid;
                }
                set
                {
                    passwordValid = value;
                }
            }
            public bool NoPasswordSet
            {
                get
                {
                    return noPasswordSet;
                }
                set
                {
                    noPasswordSet = value;
                }
            }
            public int LocationAccessCount
            {
                get
                {
                    return locationAccessCount;
                }
                set
                {
                    locationAccessCount = value;
                }
            }

            /// <summary>
            /// With a null user, false flags and a count of 0, IsValidUser returns false until a
            /// caller fills in every check.
            /// </summary>
            public TabletLoginInformation()
            {
                this.mobileUser = null;
                this.userNameValid = false;
                this.passwordValid = false;
                this.noPasswordSet = false;
                this.locationAccessCount = 0;
            }

            public TabletLoginInformation(TabletUser mobileUser, bool userNameValid, bool passwordValid, bool noPasswordSet, int locationAccessCount)
            {
                this.mobileUser = mobileUser;
                this.userNameValid = userNameValid;
                this.passwordValid = passwordValid;
                this.noPasswordSet = noPasswordSet;
                this.locationAccessCount = locationAccessCount;
            }

            /// <summary>
            /// Returns true only when all five conditions hold: a non-null user, a valid user name,
            /// a password that is set, a valid password and a positive access count. For example,
            /// with the user present, both valid flags true, noPasswordSet false and a count of 0,
            /// the result is false; the same values with a count of 1 give true.
            /// </summary>
            public bool IsValidUser()
            {
                if (this.mobileUser == null || !this.userNameValid || this.noPasswordSet || !this.passwordValid || this.locationAccessCount <= 0)
                    return false;
                return true;
            }
        }
}
