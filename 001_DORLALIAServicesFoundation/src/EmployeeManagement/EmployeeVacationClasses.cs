/*
 * Data records for vacation entitlements. EmployeeVacationEntitlement is one dated amount with an
 * optional expiry and a comment, and EmployeeVacationInfo identifies an employee along with a
 * whole-number balance. EmployeeVacationEntitlementInfo bundles a list of employees with an
 * entitlement amount, an effective date, a comment, an adjustment type and a list of entitlement
 * records. All three carry the T4TS TypeScriptInterface attribute, and their constructors leave
 * strings null and lists empty.
 */
using System;
using System.Collections.Generic;
using System.Web;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    /// <summary>
    /// Date and ExpirationDate are nullable, so null, not DateTime.MinValue, means the value is not
    /// set.
    /// </summary>
    [TypeScriptInterface]
    public class EmployeeVacationEntitlement
    {
        private Nullable<DateTime> date;
        private Nullable<DateTime> expirationDate;
        private double entitlement;
        private string comment;

        public Nullable<DateTime> Date { get { return date; } set { date = value; } }
        public Nullable<DateTime> ExpirationDate { get { return expirationDate; } set { expirationDate = value; } }
        public double Entitlement { get { return entitlement; } set { entitlement = value; } }
        public string Comment { get { return comment; } set { comment = value; } }

        public EmployeeVacationEntitlement()
        {
            date = null;
            expirationDate = null;
            entitlement = 0;
            comment = null;
        }
    }

    /// <summary>
    /// Entitlement is a double here while EmployeeVacationInfo.Balance is an int, so fractional
    /// amounts are kept only in the entitlement records.
    /// </summary>
    [TypeScriptInterface]
    public class EmployeeVacationEntitlementInfo
    {
        private List<EmployeeVacationInfo> employeeInfo;
        private double entitlement;
        private DateTime effectiveDate;
        private string comment;
        private List<EmployeeVacationEntitlement> entitlements;
        private byte adjustmentType;

        public List<EmployeeVacationInfo> EmployeeInfo { get { return employeeInfo; } set { employeeInfo = value; } }
        public byte AdjustmentType { get { return adjustmentType; } set { adjustmentType = value; } }
        public double Entitlement { get { return entitlement; } set { entitlement = value; } }
        public DateTime EffectiveDate { get { return effectiveDate; } set { effectiveDate = value; } }
        public string Comment { get { return comment; } set { comment = value; } }
        public List<EmployeeVacationEntitlement> Entitlements { get { return entitlements; } set { entitlements = value; } }

        public EmployeeVacationEntitlementInfo()
        {
            employeeInfo = new List<EmployeeVacationInfo>();
            entitlement = 0;
            effectiveDate = DateTime.MinValue;
            comment = null;
            entitlements = new List<EmployeeVacationEntitlement>();
            // AdjustmentType defaults to 1, not 0, so a freshly built object already carries that
            // value.
            adjustmentType = 1;
        }
    }

    /// <summary>
    /// The identification strings start as null, not empty, so readers must allow for null.
    /// </summary>
    [TypeScriptInterface]
    public class EmployeeVacationInfo
    {
        private int employeeID;
        private string employeeNumber;
        private string employeeName;
        private string storeCode;
        private int balance;

        public int EmployeeID { get { return employeeID; } set { employeeID = value; } }
        public string EmployeeNumber { get { return employeeNumber; } set { employeeNumber = value; } }
        public string EmployeeName { get { return employeeName; } set { employeeName = value; } }
        public string StoreCode { get { return storeCode; } set { storeCode = value; } }
        public int Balance { get { return balance; } set { balance = value; } }

        public EmployeeVacationInfo()
        {
            employeeID = 0;
            employeeNumber = null;
            employeeName = null;
            storeCode = null;
            balance = 0;
        }
    }


}
