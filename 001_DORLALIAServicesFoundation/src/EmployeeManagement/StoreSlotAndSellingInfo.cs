/*
 * Carries a store's slot count and selling hours under its store ID. The class is a T4TS-exported
 * holder with an empty constructor and a constructor that takes all three values.
 */
using T4TS;
namespace DORLALIA.Services.Foundation.EmployeeManagement {
	[TypeScriptInterface]
	public class StoreSlotAndSellingInfo {
		private int storeID;
		private short slotCount;
		private double sellinghours;
		public double Sellinghours {
			get { return sellinghours; }
			set { sellinghours = value; }
		}
		public short SlotCount {
			get { return slotCount; }
			set { slotCount = value; }
		}
		public int StoreID {
			get { return storeID; }
			set { storeID = value; }
		}
		/// <summary>
		/// A StoreID and SlotCount of -1 mark an unset instance. Selling hours start at 0.
		/// </summary>
		public StoreSlotAndSellingInfo() {
			storeID = -1;
			slotCount = -1;
			sellinghours = 0;
		}
		public StoreSlotAndSellingInfo(int storeID, short slotCount, double sellinghours) {
			this.storeID = storeID;
			this.slotCount = slotCount;
			this.sellinghours = sellinghours;
		}
	}
}
