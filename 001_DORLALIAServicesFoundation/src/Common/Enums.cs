/*
 * Defines numeric codes for shift posting, exchange and acceptance results, dashboard, report and
 * time-period selectors, time-and-attendance column kinds, eligibility modes, and a few day-length
 * constants. Most enums carry T4TS's [TypeScriptEnum] attribute, so they are marked for TypeScript
 * generation; the rest are not. Many members are pinned to explicit numbers. Where a value is
 * implicit, C# gives it the previous member's value plus one, so reordering or inserting a member
 * shifts the numbers of every implicit member after it. Several enums use byte storage, which
 * limits their values to 0–255.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.Common
{
    /// <summary>
    /// Values start at 1, so default(APICallType), the value 0, matches no member and
    /// Enum.IsDefined returns false for it.
    /// </summary>
    [TypeScriptEnum]
    public enum APICallType
    {
        StoreDate = 1,
        StoreDateSlot = 2,
        Employee = 3,
        EmployeeTargets = 4,
        StoreDateTargets = 5
    }

    [TypeScriptEnum]
    public enum AcceptShiftExchangeResult
    {
        /// <summary>
        /// 0 is the success outcome. DoesNotExist sits at 255, away from the small codes, and has
        /// that same number in CancelShiftExchangeResult, PostShiftResult,
        /// ExchangeShiftRequestResult and ExchangeShiftResult.
        /// </summary>
        Accepted = 0,
        AlreadyTakenBySomeoneElse = 1,
        /// <summary>
        /// Cancelled is 2 here but 0 in CancelShiftExchangeResult, so a numeric cast between these
        /// two result enums changes the meaning.
        /// </summary>
        Cancelled = 2,
        CannotAccept = 3,
        ScheduleLocked = 4,
        DoesNotExist = 255,
    }

    /// <summary>
    /// Has no [TypeScriptEnum], so T4TS does not emit it. Values run without gaps from None = 0,
    /// the default for an unset field, to SpecialLeave = 26.
    /// </summary>
    public enum ActivityWorkTypes
    {
        None = 0,
        Regular = 1,
        Absent = 2,
        Vacation = 3,
        Sick = 4,
        SickUnpaid = 5,
        Holiday = 6,
        LeaveUnpaid = 7,
        ParentalLeaveUnpaid = 8,
        WorkProhibition = 9,
        KeyHolder = 10,
        JuryService = 11,
        AnnualLeave = 12,
        CompassionateLeave = 13,
        ParentalLeave = 14,
        LongServiceLeave = 15,
        OtherLeave = 16,
        LeaveWithoutPay = 17,
        TimeInLieuAccrued = 18,
        TimeInLieuTaken = 19,
        NonProductive = 20,
        HolidayNonProductive = 21,
        Meetings = 22,
        CompensationLeave = 23,
        LongTermSick = 24,
        ShortLeave = 25,
        SpecialLeave = 26
    }

    [TypeScriptEnum]
    public enum AnalyzerTimePeriod
    {
        Slot = 0,
        Segment = 1,
        Today = 2
    }

    [TypeScriptEnum]
    public enum Animations
    {
        None = 0,
        ThumbUp = 1,
        SmileyFace = 2,
        Exclamation = 3
    }

    /// <summary>
    /// Byte-backed with no TypeScript attribute. An uninitialized field reads as Default = 0.
    /// </summary>
    public enum ApportioningTypes : byte
    {
        Default = 0,
        PreviousYears = 1,
        SpecificWeeks = 2,
        Custom = 3,
        DateBased = 4,
        CustomSpecificWeeks = 5,
        NoApportioning = 6
    }

    /// <summary>
    /// All = 0 is the default, so an unset content type reads as All rather than as one specific
    /// kind.
    /// </summary>
    [TypeScriptEnum]
    public enum AtAGlanceContentTypes : byte
    {
        All = 0,
        Task = 1,
        Event = 2,
        Message = 3,
        LocationMessage = 4,
        ProjectTask = 5,
        Survey = 6,
        Communication = 7
    }

    [TypeScriptEnum]
    public enum AttributeCategories
    {
        StoreGroups = 0,
        JobTitles = 1
    }

    /// <summary>
    /// Byte-backed and not marked for TypeScript. Default = 0 is what a new value holds.
    /// </summary>
    public enum AvailabilityTypes : byte
    {
        Default = 0,
        Vacation = 1,
        Specific = 2
    }

    [TypeScriptEnum]
    public enum BoundaryType
    {
        Line = 0,
        Arc = 1
    }

    [TypeScriptEnum]
    public enum CancelShiftExchangeResult
    {
        Cancelled = 0,
        RejectedByManager = 1,
        ApprovedByManager = 2,
        AlreadyCancelled = 3,
        RejectedByRecipient = 4,
        DoesNotExist = 255,
    }

    [TypeScriptEnum]
    public enum ComparativeLocationTypes
    {
        Company = 0,
        Location = 1,
        Store = 2
    }

    [TypeScriptEnum]
    public enum ComparativeTypes
    {
        Target = 0,
        LY = 1,
        Trend = 2,
        Quartile = 3,
        Value = 4
    }

    /// <summary>
    /// Const fields are copied into calling assemblies at compile time, so after changing a value
    /// those assemblies must be rebuilt to see it.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// 24.0 equals the hours in one day and 168.0 = 24 × 7 the hours in one week. Hours counted
        /// within a single day or week therefore never exceed a threshold at these values.
        /// </summary>
        public const double NullOvertimeThresholdByDay = 24.0;
        public const double NullOvertimeThresholdByWeek = 168.0;
        /// <summary>
        /// 1440 = 24 × 60, numerically the same as EndOfDayInMinutes, so 1440 slots spread over a
        /// day would each span one minute.
        /// </summary>
        public const int SlotsPerDay = 1440;
        /// <summary>
        /// A day's minutes run from 0 to 1440, the start and end of the day.
        /// </summary>
        public const int StartOfDayInMinutes = 0;
        public const int EndOfDayInMinutes = 1440;
    }

    /// <summary>
    /// Starts at 1, so the default value 0 matches no member.
    /// </summary>
    [TypeScriptEnum]
    public enum DashboardResultTypes : byte
    {
        Total = 1,
        Data = 2,
    }

    /// <summary>
    /// Values 1–8 match DashboardTimePeriods name for name, so a numeric cast into that enum keeps
    /// the meaning.
    /// </summary>
    [TypeScriptEnum]
    public enum DashboardTargetTimePeriods : byte
    {
        Day = 1,
        Today = 2,
        LastUpdate = 3,
        Week = 4,
        Month = 5,
        Quarter = 6,
        Season = 7,
        Year = 8
    }

    /// <summary>
    /// Identical to DashboardTargetTimePeriods for 1–8, with Custom = 9 added. Casting Custom back
    /// into the target enum gives 9, which has no name there.
    /// </summary>
    [TypeScriptEnum]
    public enum DashboardTimePeriods : byte
    {
        Day = 1,
        Today = 2,
        LastUpdate = 3,
        Week = 4,
        Month = 5,
        Quarter = 6,
        Season = 7,
        Year = 8,
        Custom = 9
    }

    [TypeScriptEnum]
    public enum DataComparisons : byte
    {
        None = 0,
        LastWeek = 1,
        LastYear = 2,
        TargetWithLY = 3,
    }

    /// <summary>
    /// Byte-backed and not marked for TypeScript. None = 0 is the default.
    /// </summary>
    public enum DayParts : byte
    {
        None = 0,
        Overnight = 1,
        Morning = 2,
        Afternoon = 3,
        Evening = 4
    }

    /// <summary>
    /// Draft = 0 is the default for a new value.
    /// </summary>
    [TypeScriptEnum]
    public enum DocumentStatus
    {
        Draft = 0,
        Submit = 1,
        Approve = 2,
        Reject = 3,
    }

    /// <summary>
    /// Valid = 1 and the rest follow implicitly: DoesntMeetHistory 2, DoesntContainSymbols 3,
    /// DoesntContainDigits 4, ContainsEmployeeNumber 5, LengthTooShort 6. The default 0 has no
    /// name.
    /// </summary>
    [TypeScriptEnum]
    public enum ESSPasswordChangeResponse
    {
        Valid = 1,
        DoesntMeetHistory,
        DoesntContainSymbols,
        DoesntContainDigits,
        ContainsEmployeeNumber,
        LengthTooShort
    }

    /// <summary>
    /// All = 2 is the last member, not the zero default; an unset value reads as Day.
    /// </summary>
    [TypeScriptEnum]
    public enum ExceptionsTypes
    {
        Day = 0,
        Week = 1,
        All = 2
    }

    /// <summary>
    /// Numbers 1 and 6 are unused. Names shared with PostShiftResult and ExchangeShiftResult have
    /// the same numbers there: ShiftChanged 2, AlreadyPosted 4, TooLate 5, AlreadyExchanged 7.
    /// </summary>
    [TypeScriptEnum]
    public enum ExchangeShiftRequestResult
    {
        CanBeExchanged = 0,
        ShiftChanged = 2,
        NobodyCanAccept = 3,
        AlreadyPosted = 4,
        TooLate = 5,
        AlreadyExchanged = 7,
        TooManyExchanges = 8,
        DoesNotExist = 255,
    }

    /// <summary>
    /// Lacks 1, 3 and 6. Exchanged takes 0, as CanBeExchanged does in ExchangeShiftRequestResult,
    /// and TooManyExchanges = 8 matches that enum.
    /// </summary>
    [TypeScriptEnum]
    public enum ExchangeShiftResult
    {
        Exchanged = 0,
        ShiftChanged = 2,
        AlreadyPosted = 4,
        TooLate = 5,
        AlreadyExchanged = 7,
        TooManyExchanges = 8,
        DoesNotExist = 255,
    }

    /// <summary>
    /// Byte-backed and not marked for TypeScript. ValueBox = 0 is the default.
    /// </summary>
    public enum ExecutiveVisualizationTypes : byte
    {
        ValueBox = 0,
        BarChart = 1,
        ProgressChart = 2,
        Table = 3,
        PieChart = 4,
        Gauge = 5,
    }

    /// <summary>
    /// Only None is pinned; the rest count up from it: Operation 1, Communication 2, ServerTooBusy
    /// 3, ServiceActivation 4, Timeout 5, Database 6.
    /// </summary>
    public enum FaultTypes
    {
        None = 0,
        Operation,
        Communication,
        ServerTooBusy,
        ServiceActivation,
        Timeout,
        Database
    }

    /// <summary>
    /// SHA1orSHA256 is 0, so any value left unset reads as that member.
    /// </summary>
    public enum HashVersion
    {
        SHA1orSHA256 = 0,
        SHA256 = 1,
    }

    [TypeScriptEnum]
    public enum HoursAllocationTypes
    {
        SellingHoursAbsolute = 0,
        SellingHoursPercent = 1,
        NonSellingHoursAbsolute = 2,
        NonSellingHoursPercent = 3,
        SellingAndNonSellingAbsolute = 4
    }

    /// <summary>
    /// Byte-backed. ExtraBankN equals N + 4, for example ExtraBank1 = 5 and ExtraBank10 = 14.
    /// </summary>
    [TypeScriptEnum]
    public enum HoursBankTypes : byte
    {
        UnpaidTime = 0,
        Vacation = 1,
        Sick = 2,
        Floater = 3,
        TimeOffInLieu = 4,
        ExtraBank1 = 5,
        ExtraBank2 = 6,
        ExtraBank3 = 7,
        ExtraBank4 = 8,
        ExtraBank5 = 9,
        ExtraBank6 = 10,
        ExtraBank7 = 11,
        ExtraBank8 = 12,
        ExtraBank9 = 13,
        ExtraBank10 = 14
    }

    /// <summary>
    /// All values are implicit, from Slot 0 through Time 1, Date 2 and so on up to Season 14.
    /// Inserting a member renumbers everything after it.
    /// </summary>
    public enum Interval
    {
        Slot,
        Time,
        Date,
        Week,
        Period,
        Quarter,
        WeekDay,
        Year,
        Store,
        Location,
        DateWithFiscalPeriod,
        StoreID,
        Employees,
        YearWeek,
        Season
    }

    /// <summary>
    /// Uses the same three byte values as OTEligibility, PremiumEligibility, StatEligibility and
    /// TOILEligibility, so numbers map name for name among them.
    /// </summary>
    [TypeScriptEnum]
    public enum LMEALEligibility : byte
    {
        Individually = 0,
        ByPayType = 1,
        ByEmployeeStatus = 2,
    }

    [TypeScriptEnum]
    public enum LeaderboardType
    {
        Location = 0,
        Employee = 1,
    }

    /// <summary>
    /// From Week = 3 the values are implicit: Month 4, Quarter 5, Season 6, Year 7. From Week
    /// onward each is one lower than in DashboardTargetTimePeriods, so a numeric cast lands on
    /// another name; 3 is Week here but LastUpdate there.
    /// </summary>
    [TypeScriptEnum]
    public enum LocationTargetTimePeriods : byte
    {
        Day = 1,
        Today = 2,
        Week = 3,
        Month,
        Quarter,
        Season,
        Year
    }

    /// <summary>
    /// Implicit values from Valid = 0, the default, to NotMobile = 6.
    /// </summary>
    [TypeScriptEnum]
    public enum LoginResults
    {
        Valid,
        BadUsername,
        BadPassword,
        LockedOut,
        SSO,
        Unauthorized,
        NotMobile
    }

    [TypeScriptEnum]
    public enum MealPenaltyTypes : byte
    {
        None = 0,
        CA = 1,
        PR = 2,
        OR = 3,
        CAB = 4,
    }

    /// <summary>
    /// KPI = 0 is the default node type.
    /// </summary>
    [TypeScriptEnum]
    public enum NodeTypes
    {
        KPI = 0,
        Survey = 1,
        Attribute = 2,
        Result = 3,
        Link = 4
    }

    /// <summary>
    /// Values run without gaps from 0 to 24.
    /// </summary>
    [TypeScriptEnum]
    public enum NotificationTypes
    {
        PostedSchedule = 0,
        ShiftAvailable = 1,
        TimeCard = 2,
        PTORequest = 3,
        TimeoffRequest = 4,
        ShiftExchangeAvailable = 5,
        Message = 6,
        PostedShiftApproved = 7,
        PostedShiftDenied = 8,
        ShiftExchangeApproved = 9,
        ShiftExchangeDenied = 10,
        ShiftExchangeRejected = 11,
        ShiftExchangeCanceled = 12,
        PostedShiftApprovedForAcceptor = 13,
        PostedShiftDeniedForAcceptor = 14,
        TargetCreationCompleted = 15,
        ShiftChange = 16,
        NewMessage = 17,
        AvailableShiftsForDay = 18,
        AvailableShiftForWeek = 19,
        NewSurvey = 20,
        ShiftNotPickedUp = 21,
        DefaultAvailablilityApproved = 22,
        DefaultAvailabilityDenied = 23,
        NewForm = 24
    }

    /// <summary>
    /// Byte-backed with values 0–17 and no gaps, the same width as IBaseKPI.NumberFormatID.
    /// </summary>
    [TypeScriptEnum]
    public enum NumberFormats : byte
    {
        None = 0,
        Number = 1,
        Currency = 2,
        Percent = 3,
        Time = 4,
        Date = 5,
        Weekday = 6,
        Week = 7,
        Period = 8,
        Quarter = 9,
        Season = 10,
        Year = 11,
        Name = 12,
        DateWithFiscalPeriod = 13,
        Image = 14,
        Weather = 15,
        Precipitation = 16,
        NumberWithStar = 17
    }

    [TypeScriptEnum]
    public enum OTEligibility : byte
    {
        Individually = 0,
        ByPayType = 1,
        ByEmployeeStatus = 2,
    }

    /// <summary>
    /// Implicit values: Actual 0, VarianceToTarget 1, IncrementalToActual 2.
    /// </summary>
    [TypeScriptEnum]
    public enum OpportunityCalculationComparativeTypes
    {
        Actual,
        VarianceToTarget,
        IncrementalToActual
    }

    /// <summary>
    /// Byte-backed and not marked for TypeScript. SameLY = 0 is the default.
    /// </summary>
    public enum PeriodApportioningTypes : byte
    {
        SameLY = 0,
        SpecificPeriods = 1,
        Custom = 2
    }

    /// <summary>
    /// 1 is unused. WillBeLessThanMin = 6 appears only in this result enum, and there is no
    /// TooManyExchanges member.
    /// </summary>
    [TypeScriptEnum]
    public enum PostShiftResult
    {
        Posted = 0,
        ShiftChanged = 2,
        NobodyCanAccept = 3,
        AlreadyPosted = 4,
        TooLate = 5,
        WillBeLessThanMin = 6,
        AlreadyExchanged = 7,
        DoesNotExist = 255,
    }

    /// <summary>
    /// 14 has no member, so casting 14 gives an unnamed value and Enum.IsDefined returns false.
    /// From SegmentSuccess = 15 the values run without gaps to 59.
    /// </summary>
    [TypeScriptEnum]
    public enum PredefinedReportTypes
    {
        None = 0,
        MissedOpportunities = 1,
        ScheduleStatistics = 2,
        PeakSegment = 3,
        PeakSegmentTraffic = 4,
        DailyStorePerformance = 5,
        SegmentAccountability = 6,
        ScheduleStatisticsWithCharts = 7,
        Ranking = 8,
        FlashSales = 9,
        FlashSalesRegion = 10,
        SegmentAccountabilitySummary = 11,
        Activity = 12,
        PeakExceptions = 13,
        SegmentSuccess = 15,
        StoreProfile = 16,
        KPIPerformanceByStore = 17,
        CompanyTrendSummary = 18,
        StorePerformance = 19,
        ScheduleChanges = 20,
        EmployeePerformanceStore = 21,
        EmployeePerformanceCompany = 22,
        FourWeeksRolling = 23,
        Vacations = 24,
        OutstandingExceptions = 25,
        ActualHours = 26,
        Commission = 27,
        NonProductiveHoursTaken = 28,
        PeakOpportunities = 29,
        Top10 = 30,
        EmployeeMerchandiseSales = 31,
        EmployeePerformanceTrend = 32,
        EmployeePerformanceCustom = 33,
        Top = 34,
        TotalOpportunity = 35,
        Scorecard = 36,
        TotalOpportunityCustom = 37,
        ScatterGraph = 38,
        EmployeeScorecard = 39,
        Trend = 40,
        AverageWeeklyHours = 41,
        RegionStoreDetails = 42,
        RegionSummary = 43,
        TopSegmentPerformance = 44,
        CompanyTrendSummaryCAD = 45,
        PerformanceScorecard = 46,
        DailySalesAndGoalTracking = 47,
        DayOfWeekPerformance = 48,
        SchedulingStatistics = 49,
        DailySalesReport = 50,
        AttributeReport = 51,
        PeriodByWeek = 52,
        ScheduleRecapReport = 53,
        SalesLeadership = 54,
        ScheduleEditPredefined = 55,
        LaborProjection = 56,
        QuavoniaTrackerReport = 57,
        ContractReport = 58,
        Penetration = 59
    }

    /// <summary>
    /// Values run without gaps from None = 0 to ExpiringHoursReport = 26.
    /// </summary>
    [TypeScriptEnum]
    public enum PredefinedTAReportTypes
    {
        None = 0,
        EmployeePayReport = 1,
        DailySummaryReport = 2,
        PayrollSummaryReport = 3,
        StorePayrollReport = 4,
        AverageWeeklyHoursReport = 5,
        NonProductiveHoursReport = 6,
        SalariedHoursReport = 7,
        StatHolidayHoursReport = 8,
        BonusCalculationReport = 9,
        AvgDailyPaidHoursReport = 10,
        ReconciliationReport = 11,
        LeaveBalanceReport = 12,
        SundayHolidayLeaveReport = 13,
        PaidHoursReport = 14,
        VerifyHoursReport = 15,
        PunchDetailedReport = 16,
        PunchExceptionReport = 17,
        NonProdHoursTransactionReport = 18,
        ContractBalanceReport = 19,
        ContractAdjustmentsReport = 20,
        VacationBalanceReport = 21,
        VacationAdjustmentsReport = 22,
        TOILBalanceReport = 23,
        TOILAdjustmentsReport = 24,
        SundayWorkingReport = 25,
        ExpiringHoursReport = 26
    }

    [TypeScriptEnum]
    public enum PremiumEligibility : byte
    {
        Individually = 0,
        ByPayType = 1,
        ByEmployeeStatus = 2,
    }

    /// <summary>
    /// None is 1, not 0, so the default value 0 matches no member.
    /// </summary>
    [TypeScriptEnum]
    public enum PremiumReportTypes : byte
    {
        None = 1,
        EU = 2,
        NA = 3,
    }

    /// <summary>
    /// None = 0 is the default, ahead of In 1, BreakOut 2, BreakIn 3 and Out 4.
    /// </summary>
    [TypeScriptEnum]
    public enum PunchTypes
    {
        None = 0,
        In = 1,
        BreakOut = 2,
        BreakIn = 3,
        Out = 4,
    }

    /// <summary>
    /// NoEndDate = 0 is the default range.
    /// </summary>
    [TypeScriptEnum]
    public enum RecurrenceRange : byte
    {
        NoEndDate = 0,
        EndAfter = 1,
        EndBy = 2,
    }

    [TypeScriptEnum]
    public enum RecurrenceType : byte
    {
        None = 0,
        Weekly = 1,
        Monthly = 2,
        Quarter = 3,
        Season = 4,
        Year = 5,
    }

    /// <summary>
    /// Byte-backed and not marked for TypeScript. PDF = 0 is the default.
    /// </summary>
    public enum ReportFileFormats : byte
    {
        PDF = 0,
        Excel = 1,
        CSV = 2,
    }

    /// <summary>
    /// None is 2, so an unset value reads as ByLocationAccess, not None.
    /// </summary>
    [TypeScriptEnum]
    public enum ReportLocationFilters : byte
    {
        ByLocationAccess = 0,
        ByPeerGroup = 1,
        None = 2,
    }

    [TypeScriptEnum]
    public enum ReportScheduleTypes : byte
    {
        Email = 0,
        Published = 1,
        Both = 2,
    }

    [TypeScriptEnum]
    public enum RestPeriodStarts : byte
    {
        None = 0,
        StartOfShift = 1,
        EndOfShift = 2,
    }

    /// <summary>
    /// Today = 0 is the default frequency.
    /// </summary>
    [TypeScriptEnum]
    public enum ScheduleFrequencies : byte
    {
        Today = 0,
        Weekly = 1,
        Monthly = 2,
        Quarterly = 3,
        Season = 4,
        Year = 5,
        Calendar = 6
    }

    /// <summary>
    /// Backed by short so that negative values are possible: None -1, PreviousDayChangeOnly -2,
    /// SameDayChangeOnly -3. The default 0 is SameDay.
    /// </summary>
    [TypeScriptEnum]
    public enum ScheduleLockDay : short
    {
        SameDay = 0,
        PreviousDay = 1,
        None = -1,
        PreviousDayChangeOnly = -2,
        SameDayChangeOnly = -3
    }

    [TypeScriptEnum]
    public enum ScoringTypes
    {
        Mark = 0,
        Grade = 1,
        TrueFalse = 2,
        YesNo = 3,
        AgreeDisagree = 4,
        Text = 5,
        LikelyUnlikely = 6
    }

    [TypeScriptEnum]
    public enum SecondBreakBehaviours : byte
    {
        Add = 0,
        Replace = 1
    }

    [TypeScriptEnum]
    public enum SevenDayOTTypes : byte
    {
        None = 0,
        Default = 1,
        CA = 2
    }

    /// <summary>
    /// Implicit values: Requested 0, ApprovedByRecipientOrTaken 1, RejectedByRecipient 2,
    /// RejectedByManager 3, ApprovedByManager 4.
    /// </summary>
    [TypeScriptEnum]
    public enum ShiftExchangeState
    {
        Requested,
        ApprovedByRecipientOrTaken,
        RejectedByRecipient,
        RejectedByManager,
        ApprovedByManager
    }

    /// <summary>
    /// Implicit values: Given 0 is the default and Exchange is 1.
    /// </summary>
    [TypeScriptEnum]
    public enum ShiftExchangeType
    {
        Given,
        Exchange
    }

    [TypeScriptEnum]
    public enum Side
    {
        Left = 0,
        Right = 1
    }

    /// <summary>
    /// Implicit values: None 0, Ascending 1, Descending 2.
    /// </summary>
    [TypeScriptEnum]
    public enum SortDirections
    {
        None,
        Ascending,
        Descending
    }

    [TypeScriptEnum]
    public enum StatEligibility : byte
    {
        Individually = 0,
        ByPayType = 1,
        ByEmployeeStatus = 2,
    }

    /// <summary>
    /// Byte-backed. ThirteenWeekRolling = 0 is the default.
    /// </summary>
    [TypeScriptEnum]
    public enum StoreVisitTimePeriod : byte
    {
        ThirteenWeekRolling = 0,
        PTD = 1,
        QTD = 2,
        YTD = 3,
        LastPeriod = 4,
        LastQuarter = 5,
    }

    /// <summary>
    /// EarlyIn through MissingSchedule take 4–10 here. The same names in TAReasonTypes are four
    /// lower, 0–6.
    /// </summary>
    [TypeScriptEnum]
    public enum TAClockColumnTypes
    {
        None = 0,
        AutoReconciled = 1,
        PaySchedule = 2,
        PayClock = 3,
        EarlyIn = 4,
        LateIn = 5,
        EarlyOut = 6,
        LateOut = 7,
        MissedPunch = 8,
        BreakException = 9,
        MissingSchedule = 10,
        Adjusted = 11
    }

    [TypeScriptEnum]
    public enum TAClockValueTypes
    {
        Count = 0,
        Percentage = 1
    }

    /// <summary>
    /// Byte-backed with values 0–13 and no gaps.
    /// </summary>
    [TypeScriptEnum]
    public enum TAContractColumnTypes : byte
    {
        None = 0,
        JobTitle = 1,
        EmployeeStatus = 2,
        StartDate = 3,
        Performance = 4,
        ContractType = 5,
        TotalHoursPlusKPI = 6,
        ContractedHours = 7,
        ContractUtilization = 8,
        ContractBalance = 9,
        EmployeesOverHoursCount = 10,
        EmployeesOverHoursPercentage = 11,
        EmployeesUnderHoursCount = 12,
        EmployeesUnderHoursPercentage = 13,
    }

    [TypeScriptEnum]
    public enum TADashboardReportTypes : byte
    {
        None = 0,
        Overtime = 1,
        ClockStatistics = 2,
        TimeStatistics = 3
    }

    /// <summary>
    /// Values run without gaps from None = 0 to MealPenalty = 15.
    /// </summary>
    [TypeScriptEnum]
    public enum TAHoursColumnTypes
    {
        None = 0,
        Regular = 1,
        Premium = 2,
        OT = 3,
        DoubleOT = 4,
        NPPaid = 5,
        Activity = 6,
        StatHolidayWorked = 7,
        StatEntitlement = 8,
        OTDaily = 9,
        DoubleOTDaily = 10,
        OTWeekly = 11,
        DoubleOTWeekly = 12,
        OverHours = 13,
        TotalPaid = 14,
        MealPenalty = 15
    }

    [TypeScriptEnum]
    public enum TAInfoColumnTypes
    {
        None = 0,
        Performance = 1,
        StartDate = 2,
        EmployeeStatus = 3,
        JobTitle = 4,
        KeyStaff = 5,
        DayOfWeek = 6,
        ContractType = 7
    }

    /// <summary>
    /// EarlyIn 0 here is 4 in TAClockColumnTypes, and MissingSchedule 6 here is 10 there.
    /// </summary>
    [TypeScriptEnum]
    public enum TAReasonTypes
    {
        EarlyIn = 0,
        LateIn = 1,
        EarlyOut = 2,
        LateOut = 3,
        MissedPunch = 4,
        BreakException = 5,
        MissingSchedule = 6
    }

    [TypeScriptEnum]
    public enum TAReportColumnTypes
    {
        InfoColumn = 0,
        DetailColumn = 1
    }

    [TypeScriptEnum]
    public enum TAReportTypes
    {
        None = 0,
        Clock = 1,
        Time = 2,
        Contract = 3,
        Leave = 4
    }

    [TypeScriptEnum]
    public enum TARowDetailTypes
    {
        Employee = 0,
        EmployeeDate = 1,
        Store = 2,
        StoreDate = 3
    }

    [TypeScriptEnum]
    public enum TOILEligibility : byte
    {
        Individually = 0,
        ByPayType = 1,
        ByEmployeeStatus = 2,
    }

    [TypeScriptEnum]
    public enum TargetImportTypes : byte
    {
        Weekly = 0,
        Daily = 1,
        Period = 2,
        Calendar = 3,
    }

    /// <summary>
    /// Not marked for TypeScript. Implicit values: None 0, Slots 1, DaysAndSlots 2.
    /// </summary>
    public enum TargetMaintenanceTypes
    {
        None,
        Slots,
        DaysAndSlots
    }

    /// <summary>
    /// TimeOffRequest = 1 and the rest follow: PostMortemCompletion 2, Celebration 3,
    /// TaskCompletion 4. The default 0 has no name.
    /// </summary>
    [TypeScriptEnum]
    public enum TeamActivityTypes : byte
    {
        TimeOffRequest = 1,
        PostMortemCompletion,
        Celebration,
        TaskCompletion
    }
    
    /// <summary>
    /// Unsure = 0 is the default status.
    /// </summary>
    [TypeScriptEnum]
    public enum TimeCardStatus : byte
    {
        Unsure = 0,
        Acknowledged = 1,
        Disputed = 2,
    }

    /// <summary>
    /// Implicit values: Requested 0, Approved 1, Modified 2, Denied 3.
    /// </summary>
    [TypeScriptEnum]
    public enum TimeOffRequestStates
    {
        Requested = 0,
        Approved,
        Modified,
        Denied
    }

    /// <summary>
    /// Two negative members come before Yesterday = 0, the default. The rest are implicit: Today 1,
    /// Week 2, Month 3, Quarter 4, Season 5, Year 6, Custom 7.
    /// </summary>
    [TypeScriptEnum]
    public enum TimePeriod
    {
        CurrentSegment = -2,
        LastSlot = -1,
        Yesterday = 0,
        Today,
        Week,
        Month,
        Quarter,
        Season,
        Year,
        Custom,
    }

    [TypeScriptEnum]
    public enum TodayTimePeriod
    {
        None = 0,
        Day= 1,
        LastUpdate = 2,
        CurrentSegment = 3,
    }

    /// <summary>
    /// Implicit values: Absolute 0, Percent 1, PPOH 2, SellingPlusNonSelling 3.
    /// </summary>
    [TypeScriptEnum]
    public enum TotalHoursAllocationTypes
    {
        Absolute,
        Percent,
        PPOH,
        SellingPlusNonSelling
    }

    /// <summary>
    /// Starts at 1, so the default 0 matches no member.
    /// </summary>
    [TypeScriptEnum]
    public enum VacationTypes : byte
    {
        Hours = 1,
        Days = 2,
    }

    [TypeScriptEnum]
    public enum WarningTypes : byte
    {
        None = 0,
        Watch = 1,
        Warning = 2,
        Advisory = 3
    }

    /// <summary>
    /// The number in each name is not its value: Trend4 2, Trend13 3, Trend26 4, Trend52 5.
    /// </summary>
    [TypeScriptEnum]
    public enum WeekSelectionTypes : byte
    {
        None = 0,
        Week = 1,
        Trend4 = 2,
        Trend13 = 3,
        Trend26 = 4,
        Trend52 = 5,
    }

    /// <summary>
    /// Byte-backed with values 0–9 and no gaps.
    /// </summary>
    [TypeScriptEnum]
    public enum ZoneAuditSectionTypes : byte
    {
        None = 0,
        Overtime = 1,
        Shifts = 2,
        Holidays = 3,
        Vacation = 4,
        ContractManagement = 5,
        Premiums = 6,
        TA = 7,
        ESS = 8,
        Eligibilities = 9,
    }
}
