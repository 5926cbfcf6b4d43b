/*
 * Holds a payroll employee's identity, store, job, pay, hour limits, eligibility flags, balances
 * and status, along with a list of dated status history entries. Most setters skip the write when
 * the new value equals the current one; since they raise no event, this acts like a plain
 * assignment. GetEmployeeStatusForDate combines the history with the current status to find the
 * status on a given date. It leaves the stored history list unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
	public class PayrollEmployee
	{
		private int employeeID;
		private string employeeNumber;
		private string fullEmployeeNumber;
	  private int storeID;
		private string firstName;
		private string lastName;
		private byte securityLevel;
		private string jobTitle;
		private string extraField1;
		/// <summary>
		/// Nullable flags and amounts can be left unknown, yet the constructor starts several at a
		/// concrete value, such as false for key staff and stat eligibility and true for overtime
		/// eligibility.
		/// </summary>
		private bool? keyStaff;		
		private DateTime startDate;
		private DateTime? leavingDate;
		private double? payRate;
		private byte payTypeID;
		private double? minimumHours;
		private double? maximumHours;
		private bool? statEligible;
		private bool? overtimeEligible;
		private double? contractHoursOpeningBalance;
		private double? monthlyContractHours;
		private byte employeeStatusID;
		private int? departmentID;
    /// <summary>
    /// IsBorrowed and HomeStoreID are stored independently of StoreID; nothing in this class keeps
    /// them consistent.
    /// </summary>
    private bool isBorrowed;    
    private int homeStoreID;
    /// <summary>
    /// Dated status entries read by GetEmployeeStatusForDate; the setter accepts null, which that
    /// method treats like an empty list.
    /// </summary>
    private List<EmployeeHistoryItem> employeeHistory;
    private double? statHolidayAllowance;
    private double? sickBalance;
    /// <summary>
    /// Unlike SickBalance, this is a non-nullable double and starts at 0.
    /// </summary>
    private double runningSickBalance;
    private bool? availabilityOvertimeEligible;
    private bool? premiumEligible;
    private string alternateEmployeeNumber;
    
    public int EmployeeID
    {
      get 
      { 
        return this.employeeID; 
      }
      set
      {
        if (this.employeeID == value) return;
        this.employeeID = value; 
      }
    }
    
    public string EmployeeNumber
    {
      get 
      { 
        return this.employeeNumber; 
      }
      set
      {
        if (this.employeeNumber == value) return;
        this.employeeNumber = value;
      }
    }
        
    public string FullEmployeeNumber
    {
      get 
      { 
        return this.fullEmployeeNumber; 
      }
      set
      {
        if (this.fullEmployeeNumber == value) return;
        this.fullEmployeeNumber = value;
      }
    }
    
    public int StoreID
    {
      get 
      { 
        return this.storeID; 
      }
      set
      {
        if (this.storeID == value) return;
        this.storeID = value;
      }
    }    

    public string FirstName
    {
      get 
      { 
        return this.firstName; 
      }
      set
      {
        if (this.firstName == value) return;
        this.firstName = value;
      }
    }

    public string LastName
    {
      get 
      { 
        return this.lastName; 
      }
      set
      {
        if (this.lastName == value) return;
        this.lastName = value;
      }
    }

    public byte SecurityLevel
    {
      get 
      { 
        return this.securityLevel; 
      }
      set
      {
        if (this.securityLevel == value) return;
        this.securityLevel = value;
      }
    }

    public string JobTitle
    {
      get 
      { 
        return this.jobTitle; 
      }
      set
      {
        if (this.jobTitle == value) return;
        this.jobTitle = value;
      }
    }


    public string ExtraField1
		{
			get
			{
				return this.extraField1;
			}
			set
			{
				if (this.extraField1 != value)
				{
					this.extraField1 = value;
				}
			}
		}		

    public bool? KeyStaff
    {
      get 
      { 
        return this.keyStaff; 
      }
      set
      {
        // For the nullable properties == is lifted, so null equals null and null differs from
        // false.
        if (this.keyStaff == value) return;
        this.keyStaff = value;
      }
    }

		public DateTime StartDate
		{
			get
			{
				return this.startDate;
			}
			set
			{
				if (this.startDate == value) return;
				this.startDate = value;
			}
		}

		public DateTime? LeavingDate
		{
			get
			{
				return this.leavingDate;
			}
			set
			{
				if (this.leavingDate == value) return;
				this.leavingDate = value;
			}
		}

		public double? PayRate
		{
			get
			{
				return this.payRate;
			}
			set
			{
				if (this.payRate == value) return;
				this.payRate = value;
			}
		}

    public byte PayTypeID
    {
      get 
      { 
        return this.payTypeID; 
      }

      set 
      {
          // This setter, and those after DepartmentID, assign without the equality check.
          this.payTypeID = value;
      }
    }

		public double? MinimumHours
		{
			get
			{
				return this.minimumHours;
			}
			set
			{
				if (this.minimumHours == value) return;
				this.minimumHours = value;
			}
		}

		public double? MaximumHours
		{
			get
			{
				return this.maximumHours;
			}
			set
			{
				if (this.maximumHours == value) return;
				this.maximumHours = value;
			}
		}

		public bool? StatEligible
		{
			get
			{
				return this.statEligible;
			}
			set
			{
				if (this.statEligible == value) return;
				this.statEligible = value;
			}
		}

		public bool? OvertimeEligible
		{
			get
			{
				return this.overtimeEligible;
			}
			set
			{
				if (this.overtimeEligible == value) return;
				this.overtimeEligible = value;
			}
		}

		public double? ContractHoursOpeningBalance
		{
			get
			{
				return contractHoursOpeningBalance;
			}
			set
			{
				if (this.contractHoursOpeningBalance == value) return;
				this.contractHoursOpeningBalance = value;
			}
		}

		public double? MonthlyContractHours
		{
			get
			{
				return monthlyContractHours;
			}
			set
			{
				if (this.monthlyContractHours == value) return;
				this.monthlyContractHours = value;
			}
		}

    public byte EmployeeStatusID
    {
      get 
      { 
        return this.employeeStatusID; 
      }
      set
      {
        if (this.employeeStatusID == value) return;
        this.employeeStatusID = value;
      }
    }

    public int? DepartmentID
    {
      get
      {
        return this.departmentID;
      }
      set
      {
        if (this.departmentID == value) return;
        this.departmentID = value;
      }
    }

		/// <summary>
		/// Computed on each read and not settable. A null first or last name becomes an empty
		/// string in the concatenation, so two nulls give a single space.
		/// </summary>
		public string FullName
		{
			get
			{
				return this.firstName + " " + this.lastName;
			}
		}
				
    public bool IsBorrowed
    {
      get
      {
        return this.isBorrowed;
      }
      set
      {
        this.isBorrowed = value;
      }
    }

    public int HomeStoreID
    {
      get
      {
        return this.homeStoreID;
      }
      set
      {
        this.homeStoreID = value;
      }    
    }

    public List<EmployeeHistoryItem> EmployeeHistory
    {
      get
      {
        return employeeHistory;
      }
      set
      {
        this.employeeHistory = value;
      }
    }

    public double? StatHolidayAllowance
    {
      get
      {
        return this.statHolidayAllowance;
      }
      set
      {
        this.statHolidayAllowance = value;
      }
    }
    
    public double? SickBalance
    {
      get
      {
        return this.sickBalance;
      }
      set
      {
        this.sickBalance = value;
      }
    }

    public double RunningSickBalance
    {
      get
      {
        return this.runningSickBalance;
      }
      set
      {
        this.runningSickBalance = value;
      }
    }

    public bool? AvailabilityOvertimeEligible
    {
      get
      {
        return this.availabilityOvertimeEligible;
      }
      set
      {
        this.availabilityOvertimeEligible = value;
      }
    }

    public bool? PremiumEligible
    {
      get
      {
        return this.premiumEligible;
      }
      set
      {
        this.premiumEligible = value;
      }
    }

    public string AlternateEmployeeNumber
    {
      get
      {
        return this.alternateEmployeeNumber;
      }
      set
      {
        this.alternateEmployeeNumber = value;
      }
    }

    public PayrollEmployee()
		{
			this.employeeID = -1;
			this.employeeNumber = null;
      this.fullEmployeeNumber = null;
			this.storeID = -1;
			this.firstName = null;
			this.lastName = null;
			this.securityLevel = 0;
			this.jobTitle = null;
			this.extraField1 = null;
			this.keyStaff = false;
			// StartDate defaults to the local date at construction, not to DateTime.MinValue.
			this.startDate = DateTime.Today;
			this.leavingDate = null;
			this.payRate = null;
			this.payTypeID = 0;
			this.minimumHours = null;
			this.maximumHours = null;
			this.statEligible = false;
			this.overtimeEligible = true;
			this.contractHoursOpeningBalance = null;
			this.monthlyContractHours = null;
			// A new employee's status ID is 1, and that is also what GetEmployeeStatusForDate
			// returns for such an employee while there is no history.
			this.employeeStatusID = 1;
			this.departmentID = null;
      this.isBorrowed = false;
      this.homeStoreID = -1;
      this.employeeHistory = new List<EmployeeHistoryItem>();
      this.statHolidayAllowance = null;
      this.sickBalance = null;
      this.runningSickBalance = 0;
      this.availabilityOvertimeEligible = false;
      this.premiumEligible = false;
      this.alternateEmployeeNumber = null;
		}

    /// <summary>
    /// Returns the status in force on the given date. Each history entry's EmployeeStatusID holds
    /// from the previous change up to, but not including, its own ChangeDate. The current
    /// EmployeeStatusID holds from the last change onward.
    /// </summary>
    public byte GetEmployeeStatusForDate(DateTime date)
    {
      byte employeeStatusId = this.employeeStatusID;
      // With null or empty history, the current status is returned unchanged.
      if ((employeeHistory != null) && (employeeHistory.Count > 0))
      {        
        // The capacity covers the history plus two sentinel entries.
        List<EmployeeHistoryItem> orderedHistory = new List<EmployeeHistoryItem>(employeeHistory.Count+2);
        // A lower sentinel at DateTime.MinValue opens the first interval, so dates before the
        // earliest change fall into it.
        orderedHistory.Add(new EmployeeHistoryItem()
        {
          ChangeDate = DateTime.MinValue
        });
        // Entries are sorted ascending by ChangeDate into a new list, so the caller's list order
        // does not matter and is not changed; OrderBy keeps entries with equal dates in their
        // original order.
        employeeHistory.OrderBy(empHistory => empHistory.ChangeDate).ToList().ForEach(empHistory => orderedHistory.Add(empHistory));        
        // An upper sentinel carries the current status, so any date on or after the last change
        // resolves to it.
        orderedHistory.Add(new EmployeeHistoryItem()
        {
          ChangeDate = DateTime.MaxValue,
          EmployeeStatusID = this.employeeStatusID
        });

        for (int counter = 1; counter < orderedHistory.Count; counter++)
        {
          // Intervals are half-open and consecutive, so at most one matches, and an entry sharing
          // its date with the one before gives an empty interval and is never chosen. Example:
          // current status 1, entries at day 10 with status 2 and day 20 with status 3. Day 5
          // gives 2, days 10 and 15 give 3, and day 25 gives 1.
          if ((orderedHistory[counter - 1].ChangeDate <= date) && (date < orderedHistory[counter].ChangeDate))
          {
            employeeStatusId = orderedHistory[counter].EmployeeStatusID;
          }
        }
      }

      // A date equal to DateTime.MaxValue matches no interval and keeps the starting value, which
      // is the current status.
      return employeeStatusId;
    }
	}
}
