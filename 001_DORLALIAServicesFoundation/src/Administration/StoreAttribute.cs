namespace DORLALIA.Services.Foundation.Administration
{
	using System.Collections.Generic;
	using T4TS;

	/// <summary>
	/// StoreAttribute Object
	/// </summary>
	[TypeScriptInterface]
	public class StoreAttribute
	{
		/// <summary>
		/// Store grouping tree. Store IDs are only kept on groups that have a parent.
		/// </summary>
		private int storeAttributeID;
		private int? parentID;
		private string name;
		private bool isEdited;
		private bool isClosedStore;
		private bool isSystemDefined;
		private List<int> storeIDs;
		private List<StoreAttribute> storeAttributes;

		// The Names for the culture 
		private List<SoftAddName> softAddNames;

		/// <summary>
		/// Gets or sets the StoreAttribute ID
		/// </summary>
		public int StoreAttributeID { get => storeAttributeID; set => storeAttributeID = value; }

		/// <summary>
		/// Gets or sets the ParentID
		/// </summary>
		public int? ParentID { get => parentID; set => parentID = value; }

		/// <summary>
		/// Gets or sets the store grouping name
		/// </summary>
		public string Name { get => name; set => name = value; }

		/// <summary>
		/// Gets or sets a value indicating whether the IsEdited value
		/// </summary>
		public bool IsEdited { get => isEdited; set => isEdited = value; }

		/// <summary>
		/// Gets the child store IDs
		/// </summary>
		public List<int> StoreIDs
		{
			// There is no setter. The list can only be filled through the constructor or changed
			// in place.
			get
			{
				return this.storeIDs;
			}
		}

		/// <summary>
		/// Gets or sets the child StoreAttributes
		/// </summary>
		public List<StoreAttribute> StoreAttributes { get => storeAttributes; set => storeAttributes = value; }

		/// <summary>
		/// Gets or sets the IsClosedStore
		/// </summary>
		public bool IsClosedStore { get => isClosedStore; set => isClosedStore = value; }

		/// <summary>
		/// Gets or sets a value indicating whether the store attribute is a
		/// system defined (read-only) attribute.
		/// </summary>
		public bool IsSystemDefined { get => isSystemDefined; set => isSystemDefined = value; }

		/// <summary>
		/// Gets or sets the <see cref="SoftAddName"/>
		/// </summary>
		public List<SoftAddName> SoftAddNames { get => softAddNames; set => softAddNames = value; }

		/// <summary>
		/// Constructor
		/// </summary>
		public StoreAttribute()
		{
			this.storeAttributeID = -1;
			this.parentID = null;
			this.name = null;
			this.isEdited = false;
			this.isClosedStore = false;
			this.isSystemDefined = false;
			// With the parameterless constructor, StoreIDs starts empty and can only be filled by
			// changing the list in place.
			this.storeIDs = new List<int>();
			this.storeAttributes = new List<StoreAttribute>();
			this.softAddNames = new List<SoftAddName>();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="storeAttributeID">ID of the store grouping</param>
		/// <param name="parentID">ID of the parent store grouping</param>
		/// <param name="name">Name of the store grouping</param>
		/// <param name="isClosed">Flag indicating this is a closed store candidate</param>
		public StoreAttribute(int storeAttributeID, int? parentID, string name, bool isClosed, bool isSystemDefined) : this(storeAttributeID, parentID, name, false, null, isClosed, isSystemDefined)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="storeAttributeID">ID of the store grouping</param>
		/// <param name="parentID">ID of the parent store grouping</param>
		/// <param name="name">Name of the store grouping</param>
		/// <param name="isEdited">Indicates whether the store attribute has been edited</param>
		/// <param name="storeIDs">The store IDs</param>
		/// <param name="isClosed">Flag indicating this is a closed store candidate</param>
		public StoreAttribute(int storeAttributeID, int? parentID, string name, bool isEdited, List<int> storeIDs, bool isClosed, bool isSystemDefined)
		{
			this.storeAttributeID = storeAttributeID;
			this.parentID = parentID;
			this.name = name;
			this.isEdited = isEdited;
			this.isClosedStore = isClosed;
			this.isSystemDefined = isSystemDefined;

			// System generated groups do not have store assignments
			if (this.parentID != null && storeIDs != null)
			{
				// The caller's list is copied, so later changes to it do not reach this attribute.
				this.storeIDs = new List<int>(storeIDs.ToArray());
			}
			else
			{
				// Root groups (no parentID) always get an empty list, even when storeIDs is
				// passed.
				this.storeIDs = new List<int>();
			}

			this.storeAttributes = new List<StoreAttribute>();

			// The Names for the culture 
			this.softAddNames = new List<SoftAddName>();
		}
	}
}
