using DORLALIA.Services.Foundation.Base.Options;
using DORLALIA.Services.Foundation.Common;
using T4TS;
using System;

namespace DORLALIA.Services.Foundation.Base.Mobile
{
    /// <summary>
    /// A flat copy of the system-wide options that the tablet reads for scheduling, time and
    /// attendance, and dashboard behaviour. After the copying constructor runs, this object holds
    /// its own field values and no longer tracks changes to the SystemOptions it came from.
    /// </summary>
    public class TabletSystemOptions
    {
        private bool dashboardCurrentSlot;
        private byte dashboardOffset;
        private byte dashboardUpdate;
        private byte minutesPerSlot;
        private byte maxBreaksPerShift;
        private int rankOnStoreGroup;
        private bool showEmployeesInStatistics;
        private bool displayWeekEnding;
        private DayOfWeek firstDayOfWeek;
        private bool showWeather;
        private bool showCelsius;
        private decimal seasonalComparisonTolerance;
        private bool scheduleCompliance;
        private int payrollFormat;
        private bool tAShowRemoveShift;
        private bool calendarDashboard;
        private byte slotsPerSegment;
        private int[] employeeFieldsToShowInMain;
        private bool allowEqualBorrowing;
        private bool storeCoverageParameters;
        private bool storesRunCoverage;
        private byte recommendedCoverageStartThreshold;
        private byte recommendedCoverageEndThreshold;
        private byte defaultRecommenderThresholdSlotValue;
        private double reforecastFactorHours;
        private double reforecastFactorSales;
        private bool autoGenerateOpenClose;
        private bool segmentAccountabilityFirstLeaderOnly;
        private bool enableAutoSchedule;
        private bool showTA;
        private short businessDayStart;
        private bool useZonesForTAOptions;
        private bool tAShowPaidBreak;
        private int tARounding;
        private bool tAIncreasingRound;
        private short videoDownloadStart;
        private short videoDownloadEnd;
        private string  videoURL;
        private int autoScheduleBreaksThreshold;
        private int managerSalesActivityID;
        private int[] activitiesIDsForConversionToManagerSales;
        private short? idealShiftLength;
        private bool uncheckGenerateSFL;
        private bool uncheckGenerateNS;
        private int maxActivitiesPerShift;
        private bool allowInsertUnpaidBreakWhenNoOtherKeyHolders;
        private bool allowEditStartedTasks;
        private bool treatPaidBreakAsRegularActivity;
        private ScheduleLockDay tAScheduleLockDay;

        /// <summary>
        /// TAExtendSide is stored in taExtendSide, which is declared below. Field order in this
        /// class has no effect on behaviour.
        /// </summary>
        public Side TAExtendSide { get => taExtendSide; set => taExtendSide = value; }
        public bool AllowEditStartedTasks { get => allowEditStartedTasks; set => allowEditStartedTasks = value; }

        private Side taExtendSide;
        private PremiumReportTypes displayPremiumsPayrollReports;

        /// <summary>
        /// If dashboard is currently displaying a current (live) slot, this flag controls whether the slot will be highlighted.
        /// </summary>
        public bool DashboardCurrentSlot
        {
            get { return dashboardCurrentSlot; }
            set { dashboardCurrentSlot = value; }
        }

        /// <summary>
        /// If dashboard is currently displaying current (live) slot, this value defines the past slots that will be displayed.
        /// </summary>
        public byte DashboardOffset
        {
            get { return dashboardOffset; }
            set { dashboardOffset = value; }
        }

        /// <summary>
        /// Sets the update interval (in minutes).
        /// </summary>
        public byte DashboardUpdate
        {
            get { return dashboardUpdate; }
            set { dashboardUpdate = value; }
        }

        /// <summary>
        /// The number of minutes in one slot. Being a byte, it ranges from 0 to 255.
        /// </summary>
        public byte MinutesPerSlot
        {
            get { return minutesPerSlot; } 
            set { minutesPerSlot = value; } 
        }

        /// <summary>
        /// Sets the maximum number of breaks configured per shift.
        /// </summary>
        public byte MaxBreaksPerShift
        {
            get { return maxBreaksPerShift; }
            set { maxBreaksPerShift = value; }
        }

        /// <summary>
        /// If RankOnStoreGroup is True, employees will be ranked within their stores store group;
        /// otherwise, employees will be ranked among all stores (irrespective of store group).
        /// </summary>
        public int RankOnStoreGroup
        {
            get { return rankOnStoreGroup; }
            set { rankOnStoreGroup = value; }
        }

