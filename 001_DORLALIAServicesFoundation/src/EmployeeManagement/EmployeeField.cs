/*
 * Describes one configurable employee data field. It holds the database column name, a numeric
 * type code, whether the field is required, display and schedule sort order, a default value, a
 * caption, a return type name and editability. The class is exported through T4TS and only stores
 * values.
 */
using System;
using T4TS;
namespace DORLALIA.Services.Foundation.EmployeeManagement {
	[TypeScriptInterface]
	public class EmployeeField {
		private int employeeFieldID;
		private string dbFieldName;
		/// <summary>
		/// A raw byte code. This class does not define what its values mean.
		/// </summary>
		private byte type;
		private bool isRequired;
		private short displayOrder;
		private string defaultValue;
		private string caption;
		private short scheduleSortingOrder;
		private bool securityLevelIsRequired;
		private string returnType;
		private bool isEditable;
		public int EmployeeFieldID {
			get { return employeeFieldID; }
			set { employeeFieldID = value; }
		}
		public string DbFieldName {
			get { return dbFieldName; }
			set { dbFieldName = value; }
		}
		public byte Type {
			get { return type; }
			set { type = value; }
		}
		public bool IsRequired {
			get { return isRequired; }
			set { isRequired = value; }
		}
		public short DisplayOrder {
			get { return displayOrder; }
			set { displayOrder = value; }
		}
		public string DefaultValue {
			get { return defaultValue; }
			set { defaultValue = value; }
		}
		public string Caption {
			get { return caption; }
			set { caption = value; }
		}
		public short ScheduleSortingOrder {
			get { return scheduleSortingOrder; }
			set { scheduleSortingOrder = value; }
		}
		public bool SecurityLevelIsRequired {
			get { return securityLevelIsRequired; }
			set { securityLevelIsRequired = value; }
		}
		public string ReturnType {
			get { return returnType; }
			set { returnType = value; }
		}
		public bool IsEditable {
			get { return isEditable; }
			set { isEditable = value; }
		}
		/// <summary>
		/// The -1 values for the ID and both order fields mark an unset field. IsEditable is the
		/// one flag that starts true, so a new field is editable unless it is turned off
		/// explicitly.
		/// </summary>
		public EmployeeField() {
			employeeFieldID = -1;
			dbFieldName = null;
			type = 0;
			isRequired = false;
			displayOrder = -1;
			defaultValue = null;
			caption = null;
			scheduleSortingOrder = -1;
			securityLevelIsRequired = false;
			returnType = null;
			isEditable = true;
		}
	}
}
