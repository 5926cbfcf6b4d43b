namespace DORLALIA.Services.Foundation.Administration
{
	using System.Collections.Generic;
	using System.ComponentModel;
	using T4TS;

	/// <summary>
	/// StaffGroup Object
	/// </summary>
	[TypeScriptInterface]
	public class StaffGroup : INotifyPropertyChanged
	{
		/// <summary>
		/// Staff group tree node that raises PropertyChanged from its setters. IsEdited and changes
		/// made inside the lists raise nothing.
		/// </summary>
		private int staffGroupID;
		private int? parentID;
		private string name;
		private bool isEdited;
		private int displayOrder;
		private List<StaffGroup> staffGroups;
		private List<SoftAddName> softAddNames;

		/// <summary>
		/// Gets or sets the StaffGroup ID
		/// </summary>
		public int StaffGroupID
		{
			get
			{
				return this.staffGroupID;
			}

			set
			{
				// The event is raised on every set, even when the value is unchanged.
				this.staffGroupID = value;
				this.OnPropertyChanged("StaffGroupID");
			}
		}

		/// <summary>
		/// Gets or sets the staff group name
		/// </summary>
		public string Name
		{
			get
			{
				return this.name;
			}

			set
			{
				this.name = value;
				this.OnPropertyChanged("Name");
			}
		}

		/// <summary>
		/// Gets or sets the ParentID
		/// </summary>
		public int? ParentID
		{
			get
			{
				return this.parentID;
			}

			set
			{
				this.parentID = value;
				this.OnPropertyChanged("ParentID");
			}
		}

		/// <summary>
		/// Gets or sets the display order
		/// </summary>
		public int DisplayOrder
		{
			get
			{
				return this.displayOrder;
			}

			set
			{
				this.displayOrder = value;
				this.OnPropertyChanged("DisplayOrder");
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the IsEdited value
		/// </summary>
		public bool IsEdited { get => isEdited; set => isEdited = value; }

		/// <summary>
		/// Gets or sets the child staff groups
		/// </summary>
		public List<StaffGroup> StaffGroups
		{
			get
			{
				return this.staffGroups;
			}

			set
			{
				this.staffGroups = value;
				// Only replacing the list raises the event. Adding or removing children does not.
				this.OnPropertyChanged("StaffGroups");
			}
		}

		/// <summary>
		/// Gets or sets the SoftAdd category category/view names
		/// </summary>
		public List<SoftAddName> SoftAddNames
		{
			get { return this.softAddNames; }
			set { this.softAddNames = value; this.OnPropertyChanged("SoftAddNames"); }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public StaffGroup()
		{
			// Constructors write fields directly, so no PropertyChanged is raised during
			// construction.
			this.staffGroupID = -1;
			this.parentID = null;
			this.name = null;
			this.displayOrder = -1;
			this.isEdited = false;
			this.staffGroups = new List<StaffGroup>();
			this.softAddNames = new List<SoftAddName>();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="staffGroupID">ID of the staff group</param>
		/// <param name="parentID">ID of the parent staff group</param>
		/// <param name="name">Name of the staff group</param>
		public StaffGroup(int staffGroupID, int? parentID, string name)
		{
			this.staffGroupID = staffGroupID;
			this.parentID = parentID;
			this.name = name;
			this.displayOrder = -1;
			this.isEdited = false;
			this.staffGroups = new List<StaffGroup>();
			this.softAddNames = new List<SoftAddName>();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="staffGroupID">ID of the staff group</param>
		/// <param name="parentID">ID of the parent staff group</param>
		/// <param name="name">Name of the staff group</param>
		/// <param name="isEdited">Indicates whether the value has been edited</param>
		public StaffGroup(int staffGroupID, int? parentID, string name, bool isEdited)
		{
			this.staffGroupID = staffGroupID;
			this.parentID = parentID;
			this.name = name;
			this.displayOrder = -1;
			this.isEdited = isEdited;
			this.staffGroups = new List<StaffGroup>();
			this.softAddNames = new List<SoftAddName>();
		}

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Notify property change
		/// </summary>
		/// <param name="info">The info</param>
		protected void OnPropertyChanged(string info)
		{
			// The handler is copied to a local first, so that an unsubscribe between the null
			// check and the call cannot leave a null delegate to invoke.
			PropertyChangedEventHandler handler = this.PropertyChanged;

			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(info));
			}
		}
	}
}