        /// <summary>
        /// Flag to indicate whether employee level statistics are shown at all.
        /// </summary>
        public bool ShowEmployeesInStatistics
        {
            get { return showEmployeesInStatistics; }
            set { showEmployeesInStatistics = value; }
        }

        /// <summary>
        /// Indicate whether to display weeks ending or weeks starting.
        /// </summary>
        public bool DisplayWeekEnding
        {
            get { return displayWeekEnding; }
            set { displayWeekEnding = value; }
        }

        /// <summary>
        /// The first day of the week (FirstDayOfWeek)
        /// <remarks>Note that if FirstDayOfWeek = Sunday, the DayNumber for Sunday will be retrieved from ScheduleDayNumber = 1)</remarks>
        /// </summary>
        public DayOfWeek FirstDayOfWeek
        {
            get { return firstDayOfWeek; }
            set { firstDayOfWeek = value; }
        }

        /// <summary>
        /// Flag indicating whether to display weather elements in selected views.
        /// </summary>
        public bool ShowWeather
        {
            get { return showWeather; }
            set { showWeather = value; }
        }

        public bool ShowCelsius
        {
            get { return showCelsius; }
            set { showCelsius = value; }
        }

        /// <summary>
        /// Percent of growth that is ignored when seasonal comparisons are calculated for forecast vs. actual data.
        /// </summary>
        public decimal SeasonalComparisonTolerance
        {
            get { return seasonalComparisonTolerance; }
            set { seasonalComparisonTolerance = value; }
        }

        /// <summary>
        /// Flag to indicate whether to perform employee schedule compliance
        /// </summary>
        public bool ScheduleCompliance
        {
            get { return scheduleCompliance; }
            set { scheduleCompliance = value; }
        }

        /// <summary>
        /// Identifies the payroll data format option:
        /// - 1: New Replacement Payroll tables will be utilized
        /// - 2: Legacy Tables will be utilized
        /// - 3: Off (no payroll data options are to be displayed)
        /// </summary>
        public int PayrollFormat
        {
            get { return payrollFormat; }
            set { payrollFormat = value; }
        }

        /// <summary>
        /// Used to determine if the “Remove Shift” button is displayed for Supervisors in TA.
        /// </summary>
        public bool TAShowRemoveShift
        {
            get { return tAShowRemoveShift; }
            set { tAShowRemoveShift = value; }
        }

        /// <summary>
        /// Used to determine if the UI should force Month View for all the tabs.
        /// </summary>
        public bool CalendarDashboard
        {
            get { return calendarDashboard; }
            set { calendarDashboard = value; }
        }

        /// <summary>
        /// Defines the number of slots per segment
        /// </summary>
        public byte SlotsPerSegment
        {
            get { return slotsPerSegment; }
            set { slotsPerSegment = value; }
        }

        /// <summary>
        /// Result Set allowing display of selected employee demographic fields on the Main tab of the dashboard
        /// </summary>
        public int[] EmployeeFieldsToShowInMain
        {
            get { return employeeFieldsToShowInMain; }
            set { employeeFieldsToShowInMain = value; }
        }

        /// <summary>
        /// Flag indicating if borrowed employees can request time off for their first store
        /// </summary>
        public bool AllowEqualBorrowing
        {
            get { return allowEqualBorrowing;}
            set { allowEqualBorrowing = value; }
        }

        /// <summary>
        /// Flag indicating whether to use coverage parameters
        /// </summary>
        public bool StoreCoverageParameters
        {
            get { return storeCoverageParameters; }
            set { storeCoverageParameters = value; }
        }

        /// <summary>
        /// Indicates whether recommended coverage parameters will be displayed within the 'Recommended Coverage' view.
        /// Other coverage parameters are defined at the store level.
        /// </summary>
        public bool StoresRunCoverage
        {
            get { return storesRunCoverage; }
            set { storesRunCoverage = value; }
        }

        /// <summary>
        /// If StoresRunCoverage is false, this is the default recommended coverage displayed for all stores.
        /// </summary>
        public byte DefaultRecommenderThresholdSlotValue
        {
            get { return defaultRecommenderThresholdSlotValue; }
            set { defaultRecommenderThresholdSlotValue = value; }
        }

        /// <summary>
        /// If StoresRunCoverage is false, this is the slot value used to determine end of current coverage period.
        /// </summary>
        public byte RecommendedCoverageEndThreshold
        {
            get { return recommendedCoverageEndThreshold; }
            set { recommendedCoverageEndThreshold = value; }
        }

        /// <summary>
        /// If StoresRunCoverage is false, this is the slot value used to determine start of current coverage period.
        /// </summary>
        public byte RecommendedCoverageStartThreshold
        {
            get { return recommendedCoverageStartThreshold; }
            set { recommendedCoverageStartThreshold = value; }
        }

