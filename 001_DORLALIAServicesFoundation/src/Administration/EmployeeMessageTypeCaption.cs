namespace DORLALIA.Services.Foundation.Administration
{
	using T4TS;

	/// <summary>
	/// EmployeeMessageTypeCaption class.
	/// </summary>
	[TypeScriptInterface]
	public class EmployeeMessageTypeCaption
	{
		/// <summary>
		/// Text for an employee message type in one culture, linked back by the short
		/// EmployeeMessageTypeID.
		/// </summary>
		private int employeeMessageTypeCaptionID;
		private short employeeMessageTypeID;
		private string caption;
		private string subject;
		private string message;
		private string culture;

		/// <summary>
		/// Gets or sets the EmployeeMessageTypeCaptionID.
		/// </summary>
		public int EmployeeMessageTypeCaptionID { get => employeeMessageTypeCaptionID; set => employeeMessageTypeCaptionID = value; }

		/// <summary>
		/// Gets or sets the EmployeeMessageTypeID.
		/// </summary>
		public short EmployeeMessageTypeID { get => employeeMessageTypeID; set => employeeMessageTypeID = value; }

		/// <summary>
		/// Gets or sets the Caption value property value.
		/// </summary>
		public string Caption { get => caption; set => caption = value; }

		/// <summary>
		/// Gets or sets the Subject value property value.
		/// </summary>
		public string Subject { get => subject; set => subject = value; }

		/// <summary>
		/// Gets or sets the Message value property value.
		/// </summary>
		public string Message { get => message; set => message = value; }

		/// <summary>
		/// Gets or sets the Culture value property value.
		/// </summary>
		public string Culture { get => culture; set => culture = value; }

		/// <summary>
		/// Initializes a new instance of the EmployeeMessageTypeCaption class.
		/// </summary>
		public EmployeeMessageTypeCaption()
		{
			// Caption, subject and message start as empty strings, but culture starts null, so
			// code that reads Culture must handle null.
			this.employeeMessageTypeCaptionID = -1;
			this.employeeMessageTypeID = -1;
			this.caption = string.Empty;
			this.subject = string.Empty;
			this.message = string.Empty;
			this.culture = null;
		}
	}
}
