/*
 * Gives the recommended number of people for one time slot on one weekday, optionally for a single
 * department. The class is exported through T4TS, and its constructors map the unset cases to
 * sentinel values or to null.
 */
using System;
using T4TS;
namespace DORLALIA.Services.Foundation.EmployeeManagement {
	[TypeScriptInterface]
	public class RecommendedCoverageSlot {
		private byte dayOfWeek;
		private short slot;
		private short peopleCount;
		private int? departmentID;

		public short PeopleCount {
			get { return peopleCount; }
			set { peopleCount = value; }
		}

		public short Slot {
			get { return slot; }
			set { slot = value; }
		}

		public byte DayOfWeek {
			get { return dayOfWeek; }
			set { dayOfWeek = value; }
		}

		public int? DepartmentID {
			get { return departmentID; }
			set { departmentID = value; }
		}

		public RecommendedCoverageSlot() {
			// DayOfWeek is a byte, so 255 serves as its unset marker. Slot and PeopleCount use -1.
			dayOfWeek = 255;
			slot = -1;
			peopleCount = -1;
			departmentID = null;
		}
		public RecommendedCoverageSlot(byte dayOfWeek, short slot, short peopleCount) {
			this.dayOfWeek = dayOfWeek;
			this.slot = slot;
			this.peopleCount = peopleCount;
			this.departmentID = null;
		}
		public RecommendedCoverageSlot(byte dayOfWeek, short slot, short peopleCount, int departmentID) {
			this.dayOfWeek = dayOfWeek;
			this.slot = slot;
			this.peopleCount = peopleCount;
			// -1 is treated as "no department". For example, (1, 36, 3, -1) gives DepartmentID
			// null, while (1, 36, 3, 12) gives 12.
			this.departmentID = departmentID != -1 ? (int?) departmentID : null;
		}

	}
}
