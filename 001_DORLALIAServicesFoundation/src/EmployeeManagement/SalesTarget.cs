/*
 * Holds a net sales figure for one weekday and slot. The constructors accept the values directly
 * or derive them from a DateTime. The class is exported through T4TS.
 */
using System;
using T4TS;
namespace DORLALIA.Services.Foundation.EmployeeManagement {
	[TypeScriptInterface]
	public class SalesTarget {
		private byte dayOfWeek;
		private short slot;
		private double netSales;
		public byte DayOfWeek {
			get { return dayOfWeek; }
			set { dayOfWeek = value; }
		}
		public short Slot {
			get { return slot; }
			set { slot = value; }
		}
		public double NetSales {
			get { return netSales; }
			set { netSales = value; }
		}
		public SalesTarget() {
			dayOfWeek = 255;
			slot = -1;
			// NaN marks an unset figure. Any arithmetic with it yields NaN, and NaN compares
			// unequal even to itself.
			netSales = Double.NaN;
		}
		public SalesTarget(byte dayOfWeek, short slot, double netSales) {
			this.dayOfWeek = dayOfWeek;
			this.slot = slot;
			this.netSales = netSales;
		}
		public SalesTarget(DateTime date, double netSales) {
			// Casting DayOfWeek gives Sunday=0 through Saturday=6.
			this.dayOfWeek = (byte)date.DayOfWeek;
			// The slot is whole minutes since midnight, with any fraction dropped. For example,
			// 14:30:45 gives 870.75, which becomes 870.
			this.slot = (short)date.TimeOfDay.TotalMinutes;
			this.netSales = netSales;
		}

		/// <summary>
		/// Only the weekday is taken from the date. Any time part is ignored in favour of the slot
		/// that is passed in.
		/// </summary>
		public SalesTarget(DateTime businessDate, short slot, double netSales) {
			this.dayOfWeek = (byte)businessDate.DayOfWeek;
			this.slot = slot;
			this.netSales = netSales;
		}
	}
}
