/*
 * Data shapes for store visits: review definitions with their audit items, sections and report
 * choices; per-store review records, answers, pictures and action plans; schedules and dashboard
 * summaries; and a nested namespace of report row types. Every class except
 * ReviewReportStoreDataTabletWrapper carries T4TS's TypeScriptInterface attribute, so T4TS
 * generates a matching TypeScript interface for each. The code holds no logic beyond constructors
 * and pass-through accessors. Some constructors start collections as empty lists or ids at -1,
 * while classes without constructors leave lists and strings null until a caller assigns them.
 * Review ties many of the others together by holding lists of them.
 */
using System.Collections.Generic;
using System;
using T4TS;
using DORLALIA.Services.Foundation.StoreVisit;

namespace DORLALIA.Services.Foundation.StoreVisit
{
    /// <summary>
    /// The constructor gives every list property and the observations object a fresh instance, so a
    /// new Review can be added to or counted without null checks. Stores stays null and the three
    /// DateTime properties stay at DateTime's default minimum until assigned.
    /// </summary>
    [TypeScriptInterface]
    public class Review
    {
        public int ReviewID { get; set; }

        public string ReviewPeriod { get; set; }

        public int LocationID { get; set; }

        public int UserID { get; set; }

        public DateTime CreatedDate { get; set; }

        public bool IncludeAudit { get; set; }

        /// <summary>
        /// These lists are filled independently of IncludeAudit and IncludeStrength; nothing here
        /// keeps a flag and its list in step.
        /// </summary>
        public List<ReviewAuditItem> ReviewAuditItems { get; set; }
        public List<ReviewReport> ReviewReports { get; set; }
        public List<StoreReviewSection> StoreReviewSections { get; set; }
        public List<StoreReviewAuditAnswer> StoreReviewAuditAnswers { get; set; }
        public List<StoreReviewActionPlan> StoreReviewActionPlans { get; set; }
        public List<ReviewTaskAuditData> ReviewTaskAuditData { get; set; }
        /// <summary>
        /// Stores is a single string rather than a list, unlike the other collections on this
        /// class.
        /// </summary>
        public string Stores { get; set; }
        public bool IncludeStrength { get; set; }

        public StoreReviewStrengthOpportunitiesObservations StoreReviewStrengthOpportunitiesObservations { get; set; }

        public List<StoreReviewPictures> StoreReviewPictures { get; set; }

        /// <summary>
        /// Left at 0 when not set, since the constructor does not touch it.
        /// </summary>
        public int ScheduledReviewID { get; set; }

        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }


