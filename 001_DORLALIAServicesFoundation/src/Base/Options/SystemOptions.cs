/*
 * Holds system-wide settings with built-in defaults and fills them from name/value text pairs. The
 * constructor gives most fields a starting value. Each call to AddSystemOption then overwrites one
 * field, chosen by an exact, case-sensitive match on the option name, after turning the text into
 * that field's type. Calls can come in any order. A name sent twice keeps the value from the last
 * call, and a name with no matching case is ignored without error. Every option is read back
 * through a plain get/set property that adds no checks of its own.
 */
using System;
using T4TS;
using DORLALIA.Services.Foundation.Common;

namespace DORLALIA.Services.Foundation.Base.Options
{
    /// <summary>
    /// The T4TS attribute marks the class for generation of a matching TypeScript interface, so the
    /// name and type of each public property also shape that generated interface.
    /// </summary>
    [TypeScriptInterface]
    public class SystemOptions
    {
        /// <summary>
        /// The constructor leaves this at 0. AddSystemOption turns a null or empty value into -1
        /// and otherwise uses Int32.Parse. A stored 0 therefore means the option was never supplied
        /// or was supplied as "0".
        /// </summary>
        private int managerSalesActivityID;
        public int ManagerSalesActivityID
        {
            get { return managerSalesActivityID; }
            set { managerSalesActivityID = value; }
        }

        /// <summary>
        /// Null until the option arrives, because the constructor never assigns it. Unlike the
        /// store lists, this list has no "*" shortcut.
        /// </summary>
        private int[] activitiesIDsForConversionToManagerSales;
        public int[] ActivitiesIDsForConversionToManagerSales
        {
            get { return activitiesIDsForConversionToManagerSales; }
            set { activitiesIDsForConversionToManagerSales = value; }
        }

        /// <summary>
        /// Both reporting KPI strings start as null, and AddSystemOption maps an empty value back
        /// to null. Readers therefore see null, never an empty string, when no KPI is configured.
        /// </summary>
        private string employeeReportingTargetKPI;
        public string EmployeeReportingTargetKPI
        {
            get { return employeeReportingTargetKPI; }
            set { employeeReportingTargetKPI = value; }
        }

        private string employeeReportingTargetKPI2;
        public string EmployeeReportingTargetKPI2
        {
            get { return employeeReportingTargetKPI2; }
            set { employeeReportingTargetKPI2 = value; }
        }

        /// <summary>
        /// Defaults to 1. Its option is read with Int32.Parse, so an empty or non-numeric value
        /// throws before the field changes.
        /// </summary>
        private int employeeTargetKPIForESS;
        public int EmployeeTargetKPIForESS
        {
            get { return employeeTargetKPIForESS; }
            set { employeeTargetKPIForESS = value; }
        }

        /// <summary>
        /// StartDate and EndDate start at DateTime.MinValue and DateTime.MaxValue, which spans the
        /// full DateTime range. AddSystemOption has no case for either name, so only the property
        /// setters can narrow them.
        /// </summary>
        private DateTime startDate;
        public DateTime StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        private DateTime endDate;
        public DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        /// <summary>
        /// Sunday by default. The option text is converted to an integer and cast to DayOfWeek,
        /// where 0 is Sunday and 6 is Saturday.
        /// </summary>
        private DayOfWeek firstDayOfWeek;
        public DayOfWeek FirstDayOfWeek
        {
            get { return firstDayOfWeek; }
            set { firstDayOfWeek = value; }
        }

        /// <summary>
        /// MinutesPerSlot defaults to 30 and SlotsPerSegment to 4. Both are bytes, so Byte.Parse
        /// rejects text below 0 or above 255 with an OverflowException and leaves the field as it
        /// was.
        /// </summary>
        private byte minutesPerSlot;
        public byte MinutesPerSlot
        {
            get { return minutesPerSlot; }
            set { minutesPerSlot = value; }
        }

        private byte slotsPerSegment;
        public byte SlotsPerSegment
        {
            get { return slotsPerSegment; }
            set { slotsPerSegment = value; }
        }

        /// <summary>
        /// Defaults to true. Boolean.Parse accepts "true" or "false" in any letter case, with
        /// surrounding spaces, but throws on "1", "yes" or null.
        /// </summary>
        private bool displayWeekEnding;
        public bool DisplayWeekEnding
        {
            get { return displayWeekEnding; }
            set { displayWeekEnding = value; }
        }

        private bool displayCurrentSlot;
        public bool DisplayCurrentSlot
        {
            get { return displayCurrentSlot; }
            set { displayCurrentSlot = value; }
        }

        /// <summary>
        /// DashboardUpdate defaults to 30 and DashboardOffset to 5. Both are bytes read with
        /// Byte.Parse in the current culture.
        /// </summary>
        private byte dashboardUpdate;
        public byte DashboardUpdate
        {
            get { return dashboardUpdate; }
            set { dashboardUpdate = value; }
        }

        private byte dashboardOffset;
        public byte DashboardOffset
        {
            get { return dashboardOffset; }
            set { dashboardOffset = value; }
        }

        /// <summary>
        /// Both coverage flags default to true, unlike most flags here. Leaving their options out
        /// of the stored settings keeps them true.
        /// </summary>
        private bool storeCoverageParameters;
        public bool StoreCoverageParameters
        {
            get { return storeCoverageParameters; }
            set { storeCoverageParameters = value; }
        }

        private bool storesRunCoverage;
        public bool StoresRunCoverage
        {
            get { return storesRunCoverage; }
            set { storesRunCoverage = value; }
        }

        /// <summary>
        /// CoveragePattern, PowerHoursKPI and TAPath share the empty-to-null rule, so a blank
        /// stored value and a missing one both read as null.
        /// </summary>
        private string coveragePattern;
        public string CoveragePattern
        {
            get { return coveragePattern; }
            set { coveragePattern = value; }
        }

        private string powerHoursKPI;
        public string PowerHoursKPI
        {
            get { return powerHoursKPI; }
            set { powerHoursKPI = value; }
        }

        private string taPath;
        public string TAPath
        {
            get { return taPath; }
            set { taPath = value; }
        }

        /// <summary>
        /// Both apportioning week counts default to 0 and are bytes. Byte.Parse limits them to 0
        /// through 255.
        /// </summary>
        private byte defaultTargetApportioningWeeks;
        public byte DefaultTargetApportioningWeeks
        {
            get { return defaultTargetApportioningWeeks; }
            set { defaultTargetApportioningWeeks = value; }
        }

        private byte minimumSelectedWeeksForApportioning;
        public byte MinimumSelectedWeeksForApportioning
        {
            get { return minimumSelectedWeeksForApportioning; }
            set { minimumSelectedWeeksForApportioning = value; }
        }

        /// <summary>
        /// Defaults to 0 and is replaced through Int32.Parse.
        /// </summary>
        private int rankOnStoreGroup;
        public int RankOnStoreGroup
        {
            get { return rankOnStoreGroup; }
            set { rankOnStoreGroup = value; }
        }

        /// <summary>
        /// Separate from DisplayCurrentSlot although both default to false. Each has its own option
        /// name and its own case in AddSystemOption.
        /// </summary>
        private bool dashboardCurrentSlot;
        public bool DashboardCurrentSlot
        {
            get { return dashboardCurrentSlot; }
            set { dashboardCurrentSlot = value; }
        }

        /// <summary>
        /// Null until its option is parsed as a comma-separated list of integers. A null array here
        /// means no list was supplied.
        /// </summary>
        private int[] employeeFieldsToShowInMain;
        public int[] EmployeeFieldsToShowInMain
        {
            get { return employeeFieldsToShowInMain; }
            set { employeeFieldsToShowInMain = value; }
        }

        /// <summary>
        /// ShowRankingReport, ShowFlashSalesReport and ShowEmployeesInStatistics default to false
        /// and are set by the lenient upper-case "TRUE" comparison in AddSystemOption.
        /// </summary>
        private bool showRankingReport;
        public bool ShowRankingReport
        {
            get { return showRankingReport; }
            set { showRankingReport = value; }
        }

        private bool showFlashSalesReport;
        public bool ShowFlashSalesReport
        {
            get { return showFlashSalesReport; }
            set { showFlashSalesReport = value; }
        }

        private bool showEmployeesInStatistics;
        public bool ShowEmployeesInStatistics
        {
            get { return showEmployeesInStatistics; }
            set { showEmployeesInStatistics = value; }
        }

        /// <summary>
        /// The field name differs from the property TAScheduleLockDay, and the option name matches
        /// the property. The constructor does not assign it, so it starts at the enum's zero value.
        /// </summary>
        private ScheduleLockDay scheduleLockDay;
        public ScheduleLockDay TAScheduleLockDay
        {
            get { return scheduleLockDay; }
            set { scheduleLockDay = value; }
        }

        private bool showLastUpdate;
        public bool ShowLastUpdate
        {
            get { return showLastUpdate; }
            set { showLastUpdate = value; }
        }

        /// <summary>
        /// The constructor does not assign this, so it starts at the zero value of Side until the
        /// TAExtendSide option is seen.
        /// </summary>
        private Side taExtendSide;
        public Side TAExtendSide
        {
            get { return taExtendSide; }
            set { taExtendSide = value; }
        }

        private bool showTA;
        public bool ShowTA
        {
            get { return showTA; }
            set { showTA = value; }
        }

        private bool enableSoftTask;
        public bool EnableSoftTask
        {
            get { return enableSoftTask; }
            set { enableSoftTask = value; }
        }

        /// <summary>
        /// Starts as string.Empty rather than null. The option text is stored exactly as given, so
        /// a null value can replace the empty default.
        /// </summary>
        private string softAddLanguages;
        public string SoftAddLanguages
        {
            get { return softAddLanguages; }
            set { softAddLanguages = value; }
        }

        private bool saveViewWithLayout;
        public bool SaveViewWithLayout
        {
            get { return saveViewWithLayout; }
            set { saveViewWithLayout = value; }
        }

