/*
 * Holds one employee's activity on a schedule: who, which activity, start and end offsets, store,
 * business date, optional department and two flag strings. The class is marked for T4TS TypeScript
 * interface generation, so its public properties also define a client-side shape. Constructors
 * build an instance from parsed text, from typed values, or as an empty record filled with
 * sentinel values. Clone makes a separate copy, so that changes to the copy do not reach the
 * source.
 */
using System;
using T4TS;
namespace DORLALIA.Services.Foundation.EmployeeManagement {
	[TypeScriptInterface]
	public class EmployeeActivity {
		private int employeeID;
		private TimeSpan start;
		private TimeSpan end;
		private int activityID;
		private string schFlg;
		private string essSchFlag;
		private bool prescheduled;
		private int storeID;
		private DateTime businessDate;
		private int? departmentID;
		public int EmployeeID {
			get { return employeeID; }
			set { employeeID = value; }
		}
		public TimeSpan Start {
			get { return start; }
			set { start = value; }
		}
		public TimeSpan End {
			get { return end; }
			set { end = value; }
		}
		public int ActivityID {
			get { return activityID; }
			set { activityID = value; }
		}
		public string SchFlg {
			get { return schFlg; }
			set { schFlg = value; }
		}
		public string ESSSchFlag {
			get { return essSchFlag; }
			set { essSchFlag = value; }
		}
		public bool Prescheduled {
			get { return prescheduled; }
			set { prescheduled = value; }
		}
		public int StoreID {
			get { return storeID; }
			set { storeID = value; }
		}
		public DateTime BusinessDate {
			get { return businessDate; }
			set { businessDate = value; }
		}
		public int? DepartmentID {
			get { return departmentID; }
			set { departmentID = value; }
		}
		/// <summary>
		/// Sentinel defaults: -1 for IDs and StoreID, and TimeSpan.MinValue for Start and End, mark
		/// a record that was never loaded. BusinessDate keeps default(DateTime).
		/// </summary>
		public EmployeeActivity() {
			this.activityID = -1;
			this.employeeID = -1;
			this.start = TimeSpan.MinValue;
			this.end = TimeSpan.MinValue;
			this.schFlg = null;
			this.essSchFlag = null;
			this.prescheduled = false;
			this.storeID = -1;
			this.DepartmentID = null;
		}
		public EmployeeActivity(string activityID, string employeeID, string startMinutes, string endMinutes) {
			this.activityID = Convert.ToInt32(activityID);
			this.employeeID = Convert.ToInt32(employeeID);
			this.start = TimeSpan.FromMinutes(Convert.ToDouble(startMinutes));
			this.end = TimeSpan.FromMinutes(Convert.ToDouble(endMinutes));
			this.schFlg = null;
			this.essSchFlag = null;
			this.prescheduled = false;
			this.storeID = -1;
		}
		public EmployeeActivity(int activityID, int employeeID, TimeSpan start, TimeSpan end) {
			this.activityID = activityID;
			this.employeeID = employeeID;
			this.start = start;
			this.end = end;
			this.schFlg = null;
			this.essSchFlag = null;
			this.prescheduled = false;
			this.storeID = -1;
			this.DepartmentID = null;
		}
		/// <summary>
		/// The copy carries the IDs, times, Prescheduled, BusinessDate, StoreID and DepartmentID.
		/// SchFlg and ESSSchFlag are not copied; the constructor leaves them null.
		/// </summary>
		public EmployeeActivity Clone() {
			return new EmployeeActivity(this.activityID, this.employeeID
						, new TimeSpan(this.start.Ticks), new TimeSpan(this.end.Ticks)
				) { prescheduled = this.prescheduled, businessDate = this.businessDate, storeID = this.storeID, departmentID = this.departmentID };
		}
	}
}
