using System;
using System.Linq;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Estate
{
  /// <summary>
  /// This class holds a store
  /// </summary>
  [TypeScriptInterface]
  public class HierarchyStore
  {

#region Properties
    /// <summary>
    /// Store Id
    /// </summary>
    private int storeID;
    /// <summary>
    /// Parent location Id
    /// </summary>
    private int? parentLocationID;
    /// <summary>
    /// Humanly readable code to identify Store
    /// </summary>
    private string storeCode;
    /// <summary>
    /// Store name
    /// </summary>
    private string name;
    /// <summary>
    /// Store time zone
    /// </summary>
    private string timeZone;
    /// <summary>
    /// Date that Store opened
    /// </summary>
    private DateTime openDate;
    /// <summary>
    /// Date that Store closed
    /// </summary>
    private DateTime? closeDate;
    /// <summary>
    /// Date that Store was comp
    /// </summary>
    private DateTime compDate;
    /// <summary>
    /// True if Store is comp
    /// </summary>
    private bool isComp;
    /// <summary>
    /// Numerical value indicating the number of hours a store has to work in a single day before overtime is triggered
    /// </summary>
    private double? overtimeThresholdForDay;
    /// <summary>
    /// Numerical value indicating the number of hours a store has to work in a single week before overtime is triggered
    /// </summary>
    private double? overtimeThresholdForWeek;
    /// <summary>
    /// Postal code of the store
    /// </summary>
    private string postCode;
    /// <summary>
    /// Square feet of the store
    /// </summary>
    private int? squareFeet;
    /// <summary>
    /// The store that is the nearest neighbour of this Store
    /// </summary>
    private string sisterStore;
    /// <summary>
    /// Original UTC Offset of Store as stored in database
    /// </summary>
    private short originalUTCOffset;
    /// <summary>
    /// UTC Offset of Store
    /// </summary>
    private short utcOffset;
    /// <summary>
    /// Id of currency that the Store has been set up to use
    /// </summary>
    private int currencyID;
    /// <summary>
    /// Zone id
    /// </summary>
    private int zoneID;
    /// <summary>
    /// True if record has been moved
    /// </summary>
    private bool isMoved;
    /// <summary>
    /// True if record has been deleted
    /// </summary>
    private bool isDeleted;
    /// <summary>
    /// True if record has been added
    /// </summary>
    private bool isNew;

    /// <summary>
    /// Store address
    /// </summary>
    private string address;
    /// <summary>
    /// The store city
    /// </summary>
    private string city;
    /// <summary>
    /// The store province
    /// </summary>
    private string province;
    /// <summary>
    /// The store country
    /// </summary>
    private string country;
    /// <summary>
    /// Store phone number
    /// </summary>
    private string phoneNumber;
    /// <summary>
    /// Store Manager
    /// </summary>
    private string storeManager;
    /// <summary>
    /// Store payroll code
    /// </summary>
    private string payrollCode;

    /// <summary>
    /// Weekly staff recommendation start threshold - used at stores to determine when scheduling an employee
    /// is no longer productive as it is too close to the close of the store to be able to fulfil the productivity
    /// requirements of scheduling them
    /// </summary>
    private Byte? recommendedCoverageStartThreshold;
    /// <summary>
    /// Weekly staff recommendation end threshold - used at stores to determine when scheduling an employee is no
    /// longer productive as it is too close to the close of the store to be able to fulfil the productivity
    /// requirements of scheduling them
    /// </summary>
    private Byte? recommendedCoverageEndThreshold;
    /// <summary>
    /// Store's assigned weather site ID
    /// </summary>
    private int? weatherSiteID;

    /// <summary>
    /// Extra field 1
    /// </summary>
    private string extraField1;
    /// <summary>
    /// Extra field 2
    /// </summary>
    private string extraField2;
    /// <summary>
    /// Extra field 3
    /// </summary>
    private string extraField3;
    /// <summary>
    /// Extra field 4
    /// </summary>
    private string extraField4;
    /// <summary>
    /// Extra field 5
    /// </summary>
    private string extraField5;
    /// <summary>
    /// Extra field 6
    /// </summary>
    private string extraField6;
    /// <summary>
    /// Extra field 7
    /// </summary>
    private string extraField7;
    /// <summary>
    /// Extra field 8
    /// </summary>
    private string extraField8;
    /// <summary>
    /// Extra field 9
    /// </summary>
    private string extraField9;
    /// <summary>
    /// Extra field 10
    /// </summary>
    private string extraField10;
    /// <summary>
    /// Extra field 11
    /// </summary>
    private string extraField11;
    /// <summary>
    /// Extra field 12
    /// </summary>
    private string extraField12;
    /// <summary>
    /// Extra field 13
    /// </summary>
    private string extraField13;
    /// <summary>
    /// Extra field 14
    /// </summary>
    private string extraField14;
    /// <summary>
    /// Extra field 15
    /// </summary>
    private string extraField15;
    private DateTime? compTrafficDate;
    private bool? isTrafficComp;

    private int? activityStandardID;

    /// <summary>
    /// Gets or sets a list of department ids that are linked with the store
    /// </summary>
    private string departmentIDs { get; set; }

    /// <summary>
    /// Gets or sets a boolean flag to indicate whether departments are linked with the store
    /// </summary>
    private bool hasDepartments { get; set; }

    /// <summary>
    /// Minute values. Neither constructor takes them; both start them at zero.
    /// </summary>
    private int openMinutes;
    private int closeMinutes;

    /// <summary>
    /// Neither constructor takes this or the thresholds below; they are set only through their
    /// properties.
    /// </summary>
    private string companyPayrollCode;
    private bool meetOpenCloseRequirements;

    private double? salesThreshold;

    private double? sellingHoursThreshold;

    /// <summary>
    /// Held as a string, unlike the DateTime comp dates.
    /// </summary>
    private string nonCompDate;

    private short? recommendedCoverageMinStaff;
    private short? recommendedCoverageMaxStaff;
    private short? recommendedCoverageOpenStaff;
    private short? recommendedCoverageCloseStaff;

    private bool extraCheckBox1;

#endregion

#region Accessors
    /// <summary>
    /// Returns or sets the store id
    /// </summary>
    public int StoreID
    {
      get { return storeID; }
      set { storeID = value; }
    }

    /// <summary>
    /// Returns or sets the parent location id
    /// </summary>
    public int? ParentLocationID
    {
      get { return parentLocationID; }
      set { parentLocationID = value; }
    }

    /// <summary>
    /// Returns or sets the store code
    /// </summary>
    public string StoreCode
    {
      get { return storeCode; }
      set { storeCode = value; }
    }

    /// <summary>
    /// Returns or sets the store name
    /// </summary>
    public string Name
    {
      get { return name; }
      set { name = value; }
    }

    /// <summary>
    /// Returns or sets the store time zone
    /// </summary>
    public string TimeZone
    {
      get { return timeZone; }
      set { timeZone = value; }
    }

    /// <summary>
    /// Returns or sets the open date
    /// </summary>
    public DateTime OpenDate
    {
      get { return openDate; }
      set { openDate = value; }
    }

    /// <summary>
    /// Returns or sets the close date
    /// </summary>
    public DateTime? CloseDate
    {
      get { return closeDate; }
      set { closeDate = value; }
    }

    /// <summary>
    /// Returns or sets the comp date
    /// </summary>
    public DateTime CompDate
    {
      get { return compDate; }
      set { compDate = value; }
    }

    /// <summary>
    /// Returns or sets the is comp flag
    /// </summary>
    public bool IsComp
    {
      get { return isComp; }
      set { isComp = value; }
    }

    /// <summary>
    /// Returns or sets the overtime threshold for day
    /// </summary>
    public double? OvertimeThresholdForDay
    {
      get { return overtimeThresholdForDay; }
      set { overtimeThresholdForDay = value; }
    }
    /// <summary>
    /// Returns or sets the overtime threshold for week
    /// </summary>
    public double? OvertimeThresholdForWeek
    {
      get { return overtimeThresholdForWeek; }
      set { overtimeThresholdForWeek = value; }
    }
    /// <summary>
    /// Returns or sets the store postcode
    /// </summary>
    public string PostCode
    {
      get { return postCode; }
      set { postCode = value; }
    }
    /// <summary>
    /// Returns or sets the store square feet
    /// </summary>
    public int? SquareFeet
    {
      get { return squareFeet; }
      set { squareFeet = value; }
    }
    /// <summary>
    /// Returns or sets the store's sister store e.g used for down-time scheduling
    /// </summary>
    public string SisterStore
    {
      get { return sisterStore; }
      set { sisterStore = value; }
    }
    /// <summary>
    /// Returns or sets the original utc offset
    /// </summary>
    public short OriginalUTCOffset
    {
      get { return originalUTCOffset; }
      set { originalUTCOffset = value; }
    }

    /// <summary>
    /// Returns or sets the utc offset
    /// </summary>
    public short UTCOffset
    {
      get { return utcOffset; }
      set { utcOffset = value; }
    }

    /// <summary>
    /// Returns or sets the currency id
    /// </summary>
    public int CurrencyID
    {
      get { return currencyID; }
      set { currencyID = value; }
    }
    /// <summary>
    /// Returns or sets the store holding zone
    /// </summary>
    public int ZoneID
    {
      get { return zoneID; }
      set { zoneID = value; }
    }

    /// <summary>
    /// Returns or sets the is moved indicator
    /// </summary>
    public bool IsMoved
    {
      get { return isMoved; }
      set { isMoved = value; }
    }

    /// <summary>
    /// Returns or sets the is deleted indicator
    /// </summary>
    public bool IsDeleted
    {
      get { return isDeleted; }
      set { isDeleted = value; }
    }

    /// <summary>
    /// Returns or sets the is new indicator
    /// </summary>
    public bool IsNew
    {
      get { return isNew; }
      set { isNew = value; }
    }

    /// <summary>
    /// Returns or sets the store address
    /// </summary>
    public string Address
    {
      get { return address; }
      set { address = value; }
    }

    /// <summary>
    /// Returns or sets the store city
    /// </summary>
    public string City
    {
      get { return city; }
      set { city = value; }
    }

    /// <summary>
    /// Returns or sets the store province
    /// </summary>
    public string Province
    {
      get { return province; }
      set { province = value; }
    }

    /// <summary>
    /// Returns or sets the store country
    /// </summary>
    public string Country
    {
      get { return country; }
      set { country = value; }
    }

    /// <summary>
    /// Returns or sets the store phone number 
    /// </summary>
    public string PhoneNumber
    {
      get { return phoneNumber; }
      set { phoneNumber = value; }
    }

    /// <summary>
    /// Returns or sets the store manager
    /// </summary>
    public string StoreManager
    {
      get { return storeManager; }
      set { storeManager = value; }
    }

    /// <summary>
    /// Returns or sets the store payroll code
    /// </summary>
    public string PayrollCode
    {
      get { return payrollCode; }
      set { payrollCode = value; }
    }

    /// <summary>
    /// Returns or sets the recommended coverage start time threshold. This is the amount of time before
    /// a schedule should be constructed if the store has calendar days where they should not have staff
    /// at the start of the day, so recommendations in the store view should be zero both outside the 
    /// ranges set in the parameters (after the DST adjusted open time and before the DST adjusted close time)
    /// and inside the thresholds set (before and after the DST adjusted open and close times respectively)
    /// </summary>
    public Byte? RecommendedCoverageStartThreshold
    {
      get { return recommendedCoverageStartThreshold; }
      set { recommendedCoverageStartThreshold = value; }
    }

    /// <summary>
    /// Returns or sets the recommended coverage end time threshold
    /// </summary>
    public Byte? RecommendedCoverageEndThreshold
    {
      get { return recommendedCoverageEndThreshold; }
      set { recommendedCoverageEndThreshold = value; }
    }

    /// <summary>
    /// Returns or sets the weather site ID
    /// </summary>
    public int? WeatherSiteID
    {
      get { return weatherSiteID; }
      set { weatherSiteID = value; }
    }

    /// <summary>
    /// Extra Field 1
    /// </summary>
    public string ExtraField1
    {
      get { return extraField1; }
      set { extraField1 = value; }
    }

    /// <summary>
    /// Extra Field 2
    /// </summary>
    public string ExtraField2
    {
      get { return extraField2; }
      set { extraField2 = value; }
    }

    /// <summary>
    /// Extra Field 3
    /// </summary>
    public string ExtraField3
    {
      get { return extraField3; }
      set { extraField3 = value; }
    }

    /// <summary>
    /// Extra Field 4
    /// </summary>
    public string ExtraField4
    {
      get { return extraField4; }
      set { extraField4 = value; }
    }

    /// <summary>
    /// Extra Field 5
    /// </summary>
    public string ExtraField5
    {
      get { return extraField5; }
      set { extraField5 = value; }
    }

    /// <summary>
    /// Extra Field 6
    /// </summary>
    public string ExtraField6
    {
      get { return extraField6; }
      set { extraField6 = value; }
    }
    
    /// <summary>
    /// Extra Field 7
    /// </summary>
    public string ExtraField7
    {
      get { return extraField7; }
      set { extraField7 = value; }
    }

    /// <summary>
    /// Extra Field 8
    /// </summary>
    public string ExtraField8
    {
      get { return extraField8; }
      set { extraField8 = value; }
    }

    /// <summary>
    /// Extra Field 9
    /// </summary>
    public string ExtraField9
    {
      get { return extraField9; }
      set { extraField9 = value; }
    }

    /// <summary>
    /// Extra Field 10
    /// </summary>
    public string ExtraField10
    {
      get { return extraField10; }
      set { extraField10 = value; }
    }

    /// <summary>
    /// Extra Field 11
    /// </summary>
    public string ExtraField11
    {
      get { return extraField11; }
      set { extraField11 = value; }
    }

    /// <summary>
    /// Extra Field 12
    /// </summary>
    public string ExtraField12
    {
      get { return extraField12; }
      set { extraField12 = value; }
    }

    /// <summary>
    /// Extra Field 13
    /// </summary>
    public string ExtraField13
    {
      get { return extraField13; }
      set { extraField13 = value; }
    }

    /// <summary>
    /// Extra Field 14
    /// </summary>
    public string ExtraField14
    {
      get { return extraField14; }
      set { extraField14 = value; }
    }

    /// <summary>
    /// Extra Field 15
    /// </summary>
    public string ExtraField15
    {
      get { return extraField15; }
      set { extraField15 = value; }
    }
    public DateTime? CompTrafficDate
    {
      get { return compTrafficDate; }
      set { compTrafficDate = value; }
    }

    public bool? IsTrafficComp
    {
      get { return isTrafficComp; }
      set { isTrafficComp = value; }
    }

    public int? ActivityStandardID
    {
      get { return activityStandardID; }
      set { activityStandardID = value; }
    }

    public int OpenMinutes
    {
      get { return openMinutes; }
      set { openMinutes = value; }
    }
    public int CloseMinutes
    {
      get { return closeMinutes; }
      set { closeMinutes = value; }
    }

    public string CompanyPayrollCode
    {
      get { return companyPayrollCode; }
      set { companyPayrollCode = value; }
    }
    public bool MeetOpenCloseRequirements
    {
      get { return meetOpenCloseRequirements; }
      set { meetOpenCloseRequirements = value; }
    }

    public double? SalesThreshold
    {
      get { return salesThreshold; }
      set { salesThreshold = value; }
    }

    public double? SellingHoursThreshold
    {
      get { return sellingHoursThreshold; }
      set { sellingHoursThreshold = value; }
    }

    public string NonCompDate
    {
      get { return nonCompDate; }
      set { nonCompDate = value; }
    }

    public short? RecommendedCoverageMinStaff
    {
      get { return recommendedCoverageMinStaff; }
      set { recommendedCoverageMinStaff = value; }
    }
    public short? RecommendedCoverageMaxStaff
    {
      get { return recommendedCoverageMaxStaff; }
      set { recommendedCoverageMaxStaff = value; }
    }
    public short? RecommendedCoverageOpenStaff
    {
      get { return recommendedCoverageOpenStaff; }
      set { recommendedCoverageOpenStaff = value; }
    }
    public short? RecommendedCoverageCloseStaff
    {
      get { return recommendedCoverageCloseStaff; }
      set { recommendedCoverageCloseStaff = value; }
    }

    public bool ExtraCheckBox1
    {
      get { return extraCheckBox1; }
      set { extraCheckBox1 = value; }
    }


    /// <summary>
    /// Gets or sets a list of department ids that are linked with the store
    /// </summary>
    public string DepartmentIDs
    {
      get { return this.departmentIDs; }
      set { this.departmentIDs = value; }
    }

    /// <summary>
    /// Gets or sets a boolean flag to indicate whether departments are linked with the store
    /// </summary>
    public bool HasDepartments
    {
      get { return this.hasDepartments; }
      set { this.hasDepartments = value; }
    }

#endregion

    /// <summary>
    /// Initializes a new instance of the <code>HierarchyStore</code> class
    /// </summary>
    public HierarchyStore()
    {
      storeID = -1;
      parentLocationID = null;
      storeCode = null;
      name = null;
      timeZone = null;
      // DateTime.MinValue stands for an open date that has not been set, since this field is not
      // nullable. The comp date below uses the same value.
      openDate = DateTime.MinValue;
      closeDate = null;
      compDate = DateTime.MinValue;
      isComp = false;
      overtimeThresholdForDay = null;
      overtimeThresholdForWeek = null;
      postCode = null;
      squareFeet = null;
      sisterStore = null;
      // Both offsets start at zero. The constructor documentation describes them in minutes, with
      // UTCOffset including daylight saving.
      originalUTCOffset = 0;
      utcOffset = 0;
      // Currency defaults to 0 here but to -1 on locations, so checks for an unset currency differ
      // between the two.
      currencyID = 0;
      // Ids of -1 mark values that have not been set, as with storeID above.
      zoneID = -1;
      isMoved = false;
      isDeleted = false;
      isNew = false;
      address = null;
      city = null;
      province = null;
      country = null;
      phoneNumber = null;
      storeManager = null;
      payrollCode = null;
      recommendedCoverageStartThreshold = null;
      recommendedCoverageEndThreshold = null;
      weatherSiteID = null;
      extraField1 = null;
      extraField2 = null;
      extraField3 = null;
      extraField4 = null;
      extraField5 = null;
      extraField6 = null;
      extraField7 = null;
      extraField8 = null;
      extraField9 = null;
      extraField10 = null;
      extraField11 = null;
      extraField12 = null;
      extraField13 = null;
      extraField14 = null;
      extraField15 = null;
      compTrafficDate = null;
      isTrafficComp = null;
      openMinutes = 0;
      closeMinutes = 0;
      companyPayrollCode = null;
      // Defaults to true, unlike the other flags.
      meetOpenCloseRequirements = true;
      salesThreshold = null;
      sellingHoursThreshold = null;
      nonCompDate = null;
      recommendedCoverageMinStaff = null;
      recommendedCoverageMaxStaff = null;
      recommendedCoverageOpenStaff = null;
      recommendedCoverageCloseStaff = null;
      extraCheckBox1 = false;
      departmentIDs = null;
      hasDepartments = false;
    }

    /// <summary>
    /// Initializes a new instance of the <code>HierarchyStore</code> class using the specified parameters
    /// </summary>
    /// <param name="storeID">Store id</param>
    /// <param name="parentLocationID">Parent location id</param>
    /// <param name="storeCode">Store code</param>
    /// <param name="name">Name to display in views for store</param>
    /// <param name="timeZone">Time zone store is in</param>
    /// <param name="openDate">Open date for store</param>
    /// <param name="closeDate">Close date for store</param>
    /// <param name="compDate">Comp date for store</param>
    /// <param name="isComp">True if store set up as comp</param>
    /// <param name="overtimeThresholdForDay">Max number of hours peson can work in a day before overtime is classed</param>
    /// <param name="overtimeThresholdForWeek">Max number of hours peson can work in a week before overtime is classed</param>
    /// <param name="postCode">Store post code</param>
    /// <param name="squareFeet">Square feet of store</param>
    /// <param name="sisterStore">Store name to use for downtime scheduling details at this store</param>
    /// <param name="originalUTCOffset">Minutes store is offset from UTC</param>
    /// <param name="utcOffset">Offset that includes any settings for daylight savings time</param>
    /// <param name="isMoved">True if store has been moved</param>
    /// <param name="isDeleted">True if store has been deleted</param>
    /// <param name="isNew">True if store has been added</param>
    /// <param name="currencyID">Currency id for saving new locations</param>
    /// <param name="zoneID">Zone id</param>
    /// <param name="address">Store address</param>
    /// <param name="city">Store city</param>
    /// <param name="province">Store province</param>
    /// <param name="country">Store country</param>
    /// <param name="phoneNumber">Store phone number</param>
    /// <param name="storeManager">Store manager</param>
    /// <param name="payrollCode">The payroll code for the current store</param>
    /// <param name="recommendedCoverageStartThreshold">Recommended Coverage Start Threshold for this company</param>
    /// <param name="recommendedCoverageEndThreshold">Recommended Coverage End Threshold for this company</param>
    /// <param name="weatherSiteID">The weather site to use for this store</param>
    /// <param name="extraField1">Extra field 1</param>
    /// <param name="extraField2">Extra field 2</param>
    /// <param name="extraField3">Extra field 3</param>
    /// <param name="extraField4">Extra field 4</param>
    /// <param name="extraField5">Extra field 5</param>
    /// <param name="extraField6">Extra field 6</param>
    /// <param name="extraField7">Extra field 7</param>
    /// <param name="extraField8">Extra field 8</param>
    /// <param name="extraField9">Extra field 9</param>
    /// <param name="extraField10">Extra field 10</param>
    public HierarchyStore(
      int storeID,
      int? parentLocationID,
      string storeCode, 
      string name,
      string timeZone,
      DateTime openDate,
      DateTime? closeDate,
      DateTime compDate,
      bool isComp,
      double? overtimeThresholdForDay,
      double? overtimeThresholdForWeek,
      string postCode,
      int? squareFeet,
      string sisterStore,
      short originalUTCOffset,
      short utcOffset,
      bool isMoved,
      bool isDeleted,
      bool isNew,
      int currencyID,
      int zoneID,
      string address,
      string city,
      string province,
      string country,
      string phoneNumber,
      string storeManager,
      string payrollCode,
      Byte? recommendedCoverageStartThreshold,
      Byte? recommendedCoverageEndThreshold,
      int? weatherSiteID,
      string extraField1,
      string extraField2,
      string extraField3,
      string extraField4,
      string extraField5,
      string extraField6,
      string extraField7,
      string extraField8,
      string extraField9,
      string extraField10,
      string extraField11,
      string extraField12,
      string extraField13,
      string extraField14,
      string extraField15,
      DateTime? compTrafficDate,
      bool? isTrafficComp,
      string nonCompDate,
      short? recommendedCoverageMinStaff,
      short? recommendedCoverageMaxStaff,
      short? recommendedCoverageOpenStaff,
      short? recommendedCoverageCloseStaff,
      bool extraCheckBox1,
      string departmentIDs)
    {
      this.storeID = storeID;
      this.parentLocationID = parentLocationID;
      this.storeCode = storeCode;
      this.name = name;
      this.timeZone = timeZone;
      this.openDate = openDate;
      this.closeDate = closeDate;
      this.compDate = compDate;
      this.isComp = isComp;
      this.overtimeThresholdForDay = overtimeThresholdForDay;
      this.overtimeThresholdForWeek = overtimeThresholdForWeek;
      this.postCode = postCode;
      this.squareFeet = squareFeet;
      this.sisterStore = sisterStore;
      this.originalUTCOffset = originalUTCOffset;
      this.utcOffset = utcOffset;
      this.currencyID = currencyID;
      this.zoneID = zoneID;
      this.isMoved = isMoved;
      this.isDeleted = isDeleted;
      this.isNew = isNew;
      this.address = address;
      this.city = city;
      this.province = province;
      this.country = country;
      this.phoneNumber = phoneNumber;
      this.storeManager = storeManager;
      this.payrollCode = payrollCode;
      this.recommendedCoverageStartThreshold = recommendedCoverageStartThreshold;
      this.recommendedCoverageEndThreshold = recommendedCoverageEndThreshold;
      this.weatherSiteID = weatherSiteID;
      this.extraField1 = extraField1;
      this.extraField2 = extraField2;
      this.extraField3 = extraField3;
      this.extraField4 = extraField4;
      this.extraField5 = extraField5;
      this.extraField6 = extraField6;
      this.extraField7 = extraField7;
      this.extraField8 = extraField8;
      this.extraField9 = extraField9;
      this.extraField10 = extraField10;
      this.extraField11 = extraField11;
      this.extraField12 = extraField12;
      this.extraField13 = extraField13;
      this.extraField14 = extraField14;
      this.extraField15 = extraField15;
      this.compTrafficDate = compTrafficDate;
      this.isTrafficComp = isTrafficComp;
      // These fields have no constructor parameters, so they are reset to the same defaults as the
      // parameterless constructor.
      openMinutes = 0;
      closeMinutes = 0;
      companyPayrollCode = null;
      meetOpenCloseRequirements = true;
      salesThreshold = null;
      sellingHoursThreshold = null;
      this.nonCompDate = nonCompDate;
      this.recommendedCoverageOpenStaff = recommendedCoverageOpenStaff;
      this.recommendedCoverageCloseStaff = recommendedCoverageCloseStaff;
      this.recommendedCoverageMinStaff = recommendedCoverageMinStaff;
      this.recommendedCoverageMaxStaff = recommendedCoverageMaxStaff;
      this.extraCheckBox1 = extraCheckBox1;
      this.departmentIDs = departmentIDs;
      // Always false after construction, even when departmentIDs is given; HasDepartments must be
      // set on its own.
      this.hasDepartments = false;
    }
  }

}
