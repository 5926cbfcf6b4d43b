/*
 * Holds the user-interface strings a tablet client displays, one public string property per key,
 * filled either by a deserializer that writes the properties or one key at a time through
 * AddString. AddString walks this class's public instance properties by reflection, compares the
 * key with each property name without regard to case, and calls the setter of each property that
 * matches. A key must therefore spell a property name exactly, apart from letter case, or it is
 * dropped without any error. Some properties store through an explicitly declared private field
 * and others are auto-properties; reflection and callers treat both kinds the same. No property
 * has an initializer, so any key that is never supplied reads as null.
 */
using System;

namespace DORLALIA.Services.Foundation.Base.Mobile
{
    /// <summary>
    /// All string resources required by tablets. WARNING - this class can only contain String properties. If it contains any other property types, the deserialization process
    /// will attempt to populate those properties and cause exceptions in the process
    /// </summary>
    public class TabletLanguageStrings
    {
        #region Login Strings

        /// <summary>
        /// String and string name the same type, System.String, so both spellings in this class
        /// give identical properties; the String spelling compiles only because of the using System
        /// directive above. A value assigned through AddString runs this setter, which writes the
        /// private field on the next line, so the getter returns exactly what was last assigned.
        /// </summary>
        public String All_UserName { get { return all_username; } set { all_username = value; } }
        /// <summary>
        /// Fields are not returned by GetProperties with Public and Instance flags, so AddString
        /// never sees this field even though its name differs from the property's only in letter
        /// case; a key "all_username" reaches it only through the All_UserName setter.
        /// </summary>
        private string all_username;

        /// <summary>
        /// Matching upper-cases both sides, so keys "All_Password", "all_password" and
        /// "ALL_PASSWORD" all land on this property; "All_Passwd" or "AllPassword" match nothing
        /// and leave it null.
        /// </summary>
        public String All_Password { get { return all_password; } set { all_password = value; } }
        private string all_password;

        public String All_LogIn { get { return all_login; } set { all_login = value; } }
        private string all_login;

        public String All_Error { get { return all_error; } set { all_error = value; } }
        private string all_error;

        /// <summary>
        /// Worked example: AddString("all_ok", "OK") compares "ALL_OK" with
        /// "All_OK".ToUpperInvariant(), which is also "ALL_OK", so this setter runs and the field
        /// below holds "OK"; a later call with the same key replaces it, since each call simply
        /// assigns.
        /// </summary>
        public String All_OK { get { return all_ok; } set { all_ok = value; } }
        private string all_ok;

        public String All_Cancel { get { return all_cancel; } set { all_cancel = value; } }
        private string all_cancel;

        public String All_Custom { get { return all_custom; } set { all_custom = value; } }
        private string all_custom;

        /// <summary>
        /// Held as one string like every other member; nothing in this class splits, parses or
        /// validates its contents, so any structure inside the value is left to whoever reads it.
        /// </summary>
        public String AvailableLanguages { get { return availableLanguages; } set { availableLanguages = value; } }
        private string availableLanguages;

        /// <summary>
        /// Declared with the lower-case string keyword while its neighbours use String; the type
        /// and the reflection behaviour are the same either way.
        /// </summary>
        public string ESS_LogoutConfirmation { get { return ess_logoutConfirmation; } set { ess_logoutConfirmation = value; } }
        private string ess_logoutConfirmation;

        /// <summary>
        /// An auto-property gets a compiler-generated private backing field, which reflection over
        /// public members does not list, so AddString sees only the property and sets it just as it
        /// sets the hand-written ones above.
        /// </summary>
        public String StoreHoursExport_SelectLocation { get; set; }
        public String All_Success { get; set; }

        /// <summary>
        /// Placed under the login heading, but regions are only a source-code grouping; AddString
        /// searches every public instance property regardless of which region declares it.
        /// </summary>
        public string ESS_Logout { get; set; }

        #endregion

        #region General Strings

        /// <summary>
        /// The prefix before the underscore is part of the property name, so the key must carry it
        /// too: "atAGlance_taskSaved" matches here, while "TaskSaved" alone matches nothing and is
        /// ignored.
        /// </summary>
        public string AtAGlance_TaskSaved { get; set; }
        public string All_Calendar { get; set; }
        public string All_Comment { get; set; }
        public string All_Details { get; set; }
        public string All_On { get; set; }
        public string All_Scheduled { get; set; }
        public string All_Hours { get; set; }
        /// <summary>
        /// A property with the AtAGlance prefix inside the General region; prefixes and regions are
        /// independent, so moving a property between regions never changes which key reaches it.
        /// </summary>
        public string AtAGlance_InvalidEndDateForEvent { get; set; }
        public string AtAGlance_EventSaved { get; set; }
        public string AtAGlance_PrintMgmtSchedules { get; set; }
        public string AtAGlance_AttachmentWithColon { get; set; }
        public string AtAGlance_ShowInESS { get; set; }
        /// <summary>
        /// Scheduler_Contract and the other Scheduler_ entries here are ordinary string properties;
        /// nothing ties them to the Scheduler region further down except the shared prefix in their
        /// names.
        /// </summary>
        public string Scheduler_Contract { get; set; }
        public string Scheduler_Absent { get; set; }
        public string Scheduler_AbsentEnd { get; set; }
        public string Scheduler_AbsentStart { get; set; }
        public string Scheduler_AcceptedBy { get; set; }
        public string Scheduler_AddBreak { get; set; }
        public string Scheduler_Disputes { get; set; }
        public string Scheduler_PaidAbsent { get; set; }
        public string Scheduler_Signature { get; set; }
        public string Scheduler_TAMenu { get; set; }
        public string Scheduler_TAOverlappingShifts { get; set; }
        /// <summary>
        /// The TA_ keys below are matched by full name; a key "ta_cardnumber" reaches
        /// TA_CardNumber, and no partial or prefix match is attempted, so "TA_Card" sets nothing.
        /// </summary>
        public string TA_CannotVerifyPayPeriod { get; set; }
        public string TA_CardNumber { get; set; }
        public string TA_Clocked { get; set; }
        public string TA_Exceptions { get; set; }
        public string TA_ExceptionsForPayPeriod { get; set; }
        public string TA_LastPayPeriod { get; set; }
        public string TA_NotAllExceptionsReconciled { get; set; }
        public string TA_PaidReconciled { get; set; }
        public string TA_PayPeriodNotEnded { get; set; }
        public string TA_PayPeriodVerified { get; set; }
        public string TA_ReconciledPaidHours { get; set; }
        public string TA_ScheduledHours { get; set; }
        public string TA_VerificationComplete { get; set; }
        public string TA_VerifyHours { get; set; }
        /// <summary>
        /// Each TA_Reason_ variant is its own property with its own key; setting TA_Reason_EarlyIn
        /// leaves TA_Reason_EarlyOut and the others untouched and null until they are supplied
        /// separately.
        /// </summary>
        public string TA_Reason_EarlyIn { get; set; }
        public string TA_Reason_LateIn { get; set; }
        public string TA_Reason_EarlyOut { get; set; }
        public string TA_Reason_LateOut { get; set; }
        public string TA_Reason_MissedPunch { get; set; }
        public string TA_Reason_MultipleBreaks { get; set; }
        public string TA_Reason_BreakException { get; set; }
        public string Scheduler_ErrorInBreaks { get; set; }
        public string Scheduler_ErrorInAbsentPortion { get; set; }
        public string Scheduler_Violations { get; set; }
        public string Scheduler_PrescheduledSellingExceeded { get; set; }
        /// <summary>
        /// The EmployeeManagement_ entries in this region are separate from those declared later in
        /// the Scheduler and Schedule regions; no two of them share a name, so each key reaches one
        /// property only.
        /// </summary>
        public string EmployeeManagement_ScheduledOutsideAvailability { get; set; }
        public string EmployeeManagement_DashScheduled { get; set; }
        public string EmployeeManagement_PerWeekScheduled { get; set; }
        public string EmployeeManagement_PerDayScheduled { get; set; }
        /// <summary>
        /// All_Clear is unrelated to Scheduler_ClearDay and Scheduler_ClearWeek further down;
        /// equality is exact after upper-casing, so one key never fills several similarly named
        /// properties.
        /// </summary>
        public string All_Clear { get; set; }
        public string TA_DisputeDialogTitle { get; set; }
        public string TA_Reason_MissingSchedule { get; set; }
        public string TA_ApplyToRestOfShift { get; set; }
        public string Scheduler_SortByShift { get; set; }

        #endregion

        #region Dashboard Strings

        /// <summary>
        /// The explicit field-backed style resumes here; a key must use the property's name with
        /// both underscores, "Dashboard_TimePeriod_Menu", not the field name
        /// dashboard_timePeriod_menu, although the two happen to upper-case alike.
        /// </summary>
        public String Dashboard_TimePeriod_Menu { get { return dashboard_timePeriod_menu; } set { dashboard_timePeriod_menu = value; } }
        private string dashboard_timePeriod_menu;
        /// <summary>
        /// All_Yesterday through All_YearToDate each pair a public property with a private field;
        /// only the property is reachable by AddString or a serializer that works on public
        /// properties, and the field is read and written only through that property.
        /// </summary>
        public String All_Yesterday { get { return all_yesterday; } set { all_yesterday = value; } }
        private string all_yesterday;
        public String All_Today { get { return all_today; } set { all_today = value; } }
        private string all_today;
        public String All_WeekToDate { get { return all_weekToDate; } set { all_weekToDate = value; } }
        private string all_weekToDate;
        public String All_Period { get { return all_period; } set { all_period = value; } }
        private string all_period;
        public String All_Quarter { get { return all_quarter; } set { all_quarter = value; } }
        private string all_quarter;
        public String All_Year { get { return all_year; } set { all_year = value; } }
        private string all_year;
        public String All_Currency { get { return all_currency; } set { all_currency = value; } }
        private string all_currency;
        public String All_Store { get { return all_store; } set { all_store = value; } }
        private string all_store;
        public String All_Target { get { return all_target; } set { all_target = value; } }
        private string all_target;
        public String All_Actual { get { return all_actual; } set { all_actual = value; } }
        private string all_actual;
        /// <summary>
        /// A short name such as All_LY still needs an exact match of its whole name: "all_ly" sets
        /// it, while "LY" or "All_L" set nothing.
        /// </summary>
        public String All_LY { get { return all_ly; } set { all_ly = value; } }
        private string all_ly;
        public String All_View { get { return all_view; } set { all_view = value; } }
        private string all_view;
        public String All_Days { get { return all_days; } set { all_days = value; } }
        private string all_days;
        public String All_Weather { get { return all_weather; } set { all_weather = value; } }
        private string all_weather;
        public String All_Slot { get { return all_slot; } set { all_slot = value; } }
        private string all_slot;
        /// <summary>
        /// All_Segment and All_Slot are single-word keys; their values are plain display text held
        /// without any processing, and reading one that was never supplied returns null.
        /// </summary>
        public String All_Segment { get { return all_segment; } set { all_segment = value; } }
        private string all_segment;
        public String All_Weeks { get { return all_weeks; } set { all_weeks = value; } }
        private string all_weeks;
        public String All_Stores { get { return all_stores; } set { all_stores = value; } }
        private string all_stores;
        public String All_KPI { get { return all_kpi; } set { all_kpi = value; } }
        private string all_kpi;
        /// <summary>
        /// Case-insensitivity means "All_Dayofweek" and "ALL_DAYOFWEEK" reach this property too,
        /// since the key and the property name are both upper-cased before the equality test.
        /// </summary>
        public String All_DayOfWeek { get { return all_dayOfWeek; } set { all_dayOfWeek = value; } }
        private string all_dayOfWeek;
        public String All_Time { get { return all_time; } set { all_time = value; } }
        private string all_time;
        public String All_WeekStarting { get { return all_weekStarting; } set { all_weekStarting = value; } }
        private string all_weekStarting;
        public String All_To { get { return all_to; } set { all_to = value; } }
        private string all_to;
        public String All_Week { get { return all_week; } set { all_week = value; } }
        private string all_week;
        public String All_PeriodToDate { get { return all_periodToDate; } set { all_periodToDate = value; } }
        private string all_periodToDate;
        public String All_QuarterToDate { get { return all_quarterToDate; } set { all_quarterToDate = value; } }
        private string all_quarterToDate;
        public String All_SeasonToDate { get { return all_seasonToDate; } set { all_seasonToDate = value; } }
        private string all_seasonToDate;
        public String All_YearToDate { get { return all_yearToDate; } set { all_yearToDate = value; } }
        private string all_yearToDate;
        public String All_Employees { get { return all_employees; } set { all_employees = value; } }
        private string all_employees;
        /// <summary>
        /// The field all_PunchReconciliationReport uses different capitalisation from the other
        /// all_ fields; field names have no effect on matching, only the property name does.
        /// </summary>
        public String All_PunchReconciliationReport { get { return all_PunchReconciliationReport; } set { all_PunchReconciliationReport = value; } }
        private string all_PunchReconciliationReport;
        public String All_Close { get { return all_Close; } set { all_Close = value; } }
        private string all_Close;
        public string All_SelectStore { get { return all_SelectStore; } set { all_SelectStore = value; } }
        private string all_SelectStore;
        public string All_Yes { get { return all_Yes; } set { all_Yes = value; } }
        private string all_Yes;
        public string All_No { get { return all_No; } set { all_No = value; } }
        private string all_No;
        /// <summary>
        /// Auto-properties reappear here mid-region; All_Search, All_Locations and
        /// All_StoreProfileReport need keys of exactly those names, apart from case.
        /// </summary>
        public string All_Search { get; set; }
        public String All_Locations { get; set; }
        public string All_StoreProfileReport { get; set; }

