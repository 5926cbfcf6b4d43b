using System;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Security
{
    /// <summary>
    /// Stores the permission.
    /// </summary>
    [TypeScriptInterface]
    public class Permission
    {
        private int permissionID;

        /// <summary>
        /// Stores the permission ID.
        /// </summary>        
        public int PermissionID
        {
            get
            {
                return this.permissionID;
            }
            set
            {
                this.permissionID = value;
            }
        }
        private string description;

        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        private string name;
      
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>
        /// Initializes a new instance of the DORLALIA.Services.Foundation.Base.Security.Permission class.
        /// </summary>
        public Permission()
        {
            // -1 marks a permission with no assigned ID. Description and name stay null until set.
            this.permissionID = -1;
            this.description = null;
            this.name = null;
        }

        /// <summary>
        /// Initializes a new instance of the DORLALIA.Services.Foundation.Base.Security.Permission class.
        /// </summary>
        /// <param name="permissionID">Permission ID.</param>
        public Permission(int permissionID, String description,String name)
        {
            // Values are stored as given, without null or range checks.
            this.permissionID = permissionID;
            this.description = description;
            this.name = name;
        }
    }
}
