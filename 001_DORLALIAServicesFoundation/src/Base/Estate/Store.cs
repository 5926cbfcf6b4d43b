namespace DORLALIA.Services.Foundation.Base.Estate
{
	using System;
    using T4TS;

    /// <summary>
    /// Defines the <see cref="Store" />.
    /// </summary>
    [TypeScriptInterface]
	public class Store
	{
		#region Members

		/// <summary>
		/// Defines the storeID.
		/// </summary>
		private Int32 storeID;

		/// <summary>
		/// Defines the parentLocationID.
		/// </summary>
		private Int32? parentLocationID;

		/// <summary>
		/// Defines the storeCode.
		/// </summary>
		private String storeCode;

		/// <summary>
		/// Defines the name.
		/// </summary>
		private String name;

		/// <summary>
		/// Defines the timeZone.
		/// </summary>
		private String timeZone;

		/// <summary>
		/// Defines the openDate.
		/// </summary>
		private DateTime openDate;

		/// <summary>
		/// Defines the closeDate.
		/// </summary>
		private DateTime? closeDate;

		/// <summary>
		/// Defines the compDate.
		/// </summary>
		private DateTime compDate;

		/// <summary>
		/// Defines the isComp.
		/// </summary>
		private Boolean isComp;

		/// <summary>
		/// Defines the overtimeThresholdForDay.
		/// </summary>
		private Double? overtimeThresholdForDay;

		/// <summary>
		/// Defines the overtimeThresholdForWeek.
		/// </summary>
		private Double? overtimeThresholdForWeek;

		/// <summary>
		/// Defines the postCode.
		/// </summary>
		private String postCode;

		/// <summary>
		/// Defines the squareFeet.
		/// </summary>
		private Int32? squareFeet;

		/// <summary>
		/// Defines the sisterStore.
		/// </summary>
		private String sisterStore;

		/// <summary>
		/// Defines the currencyID.
		/// </summary>
		private Int32 currencyID;

		/// <summary>
		/// Defines the zoneID.
		/// </summary>
		private Int32 zoneID;

		/// <summary>
		/// Defines the address.
		/// </summary>
		private String address;

		/// <summary>
		/// Defines the city.
		/// </summary>
		private String city;

		/// <summary>
		/// Defines the province.
		/// </summary>
		private String province;

		/// <summary>
		/// Defines the country.
		/// </summary>
		private String country;

		/// <summary>
		/// Defines the phoneNumber.
		/// </summary>
		private String phoneNumber;

		/// <summary>
		/// Defines the storeManager.
		/// </summary>
		private String storeManager;

		/// <summary>
		/// Defines the payrollCode.
		/// </summary>
		private String payrollCode;

		/// <summary>
		/// Defines the recommendedCoverageStartThreshold.
		/// </summary>
		private Byte? recommendedCoverageStartThreshold;

		/// <summary>
		/// Defines the recommendedCoverageEndThreshold.
		/// </summary>
		private Byte? recommendedCoverageEndThreshold;
		
		/// <summary>
		/// Defines the weatherSiteID.
		/// </summary>
		private int? weatherSiteID;

		/// <summary>
		/// Defines the extraField1.
		/// </summary>
		private String extraField1;

		/// <summary>
		/// Defines the extraField2.
		/// </summary>
		private String extraField2;

		/// <summary>
		/// Defines the extraField3.
		/// </summary>
		private String extraField3;

		/// <summary>
		/// Defines the extraField4.
		/// </summary>
		private String extraField4;

		/// <summary>
		/// Defines the extraField5.
		/// </summary>
		private String extraField5;

		/// <summary>
		/// Defines the extraField6.
		/// </summary>
		private String extraField6;

		/// <summary>
		/// Defines the extraField7.
		/// </summary>
		private String extraField7;

		/// <summary>
		/// Defines the extraField8.
		/// </summary>
		private String extraField8;

		/// <summary>
		/// Defines the extraField9.
		/// </summary>
		private String extraField9;

		/// <summary>
		/// Defines the extraField10.
		/// </summary>
		private String extraField10;

		/// <summary>
		/// Defines the extraField11.
		/// </summary>
		private String extraField11;

		/// <summary>
		/// Defines the extraField12.
		/// </summary>
		private String extraField12;

		/// <summary>
		/// Defines the extraField13.
		/// </summary>
		private String extraField13;

		/// <summary>
		/// Defines the extraField14.
		/// </summary>
		private String extraField14;

		/// <summary>
		/// Defines the extraField15.
		/// </summary>
		private String extraField15;

		/// <summary>
		/// Defines the compTrafficDate.
		/// </summary>
		private DateTime? compTrafficDate;

        /// <summary>
        /// Defines the isTrafficComp.
        /// </summary>
        private Boolean? isTrafficComp;

		/// <summary>
		/// Defines the activityStandardID.
		/// </summary>
		private Int32? activityStandardID;

		/// <summary>
		/// Defines the openMinutes.
		/// </summary>
		private Int32 openMinutes = 0;

		/// <summary>
		/// Defines the closeMinutes.
		/// </summary>
		private Int32 closeMinutes = 0;

        /// <summary>
        /// Defines the companyPayrollCode.
        /// </summary>
        private string companyPayrollCode = null;

		/// <summary>
		/// Defines the meetOpenCloseRequirements.
		/// </summary>
		private Boolean meetOpenCloseRequirements = true;

		/// <summary>
		/// Defines the salesthreshold.
		/// </summary>
		private Double? salesThreshold;

        /// <summary>
        /// Defines the sellingHoursThreshold.
        /// </summary>
        private Double? sellingHoursThreshold;

        /// <summary>
        /// Defines the recommendedCoverageOpenStaff.
        /// </summary>
        private Int16? recommendedCoverageOpenStaff;

        /// <summary>
        /// Defines the recommendedCoverageCloseStaff.
        /// </summary>
        private Int16? recommendedCoverageCloseStaff;

        /// <summary>
        /// Defines the recommendedCoverageMinStaff.
        /// </summary>
        private Int16? recommendedCoverageMinStaff;

        /// <summary>
        /// Defines the recommendedCoverageMaxStaff.
        /// </summary>
        private Int16? recommendedCoverageMaxStaff;

        /// <summary>
        /// Defines the extraCheckBox1.
        /// </summary>
        private Boolean extraCheckBox1 = false;

        /// <summary>
        /// A comma-seperated list of department IDs
        /// </summary>
        private String departmentIDs { get; set; } = null;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the StoreID.
		/// </summary>
		public int StoreID
		{
			get { return this.storeID; }
			set { this.storeID = value; }
		}

		/// <summary>
		/// Gets or sets the ParentLocationID.
		/// </summary>
		public int? ParentLocationID
		{
			get { return this.parentLocationID; }
			set { this.parentLocationID = value; }
		}

		/// <summary>
		/// Gets or sets the StoreCode.
		/// </summary>
		public string StoreCode
		{
			get { return this.storeCode; }
			set { this.storeCode = value; }
		}

		/// <summary>
		/// Gets or sets the Name.
		/// </summary>
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		/// <summary>
		/// Gets or sets the TimeZone.
		/// </summary>
		public string TimeZone
		{
			get { return this.timeZone; }
			set { this.timeZone = value; }
		}

		/// <summary>
		/// Gets or sets the OpenDate.
		/// </summary>
		public DateTime OpenDate
		{
			get { return this.openDate; }
			set { this.openDate = value; }
		}

		/// <summary>
		/// Gets or sets the CloseDate.
		/// </summary>
		public DateTime? CloseDate
		{
			get { return this.closeDate; }
			set { this.closeDate = value; }
		}

		/// <summary>
		/// Gets the IsOpenPending.
		/// </summary>
		public Boolean IsOpenPending
		{
			// The comparison is inclusive and uses the local machine's date, so a store whose
			// OpenDate is today still counts as pending. The default OpenDate of DateTime.MinValue
			// is never pending.
			get { return this.OpenDate >= DateTime.Today; }
		}

		/// <summary>
		/// Gets or sets the CompDate.
		/// </summary>
		public DateTime CompDate
		{
			get { return this.compDate; }
			set { this.compDate = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether IsComp.
		/// </summary>
		public Boolean IsComp
		{
			get { return this.isComp; }
			set { this.isComp = value; }
		}

		/// <summary>
		/// Gets or sets the OvertimeThresholdForDay.
		/// </summary>
		public Double? OvertimeThresholdForDay
		{
			get { return this.overtimeThresholdForDay; }
			set { this.overtimeThresholdForDay = value; }
		}

		/// <summary>
		/// Gets or sets the OvertimeThresholdForWeek.
		/// </summary>
		public Double? OvertimeThresholdForWeek
		{
			get { return this.overtimeThresholdForWeek; }
			set { this.overtimeThresholdForWeek = value; }
		}

		/// <summary>
		/// Gets or sets the PostCode.
		/// </summary>
		public string PostCode
		{
			get { return this.postCode; }
			set { this.postCode = value; }
		}

		/// <summary>
		/// Gets or sets the SquareFeet.
		/// </summary>
		public int? SquareFeet
		{
			get { return this.squareFeet; }
			set { this.squareFeet = value; }
		}

		/// <summary>
		/// Gets or sets the SisterStore.
		/// </summary>
		public string SisterStore
		{
			get { return this.sisterStore; }
			set { this.sisterStore = value; }
		}

		/// <summary>
		/// Gets or sets the CurrencyID.
		/// </summary>
		public int CurrencyID
		{
			get { return this.currencyID; }
			set { this.currencyID = value; }
		}

		/// <summary>
		/// Gets or sets the ZoneID.
		/// </summary>
		public int ZoneID
		{
			get { return this.zoneID; }
			set { this.zoneID = value; }
		}

		/// <summary>
		/// Gets or sets the Address.
		/// </summary>
		public string Address
		{
			get { return this.address; }
			set { this.address = value; }
		}

		/// <summary>
		/// Gets or sets the City.
		/// </summary>
		public string City
		{
			get { return this.city; }
			set { this.city = value; }
		}

		/// <summary>
		/// Gets or sets the Province.
		/// </summary>
		public string Province
		{
			get { return this.province; }
			set { this.province = value; }
		}

		/// <summary>
		/// Gets or sets the Country.
		/// </summary>
		public string Country
		{
			get { return this.country; }
			set { this.country = value; }
		}

		/// <summary>
		/// Gets or sets the PhoneNumber.
		/// </summary>
		public string PhoneNumber
		{
			get { return this.phoneNumber; }
			set { this.phoneNumber = value; }
		}

		/// <summary>
		/// Gets or sets the StoreManager.
		/// </summary>
		public string StoreManager
		{
			get { return this.storeManager; }
			set { this.storeManager = value; }
		}

		/// <summary>
		/// Gets or sets the PayrollCode.
		/// </summary>
		public string PayrollCode
		{
			get { return this.payrollCode; }
			set { this.payrollCode = value; }
		}

		/// <summary>
		/// Gets or sets the RecommendedCoverageStartThreshold.
		/// </summary>
		public byte? RecommendedCoverageStartThreshold
		{
			get { return this.recommendedCoverageStartThreshold; }
			set { this.recommendedCoverageStartThreshold = value; }
		}

		/// <summary>
		/// Gets or sets the RecommendedCoverageEndThreshold.
		/// </summary>
		public byte? RecommendedCoverageEndThreshold
		{
			get { return this.recommendedCoverageEndThreshold; }
			set { this.recommendedCoverageEndThreshold = value; }
		}

		/// <summary>
		/// Gets or sets the WeatherSiteID.
		/// </summary>
		public int? WeatherSiteID
		{
			get { return this.weatherSiteID; }
			set { this.weatherSiteID = value; }
		}

		/// <summary>
		/// Gets or sets the ExtraField1.
		/// </summary>
		public string ExtraField1
		{
			get { return this.extraField1; }
			set { this.extraField1 = value; }
		}

		/// <summary>
		/// Gets or sets the ExtraField2.
		/// </summary>
		public string ExtraField2
		{
			get { return this.extraField2; }
			set { this.extraField2 = value; }
		}

		/// <summary>
		/// Gets or sets the ExtraField3.
		/// </summary>
		public string ExtraField3
		{
			get { return this.extraField3; }
			set { this.extraField3 = value; }
		}

		/// <summary>
		/// Gets or sets the ExtraField4.
		/// </summary>
		public string ExtraField4
		{
			get { return this.extraField4; }
			set { this.extraField4 = value; }
		}

		/// <summary>
		/// Gets or sets the ExtraField5.
		/// </summary>
		public string ExtraField5
		{
			get { return this.extraField5; }
			set { this.extraField5 = value; }
		}

		/// <summary>
		/// Gets or sets the ExtraField6.
		/// </summary>
		public string ExtraField6
		{
			get { return this.extraField6; }
			set { this.extraField6 = value; }
		}

		/// <summary>
		/// Gets or sets the ExtraField7.
		/// </summary>
		public string ExtraField7
		{
			get { return this.extraField7; }
			set { this.extraField7 = value; }
		}

		/// <summary>
		/// Gets or sets the ExtraField8.
		/// </summary>
		public string ExtraField8
		{
			get { return this.extraField8; }
			set { this.extraField8 = value; }
		}

		/// <summary>
		/// Gets or sets the ExtraField9.
		/// </summary>
		public string ExtraField9
		{
			get { return this.extraField9; }
			set { this.extraField9 = value; }
		}

		/// <summary>
		/// Gets or sets the ExtraField10.
		/// </summary>
		public string ExtraField10
		{
			get { return this.extraField10; }
			set { this.extraField10 = value; }
		}

		/// <summary>
		/// Gets or sets the ExtraField11.
		/// </summary>
		public string ExtraField11
		{
			get { return this.extraField11; }
			set { this.extraField11 = value; }
		}

		/// <summary>
		/// Gets or sets the ExtraField12.
		/// </summary>
		public string ExtraField12
		{
			get { return this.extraField12; }
			set { this.extraField12 = value; }
		}

		/// <summary>
		/// Gets or sets the ExtraField13.
		/// </summary>
		public string ExtraField13
		{
			get { return this.extraField13; }
			set { this.extraField13 = value; }
		}

		/// <summary>
		/// Gets or sets the ExtraField14.
		/// </summary>
		public string ExtraField14
		{
			get { return this.extraField14; }
			set { this.extraField14 = value; }
		}

		/// <summary>
		/// Gets or sets the ExtraField15.
		/// </summary>
		public string ExtraField15
		{
			get { return this.extraField15; }
			set { this.extraField15 = value; }
		}

		/// <summary>
		/// Gets or sets the CompTrafficDate.
		/// </summary>
		public DateTime? CompTrafficDate
		{
			get { return this.compTrafficDate; }
			set { this.compTrafficDate = value; }
		}

        /// <summary>
        /// Gets or sets a value indicating whether IsTrafficComp.
        /// </summary>
		public Boolean? IsTrafficComp
        {
            get { return this.isTrafficComp; }
            set { this.isTrafficComp = value; }
        }

		/// <summary>
		/// Gets or sets the ActivityStandardID.
		/// </summary>
		public int? ActivityStandardID
		{
			get { return this.activityStandardID; }
			set { this.activityStandardID = value; }
		}

        /// <summary>
        /// Gets or sets the OpenMinutes.
        /// </summary>
        public Int32 OpenMinutes
        {
            get { return this.openMinutes; }
            set { this.openMinutes = value; }
        }

        /// <summary>
        /// Gets or sets the CloseMinutes.
        /// </summary>
        public Int32 CloseMinutes
        {
            get { return this.closeMinutes; }
            set { this.closeMinutes = value; }
        }

		/// <summary>
		/// Gets or sets the CompanyPayrollCode.
		/// </summary>
		public String CompanyPayrollCode
		{
			get { return this.companyPayrollCode; }
			set { this.companyPayrollCode = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether MeetOpenCloseRequirements.
		/// </summary>
		public Boolean MeetOpenCloseRequirements
		{
			get { return this.meetOpenCloseRequirements; }
			set { this.meetOpenCloseRequirements = value; }
		}

		/// <summary>
		/// Gets or sets the SalesThreshold.
		/// </summary>
		public Double? SalesThreshold
		{
			get { return this.salesThreshold; }
			set { this.salesThreshold = value; }
		}

        /// <summary>
        /// Gets or sets the SellingHoursThreshold.
        /// </summary>
        public Double? SellingHoursThreshold
        {
            get { return this.sellingHoursThreshold; }
            set { this.sellingHoursThreshold = value; }
        }

        /// <summary>
        /// Gets or sets the RecommendedCoverageMinStaff.
        /// </summary>
        public Int16? RecommendedCoverageMinStaff
        {
            get { return this.recommendedCoverageMinStaff; }
            set { this.recommendedCoverageMinStaff = value; }
        }

        /// <summary>
        /// Gets or sets the RecommendedCoverageMaxStaff.
        /// </summary>
        public Int16? RecommendedCoverageMaxStaff
        {
            get { return this.recommendedCoverageMaxStaff; }
            set { this.recommendedCoverageMaxStaff = value; }
        }

        /// <summary>
        /// Gets or sets the RecommendedCoverageOpenStaff.
        /// </summary>
        public Int16? RecommendedCoverageOpenStaff
        {
            get { return this.recommendedCoverageOpenStaff; }
            set { this.recommendedCoverageOpenStaff = value; }
        }

        /// <summary>
        /// Gets or sets the RecommendedCoverageCloseStaff.
        /// </summary>
        public Int16? RecommendedCoverageCloseStaff
        {
            get { return this.recommendedCoverageCloseStaff; }
            set { this.recommendedCoverageCloseStaff = value; }
        }

        /// <summary>
        /// Gets or sets the ExtraCheckBox1.
        /// </summary>
        public Boolean ExtraCheckBox1
        {
            get { return this.extraCheckBox1; }
            set { this.extraCheckBox1 = value; }
        }

        /// <summary>
        /// Gets or sets the DepartmentIDs.
        /// </summary>
        public String DepartmentIDs
        { 
            get { return this.departmentIDs; }
            set { this.departmentIDs = value; }
        }

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="Store"/> class.
		/// </summary>
		public Store()
		{
			// -1 marks an unsaved or unknown store; the same sentinel is used for currencyID and
			// zoneID below, so checks for "not set" must test -1, not 0.
			this.storeID = -1;
			this.parentLocationID = null;
			this.storeCode = null;
			this.name = null;
			this.timeZone = null;
			// DateTime.MinValue stands in for "no date" on the non-nullable OpenDate and CompDate,
			// whereas CloseDate uses null for the same purpose.
			this.openDate = DateTime.MinValue;
			this.closeDate = null;
			this.compDate = DateTime.MinValue;
			this.isComp = false;
			this.overtimeThresholdForDay = null;
			this.overtimeThresholdForWeek = null;
			this.postCode = null;
			this.squareFeet = null;
			this.sisterStore = null;
			this.currencyID = -1;
			this.zoneID = -1;
			this.address = null;
			this.city = null;
			this.province = null;
			this.country = null;
			this.phoneNumber = null;
			this.storeManager = null;
			this.payrollCode = null;
			this.recommendedCoverageStartThreshold = null;
			this.recommendedCoverageEndThreshold = null;
			this.weatherSiteID = null;
			this.extraField1 = null;
			this.extraField2 = null;
			this.extraField3 = null;
			this.extraField4 = null;
			this.extraField5 = null;
			this.extraField6 = null;
			this.extraField7 = null;
			this.extraField8 = null;
			this.extraField9 = null;
			this.extraField10 = null;
			this.extraField11 = null;
			this.extraField12 = null;
			this.extraField13 = null;
			this.extraField14 = null;
			this.extraField15 = null;
			this.compTrafficDate = null;
            this.isTrafficComp = null;
			this.activityStandardID = null;
			this.openMinutes = 0;
			this.closeMinutes = 0;
			this.companyPayrollCode = null;
			// This defaults to true in every constructor, so a store only fails the open/close
			// requirement when a caller sets it to false explicitly.
			this.meetOpenCloseRequirements = true;
			this.salesThreshold = null;
            this.sellingHoursThreshold = null;
            this.recommendedCoverageOpenStaff = null;
            this.recommendedCoverageCloseStaff = null;
            this.recommendedCoverageMinStaff = null;
            this.recommendedCoverageMaxStaff = null;
            this.extraCheckBox1 = false;
            // departmentIDs holds a comma-separated list as one string; nothing here splits or
            // validates it, so an empty string and null both reach callers unchanged.
            this.departmentIDs = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Store"/> class.
		/// </summary>
		/// <param name="storeID">The storeID<see cref="int"/>.</param>
		/// <param name="parentLocationID">The parentLocationID<see cref="int?"/>.</param>
		/// <param name="storeCode">The storeCode<see cref="string"/>.</param>
		/// <param name="name">The name<see cref="string"/>.</param>
		/// <param name="timeZone">The timeZone<see cref="string"/>.</param>
		/// <param name="openDate">The openDate<see cref="DateTime"/>.</param>
		/// <param name="closeDate">The closeDate<see cref="DateTime?"/>.</param>
		/// <param name="compDate">The compDate<see cref="DateTime"/>.</param>
		/// <param name="isComp">The isComp<see cref="bool"/>.</param>
		/// <param name="overtimeThresholdForDay">The overtimeThresholdForDay<see cref="double?"/>.</param>
		/// <param name="overtimeThresholdForWeek">The overtimeThresholdForWeek<see cref="double?"/>.</param>
		/// <param name="postCode">The postCode<see cref="string"/>.</param>
		/// <param name="squareFeet">The squareFeet<see cref="int?"/>.</param>
		/// <param name="sisterStore">The sisterStore<see cref="string"/>.</param>
        /// <param name="companyPayrollCode">The companyPayrollCode<see cref="string"/>.</param>
        /// <param name="departmentIDs">The departmentIDs<see cref="string"/>.</param>
		public Store(Int32 storeID, Int32? parentLocationID, String storeCode, String name, String timeZone, DateTime openDate, DateTime? closeDate, DateTime compDate, Boolean isComp, Double? overtimeThresholdForDay, Double? overtimeThresholdForWeek, String postCode, Int32? squareFeet, String sisterStore, String companyPayrollCode=null, String departmentIDs=null)
		{
			// This overload leaves address, city, province, country, phone number, store manager,
			// payroll code and the coverage fields at their type defaults (null), and it sets
			// currencyID and zoneID to -1.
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
			// currencyID and zoneID take the -1 "unset" sentinel here because this overload does
			// not accept them.
			this.currencyID = -1;
			this.zoneID = -1;
			this.weatherSiteID = null;
			this.extraField1 = null;
			this.extraField2 = null;
			this.extraField3 = null;
			this.extraField4 = null;
			this.extraField5 = null;
			this.extraField6 = null;
			this.extraField7 = null;
			this.extraField8 = null;
			this.extraField9 = null;
			this.extraField10 = null;
			this.extraField11 = null;
			this.extraField12 = null;
			this.extraField13 = null;
			this.extraField14 = null;
			this.extraField15 = null;
			this.compTrafficDate = null;
            this.isTrafficComp = null;
			this.activityStandardID = null;
			this.openMinutes = 0;
			this.closeMinutes = 0;
			this.companyPayrollCode = companyPayrollCode;
			this.meetOpenCloseRequirements = true;
            this.extraCheckBox1 = false;
            this.departmentIDs = departmentIDs;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Store"/> class.
		/// </summary>
		/// <param name="storeID">The storeID<see cref="int"/>.</param>
		/// <param name="parentLocationID">The parentLocationID<see cref="int?"/>.</param>
		/// <param name="storeCode">The storeCode<see cref="string"/>.</param>
		/// <param name="name">The name<see cref="string"/>.</param>
		/// <param name="timeZone">The timeZone<see cref="string"/>.</param>
		/// <param name="openDate">The openDate<see cref="DateTime"/>.</param>
		/// <param name="closeDate">The closeDate<see cref="DateTime?"/>.</param>
		/// <param name="compDate">The compDate<see cref="DateTime"/>.</param>
		/// <param name="isComp">The isComp<see cref="bool"/>.</param>
		/// <param name="overtimeThresholdForDay">The overtimeThresholdForDay<see cref="double?"/>.</param>
		/// <param name="overtimeThresholdForWeek">The overtimeThresholdForWeek<see cref="double?"/>.</param>
		/// <param name="postCode">The postCode<see cref="string"/>.</param>
		/// <param name="squareFeet">The squareFeet<see cref="int?"/>.</param>
		/// <param name="sisterStore">The sisterStore<see cref="string"/>.</param>
		/// <param name="currencyID">The currencyID<see cref="int"/>.</param>
		/// <param name="zoneID">The zoneID<see cref="int"/>.</param>
		/// <param name="payrollCode">The payrollCode<see cref="string"/>.</param>
		/// <param name="departmentIDs">The departmentIDs<see cref="string"/>.</param>
		public Store(Int32 storeID, Int32? parentLocationID, String storeCode, String name, String timeZone, DateTime openDate, DateTime? closeDate, DateTime compDate, Boolean isComp, Double? overtimeThresholdForDay, Double? overtimeThresholdForWeek, String postCode, Int32? squareFeet, String sisterStore, Int32 currencyID, Int32 zoneID, String payrollCode, String departmentIDs)
		{
			// This overload takes currencyID, zoneID and payrollCode, but it still leaves the
			// address and contact fields and companyPayrollCode unset.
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
            this.currencyID = currencyID;
			this.zoneID = zoneID;
			this.payrollCode = payrollCode;
			this.weatherSiteID = null;
			this.extraField1 = null;
			this.extraField2 = null;
			this.extraField3 = null;
			this.extraField4 = null;
			this.extraField5 = null;
			this.extraField6 = null;
			this.extraField7 = null;
			this.extraField8 = null;
			this.extraField9 = null;
			this.extraField10 = null;
			this.extraField11 = null;
			this.extraField12 = null;
			this.extraField13 = null;
			this.extraField14 = null;
			this.extraField15 = null;
			this.compTrafficDate = null;
            this.isTrafficComp = null;
			this.activityStandardID = null;
			this.openMinutes = 0;
			this.closeMinutes = 0;
			this.companyPayrollCode = null;
			this.meetOpenCloseRequirements = true;
            this.extraCheckBox1 = false;
            this.departmentIDs = departmentIDs;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Store"/> class.
		/// </summary>
		/// <param name="storeID">The storeID<see cref="int"/>.</param>
		/// <param name="parentLocationID">The parentLocationID<see cref="int?"/>.</param>
		/// <param name="storeCode">The storeCode<see cref="string"/>.</param>
		/// <param name="name">The name<see cref="string"/>.</param>
		/// <param name="timeZone">The timeZone<see cref="string"/>.</param>
		/// <param name="openDate">The openDate<see cref="DateTime"/>.</param>
		/// <param name="closeDate">The closeDate<see cref="DateTime?"/>.</param>
		/// <param name="compDate">The compDate<see cref="DateTime"/>.</param>
		/// <param name="isComp">The isComp<see cref="bool"/>.</param>
		/// <param name="overtimeThresholdForDay">The overtimeThresholdForDay<see cref="double?"/>.</param>
		/// <param name="overtimeThresholdForWeek">The overtimeThresholdForWeek<see cref="double?"/>.</param>
		/// <param name="postCode">The postCode<see cref="string"/>.</param>
		/// <param name="squareFeet">The squareFeet<see cref="int?"/>.</param>
		/// <param name="sisterStore">The sisterStore<see cref="string"/>.</param>
		/// <param name="currencyID">The currencyID<see cref="int"/>.</param>
		/// <param name="zoneID">The zoneID<see cref="int"/>.</param>
		/// <param name="address">The address<see cref="string"/>.</param>
		/// <param name="city">The city<see cref="string"/>.</param>
		/// <param name="province">The province<see cref="string"/>.</param>
		/// <param name="country">The country<see cref="string"/>.</param>
		/// <param name="phoneNumber">The phoneNumber<see cref="string"/>.</param>
		/// <param name="storeManager">The storeManager<see cref="string"/>.</param>
		/// <param name="payrollCode">The payrollCode<see cref="string"/>.</param>
		/// <param name="recommendedCoverageStartThreshold">The recommendedCoverageStartThreshold<see cref="byte?"/>.</param>
		/// <param name="recommendedCoverageEndThreshold">The recommendedCoverageEndThreshold<see cref="byte?"/>.</param>
		/// <param name="weatherSiteID">The weatherSiteID<see cref="int?"/>.</param>
		/// <param name="extraField1">The extraField1<see cref="string"/>.</param>
		/// <param name="extraField2">The extraField2<see cref="string"/>.</param>
		/// <param name="extraField3">The extraField3<see cref="string"/>.</param>
		/// <param name="extraField4">The extraField4<see cref="string"/>.</param>
		/// <param name="extraField5">The extraField5<see cref="string"/>.</param>
		/// <param name="extraField6">The extraField6<see cref="string"/>.</param>
		/// <param name="extraField7">The extraField7<see cref="string"/>.</param>
		/// <param name="extraField8">The extraField8<see cref="string"/>.</param>
		/// <param name="extraField9">The extraField9<see cref="string"/>.</param>
		/// <param name="extraField10">The extraField10<see cref="string"/>.</param>
		/// <param name="extraField11">The extraField11<see cref="string"/>.</param>
		/// <param name="extraField12">The extraField12<see cref="string"/>.</param>
		/// <param name="extraField13">The extraField13<see cref="string"/>.</param>
		/// <param name="extraField14">The extraField14<see cref="string"/>.</param>
		/// <param name="extraField15">The extraField15<see cref="string"/>.</param>
		/// <param name="compTrafficDate">The compTrafficDate<see cref="DateTime?"/>.</param>
		/// <param name="isTrafficComp">The isTrafficComp<see cref="bool?"/>.</param>
		/// <param name="extraCheckBox1">The extraCheckBox1<see cref="bool"/>.</param>
		/// <param name="departmentIDs">The departmentIDs<see cref="string"/>.</param>
		public Store(Int32 storeID, Int32? parentLocationID, String storeCode, String name, String timeZone, DateTime openDate, DateTime? closeDate, DateTime compDate, Boolean isComp, Double? overtimeThresholdForDay, Double? overtimeThresholdForWeek, String postCode, Int32? squareFeet, String sisterStore, Int32 currencyID, Int32 zoneID, String address, String city, String province, String country, String phoneNumber, String storeManager, String payrollCode, Byte? recommendedCoverageStartThreshold, Byte? recommendedCoverageEndThreshold, Int32? weatherSiteID, String extraField1, String extraField2, String extraField3, String extraField4, String extraField5, String extraField6, String extraField7, String extraField8, String extraField9, String extraField10, String extraField11, String extraField12, String extraField13, String extraField14, String extraField15, DateTime? compTrafficDate, Boolean? isTrafficComp, Boolean extraCheckBox1, String departmentIDs)
		{
			// This is the fullest overload, yet activityStandardID, openMinutes, closeMinutes,
			// companyPayrollCode and the staffing thresholds still come only from their defaults
			// or setters.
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
			this.currencyID = currencyID;
			this.zoneID = zoneID;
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
			// These fields are not parameters of any constructor, so callers must assign them
			// through the properties after construction.
			this.activityStandardID = null;
			this.openMinutes = 0;
			this.closeMinutes = 0;
			this.companyPayrollCode = null;
			this.meetOpenCloseRequirements = true;
			this.extraCheckBox1 = extraCheckBox1;
            this.departmentIDs = departmentIDs;
		}
	}
}