        /// <summary>
        /// ChgToLastWeek and ChgToLastYear carry no prefix; AddString adds none, so the key is the
        /// bare name and "Dashboard_ChgToLastWeek" would not reach them.
        /// </summary>
        public String ChgToLastWeek { get; set; }
        public string ChgToLastYear { get; set; }
        public string All_Load { get; set; }
        public string All_NoLocationFound { get; set; }

        /// <summary>
        /// Like Dashboard_TimePeriod_Menu, this name has two underscores; "Dashboard_CompareMenu"
        /// would be dropped silently because underscores are compared like any other character.
        /// </summary>
        public String Dashboard_Compare_Menu { get { return dashboard_Compare_Menu; } set { dashboard_Compare_Menu = value; } }
        private string dashboard_Compare_Menu;
        public String Dashboard_CompStoresOnly { get { return dashboard_compStoresOnly; } set { dashboard_compStoresOnly = value; } }
        private string dashboard_compStoresOnly;
        public String Dashboard_CompareToTarget { get { return dashboard_compareToTarget; } set { dashboard_compareToTarget = value; } }
        private string dashboard_compareToTarget;
        public String Dashboard_Values { get { return dashboard_values; } set { dashboard_values = value; } }
        private string dashboard_values;
        public String Dashboard_Charts { get { return dashboard_charts; } set { dashboard_charts = value; } }
        private string dashboard_charts;
        /// <summary>
        /// Dashboard_Classic and its field dashboard_Classic differ only in the first letter's
        /// case, but the field stays invisible to AddString and a serializer that works on public
        /// properties.
        /// </summary>
        public String Dashboard_Classic { get { return dashboard_Classic; } set { dashboard_Classic = value; } }
        private string dashboard_Classic;
        public String Dashboard_LastUpdate { get { return dashboard_LastUpdate; } set { dashboard_LastUpdate = value; } }
        private string dashboard_LastUpdate;
        public String Dashboard_CurrentSegment { get { return dashboard_CurrentSegment; } set { dashboard_CurrentSegment = value; } }
        private string dashboard_CurrentSegment;
        public String Dashboard_Through { get { return dashboard_Through; } set { dashboard_Through = value; } }
        private string dashboard_Through;
        /// <summary>
        /// The LW and LY comparison strings are independent properties; supplying one does not fill
        /// the other, and both read null until given a value.
        /// </summary>
        public String Dashboard_ComparingToLW { get { return dashboard_ComparingToLW; } set { dashboard_ComparingToLW = value; } }
        private string dashboard_ComparingToLW;
        public String Dashboard_ComparingToLY { get { return dashboard_ComparingToLY; } set { dashboard_ComparingToLY = value; } }
        private string dashboard_ComparingToLY;
        public String Dashboard_ComparingToTargetWithLY { get { return dashboard_ComparingToTargetWithLY; } set { dashboard_ComparingToTargetWithLY = value; } }
        private string dashboard_ComparingToTargetWithLY;
        /// <summary>
        /// From here to the end of the region the Dashboard entries are auto-properties; AddString
        /// handles them exactly as the field-backed ones above.
        /// </summary>
        public String Dashboard_TheKPI { get; set; }
        public String Dashboard_IsNotADashboardKPI { get; set; }
        public String Dashboard_ThereIsNoStoreIn { get; set; }
        public String Dashboard_StoreGroup { get; set; }
        public String All_AnalyzePerformance { get; set; }
        public String Dashboard_OpportunityDescription { get; set; }
        public String Dashboard_FocusKPIs { get; set; }
        public String Dashboard_CoachingSuggestions { get; set; }
        /// <summary>
        /// DashboardAnalyzer has no underscore, so "Dashboard_Analyzer" would not match it; the key
        /// has to be the single run of letters as declared.
        /// </summary>
        public String DashboardAnalyzer { get; set; }
        public String Dashboard_Tables { get; set; }
        #endregion

        #region At a Glance Strings