        /// <summary>
        /// The start and end thresholds default to 0, and the slot value defaults to 2. All three
        /// are bytes read with Byte.Parse.
        /// </summary>
        private byte recommendedCoverageStartThreshold;
        public byte RecommendedCoverageStartThreshold
        {
            get { return recommendedCoverageStartThreshold; }
            set { recommendedCoverageStartThreshold = value; }
        }

        private byte recommendedCoverageEndThreshold;
        public byte RecommendedCoverageEndThreshold
        {
            get { return recommendedCoverageEndThreshold; }
            set { recommendedCoverageEndThreshold = value; }
        }

        private byte defaultRecommenderThresholdSlotValue;
        public byte DefaultRecommenderThresholdSlotValue
        {
            get { return defaultRecommenderThresholdSlotValue; }
            set { defaultRecommenderThresholdSlotValue = value; }
        }

        /// <summary>
        /// The directory, file name and company ID default to null and use the empty-to-null rule,
        /// so callers need only a null check.
        /// </summary>
        private string payrollFileDirectory;
        public string PayrollFileDirectory
        {
            get { return payrollFileDirectory; }
            set { payrollFileDirectory = value; }
        }

        private string payrollFileName;
        public string PayrollFileName
        {
            get { return payrollFileName; }
            set { payrollFileName = value; }
        }

        private string payrollCompanyID;
        public string PayrollCompanyID
        {
            get { return payrollCompanyID; }
            set { payrollCompanyID = value; }
        }

        /// <summary>
        /// Defaults to 1. The parser falls back to 1 as well whenever the text is not a valid
        /// integer, so this option never throws.
        /// </summary>
        private int payrollFormat;
        public int PayrollFormat
        {
            get { return payrollFormat; }
            set { payrollFormat = value; }
        }

        /// <summary>
        /// Defaults to 3 and is a byte, so the parser accepts only 0 through 255.
        /// </summary>
        private byte minSecurityLevelForAutoReconciliation;
        public byte MinSecurityLevelForAutoReconciliation
        {
            get { return minSecurityLevelForAutoReconciliation; }
            set { minSecurityLevelForAutoReconciliation = value; }
        }

        private bool showWeather;
        public bool ShowWeather
        {
            get { return showWeather; }
            set { showWeather = value; }
        }

        /// <summary>
        /// ShowCelsius defaults to true while ShowWeather defaults to false. Both are read with
        /// Boolean.Parse.
        /// </summary>
        private bool showCelsius;
        public bool ShowCelsius
        {
            get { return showCelsius; }
            set { showCelsius = value; }
        }

        /// <summary>
        /// Defaults to 52 and is replaced through Byte.Parse.
        /// </summary>
        private byte week53Alternative;
        public byte Week53Alternative
        {
            get { return week53Alternative; }
            set { week53Alternative = value; }
        }

        /// <summary>
        /// This field backs ReforecastFactorHours further down, and the next field backs
        /// ReforecastFactorSales just below it. The declarations are interleaved, but each property
        /// returns the field with its own name. Neither field is set by the constructor, so both
        /// start at 0.
        /// </summary>
        private double reforecastFactorHours;
        public double ReforecastFactorSales
        {
            get { return reforecastFactorSales; }
            set { reforecastFactorSales = value; }
        }

        private double reforecastFactorSales;
        public double ReforecastFactorHours
        {
            get { return reforecastFactorHours; }
            set { reforecastFactorHours = value; }
        }

        /// <summary>
        /// Null until set, and the parser stores it upper-cased, so "auto" is kept as "AUTO".
        /// Comparisons against it should therefore use upper-case text.
        /// </summary>
        private string nonSellPlanning;
        public string NonSellPlanning
        {
            get { return nonSellPlanning; }
            set { nonSellPlanning = value; }
        }

        /// <summary>
        /// Not assigned by the constructor, so it is false until the option arrives. It is set by
        /// the lenient "TRUE" comparison.
        /// </summary>
        private bool taShowRemoveShift;
        public bool TAShowRemoveShift
        {
            get { return taShowRemoveShift; }
            set { taShowRemoveShift = value; }
        }

        /// <summary>
        /// Defaults to 0. It is a decimal, so the parsed text keeps its exact decimal digits.
        /// </summary>
        private decimal seasonalComparisonTolerance;
        public decimal SeasonalComparisonTolerance
        {
            get { return seasonalComparisonTolerance; }
            set { seasonalComparisonTolerance = value; }
        }

        /// <summary>
        /// Not assigned by the constructor. The parser sets it to true only when the text
        /// upper-cases to "ON", so "true" or "1" leave it false.
        /// </summary>
        private bool scheduleCompliance;
        public bool ScheduleCompliance
        {
            get { return scheduleCompliance; }
            set { scheduleCompliance = value; }
        }

        /// <summary>
        /// Defaults to false and uses the lenient "TRUE" comparison, so an unrecognised value turns
        /// it off instead of throwing.
        /// </summary>
        private bool enableAutoSchedule;
        public bool EnableAutoSchedule
        {
            get { return enableAutoSchedule; }
            set { enableAutoSchedule = value; }
        }

        /// <summary>
        /// Not assigned by the constructor. Only the exact text "1" makes it true.
        /// </summary>
        private bool segmentAccountabilityFirstLeaderOnly;
        public bool SegmentAccountabilityFirstLeaderOnly
        {
            get { return segmentAccountabilityFirstLeaderOnly; }
            set { segmentAccountabilityFirstLeaderOnly = value; }
        }

        private bool showGauges;
        public bool ShowGauges
        {
            get { return showGauges; }
            set { showGauges = value; }
        }

        /// <summary>
        /// Defaults to false and is read with the strict Boolean.Parse.
        /// </summary>
        private bool exportUnicodeCSV;
        public bool ExportUnicodeCSV
        {
            get { return exportUnicodeCSV; }
            set { exportUnicodeCSV = value; }
        }

        private bool showStorePerformance;
        public bool ShowStorePerformance
        {
            get { return showStorePerformance; }
            set { showStorePerformance = value; }
        }

        /// <summary>
        /// Null by default. Because a "*" option value leaves the field untouched, null is also
        /// what remains after "*" is processed, unless an earlier call had stored a list.
        /// </summary>
        private int[] tAStoresToLock;
        public int[] TAStoresToLock
        {
            get { return tAStoresToLock; }
            set { tAStoresToLock = value; }
        }

        /// <summary>
        /// Defaults to 0 and is replaced through Int32.Parse.
        /// </summary>
        private int minStoreCodeLength;
        public int MinStoreCodeLength
        {
            get { return minStoreCodeLength; }
            set { minStoreCodeLength = value; }
        }

        private bool autoGenerateOpenClose;
        public bool AutoGenerateOpenClose
        {
            get { return autoGenerateOpenClose; }
            set { autoGenerateOpenClose = value; }
        }

        /// <summary>
        /// EnableZonePremiums and EnableDataIntegrity default to true but use the "TRUE"
        /// comparison, so a stored "1" switches them off.
        /// </summary>
        private bool enableZonePremiums;
        public bool EnableZonePremiums
        {
            get { return enableZonePremiums; }
            set { enableZonePremiums = value; }
        }

        private bool enableDataIntegrity;
        public bool EnableDataIntegrity
        {
            get { return enableDataIntegrity; }
            set { enableDataIntegrity = value; }
        }

        /// <summary>
        /// MinPasswordLength, ForcePasswordDigits, ForcePasswordSymbols and EnhancedSecurity are
        /// not assigned by the constructor, so they start at 0 or false until their options arrive.
        /// </summary>
        private int minPasswordLength;
        public int MinPasswordLength
        {
            get { return minPasswordLength; }
            set { minPasswordLength = value; }
        }

        private bool forcePasswordDigits;
        public bool ForcePasswordDigits
        {
            get { return forcePasswordDigits; }
            set { forcePasswordDigits = value; }
        }

        private bool forcePasswordSymbols;
        public bool ForcePasswordSymbols
        {
            get { return forcePasswordSymbols; }
            set { forcePasswordSymbols = value; }
        }

        private bool showActualHours;
        public bool ShowActualHours
        {
            get { return showActualHours; }
            set { showActualHours = value; }
        }

        private bool enhancedSecurity;
        public bool EnhancedSecurity
        {
            get { return enhancedSecurity; }
            set { enhancedSecurity = value; }
        }

        /// <summary>
        /// Defaults to 255, the largest value a byte can hold. A parsed option can only lower it or
        /// keep it the same.
        /// </summary>
        private byte maxBreaksPerShift;
        public byte MaxBreaksPerShift
        {
            get { return maxBreaksPerShift; }
            set { maxBreaksPerShift = value; }
        }

        private bool isInternal;
        public bool IsInternal
        {
            get { return isInternal; }
            set { isInternal = value; }
        }

        /// <summary>
        /// Defaults to 1 and is replaced through Int32.Parse.
        /// </summary>
        private int scheduleStatsWeeks;
        public int ScheduleStatsWeeks
        {
            get { return scheduleStatsWeeks; }
            set { scheduleStatsWeeks = value; }
        }

        private bool allowEqualBorrowing;
        public bool AllowEqualBorrowing
        {
            get { return allowEqualBorrowing; }
            set { allowEqualBorrowing = value; }
        }

        /// <summary>
        /// Null by default, and it follows the same "*" rule as TAStoresToLock: a "*" value leaves
        /// the field as it was.
        /// </summary>
        private int[] payrollExportStores;
        public int[] PayrollExportStores
        {
            get { return payrollExportStores; }
            set { payrollExportStores = value; }
        }

        private bool calendarDashboard;
        public bool CalendarDashboard
        {
            get { return calendarDashboard; }
            set { calendarDashboard = value; }
        }

        /// <summary>
        /// Not assigned by the constructor, so it starts false. Its option is read with
        /// Boolean.Parse.
        /// </summary>
        private bool addUnassignedShiftsToTotals;
        public bool AddUnassignedShiftsToTotals
        {
            get { return addUnassignedShiftsToTotals; }
            set { addUnassignedShiftsToTotals = value; }
        }

        private bool dashboardCompStoresOnly;
        public bool DashboardCompStoresOnly
        {
            get { return dashboardCompStoresOnly; }
            set { dashboardCompStoresOnly = value; }
        }

