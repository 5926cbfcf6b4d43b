#if NETSTANDARD2_0 || NETCOREAPP3_1 || NET5_0
using System.Text.Json.Serialization;
#else
using Newtonsoft.Json;
#endif

using DORLALIA.Services.Foundation.Common;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.KPIs
{
    /// <summary>
    /// A KPI Data value with its format
    /// </summary>
    [TypeScriptInterface]
    public class KPIDataValue
    {
        private bool isCelsius;
        private object lyValue;
        private NumberFormats numberFormat;
        private byte precision;
        private object targetValue;
        private object value;

        /// <summary>
        /// The value's number format
        /// </summary>
        public NumberFormats NumberFormat
        {
            get { return this.numberFormat; }
            set { this.numberFormat = value; }
        }

        /// <summary>
        /// The value's precision
        /// </summary>
        public byte Precision
        {
            get { return this.precision; }
            set { this.precision = value; }
        }


        /// <summary>
        /// The value
        /// </summary>
        public object Value
        {
            get { return this.value; }
            set { this.value = value; }
        }


        /// <summary>
        /// The value that is set as target
        /// </summary>
        public object TargetValue
        {
            get { return this.targetValue; }
            set { this.targetValue = value; }
        }


        /// <summary>
        /// The Last Year value
        /// </summary>
        public object LYValue
        {
            get { return this.lyValue; }
            set { this.lyValue = value; }
        }

        /// <summary>
        /// This flag indicates if a value is in celsius
        /// </summary>
        public bool IsCelsius
        {
            get { return this.isCelsius; }
            set { this.isCelsius = value; }
        }

        /// <summary>
        /// Class Constructor
        /// </summary>
        public KPIDataValue()
        {
            this.numberFormat = NumberFormats.None;
            this.precision = 0;
            this.value = null;
            this.targetValue = null;
            this.lyValue = null;
            this.isCelsius = true;
        }
    }
}