        /// <summary>
        /// The At a Glance strings return to explicit backing fields; each getter returns the field
        /// and each setter overwrites it, with no trimming or change of case applied to the stored
        /// value.
        /// </summary>
        public String AtAGlance_ViewAllContent { get { return atAGlance_viewAllContent; } set { atAGlance_viewAllContent = value; } }
        private string atAGlance_viewAllContent;
        public String AtAGlance_Report { get { return atAGlance_report; } set { atAGlance_report = value; } }
        private string atAGlance_report;
        public String AtAGlance_ViewWeek_Menu { get { return atAGlance_viewWeek_menu; } set { atAGlance_viewWeek_menu = value; } }
        private string atAGlance_viewWeek_menu;
        public String AtAGlance_Targets { get { return atAGlance_targets; } set { atAGlance_targets = value; } }
        private string atAGlance_targets;
        public String AtAGlance_Schedule { get { return atAGlance_schedule; } set { atAGlance_schedule = value; } }
        private string atAGlance_schedule;
        public String AtAGlance_Events { get { return atAGlance_Events; } set { atAGlance_Events = value; } }
        private string atAGlance_Events;
        public String AtAGlance_Tasks { get { return atAGlance_tasks; } set { atAGlance_tasks = value; } }
        private string atAGlance_tasks;
        public String AtAGlance_Messages { get { return atAGlance_messages; } set { atAGlance_messages = value; } }
        private string atAGlance_messages;
        public String AtAGlance_Rankings { get { return atAGlance_rankings; } set { atAGlance_rankings = value; } }
        private string atAGlance_rankings;
        public String AtAGlance_AssignedTasks { get { return atAGlance_assignedTasks; } set { atAGlance_assignedTasks = value; } }
        private string atAGlance_assignedTasks;
        public String AtAGlance_ThisWeekStatus { get { return atAGlance_thisWeekStatus; } set { atAGlance_thisWeekStatus = value; } }
        private string atAGlance_thisWeekStatus;
        public String AtAGlance_UnableToComplete { get { return atAGlance_unableToComplete; } set { atAGlance_unableToComplete = value; } }
        private string atAGlance_unableToComplete;
        public String AtAGlance_UpcomingTasks { get { return atAGlance_upcomingTasks; } set { atAGlance_upcomingTasks = value; } }
        private string atAGlance_upcomingTasks;
        /// <summary>
        /// Only the key is upper-cased during matching; the value passed to AddString is stored as
        /// given, so text with mixed case or symbols reaches the UI unchanged.
        /// </summary>
        public String AtAGlance_PercentCompleteOnTime { get { return atAGlance_PercentCompleteOnTime; } set { atAGlance_PercentCompleteOnTime = value; } }
        private string atAGlance_PercentCompleteOnTime;
        public String AtAGlance_PastDue { get { return atAGlance_PastDue; } set { atAGlance_PastDue = value; } }
        private string atAGlance_PastDue;
        public String AtAGlance_ThisWeek { get { return atAGlance_ThisWeek; } set { atAGlance_ThisWeek = value; } }
        private string atAGlance_ThisWeek;
        public String AtAGlance_NextWeek { get { return atAGlance_NextWeek; } set { atAGlance_NextWeek = value; } }
        private string atAGlance_NextWeek;
        public String AtAGlance_OpenTasks { get { return atAGlance_OpenTasks; } set { atAGlance_OpenTasks = value; } }
        private string atAGlance_OpenTasks;
        public String AtAGlance_TaskComplete { get { return atAGlance_TaskComplete; } set { atAGlance_TaskComplete = value; } }
        private string atAGlance_TaskComplete;
        public String AtAGlance_CompletedEarly { get { return atAGlance_CompletedEarly; } set { atAGlance_CompletedEarly = value; } }
        private string atAGlance_CompletedEarly;
        public String AtAGlance_ThisYear { get { return atAGlance_ThisYear; } set { atAGlance_ThisYear = value; } }
        private string atAGlance_ThisYear;
        public String AtAGlance_TotalCount { get { return atAGlance_TotalCount; } set { atAGlance_TotalCount = value; } }
        private string atAGlance_TotalCount;
        public String AtAGlance_TopStore { get { return atAGlance_TopStore; } set { atAGlance_TopStore = value; } }
        private string atAGlance_TopStore;
        public String AtAGlance_PercentageTW { get { return atAGlance_PercentageTW; } set { atAGlance_PercentageTW = value; } }
        private string atAGlance_PercentageTW;
        public String AtAGlance_PercentageTY { get { return atAGlance_PercentageTY; } set { atAGlance_PercentageTY = value; } }
        private string atAGlance_PercentageTY;
        /// <summary>
        /// The missing space before set in this line is only formatting; the property compiles and
        /// behaves like its neighbours.
        /// </summary>
        public String AtAGlance_TaskName { get { return atAGlance_TaskName; }set { atAGlance_TaskName = value; } }
        private string atAGlance_TaskName;
        public String AtAGlance_TrackTaskCompletion { get { return atAGlance_TrackTaskCompletion; } set { atAGlance_TrackTaskCompletion = value; } }
        private string atAGlance_TrackTaskCompletion;
        public String AtAGlance_Critical { get { return atAGlance_Critical; } set { atAGlance_Critical = value; } }
        private string atAGlance_Critical;
        public String AtAGlance_TaskDescription { get { return atAGlance_TaskDescription; } set { atAGlance_TaskDescription = value; } }
        private string atAGlance_TaskDescription;
        public String AtAGlance_TaskCategory { get { return atAGlance_TaskCategory; } set { atAGlance_TaskCategory = value; } }
        private string atAGlance_TaskCategory;
        public String AtAGlance_GeneralTaskInfo { get { return atAGlance_GeneralTaskInfo; } set { atAGlance_GeneralTaskInfo = value; } }
        private string atAGlance_GeneralTaskInfo;
        /// <summary>
        /// Long names are matched the same way as short ones; the key
        /// "AtAGlance_StoreDatesEffortRecurrenceSelection" in any letter case sets this property,
        /// while any missing or extra character leaves it null.
        /// </summary>
        public String AtAGlance_StoreDatesEffortRecurrenceSelection { get { return atAGlance_StoreDatesEffortRecurrenceSelection; } set { atAGlance_StoreDatesEffortRecurrenceSelection = value; } }
        private string atAGlance_StoreDatesEffortRecurrenceSelection;
        public String AtAGlance_AddOwnerAndAlert { get { return atAGlance_AddOwnerAndAlert; } set { atAGlance_AddOwnerAndAlert = value; } }
        private string atAGlance_AddOwnerAndAlert;
        public String AtAGlance_AddTask { get { return atAGlance_AddTask; } set { atAGlance_AddTask = value; } }
        private string atAGlance_AddTask;
        public String AtAGlance_ExpectedWorkEffort { get { return atAGlance_ExpectedWorkEffort; } set { atAGlance_ExpectedWorkEffort = value; } }
        private string atAGlance_ExpectedWorkEffort;
        public String AtAGlance_InHours { get { return atAGlance_InHours; } set { atAGlance_InHours = value; } }
        private string atAGlance_InHours;
        public String AtAGlance_StartDate { get { return atAGlance_StartDate; } set { atAGlance_StartDate = value; } }
        private string atAGlance_StartDate;
        public String AtAGlance_EndDate { get { return atAGlance_EndDate; } set { atAGlance_EndDate = value; } }
        private string atAGlance_EndDate;
        public String AtAGlance_Recurrence { get { return atAGlance_Recurrence; } set { atAGlance_Recurrence = value; } }
        private string atAGlance_Recurrence;
        public String AtAGlance_SelectUsers { get { return atAGlance_SelectUsers; } set { atAGlance_SelectUsers = value; } }
        private string atAGlance_SelectUsers;
        public String AtAGlance_EnterEmails { get { return atAGlance_EnterEmails; } set { atAGlance_EnterEmails = value; } }
        private string atAGlance_EnterEmails;
        public String AtAGlance_TaskStatusAlertDate { get { return atAGlance_TaskStatusAlertDate; } set { atAGlance_TaskStatusAlertDate = value; } }
        private string atAGlance_TaskStatusAlertDate;
        public String AtAGlance_SummaryLevel { get { return atAGlance_SummaryLevel; } set { atAGlance_SummaryLevel = value; } }
        private string atAGlance_SummaryLevel;
        public String AtAGlance_TaskLevel { get { return atAGlance_TaskLevel; } set { atAGlance_TaskLevel = value; } }
        private string atAGlance_TaskLevel;
        public String AtAGlance_NameRequired { get { return atAGlance_NameRequired; } set { atAGlance_NameRequired = value; } }
        private string atAGlance_NameRequired;
        public String AtAGlance_TaskCategoryEmpty { get { return atAGlance_TaskCategoryEmpty; } set { atAGlance_TaskCategoryEmpty = value; } }
        private string atAGlance_TaskCategoryEmpty;
        /// <summary>
        /// An All_ string declared inside the At a Glance region; its key is
        /// "All_LocationSelectionRequired" whatever region holds it.
        /// </summary>
        public String All_LocationSelectionRequired { get { return all_LocationSelectionRequired; } set { all_LocationSelectionRequired = value; } }
        private string all_LocationSelectionRequired;
        public String AtAGlance_TaskDuration { get { return atAGlance_TaskDuration; } set { atAGlance_TaskDuration = value; } }
        private string atAGlance_TaskDuration;
        public String AtAGlance_DurationOfTask { get { return atAGlance_DurationOfTask; } set { atAGlance_DurationOfTask = value; } }
        private string atAGlance_DurationOfTask;
        public String AtAGlance_Days { get { return atAGlance_Days; } set { atAGlance_Days = value; } }
        private string atAGlance_Days;
        public String AtAGlance_RecurrencePattern { get { return atAGlance_RecurrencePattern; } set { atAGlance_RecurrencePattern = value; } }
        private string atAGlance_RecurrencePattern;
        public String AtAGlance_TaskRecurEvery { get { return atAGlance_TaskRecurEvery; } set { atAGlance_TaskRecurEvery = value; } }
        private string atAGlance_TaskRecurEvery;
        public String AtAGlance_TaskRecurWeeksOn { get { return atAGlance_TaskRecurWeeksOn; } set { atAGlance_TaskRecurWeeksOn = value; } }
        private string atAGlance_TaskRecurWeeksOn;
        public String AtAGlance_RangeOfRecurrence { get { return atAGlance_RangeOfRecurrence; } set { atAGlance_RangeOfRecurrence = value; } }
        private string atAGlance_RangeOfRecurrence;
        public String AtAGlance_Start { get { return atAGlance_Start; } set { atAGlance_Start = value; } }
        private string atAGlance_Start;
        public String AtAGlance_NoRecurrenceMessage { get { return atAGlance_NoRecurrenceMessage; } set { atAGlance_NoRecurrenceMessage = value; } }
        private string atAGlance_NoRecurrenceMessage;
        public String AtAGlance_NoEndDate { get { return atAGlance_NoEndDate; } set { atAGlance_NoEndDate = value; } }
        private string atAGlance_NoEndDate;
        public String AtAGlance_EndAfter { get { return atAGlance_EndAfter; } set { atAGlance_EndAfter = value; } }
        private string atAGlance_EndAfter;
        public String AtAGlance_EndBy { get { return atAGlance_EndBy; } set { atAGlance_EndBy = value; } }
        private string atAGlance_EndBy;
        /// <summary>
        /// The key has to spell the name exactly as declared here, since matching ignores only
        /// letter case and a key spelled any other way sets nothing.
        /// </summary>
        public String AtAGlance_Occurences { get { return atAGlance_Occurences; } set { atAGlance_Occurences = value; } }
        private string atAGlance_Occurences;
        public String AtAGlance_RecurringTasks { get { return atAGlance_RecurringTasks; } set { atAGlance_RecurringTasks = value; } }
        private string atAGlance_RecurringTasks;
        public String AtAGlance_ContentID { get { return atAGlance_ContentID; } set { atAGlance_ContentID = value; } }
        private string atAGlance_ContentID;
        public String AtAGlance_ContentItem { get { return atAGlance_ContentItem; } set { atAGlance_ContentItem = value; } }
        private string atAGlance_ContentItem;
        public String AtAGlance_ViewEditTask_Menu { get { return atAGlance_ViewEditTask_Menu; } set { atAGlance_ViewEditTask_Menu = value; } }
        private string atAGlance_ViewEditTask_Menu;
        public String AtAGlance_Dashboard_Menu { get { return atAGlance_Dashboard_Menu; } set { atAGlance_Dashboard_Menu = value; } }
        private string atAGlance_Dashboard_Menu;
        public String AtAGlance_ContentPercentageComplete { get { return atAGlance_ContentPercentageComplete; } set { atAGlance_ContentPercentageComplete = value; } }
        private string atAGlance_ContentPercentageComplete;
        public String AtAGlance_UnableToDeleteStartedTask { get { return atAGlance_UnableToDeleteStartedTask; } set { atAGlance_UnableToDeleteStartedTask = value; } }
        private string atAGlance_UnableToDeleteStartedTask;
        /// <summary>
        /// TaskManagement_ names appear among the AtAGlance_ ones; the prefix is just part of the
        /// name, so this key begins with "TaskManagement_".
        /// </summary>
        public String TaskManagement_UnableToDeleteChildrenTask { get { return taskManagement_UnableToDeleteChildrenTask; } set { taskManagement_UnableToDeleteChildrenTask = value; } }
        private string taskManagement_UnableToDeleteChildrenTask;
        public String AtAGlance_NoPermissionToDelete { get { return atAGlance_NoPermissionToDelete; } set { atAGlance_NoPermissionToDelete = value; } }
        private string atAGlance_NoPermissionToDelete;
        public String AtAGlance_Task { get { return atAGlance_Task; } set { atAGlance_Task = value; } }
        private string atAGlance_Task;
        public String AtAGlance_NoPermissionToEdit { get { return atAGlance_NoPermissionToEdit; } set { atAGlance_NoPermissionToEdit = value; } }
        private string atAGlance_NoPermissionToEdit;
        public String AtAGlance_UnableToEditStartedTask { get { return atAGlance_UnableToEditStartedTask; } set { atAGlance_UnableToEditStartedTask = value; } }
        private string atAGlance_UnableToEditStartedTask;
        public String TaskManagement_EditInstanceOrSeries { get { return taskManagement_EditInstanceOrSeries; } set { taskManagement_EditInstanceOrSeries = value; } }
        private string taskManagement_EditInstanceOrSeries;
        public String TaskManagement_Instance { get { return taskManagement_Instance; } set { taskManagement_Instance = value; } }
        private string taskManagement_Instance;
        public String TaskManagement_Series { get { return taskManagement_Series; } set { taskManagement_Series = value; } }
        private string taskManagement_Series;
        /// <summary>
        /// Reporting_WTD is a separate property from All_WeekToDate above; each key fills only the
        /// property of its own name.
        /// </summary>
        public String Reporting_WTD { get { return reporting_WTD; } set { reporting_WTD = value; } }
        private string reporting_WTD;
        public String AtAGlance_ViewLYNotes { get { return atAGlance_ViewLYNotes; } set { atAGlance_ViewLYNotes = value; } }
        private string atAGlance_ViewLYNotes;
        public String AtAGlance_LYNotes { get { return atAGlance_LYNotes; } set { atAGlance_LYNotes = value; } }
        private string atAGlance_LYNotes;
        public String AtAGlance_TopStores { get { return atAGlance_TopStores; } set { atAGlance_TopStores = value; } }
        private string atAGlance_TopStores;
        public String AtAGlance_Name { get { return atAGlance_Name; } set { atAGlance_Name = value; } }
        private string atAGlance_Name;
        public String AtAGlance_StartTime { get { return atAGlance_StartTime; } set { atAGlance_StartTime = value; } }
        private string atAGlance_StartTime;
        public String AtAGlance_EndTime { get { return atAGlance_EndTime; } set { atAGlance_EndTime = value; } }
        private string atAGlance_EndTime;
        /// <summary>
        /// AtAGlance_PrintGantt and AtAGlance_PrintBreaks sit next to
        /// Scheduler_PrintManagementSchedule and AtAGlance_PrintMgmtSchedules in the General
        /// region; these are four distinct keys.
        /// </summary>
        public String AtAGlance_PrintGantt { get { return atAGlance_PrintGantt; } set { atAGlance_PrintGantt = value; } }
        private string atAGlance_PrintGantt;
        public String AtAGlance_PrintBreaks { get { return atAGlance_PrintBreaks; } set { atAGlance_PrintBreaks = value; } }
        private string atAGlance_PrintBreaks;
        public String Scheduler_PrintManagementSchedule { get { return scheduler_PrintManagementSchedule; } set { scheduler_PrintManagementSchedule = value; } }
        private string scheduler_PrintManagementSchedule;
        public String AtAGlance_EventCalendar { get { return atAGlance_EventCalendar; } set { atAGlance_EventCalendar = value; } }
        private string atAGlance_EventCalendar;
        public String AtAGlance_ViewAll { get { return atAGlance_ViewAll; } set { atAGlance_ViewAll = value; } }
        private string atAGlance_ViewAll;
        public String AtAGlance_StartDateHeader { get { return atAGlance_StartDateHeader; } set { atAGlance_StartDateHeader = value; } }
        private string atAGlance_StartDateHeader;
        public String AtAGlance_EndDateHeader { get { return atAGlance_EndDateHeader; } set { atAGlance_EndDateHeader = value; } }
        private string atAGlance_EndDateHeader;
        public String AtAGlance_ViewDateRange { get { return atAGlance_ViewDateRange; } set { atAGlance_ViewDateRange = value; } }
        private string atAGlance_ViewDateRange;
        public String AtAGlance_Message { get { return atAGlance_Message; } set { atAGlance_Message = value; } }
        private string atAGlance_Message;
        public String AtAGlance_MessageSaved { get { return atAGlance_MessageSaved; } set { atAGlance_MessageSaved = value; } }
        private string atAGlance_MessageSaved;
        public String AtAGlance_NoDescriptionEnteredForMessage { get { return atAGlance_NoDescriptionEnteredForMessage; } set { atAGlance_NoDescriptionEnteredForMessage = value; } }
        private string atAGlance_NoDescriptionEnteredForMessage;
        public String Scheduler_EndDateMustBeAfterStartDate { get { return scheduler_EndDateMustBeAfterStartDate; } set { scheduler_EndDateMustBeAfterStartDate = value; } }
        private string scheduler_EndDateMustBeAfterStartDate;
        public String AtAGlance_TagEvent { get { return atAGlance_TagEvent; } set { atAGlance_TagEvent = value; } }
        private string atAGlance_TagEvent;
        /// <summary>
        /// The AtAGlance_TaskDetails keys below are each stored separately; this class does not
        /// join them, so any sentence built from them is assembled by the code that reads the
        /// properties.
        /// </summary>
        public String AtAGlance_TaskDetailsOccurs { get { return atAGlance_TaskDetailsOccurs; } set { atAGlance_TaskDetailsOccurs = value; } }
        private string atAGlance_TaskDetailsOccurs;
        public String AtAGlance_TaskDetailsEvery { get { return atAGlance_TaskDetailsEvery; } set { atAGlance_TaskDetailsEvery = value; } }
        private string atAGlance_TaskDetailsEvery;
        public String AtAGlance_TaskDetailsWeeksOn { get { return atAGlance_TaskDetailsWeeksOn; } set { atAGlance_TaskDetailsWeeksOn = value; } }
        private string atAGlance_TaskDetailsWeeksOn;
        public String AtAGlance_TaskDetailsOnDay { get { return atAGlance_TaskDetailsOnDay; } set { atAGlance_TaskDetailsOnDay = value; } }
        private string atAGlance_TaskDetailsOnDay;
        public String AtAGlance_TaskDetailsOfEvery { get { return atAGlance_TaskDetailsOfEvery; } set { atAGlance_TaskDetailsOfEvery = value; } }
        private string atAGlance_TaskDetailsOfEvery;
        public String AtAGlance_TaskDetailsMonths { get { return atAGlance_TaskDetailsMonths; } set { atAGlance_TaskDetailsMonths = value; } }
        private string atAGlance_TaskDetailsMonths;
        public String AtAGlance_TaskDetailsOnThe { get { return atAGlance_TaskDetailsOnThe; } set { atAGlance_TaskDetailsOnThe = value; } }
        private string atAGlance_TaskDetailsOnThe;
        public String AtAGlance_TaskDetailsEffective { get { return atAGlance_TaskDetailsEffective; } set { atAGlance_TaskDetailsEffective = value; } }
        private string atAGlance_TaskDetailsEffective;
        public String AtAGlance_TaskDetailsUntil { get { return atAGlance_TaskDetailsUntil; } set { atAGlance_TaskDetailsUntil = value; } }
        private string atAGlance_TaskDetailsUntil;
        public String AtAGlance_TaskDetailsFor { get { return atAGlance_TaskDetailsFor; } set { atAGlance_TaskDetailsFor = value; } }
        private string atAGlance_TaskDetailsFor;
        public String AtAGlance_TaskDetailsTimes { get { return atAGlance_TaskDetailsTimes; } set { atAGlance_TaskDetailsTimes = value; } }
        private string atAGlance_TaskDetailsTimes;
        public String AtAGlance_TaskDetailsDurationOf { get { return atAGlance_TaskDetailsDurationOf; } set { atAGlance_TaskDetailsDurationOf = value; } }
        private string atAGlance_TaskDetailsDurationOf;
        public String AtAGlance_TaskDetailsDays { get { return atAGlance_TaskDetailsDays; } set { atAGlance_TaskDetailsDays = value; } }
        private string atAGlance_TaskDetailsDays;
        public String AtAGlance_NotCompleted { get { return atAGlance_NotCompleted; } set { atAGlance_NotCompleted = value; } }
        private string atAGlance_NotCompleted;
        public String AtAGlance_Completed { get { return atAGlance_Completed; } set { atAGlance_Completed = value; } }
        private string atAGlance_Completed;
        public String AtAGlance_DidNotWillNot { get { return atAGlance_DidNotWillNot; } set { atAGlance_DidNotWillNot = value; } }
        private string atAGlance_DidNotWillNot;
        public String AtAGlance_ChangeTaskStatus { get { return atAGlance_ChangeTaskStatus; } set { atAGlance_ChangeTaskStatus = value; } }
        private string atAGlance_ChangeTaskStatus;
        /// <summary>
        /// AtAGlance_TaskCategoryNoColon is distinct from AtAGlance_TaskCategory above; setting one
        /// leaves the other unchanged, so both keys need to be supplied.
        /// </summary>
        public String AtAGlance_TaskCategoryNoColon { get { return atAGlance_TaskCategoryNoColon; } set { atAGlance_TaskCategoryNoColon = value; } }
        private string atAGlance_TaskCategoryNoColon;
        public String All_Status { get { return all_Status; } set { all_Status = value; } }
        private string all_Status;
        public String AtAGlance_CompletedBy { get { return atAGlance_CompletedBy; } set { atAGlance_CompletedBy = value; } }
        private string atAGlance_CompletedBy;
        /// <summary>
        /// The same holds for this NoColon variant and AtAGlance_ExpectedWorkEffort: two
        /// properties, two keys, two stored values.
        /// </summary>
        public String AtAGlance_ExpectedWorkEffortNoColon { get { return atAGlance_ExpectedWorkEffortNoColon; } set { atAGlance_ExpectedWorkEffortNoColon = value; } }
        private string atAGlance_ExpectedWorkEffortNoColon;
        public String AtAGlance_Comments { get { return atAGlance_Comments; } set { atAGlance_Comments = value; } }
        private string atAGlance_Comments;
        public String AtAGlance_TaskNumber { get { return atAGlance_TaskNumber; } set { atAGlance_TaskNumber = value; } }
        private string atAGlance_TaskNumber;
        public String AtAGlance_Reason { get { return atAGlance_Reason; } set { atAGlance_Reason = value; } }
        private string atAGlance_Reason;
        public String TaskManagement_InvalidStartDateFromFile { get { return taskManagement_InvalidStartDateFromFile; } set { taskManagement_InvalidStartDateFromFile = value; } }
        private string taskManagement_InvalidStartDateFromFile;
        public String AtAGlance_Description { get { return atAGlance_Description; } set { atAGlance_Description = value; } }
        private string atAGlance_Description;
        public String AtAGlance_TaskCalendar_Menu { get { return atAGlance_TaskCalendar_Menu; } set { atAGlance_TaskCalendar_Menu = value; } }
        private string atAGlance_TaskCalendar_Menu;
        public String AtAGlance_NoLYNotesAvailable { get { return atAGlance_NoLYNotesAvailable; } set { atAGlance_NoLYNotesAvailable = value; } }
        private string atAGlance_NoLYNotesAvailable;
        public String AtAGlance_InvalidStartDateForEvent { get { return atAGlance_InvalidStartDateForEvent; } set { atAGlance_InvalidStartDateForEvent = value; } }
        private string atAGlance_InvalidStartDateForEvent;
        public String AtAGlance_UnableToEditEndedTask { get { return atAGlance_UnableToEditEndedTask; } set { atAGlance_UnableToEditEndedTask = value; } }
        /// <summary>
        /// The trailing space after this field is only whitespace; it changes nothing.
        /// </summary>
        private string atAGlance_UnableToEditEndedTask; 
        public String AtAGlance_BulletinBoard { get { return atAGlance_BulletinBoard; } set { atAGlance_BulletinBoard = value; } }
        private string atAGlance_BulletinBoard;
        #endregion

