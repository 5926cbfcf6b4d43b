/*
 * Describes a store group for data-contract serialization: an attribute ID, a parent ID, a name, a
 * description and the IDs of its stores. Both constructors create an empty StoreIDs list, so
 * callers can add IDs straight away.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DORLALIA.Services.Foundation.Base.Mobile
{
    [DataContract]
    public class MobileStoreGroup
    {
        int storeAttributeID;
        [DataMember] public int StoreAttributeID { get { return storeAttributeID; } set { storeAttributeID = value; } }

        int parentID;
        [DataMember] public int ParentID { get { return parentID; } set { parentID = value; } }

        string name;
        [DataMember] public string Name { get { return name; } set { name = value; } }

        string description;
        [DataMember] public string Description { get { return description; } set { description = value; } }

        List<int> storeIDs;
        [DataMember]
        public List<int> StoreIDs
        {
            get { return storeIDs; }
            set { storeIDs = value; }
        }

        /// <summary>
        /// Sets defaults.
        /// </summary>
        public MobileStoreGroup()
        {
            this.storeAttributeID = -1;
            this.parentID = -1;
            this.name = null;
            this.description = null;
            // DataContractSerializer does not run this constructor when deserializing, so incoming
            // data without StoreIDs leaves the list null, and the setter also accepts null.
            this.storeIDs = new List<int>();
        }

        /// <summary>
        /// Sets id, parent id, name and description.
        /// </summary>
        /// <param name="storeAttributeID"></param>
        /// <param name="parentID"></param>
        /// <param name="name"></param>
        /// <param name="description"></param>
        public MobileStoreGroup(int storeAttributeID, int parentID, string name, string description)
        {
            // The list is set up the same way as in the parameterless constructor, and the four
            // given values are stored unchecked.
            this.storeAttributeID = storeAttributeID;
            this.parentID = parentID;
            this.name = name;
            this.description = description;
            this.storeIDs = new List<int>();
        }
    }
}