        /// <summary>
        /// Forecast factor to be used for hour aspects of an reforecast
        /// </summary>
        public double ReforecastFactorHours
        {
            get { return reforecastFactorHours; }
            set { reforecastFactorHours = value; }
        }

        /// <summary>
        /// Forecast factor to be used for sales aspects of an reforecast
        /// </summary>
        public double ReforecastFactorSales
        {
            get { return reforecastFactorSales; }
            set { reforecastFactorSales = value; }
        }

        /// <summary>
        /// Indicates if shift times, except for time-punched employees, will automatically be 
        /// adjusted to full slot boundaries.
        /// </summary>
        public bool AutoGenerateOpenClose
        {
            get { return autoGenerateOpenClose; }
            set { autoGenerateOpenClose = value; }
        }

        /// <summary>
        /// True if only the first leader is considered when determining table accountability for dashboards.
        /// </summary>
        public bool SegmentAccountabilityFirstLeaderOnly
        {
            get { return segmentAccountabilityFirstLeaderOnly; }
            set { segmentAccountabilityFirstLeaderOnly = value; }
        }

        /// <summary>
        /// indicates if the auto-scheduler function can be performed. When it is true, users can  run the function, otherwise, the function should be hidden for user.
        /// </summary>
        public bool EnableAutoSchedule
        {
            get { return this.enableAutoSchedule; }
            set { this.enableAutoSchedule = value; }
        }

        public bool ShowTA
        {
            get { return this.showTA; }
            set { this.showTA = value; }
        }

        /// <summary>
        /// BusinessDayStart is copied as a short with no range check. Its unit is set by
        /// SystemOptions.
        /// </summary>
        public short BusinessDayStart
        {
            get { return this.businessDayStart; }
            set { this.businessDayStart = value; }
        }

        public bool UseZonesForTAOptions
        {
            get { return this.useZonesForTAOptions; }
            set { this.useZonesForTAOptions = value; }
        }

        public bool TAShowPaidBreak
        {
            get { return this.tAShowPaidBreak; }
            set { this.tAShowPaidBreak = value; }
        }

        public int TARounding
        {
            get { return this.tARounding; }
            set { this.tARounding = value; }
        }

        public bool TAIncreasingRound
        {
            get { return this.tAIncreasingRound; }
            set { this.tAIncreasingRound = value; }
        }

        /// <summary>
        /// VideoDownloadStart and VideoDownloadEnd are copied unchanged. Nothing here checks that
        /// the start comes before the end.
        /// </summary>
        public short VideoDownloadEnd
        {
            get { return videoDownloadEnd; }
            set { videoDownloadEnd = value; }
        }

        public short VideoDownloadStart
        {
            get { return videoDownloadStart; }
            set { videoDownloadStart = value; }
        }

        public string VideoURL
        {
            get { return videoURL; }
            set { videoURL = value; }
        }

        public int AutoScheduleBreaksThreshold
        {
            get { return autoScheduleBreaksThreshold; }
            set { autoScheduleBreaksThreshold = value; }
        }

        public int ManagerSalesActivityID
        {
            get { return managerSalesActivityID; }
            set { managerSalesActivityID = value; }
        }

        /// <summary>
        /// This is a shared array reference, like EmployeeFieldsToShowInMain. Null is kept as null.
        /// </summary>
        public int[] ActivitiesIDsForConversionToManagerSales
        {
            get { return activitiesIDsForConversionToManagerSales; }
            set { activitiesIDsForConversionToManagerSales = value; }
        }

        /// <summary>
        /// The only nullable option in this class. The copying constructor never leaves it null, as
        /// explained at the assignment.
        /// </summary>
        public short? IdealShiftLength
        {
            get { return idealShiftLength; }
            set { idealShiftLength = value; }
        }

        public bool UncheckGenerateSFL
        {
            get { return uncheckGenerateSFL; }
            set { uncheckGenerateSFL = value; }
        }

        public bool UncheckGenerateNS
        {
            get { return uncheckGenerateNS; }
            set { uncheckGenerateNS = value; }
        }

        public int MaxActivitiesPerShift
        {
            get { return maxActivitiesPerShift; }
            set { maxActivitiesPerShift = value; }
        }

        public bool AllowInsertUnpaidBreakWhenNoOtherKeyHolders
        {
            get { return allowInsertUnpaidBreakWhenNoOtherKeyHolders; }
            set { allowInsertUnpaidBreakWhenNoOtherKeyHolders = value; }
        }