        private bool dashboardYesterday;
        public bool DashboardYesterday
        {
            get { return dashboardYesterday; }
            set { dashboardYesterday = value; }
        }

        /// <summary>
        /// Defaults to 1. Like PayrollFormat, it falls back to 1 when the text is not a valid
        /// integer.
        /// </summary>
        private int taFormat;
        public int TAFormat
        {
            get { return taFormat; }
            set { taFormat = value; }
        }

        /// <summary>
        /// Defaults to 0. It is a short read with Int16.Parse, so values outside -32768 through
        /// 32767 throw an OverflowException.
        /// </summary>
        private short businessDayStart;
        public short BusinessDayStart
        {
            get { return businessDayStart; }
            set { businessDayStart = value; }
        }

        private bool statisticsSegments;
        public bool StatisticsSegments
        {
            get { return statisticsSegments; }
            set { statisticsSegments = value; }
        }

        /// <summary>
        /// ReforecastSPHMultiplier and the three negative reforecast values default to -1. The
        /// positive hours and sales factors start at 0 because the constructor never sets them.
        /// </summary>
        private double reforecastSPHMultiplier;
        public double ReforecastSPHMultiplier
        {
            get { return reforecastSPHMultiplier; }
            set { reforecastSPHMultiplier = value; }
        }

        private bool enableSalesLeadership;
        public bool EnableSalesLeadership
        {
            get { return enableSalesLeadership; }
            set { enableSalesLeadership = value; }
        }

        private bool enableHourlyReadReport;
        public bool EnableHourlyReadReport
        {
            get { return enableHourlyReadReport; }
            set { enableHourlyReadReport = value; }
        }

        private bool showTPLH;
        public bool ShowTPLH
        {
            get { return showTPLH; }
            set { showTPLH = value; }
        }

        /// <summary>
        /// Defaults to false and is read with Boolean.Parse.
        /// </summary>
        private bool tAUseEmployeeStatusForAutoReconciliation;
        public bool TAUseEmployeeStatusForAutoReconciliation
        {
            get { return tAUseEmployeeStatusForAutoReconciliation; }
            set { tAUseEmployeeStatusForAutoReconciliation = value; }
        }

        private double negativeReforecastFactorHours;
        public double NegativeReforecastFactorHours
        {
            get { return negativeReforecastFactorHours; }
            set { negativeReforecastFactorHours = value; }
        }

        private double negativeReforecastFactorSales;
        public double NegativeReforecastFactorSales
        {
            get { return negativeReforecastFactorSales; }
            set { negativeReforecastFactorSales = value; }
        }

        private double negativeReforecastSPHMultiplier;
        public double NegativeReforecastSPHMultiplier
        {
            get { return negativeReforecastSPHMultiplier; }
            set { negativeReforecastSPHMultiplier = value; }
        }

        /// <summary>
        /// Defaults to PremiumReportTypes.None. The option is an integer cast to the enum.
        /// </summary>
        private PremiumReportTypes displayPremiumsPayrollReports;
        public PremiumReportTypes DisplayPremiumsPayrollReports
        {
            get { return displayPremiumsPayrollReports; }
            set { displayPremiumsPayrollReports = value; }
        }

        private bool treatPaidBreakAsRegularActivity;
        public bool TreatPaidBreakAsRegularActivity
        {
            get { return treatPaidBreakAsRegularActivity; }
            set { treatPaidBreakAsRegularActivity = value; }
        }

        private bool useZonesForTAOptions;
        public bool UseZonesForTAOptions
        {
            get { return useZonesForTAOptions; }
            set { useZonesForTAOptions = value; }
        }

        /// <summary>
        /// TAShowPaidBreak, TARounding and TAIncreasingRound are not assigned by the constructor,
        /// so they start at false, 0 and false.
        /// </summary>
        private bool tAShowPaidBreak;
        public bool TAShowPaidBreak
        {
            get { return tAShowPaidBreak; }
            set { tAShowPaidBreak = value; }
        }

        private int tARounding;
        public int TARounding
        {
            get { return tARounding; }
            set { tARounding = value; }
        }

        private bool tAIncreasingRound;
        public bool TAIncreasingRound
        {
            get { return tAIncreasingRound; }
            set { tAIncreasingRound = value; }
        }

        /// <summary>
        /// Null by default. Null here means no alternate slot size was configured or the configured
        /// text could not be read as a byte.
        /// </summary>
        private byte? alternateMinutesPerSlot;
        public byte? AlternateMinutesPerSlot
        {
            get { return alternateMinutesPerSlot; }
            set { alternateMinutesPerSlot = value; }
        }

        private bool useExtraCheckBoxValueForColouring;
        public bool UseExtraCheckBoxValueForColouring
        {
            get { return useExtraCheckBoxValueForColouring; }
            set { useExtraCheckBoxValueForColouring = value; }
        }

        /// <summary>
        /// Null by default, and it uses the empty-to-null rule.
        /// </summary>
        private string extraCheckBoxColour;
        public string ExtraCheckBoxColour
        {
            get { return extraCheckBoxColour; }
            set { extraCheckBoxColour = value; }
        }

        /// <summary>
        /// DefaultAvailabilityStart defaults to 420 and DefaultAvailabilityEnd to 1320. Both are
        /// shorts read with Int16.Parse.
        /// </summary>
        private short defaultAvailabilityStart;
        public short DefaultAvailabilityStart
        {
            get { return defaultAvailabilityStart; }
            set { defaultAvailabilityStart = value; }
        }

        private short defaultAvailabilityEnd;
        public short DefaultAvailabilityEnd
        {
            get { return defaultAvailabilityEnd; }
            set { defaultAvailabilityEnd = value; }
        }

        /// <summary>
        /// UncheckGenerateSFL defaults to true while UncheckGenerateNS, further down, defaults to
        /// false.
        /// </summary>
        private bool uncheckGenerateSFL;
        public bool UncheckGenerateSFL
        {
            get { return uncheckGenerateSFL; }
            set { uncheckGenerateSFL = value; }
        }

        /// <summary>
        /// The video start, end and URL fields are not assigned by the constructor, so they start
        /// at 0, 0 and null.
        /// </summary>
        private short videoDownloadStart;
        public short VideoDownloadStart
        {
            get { return videoDownloadStart; }
            set { videoDownloadStart = value; }
        }

        private short videoDownloadEnd;
        public short VideoDownloadEnd
        {
            get { return videoDownloadEnd; }
            set { videoDownloadEnd = value; }
        }

        private string videoURL;
        public string VideoURL
        {
            get { return videoURL; }
            set { videoURL = value; }
        }

        /// <summary>
        /// Defaults to 1 and is replaced through Byte.Parse.
        /// </summary>
        private byte dashboardDefaultView;
        public byte DashboardDefaultView
        {
            get { return dashboardDefaultView; }
            set { dashboardDefaultView = value; }
        }

        /// <summary>
        /// Null by default. Null means no length was configured or the configured text was not a
        /// number.
        /// </summary>
        private double? idealShiftLength;
        public double? IdealShiftLength
        {
            get { return idealShiftLength; }
            set { idealShiftLength = value; }
        }

        /// <summary>
        /// Defaults to true, so this password rule stays relaxed unless the option sets it to
        /// false.
        /// </summary>
        private bool passwordCanContainUserName;
        public bool PasswordCanContainUserName
        {
            get { return passwordCanContainUserName; }
            set { passwordCanContainUserName = value; }
        }

        /// <summary>
        /// Defaults to 60 and is replaced through Int32.Parse.
        /// </summary>
        private int autoScheduleBreaksThreshold;
        public int AutoScheduleBreaksThreshold
        {
            get { return autoScheduleBreaksThreshold; }
            set { autoScheduleBreaksThreshold = value; }
        }

        /// <summary>
        /// Kept as raw text and never parsed as a date here. Empty input becomes null.
        /// </summary>
        private string calendarBusinessStartDate;
        public string CalendarBusinessStartDate
        {
            get { return calendarBusinessStartDate; }
            set { calendarBusinessStartDate = value; }
        }

        private bool uncheckGenerateNS;
        public bool UncheckGenerateNS
        {
            get { return uncheckGenerateNS; }
            set { uncheckGenerateNS = value; }
        }

        /// <summary>
        /// Stored as an int, but the parser reads a short, so its usable range is that of a short.
        /// Defaults to -1.
        /// </summary>
        private int maxActivitiesPerShift;
        public int MaxActivitiesPerShift
        {
            get { return maxActivitiesPerShift; }
            set { maxActivitiesPerShift = value; }
        }

        /// <summary>
        /// Defaults to HashVersion.SHA256. The option is a byte cast to the enum.
        /// </summary>
        private HashVersion hashVersion;
        public HashVersion HashVersion
        {
            get { return hashVersion; }
            set { hashVersion = value; }
        }

        /// <summary>
        /// AllowEditStartedTasks, FullDayTargets and AllowInsertUnpaidBreakWhenNoOtherKeyHolders
        /// use the lenient "TRUE" comparison. The last one defaults to true, so any other text
        /// turns it off.
        /// </summary>
        private bool allowEditStartedTasks;
        public bool AllowEditStartedTasks
        {
            get { return allowEditStartedTasks; }
            set { allowEditStartedTasks = value; }
        }

        private bool fullDayTargets;
        public bool FullDayTargets
        {
            get { return fullDayTargets; }
            set { fullDayTargets = value; }
        }

        private bool allowInsertUnpaidBreakWhenNoOtherKeyHolders;
        public bool AllowInsertUnpaidBreakWhenNoOtherKeyHolders
        {
            get { return allowInsertUnpaidBreakWhenNoOtherKeyHolders; }
            set { allowInsertUnpaidBreakWhenNoOtherKeyHolders = value; }
        }

        /// <summary>
        /// The field is AAGWTDCompareToLY and the property is AAGWTDCompare. The option name
        /// matches the field, not the property. Defaults to true.
        /// </summary>
        private bool AAGWTDCompareToLY;
        public bool AAGWTDCompare
        {
            get { return AAGWTDCompareToLY; }
            set { AAGWTDCompareToLY = value; }
        }