        #region Scheduler Strings

        /// <summary>
        /// The Scheduler region uses auto-properties throughout, each starting null until a
        /// deserializer or AddString assigns it.
        /// </summary>
        public String Scheduler_Variance { get; set; }

        public String EmployeeManagement_Employee { get; set; }
        public String Scheduler_Available { get; set; }
        public String Scheduler_Chosen { get; set; }
        /// <summary>
        /// Scheduling_ and Scheduler_ are different prefixes: "Scheduler_EmployeeQualifications"
        /// sets the property declared in the Store Visit region, not this one, whose key has to
        /// begin with "Scheduling_".
        /// </summary>
        public String Scheduling_EmployeeQualifications { get; set; }
        public String Scheduler_StoreHours_Menu { get; set; }
        public String Scheduler_RecommendedCoverage { get; set; }
        public String Scheduler_Reforecast { get; set; }
        public String Scheduler_GenerateSchedule { get; set; }
        public String Scheduling_EmployeeSetup { get; set; }
        public String EmployeeManagement_Availability { get; set; }
        public String Scheduler_Sales { get; set; }
        public String Scheduler_Hours { get; set; }
        public String Scheduler_DollarVariance { get; set; }
        public String Scheduler_ReforecastHours { get; set; }
        public String Scheduler_NonsellingHoursTarget { get; set; }
        public String Scheduler_SellingHoursTarget { get; set; }
        public String Scheduler_ActualHours { get; set; }
        public String Scheduler_VerifyOpenHours { get; set; }
        public String Scheduler_SelectHistory { get; set; }
        public String Scheduler_MinMaxValues { get; set; }
        public String Scheduler_TY_LY_Blended { get; set; }
        public String Scheduler_TrailingWeeks { get; set; }
        public String Scheduler_PreviousYears { get; set; }
        public String Scheduler_Specific { get; set; }
        public String Scheduler_CalendarPrevious { get; set; }
        public String Scheduler_BuildTrend { get; set; }
        public String Scheduler_ViewTrend { get; set; }
        public String Scheduler_AdjustValues { get; set; }
        public String Scheduler_SetReforecastRange { get; set; }
        public String Scheduler_CurrentWeekOnly { get; set; }
        public String Scheduler_CurrentLastWeek { get; set; }
        public String Scheduler_CurrentLast2Weeks { get; set; }
        public String Scheduler_CurrentLast3Weeks { get; set; }
        public String EmployeeManagement_PreviousDayRestPeriodGreater { get; set; }
        public String EmployeeManagement_NextDayRestPeriodGreater { get; set; }
        public String Scheduler_Flag400 { get; set; }
        public String EmployeeManagement_MinHours { get; set; }
        public String EmployeeManagement_MaxHours { get; set; }
        public String EmployeeManagement_HoursDailyOT { get; set; }
        public String EmployeeManagement_HoursWeeklyOT { get; set; }
        public String EmployeeManagement_MinuteBreakRequiredAfter { get; set; }
        public String Administration_MaxConsecutiveHours { get; set; }
        public String EmployeeManagement_Second { get; set; }
        public String EmployeeManagement_SecondBreakRequiredAfter { get; set; }
        /// <summary>
        /// Scheduler_Schedule and Scheduler_ScheduleEdit are not confused: the comparison is
        /// equality of whole upper-cased names, so the shorter key never reaches the longer
        /// property.
        /// </summary>
        public String Scheduler_Schedule { get; set; }
        public String Scheduler_ScheduleEdit { get; set; }
        public String Scheduler_Email { get; set; }
        public String Scheduler_ScheduleStatistics { get; set; }
        public String Scheduler_ActivityReport { get; set; }
        public String Scheduler_PostedScheduleReport { get; set; }
        public String Scheduler_Share_Menu { get; set; }
        public String Scheduler_Gantt { get; set; }
        public String Scheduler_Simple { get; set; }
        public String Scheduler_ShowDetail { get; set; }
        public String Scheduler_Events { get; set; }
        public String Scheduler_GroupByDepartments { get; set; }
        public String Scheduler_SellingHours { get; set; }
        public String Scheduler_NSHours { get; set; }
        public String Scheduler_SalesTarget { get; set; }
        public String Scheduler_TotalHours { get; set; }
        public String Scheduler_SPHTarget { get; set; }
        public String Scheduler_ScheduledSPH { get; set; }
        /// <summary>
        /// Scheduler_IN and Scheduler_OUT are already upper-case, so keys "Scheduler_in" or
        /// "scheduler_out" still reach them after upper-casing.
        /// </summary>
        public String Scheduler_IN { get; set; }
        public String Scheduler_OUT { get; set; }
        public String Scheduler_Accepted { get; set; }
        public String Scheduler_BreakStart { get; set; }
        public String Scheduler_BreakEnd { get; set; }
        public String Scheduler_PayClock { get; set; }
        public String Scheduler_PaySchedule { get; set; }
        public String Scheduler_InsertBreak { get; set; }
        public String Scheduler_Clock { get; set; }
        public String Scheduler_OnlyExceptions { get; set; }
        public String Scheduler_EnterEmployeeNumber { get; set; }
        public String Scheduler_Of { get; set; }
        public String Scheduler_OnlyDisputes { get; set; }
        public String Scheduler_TALockedBy { get; set; }
        public String TA_SelectActivity { get; set; }
        public String Scheduler_RemoveShift { get; set; }
        public String Scheduler_RemoveBreak { get; set; }
        public String EmployeeManagement_Start { get; set; }
        public String EmployeeManagement_End { get; set; }
        public String Scheduler_EmployeePayReport { get; set; }
        public String Scheduler_Regular { get; set; }
        public String Scheduler_OT { get; set; }
        public String Scheduler_BreaksNotPaid { get; set; }
        public String Scheduler_NonProductivePaid { get; set; }
        public String Scheduler_NonProductiveNotPaid { get; set; }
        public String Scheduler_TotalPaid { get; set; }
        public String Scheduler_StatHoursWorked { get; set; }
        public String HierarchyManagement_StoreCodeNoColon { get; set; }
        public String EmployeeManagement_EmployeeNumber { get; set; }
        public String Scheduler_Premium { get; set; }
        public String Scheduler_OnlyBorrowedEmployees { get; set; }
        public String Scheduler_ShowByDate { get; set; }
        public String Scheduler_DailySummaryReport { get; set; }
        public String Scheduler_PayrollSummaryReport { get; set; }
        public String Scheduler_StorePayrollReport { get; set; }
        public String Reporting_AverageWeeklyHoursReport { get; set; }
        public String Scheduler_NonProductiveHoursReport { get; set; }
        public String Scheduler_SalariedHoursReport { get; set; }
        public String Scheduler_StatHolidayHoursReport { get; set; }
        public String Scheduler_BonusCalculationReport { get; set; }
        public String Scheduler_AvgDailyPaidHoursReport { get; set; }
        public String TA_ReconciliationReport { get; set; }
        public String Scheduling_ShowWeek { get; set; }
        public String Scheduler_OrderByDepartments { get; set; }
        public String Scheduler_Vacation { get; set; }
        public String Scheduler_Sick { get; set; }
        public String Administration_Zone { get; set; }
        /// <summary>
        /// All_WeekEnding lives in the Scheduler region while All_Ending and All_WeekStarting live
        /// elsewhere; each is its own key.
        /// </summary>
        public String All_WeekEnding { get; set; }
        public String Scheduler_ClockInTime { get; set; }
        public String Scheduler_ClockOutTime { get; set; }
        public String Scheduler_AcceptedInTime { get; set; }
        public String Scheduler_AcceptedOutTime { get; set; }
        public String Scheduler_ScheduledInTime { get; set; }
        public String Scheduler_ScheduledOutTime { get; set; }
        public String Scheduler_AcceptedBreaks { get; set; }
        public String Scheduler_Activity { get; set; }
        public String ZoneManagement_StartGreaterThanEnd { get; set; }
        public String Scheduler_TooManyBreaks { get; set; }
        public String EmployeeManagement_Denied { get; set; }
        public String ESS_UnpaidTime { get; set; }
        public String ESS_Floater { get; set; }
        public String Scheduler_EmployeeNotFound { get; set; }
        public String EmployeeManagement_Approved { get; set; }
        public String EmployeeManagement_Requested { get; set; }
        public String EmployeeManagement_Modified { get; set; }
        public String Scheduler_CanNotBorrowAnEmployeeOfGreaterJobTitle { get; set; }
        public String Scheduler_CanNotBorrowAnEmployeeOfEqualOrGreaterJobTitle { get; set; }
        public String Scheduler_EmployeeAlreadyBorrowed { get; set; }
        public String Scheduler_EmployeeResidesAtThisLocation { get; set; }
        public String Scheduler_RecommendedCoverageRequired { get; set; }
        public String Scheduler_ZoneHasNotBeenSet { get; set; }
        public String Scheduler_ActivityStandardsHaveNotBeenSet { get; set; }
        public String Scheduler_AllActivitiesExceptNSWillBeRemoved { get; set; }
        public String EmployeeManagement_PaidHours { get; set; }
        public String Scheduler_ScheduleLocked { get; set; }
        public String Scheduling_UnassignedShift { get; set; }
        public String Scheduler_RecommendedRowName { get; set; }
        public String Scheduler_SellingRowName { get; set; }
        public String Scheduler_NonsellingRowName { get; set; }
        public String Scheduler_PaidBreaks { get; set; }
        public String Scheduler_TargetRowName { get; set; }
        public String Scheduler_ShiftDate { get; set; }
        public String Scheduler_AcknowledgmentReport { get; set; }
        public String Scheduler_IncorrectData { get; set; }
        /// <summary>
        /// The four staffing messages differ only in their first word; each key must carry the full
        /// name, and supplying one fills none of the others.
        /// </summary>
        public String Scheduler_MinStaffMustBeNonNegativeInteger { get; set; }
        public String Scheduler_MaxStaffMustBeNonNegativeInteger { get; set; }
        public String Scheduler_OpenStaffMustBeNonNegativeInteger { get; set; }
        public String Scheduler_CloseStaffMustBeNonNegativeInteger { get; set; }
        public String Scheduler_MinStaffTooHigh { get; set; }
        public String Scheduler_MaxStaffTooLow { get; set; }
        public String Scheduler_MinSelling { get; set; }
        public String Scheduler_MaxSelling { get; set; }
        public String Scheduler_OpenStaff { get; set; }
        public String Scheduler_CloseStaff { get; set; }
        public String Scheduler_RecommendedCoverageError { get; set; }
        public String Scheduler_IdealShiftLength { get; set; }
        public String Scheduler_IdealBreakLength { get; set; }
        public String Scheduler_GenerateNS { get; set; }
        public String Scheduler_EmployeeMinMax { get; set; }
        public String Scheduler_MaxActivitiesPerShift { get; set; }
        public String Scheduler_GenerateSFL { get; set; }
        public String Scheduler_CurrentOrPreviousWeeksMessage { get; set; }
        public String Administration_OpeningAfterClosing { get; set; }
        public String Administration_ClosingAfterBusinessDayStart { get; set; }
        public String EmployeeManagement_MaxShifts { get; set; }
        public String Administration_MaxConsecutiveDays { get; set; }
        public String All_Minutes { get; set; }
        public String EmployeeManagement_RequiredForEvery { get; set; }

