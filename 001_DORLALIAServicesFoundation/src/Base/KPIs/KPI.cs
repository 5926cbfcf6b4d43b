/*
 * Carries the full definition of one KPI as a plain data object: its expression and return type,
 * tolerance bands, number format and precision, display flags for dashboard, statistics, employee
 * sales and reports, and a set of target-related expressions and switches. Nothing here evaluates
 * the expressions or checks that the settings agree with each other; the class only stores them,
 * and the T4TS attribute marks it for TypeScript interface generation.
 */
using System.Data.SqlClient;
using T4TS;


namespace DORLALIA.Services.Foundation.Base.KPIs
{
    [TypeScriptInterface]
    public class KPI
    {
        /// <summary>
        /// Unlike most of the other data classes here, the ID has no -1 default: the public
        /// constructor leaves it at 0.
        /// </summary>
        private int kpiID;
        private string name;
        private string description;
        /// <summary>
        /// Expressions are held as raw strings; no parsing or syntax check happens when they are
        /// set.
        /// </summary>
        private string expression;
        private string returnType;
        /// <summary>
        /// Tolerances are bytes, so each is limited to 0–255 and a negative number cannot be
        /// stored; the green pair below is kept separately from this pair.
        /// </summary>
        private byte positiveTolerance;
        private byte negativeTolerance;
        private byte numberFormatID;
        private bool showInDashboard;
        private bool showInStatistics;
        private bool showTargetInStatistics;
        private bool showInEmployeeSales;
        private bool showTargetInEmployeeSales;
        private bool showInReports;
        private bool showTargetInReports;
        /// <summary>
        /// Dashboard precision and general precision are independent bytes; setting one does not
        /// change the other.
        /// </summary>
        private byte dashboardPrecision;
        private byte precision;
        private bool carryForward;
        private bool isTarget;
        private bool isSummed;
        private bool isApportioned;
        private bool isTargetCalculated;
        private bool isRanked;
        private bool usesLYData;
        private bool usesQuarterRounding;
        /// <summary>
        /// All target expression, source and column fields start null from the public constructor,
        /// so readers see null until they are assigned.
        /// </summary>
        private string targetImportExpression;
        private string targetCalculationExpression;
        private string groupTargetExpression;
        private string source;
        private string targetSource;
        private string targetCalculationColumns;
        private bool isToTarget;
        private byte greenPositiveTolerance;
        private byte greenNegativeTolerance;
        private string targetImportExpressionSource;
        /// <summary>
        /// EmployeeRanking is the only nullable member, so null and 0 are distinct states here.
        /// </summary>
        private byte? employeeRanking;
        private bool isLeaderboard;
        private bool useFlatApportioning;

        #region Public Fields

        /// <summary>
        /// Each property reads and writes its backing field directly, with no validation or change
        /// notification, so any combination of flags can be set.
        /// </summary>
        public int KPIID { get { return kpiID; } set { kpiID = value; } }
        public string Name { get { return name; } set { name = value; } }
        public string Description { get { return description; } set { description = value; } }
        public string Expression { get { return expression; } set { expression = value; } }
        public string ReturnType { get { return returnType; } set { returnType = value; } }
        public byte PositiveTolerance { get { return positiveTolerance; } set { positiveTolerance = value; } }
        public byte NegativeTolerance { get { return negativeTolerance; } set { negativeTolerance = value; } }
        public byte NumberFormatID { get { return numberFormatID; } set { numberFormatID = value; } }
        public bool ShowInDashboard { get { return showInDashboard; } set { showInDashboard = value; } }
        public bool ShowInStatistics { get { return showInStatistics; } set { showInStatistics = value; } }
        public bool ShowTargetInStatistics { get { return showTargetInStatistics; } set { showTargetInStatistics = value; } }
        public bool ShowInReports { get { return showInReports; } set { showInReports = value; } }
        public bool ShowTargetInReports { get { return showTargetInReports; } set { showTargetInReports = value; } }
        public byte DashboardPrecision { get { return dashboardPrecision; } set { dashboardPrecision = value; } }
        public byte Precision { get { return precision; } set { precision = value; } }
        public bool CarryForward { get { return carryForward; } set { carryForward = value; } }
        public bool IsTarget { get { return isTarget; } set { isTarget = value; } }
        public bool IsSummed { get { return isSummed; } set { isSummed = value; } }
        public bool IsApportioned { get { return isApportioned; } set { isApportioned = value; } }
        public bool ShowInEmployeeSales { get { return showInEmployeeSales; } set { showInEmployeeSales = value; } }
        public bool ShowTargetInEmployeeSales { get { return showTargetInEmployeeSales; } set { showTargetInEmployeeSales = value; } }
        public bool IsTargetCalculated { get { return isTargetCalculated; } set { isTargetCalculated = value; } }
        public bool IsRanked { get { return isRanked; } set { isRanked = value; } }
        public bool UsesLYData { get { return usesLYData; } set { usesLYData = value; } }
        public bool UsesQuarterRounding { get { return usesQuarterRounding; } set { usesQuarterRounding = value; } }
        public string TargetImportExpression { get { return targetImportExpression; } set { targetImportExpression = value; } }
        public string TargetCalculationExpression { get { return targetCalculationExpression; } set { targetCalculationExpression = value; } }
        public string GroupTargetExpression { get { return groupTargetExpression; } set { groupTargetExpression = value; } }
        public string Source { get { return source; } set { source = value; } }
        public string TargetSource { get { return targetSource; } set { targetSource = value; } }
        public string TargetCalculationColumns { get { return targetCalculationColumns; } set { targetCalculationColumns = value; } }
        public bool IsToTarget { get { return isToTarget; } set { isToTarget = value; } }
        public byte GreenPositiveTolerance { get { return greenPositiveTolerance; } set { greenPositiveTolerance = value; } }
        public byte GreenNegativeTolerance { get { return greenNegativeTolerance; } set { greenNegativeTolerance = value; } }
        public string TargetImportExpressionSource { get { return targetImportExpressionSource; } set { targetImportExpressionSource = value; } }
        public byte? EmployeeRanking { get { return employeeRanking; } set { employeeRanking = value; } }
        public bool IsLeaderboard { get { return isLeaderboard; } set { isLeaderboard = value; } }
        public bool UseFlatApportioning { get { return useFlatApportioning; } set { useFlatApportioning = value; } }

        #endregion

        /// <summary>
        /// Leaves every field at its language default: 0 for numbers, false for flags and null for
        /// strings and EmployeeRanking.
        /// </summary>
        public KPI()
        {
        }

        /// <summary>
        /// Only code in the same assembly can use this constructor; it sets just the ID and leaves
        /// all other settings at their defaults.
        /// </summary>
        internal KPI(int kpiID)
        {
            this.kpiID = kpiID;
        }
    }
}