        /// <summary>
        /// Defaults to 10. Its option is assigned through the property, which has the same effect
        /// as writing the field.
        /// </summary>
        private int storeAuditScoreMax;
        public int StoreAuditScoreMax
        {
            get { return storeAuditScoreMax; }
            set { storeAuditScoreMax = value; }
        }

        /// <summary>
        /// Starts as an empty array rather than null, so Length is 0 when no week days were
        /// configured.
        /// </summary>
        private byte[] weekDays;
        public byte[] WeekDays
        {
            get { return weekDays; }
            set { weekDays = value; }
        }

        /// <summary>
        /// Defaults to 60 and is replaced through Int32.Parse.
        /// </summary>
        private int contractManagementTieredOverHoursMaxValue;
        public int ContractManagementTieredOverHoursMaxValue
        {
            get { return contractManagementTieredOverHoursMaxValue; }
            set { contractManagementTieredOverHoursMaxValue = value; }
        }

        /// <summary>
        /// PremiumEligibility, StatEligibility, TOILEligibility, LMEALEligibility and OTEligibility
        /// default to their Individually member. Each option is read as a byte and cast to the
        /// enum.
        /// </summary>
        private PremiumEligibility premiumEligibility;
        public PremiumEligibility PremiumEligibility
        {
            get { return premiumEligibility; }
            set { premiumEligibility = value; }
        }

        private StatEligibility statEligibility;
        public StatEligibility StatEligibility
        {
            get { return statEligibility; }
            set { statEligibility = value; }
        }

        private bool enableAutoScheduleCentral;
        public bool EnableAutoScheduleCentral
        {
            get { return enableAutoScheduleCentral; }
            set { enableAutoScheduleCentral = value; }
        }

        /// <summary>
        /// Defaults to true, so the default vacations report stays selected unless the option says
        /// "false".
        /// </summary>
        private bool useDefaultVacationsReport;
        public bool UseDefaultVacationsReport
        {
            get { return useDefaultVacationsReport; }
            set { useDefaultVacationsReport = value; }
        }

        /// <summary>
        /// Defaults to false. A null option value also gives false instead of throwing, while other
        /// text goes through Boolean.Parse.
        /// </summary>
        private bool eCom;
        public bool ECom
        {
            get { return eCom; }
            set { eCom = value; }
        }

        /// <summary>
        /// Has no access modifier, which makes it private within the class like the other fields.
        /// Defaults to -1, and a null option value restores -1.
        /// </summary>
        double maxDistance;
        public double MaxDistance
        {
            get { return maxDistance; }
            set { maxDistance = value; }
        }

        /// <summary>
        /// Not assigned by the constructor, so it is false until its option arrives through
        /// Boolean.Parse.
        /// </summary>
        private bool passwordResetEnabled;
        public bool PasswordResetEnabled
        {
            get { return passwordResetEnabled; }
            set { passwordResetEnabled = value; }
        }

        /// <summary>
        /// Defaults to 0. The parser never leaves it negative.
        /// </summary>
        private short timeOffRequestLockDays;
        public short TimeOffRequestLockDays
        {
            get { return timeOffRequestLockDays; }
            set { timeOffRequestLockDays = value; }
        }
        /// <summary>
        /// Starts as an empty string. The option text is stored as given, null included.
        /// </summary>
        private string essVisibleTabs;
        public string ESSVisibleTabs
        {
            get { return essVisibleTabs; }
            set { essVisibleTabs = value; }
        }

        /// <summary>
        /// Defaults to 0. Convert.ToByte turns a null option into 0 and throws an OverflowException
        /// above 255.
        /// </summary>
        private byte maxShiftExchangesPerWeekPerStore;
        public byte MaxShiftExchangesPerWeekPerStore
        {
            get { return maxShiftExchangesPerWeekPerStore; }
            set { maxShiftExchangesPerWeekPerStore = value; }
        }

        /// <summary>
        /// Defaults to 60 and is a byte.
        /// </summary>
        private byte autoScheduleMinDistanceBetweenPBandUB;
        public byte AutoScheduleMinDistanceBetweenPBandUB
        {
            get { return autoScheduleMinDistanceBetweenPBandUB; }
            set { autoScheduleMinDistanceBetweenPBandUB = value; }
        }

        private bool showPayRateInEmployeeReports;
        public bool ShowPayRateInEmployeeReports
        {
            get { return showPayRateInEmployeeReports; }
            set { showPayRateInEmployeeReports = value; }
        }

        /// <summary>
        /// Defaults to false. A null option keeps it false instead of throwing.
        /// </summary>
        private bool ignoreBalancesForPTO;
        public bool IgnoreBalancesForPTO
        {
            get { return ignoreBalancesForPTO; }
            set { ignoreBalancesForPTO = value; }
        }

        private TOILEligibility toilEligibility;
        public TOILEligibility TOILEligibility
        {
            get { return toilEligibility; }
            set { toilEligibility = value; }
        }

        /// <summary>
        /// Defaults to false. Convert.ToBoolean maps null to false but still throws on text such as
        /// "1".
        /// </summary>
        private bool timeOffRequestInUnits;
        public bool TimeOffRequestInUnits
        {
            get { return timeOffRequestInUnits; }
            set { timeOffRequestInUnits = value; }
        }

        /// <summary>
        /// Defaults to 0. A null option keeps it 0, and other text goes through Convert.ToInt16.
        /// </summary>
        private short maxTOILCap;
        public short MaxTOILCap
        {
            get { return maxTOILCap; }
            set { maxTOILCap = value; }
        }

        /// <summary>
        /// Starts as an empty string. A null option leaves the current value, and other text is
        /// stored trimmed.
        /// </summary>
        private string timeOffRequestFiltering;
        public string TimeOffRequestFiltering
        {
            get { return timeOffRequestFiltering; }
            set { timeOffRequestFiltering = value; }
        }

        private bool showTimeOffRequestMessage;
        public bool ShowTimeOffRequestMessage
        {
            get { return showTimeOffRequestMessage; }
            set { showTimeOffRequestMessage = value; }
        }

        /// <summary>
        /// HelpArticlesEnabled and ShowCustomRecommendedCoverage further down both default to true,
        /// and both are read with Convert.ToBoolean.
        /// </summary>
        private bool helpArticlesEnabled;
        public bool HelpArticlesEnabled
        {
            get { return helpArticlesEnabled; }
            set { helpArticlesEnabled = value; }
        }

        private string attachmentPathDirectory;
        public string AttachmentPathDirectory
        {
            get { return attachmentPathDirectory; }
            set { attachmentPathDirectory = value; }
        }

        private bool showCustomRecommendedCoverage;
        public bool ShowCustomRecommendedCoverage
        {
            get { return showCustomRecommendedCoverage; }
            set { showCustomRecommendedCoverage = value; }
        }

        /// <summary>
        /// Defaults to 0. Convert.ToInt32 maps a null option to 0, which is the same as the
        /// default.
        /// </summary>
        private int authenticationType;
        public int AuthenticationType
        {
            get { return authenticationType; }
            set { authenticationType = value; }
        }

        /// <summary>
        /// The authentication strings start as empty strings and are stored exactly as given, so a
        /// null option replaces the empty default with null.
        /// </summary>
        private string authenticationApplicationID;
        public string AuthenticationApplicationID
        {
            get { return authenticationApplicationID; }
            set { authenticationApplicationID = value; }
        }

        private string authenticationURL;
        public string AuthenticationURL
        {
            get { return authenticationURL; }
            set { authenticationURL = value; }
        }

        private string authenticationLanguageString;
        public string AuthenticationLanguageString
        {
            get { return authenticationLanguageString; }
            set { authenticationLanguageString = value; }
        }

        private string authenticationRedirectURL;
        public string AuthenticationRedirectURL
        {
            get { return authenticationRedirectURL; }
            set { authenticationRedirectURL = value; }
        }

        private string authenticationGraphURL;
        public string AuthenticationGraphURL
        {
            get { return authenticationGraphURL; }
            set { authenticationGraphURL = value; }
        }

        private bool excelTabs;
        public bool ExcelTabs
        {
            get { return excelTabs; }
            set { excelTabs = value; }
        }

        /// <summary>
        /// Defaults to false and is read with Convert.ToBoolean.
        /// </summary>
        private bool aAGManualSalesLeadership;
        public bool AAGManualSalesLeadership
        {
            get { return aAGManualSalesLeadership; }
            set { aAGManualSalesLeadership = value; }
        }

        /// <summary>
        /// Defaults to -1. Convert.ToInt32 maps a null option to 0, not -1, so a missing value and
        /// an unset option read differently.
        /// </summary>
        private int defaultSalesActivityID;
        public int DefaultSalesActivityID
        {
            get { return defaultSalesActivityID; }
            set { defaultSalesActivityID = value; }
        }

        /// <summary>
        /// MobileServicesURL, MobileServicesName and ClientPrefix start as empty strings and take
        /// the option text unchanged.
        /// </summary>
        private string mobileServicesURL;
        public string MobileServicesURL
        {
            get { return mobileServicesURL; }
            set { mobileServicesURL = value; }
        }

        private string mobileServicesName;
        public string MobileServicesName
        {
            get { return mobileServicesName; }
            set { mobileServicesName = value; }
        }

        private string clientPrefix;
        public string ClientPrefix
        {
            get { return clientPrefix; }
            set { clientPrefix = value; }
        }

        private string authenticationResourceAppID;
        public string AuthenticationResourceAppID
        {
            get { return authenticationResourceAppID; }
            set { authenticationResourceAppID = value; }
        }

        private string authenticationTenantID;
        public string AuthenticationTenantID
        {
            get { return authenticationTenantID; }
            set { authenticationTenantID = value; }
        }

        /// <summary>
        /// Defaults to 0 and is parsed with the invariant culture.
        /// </summary>
        private double shiftExchangeManagerExpirationHours;
        public double ShiftExchangeManagerExpirationHours
        {
            get { return shiftExchangeManagerExpirationHours; }
            set { shiftExchangeManagerExpirationHours = value; }
        }