        /// <summary>
        /// The ESS_ properties here are ordinary string properties like the rest; their key is the
        /// full name including the "ESS_" prefix.
        /// </summary>
        public String ESS_ShiftExchange { get; set; }
        public String ESS_ExchangedShiftDate { get; set; }
        public String ESS_ExchangedEmployee { get; set; }
        public String ESS_ExchangedShift { get; set; }
        public String ESS_CostChange { get; set; }
        public String ESS_Shift { get; set; }
        public String Scheduler_Templates { get; set; }
        public String Scheduler_DeleteScheduleTemplate { get; set; }
        public String Scheduler_LoadSchedule { get; set; }
        public String Scheduler_SaveScheduleTemplate { get; set; }
        /// <summary>
        /// Odd-looking names such as TA_LMEALComment are matched letter for letter like any other,
        /// so the key must reproduce this sequence exactly apart from case.
        /// </summary>
        public String TA_LMEALComment { get; set; }
        public String Scheduler_AdditionalClocks { get; set; }
        public String TA_UnavailableActivity { get; set; }
        public String Scheduler_ActivityIsTooShort { get; set; }
        public String Scheduler_ReallocateActivities { get; set; }
        public String ESS_ApproveShiftExchange { get; set; }
        public String ESS_DenyShiftExchange { get; set; }
        public String EmployeeManagement_Approve { get; set; }
        public String EmployeeManagement_Deny { get; set; }
        public String ESS_TimeCardDialogTitle { get; set; }
        public String EmployeeManagement_Notes { get; set; }
        public String All_PasswordRequired { get; set; }
        public String All_PasswordsDoNotMatch { get; set; }
        public String Scheduler_AllDays { get; set; }
        public String Scheduler_Totals { get; set; }
        public String Scheduler_Scheduled { get; set; }
        public String Scheduler_Target { get; set; }
        /// <summary>
        /// The trailing space after this declaration is only whitespace; the property behaves like
        /// the others in the region.
        /// </summary>
        public String Scheduler_NSActivity { get; set; } 
        #endregion

        #region Tasks Strings

        /// <summary>
        /// The Tasks strings are auto-properties; Tasks_ and TaskManagement_ are separate prefixes,
        /// so a key must use the one declared on the property it targets.
        /// </summary>
        public string Tasks_AddProject { get; set; }
        public string TaskManagement_ProjectTitle { get; set; }
        public string TaskManagement_ProjectSetCustom { get; set; }
        public string TaskManagement_ProjectTasks { get; set; }

        public string Tasks_TotalPercentOfTasks { get; set; } 
        public string Tasks_AvgStoreProjectedWorkEffort { get; set; }

        #endregion

        #region Store Visit Strings

        /// <summary>
        /// These private fields are declared here, but their public properties appear near the end
        /// of the class; until those properties run their setters the fields stay null, and only
        /// the properties are visible to AddString.
        /// </summary>
        private string storeVisit_generateReport;
        private string storeVisit_conductStoreVisit;
        private string storeVisit_viewHistory;
        /// <summary>
        /// storevisit_reviewperiod is written in lower case while its property is
        /// StoreVisit_ReviewPeriod; the key follows the property, and the field name plays no part
        /// in matching.
        /// </summary>
        private string storevisit_reviewperiod;
        private string storeVisit_createdDate;
        private string storeVisit_completedDate;
        private string userManagement_firstNameHeader;
        private string userManagement_lastNameHeader;
        private string storeVisit_percentComplete;
        private string storeVisit_auditStoreTotal;
        private string storeVisit_defineParameters;
        private string storevisit_LastPeriod;
        private string storevisit_lastQuarter;
        private string storeVisit_selectReview;
        private string storeVisit_noAvailableReviews;
        private string storevisit_morning;
        private string storevisit_afternoon;
        private string storevisit_evening;
        private string storevisit_alltime;
        /// <summary>
        /// A Scheduler_ field declared among the Store Visit fields; its property
        /// Scheduler_Buckets4 is declared further down beside the StoreVisit_ ones.
        /// </summary>
        private string scheduler_Buckets4;
        private string storeVisit_TenureOverThree;
        private string storeVisit_TenuteThirdYear;
        private string storeVisit_TenureSecondYear;
        private string storeVisit_TenureFirstYear;
        private string storeVisit_High;
        private string storeVisit_Low;
        /// <summary>
        /// StoreVisit_AuditScore is a different property from StoreVisit_AuditScoreTotal further
        /// down; because matching is exact equality, each key reaches only its own property.
        /// </summary>
        public string StoreVisit_AuditScore { get; set; }
        /// <summary>
        /// Below has no prefix; its key is just "Below", which upper-cases to "BELOW" and matches
        /// no other property.
        /// </summary>
        public string Below { get; set; }
        public string StoreVisit_TrueFalse { get; set; }
        public string StoreVisit_True { get; set; }
        public string StoreVisit_False { get; set; }
        public string AtAGlance_ProjectTaskEdit { get; set; }
        public string AtAGlance_AssignedTo { get; set; }
        public string StoreVisit_UploadPictures { get; set; }
        public string AtAGlance_RequestPostMortem { get; set; }
        public string AtAGlance_SetupEventPostMortem { get; set; }
        public string AtAGlance_PostMortemStartDate { get; set; }
        public string AtAGlance_PostMortemEndDate { get; set; }
        public string AtAGlance_EventPostMortem { get; set; }
        public string AtAGlance_NoPostMortemAvailable { get; set; }
        public string AtAGlance_UnableToDeletePostMortem { get; set; }
        public string AtAGlance_ViewPostMortem { get; set; }
        public string AtAGlance_ViewPostMortemHistory { get; set; }
        public string StoreVisit_AverageForJobTitle { get; set; }
        public string StoreVisit_LocationAverage { get; set; }
        public string StoreVisit_CompanyAverage  { get; set; }
        /// <summary>
        /// Field-backed Reporting_ strings resume here inside the Store Visit region; their keys
        /// carry the "Reporting_" prefix.
        /// </summary>
        public String Reporting_Performance { get { return reporting_Performance; } set { reporting_Performance = value; } }
        private string reporting_Performance;
        public String Reporting_LastWeek { get { return reporting_LastWeek; } set { reporting_LastWeek = value; } }
        private string reporting_LastWeek;
        /// <summary>
        /// Digits pass through ToUpperInvariant unchanged, so "reporting_13weeks" upper-cases to
        /// "REPORTING_13WEEKS" and matches this property.
        /// </summary>
        public String Reporting_13Weeks { get { return reporting_13Weeks; } set { reporting_13Weeks = value; } }
        private string reporting_13Weeks;       
        public String Reporting_PTD { get { return reporting_PTD; } set { reporting_PTD = value; } }
        private string reporting_PTD;       
        public String Reporting_QTD { get { return reporting_QTD; } set { reporting_QTD = value; } }
        private string reporting_QTD;       
        public String Reporting_YTD { get { return reporting_YTD; } set { reporting_YTD = value; } }
        private string reporting_YTD;       
        public String Reporting_Actual { get { return reporting_Actual; } set { reporting_Actual = value; } }
        private string reporting_Actual;       
        public String Reporting_PercentChangeToTarget { get { return reporting_PercentChangeToTarget; } set { reporting_PercentChangeToTarget = value; } }
        private string reporting_PercentChangeToTarget;       
        public String Reporting_PercentChangeToLastYear { get { return reporting_PercentChangeToLastYear; } set { reporting_PercentChangeToLastYear = value; } }
        private string reporting_PercentChangeToLastYear;       
        public String Reporting_ChangeToTarget { get { return reporting_ChangeToTarget; } set { reporting_ChangeToTarget = value; } }
        private string reporting_ChangeToTarget;       
        public String Reporting_ChangeToLastYear { get { return reporting_ChangeToLastYear; } set { reporting_ChangeToLastYear = value; } }
        private string reporting_ChangeToLastYear;       
        public String Reporting_LocationRank { get { return reporting_LocationRank; } set { reporting_LocationRank = value; } }
        private string reporting_LocationRank;       
        public String Reporting_CompanyRank { get { return reporting_CompanyRank; } set { reporting_CompanyRank = value; } }
        private string reporting_CompanyRank;       
        public String Reporting_SuccessPercent { get { return reporting_SuccessPercent; } set { reporting_SuccessPercent = value; } }
        private string reporting_SuccessPercent;       
        public String Reporting_SegmentSuccessPercent { get { return reporting_SegmentSuccessPercent; } set { reporting_SegmentSuccessPercent = value; } }
        private string reporting_SegmentSuccessPercent;       
        public String Reporting_EmployeePerformance { get { return reporting_EmployeePerformance; } set { reporting_EmployeePerformance = value; } }
        private string reporting_EmployeePerformance;       
        public String Reporting_ActualHours { get { return reporting_ActualHours; } set { reporting_ActualHours = value; } }
        private string reporting_ActualHours;       
        public String Reporting_MonthToDate { get { return reporting_MonthToDate; } set { reporting_MonthToDate = value; } }
        private string reporting_MonthToDate;
        public String Scheduler_EmployeeQualifications { get; set; } 
        public String Scheduler_StaffPerformance { get; set; } 
        public String Scheduler_BorrowEmployee { get; set; }
        /// <summary>
        /// The public parameterless constructor sets nothing, so every property starts null.
        /// Declaring it explicitly keeps it available even if another constructor is added, since
        /// C# drops the implicit default constructor once any constructor is written, and code that
        /// creates the object with no arguments would no longer compile.
        /// </summary>
        public TabletLanguageStrings()
        {
        }
        /// <summary>
        /// Properties declared after the constructor behave like those before it; declaration order
        /// has no effect on matching.
        /// </summary>
        public String Scheduler_BorrowDateMustBeAfterStartDate { get; set; }
        public string Scheduler_CurrentLast13Weeks { get; set; }
        public String Scheduler_Conditions { get; set; }
        public String All_GreaterThan { get; set; }
        public String All_LessThan { get; set; }
        public String Scheduler_ProjectedSales { get; set; }
        public String Scheduler_ProjectedSalesVariance { get; set; }
        public String All_Max { get; set; }
        public String All_Min { get; set; }
        public String Scheduler_ScheduledPPOH { get; set; }
        public String Scheduler_ReforecastCompleted { get; set; }
        public String Reporting_Filter { get; set; }
        public String Scheduler_CentralReforecast { get; set; }
        public String Scheduler_InvalidStores { get; set; }
        public String Scheduler_MeetsSalesThreshold { get; set; }
        public String Scheduling_MeetsHoursThreshold { get; set; }
        public String All_SalesTrend { get; set; }
        public String All_TargetSales { get; set; }
        public String Scheduler_SPH { get; set; }
        public String Scheduler_PPOH { get; set; }
        public String All_Exclude { get; set; }
        public String Scheduler_PreviousReforecast { get; set; }
        public String All_ExcludeAll { get; set; }
        public String Scheduler_SetAllReforecastHours { get; set; }
        public String EmployeeManagement_ApprovedStart { get; set; }
        public String EmployeeManagement_ApprovedEnd { get; set; }
        public String EmployeeManagement_ResponseNotes { get; set; }
        public String EmployeeManagement_RequestDate { get; set; }
        public String Scheduling_EmployeesOff { get; set; }
        public String EmployeeManagement_TimeOffRequestsReport { get; set; }
        public String EmployeeManagement_TimeOffRequestsMonthView { get; set; }
        public String All_State { get; set; }
        public String Scheduler_EmployeeAlreadyBorrowedForPeriod { get; set; }
        /// <summary>
        /// All_And holds a single word; this class provides no way to combine it with other
        /// strings.
        /// </summary>
        public String All_And { get; set; }

