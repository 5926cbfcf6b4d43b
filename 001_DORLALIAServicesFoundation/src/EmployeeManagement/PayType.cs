/*
 * Pairs a byte pay type ID with its name. The class is exported through T4TS and can be built
 * empty or with both values.
 */
using T4TS;
namespace DORLALIA.Services.Foundation.EmployeeManagement {
	[TypeScriptInterface]
	public class PayType {
		private byte payTypeID;
		private string name;
		public byte PayTypeID {
			get { return payTypeID; }
			set { payTypeID = value; }
		}
		public string Name {
			get { return name; }
			set { name = value; }
		}
		public PayType() {
			this.payTypeID = 0;
			this.name = null;
		}
		public PayType(byte payTypeID, string name) {
			this.payTypeID = payTypeID;
			this.name = name;
		}
	}
}
