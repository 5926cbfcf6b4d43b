namespace DORLALIA.Services.Foundation.Administration
{
	using T4TS;

	/// <summary>
	/// Represents a field that should be displayed for zones
	/// </summary>
	[TypeScriptInterface]
	public class ZoneField
	{
		/// <summary>
		/// DbFieldName links the field to its database column, and the other values decide how the
		/// field is shown and validated.
		/// </summary>
		private int zoneFieldID;
		private string dbFieldName;
		private bool isRequired;
		private bool visible;
		private string defaultValue;
		private string caption;

		/// <summary>
		/// Gets or sets the ZoneFieldID value. 
		/// </summary>
		public int ZoneFieldID { get => zoneFieldID; set => zoneFieldID = value; }

		/// <summary>
		/// Gets or sets the database field name
		/// </summary>
		public string DbFieldName { get => dbFieldName; set => dbFieldName = value; }

		/// <summary>
		/// Gets or sets the value indicated whether the field is required
		/// </summary>
		public bool IsRequired { get => isRequired; set => isRequired = value; }

		/// <summary>
		/// Gets or sets the value indicated whether the field is visible
		/// </summary>
		public bool Visible { get => visible; set => visible = value; }

		/// <summary>
		/// Gets or sets the default value
		/// </summary>
		public string DefaultValue { get => defaultValue; set => defaultValue = value; }

		/// <summary>
		/// Gets or sets the caption
		/// </summary>
		public string Caption { get => caption; set => caption = value; }

		/// <summary>
		/// Initializes a new instance of the ZoneField class.
		/// </summary>
		public ZoneField()
		{
			// A new field is hidden and optional, with no column name, caption or default value.
			// -1 is the no-ID value.
			this.zoneFieldID = -1;
			this.dbFieldName = null;
			this.isRequired = false;
			this.visible = false;
			this.defaultValue = null;
			this.caption = null;
		}
	}
}