        /// <summary>
        /// All_Steps through All_Last are field-backed; All_First to All_Fourth are four separate
        /// keys, so each ordinal word must be supplied by its own key.
        /// </summary>
        public String All_Steps { get { return all_Steps; } set { all_Steps = value; } }
        private string all_Steps;
        public String Scheduler_Finish { get { return scheduler_Finish; } set { scheduler_Finish = value; } }
        private string scheduler_Finish;
        public String All_Previous { get { return all_Previous; } set { all_Previous = value; } }
        private string all_Previous;
        public String All_Next { get { return all_Next; } set { all_Next = value; } }
        private string all_Next;
        public String All_None { get { return all_None; } set { all_None = value; } }
        private string all_None;
        public String All_Weekly { get { return all_Weekly; } set { all_Weekly = value; } }
        private string all_Weekly;
        public String All_Monthly { get { return all_Monthly; } set { all_Monthly = value; } }
        private string all_Monthly;
        public String All_Day { get { return all_Day; } set { all_Day = value; } }
        private string all_Day;
        public String All_OfEvery { get { return all_OfEvery; } set { all_OfEvery = value; } }
        private string all_OfEvery;
        /// <summary>
        /// The underscore inside All_Month_s is part of the name; "All_Months" does not match it.
        /// </summary>
        public String All_Month_s { get { return all_Month_s; } set { all_Month_s = value; } }
        private string all_Month_s;
        public String All_The { get { return all_The; } set { all_The = value; } }
        private string all_The;
        public String All_First { get { return all_First; } set { all_First = value; } }
        private string all_First;
        public String All_Second { get { return all_Second; } set { all_Second = value; } }
        private string all_Second;
        public String All_Third { get { return all_Third; } set { all_Third = value; } }
        private string all_Third;
        public String All_Fourth { get { return all_Fourth; } set { all_Fourth = value; } }
        private string all_Fourth;
        public String All_Last { get { return all_Last; } set { all_Last = value; } }
        private string all_Last;
        public String All_Weekday { get { return all_Weekday; } set { all_Weekday = value; } }
        private string all_Weekday;
        public String All_WeekEndDay { get { return all_WeekEndDay; } set { all_WeekEndDay = value; } }
        private string all_WeekEndDay;        
        public String All_Completed { get { return all_Completed; } set { all_Completed = value; } }
        private string all_Completed;
        public String All_CreatedBy { get { return all_CreatedBy; } set { all_CreatedBy = value; } }
        private string all_CreatedBy;
        public String All_Location { get { return all_Location; } set { all_Location = value; } }
        private string all_Location;
        public String All_AreYouSureDelete { get { return all_AreYouSureDelete; } set { all_AreYouSureDelete = value; } }
        private string all_AreYouSureDelete;
        public String All_TaskStoreGroups { get { return all_TaskStoreGroups; } set { all_TaskStoreGroups = value; } }
        private string all_TaskStoreGroups;
        public String All_EstateHierarchy { get { return all_EstateHierarchy; } set { all_EstateHierarchy = value; } }
        private string all_EstateHierarchy;
        public String All_Default { get { return all_Default; } set { all_Default = value; } }
        private string all_Default;        
        /// <summary>
        /// The field all_total differs in capitalisation from nearby fields such as all_Tasks;
        /// field names play no part in matching, which uses only the property name All_Total.
        /// </summary>
        public String All_Total { get { return all_total; } set { all_total = value; } }
        private string all_total;
        public String All_Average { get { return all_average; } set { all_average = value; } }
        private string all_average;
        public String All_Tasks { get { return all_Tasks; } set { all_Tasks = value; } }
        private string all_Tasks;
        public String All_All { get { return all_All; } set { all_All = value; } }
        private string all_All;
        public String AtAGlance_ContentType { get { return atAGlance_ContentType; } set { atAGlance_ContentType = value; } }
        private string atAGlance_ContentType;
        public String All_Delete { get { return all_Delete; } set { all_Delete = value; } }
        private string all_Delete;
        public String All_Event { get { return all_Event; } set { all_Event = value; } }
        private string all_Event;
        public String All_Edit { get { return all_Edit; } set { all_Edit = value; } }
        private string all_Edit;
        public String All_Save { get { return all_Save; } set { all_Save = value; } }
        private string all_Save;
        public String All_NA { get { return all_NA; } set { all_NA = value; } }
        private string all_NA;

        public String All_Email { get { return all_Email; } set { all_Email = value; } }
        private string all_Email;
        public String All_PrintPreview { get { return all_PrintPreview; } set { all_PrintPreview = value; } }
        private string all_PrintPreview;
        public String All_Date { get { return all_Date; } set { all_Date = value; } }
        private string all_Date;
        public String All_NoStoreTitle { get { return all_NoStoreTitle; } set { all_NoStoreTitle = value; } }
        private string all_NoStoreTitle;
        /// <summary>
        /// Login_ strings are grouped here rather than in the Login region; placement makes no
        /// difference, and each key begins with "Login_".
        /// </summary>
        public String Login_SaveUserForTouchID { get { return login_SaveUserForTouchID; } set { login_SaveUserForTouchID = value; } }
        private string login_SaveUserForTouchID;
        public String Login_NeverPromptAgain { get { return login_NeverPromptAgain; } set { login_NeverPromptAgain = value; } }
        private string login_NeverPromptAgain;
        public String Login_UpdateTouchIDUser { get { return login_UpdateTouchIDUser; } set { login_UpdateTouchIDUser = value; } }
        private string login_UpdateTouchIDUser;
        public String Login_LoginWithTouchID { get { return login_LoginWithTouchID; } set { login_LoginWithTouchID = value; } }
        private string login_LoginWithTouchID;
        public String All_StoreGroups { get { return all_StoreGroups; } set { all_StoreGroups = value; } }
        private string all_StoreGroups;
        public String All_Up { get { return all_Up; } set { all_Up = value; } }
        private string all_Up;
        public String All_Down { get { return all_Down; } set { all_Down = value; } }
        private string all_Down;
        /// <summary>
        /// Variance has no prefix and is separate from Scheduler_Variance in the Scheduler region;
        /// the key "Variance" sets only this property.
        /// </summary>
        public String Variance { get { return variance; } set { variance = value; } }
        private string variance;
        public String All_Select { get { return all_Select; } set { all_Select = value; } }
        private string all_Select;

        /// <summary>
        /// All_LocalCurrency is an auto-property among field-backed ones; both kinds appear to
        /// reflection as public instance properties with setters.
        /// </summary>
        public String All_LocalCurrency { get; set; }
        public String All_Refresh { get { return all_Refresh; } set { all_Refresh = value; } }
        private string all_Refresh;
        public String All_Print { get { return all_Print; } set { all_Print = value; } }
        private string all_Print;
        public String All_Break { get { return all_Break; } set { all_Break = value; } }
        private string all_Break;
        public String All_More { get { return all_More; } set { all_More = value; } }
        private string all_More;
        public String All_Before { get { return all_Before; } set { all_Before = value; } }
        private string all_Before;
        public String All_After { get { return all_After; } set { all_After = value; } }
        private string all_After;
        public String All_When { get { return all_When; } set { all_When = value; } }
        private string all_When;
        public String All_AvailableKPIs { get { return all_AvailableKPIs; } set { all_AvailableKPIs = value; } }
        private string all_AvailableKPIs;
        public String All_ChooseExportType { get { return all_ChooseExportType; } set { all_ChooseExportType = value; } }
        private string all_ChooseExportType;
        public String All_PDF { get { return all_PDF; } set { all_PDF = value; } }
        private string all_PDF;
        public String All_Excel { get { return all_Excel; } set { all_Excel = value; } }
        private string all_Excel;
        public String All_From { get { return all_From; } set { all_From = value; } }
        private string all_From;
        public String All_Export { get { return all_Export; } set { all_Export = value; } }
        private string all_Export;
        public String All_Season { get { return all_Season; } set { all_Season = value; } }
        private string all_Season;
        public String All_Ending { get { return all_Ending; } set { all_Ending = value; } }
        private string all_Ending;
        public String All_Starting { get { return all_Starting; } set { all_Starting = value; } }
        private string all_Starting;
        public String Scheduler_PleaseSelectAStore { get; set; }
        public String Scheduler_WageToSalesTarget { get; set; }
        /// <summary>
        /// The extra space before set is only formatting; TA_PayPeriod is a distinct key from
        /// Scheduler_TAPayPeriodClosed below.
        /// </summary>
        public String TA_PayPeriod { get { return ta_PayPeriod; }  set { ta_PayPeriod = value; } }
        private string ta_PayPeriod;
        public string Scheduler_TAPayPeriodClosed { get { return scheduler_TAPayPeriodClosed; } set { scheduler_TAPayPeriodClosed = value; } }
        private string scheduler_TAPayPeriodClosed;

        #endregion

        #region Statistics Strings

