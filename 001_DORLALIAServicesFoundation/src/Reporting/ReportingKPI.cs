/*
 * Describes one KPI for reporting: its identity and text, the expressions and return type used to
 * compute it, number format and precision, flags for where it and its target appear, target
 * calculation settings, and department square footage data. Most members are pass-through
 * properties. SourceString is the exception, because its setter also feeds the comma-separated
 * table names into the Source object. Both constructors set the same defaults, including a new
 * Source for each instance, and differ only in whether they take id, name and description.
 */
using System;

namespace DORLALIA.Services.Foundation.Reporting
{
    public class ReportingKPI
    {
        #region Members

        private int kPIID;
        private string name;
        private string description;
        private string sourceString;
        private string targetSource;
        private String expression;
        private String returnType;
        private byte numberFormatID;
        private bool showInReports;
        private bool showTargetInReports;
        private byte precision;
        private bool isApportioned;
        private bool isRanked;
        /// <summary>
        /// Created in both constructors so SourceString can use it straight away; the setter below
        /// works on whatever object this field holds at that moment.
        /// </summary>
        private Source source;
        private bool isTargetCalculated;
        private string targetCalculationExpression;
        private string groupTargetExpression;
        private string targetCalculationColumns;
        private bool usesLYData;
        private bool showInEmployeeSales;
        private bool showTargetInEmployeeSales;
         
        #endregion
        #region Properties

        public int KPIID
        {
            get { return this.kPIID; }
            set { this.kPIID = value; }
        }
        public String Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
        public String Description
        {
            get { return this.description; }
            set { this.description = value; }
        }
        /// <summary>
        /// The getter returns the raw stored string, not anything rebuilt from Source, so replacing
        /// Source afterwards leaves the two out of step.
        /// </summary>
        public string SourceString
        {
            get { return this.sourceString; }
            set
            {
                // The raw text is stored before Source is updated, so the getter returns exactly
                // what was set, including any spaces after commas.
                this.sourceString = value;
                if (!string.IsNullOrEmpty(sourceString))
                {
                    // Pieces are not trimmed: "A, B" passes "A" and " B" to Append, and a trailing
                    // comma passes an empty string.
                    string[] tables = sourceString.Split(',');
                    foreach (string table in tables)
                    {
                        // Each piece goes to Source.Append in order. The existing Tables are not
                        // cleared first, so only a null or empty value resets them.
                        source.Append(table);
                    }
                }
                else
                {
                    // Null and empty input both clear Source.Tables; the Source object itself is
                    // kept.
                    source.Tables.Clear();
                }
            }
        }
        public String TargetSource
        {
            get { return this.targetSource; }
            set { this.targetSource = value; }
        }
        public String Expression
        {
            get { return this.expression; }
            set { this.expression = value; }
        }
        public String ReturnType
        {
            get { return this.returnType; }
            set { this.returnType = value; }
        }
        public byte NumberFormatID
        {
            get { return this.numberFormatID; }
            set { this.numberFormatID = value; }
        }
        public bool ShowInReports
        {
            get { return this.showInReports; }
            set { this.showInReports = value; }
        }
        public bool ShowTargetInReports
        {
            get { return this.showTargetInReports; }
            set { this.showTargetInReports = value; }
        }
        public bool ShowInEmployeeSales
        {
            get { return this.showInEmployeeSales; }
            set { this.showInEmployeeSales = value; }
        }
        public bool ShowTargetInEmployeeSales
        {
            get { return this.showTargetInEmployeeSales; }
            set { this.showTargetInEmployeeSales = value; }
        }
        public byte Precision
        {
            get { return this.precision; }
            set { this.precision = value; }
        }
        public bool IsApportioned
        {
            get { return this.isApportioned; }
            set { this.isApportioned = value; }
        }
        public bool IsRanked
        {
            get { return this.isRanked; }
            set { this.isRanked = value; }
        }
        /// <summary>
        /// Replacing Source does not update sourceString, and a later SourceString set appends its
        /// tables to the new object; when both change, set Source before SourceString.
        /// </summary>
        public Source Source
        {
            get { return this.source; }
            set { this.source = value; }
        }
        public bool IsTargetCalculated
        {
            get { return this.isTargetCalculated; }
            set { this.isTargetCalculated = value; }
        }
        public string TargetCalculationExpression
        {
            get { return this.targetCalculationExpression; }
            set { this.targetCalculationExpression = value; }
        }
        public string GroupTargetExpression
        {
            get { return this.groupTargetExpression; }
            set { this.groupTargetExpression = value; }
        }
        public string TargetCalculationColumns
        {
            get { return this.targetCalculationColumns; }
            set { this.targetCalculationColumns = value; }
        }
        public bool UsesLYData
        {
            get { return this.usesLYData; }
            set { this.usesLYData = value; }
        }

        /// <summary>
        /// These auto-properties hold department square footage data; both constructors set them to
        /// false, null and -1.
        /// </summary>
        public bool IsDepartmentSqFtKPI { get; set; }
        public string DepartmentSqFtName { get; set; }
        public int DepartmentSqFtID { get; set; }
        #endregion
        #region Constructors

        public ReportingKPI()
        {
            this.kPIID = -1;
            this.name = null;
            this.description = null;
            this.targetSource = null;
            this.expression = null;
            this.returnType = null;
            // numberFormatID starts at 255 and precision at 0; nothing else in this class reads
            // these values.
            this.numberFormatID = 255;
            this.showInReports = false;
            this.showTargetInReports = false;
            // Assigned to the field directly, bypassing the SourceString setter, so construction
            // neither appends to nor clears Source.
            this.sourceString = null;
            this.precision = 0;
            this.isApportioned = false;
            this.isRanked = false;
            this.source = new Source();
            this.isTargetCalculated = false;
            this.targetCalculationExpression = null;
            this.groupTargetExpression = null;
            this.targetCalculationColumns = null;
            this.usesLYData = false;
            this.showInEmployeeSales = false;
            this.showTargetInEmployeeSales = false;
            this.IsDepartmentSqFtKPI = false;
            this.DepartmentSqFtName = null;
            this.DepartmentSqFtID = -1;
        }

        /// <summary>
        /// Constructs a kpi with the given members.
        /// </summary>
        public ReportingKPI(int kPIID, string name, string description)
        {
            // Apart from these three values, every field gets the same default as in the
            // parameterless constructor, so changing a default means changing both constructors.
            this.kPIID = kPIID;
            this.name = name;
            this.description = description;
            this.targetSource = null;
            this.expression = null;
            this.returnType = null;
            this.numberFormatID = 255;
            this.showInReports = false;
            this.showTargetInReports = false;
            this.sourceString = null;
            this.precision = 0;
            this.isApportioned = false;
            this.isRanked = false;
            this.source = new Source();
            this.isTargetCalculated = false;
            this.targetCalculationExpression = null;
            this.groupTargetExpression = null;
            this.targetCalculationColumns = null;
            this.usesLYData = false;
            this.showInEmployeeSales = false;
            this.showTargetInEmployeeSales = false;
            this.IsDepartmentSqFtKPI = false;
            this.DepartmentSqFtName = null;
            this.DepartmentSqFtID = -1;
        }
        #endregion
    }
}
