/*
 * Describes one availability entry for an employee on a given year, week and weekday. It holds
 * start and end values, vacation, paid and unavailable flags, and a store. This is a T4TS-exported
 * data holder with no logic beyond property access and defaults.
 */
using System;
using T4TS;
namespace DORLALIA.Services.Foundation.EmployeeManagement {
	[TypeScriptInterface]
	public class EmployeeAvailability {
		private int employeeAvailabilityID;
		private int employeeID;
		private short year;
		private byte week;
		private System.DayOfWeek dayOfWeek;
		private short start;
		private short end;
		private bool isVacation;
		private bool isPaid;
		private bool isUnavailable;
		private int storeID;
		public int EmployeeAvailabilityID {
			get { return employeeAvailabilityID; }
			set { employeeAvailabilityID = value; }
		}
		public int EmployeeID {
			get { return employeeID; }
			set { employeeID = value; }
		}
		public short Year {
			get { return year; }
			set { year = value; }
		}
		public byte Week {
			get { return week; }
			set { week = value; }
		}
		public DayOfWeek DayOfWeek {
			get { return dayOfWeek; }
			set { dayOfWeek = value; }
		}
		public short Start {
			get { return start; }
			set { start = value; }
		}
		public short End {
			get { return end; }
			set { end = value; }
		}
		public bool IsVacation {
			get { return isVacation; }
			set { isVacation = value; }
		}
		public bool IsPaid {
			get { return isPaid; }
			set { isPaid = value; }
		}
		public bool IsUnavailable {
			get { return isUnavailable; }
			set { isUnavailable = value; }
		}
		public int StoreID {
			get { return storeID; }
			set { storeID = value; }
		}
		/// <summary>
		/// IDs, Year, Start and End default to -1. Week cannot hold -1 as a byte, so it defaults to
		/// 0. DayOfWeek defaults to Sunday, which is also the enum's zero value, so an unset day
		/// cannot be told apart from a real Sunday.
		/// </summary>
		public EmployeeAvailability() {
			employeeAvailabilityID = -1;
			employeeID = -1;
			year = -1;
			week = 0;
			dayOfWeek = DayOfWeek.Sunday;
			start = -1;
			end = -1;
			isVacation = false;
			isPaid = false;
			isUnavailable = false;
			this.storeID = -1;
		}
	}
}