        /// <summary>
        /// The Statistics strings use backing fields; as elsewhere, a key matches the property
        /// name, so "statistics_year" sets Statistics_Year.
        /// </summary>
        public String Statistics_Year { get { return statistics_Year; } set { statistics_Year = value; } }
        private string statistics_Year;

        public String Statistics_Week { get { return statistics_Week; } set { statistics_Week = value; } }
        private string statistics_Week;

        public String Statistics_TimePeriod { get { return statistics_TimePeriod; } set { statistics_TimePeriod = value; } }
        private string statistics_TimePeriod;

        public String Statistics_TargetKPIs { get { return statistics_TargetKPIs; } set { statistics_TargetKPIs = value; } }
        private string statistics_TargetKPIs;

        public String Statistics_KPIs { get { return statistics_KPIs; } set { statistics_KPIs = value; } }
        private string statistics_KPIs;

        public String Statistics_AdjustKPIs { get { return statistics_AdjustKPIs; } set { statistics_AdjustKPIs = value; } }
        private string statistics_AdjustKPIs;

        public String Statistics_ExportNotes { get { return statistics_ExportNotes; } set { statistics_ExportNotes = value; } }
        private string statistics_ExportNotes;

        public String Statistics_FirstComparison { get { return statistics_FirstComparison; } set { statistics_FirstComparison = value; } }
        private string statistics_FirstComparison;

        public String Statistics_SecondComparison { get { return statistics_SecondComparison; } set { statistics_SecondComparison = value; } }
        private string statistics_SecondComparison;

        public String Statistics_ComparePrior { get { return statistics_ComparePrior; } set { statistics_ComparePrior = value; } }
        private string statistics_ComparePrior;
        /// <summary>
        /// Reporting_ properties are interleaved here with Statistics_ ones; region boundaries do
        /// not scope keys.
        /// </summary>
        public String Reporting_SelectPaperSize { get { return reporting_SelectPaperSize; } set { reporting_SelectPaperSize = value; } }
        private string reporting_SelectPaperSize;
        public String Reporting_Landscape { get { return reporting_Landscape; } set { reporting_Landscape = value; } }
        private string reporting_Landscape;

        public String Statistics_ShowPercentAbsolute { get { return statistics_ShowPercentAbsolute; } set { statistics_ShowPercentAbsolute = value; } }
        private string statistics_ShowPercentAbsolute;

        public String Statistics_ShowPercent { get { return statistics_ShowPercent; } set { statistics_ShowPercent = value; } }
        private string statistics_ShowPercent;

        public String Statistics_SelectUpToFiveKPIs { get { return statistics_SelectUpToFiveKPIs; } set { statistics_SelectUpToFiveKPIs = value; } }
        private string statistics_SelectUpToFiveKPIs;

        public String Statistics_CompareLastYear { get { return statistics_CompareLastYear; } set { statistics_CompareLastYear = value; } }
        private string statistics_CompareLastYear;

        public String Statistics_ComparisonPeriod { get { return statistics_ComparisonPeriod; } set { statistics_ComparisonPeriod = value; } }
        private string statistics_ComparisonPeriod;

        /// <summary>
        /// From here the Statistics region switches to auto-properties, which reflection lists
        /// alongside the field-backed ones above.
        /// </summary>
        public String Statistics_AddNote { get; set; }
        public String Statistics_UnableToGetCurrentTimePeriodWhenGettingTotals { get; set; }
        public String All_SalesLead { get; set; }
        public String Statistics_SegmentsScheduled { get; set; }

        public String Statistics_SuccessSegments { get; set; }

        public String Statistics_SuccessPercent { get; set; }

        public String Statistics_RestoreDefaultLayout { get; set; }

        public string StoreVisit_PreparingReports { get; set; }
        public string StoreVisit_ReportsGeneratedFor { get; set; }

        /// <summary>
        /// Percent is a bare single-word key; "All_Percent" or "Statistics_Percent" would not reach
        /// it.
        /// </summary>
        public string Percent { get; set; }

        
        public string StoreVisit_AvgShiftPerWeek { get; set; }
        public string StoreVisit_AvgShiftLength { get; set; }
        public string StoreVisit_AvgHoursPerEmployeePerWeek { get; set; }
        public string StoreVisit_PercentOfHours { get; set; }
        public string StoreVisit_PercentOfSales { get; set; }
        public string StoreVisit_HoursPlusMinus { get; set; }
        public string StoreVisit_Tenure { get; set; }
        public string StoreVisit_AddNewActionPlan { get; set; }
        public string StoreVisit_ActionPlanCategory { get; set; }
        public string StoreVisit_OtherInfluencingKPIs { get; set; }
        public string StoreVisit_ActionItems { get; set; }
        public string StoreVisit_What { get; set; }
        public string StoreVisit_DueDate { get; set; }
        public string StoreVisit_ActionPlans { get; set; }
        public string StoreVisit_Goal { get; set; }
        public string StoreVisit_MostRecentCompletedTasks { get; set; }
        public string StoreVisit_TopQuartileEmployees { get; set; }
        public string StoreVisit_BottomQuartileEmployees { get; set; }

        public string StoreVisit_SectionComplete { get; set; }
        public string StoreVisit_StoreTotals { get; set; }
        public string StoreVisit_OpenStoreVisit { get; set; }
        public string StoreVisit_ViewActionPlan { get; set; }

        public string Reporting_SelectCustomPeriod { get; set; }
        public string Reporting_TotalPaidHours { get; set; }

        public string Reporting_EventID { get; set; }

        /// <summary>
        /// TargetManagement_ strings are interleaved with AtAGlance_ ones; each key carries its own
        /// prefix.
        /// </summary>
        public string TargetManagement_Distribution { get; set; }
        
        public string TargetManagement_TotalDistribution { get; set; }
        
        public string AtAGlance_AddAttachment { get; set; }
        
        public string TargetManagement_TargetDistributionLessThanHundred { get; set; }
        
        public string AtAGlance_AddEvent { get; set; }
        
        public string AtAGlance_AddMessage { get; set; }
        
        public string AtAGlance_EventName { get; set; }
        
        public string AtAGlance_TimePeriodSelection { get; set; }
        
        public string AtAGlance_NoWeekBefore { get; set; }
        
        public string AtAGlance_HighAlertMessage { get; set; }
        
        public string AtAGlance_EventDetails { get; set; }
        
        public string AtAGlance_TaskDetails { get; set; }
        
        public string AtAGlance_TaskID { get; set; }
        
        public string AtAGlance_EditTask { get; set; }
        
        public string AtAGlance_UnableToOpenAttachment { get; set; }
        
        public string AtAGlance_KPIPerformance { get; set; }
        
        public string AtAGlance_StatisticsType { get; set; }
        
        public string AtAGlance_StatisticsValue { get; set; }
        
        public string AtAGlance_AvgUnassignedPerWeek { get; set; }
        
        public string AtAGlance_PPOH { get; set; }
        
        public string AtAGlance_AvailabilityPercent { get; set; }
        
        public string AtAGlance_PeakCoveragePercent { get; set; }
        
        public string AtAGlance_SchedulingStatistics { get; set; }
        
        public string AtAGlance_RecapSection { get; set; }
        
        public string AtAGlance_SurveyQuestions { get; set; }
        
        /// <summary>
        /// The three recap questions are separate properties; all three keys must be supplied for
        /// all three to be filled.
        /// </summary>
        public string AtAGlance_RecapSuccessQuestionOne { get; set; }
        
        public string AtAGlance_RecapSuccessQuestionTwo { get; set; }
        
        public string AtAGlance_RecapSuccessQuestionThree { get; set; }


        #endregion

        #region Schedule Strings

        /// <summary>
        /// The Schedule region uses auto-properties; Scheduler_Selling and Scheduler_SellingHours
        /// further up are different keys.
        /// </summary>
        public String Scheduler_EmployeeSales { get; set; }
        public String Scheduler_Selling { get; set; }
        public String Scheduler_NS { get; set; }
        public String Scheduler_Total { get; set; }
        public String TA_StartTimeGreaterThanEndTime { get; set; }
        public String TA_EndTimeLessThanStartTime { get; set; }
        public String Scheduling_LockedSchedules { get; set; }
        public String Scheduler_ScheduleLockedMessage { get; set; }
        public String Scheduler_PeriodLaborTracker { get; set; }
        public String Scheduler_SchedulePosted { get; set; }
        public String Scheduler_ScheduleHasBeenAlreadyPosted { get; set; }
        public String Scheduler_ScheduleIsEmpty { get; set; }
        public String Scheduler_PostSchedule { get; set; }
        public String Scheduler_PostScheduleQuestion { get; set; }
        public String Scheduler_UnableToPost { get; set; }
        public String ScheduleRecapReport { get; set; }
        public String Scheduler_RecCoverageSummaryReport { get; set; }
        public String Scheduler_UnassignedShiftsSummary { get; set; }
        public String TA_VerifyHoursReport { get; set; }
        public String Scheduler_Day { get; set; }
        public String Scheduler_RCHoursActual { get; set; }
        public String Scheduler_SellingHoursScheduled { get; set; }
        public String Scheduler_SellingHoursVarianceActual { get; set; }
        public String Scheduler_NonsellingHoursScheduled { get; set; }
        public String Scheduler_TotalHoursScheduled { get; set; }
        public String Scheduler_TotalHoursVarianceToTargetActual { get; set; }
        public String Scheduler_SPHProjected { get; set; }
        public String Scheduler_TPLHProjected { get; set; }
        public String Scheduler_WageCostProjected { get; set; }
        public String Scheduler_WageProjected { get; set; }
        public String Scheduler_WeekNumByDay { get; set; }
        public String Scheduler_WeekNum { get; set; }
        public String Scheduler_ScheduledSelling { get; set; }
        public String Scheduler_AutoScheduled { get; set; }
        public String TA_NeedToSelectActivity { get; set; }
        public String Scheduler_PostedDate { get; set; }
        public String Scheduler_WeekTotals { get; set; }
        public String Scheduler_EmployeeTargets { get; set; }
        public String Scheduler_CouldNotAssignKeyHoldersFor { get; set; }
        public String Scheduler_CouldNotAssignOC { get; set; }
        public String Scheduler_NoSFL { get; set; }
        public String Scheduler_NoOC { get; set; }
        public String Scheduler_EmployeesNotAvailable { get; set; }
        public String Scheduler_EmployeesNotQualified { get; set; }
        public String Scheduler_EmployeesAtMaxShifts { get; set; }
        public String Scheduler_EmployeesAtMaxHours { get; set; }
        public String Scheduler_RestPeriodConstraints { get; set; }
        public String Scheduler_NotEnoughEmployees { get; set; }
        public String Scheduler_EmployeesAtMaxConsecutiveDays { get; set; }
        public String Scheduler_RecommendedCoverageRestriction { get; set; }
        public String Scheduler_EMailSubject { get; set; }
        public String Scheduler_Disclaimer { get; set; }
        public String Scheduler_Unsubscribe { get; set; }
        /// <summary>
        /// Scheduler_Disclaimer2 differs from Scheduler_Disclaimer by a trailing digit; whole-name
        /// equality keeps them apart.
        /// </summary>
        public string Scheduler_Disclaimer2 { get; set; }
        public String Scheduling_EmailNotSentInvalidEmail { get; set; }
        public String EmployeeManagement_TimeOffRequests { get; set; }
        public String Scheduler_TimeOffRequestDoNotApprove { get; set; }
        public string EmployeeManagement_NotEnoughBalanceForRequestDay { get; set; }
        public string EmployeeManagement_TimeOffRequestsCalendarReport { get; set; }
        public string EmployeeManagement_NotEnoughBalanceForRequest { get; set; }
        public string All_Saved { get; set; }
        public string EmployeeManagement_YourRequestFor { get; set; }
        public string EmployeeManagement_HasBeen { get; set; }
        public string Scheduling_SeeDetails { get; set; }
        public string ESS_AM { get; set; }
        public string ESS_PM { get; set; }        
        public string ESS_Request { get; set; }
        public string Scheduler_NoRecommendedCoverage { get; set; }
        public string Scheduler_CantCentralReforecastMoreThan13Weeks { get; set; }
        public String Reporting_Trend { get; set; }
        public String Scheduler_ActualWTD { get; set; }
        public String Scheduler_TargetWTD { get; set; }
        public String Scheduler_Trend { get; set; }
        public String Scheduler_Projected { get; set; }
        public String Scheduler_TotalBudget { get; set; }
        public String Scheduler_IncorrectMin { get; set; }
        public String Scheduler_IncorrectMax { get; set; }
        public String Scheduler_ChooseSpecificWeeks { get; set; }
        public String Scheduler_SelectHistoryForStaffingPattern { get; set; }
        public String Scheduler_SetMinMaxSellingStaff { get; set; }
        public String Scheduler_GenerateRecommendedCoverage { get; set; }
        public String All_WeekSpecific { get; set; }
        public String EmployeeManagement_ViewAvailabilityByWeek { get; set; }
        public String EmployeeManagement_SaveAsDefault { get; set; }
        public String EmployeeManagement_Available { get; set; }
        public String EmployeeManagement_Required { get; set; }
        public String Scheduler_ChooseWeek { get; set; }
        public String Scheduler_CentralRecommendedCoverageError { get; set; }
        public String Scheduler_TargetsNotSetForStores { get; set; }
        public String Scheduler_CentralCoverage { get; set; }
        public String Scheduling_NoFutureSpecificAvailability { get; set; }
        public String Scheduler_SpecificWeekAvailability { get; set; }
        public String Scheduling_FutureSpecificAvailability { get; set; }
        public String Scheduler_SpecificWeekSummary { get; set; }
        public String EmployeeManagement_ErrorInStartDate { get; set; }
        public String EmployeeManagement_ErrorInEndDate { get; set; }
        public String EmployeeManagement_StartMustBeAfterEnd { get; set; }
        public String Scheduler_WrongData { get; set; }
        public String EmployeeManagement_ShiftOverlap { get; set; }
        public String EmployeeManagement_SaveForWeek { get; set; }
        public String Scheduler_DefaultAvailabilitySavedSuccessfully { get; set; }
        public String Scheduler_WeekAvailabilitySavedSuccessfully { get; set; }
        public String All_Enabled { get; set; }
        public String All_NewPasswordColon { get; set; }
        public String All_ConfirmPassword { get; set; }
        public String All_ResetPassword { get; set; }
        public String UserManagement_PasswordChangedSuccessfully { get; set; }
        public String Scheduler_EnterTemplateName { get; set; }
        public String Scheduler_YouHaveScheduledShifts { get; set; }
        public String Scheduler_ClearDay { get; set; }
        public String Scheduler_ClearWeek { get; set; }
        public String Scheduler_SchedulingRules { get; set; }
        public String SchedulingRules_MinShiftLength { get; set; }
        public String SchedulingRules_MaxShiftLength { get; set; }
        public String SchedulingRules_MaxShiftsPerWeek { get; set; }
        public String SchedulingRules_MaxConsecutiveShifts { get; set; }
        public String SchedulingRules_RestPeriodBetweenShifts { get; set; }
        public String SchedulingRules_HoursWorked { get; set; }
        public String SchedulingRules_PaidBreakMinutes { get; set; }
        public String Scheduler_Prod { get; set; }
        public String Scheduler_NP { get; set; }
        public String Scheduler_MonthView { get; set; }
        public String Scheduler_PostingUnassignedBeforeSchedulePost { get; set; }
        /// <summary>
        /// Posted has no prefix and differs from Scheduling_PostedSchedule; a key "Posted" fills
        /// only this property.
        /// </summary>
        public String Posted { get; set; }
        public String Scheduler_UnassignedShiftNotPosted { get; set; }
        public String Scheduling_PostUnassignedShifts { get; set; }
        public String Scheduler_NoRecommendedCoverageForInsertBreaks { get; set; }
        public String Scheduler_InsertBreaks { get; set; }
        public String Scheduler_ActivityStandardsHaveNotBeenSetForInsertBreaks { get; set; }
        public String EmployeeManagement_ViewLoanPeriod { get; set; }
        public String Scheduler_ReturnToScheduling { get; set; }
        public String EmployeeManagement_BorrowedEmployeeUpdated { get; set; }
        public String Scheduler_ShowShiftRequests { get; set; }
        public String Scheduler_OverrideMinMaxStaff { get; set; }
        public String Scheduling_ReforeCastOverrideMinMax { get; set; }
        public String ProjectedSalesAreLessThanThreshold { get; set; }
        public String EmployeeManagement_EmployeeSelfService { get; set; }
        public String Scheduling_TotalHourstoTarget { get; set; }
        public String Scheduling_NonSellingHours { get; set; }
        public String Scheduling_SellingHours { get; set; }
        public String Scheduling_AvailabilityAtPeak { get; set; }
        public String Scheduling_Availability { get; set; }
        public String Scheduling_StoresNotPostingSchedules { get; set; }
        public String Scheduling_PostedSchedule { get; set; }
        public String Scheduling_StoresNotRunningAutoGenerate { get; set; }
        public String Scheduling_AutoGenerate { get; set; }
        public String Scheduling_StoresNotRunningRecommendedCoverage { get; set; }
        public String Scheduling_StoresBelow90PeakCoverage { get; set; }
        /// <summary>
        /// Because both sides are upper-cased, a key "SalesLeadershipReport" with a lower-case s in
        /// the middle still becomes "SALESLEADERSHIPREPORT" and lands here.
        /// </summary>
        public String SalesLeaderShipReport { get; set; }
        #endregion

