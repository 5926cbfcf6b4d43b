/*
 * Holds the definition of one KPI used in store ranking and exposes it through IBaseKPI, adding a
 * positive and a negative tolerance. It only carries data: no member evaluates the expression text
 * or applies the tolerances, and each property reads and writes its backing field directly.
 */
using System;
using DORLALIA.Services.Foundation.Base.KPIs;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.StoreRanks
{
    [TypeScriptInterface]
    public class RankKPI : IBaseKPI
    {
        /// <summary>
        /// Both tolerances are bytes, so each ranges from 0 to 255 and can never be negative.
        /// NegativeTolerance is therefore also held as a non-negative amount.
        /// </summary>
        private byte positiveTolerance;

        public byte PositiveTolerance
        {
            get { return this.positiveTolerance; }
            set { this.positiveTolerance = value; }
        }
        private byte negativeTolerance;

        public byte NegativeTolerance
        {
            get { return this.negativeTolerance; }
            set { this.negativeTolerance = value; }
        }
        private int kpiID;

        public int KPIID
        {
            get { return this.kpiID; }
            set { this.kpiID = value; }
        }

        private string name;

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
        private string description;

        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }
        private string expression;

        public string Expression
        {
            get { return this.expression; }
            set { this.expression = value; }
        }

        private string returnType;

        public string ReturnType
        {
            get { return this.returnType; }
            set { this.returnType = value; }
        }

        /// <summary>
        /// NumberFormatID and Precision are bytes as well, limited to 0 through 255, and the
        /// default constructor sets both to 0.
        /// </summary>
        private byte numberFormatID;

        public byte NumberFormatID
        {
            get { return this.numberFormatID; }
            set { this.numberFormatID = value; }
        }

        private byte precision;

        public byte Precision
        {
            get { return this.precision; }
            set { this.precision = value; }
        }


        /// <summary>
        /// These defaults use -1 for the ID and empty strings rather than null for the text fields.
        /// As a result, Name, Description, Expression and ReturnType are never null on a freshly
        /// built instance.
        /// </summary>
        public RankKPI()
        {
            this.kpiID = -1;
            this.name = String.Empty;
            this.description = String.Empty;
            this.expression = String.Empty;
            this.returnType = String.Empty;
            this.numberFormatID = 0;
            this.precision = 0;
            this.negativeTolerance = 0;
            this.positiveTolerance = 0;
        }

        /// <summary>
        /// Every argument is stored exactly as given, with no range or null checks. In this
        /// parameter list negativeTolerance comes before positiveTolerance, which is the reverse of
        /// the property order above.
        /// </summary>
        public RankKPI(int kpiID, String name, String description, string expression,
            String returnType, byte numberFormatID, byte precision,
            byte negativeTolerance, byte positiveTolerance)
        {
            this.kpiID = kpiID;
            this.name = name;
            this.description = description;
            this.expression = expression;
            this.returnType = returnType;
            this.numberFormatID = numberFormatID;
            this.precision = precision;
            this.negativeTolerance = negativeTolerance;
            this.positiveTolerance = positiveTolerance;
        }
    }
}
