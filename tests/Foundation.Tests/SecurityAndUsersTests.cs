/*
 * Tests the permission lookup in User.Allowed and the IsValidUser rules of the desktop, mobile and
 * tablet login records. A helper builds a user whose only group holds one component carrying the
 * given permissions.
 */
using DORLALIA.Services.Foundation.Base.Mobile;
using DORLALIA.Services.Foundation.Base.Security;
using DORLALIA.Services.Foundation.Base.Users;
using Xunit;

namespace Foundation.Tests
{
    public class SecurityAndUsersTests
    {
        /// <summary>
        /// A user with no permissions can still be built, which gives a group that has a component
        /// but nothing to grant.
        /// </summary>
        private static User UserWith(params Permission[] permissions)
        {
            var group = new UserGroup(1, "Managers", 3);
            var component = new Component(1, "Scheduler", "Scheduler", null, true);
            component.Permissions.AddRange(permissions);
            group.Components.Add(component);
            return new User { UserGroup = group };
        }

        [Fact]
        public void AllowedMatchesPermissionNameOrId()
        {
            var user = UserWith(new Permission(7, "edit", "Scheduler_Edit"));
            Assert.True(user.Allowed("Scheduler_Edit"));
            // Names must match exactly, including case.
            Assert.False(user.Allowed("scheduler_edit"));
            Assert.False(user.Allowed("Scheduler_View"));
            // The lookup by UserGroupPermission matches on the permission id, 7, whatever the two
            // other ids are.
            Assert.True(user.Allowed(new UserGroupPermission(99, 99, 7)));
            Assert.False(user.Allowed(new UserGroupPermission(1, 1, 8)));
        }

        [Fact]
        public void AllowedNeedsAGroup()
        {
            Assert.False(UserWith().Allowed("Scheduler_Edit"));
            // A user with no group throws rather than being denied.
            Assert.Throws<NullReferenceException>(() => new User().Allowed("Scheduler_Edit"));
        }

        [Fact]
        public void DesktopLoginIgnoresLockAndNewPasswordFlags()
        {
            var u = new User();
            // The third and sixth flags being true do not stop a desktop login that passed the
            // name and password checks and has a location.
            Assert.True(new LoginInformation(u, true, true, true, 1, true, "k").IsValidUser());
            // Zero locations makes the login invalid.
            Assert.False(new LoginInformation(u, true, true, false, 0, false, "k").IsValidUser());
            Assert.False(new LoginInformation(null, true, true, false, 1, false, "k").IsValidUser());
            Assert.False(new LoginInformation(u, true, false, false, 1, false, "k").IsValidUser());
            Assert.False(new LoginInformation(u, false, true, false, 1, false, "k").IsValidUser());
        }

        [Theory]
        [InlineData(true, true, false, 1, true)]
        [InlineData(true, true, true, 1, false)]
        [InlineData(true, true, false, 0, false)]
        [InlineData(false, true, false, 1, false)]
        [InlineData(true, false, false, 1, false)]
        public void MobileAndTabletLoginAlsoNeedAPassword(bool nameOk, bool passwordOk, bool noPasswordSet, int locations, bool expected)
        {
            // For mobile and tablet logins the fourth flag matters: when it is true the login
            // fails, even with both checks passed and one location.
            Assert.Equal(expected, new MobileLoginInformation(new MobileUser(), nameOk, passwordOk, noPasswordSet, locations).IsValidUser());
            Assert.Equal(expected, new TabletLoginInformation(new TabletUser(), nameOk, passwordOk, noPasswordSet, locations).IsValidUser());
            // A null user is invalid whatever the other inputs are.
            Assert.False(new MobileLoginInformation(null, nameOk, passwordOk, noPasswordSet, locations).IsValidUser());
            Assert.False(new TabletLoginInformation(null, nameOk, passwordOk, noPasswordSet, locations).IsValidUser());
        }
    }
}