        private bool acknowledgeScheduleBeforePosting;
        public bool AcknowledgeScheduleBeforePosting
        {
            get { return acknowledgeScheduleBeforePosting; }
            set { acknowledgeScheduleBeforePosting = value; }
        }

        private LMEALEligibility lmealEligibility;
        public LMEALEligibility LMEALEligibility
        {
            get { return lmealEligibility; }
            set { lmealEligibility = value; }
        }

        /// <summary>
        /// Defaults to false and is read with Convert.ToBoolean.
        /// </summary>
        private bool applyLMEALEligibility;
        public bool ApplyLMEALEligibility
        {
            get { return applyLMEALEligibility; }
            set { applyLMEALEligibility = value; }
        }

        /// <summary>
        /// Defaults to a comma, and the parser restores the comma for empty input, so this is never
        /// null or empty after parsing.
        /// </summary>
        private string payrollFileDelimiter;
        public string PayrollFileDelimiter
        {
            get { return payrollFileDelimiter; }
            set { payrollFileDelimiter = value; }
        }

        /// <summary>
        /// Defaults to 30, the same number as MinutesPerSlot, but it is a separate int field set by
        /// its own option.
        /// </summary>
        private int scheduleTimeSlot;
        public int ScheduleTimeSlot
        {
            get { return scheduleTimeSlot; }
            set { scheduleTimeSlot = value; }
        }

        private OTEligibility otEligibility;
        public OTEligibility OTEligibility
        {
            get { return otEligibility; }
            set { otEligibility = value; }
        }

        /// <summary>
        /// Defaults to false and is read with Convert.ToBoolean.
        /// </summary>
        private bool autoApproveShiftExchanges;
        public bool AutoApproveShiftExchanges
        {
            get { return autoApproveShiftExchanges; }
            set { autoApproveShiftExchanges = value; }
        }

        /// <summary>
        /// Set by the constructor to the machine's local zone. The option can replace it with
        /// another system zone.
        /// </summary>
        private TimeZoneInfo defaultTimeZone;
        public TimeZoneInfo DefaultTimeZone
        {
            get { return defaultTimeZone; }
            set { defaultTimeZone = value; }
        }

        private bool ignoreClosedHoursForApportioning;
        public bool IgnoreClosedHoursForApportioning
        {
            get { return ignoreClosedHoursForApportioning; }
            set { ignoreClosedHoursForApportioning = value; }
        }

        /// <summary>
        /// Defaults to false. Only the exact text "1" sets it to true.
        /// </summary>
        private bool useEmployeeSalesInReporting;
        public bool UseEmployeeSalesInReporting
        {
            get { return useEmployeeSalesInReporting; }
            set { useEmployeeSalesInReporting = value; }
        }
        
        /// <summary>
        /// Defaults to true and is read with Convert.ToBoolean, so a null option turns it off.
        /// </summary>
        private bool enableDropToUnassigned;
        public bool EnableDropToUnassigned
        {
            get { return enableDropToUnassigned; }
            set { enableDropToUnassigned = value; }
        }

        /// <summary>
        /// Defaults to VacationTypes.Hours. The option is a byte cast to the enum.
        /// </summary>
        private VacationTypes vacationType;
        public VacationTypes VacationType
        {
            get { return vacationType; }
            set { vacationType = value; }
        }

        /// <summary>
        /// AzureBlobConnection and BlobContainer default to null. Blank or whitespace-only option
        /// text maps back to null, so one null check covers both unset and blank.
        /// </summary>
        private string azureBlobConnection;
        public string AzureBlobConnection
        {
            get { return azureBlobConnection; }
            set { azureBlobConnection = value; }
        }

        private bool useBlobStorage;
        public bool UseBlobStorage
        {
            get { return useBlobStorage; }
            set { useBlobStorage = value; }
        }

        private string blobContainer;
        public string BlobContainer
        {
            get { return blobContainer; }
            set { blobContainer = value; }
        }

        /// <summary>
        /// GenerateNonSellingHoursUsingHistory is set to false by the constructor.
        /// HelpArticleServer is never assigned there, so it is null until its option arrives.
        /// </summary>
        public bool GenerateNonSellingHoursUsingHistory { get; set; }

        public string HelpArticleServer { get; set; }

        /// <summary>
        /// Fields not assigned here keep the C# defaults of 0, false, null or the enum's zero
        /// member, so the starting values below are not the whole picture.
        /// </summary>
        public SystemOptions()
        {
            this.employeeReportingTargetKPI = null;
            this.employeeReportingTargetKPI2 = null;
            this.employeeTargetKPIForESS = 1;
            // MinValue and MaxValue make the date window cover the full DateTime range until a
            // caller narrows it through the properties.
            this.startDate = DateTime.MinValue;
            this.endDate = DateTime.MaxValue;
            this.minutesPerSlot = 30;
            this.slotsPerSegment = 4;
            this.displayWeekEnding = true;
            this.displayCurrentSlot = false;
            this.dashboardUpdate = 30;
            this.dashboardOffset = 5;
            this.storeCoverageParameters = true;
            this.storesRunCoverage = true;
            this.coveragePattern = null;
            this.powerHoursKPI = null;
            this.taPath = null;
            this.defaultTargetApportioningWeeks = 0;
            this.minimumSelectedWeeksForApportioning = 0;
            this.rankOnStoreGroup = 0;
            this.dashboardCurrentSlot = false;
            this.employeeFieldsToShowInMain = null;
            this.showRankingReport = false;
            this.showFlashSalesReport = false;
            this.showEmployeesInStatistics = false;
            this.showLastUpdate = false;
            this.showTA = false;
            this.enableSoftTask = false;
            this.softAddLanguages = string.Empty;
            this.saveViewWithLayout = false;
            this.recommendedCoverageStartThreshold = 0;
            this.recommendedCoverageEndThreshold = 0;
            this.defaultRecommenderThresholdSlotValue = 2;
            this.payrollCompanyID = null;
            this.payrollFileDirectory = null;
            this.payrollFileName = null;
            this.payrollFormat = 1;
            this.minSecurityLevelForAutoReconciliation = 3;
            this.showWeather = false;
            this.showCelsius = true;
            this.week53Alternative = 52;
            this.seasonalComparisonTolerance = 0;
            this.enableAutoSchedule = false;
            this.showGauges = false;
            this.exportUnicodeCSV = false;
            this.showStorePerformance = false;
            this.tAStoresToLock = null;
            this.minStoreCodeLength = 0;
            this.autoGenerateOpenClose = false;
            this.enableZonePremiums = true;
            this.enableDataIntegrity = true;
            this.showActualHours = false;
            // 255 is the top of the byte range for this field.
            this.maxBreaksPerShift = 255;
            this.isInternal = false;
            this.scheduleStatsWeeks = 1;
            this.allowEqualBorrowing = false;
            this.payrollExportStores = null;
            this.calendarDashboard = false;
            this.dashboardCompStoresOnly = false;
            this.dashboardYesterday = false;
            this.taFormat = 1;
            this.businessDayStart = 0;
            this.statisticsSegments = false;
            // -1 is also the value several parsers restore for missing input, such as
            // MaxActivitiesPerShift and MaxDistance.
            this.reforecastSPHMultiplier = -1;
            this.tAUseEmployeeStatusForAutoReconciliation = false;
            this.enableSalesLeadership = false;
            this.enableHourlyReadReport = false;
            this.showTPLH = false;
            this.negativeReforecastFactorHours = -1;
            this.negativeReforecastFactorSales = -1;
            this.negativeReforecastSPHMultiplier = -1;
            this.displayPremiumsPayrollReports = PremiumReportTypes.None;
            this.treatPaidBreakAsRegularActivity = false;
            this.useZonesForTAOptions = false;
            this.alternateMinutesPerSlot = null;
            this.useExtraCheckBoxValueForColouring = false;
            this.extraCheckBoxColour = null;
            this.firstDayOfWeek = DayOfWeek.Sunday;
            this.defaultAvailabilityStart = 420;
            this.defaultAvailabilityEnd = 1320;
            this.enableHourlyReadReport = false;
            this.uncheckGenerateSFL = true;
            this.idealShiftLength = null;
            this.passwordCanContainUserName = true;
            this.dashboardDefaultView = 1;
            this.autoScheduleBreaksThreshold = 60;
            this.calendarBusinessStartDate = null;
            this.uncheckGenerateNS = false;
            this.maxActivitiesPerShift = -1;
            // Cast-free default. The HashVersion option replaces it with whatever enum value its
            // byte converts to.
            this.hashVersion = HashVersion.SHA256;
            this.allowEditStartedTasks = false;
            this.fullDayTargets = false;
            this.allowInsertUnpaidBreakWhenNoOtherKeyHolders = true;
            this.AAGWTDCompareToLY = true;
            this.storeAuditScoreMax = 10;
            // An empty array, not null, so code can take Length or loop over it without a null
            // check.
            this.weekDays = new byte[] { };
            this.contractManagementTieredOverHoursMaxValue = 60;
            this.premiumEligibility = PremiumEligibility.Individually;
            this.statEligibility = StatEligibility.Individually;
            this.enableAutoScheduleCentral = false;
            this.useDefaultVacationsReport = true;
            this.eCom = false;
            this.maxDistance = -1;
            this.essVisibleTabs = "";
            this.timeOffRequestLockDays = 0;
            this.maxShiftExchangesPerWeekPerStore = 0;
            this.autoScheduleMinDistanceBetweenPBandUB = 60;
            this.showPayRateInEmployeeReports = false;
            this.ignoreBalancesForPTO = false;
            this.toilEligibility = TOILEligibility.Individually;
            this.timeOffRequestInUnits = false;
            this.maxTOILCap = 0;
            this.timeOffRequestFiltering = string.Empty;
            this.attachmentPathDirectory = string.Empty;
            this.showTimeOffRequestMessage = false;
            this.helpArticlesEnabled = true;
            this.showCustomRecommendedCoverage = true;
            this.authenticationType = 0;
            this.authenticationApplicationID = "";
            this.authenticationURL = "";
            this.authenticationLanguageString = "";
            this.authenticationRedirectURL = "";
            this.authenticationGraphURL = "";
            this.excelTabs = false;
            this.aAGManualSalesLeadership = false;
            this.defaultSalesActivityID = -1;
            this.mobileServicesURL = "";
            this.mobileServicesName = "";
            this.clientPrefix = "";
            this.authenticationResourceAppID = "";
            this.authenticationTenantID = "";
            this.ShiftExchangeManagerExpirationHours = 0;
            this.AcknowledgeScheduleBeforePosting = false;
            this.lmealEligibility = LMEALEligibility.Individually;
            this.applyLMEALEligibility = false;
            // The parser restores this same delimiter for empty input, so the default and the
            // fallback agree.
            this.payrollFileDelimiter = ",";
            this.scheduleTimeSlot = 30;
            this.otEligibility = OTEligibility.Individually;
            this.autoApproveShiftExchanges = false;
            // FindSystemTimeZoneById resolves the local zone's id against the system zone list. If
            // the id is not found there, it throws TimeZoneNotFoundException, and the constructor
            // fails with it.
            this.defaultTimeZone = TimeZoneInfo.FindSystemTimeZoneById(TimeZoneInfo.Local.Id);
            this.ignoreClosedHoursForApportioning = false;
            this.useEmployeeSalesInReporting = false;
            this.enableDropToUnassigned = true;
            this.vacationType = VacationTypes.Hours;
            this.azureBlobConnection = null;
            this.useBlobStorage = false;
            this.BlobContainer = null;
            this.GenerateNonSellingHoursUsingHistory = false;
        }