        public Review() {
            ReviewReports = new List<ReviewReport>();
            ReviewAuditItems = new List<ReviewAuditItem>();
            StoreReviewSections = new List<StoreReviewSection>();
            StoreReviewAuditAnswers = new List<StoreReviewAuditAnswer>();
            StoreReviewActionPlans = new List<StoreReviewActionPlan>();
            this.ReviewTaskAuditData = new List<ReviewTaskAuditData>();
            // The observations entry is a single object rather than a list, so a review holds at
            // most one. It starts with zero ids and null texts, not null itself.
            this.StoreReviewStrengthOpportunitiesObservations = new StoreReviewStrengthOpportunitiesObservations();
            this.StoreReviewPictures = new List<StoreReviewPictures>();
        }
    }

    /// <summary>
    /// A wide row of fifteen string columns plus StoreTotal. IsTotal is an int, not a bool, and
    /// ColumnCount is a separate int that no code here checks against the columns.
    /// </summary>
    [TypeScriptInterface]
    public class ReviewAuditResultScore {
        public int ReviewID { get; set; }
        public int IsTotal { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string c1 { get; set; }
        public string c2 { get; set; }
        public string c3 { get; set; }
        public string c4 { get; set; }
        public string c5 { get; set; }
        public string c6 { get; set; }
        public string c7 { get; set; }
        public string c8 { get; set; }
        public string c9 { get; set; }
        public string c10 { get; set; }
        public string c11 { get; set; }
        public string c12 { get; set; }
        public string c13 { get; set; }
        public string c14 { get; set; }
        public string c15 { get; set; }
        public string StoreTotal { get; set; }
        public int ColumnCount { get; set; }
    }

    /// <summary>
    /// The constructor starts the names list empty. Each name row carries its own
    /// ReviewAuditSectionID and Culture, so rows can be matched to a section without the parent
    /// object.
    /// </summary>
    [TypeScriptInterface]
    public class ReviewAuditSection
    {
        public int ReviewAuditSectionID { get; set; }
        public string Name { get; set; }
        public bool Enabled { get; set; }

        public List<ReviewAuditSectionNames> ReviewAuditSectionNames { get; set; }

        public ReviewAuditSection() {
            this.ReviewAuditSectionNames = new List<ReviewAuditSectionNames>();
        }
    }


    /// <summary>
    /// Score is held both as text and as the double ScoreAsNumber, beside a separate AuditScore
    /// string; nothing here keeps these values in step.
    /// </summary>
    [TypeScriptInterface]
    public class ReviewAuditSectionData
    {
        public string StoreCodeName { get; set; }
        public string Score { get; set; }
        public double ScoreAsNumber { get; set; }
        public string SectionName { get; set; }
        public string AuditScore { get; set; }
    }

    [TypeScriptInterface]
    public class ReviewAuditSectionNames
    {
        public int ReviewAuditSectionNameID { get; set; }
        public int ReviewAuditSectionID { get; set; }
        public string Culture { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Each property passes straight through to its private field with no checks, so negative or
    /// inconsistent counts are stored as given.
    /// </summary>
    [TypeScriptInterface]
    public class ReviewReportGeneratedStoreCount
    {
        private int reviewID;
        private int generatedReviewCount;
        private int conductedReviewCount;

        public int ReviewID
        {
            get { return reviewID; }
            set { reviewID = value; }
        }
        public int GeneratedReviewCount
        {
            get { return generatedReviewCount; }
            set { generatedReviewCount = value; }
        }
        public int ConductedReviewCount
        {
            get { return conductedReviewCount; }
            set { conductedReviewCount = value; }
        }
    }

    /// <summary>
    /// Data is typed object, so any value can be stored; nothing here ties its runtime type to
    /// ReportType.
    /// </summary>
    [TypeScriptInterface]
    public class ReviewReportStoreData
    {
        public int ReportType { get; set; }
        public object Data { get; set; }
    }

    /// <summary>
    /// This class lacks the TypeScriptInterface attribute, so T4TS generates no interface for it.
    /// It has one list per report row type and no constructor, so every list is null until set.
    /// </summary>
    public class ReviewReportStoreDataTabletWrapper
    {
        public int ReportType { get; set; }
        public List<ReportsDataClasses.DayOfWeekPerformanceRow> DayOfWeekPerformanceRow { get; set; }
        public List<ReportsDataClasses.EmployeeDetailsRow> EmployeeDetailsRow { get; set; }
        public List<ReportsDataClasses.EmployeePerformanceRow> EmployeePerformanceRow { get; set; }
        public List<ReportsDataClasses.EmployeeTopBottomRow> EmployeeTopBottowRow { get; set; }
        public List<ReportsDataClasses.KPIPerformanceRow> KPIPerformanceRow { get; set; }
        public List<ReportsDataClasses.LaborPerformanceRow> LaborPerformanceRow { get; set; }
        public List<ReportsDataClasses.SalesLeadershipPerformanceRow> SalesLeadershipPerformanceRow { get; set; }
        public List<ReportsDataClasses.SchedulingStatisticsRow> SchedulingStatisticsRow { get; set; }
        public List<ReportsDataClasses.StaffComplimentRow> StaffComplimentRow { get; set; }
        public List<ReportsDataClasses.TaskAuditDataRow> TaskAuditRow { get; set; }
        public List<ReportsDataClasses.TaskStatisticsRow> TaskStatisticsRow { get; set; }
        public List<ReportsDataClasses.SalesLeadershipWithSegmentAccountabilityRow> SalesLeadershipWithSegmentAccountabilityRow { get; set; }
    }

    /// <summary>
    /// ReviewScheduleID and ScheduleReviewID are distinct properties, so setting one leaves the
    /// other at 0.
    /// </summary>
    [TypeScriptInterface]
    public class ReviewsAvailableToGenerate
    {
        public int ReviewScheduleID { get; set; }
        public int ReviewID { get; set; }
        public int ScheduleReviewID { get; set; }
        public int LocationID { get; set; }
        public int StoreID { get; set; }
        public int StoreAttributeID { get; set; }

        public string CustomStoreGroup { get; set; }
        public string ReviewPeriod { get; set; }
    }

    /// <summary>
    /// Start and end dates are nullable here, so an unset date stays null. In ScheduledReviewData
    /// they are plain DateTime and default to the minimum value instead.
    /// </summary>
    [TypeScriptInterface]
    public class ScheduledReviews
    {
        public int ScheduledReviewID { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int ReviewScheduleID { get; set; }
    }

    /// <summary>
    /// The constructor starts all three lists empty. The lists are only linked by the
    /// ScheduledReviewID, StoreID and LocationID values inside their rows.
    /// </summary>
    [TypeScriptInterface]
    public class ScheduledReviewDashboardData
    {
        public List<ScheduledReviewData> ScheduledReviews { get; set; }
        public List<ScheduledReviewStoreData> Stores {get; set; }
        public List<ScheduledReviewLocationData> Location { get; set; }

        public ScheduledReviewDashboardData() {
            this.ScheduledReviews = new List<ScheduledReviewData>();
            this.Location = new List<ScheduledReviewLocationData>();
            this.Stores = new List<ScheduledReviewStoreData>();
            
        }
    }

    [TypeScriptInterface]
    public class ScheduledReviewData
    {
        public int ScheduledReviewID { get; set; }
        public string Name { get; set; }
        public DateTime StartDate { get; set; }
        public bool IsRecurrence { get; set; }
        public DateTime EndDate { get; set; }
    }

    /// <summary>
    /// CompletePercent is stored as its own double next to StoreCount and CompletedCount; no code
    /// here computes one from the others.
    /// </summary>
    [TypeScriptInterface]
    public class ScheduledReviewLocationData
    {
        public int ScheduledReviewID { get; set; }
        public int LocationID { get; set; }
        public double CompletePercent { get; set; }
        public double AuditScore { get; set; }
        public double ActionPlanProgress { get; set; }
        public int StoreCount { get; set; }
        public int CompletedCount { get; set; }
    }

    [TypeScriptInterface]
    public class ScheduledReviewStoreData
    {
        public int ScheduledReviewID { get; set; }
        public int StoreID { get; set; }
        public int LocationID { get; set; }
        public bool IsGenerated { get; set; }
        public bool IsCompleted { get; set; }
        public double AuditScore { get; set; }
        public double ActionPlanProgress { get; set; }
    }

    /// <summary>
    /// Both content fields are strings, not byte arrays, and nothing here relates them to each
    /// other or to FileName.
    /// </summary>
    [TypeScriptInterface]
    public class StoreReviewPictures
    {
        public int StoreReviewPictureID { get; set; }
        public string PictureContent { get; set; }
        public string Content { get; set; }
        public string FileName { get; set; }
    }

    [TypeScriptInterface]
    public class StoreReviewStrengthOpportunitiesObservations
    {
        public int StoreReviewStrengthID { get; set; }
        public int StoreID { get; set; }
        public int ReviewID { get; set; }
        public string Strengths { get; set; }
        public string Opportunities { get; set; }
        public string Observations { get; set; }
    }

    /// <summary>
    /// TaskID is nullable, so an item can exist with no task attached. DueDate is not nullable and
    /// defaults to DateTime's minimum value when unset.
    /// </summary>
    [TypeScriptInterface]
    public class StoreReviewActionActionItem {
        public int StoreReviewActionActionItemID { get; set; }
        public int StoreReviewActionPlanID { get; set; }
        public string ActionItemWho { get; set; }
        public string ActionItemWhat { get; set; }
        public DateTime DueDate { get; set; }
        public bool Complete { get; set; }
        public int? TaskID { get; set; }
    }

    /// <summary>
    /// There is no constructor, so KPIs and the item list are null until assigned. DayOfWeek is a
    /// plain int rather than System.DayOfWeek, so it has no range check. TimeOfDay is free text.
    /// </summary>
    [TypeScriptInterface]
    public class StoreReviewActionPlan
    {
        public int StoreReviewActionPlanID { get; set; }
        public int StoreReviewID { get; set; }
        public int ActionPlanCategoryID { get; set; }
        public List<int> KPIs { get; set; }
        public int DayOfWeek { get; set; }
        public string TimeOfDay { get; set; }
        public string Goal { get; set; }
        public List<StoreReviewActionActionItem> StoreReviewActionActionItem { get; set; }
    }

    /// <summary>
    /// Answer is a plain int with no range enforced here.
    /// </summary>
    [TypeScriptInterface]
    public class StoreReviewAuditAnswer
    {
        public int ReviewAuditItemID { get; set; }
        public int Answer { get; set; }
    }

    /// <summary>
    /// The constructor starts Translations as an empty list. The id property is named
    /// ReviewAudutItemID, and serialisers and generated TypeScript use that exact name. ScoringType
    /// is an enum from the Common namespace, written out in full.
    /// </summary>
    [TypeScriptInterface]
    public class ReviewAuditItem
    {
        public int ReviewAudutItemID { get; set; }
        public int ReviewAuditSectionID { get; set; }
        public string Text { get; set; }
        public DORLALIA.Services.Foundation.Common.ScoringTypes ScoringType { get; set; }
        public List<ReviewAuditItemTranslation> Translations { get; set; }

        public ReviewAuditItem()
        {
            Translations = new List<ReviewAuditItemTranslation>();
        }
    }

    [TypeScriptInterface]
    public class ReviewAuditItemTranslation
    {
        public string Culture { get; set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// KPIs and Displays have no constructor, so they are null until set. TaskAuditCount is a
    /// separate int that nothing here relates to those lists.
    /// </summary>
    [TypeScriptInterface]
    public class ReviewReport
    {
        public int ReviewReportID { get; set; }
        public int ReviewReportTypeID { get; set; }
        public List<int> KPIs { get; set; }
        public List<int> Displays { get; set; }
        public bool BandByJobTitle { get; set; }
        public int TaskAuditCount { get; set; }
    }

    /// <summary>
    /// Store and report ids are held as single strings rather than lists, and TimePeriod is a byte,
    /// limiting it to 0 to 255.
    /// </summary>
    [TypeScriptInterface]
    public class ReviewReportHistory
    {
        public int ScheduleReviewID { get; set; }
        public byte TimePeriod { get; set; }
        public int UserID { get; set; }
        public DateTime CreateDate { get; set; }
        public string StoreIDs { get; set; }
        public string  ReviewReportIDs { get; set; }
    }

    [TypeScriptInterface]
    public class ReviewReportType
    {
        public int ReviewReportTypeID { get; set; }
        public int ReviewSectionID { get; set; }
        public string Name { get; set; }
        public bool IsEnabled { get; set; }
    }

    [TypeScriptInterface]
    public class ReviewSection
    {
        public int ReviewSectionID { get; set; }
        public string Name { get; set; }
        public bool IsEnabled { get; set; }
    }

    /// <summary>
    /// The constructor sets every id to -1 rather than 0 and Sections to an empty list.
    /// DateCompleted takes DateTime.Today at construction time, which is the local date at
    /// midnight, so it reflects when the object was built unless overwritten.
    /// </summary>
    [TypeScriptInterface]
    public class StoreReview
    {
        public int StoreReviewID { get; set; }
        public int UserID { get; set; }
        public DateTime DateCompleted { get; set; }
        public int StoreID { get; set; }
        public int ReviewID { get; set; }

        public List<StoreReviewSection> Sections { get; set; }

        public StoreReview() {
            StoreReviewID = -1;
            UserID = -1;
            DateCompleted = DateTime.Today;
            StoreID = -1;
            ReviewID = -1;
            Sections = new List<StoreReviewSection>();
        }
    }

    [TypeScriptInterface]
    public class StoreReviewGeneratedYesNo
    {
        public int StoreID { get; set; }
        public bool ReviewGenerated { get; set; }
    }

    /// <summary>
    /// Start and end dates appear both as DateTime and as strings; nothing here derives one from
    /// the other, so they can disagree if only one is set.
    /// </summary>
    [TypeScriptInterface]
    public class StoreReviewHistory
    {
        public int StoreReviewID { get; set; }
        public int StoreID { get; set; }
        public int ReviewID { get; set; }
        public string ReviewPeriod { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime DateCompleted { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string StoreCode { get; set; }
        public double PercentCompleted { get; set; }
        public double AuditScore { get; set; }
        public int ScheduledReviewID { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string StartDateString { get; set; }
        public string EndDateString { get; set; }
    }

    /// <summary>
    /// Comment is null until set, since this class has no constructor.
    /// </summary>
    [TypeScriptInterface]
    public class ReviewTaskAuditData
    {
        public int ReviewTaskAuditDataID { get; set; }
        public int TaskID { get; set; }
        public int StoreID { get; set; }
        public int ReviewID { get; set; }
        public bool Completed { get; set; }
        public string Comment { get; set; }
    }

    /// <summary>
    /// The constructor marks the section not completed, sets both ids to -1, and sets Comment to
    /// empty text rather than null, so string operations on a new section need no null check.
    /// </summary>
    [TypeScriptInterface]
    public class StoreReviewSection
    {
        public int StoreReviewID { get; set; }
        public int ReviewSectionID { get; set; }
        public bool IsCompleted { get; set; }
        public string Comment { get; set; }

        public StoreReviewSection() {
            StoreReviewID = -1;
            ReviewSectionID = -1;
            IsCompleted = false;
            Comment = "";
        
        }
    }

    /// <summary>
    /// AuditScore is a string here, while ScheduledReviewStoreData holds it as a double. Values may
    /// need converting between the two shapes.
    /// </summary>
    [TypeScriptInterface]
    public class StoreScheduledReviewData
    {
        public int ScheduledReviewID { get; set; }
        public bool Completed { get; set; }
        public string StoreCodeName { get; set; }
        public int TotalActionItems { get; set; }
        public int CompletedActionItems { get; set; }
        public string AuditScore { get; set; }
        public int StoreID { get; set; }
        public int ReviewID { get; set; }
        public bool IsGenerated { get; set; }
    }

    /// <summary>
    /// The audit scores and ReviewIDs are strings, while the visit counts are ints that default to
    /// 0.
    /// </summary>
    [TypeScriptInterface]
    public class StoreVisitDashboardStats
    {
        public int OpenScheduledVisit { get; set; }
        public int CompletedVisit {get; set;}
        public int YTDScheduledVisit {get; set;}
        public int CompletedYTDVisit {get; set;}
        public string CurrentAuditScore {get;set;}
        public string LastYearAuditScore {get;set;}
        public string ReviewIDs {get; set;}
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}

namespace DORLALIA.Services.Foundation.StoreVisit.ReportsDataClasses
{
    /// <summary>
    /// The columns are nullable doubles, so a cell can be absent (null) rather than 0. Display is a
    /// plain int.
    /// </summary>
    [TypeScriptInterface]
    public class LaborPerformanceRow
    {
        public int Display { get; set; }
        public double? c1 { get; set; }
        public double? c2 { get; set; }
        public double? c3 { get; set; }
        public double? c4 { get; set; }
        public double? c5 { get; set; }
        public double? c6 { get; set; }
        public double? c7 { get; set; }
        public double? c8 { get; set; }
        public double? c9 { get; set; }
        public double? c10 { get; set; }
    }

    /// <summary>
    /// Unlike the c-column rows, these figures are non-nullable doubles, so a missing value reads
    /// as 0 rather than null.
    /// </summary>
    [TypeScriptInterface]
    public class SalesLeadershipWithSegmentAccountabilityRow
    {
        public string Name { get; set; }
        public string JobTitle { get; set; }
        public DateTime HireDate { get; set; }
        public double SegmentNumber { get; set; }
        public double SegmentSuccessPercent { get; set; }
        public double Sales { get; set; }
        public double ChgToTarget { get; set; }
        public double Variance { get; set; }
        public double Conversion { get; set; }
        public double UPT { get; set; }
        public double ADT { get; set; }
    }

    /// <summary>
    /// Carries the same task, completion and id fields as ReviewTaskAuditData, but adds Description
    /// and uses Comments rather than Comment. Mapping between the two therefore has to rename that
    /// field.
    /// </summary>
    [TypeScriptInterface]
    public class TaskAuditDataRow
    {
        public int TaskID { get; set; }
        public bool Completed { get; set; }
        public string Description { get; set; }
        public string Comments { get; set; }
        public int ReviewTaskAuditDataID { get; set; }
    }

    [TypeScriptInterface]
    public class TaskStatisticsRow
    {
        public int Value { get; set; }
        public int TaskCategoryID { get; set; }
    }

    /// <summary>
    /// Four nullable double columns, with no key field of its own.
    /// </summary>
    [TypeScriptInterface]
    public class SchedulingStatisticsRow
    {
        public double? c1 { get; set; }
        public double? c2 { get; set; }
        public double? c3 { get; set; }
        public double? c4 { get; set; }
    }

    /// <summary>
    /// Type and ID are plain ints; the eleven columns are nullable doubles, one more than most rows
    /// in this namespace.
    /// </summary>
    [TypeScriptInterface]
    public class StaffComplimentRow
    {
        public int Type { get; set; }
        public int ID { get; set; }
        public double? c1 { get; set; }
        public double? c2 { get; set; }
        public double? c3 { get; set; }
        public double? c4 { get; set; }
        public double? c5 { get; set; }
        public double? c6 { get; set; }
        public double? c7 { get; set; }
        public double? c8 { get; set; }
        public double? c9 { get; set; }
        public double? c10 { get; set; }
        public double? c11 { get; set; }
    }

    /// <summary>
    /// Type is a byte here, limiting it to 0 to 255, while StaffComplimentRow uses an int.
    /// </summary>
    [TypeScriptInterface]
    public class EmployeeDetailsRow {
        public int EmployeeID { get; set; }
        public string Name { get; set; }
        public byte Type { get; set; }
        public double? c1 { get; set; }
        public double? c2 { get; set; }
        public double? c3 { get; set; }
        public double? c4 { get; set; }
        public double? c5 { get; set; }
        public double? c6 { get; set; }
        public double? c7 { get; set; }
        public double? c8 { get; set; }
        public double? c9 { get; set; }
        public double? c10 { get; set; }
    }

    /// <summary>
    /// Same shape as EmployeePerformanceRow plus an int Bucket, which defaults to 0 when not set.
    /// </summary>
    [TypeScriptInterface]
    public class EmployeeTopBottomRow {
        public int EmployeeID { get; set; }
        public string Name { get; set; }
        public string JobTitle { get; set; }
        public double? c1 { get; set; }
        public double? c2 { get; set; }
        public double? c3 { get; set; }
        public double? c4 { get; set; }
        public double? c5 { get; set; }
        public double? c6 { get; set; }
        public double? c7 { get; set; }
        public double? c8 { get; set; }
        public double? c9 { get; set; }
        public double? c10 { get; set; }
        public int Bucket { get; set; }
    }

    [TypeScriptInterface]
    public class EmployeePerformanceRow {
        public int EmployeeID { get; set; }
        public string Name { get; set; }
        public string JobTitle { get; set; }
        public double? c1 { get; set; }
        public double? c2 { get; set; }
        public double? c3 { get; set; }
        public double? c4 { get; set; }
        public double? c5 { get; set; }
        public double? c6 { get; set; }
        public double? c7 { get; set; }
        public double? c8 { get; set; }
        public double? c9 { get; set; }
        public double? c10 { get; set; }
    }

    /// <summary>
    /// ReportDate is nullable, so a row can carry no date.
    /// </summary>
    [TypeScriptInterface]
    public class KPIPerformanceRow {
        public int Display { get; set; }
        public double? c1 { get; set; }
        public double? c2 { get; set; }
        public double? c3 { get; set; }
        public double? c4 { get; set; }
        public double? c5 { get; set; }
        public double? c6 { get; set; }
        public double? c7 { get; set; }
        public double? c8 { get; set; }
        public double? c9 { get; set; }
        public double? c10 { get; set; }
        public DateTime? ReportDate { get; set; }
    }

    /// <summary>
    /// The two color fields are shorts. They and the percentages are non-nullable, so unset values
    /// read as 0.
    /// </summary>
    [TypeScriptInterface]
    public class SalesLeadershipPerformanceRow {
        public string Name { get; set; }
        public string JobTitle { get; set; }
        public DateTime HireDate { get; set; }
        public double AllPercentOfTotal { get; set; }
        public short AllColor { get; set; }
        public double AllSegmentSuccessPercent { get; set; }
        public double PeakPercentOfTotal { get; set; }
        public short PeakColor { get; set; }
        public double PeakSegmentSuccessPercent { get; set; }
    }

    /// <summary>
    /// DayOfWeek is a plain int rather than System.DayOfWeek, so no range or mapping is enforced
    /// here.
    /// </summary>
    [TypeScriptInterface]
    public class DayOfWeekPerformanceRow {
        public int DayOfWeek { get; set; }
        public double? c1 { get; set; }
        public double? c2 { get; set; }
        public double? c3 { get; set; }
        public double? c4 { get; set; }
        public double? c5 { get; set; }
        public double? c6 { get; set; }
        public double? c7 { get; set; }
        public double? c8 { get; set; }
        public double? c9 { get; set; }
        public double? c10 { get; set; }
    }
}
