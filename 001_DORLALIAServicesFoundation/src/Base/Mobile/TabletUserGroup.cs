/*
 * Describes a user group for tablet clients with an ID, a name, a list of security levels, a
 * single security level byte and a list of components. It can be built from raw values, copied
 * from a UserGroup, or created empty. Every constructor starts components as a new empty list.
 */
using System.Collections.Generic;
using DORLALIA.Services.Foundation.Base.Security;
using DORLALIA.Services.Foundation.Base.Users;

namespace DORLALIA.Services.Foundation.Base.Mobile
{
    /// <summary>
    /// Describes a user group.
    /// </summary>
    public class TabletUserGroup
    {
        int userGroupID;
        public int UserGroupID { get { return userGroupID; } set { userGroupID = value; } }

        string name;
        public string Name { get { return name; } set { name = value; } }
        
        List<UserGroupSecurityLevel> securityLevels;
        public List<UserGroupSecurityLevel> SecurityLevels { get { return securityLevels; } set { securityLevels = value; } }

        byte securityLevel;
        public byte SecurityLevel { get { return securityLevel; } set { securityLevel = value; } }

        List<Component> components;
        public List<Component> Components { get { return components; } set { components = value; } }

        /// <summary>
        /// Sets id, name and security level.
        /// </summary>
        /// <param name="userGroupID"></param>
        /// <param name="name"></param>
        /// <param name="securityLevel"></param>
        public TabletUserGroup(int userGroupID, string name, byte securityLevel)
        {
            this.userGroupID = userGroupID;
            this.name = name;
            this.securityLevels = new List<UserGroupSecurityLevel>();
            this.components = new List<Component>();
            this.securityLevel = securityLevel;
        }

        /// <summary>
        /// Reads userGroup directly, so passing null throws NullReferenceException; SecurityLevel
        /// is not assigned here and stays 0.
        /// </summary>
        public TabletUserGroup(UserGroup userGroup)
        {
            this.userGroupID = userGroup.UserGroupID;
            this.name = userGroup.Name;
            this.securityLevels = userGroup.SecurityLevels;
            this.components = new List<Component>();
        }

        /// <summary>
        /// securityLevel also stays 0 here, while the ID -1 and a null name mark the group as
        /// unset.
        /// </summary>
        public TabletUserGroup()
        {
            this.userGroupID = -1;
            this.name = null;
            this.securityLevels = new List<UserGroupSecurityLevel>(); 
            this.components = new List<Component>();
        }
    }
}
