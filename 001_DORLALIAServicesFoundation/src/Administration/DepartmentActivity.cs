namespace DORLALIA.Services.Foundation.Administration
{
	using System.Collections.Generic;
	using T4TS;

	/// <summary>
	/// DepartmentActivity class.
	/// </summary>
	[TypeScriptInterface]
	public class DepartmentActivity
	{
		/// <summary>
		/// Gets or sets the DepartmentID.
		/// </summary>
		public int DepartmentID { get; set; }

		/// <summary>
		/// Gets or sets the ActivityID
		/// </summary>
		public int ActivityID { get; set; }

		/// <summary>
		/// Gets or sets the Name value property value.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets the Activities.
		/// </summary>
		public List<DepartmentActivity> Activities { get; set; }

		/// <summary>
		/// Initializes a new instance of the DepartmentActivity class.
		/// </summary>
		public DepartmentActivity()
		{
			// Name defaults to an empty string rather than null, and both IDs to -1.
			this.DepartmentID = -1;
			this.ActivityID = -1;
			this.Name = string.Empty;
			// Activities holds child entries of the same type, so entries can nest. The list is
			// never null after construction.
			this.Activities = new List<DepartmentActivity>();
		}

		/// <summary>
		/// Initializes a new instance of the DepartmentActivity class.
		/// </summary>
		/// <param name="departmentID">Specifies the department ID</param>
		/// <param name="activityID">Specifies the activity ID</param>
		/// <param name="name">Specifies the DepartmentActivity name</param>
		public DepartmentActivity(int departmentID, int activityID, string name)
		{
			this.DepartmentID = departmentID;
			this.ActivityID = activityID;
			this.Name = name;
			this.Activities = new List<DepartmentActivity>();
		}
	}
}