        public bool TreatPaidBreakAsRegularActivity
        {
            get { return treatPaidBreakAsRegularActivity; }
            set { treatPaidBreakAsRegularActivity = value; }
        }

        public ScheduleLockDay TAScheduleLockDay
        {
            get { return tAScheduleLockDay; }
            set { tAScheduleLockDay = value; }
        }

        public PremiumReportTypes DisplayPremiumsPayrollReports
        {
            get { return displayPremiumsPayrollReports; }
            set { displayPremiumsPayrollReports = value; }
        }

        public bool FenbeRoLite
        {
            get { return fenberoLite; }
            set { fenberoLite = value; }
        }

        public bool AAGWTDCompare
        {
            get { return aAGWTDCompare; }
            set { aAGWTDCompare = value; }
        }

        public byte MinSecurityLevelForAutoReconciliation
        {
            get { return minSecurityLevelForAutoReconciliation; }
            set { minSecurityLevelForAutoReconciliation = value; }
        }

        public int StoreAuditScoreMax
        {
            get { return storeAuditScoreMax; }
            set { storeAuditScoreMax = value; }
        }

        public string NonSellPlanning
        {
            get { return nonSellPlanning; }
            set { nonSellPlanning = value; }
        }

        public bool ShowTPLH
        {
            get { return showTPLH; }
            set { showTPLH = value; }
        }

        public bool StatisticsSegments
        {
            get { return statisticsSegments; }
            set { statisticsSegments = value; }
        }

        /// <summary>
        /// These auto-properties take their values in the copying constructor. With the
        /// parameterless constructor they keep the type defaults: 0 for numbers, false for flags
        /// and null for the string.
        /// </summary>
        public double ReforecastSPHMultiplier { get; set; }
        public double NegativeReforecastSPHMultiplier { get; set; }
        public double NegativeReforecastFactorHours { get; set; }
        public double NegativeReforecastFactorSales { get; set; }
        public bool ShowTimeOffRequestMessage { get; set; }
        public bool IgnoreBalancesForPTO { get; set; }
        public string TimeOffRequestFiltering { get; set; }

        private byte minSecurityLevelForAutoReconciliation;
        private int storeAuditScoreMax;
        private string nonSellPlanning;
        private bool showTPLH;
        private bool statisticsSegments;
        private bool showCustomRecommendedCoverage;
        private int[] tAStoresToLock;
        private bool fenberoLite;
        private bool aAGWTDCompare;

        public bool ShowCustomRecommendedCoverage
        {
            get { return showCustomRecommendedCoverage; }
            set { showCustomRecommendedCoverage = value; }
        }

        /// <summary>
        /// This is a shared array reference copied from SystemOptions. It is null unless
        /// SystemOptions supplies an array.
        /// </summary>
        public int[] TAStoresToLock
        {
            get { return tAStoresToLock; }
            set { tAStoresToLock = value; }
        }

        /// <summary>
        /// Leaves every option at its type default: 0, false, null, or the first enum member.
        /// Serializers and the copying constructor depend on this being available.
        /// </summary>
        public TabletSystemOptions()
        {
        }