        /// <summary>
        /// Each case parses before it assigns, so a conversion that throws leaves the target field
        /// at its previous value and the exception passes to the caller. Input handling varies by
        /// case: Boolean.Parse and the Parse methods reject null and malformed text, the Convert
        /// methods map null to 0 or false, and the ToUpper comparisons turn unknown text into
        /// false.
        /// </summary>
        public void AddSystemOption(string systemOption, string value)
        {
            // A C# string switch compares ordinally, so "minutesperslot" does not match
            // "MinutesPerSlot" and is silently ignored.
            switch (systemOption)
            {
                case "MinutesPerSlot":
                    // Byte.Parse uses the current culture and allows surrounding spaces. For
                    // example, " 15 " gives 15, while "256" throws an OverflowException.
                    this.minutesPerSlot = Byte.Parse(value);
                    break;
                case "SlotsPerSegment":
                    this.slotsPerSegment = Byte.Parse(value);
                    break;
                case "DisplayWeekEnding":
                    this.displayWeekEnding = Boolean.Parse(value);
                    break;
                case "DisplayCurrentSlot":
                    this.displayCurrentSlot = Boolean.Parse(value);
                    break;
                case "DashboardUpdate":
                    this.dashboardUpdate = Byte.Parse(value);
                    break;
                case "DashboardOffset":
                    this.dashboardOffset = Byte.Parse(value);
                    break;
                case "StoreCoverageParameters":
                    this.storeCoverageParameters = Boolean.Parse(value);
                    break;
                case "StoresRunCoverage":
                    this.storesRunCoverage = Boolean.Parse(value);
                    break;
                case "CoveragePattern":
                    // IsNullOrEmpty maps both null and "" to null, but a value of spaces is kept
                    // as is.
                    this.coveragePattern = String.IsNullOrEmpty(value) ? null : value;
                    break;
                case "PowerHoursKPI":
                    this.powerHoursKPI = String.IsNullOrEmpty(value) ? null : value;
                    break;
                case "TAPath":
                    this.taPath = String.IsNullOrEmpty(value) ? null : value;
                    break;
                case "DefaultTargetApportioningWeeks":
                    this.defaultTargetApportioningWeeks = Byte.Parse(value);
                    break;
                case "MinimumSelectedWeeksForApportioning":
                    this.minimumSelectedWeeksForApportioning = Byte.Parse(value);
                    break;
                case "RankOnStoreGroup":
                    this.rankOnStoreGroup = Int32.Parse(value);
                    break;
                case "DashboardCurrentSlot":
                    this.dashboardCurrentSlot = Boolean.Parse(value);
                    break;
                case "EmployeeFieldsToShowInMain":
                    // Splits on commas and trims each item, so "3, 5,8" becomes {3, 5, 8}. An
                    // empty value yields a single empty item, and Convert.ToInt32 throws a
                    // FormatException on it. A null value throws a NullReferenceException at
                    // Split.
                    string[] employeeFields = value.Split(',');
                    int[] employeeFieldsToShowInMain = new int[employeeFields.Length];
                    for (int i = 0; i < employeeFields.Length; i++)
                        employeeFieldsToShowInMain[i] = Convert.ToInt32(employeeFields[i].Trim());
                    this.employeeFieldsToShowInMain = employeeFieldsToShowInMain;
                    break;
                case "ShowRankingReport":
                    // The upper-case comparison accepts "true", "True" or "TRUE" and maps any
                    // other text, such as "1", to false. A null value throws at ToUpper.
                    this.showRankingReport = (value.ToUpper() == "TRUE");
                    break;
                case "ShowFlashSalesReport":
                    this.showFlashSalesReport = (value.ToUpper() == "TRUE");
                    break;
                case "ShowEmployeesInStatistics":
                    this.showEmployeesInStatistics = (value.ToUpper() == "TRUE");
                    break;
                case "TAScheduleLockDay":
                    // Convert.ToInt16 maps null to 0, and the cast does not check that the number
                    // names a defined enum member.
                    this.scheduleLockDay = (ScheduleLockDay)Convert.ToInt16(value);
                    break;
                case "TAExtendSide":
                    // Only text that upper-cases to "RIGHT" selects Side.Right. Everything else,
                    // including an empty string, selects Side.Left. A null value throws at
                    // ToUpperInvariant.
                    if (value.ToUpperInvariant() == "RIGHT")
                        this.taExtendSide = Side.Right;
                    else
                        this.taExtendSide = Side.Left;
                    break;
                case "ShowLastUpdate":
                    this.showLastUpdate = (value.ToUpper() == "TRUE");
                    break;
                case "ShowTA":
                    this.showTA = (value.ToUpper() == "TRUE");
                    break;
                case "EnableSoftTask":
                    this.enableSoftTask = Boolean.Parse(value);
                    break;
                case "SoftAddLanguages":
                    this.softAddLanguages = value;
                    break;
                case "SaveViewWithLayout":
                    this.saveViewWithLayout = Boolean.Parse(value);
                    break;
                case "RecommendedCoverageStartThreshold":
                    this.recommendedCoverageStartThreshold = Byte.Parse(value);
                    break;
                case "RecommendedCoverageEndThreshold":
                    this.recommendedCoverageEndThreshold = Byte.Parse(value);
                    break;
                case "DefaultRecommenderThresholdSlotValue":
                    this.defaultRecommenderThresholdSlotValue = Byte.Parse(value);
                    break;
                case "PayrollFileDirectory":
                    this.payrollFileDirectory = String.IsNullOrEmpty(value) ? null : value;
                    break;
                case "PayrollFileName":
                    this.payrollFileName = String.IsNullOrEmpty(value) ? null : value;
                    break;
                case "PayrollCompanyID":
                    this.payrollCompanyID = String.IsNullOrEmpty(value) ? null : value;
                    break;
                case "PayrollFormat":
                    int payrollFormat = 0;
                    // TryParse returns false on null, empty or out-of-range text instead of
                    // throwing, and the else branch then restores the constructor default of 1.
                    // For example, "abc" gives 1 and "3" gives 3.
                    if (Int32.TryParse(value, out payrollFormat))
                    {
                        this.payrollFormat = payrollFormat;
                    }
                    else
                    {
                        this.payrollFormat = 1;
                    }
                    break;
                case "MinSecurityLevelForAutoReconciliation":
                    this.minSecurityLevelForAutoReconciliation = Byte.Parse(value);
                    break;
                case "ShowWeather":
                    this.showWeather = Boolean.Parse(value);
                    break;
                case "ShowCelsius":
                    this.showCelsius = Boolean.Parse(value);
                    break;
                case "Week53Alternative":
                    this.week53Alternative = Byte.Parse(value);
                    break;
                case "ReforecastFactorHours":
                    // The invariant culture reads "1.25" as 1.25. Because the invariant group
                    // separator is a comma and Double.Parse allows group separators, "1,25" is
                    // read as 125.
                    this.reforecastFactorHours = Double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case "ReforecastFactorSales":
                    this.reforecastFactorSales = Double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case "NonSellPlanning":
                    // The value is stored upper-cased, so later comparisons see "ABC" for input
                    // "abc". A null value throws at ToUpper.
                    this.nonSellPlanning = value.ToUpper();
                    break;
                case "TAShowRemoveShift":
                    this.taShowRemoveShift = (value.ToUpper() == "TRUE");
                    break;
                case "SeasonalComparisonTolerance":
                    // Decimal.Parse with the invariant culture expects a dot as the decimal
                    // separator. It also treats commas as group separators, so "0,5" is read as 5.
                    this.seasonalComparisonTolerance = Decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case "ScheduleCompliance":
                    // Only text that upper-cases to "ON" gives true. "true", "1" and "off" all
                    // give false.
                    this.scheduleCompliance = (value.ToUpper() == "ON");
                    break;
                case "EnableAutoSchedule":
                    this.enableAutoSchedule = (value.ToUpper() == "TRUE");
                    break;
                case "SegmentAccountabilityFirstLeaderOnly":
                    // An exact string match, so "1" gives true and " 1", "true" or null give false
                    // without throwing.
                    this.segmentAccountabilityFirstLeaderOnly = (value == "1");
                    break;
                case "ShowGauges":
                    this.showGauges = (value.ToUpper() == "TRUE");
                    break;
                case "ExportUnicodeCSV":
                    this.exportUnicodeCSV = Boolean.Parse(value);
                    break;
                case "ShowStorePerformance":
                    this.showStorePerformance = Boolean.Parse(value);
                    break;
                case "TAStoresToLock":
                    // A "*" value returns before parsing, which leaves any previously stored list
                    // in place and otherwise keeps the field null.
                    if (value == "*")
                        break;
                    // Parsed like EmployeeFieldsToShowInMain: "12, 40" becomes {12, 40}, and an
                    // empty item throws a FormatException before the field is replaced.
                    string[] storesToLock = value.Split(',');
                    int[] tAStoresToLock = new int[storesToLock.Length];
                    for (int i = 0; i < storesToLock.Length; i++)
                        tAStoresToLock[i] = Convert.ToInt32(storesToLock[i].Trim());
                    this.tAStoresToLock = tAStoresToLock;
                    break;
                case "MinStoreCodeLength":
                    this.minStoreCodeLength = Int32.Parse(value);
                    break;
                case "AutoGenerateOpenClose":
                    this.autoGenerateOpenClose = Boolean.Parse(value);
                    break;
                case "EnableZonePremiums":
                    this.enableZonePremiums = (value.ToUpper() == "TRUE");
                    break;
                case "EnableDataIntegrity":
                    this.enableDataIntegrity = (value.ToUpper() == "TRUE");
                    break;
                case "MinPasswordLength":
                    this.minPasswordLength = Int32.Parse(value);
                    break;
                case "ForcePasswordDigits":
                    this.forcePasswordDigits = Boolean.Parse(value);
                    break;
                case "ForcePasswordSymbols":
                    this.forcePasswordSymbols = Boolean.Parse(value);
                    break;
                case "EnhancedSecurity":
                    this.enhancedSecurity = (value.ToUpper() == "ON");
                    break;
                case "ShowActualHours":
                    this.showActualHours = Boolean.Parse(value);
                    break;
                case "MaxBreaksPerShift":
                    this.maxBreaksPerShift = Byte.Parse(value);
                    break;
                case "IsInternal":
                    this.isInternal = Boolean.Parse(value);
                    break;
                case "ScheduleStatsWeeks":
                    this.scheduleStatsWeeks = Int32.Parse(value);
                    break;
                case "AllowEqualBorrowing":
                    this.allowEqualBorrowing = Boolean.Parse(value);
                    break;
                case "PayrollExportStores":
                    // Same "*" shortcut as TAStoresToLock. The field keeps whatever it held
                    // before.
                    if (value == "*")
                        break;
                    string[] storesToCheck = value.Split(',');
                    int[] payrollExportStores = new int[storesToCheck.Length];
                    for (int i = 0; i < storesToCheck.Length; i++)
                        payrollExportStores[i] = Convert.ToInt32(storesToCheck[i].Trim());
                    this.payrollExportStores = payrollExportStores;
                    break;
                case "CalendarDashboard":
                    this.calendarDashboard = Boolean.Parse(value);
                    break;
                case "AddUnassignedShiftsToTotals":
                    this.addUnassignedShiftsToTotals = Boolean.Parse(value);
                    break;
                case "DashboardCompStoresOnly":
                    this.dashboardCompStoresOnly = Boolean.Parse(value);
                    break;
                case "DashboardYesterday":
                    this.dashboardYesterday = Boolean.Parse(value);
                    break;
                case "TAFormat":
                    int taFormat = 0;
                    // Same fallback as PayrollFormat: unreadable text gives 1 and no exception.
                    if (Int32.TryParse(value, out taFormat))
                    {
                        this.taFormat = taFormat;
                    }
                    else
                    {
                        this.taFormat = 1;
                    }
                    break;
                case "BusinessDayStart":
                    // Int16.Parse throws on text outside the short range, for example "40000".
                    this.businessDayStart = Int16.Parse(value);
                    break;
                case "StatisticsSegments":
                    this.statisticsSegments = Boolean.Parse(value);
                    break;
                case "ReforecastSPHMultiplier":
                    // Parsed with the invariant culture like the other reforecast values, so a
                    // negative setting is written as "-1".
                    this.reforecastSPHMultiplier = Double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case "EnableSalesLeadership":
                    this.enableSalesLeadership = Boolean.Parse(value);
                    break;
                case "ShowTPLH":
                    this.showTPLH = Boolean.Parse(value);
                    break;
                case "TAUseEmployeeStatusForAutoReconciliation":
                    this.tAUseEmployeeStatusForAutoReconciliation = Boolean.Parse(value);
                    break;
                case "NegativeReforecastFactorHours":
                    this.negativeReforecastFactorHours = Double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case "NegativeReforecastFactorSales":
                    this.negativeReforecastFactorSales = Double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case "NegativeReforecastSPHMultiplier":
                    this.negativeReforecastSPHMultiplier = Double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case "DisplayPremiumsPayrollReports":
                    // Any integer that fits in a short is accepted and cast without checking that
                    // it names a PremiumReportTypes member.
                    this.displayPremiumsPayrollReports = (PremiumReportTypes)Convert.ToInt16(value);
                    break;
                case "TreatPaidBreakAsRegularActivity":
                    this.treatPaidBreakAsRegularActivity = Boolean.Parse(value);
                    break;
                case "UseZonesForTAOptions":
                    this.useZonesForTAOptions = Boolean.Parse(value);
                    break;
                case "TAShowPaidBreak":
                    this.tAShowPaidBreak = Boolean.Parse(value);
                    break;
                case "TARounding":
                    this.tARounding = Int32.Parse(value);
                    break;
                case "TAIncreasingRound":
                    this.tAIncreasingRound = Boolean.Parse(value);
                    break;
                case "AlternateMinutesPerSlot":
                    byte alternateSlotValue;
                    // byte.TryParse fails quietly on out-of-range text, so "15" stores 15 while
                    // "300", "" or null store null instead of throwing.
                    if (!String.IsNullOrEmpty(value) && byte.TryParse(value, out alternateSlotValue))
                        this.alternateMinutesPerSlot = alternateSlotValue;
                    else
                        this.alternateMinutesPerSlot = null;
                    break;
                case "UseExtraCheckBoxValueForColouring":
                    this.useExtraCheckBoxValueForColouring = Boolean.Parse(value);
                    break;
                case "ExtraCheckBoxColour":
                    this.extraCheckBoxColour = String.IsNullOrEmpty(value) ? null : value;
                    break;
                case "DefaultAvailabilityStart":
                    this.defaultAvailabilityStart = Int16.Parse(value);
                    break;
                case "DefaultAvailabilityEnd":
                    this.defaultAvailabilityEnd = Int16.Parse(value);
                    break;
                case "VideoDownloadStart":
                    this.videoDownloadStart = Int16.Parse(value);
                    break;
                case "VideoDownloadEnd":
                    this.videoDownloadEnd = Int16.Parse(value);
                    break;
                case "VideoURL":
                    // The URL is trimmed before it is stored, so "  x  " becomes "x". A null value
                    // throws at Trim.
                    this.videoURL = value.Trim();
                    break;
                case "EmployeeReportingTargetKPI":
                    this.employeeReportingTargetKPI = String.IsNullOrEmpty(value) ? null : value;
                    break;
                case "EmployeeReportingTargetKPI2":
                    this.employeeReportingTargetKPI2 = String.IsNullOrEmpty(value) ? null : value;
                    break;
                case "EmployeeTargetKPIForESS":
                    this.employeeTargetKPIForESS = Int32.Parse(value);
                    break;
                case "EnableHourlyReadReport":
                    enableHourlyReadReport = Boolean.Parse(value);
                    break;
                case "UncheckGenerateSFL":
                    this.uncheckGenerateSFL = Boolean.Parse(value);
                    break;
                case "IdealShiftLength":
                    double idealShiftLength;
                    // NumberStyles.Number with the invariant culture accepts "7.5" as 7.5 and
                    // "1,000" as 1000. Empty or unreadable text stores null instead of throwing.
                    if (!string.IsNullOrEmpty(value) && double.TryParse(value, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out idealShiftLength))
                        this.idealShiftLength = idealShiftLength;
                    else
                        this.idealShiftLength = null;
                    break;
                case "PasswordCanContainUserName":
                    passwordCanContainUserName = Boolean.Parse(value);
                    break;
                case "ManagerSalesActivityID":
                    // An empty or null value gives -1. Any other text must be a valid Int32, or
                    // Int32.Parse throws.
                    managerSalesActivityID = string.IsNullOrEmpty(value) ? -1 : Int32.Parse(value);
                    break;
                case "ActivitiesIDsForConversionToManagerSales":
                    // Parsed like the other comma lists, so "4,7" becomes {4, 7}. This option has
                    // no "*" shortcut.
                    string[] activityIDs = value.Split(',');
                    int[] activitiesIDsForConversionToManagerSales = new int[activityIDs.Length];
                    for (int i = 0; i < activityIDs.Length; i++)
                        activitiesIDsForConversionToManagerSales[i] = Convert.ToInt32(activityIDs[i].Trim());
                    this.activitiesIDsForConversionToManagerSales = activitiesIDsForConversionToManagerSales;
                    break;
                case "DashboardDefaultView":
                    this.dashboardDefaultView = Byte.Parse(value);
                    break;
                case "AutoScheduleBreaksThreshold":
                    this.autoScheduleBreaksThreshold = Int32.Parse(value);
                    break;
                case "CalendarBusinessStartDate":
                    this.calendarBusinessStartDate = string.IsNullOrEmpty(value) ? null : value;
                    break;
                case "UncheckGenerateNS":
                    this.uncheckGenerateNS = Boolean.Parse(value);
                    break;
                case "MaxActivitiesPerShift":
                    short maxActivitiesPerShift;
                    // Parsing as a short means "40000" fails TryParse and falls back to -1, even
                    // though the field is an int. "12" is stored as 12.
                    if (!string.IsNullOrEmpty(value) && short.TryParse(value, out maxActivitiesPerShift))
                        this.maxActivitiesPerShift = maxActivitiesPerShift;
                    else
                        this.maxActivitiesPerShift = -1;
                    break;
                case "HashVersion":
                    // Convert.ToByte maps null to 0 and throws on values above 255. The cast does
                    // not check that the number is a defined HashVersion.
                    this.hashVersion = (HashVersion)Convert.ToByte(value);
                    break;
                case "AllowEditStartedTasks":
                    this.allowEditStartedTasks = (value.ToUpper() == "TRUE");
                    break;
                case "FullDayTargets":
                    this.fullDayTargets = (value.ToUpper() == "TRUE");
                    break;
                case "AllowInsertUnpaidBreakWhenNoOtherKeyHolders":
                    this.allowInsertUnpaidBreakWhenNoOtherKeyHolders = (value.ToUpper() == "TRUE");
                    break;
                case "AAGWTDCompareToLY":
                    // The case label uses the field name AAGWTDCompareToLY, not the property name
                    // AAGWTDCompare, so the stored option must use this spelling.
                    this.AAGWTDCompareToLY = Boolean.Parse(value);
                    break;
                case "StoreAuditScoreMax":
                    this.StoreAuditScoreMax = Int32.Parse(value);
                    break;
                case "WeekDays":
                    // Each comma-separated item must be a byte. For example, "1, 3,5" gives {1, 3,
                    // 5}, and "7,300" throws an OverflowException before the array is stored.
                    string[] daysArray = value.Split(',');
                    byte[] days = new byte[daysArray.Length];
                    for (var d = 0; d < days.Length; d++)
                    {
                        days[d] = Convert.ToByte(daysArray[d].Trim());
                    }
                    this.weekDays = days;
                    break;
                case "ContractManagementTieredOverHoursMaxValue":
                    this.ContractManagementTieredOverHoursMaxValue = Int32.Parse(value);
                    break;
                case "PremiumEligibility":
                    // Convert.ToByte maps a null value to 0, so a missing value gives the enum
                    // member whose value is 0.
                    this.premiumEligibility = (PremiumEligibility)Convert.ToByte(value);
                    break;
                case "StatEligibility":
                    this.statEligibility = (StatEligibility)Convert.ToByte(value);
                    break;
                case "EnableAutoScheduleCentral":
                    this.enableAutoScheduleCentral = Boolean.Parse(value);
                    break;
                case "UseDefaultVacationsReport":
                    this.useDefaultVacationsReport = Boolean.Parse(value);
                    break;
                case "ECom":
                    // The null check gives false for a missing value. Any other text still goes
                    // through the strict Boolean.Parse.
                    if(value != null)
                        this.eCom = Boolean.Parse(value);
                    else
                        this.eCom = false;
                    break;
                case "MaxDistance":
                    if (value != null)
                        maxDistance = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
                    else
                        maxDistance = -1;
                    break;
                case "PasswordResetEnabled":
                    this.passwordResetEnabled = Boolean.Parse(value);
                    break;
                case "ESSVisibleTabs":
                    this.essVisibleTabs = value;
                    break;
                case "TimeOffRequestLockDays":
                    // Negative text is accepted by short.Parse and then clamped, so "-3" stores 0
                    // and "5" stores 5.
                    this.timeOffRequestLockDays = short.Parse(value);
                    if (this.timeOffRequestLockDays < 0)
                        this.timeOffRequestLockDays = 0;
                    break;
                case "MaxShiftExchangesPerWeekPerStore":
                    // Convert.ToByte maps null to 0 and throws above 255.
                    this.maxShiftExchangesPerWeekPerStore = Convert.ToByte(value);
                    break;
                case "AutoScheduleMinDistanceBetweenPBandUB":
                    this.autoScheduleMinDistanceBetweenPBandUB = Convert.ToByte(value);
                    break;
                case "ShowPayRateInEmployeeReports":
                    this.showPayRateInEmployeeReports = Boolean.Parse(value);
                    break;
                case "IgnoreBalancesForPTO":
                    if (value != null)
                        this.ignoreBalancesForPTO = Boolean.Parse(value);
                    else
                        this.ignoreBalancesForPTO = false;
                    break;
                case "TOILEligibility":
                    this.toilEligibility = (TOILEligibility)Convert.ToByte(value);
                    break;
                case "TimeOffRequestInUnits":
                    // Convert.ToBoolean maps null to false but throws a FormatException on "1" or
                    // "yes".
                    this.timeOffRequestInUnits = Convert.ToBoolean(value);
                    break;
                case "MaxTOILCap":
                    if (value != null)
                        this.maxTOILCap = Convert.ToInt16(value);
                    else
                        this.maxTOILCap = 0;
                    break;
                case "TimeOffRequestFiltering":
                    // A null value leaves the current filter unchanged rather than clearing it.
                    // Other text is stored trimmed.
                    if (value == null)
                        break;
                    else
                        this.timeOffRequestFiltering = value.Trim();
                    break;
                case "AttachmentPathDirectory":
                    if (value == null)
                        break;
                    else
                        this.attachmentPathDirectory = value.Trim();
                    break;
                case "ShowTimeOffRequestMessage":
                    this.showTimeOffRequestMessage = Convert.ToBoolean(value);
                    break;
                case "HelpArticlesEnabled":
                    this.HelpArticlesEnabled = Convert.ToBoolean(value);
                    break;
                case "ShowCustomRecommendedCoverage":
                    this.ShowCustomRecommendedCoverage = Convert.ToBoolean(value);
                    break;
                case "AuthenticationType":
                    // Convert.ToInt32 maps null to 0, which matches the constructor default.
                    this.AuthenticationType = Convert.ToInt32(value);
                    break;
                case "AuthenticationApplicationID":
                    // The authentication strings are stored exactly as given, with no trimming and
                    // no empty-to-null mapping.
                    this.AuthenticationApplicationID = value;
                    break;
                case "AuthenticationURL":
                    this.AuthenticationURL = value;
                    break;
                case "AuthenticationLanguageString":
                    this.AuthenticationLanguageString = value;
                    break;
                case "AuthenticationRedirectURL":
                    this.AuthenticationRedirectURL = value;
                    break;
                case "AuthenticationGraphURL":
                    this.AuthenticationGraphURL = value;
                    break;
                case "ExcelTabs":
                    this.excelTabs = Boolean.Parse(value);
                    break;
                case "AAGManualSalesLeadership":
                    this.AAGManualSalesLeadership = Convert.ToBoolean(value);
                    break;
                case "DefaultSalesActivityID":
                    // Convert.ToInt32 maps null to 0, so a missing value replaces the -1 default
                    // with 0.
                    this.defaultSalesActivityID = Convert.ToInt32(value);
                    break;
                case "MobileServicesURL":
                    this.MobileServicesURL = value;
                    break;
                case "MobileServicesName":
                    this.MobileServicesName = value;
                    break;
                case "ClientPrefix":
                    this.ClientPrefix = value;
                    break;
                case "AuthenticationResourceAppID":
                    this.authenticationResourceAppID = value;
                    break;
                case "AuthenticationTenantID":
                    this.authenticationTenantID = value;
                    break;
                case "FirstDayOfWeek":
                    // The integer is cast straight to DayOfWeek, so "1" gives Monday. A number
                    // outside 0 through 6 is stored without complaint.
                    this.FirstDayOfWeek = (DayOfWeek)Convert.ToInt32(value);
                    break;
                case "ShiftExchangeManagerExpirationHours":
                    // The invariant culture is used, so a dot is the decimal separator on every
                    // server.
                    this.ShiftExchangeManagerExpirationHours = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
                    break;
                case "AcknowledgeScheduleBeforePosting":
                    this.AcknowledgeScheduleBeforePosting = Boolean.Parse(value);
                    break;
                case "LMEALEligibility":
                    this.lmealEligibility = (LMEALEligibility)Convert.ToByte(value);
                    break;
                case "ApplyLMEALEligibility":
                    this.applyLMEALEligibility = Convert.ToBoolean(value);
                    break;
                case "PayrollFileDelimiter":
                    // An empty or null delimiter falls back to a comma, so "" gives "," and ";"
                    // gives ";".
                    if (string.IsNullOrEmpty(value))
                        this.payrollFileDelimiter = ",";
                    else
                        this.payrollFileDelimiter = value;
                    break;
                case "ScheduleTimeSlot":
                    this.scheduleTimeSlot = Convert.ToInt32(value);
                    break;
                case "OTEligibility":
                    this.otEligibility = (OTEligibility)Convert.ToByte(value);
                    break;
                case "AutoApproveShiftExchanges":
                    this.autoApproveShiftExchanges = Convert.ToBoolean(value);
                    break;
                case "DefaultTimeZone":
                    // An empty value keeps the current zone. An id that is not found in the system
                    // zone list throws TimeZoneNotFoundException.
                    if (!string.IsNullOrEmpty(value))
                    {
                        this.defaultTimeZone = TimeZoneInfo.FindSystemTimeZoneById(value);
                    }
                    break;
                case "IgnoreClosedHoursForApportioning":
                    this.ignoreClosedHoursForApportioning = Convert.ToBoolean(value);
                    break;
                case "UseEmployeeSalesInReporting":
                    // Only the exact text "1" gives true. "true" gives false.
                    if (value == "1")
                        this.useEmployeeSalesInReporting = true;
                    else
                        this.useEmployeeSalesInReporting = false;
                    break;
                case "EnableDropToUnassigned":
                    this.enableDropToUnassigned = Convert.ToBoolean(value);
                    break;
                case "VacationType":
                    this.vacationType = (VacationTypes)Convert.ToByte(value);
                    break;
                case "AzureBlobConnection":
                    // IsNullOrWhiteSpace also catches values made only of spaces, unlike the
                    // IsNullOrEmpty checks used for the payroll strings.
                    if (string.IsNullOrWhiteSpace(value))
                        this.azureBlobConnection = null;
                    else
                        this.azureBlobConnection = value;
                    break;
                case "UseBlobStorage":
                    this.useBlobStorage = Convert.ToBoolean(value);
                    break;
                case "BlobContainer":
                    // Same whitespace-to-null rule as AzureBlobConnection.
                    if (string.IsNullOrWhiteSpace(value))
                        this.blobContainer = null;
                    else
                        this.blobContainer = value;
                    break;
                case "GenerateNonSellingHoursUsingHistory":
                    // Convert.ToBoolean maps null to false, so a missing value keeps the
                    // constructor default.
                    this.GenerateNonSellingHoursUsingHistory = Convert.ToBoolean(value);
                    break;
                case "HelpArticleServer":
                    // Stored as given. HelpArticleServer stays null until this option is supplied.
                    this.HelpArticleServer = value;
                    break;
            }
        }
    }
}
