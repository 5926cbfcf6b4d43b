/*
 * Represents one store's schedule for a year and week. It holds a name, date, optional posting
 * date, a report-sent flag and a summary of unassigned shifts. Activities and shift requests are
 * kept in two arrays of lists, one list per weekday. The class is exported through T4TS. The
 * setters can replace either array wholesale.
 */
using System;
using System.Collections.Generic;
using T4TS;
namespace DORLALIA.Services.Foundation.EmployeeManagement {
	[TypeScriptInterface]
	public class Schedule {
		private int scheduleID;
		private int storeID;
		private short year;
		private string name;
		private byte week;
		private DateTime date;
		private DateTime? postedDate;
		/// <summary>
		/// Each array element is the list of activities for one weekday, indexed 0 to 6.
		/// </summary>
		private List<EmployeeActivity>[] days;
		private bool tAReportSent;
		private string unassignedShiftsSummary;
		private	int? unassignedShiftsCount;
		private List<EmployeeActivity>[] shiftRequests;
		public int? UnassignedShiftsCount {
			get { return unassignedShiftsCount; }
			set { unassignedShiftsCount = value; }
		}
		public int ScheduleID {
			get { return scheduleID; }
			set { scheduleID = value; }
		}
		public int StoreID {
			get { return storeID; }
			set { storeID = value; }
		}
		public short Year {
			get { return year; }
			set { year = value; }
		}
		public string Name {
			get { return name; }
			set { name = value; }
		}
		public byte Week {
			get { return week; }
			set { week = value; }
		}
		public DateTime Date {
			get { return date; }
			set { date = value; }
		}
		public DateTime? PostedDate {
			get { return postedDate; }
			set { postedDate = value; }
		}
		public List<EmployeeActivity>[] Days {
			get { return days; }
			set { days = value; }
		}
		public bool TAReportSent {
			get { return tAReportSent; }
			set { tAReportSent = value; }
		}
		public string UnassignedShiftsSummary {
			get { return unassignedShiftsSummary; }
			set { unassignedShiftsSummary = value; }
		}

		public List<EmployeeActivity>[] ShiftRequests {
			get { return shiftRequests; }
			set { shiftRequests = value; }
		}

		/// <summary>
		/// Both arrays are created with seven empty lists, so an index from 0 to 6 on a new
		/// instance never returns null. Adding to days[2] changes only that day's list.
		/// </summary>
		public Schedule() {
			scheduleID = -1;
			storeID = -1;
			year = -1;
			name = null;
			week = 0;
			date = DateTime.MinValue;
			postedDate = null;
			days = new List<EmployeeActivity>[7];
			shiftRequests = new List<EmployeeActivity>[7];
			for(int i = 0; i < 7; i++) {
				days[i] = new List<EmployeeActivity>();
				shiftRequests[i] = new List<EmployeeActivity>();
			}
			this.tAReportSent = false;
			// An empty summary and a count of 0 represent "no unassigned shifts". These differ
			// from a null count, which the nullable property also permits.
			unassignedShiftsSummary = "";
			unassignedShiftsCount = 0;
		}
	}
}
