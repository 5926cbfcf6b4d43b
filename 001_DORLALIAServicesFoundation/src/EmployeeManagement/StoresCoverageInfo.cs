/*
 * Holds per-store coverage settings: name and code, selling hours, minimum and maximum selling,
 * inclusion flag, and optional opening and closing staff counts. The class is exported through
 * T4TS. FullName joins code and name for display.
 */
using T4TS;
namespace DORLALIA.Services.Foundation.EmployeeManagement {
	[TypeScriptInterface]
	public class StoresCoverageInfo {
		private int storeID;
		private string storeName;
		private double sellingHours;
		private short minSelling;
		private short maxSelling;
		private bool isIncluded;
		private string storeCode;
		private short? closeStaff;
		private short? openStaff;
		public int StoreID {
			get { return storeID; }
			set { storeID = value; }
		}
		public string StoreName {
			get { return storeName; }
			set { storeName = value; }
		}
		public double SellingHours {
			get { return sellingHours; }
			set { sellingHours = value; }
		}
		public short MinSelling {
			get { return minSelling; }
			set { minSelling = value; }
		}
		public short MaxSelling {
			get { return maxSelling; }
			set { maxSelling = value; }
		}
		public bool IsIncluded {
			get { return isIncluded; }
			set { isIncluded = value; }
		}
		public string StoreCode {
			get { return storeCode; }
			set { storeCode = value; }
		}
		public short? CloseStaff {
			get { return closeStaff; }
			set { closeStaff = value; }
		}
		public short? OpenStaff {
			get { return openStaff; }
			set { openStaff = value; }
		}
		/// <summary>
		/// The code and name are joined with a single space. For example, "S12" and "Main" give
		/// "S12 Main". A null code yields " Main", because string concatenation treats null as
		/// empty.
		/// </summary>
		public string FullName {
			get {
				return this.StoreCode + " " + storeName;
			}
		}
		/// <summary>
		/// New stores are included by default. OpenStaff and CloseStaff start at 0 rather than
		/// null, even though both are nullable.
		/// </summary>
		public StoresCoverageInfo() {
			storeID = -1;
			storeName = null;
			sellingHours = 0;
			minSelling = 0;
			maxSelling = 0;
			isIncluded = true;
			storeCode = null;
			openStaff = 0;
			closeStaff = 0;
		}
	}
}
