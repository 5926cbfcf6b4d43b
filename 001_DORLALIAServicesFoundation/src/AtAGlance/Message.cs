namespace DORLALIA.Services.Foundation.AtAGlance
{
	using System;
	using System.Collections.Generic;
	using T4TS;

	/// <summary>
	/// Message Object
	/// </summary>
	[TypeScriptInterface]
	public class Message
	{
		/// <summary>
		/// Store message shown to the stores picked by LocationID, StoreID, StoreAttributeID or the
		/// two custom group lists. The custom lists are filled from comma-delimited ID strings by
		/// the AddTo methods below.
		/// </summary>
		private int messageID;
		private int userID;
		private string userName;
		private DateTime createDate;
		private string description;
		private int? locationID;
		private int? storeID;
		private int? storeAttributeID;
		private DateTime startDate;
		private DateTime endDate;
		private List<int> customStoreGroup;
		private List<int> customLocationGroup;
		private bool showInESS;
		private bool highAlert;
		private bool hasPictures;

		/// <summary>
		/// Gets or sets the MessageID
		/// </summary>
		public int MessageID { get => messageID; set => messageID = value; }

		/// <summary>
		/// Gets or sets the UserID
		/// </summary>
		public int UserID { get => userID; set => userID = value; }

		/// <summary>
		/// Gets or sets the UserName
		/// </summary>
		public string UserName { get => userName; set => userName = value; }

		/// <summary>
		/// Gets or sets the CreateDate
		/// </summary>
		public DateTime CreateDate { get => createDate; set => createDate = value; }

		/// <summary>
		/// Gets or sets the Description
		/// </summary>
		public string Description { get => description; set => description = value; }

		/// <summary>
		/// Gets or sets the LocationID
		/// </summary>
		public int? LocationID { get => locationID; set => locationID = value; }

		/// <summary>
		/// Gets or sets the StoreID
		/// </summary>
		public int? StoreID { get => storeID; set => storeID = value; }

		/// <summary>
		/// Gets or sets the StoreAttributeID
		/// </summary>
		public int? StoreAttributeID { get => storeAttributeID; set => storeAttributeID = value; }

		/// <summary>
		/// Gets or sets the StartDate
		/// </summary>
		public DateTime StartDate { get => startDate; set => startDate = value; }

		/// <summary>
		/// Gets or sets the EndDate
		/// </summary>
		public DateTime EndDate { get => endDate; set => endDate = value; }

		/// <summary>
		/// Gets or sets the customStoreGroup
		/// </summary>
		public List<int> CustomStoreGroup { get => customStoreGroup; set => customStoreGroup = value; }

		/// <summary>
		/// Gets or sets the customLocationGroup
		/// </summary>
		public List<int> CustomLocationGroup { get => customLocationGroup; set => customLocationGroup = value; }

		/// <summary>
		/// Gets or sets the ShowInESS
		/// </summary>
		public bool ShowInESS { get => showInESS; set => showInESS = value; }

		/// <summary>
		/// Gets or sets the HighAlert
		/// </summary>
		public bool HighAlert { get => highAlert; set => highAlert = value; }

		/// <summary>
		/// Gets or sets the HasPictures
		/// </summary>
		public bool HasPictures { get => hasPictures; set => hasPictures = value; }

		/// <summary>
		/// Constructor
		/// </summary>
		public Message()
		{
			// -1 is the no-ID value for both IDs, and the three nullable target IDs start with no
			// target.
			this.messageID = -1;
			this.userID = -1;
			this.userName = null;
			// CreateDate defaults to today's local date at midnight, while StartDate and EndDate
			// stay at DateTime.MinValue until set.
			this.createDate = DateTime.Today;
			this.description = null;
			this.locationID = null;
			this.storeID = null;
			this.storeAttributeID = null;
			this.startDate = DateTime.MinValue;
			this.endDate = DateTime.MinValue;
			// Both group lists start empty rather than null.
			this.customStoreGroup = new List<int>();
			this.customLocationGroup = new List<int>();
			this.showInESS = false;
			this.highAlert = false;
			this.hasPictures = false;
		}

		/// <summary>
		/// Initialize the Custom Store Group
		/// </summary>
		/// <param name="storeIDs">the storeIDs in comma delimited form</param>
		public void AddToCustomStoreGroup(string storeIDs)
		{
			// This replaces the group rather than adding to it, since any IDs already held are
			// cleared first. If the list was set to null through the property, a new one is
			// created.
			if (this.customStoreGroup != null)
			{
				this.customStoreGroup.Clear();
			}
			else
			{
				this.customStoreGroup = new List<int>();
			}

			// Null or empty input leaves the group empty.
			if (!string.IsNullOrEmpty(storeIDs))
			{
				string[] splitter = { "," };
				int validInt;
				// RemoveEmptyEntries drops the blanks left by ",," or a trailing comma.
				string[] storeIDsArray = storeIDs.Split(splitter, StringSplitOptions.RemoveEmptyEntries);

				foreach (string storeID in storeIDsArray)
				{
					// Entries that are not integers are skipped silently, and int.TryParse accepts
					// surrounding spaces. For example, "5, 7,,x,5" gives [5, 7].
					if (int.TryParse(storeID, out validInt))
					{
						// Duplicates are dropped, so each ID is kept once, in the order it first
						// appears.
						if (!this.customStoreGroup.Contains(validInt))
						{
							this.customStoreGroup.Add(validInt);
						}
					}
				}
			}
		}

		/// <summary>
		/// Initialize the Custom Location Group
		/// </summary>
		/// <param name="locationIDs">the locationIDs in comma delimited form</param>
		public void AddToCustomLocationGroup(string locationIDs)
		{
			// Same rules as AddToCustomStoreGroup: the list is cleared, then blanks, non-integers
			// and duplicates are skipped.
			if (this.customLocationGroup != null)
			{
				this.customLocationGroup.Clear();
			}
			else
			{
				this.customLocationGroup = new List<int>();
			}

			if (!string.IsNullOrEmpty(locationIDs))
			{
				string[] splitter = { "," };
				int validInt;
				string[] locationIDsArray = locationIDs.Split(splitter, StringSplitOptions.RemoveEmptyEntries);

				foreach (string locationID in locationIDsArray)
				{
					if (int.TryParse(locationID, out validInt))
					{
						if (!this.customLocationGroup.Contains(validInt))
						{
							this.customLocationGroup.Add(validInt);
						}
					}
				}
			}
		}
	}
}
