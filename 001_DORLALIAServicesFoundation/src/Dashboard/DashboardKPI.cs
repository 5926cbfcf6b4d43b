/*
 * Holds one KPI definition as mutable state implementing IBaseKPI: ID, name, description,
 * expression and return type strings, a number format ID and precision, four byte tolerances, two
 * employee-dashboard flags and a summed flag. Four constructors cover the empty, copy-from-KPI,
 * full and identification-only cases, and each one sets all fourteen fields. Clone reproduces all
 * fourteen fields by pairing the full constructor with an object initializer for the two green
 * tolerances, which that constructor sets to zero.
 */
using DORLALIA.Services.Foundation.Base.KPIs;

namespace DORLALIA.Services.Foundation.Dashboard
{
    public class DashboardKPI : IBaseKPI
    {
        private int kpiID;
        private string name;
        private string description;
        private string expression;
        private string returnType;
        /// <summary>
        /// The number format ID and precision are bytes (0 to 255), and nothing here checks them
        /// further.
        /// </summary>
        private byte numberFormatID;
        private byte precision;
        /// <summary>
        /// The four tolerances are bytes, so each holds a whole number from 0 to 255 and can never
        /// be negative. The green pair is kept apart from the plain pair, and all four are copied
        /// independently.
        /// </summary>
        private byte positiveTolerance;
        private byte negativeTolerance;
        /// <summary>
        /// These two flags are filled from the KPI's ShowInEmployeeSales and
        /// ShowTargetInEmployeeSales in the copy constructor; the names differ but the values are
        /// copied directly.
        /// </summary>
        private bool showInEmployeeDashboard;
        private bool showTargetInEmployeeDashboard;
        private bool summed;
        private byte greenPositiveTolerance;
        private byte greenNegativeTolerance;

        /// <summary>
        /// Empty form: the ID is -1 and every other field is null, zero or false.
        /// </summary>
        public DashboardKPI()
            : base()
        {
            this.kpiID = -1;
            this.name = null;
            this.description = null;
            this.expression = null;
            this.returnType = null;
            this.numberFormatID = 0;
            this.precision = 0;
            this.positiveTolerance = 0;
            this.negativeTolerance = 0;
            this.greenPositiveTolerance = 0;
            this.greenNegativeTolerance = 0;
            this.showInEmployeeDashboard = false;
            this.showTargetInEmployeeDashboard = false;
            this.summed = false;
            this.greenPositiveTolerance = 0;
            this.greenNegativeTolerance = 0;
        }

        /// <summary>
        /// Copies from a KPI: precision comes from DashboardPrecision, the dashboard flags from the
        /// employee sales flags and summed from IsSummed. A null kpi throws NullReferenceException
        /// at the first read.
        /// </summary>
        public DashboardKPI(DORLALIA.Services.Foundation.Base.KPIs.KPI kpi)
        {
            this.kpiID = kpi.KPIID;
            this.name = kpi.Name;
            this.description = kpi.Description;
            this.expression = kpi.Expression;
            this.returnType = kpi.ReturnType;
            this.numberFormatID = kpi.NumberFormatID;
            this.precision = kpi.DashboardPrecision;
            this.positiveTolerance = kpi.PositiveTolerance;
            this.negativeTolerance = kpi.NegativeTolerance;
            this.showInEmployeeDashboard = kpi.ShowInEmployeeSales;
            this.showTargetInEmployeeDashboard = kpi.ShowTargetInEmployeeSales;
            this.summed = kpi.IsSummed;
            this.greenPositiveTolerance = kpi.GreenPositiveTolerance;
            this.greenNegativeTolerance = kpi.GreenNegativeTolerance;
        }

        /// <summary>
        /// Sets every field from its arguments except the green tolerances, which it forces to 0.
        /// Callers needing non-zero green tolerances must set them afterwards, as Clone does.
        /// Summed defaults to false when omitted.
        /// </summary>
        public DashboardKPI(int kpiID, string name, string description, string expression, string returnType, byte numberFormatID, byte precision, byte positiveTolerance, byte negativeTolerance, bool showInEmployeeDashboard, bool showTargetInEmployeeDashboard, bool summed = false)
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
            this.showInEmployeeDashboard = showInEmployeeDashboard;
            this.showTargetInEmployeeDashboard = showTargetInEmployeeDashboard;
            this.summed = summed;
            this.greenPositiveTolerance = 0;
            this.greenNegativeTolerance = 0;
        }

        /// <summary>
        /// Identification-only form: only the ID, name and description come from the caller, and
        /// the remaining eleven fields get zero, false or null.
        /// </summary>
        public DashboardKPI(int kpiID, string name, string description)
        {
            this.kpiID = kpiID;
            this.name = name;
            this.description = description;
            this.expression = null;
            this.returnType = null;
            this.numberFormatID = 0;
            this.precision = 0;
            this.positiveTolerance = 0;
            this.negativeTolerance = 0;
            this.showInEmployeeDashboard = false;
            this.showTargetInEmployeeDashboard = false;
            this.summed = false;
            this.greenPositiveTolerance = 0;
            this.greenNegativeTolerance = 0;
        }

        public int KPIID
        {
            get
            {
                return kpiID;
            }

            set
            {
                kpiID = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }

            set
            {
                description = value;
            }
        }

        public string Expression
        {
            get
            {
                return expression;
            }

            set
            {
                expression = value;
            }
        }

        public string ReturnType
        {
            get
            {
                return returnType;
            }

            set
            {
                returnType = value;
            }
        }

        public byte NumberFormatID
        {
            get
            {
                return numberFormatID;
            }

            set
            {
                numberFormatID = value;
            }
        }

        public byte Precision
        {
            get
            {
                return precision;
            }

            set
            {
                precision = value;
            }
        }

        public byte PositiveTolerance
        {
            get
            {
                return positiveTolerance;
            }

            set
            {
                positiveTolerance = value;
            }
        }

        public byte NegativeTolerance
        {
            get
            {
                return negativeTolerance;
            }

            set
            {
                negativeTolerance = value;
            }
        }

        public bool ShowInEmployeeDashboard
        {
            get
            {
                return showInEmployeeDashboard;
            }

            set
            {
                showInEmployeeDashboard = value;
            }
        }

        public bool ShowTargetInEmployeeDashboard
        {
            get
            {
                return showTargetInEmployeeDashboard;
            }

            set
            {
                showTargetInEmployeeDashboard = value;
            }
        }

        public bool Summed
        {
            get
            {
                return summed;
            }

            set
            {
                summed = value;
            }
        }

        public byte GreenPositiveTolerance
        {
            get
            {
                return greenPositiveTolerance;
            }

            set
            {
                greenPositiveTolerance = value;
            }
        }

        public byte GreenNegativeTolerance
        {
            get
            {
                return greenNegativeTolerance;
            }

            set
            {
                greenNegativeTolerance = value;
            }
        }

        /// <summary>
        /// Builds an independent copy. The copy shares the string references, which is harmless
        /// because strings are immutable, and every other field is a value type.
        /// </summary>
        public DashboardKPI Clone()
        {
            // The initializer runs after the constructor has written 0 to both green tolerances,
            // so it must stay. Without it a clone would lose its green tolerances.
            return new DashboardKPI(kpiID, name, description, expression, returnType, numberFormatID, precision, positiveTolerance, negativeTolerance, showInEmployeeDashboard, showTargetInEmployeeDashboard, summed)
            {
                greenPositiveTolerance = this.greenPositiveTolerance,
                greenNegativeTolerance = this.greenNegativeTolerance
            };
        }
    }
}