        #region ActivityReport&Borrowing Strings
        /// <summary>
        /// The activity report and borrowing strings are ordinary auto-properties; the ampersand
        /// exists only in the region label.
        /// </summary>
        public String Scheduler_PrintActivityReport { get; set; }
        public String Scheduler_IncludeStores { get; set; }
        public String Scheduler_DetailCosts { get; set; }
        public String Scheduler_DetailTargets { get; set; }
        public String Scheduler_ActivityReportWarning { get; set; }
        public String Scheduler_Cost { get; set; }
        public String Scheduler_CoverageSettings_Menu { get; set; }
        public String Scheduler_Schedules_Menu { get; set; }
        public String Scheduling_Reports { get; set; }
        public String Scheduler_TotalOpenHours { get; set; }
        public String All_Rejected { get; set; }
        public String ESS_Approved { get; set; }
        public String Scheduler_LaborTrackerReport { get; set; }
        public String Scheduler_Planned { get; set; }
        public String TA_SundayWorkingReport { get; set; }


        #endregion
        /// <summary>
        /// Declared outside any region; its key is still its full name.
        /// </summary>
        public String Scheduler_EmployeeRecords { get; set; }

        /// <summary>
        /// Borrowed has no prefix and is separate from Scheduler_BorrowEmployee; the key "Borrowed"
        /// sets only this property.
        /// </summary>
        public String Borrowed { get; set; }

        /// <summary>
        /// These fields back the StoreVisit_ properties just below; they are set only through those
        /// properties' setters.
        /// </summary>
        private string storeVisit_Who;
        private string storeVisit_HireDate;
        private string storeVisit_Strengths;
        private string storeVisit_Opportunities;
        private string storeVisit_Observations;
        /// <summary>
        /// The Store Visit properties declared here expose the fields from the Store Visit region
        /// and the lines just above; a setter invoked by AddString writes the matching field.
        /// </summary>
        public string StoreVisit_Observations { get { return storeVisit_Observations; } set { storeVisit_Observations = value; } }
        public string StoreVisit_Opportunities { get { return storeVisit_Opportunities; } set { storeVisit_Opportunities = value; } }
        public string StoreVisit_Strengths { get { return storeVisit_Strengths; } set { storeVisit_Strengths = value; } }
        public string StoreVisit_HireDate { get { return storeVisit_HireDate; } set { storeVisit_HireDate = value; } }
        public string StoreVisit_Who { get { return storeVisit_Who; } set { storeVisit_Who = value; } }
        public string StoreVisit_GenerateReport { get { return storeVisit_generateReport; } set { storeVisit_generateReport = value; } }
        public string StoreVisit_ConductStoreVisit { get { return storeVisit_conductStoreVisit; } set { storeVisit_conductStoreVisit = value; } }
        public string StoreVisit_ViewHistory { get { return storeVisit_viewHistory; } set { storeVisit_viewHistory = value; } }
        public string StoreVisit_ReviewPeriod { get { return storevisit_reviewperiod; } set { storevisit_reviewperiod = value; } }
        public string StoreVisit_CreatedDate { get { return storeVisit_createdDate; } set { storeVisit_createdDate = value; } }
        public string StoreVisit_CompletedDate { get { return storeVisit_completedDate; } set { storeVisit_completedDate = value; } }
        public string UserManagement_FirstNameHeader { get { return userManagement_firstNameHeader; } set { userManagement_firstNameHeader = value; } }
        public string UserManagement_LastNameHeader { get { return userManagement_lastNameHeader; } set { userManagement_lastNameHeader = value; } }
        public string StoreVisit_PercentComplete { get { return storeVisit_percentComplete; } set { storeVisit_percentComplete = value; } }
        /// <summary>
        /// The property name StoreVisit_AuditScoreTotal differs from its field
        /// storeVisit_auditStoreTotal; keys follow the property, so "StoreVisit_AuditScoreTotal"
        /// sets it and "StoreVisit_AuditStoreTotal" matches nothing.
        /// </summary>
        public string StoreVisit_AuditScoreTotal { get { return storeVisit_auditStoreTotal; } set { storeVisit_auditStoreTotal = value; } }
        public string StoreVisit_DefineParameters { get { return storeVisit_defineParameters; } set { storeVisit_defineParameters = value; } }
        public string StoreVisit_LastPeriod { get { return storevisit_LastPeriod; } set { storevisit_LastPeriod = value; } }
        public string StoreVisit_LastQuarter { get { return storevisit_lastQuarter; } set { storevisit_lastQuarter = value; } }
        public string StoreVisit_SelectReview { get { return storeVisit_selectReview; } set { storeVisit_selectReview = value; } }
        public string StoreVisit_NoAvailableReviews { get { return storeVisit_noAvailableReviews; } set { storeVisit_noAvailableReviews = value; } }
        public string StoreVisit_Morning { get { return storevisit_morning; } set { storevisit_morning = value; } }
        public string StoreVisit_Afternoon { get { return storevisit_afternoon; } set { storevisit_afternoon = value; } }
        public string StoreVisit_Evening { get { return storevisit_evening; } set { storevisit_evening = value; } }
        public string StoreVisit_AllTime { get { return storevisit_alltime; } set { storevisit_alltime = value; } }
        /// <summary>
        /// Scheduler_Buckets4 is declared among StoreVisit_ properties but keeps its Scheduler_
        /// prefix; digits in the key are compared unchanged.
        /// </summary>
        public string Scheduler_Buckets4 { get { return scheduler_Buckets4; } set { scheduler_Buckets4 = value; } }
        public string StoreVisit_TenureOverThree { get { return storeVisit_TenureOverThree; } set { storeVisit_TenureOverThree = value; } }
        /// <summary>
        /// The key must use this property's spelling exactly apart from case; any other spelling
        /// leaves the property null.
        /// </summary>
        public string StoreVisit_TenuteThirdYear { get { return storeVisit_TenuteThirdYear; } set { storeVisit_TenuteThirdYear = value; } }
        public string StoreVisit_TenureSecondYear { get { return storeVisit_TenureSecondYear; } set { storeVisit_TenureSecondYear = value; } }
        public string StoreVisit_TenureFirstYear { get { return storeVisit_TenureFirstYear; } set { storeVisit_TenureFirstYear = value; } }
        public string StoreVisit_High { get { return storeVisit_High; } set { storeVisit_High = value; } }
        public string StoreVisit_Low { get { return storeVisit_Low; } set { storeVisit_Low = value; } }


        /// <summary>
        /// Sets the one property whose name equals name, ignoring case, to value. A name matching
        /// no property is ignored without an error or return value, so a misspelt key leaves its
        /// property null. A null name throws NullReferenceException on the first comparison. A null
        /// value is stored as null. Calling again with the same name replaces the earlier value.
        /// </summary>
        public void AddString(string name, string value)
        {
            // typeof fixes the search to this class, so properties declared only on a derived
            // class are not found even when AddString runs on a derived instance. The list is
            // fetched and scanned afresh on every call, so loading n keys compares each key with
            // every property, about n times the property count comparisons.
            foreach (System.Reflection.PropertyInfo prop in typeof(TabletLanguageStrings).GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
            {
                // Both sides are upper-cased with the invariant culture before comparing, so a
                // key with an i matches in a Turkish culture too.
                if (prop.Name.ToUpperInvariant() == name.ToUpperInvariant())
                {
                    // The last argument is null because these properties take no index. The loop
                    // does not break after a match, so it goes on comparing the rest of the
                    // properties. A string value passed to a property of any other type would make
                    // SetValue throw ArgumentException.
                    prop.SetValue(this, value, null);
                }
            }
        }
    }
}
