using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Security
{
    /// <summary>
    /// Stores the component.
    /// </summary>
    [TypeScriptInterface]
    public class Component
    {
        /// <summary>
        /// -1 marks a component with no assigned ID. The names and XAP stay null until set, and the
        /// component starts disabled.
        /// </summary>
        private int componentID;
        public int ComponentID
        {
            get { return this.componentID; }
            set { this.componentID = value; }
        }
        private string componentName;
        public string ComponentName
        {
            get { return this.componentName; }
            set { this.componentName = value; }
        }
        private string translatedName;       
        public string TranslatedName
        {
            get { return this.translatedName; }
            set { this.translatedName = value; }
        }
        
        /// <summary>
        /// XAP file of the corresponding component.
        /// </summary>
        private string componentXAP;

        public string ComponentXAP
        {
            get { return this.componentXAP; }
            set { this.componentXAP = value; }
        }
        /// <summary>
        /// Stores flag to indicate if the component is enabled.
        /// </summary>
        private bool isEnabled;
        /// <summary>
        /// Indicates if the component is enabled.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return this.isEnabled;
            }
            set
            {
                this.isEnabled = value;
            }
        }

        /// <summary>
        /// Stores the set of permissions.
        /// </summary>
        private List<Permission> permissions;
       
        /// <summary>
        /// There is no setter, so callers fill this list in place. Both constructors create it
        /// empty, so it is never null after construction.
        /// </summary>
        public List<Permission> Permissions
        {
            get { return this.permissions; }             
        }
       

        /// <summary>
        /// Initializes a new instance of the DORLALIA.Services.Foundation.Base.Security.Component class.
        /// </summary>
        public Component()
        {            
            // Nothing here is validated. A default instance is only usable once a caller has set
            // the ID and names.
            this.componentID = -1;            
            this.componentName = null;
            this.translatedName = null;
            this.componentXAP = null;            
            this.isEnabled = false;
            this.permissions = new List<Permission>();
            
        }

        /// <summary>
        /// Initializes a new instance of the DORLALIA.Services.Foundation.Base.Security.Component class.
        /// </summary>
        /// <param name="componentID">Component ID.</param>        
        public Component(int componentID, string componentName,string translatedName,string componentXAP, bool isEnabled)
        {            
            // Arguments are stored as given, with no null or range checks. Permissions always
            // start empty, whatever the caller passes.
            this.componentID = componentID;            
            this.componentName = componentName;            
            this.translatedName = translatedName;
            this.componentXAP = componentXAP;                        
            this.isEnabled = isEnabled;
            this.permissions = new List<Permission>();
            

            
        }
    }
}
