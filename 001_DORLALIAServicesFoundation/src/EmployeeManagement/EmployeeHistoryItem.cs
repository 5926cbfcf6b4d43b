/*
 * Records the pay and employment terms that apply to an employee from ChangeDate onward. These
 * include pay and overtime rates, pay type, day and hour bases, status, commission link, personal
 * and team percentages, overtime eligibility and an hours cap. Nullable members let a missing
 * value be told apart from zero. The class is exported through T4TS.
 */
using System;
using T4TS;
namespace DORLALIA.Services.Foundation.EmployeeManagement {
	[TypeScriptInterface]
	public class EmployeeHistoryItem {
		private int employeeHistoryID;
		private int employeeID;
		private DateTime changeDate;
		private double? payRate;
		private double? overtimeRate;
		private byte payTypeID;
		private double? daysInYear;
		private double? hoursInDay;
		private double? daysInWeek;
		private byte employeeStatusID;
		private int? commissionID;
		private double personalPercent;
		private double teamPercent;
		private bool? overtimeEligible;
		private double? hoursCap;
		public int EmployeeHistoryID {
			get { return employeeHistoryID; }
			set { employeeHistoryID = value; }
		}
		public int EmployeeID {
			get { return employeeID; }
			set { employeeID = value; }
		}
		public DateTime ChangeDate {
			get { return changeDate; }
			set { changeDate = value; }
		}
		public double? PayRate {
			get { return payRate; }
			set { payRate = value; }
		}
		public double? OvertimeRate {
			get { return overtimeRate; }
			set { overtimeRate = value; }
		}
		public byte PayTypeID {
			get { return payTypeID; }
			set { payTypeID = value; }
		}
		public double? DaysInYear {
			get { return daysInYear; }
			set { daysInYear = value; }
		}
		public double? HoursInDay {
			get { return hoursInDay; }
			set { hoursInDay = value; }
		}
		public double? DaysInWeek {
			get { return daysInWeek; }
			set { daysInWeek = value; }
		}
		public byte EmployeeStatusID {
			get { return employeeStatusID; }
			set { employeeStatusID = value; }
		}
		/// <summary>
		/// The setter assigns only when the new value differs, for example null to 5, or 5 to null.
		/// No other side effect follows, so the result is the same as a plain assignment. The
		/// PersonalPercent and TeamPercent setters below follow the same pattern.
		/// </summary>
		public int? CommissionID {
			get { return commissionID; }
			set {
				if(commissionID != value) {
					commissionID = value;
				}
			}
		}
		public double PersonalPercent {
			get { return personalPercent; }
			set {
				if(personalPercent != value) {
					personalPercent = value;
				}
			}
		}
		public double TeamPercent {
			get { return teamPercent; }
			set {
				if(teamPercent != value) {
					teamPercent = value;
				}
			}
		}
		public bool? OvertimeEligible {
			get { return overtimeEligible; }
			set { overtimeEligible = value; }
		}
		public double? HoursCap {
			get { return hoursCap; }
			set { hoursCap = value; }
		}
		/// <summary>
		/// EmployeeHistoryID is left at 0 while EmployeeID is -1. PayTypeID uses 255 as its unset
		/// marker because a byte cannot be -1. EmployeeStatusID starts at 1, and OvertimeEligible
		/// starts at false rather than null.
		/// </summary>
		public EmployeeHistoryItem() {
			employeeID = -1;
			changeDate = DateTime.MinValue;
			payRate = null;
			overtimeRate = null;
			payTypeID = 255;
			daysInYear = null;
			hoursInDay = null;
			daysInWeek = null;
			employeeStatusID = 1;
			commissionID = null;
			personalPercent = 0;
			teamPercent = 0;
			overtimeEligible = false;
			hoursCap = null;
		}
	}
}
