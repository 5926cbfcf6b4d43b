/*
 * Describes a KPI shown in statistics: its identity, expression, return type and display settings,
 * flags for where it appears, and its selected and previous values held as strings. It implements
 * IBaseKPI, is serializable and is exported as a TypeScript interface. Both constructors set the
 * configuration fields, and Clone copies them into a new instance through the full constructor.
 * SelectedValue and PreviousValue are set only through their own properties.
 */
using System;
using System.Data.Common;
using DORLALIA.Services.Foundation.Common;
using DORLALIA.Services.Foundation.Base.KPIs;
using T4TS;

namespace DORLALIA.Services.Foundation.Statistics
{
    /// <summary>
    /// An entity class representing a KPI shown in the statistics, with its selected and previous values.
    /// </summary>
    [Serializable()]
    [TypeScriptInterface]
    public class StatisticsKPI : IBaseKPI
    {
        #region Variables

        #region Field variables

        private int kpiID;
        private string name;
        private string description;
        private string expression;
        private string returnType;
        /// <summary>
        /// The number format ID, the precision and the two tolerances are bytes, so each holds a
        /// value from 0 to 255.
        /// </summary>
        private byte numberFormatID;
        private byte precision;
        private byte positiveTolerance;
        private byte negativeTolerance;
        private bool showInStatistics;
        private bool showTargetInStatistics;
        private bool showInEmployeeSales;
        private bool showTargetInEmployeeSales;
        private bool showInReports;
        private bool usesLYData;
        private bool isToTarget;
        /// <summary>
        /// The selected and previous results are kept as strings, so this class does no numeric
        /// formatting or parsing of them.
        /// </summary>
        private string selectedValue;
        private string previousValue;

        #endregion

        #endregion

        #region Properties

        #region Populated form database

        public int KPIID
        {
            get { return kpiID; }
            set { kpiID = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string Expression
        {
            get { return expression; }
            set { expression = value; }
        }

        public string ReturnType
        {
            get { return returnType; }
            set { returnType = value; }
        }

        public byte NumberFormatID
        {
            get { return numberFormatID; }
            set { numberFormatID = value; }
        }

        public byte Precision
        {
            get { return precision; }
            set { precision = value; }
        }

        public byte PositiveTolerance
        {
            get { return positiveTolerance; }
            set { positiveTolerance = value; }
        }

        public byte NegativeTolerance
        {
            get { return negativeTolerance; }
            set { negativeTolerance = value; }
        }

        public bool ShowInStatistics
        {
            get { return showInStatistics; }
            set { showInStatistics = value; }
        }

        public bool ShowTargetInStatistics
        {
            get { return showTargetInStatistics; }
            set { showTargetInStatistics = value; }
        }

        public bool ShowInEmployeeSales
        {
            get { return showInEmployeeSales; }
            set { showInEmployeeSales = value; }
        }

        public bool ShowTargetInEmployeeSales
        {
            get { return showTargetInEmployeeSales; }
            set { showTargetInEmployeeSales = value; }
        }

        public bool ShowInReports
        {
            get { return showInReports; }
            set { showInReports = value; }
        }

        public bool UsesLYData
        {
            get { return usesLYData; }
            set { usesLYData = value; }
        }

        public bool IsToTarget
        {
            get { return isToTarget; }
            set { isToTarget = value; }
        }

        #endregion

        /// <summary>
        /// No constructor assigns SelectedValue or PreviousValue, so both stay null until these
        /// setters are used.
        /// </summary>
        public string SelectedValue
        {
            get { return selectedValue; }
            set { selectedValue = value; }
        }

        public string PreviousValue
        {
            get { return previousValue; }
            set { previousValue = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The ID defaults to -1, the strings to null and the numbers to 0; ShowInReports is the
        /// only flag that starts true.
        /// </summary>
        public StatisticsKPI()
        {
            kpiID = -1;
            name = null;
            description = null;
            expression = null;
            returnType = null;
            numberFormatID = 0;
            precision = 0;
            positiveTolerance = 0;
            negativeTolerance = 0;
            showInStatistics = false;
            showTargetInStatistics = false;
            showInEmployeeSales = false;
            showTargetInEmployeeSales = false;
            showInReports = true;
            usesLYData = false;
            isToTarget = false;
        }

        /// <summary>
        /// Each configuration field is set from its matching argument, and the two value strings
        /// are left null.
        /// </summary>
        public StatisticsKPI(int kpiID, string name, string description, string expression, string returnType,
            byte numberFormatID, byte precision, byte positiveTolerance, byte negativeTolerance, bool showInStatistics,
            bool showTargetInStatistics, bool showInEmployeeSales,
            bool showTargetInEmployeeSales, bool showInReports, bool usesLYData,
            bool isToTarget)
        {
            this.kpiID = kpiID;
            this.name = name;
            this.description = description;
            this.expression = expression;
            this.returnType = returnType;
            this.numberFormatID = numberFormatID;
            this.precision = precision;
            this.positiveTolerance = positiveTolerance;
            this.negativeTolerance = negativeTolerance;
            this.showInStatistics = showInStatistics;
            this.showTargetInStatistics = showTargetInStatistics;
            this.showInEmployeeSales = showInEmployeeSales;
            this.showTargetInEmployeeSales = showTargetInEmployeeSales;
            this.showInReports = showInReports;
            this.usesLYData = usesLYData;
            this.isToTarget = isToTarget;
        }

        /// <summary>
        /// Builds a separate instance with the same configuration by calling the full constructor,
        /// so SelectedValue and PreviousValue are not copied and are null on the new object. The
        /// string fields share references, but .NET strings are immutable, so neither object can
        /// change the other's text.
        /// </summary>
        public StatisticsKPI Clone()
        {
            return new StatisticsKPI(kpiID, name, description, expression, returnType,
            numberFormatID, precision, positiveTolerance, negativeTolerance, showInStatistics,
            showTargetInStatistics, showInEmployeeSales,
            showTargetInEmployeeSales, showInReports, usesLYData,
            isToTarget);
        }

        #endregion
    }
}
