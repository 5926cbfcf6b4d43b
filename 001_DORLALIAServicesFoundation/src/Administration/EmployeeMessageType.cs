namespace DORLALIA.Services.Foundation.Administration
{
	using System.Collections.Generic;
	using T4TS;

	/// <summary>
	/// EmployeeMessageType class.
	/// </summary>
	[TypeScriptInterface]
	public class EmployeeMessageType
	{
		/// <summary>
		/// The ID is a short, unlike the int IDs elsewhere, and matches
		/// EmployeeMessageTypeCaption.EmployeeMessageTypeID.
		/// </summary>
		private short employeeMessageTypeID;
		private string name;
		private bool isEnabled;
		private List<EmployeeMessageTypeCaption> employeeMessageTypeCaptions;

		/// <summary>
		/// Gets or sets the EmployeeMessageTypeID.
		/// </summary>
		public short EmployeeMessageTypeID { get => employeeMessageTypeID; set => employeeMessageTypeID = value; }

		/// <summary>
		/// Gets or sets the Name value property value.
		/// </summary>
		public string Name { get => name; set => name = value; }

		/// <summary>
		/// Gets or sets the IsEnabled value value property value.
		/// </summary>
		public bool IsEnabled { get => isEnabled; set => isEnabled = value; }

		/// <summary>
		/// Gets or sets the EmployeeMessageTypeCaptions.
		/// </summary>
		public List<EmployeeMessageTypeCaption> EmployeeMessageTypeCaptions { get => employeeMessageTypeCaptions; set => employeeMessageTypeCaptions = value; }

		/// <summary>
		/// Initializes a new instance of the EmployeeMessageType class.
		/// </summary>
		public EmployeeMessageType()
		{
			// The type starts disabled with an empty name and an empty, non-null caption list.
			this.employeeMessageTypeID = -1;
			this.name = string.Empty;
			this.isEnabled = false;
			this.employeeMessageTypeCaptions = new List<EmployeeMessageTypeCaption>();
		}
	}
}
