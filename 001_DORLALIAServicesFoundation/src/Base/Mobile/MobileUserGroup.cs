using DORLALIA.Services.Foundation.Base.Users;

namespace DORLALIA.Services.Foundation.Base.Mobile
{
    public class MobileUserGroup
    {
        int userGroupID;
        public int UserGroupID { get { return userGroupID; } set { userGroupID = value; } }

        string name;
        public string Name { get { return name; } set { name = value; } }

        /// <summary>
        /// Sets id and name.
        /// </summary>
        /// <param name="userGroupID"></param>
        /// <param name="name"></param>
        public MobileUserGroup(int userGroupID, string name)
        {
            this.userGroupID = userGroupID;
            this.name = name;
        }

        /// <summary>
        /// Copys another objects properties.
        /// </summary>
        /// <param name="userGroup"></param>
        public MobileUserGroup(UserGroup userGroup)
        {
            this.userGroupID = userGroup.UserGroupID;
            this.name = userGroup.Name;
        }

        /// <summary>
        /// Sets default values.
        /// </summary>
        public MobileUserGroup()
        {
            // -1 marks an unset group ID.
            this.userGroupID = -1;
            this.name = null;
        }
    }
}