        /// <summary>
        /// Copies each option one by one. Assigning through a property or through its field has the
        /// same effect here, because every setter only stores the value. A null systemOptions
        /// throws a NullReferenceException on the first line. A new option needs both a property
        /// here and a line in this constructor, or it stays at its default.
        /// </summary>
        public TabletSystemOptions(SystemOptions systemOptions)
        {
            minutesPerSlot = systemOptions.MinutesPerSlot;
            dashboardOffset = systemOptions.DashboardOffset;
            dashboardUpdate = systemOptions.DashboardUpdate;
            dashboardCurrentSlot = systemOptions.DashboardCurrentSlot;
            maxBreaksPerShift = systemOptions.MaxBreaksPerShift;
            rankOnStoreGroup = systemOptions.RankOnStoreGroup;
            showEmployeesInStatistics = systemOptions.ShowEmployeesInStatistics;
            displayWeekEnding = systemOptions.DisplayWeekEnding;
            firstDayOfWeek = systemOptions.FirstDayOfWeek;
            showWeather = systemOptions.ShowWeather;
            showCelsius = systemOptions.ShowCelsius;
            seasonalComparisonTolerance = systemOptions.SeasonalComparisonTolerance;
            scheduleCompliance = systemOptions.ScheduleCompliance;
            payrollFormat = systemOptions.PayrollFormat;
            tAShowRemoveShift = systemOptions.TAShowRemoveShift;
            calendarDashboard = systemOptions.CalendarDashboard;
            slotsPerSegment = systemOptions.SlotsPerSegment;
            // Arrays are reference types, so this and the other array assignments share the source
            // array rather than copying its contents.
            employeeFieldsToShowInMain = systemOptions.EmployeeFieldsToShowInMain;
            allowEqualBorrowing = systemOptions.AllowEqualBorrowing;
            storeCoverageParameters = systemOptions.StoreCoverageParameters;
            storesRunCoverage = systemOptions.StoresRunCoverage;
            recommendedCoverageStartThreshold = systemOptions.RecommendedCoverageStartThreshold;
            recommendedCoverageEndThreshold = systemOptions.RecommendedCoverageEndThreshold;
            defaultRecommenderThresholdSlotValue = systemOptions.DefaultRecommenderThresholdSlotValue;
            reforecastFactorHours = systemOptions.ReforecastFactorHours;
            reforecastFactorSales = systemOptions.ReforecastFactorSales;
            autoGenerateOpenClose = systemOptions.AutoGenerateOpenClose;
            segmentAccountabilityFirstLeaderOnly = systemOptions.SegmentAccountabilityFirstLeaderOnly;
            enableAutoSchedule = systemOptions.EnableAutoSchedule;
            showTA = systemOptions.ShowTA;
            businessDayStart = systemOptions.BusinessDayStart;
            useZonesForTAOptions = systemOptions.UseZonesForTAOptions;
            tAShowPaidBreak = systemOptions.TAShowPaidBreak;
            tARounding = systemOptions.TARounding;
            tAIncreasingRound = systemOptions.TAIncreasingRound;
            videoDownloadStart = systemOptions.VideoDownloadStart;
            videoDownloadEnd = systemOptions.VideoDownloadEnd;
            VideoURL = systemOptions.VideoURL;
            autoScheduleBreaksThreshold = systemOptions.AutoScheduleBreaksThreshold;
            managerSalesActivityID = systemOptions.ManagerSalesActivityID;
            activitiesIDsForConversionToManagerSales = systemOptions.ActivitiesIDsForConversionToManagerSales;
            // Convert.ToInt16 on a boxed null returns 0, so IdealShiftLength becomes 0 rather than
            // null when the source has no value. A value outside the short range throws an
            // OverflowException.
            idealShiftLength = Convert.ToInt16((object)systemOptions.IdealShiftLength);
            uncheckGenerateSFL = systemOptions.UncheckGenerateSFL;
            uncheckGenerateNS = systemOptions.UncheckGenerateNS;
            maxActivitiesPerShift = systemOptions.MaxActivitiesPerShift;
            allowInsertUnpaidBreakWhenNoOtherKeyHolders = systemOptions.AllowInsertUnpaidBreakWhenNoOtherKeyHolders;
            treatPaidBreakAsRegularActivity = systemOptions.TreatPaidBreakAsRegularActivity;
            TAScheduleLockDay = systemOptions.TAScheduleLockDay;
            TAExtendSide = systemOptions.TAExtendSide;
            DisplayPremiumsPayrollReports = systemOptions.DisplayPremiumsPayrollReports;
            AllowEditStartedTasks = systemOptions.AllowEditStartedTasks;
            AAGWTDCompare = systemOptions.AAGWTDCompare;
            MinSecurityLevelForAutoReconciliation = systemOptions.MinSecurityLevelForAutoReconciliation;
            StoreAuditScoreMax = systemOptions.StoreAuditScoreMax;
            NonSellPlanning = systemOptions.NonSellPlanning;
            ShowTPLH = systemOptions.ShowTPLH;
            statisticsSegments = systemOptions.StatisticsSegments;
            ReforecastSPHMultiplier = systemOptions.ReforecastSPHMultiplier;
            NegativeReforecastSPHMultiplier = systemOptions.NegativeReforecastSPHMultiplier;
            NegativeReforecastFactorHours = systemOptions.NegativeReforecastFactorHours;
            NegativeReforecastFactorSales = systemOptions.NegativeReforecastFactorSales;
            ShowTimeOffRequestMessage = systemOptions.ShowTimeOffRequestMessage;
            IgnoreBalancesForPTO = systemOptions.IgnoreBalancesForPTO;
            TimeOffRequestFiltering = systemOptions.TimeOffRequestFiltering;
            showCustomRecommendedCoverage = systemOptions.ShowCustomRecommendedCoverage;
            tAStoresToLock = systemOptions.TAStoresToLock;
            // DashboardYesterday is declared after the constructor. It is still assigned here,
            // like the other options.
            DashboardYesterday = systemOptions.DashboardYesterday;
        }

        public bool DashboardYesterday { get; set; }
    }
}
