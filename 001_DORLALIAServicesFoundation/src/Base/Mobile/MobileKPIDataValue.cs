/*
 * Holds one KPI figure with its key, precision, number format and a Celsius flag, plus a target
 * and the optional LYValue and LWValue. The values are typed object, so one class can carry
 * figures of any type.
 */
using System.Runtime.Serialization;

namespace DORLALIA.Services.Foundation.Base.Mobile
{
    /// <summary>
    /// Describes a KPI data item with key, precision, value, target value.  LyValue and LwValue are optional.
    /// </summary>
    [DataContract]
    public class MobileKPIDataValue
    {
        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public byte Precision { get; set; }

        [DataMember]
        public object Value { get; set; }

        [DataMember]
        public object TargetValue { get; set; }

        /// <summary>
        /// These two carry no [DataMember], so data-contract serialization omits them even when
        /// set.
        /// </summary>
        public object LYValue { get; set; }
        public object LWValue { get; set; }

        [DataMember]
        public byte NumberFormat { get; set; }

        [DataMember]
        public bool IsCelcius { get; set; }

        /// <summary>
        /// IsCelcius defaults to true rather than false, so an instance built without arguments is
        /// flagged as Celsius.
        /// </summary>
        public MobileKPIDataValue()
        {
            this.Key = null;
            this.Precision = 0;
            this.Value = null;
            this.TargetValue = null;
            this.LYValue = null;
            this.LWValue = null;
            this.NumberFormat = 0;
            this.IsCelcius = true;
        }

        /// <summary>
        /// Leaves LYValue and LWValue null; the next overload adds lyValue, and LWValue can only be
        /// assigned through its setter.
        /// </summary>
        public MobileKPIDataValue(string key, byte precision, object value, object targetValue, byte numberFormat, bool isCelcius)
        {
            this.Key = key;
            this.Precision = precision;
            this.Value = value;
            this.TargetValue = targetValue;
            this.NumberFormat = numberFormat;
            this.IsCelcius = isCelcius;
        }

        public MobileKPIDataValue(string key, byte precision, object value, object targetValue, object lyValue, byte numberFormat, bool isCelcius)
        {
            this.Key = key;
            this.Precision = precision;
            this.Value = value;
            this.TargetValue = targetValue;
            this.LYValue = lyValue;
            this.NumberFormat = numberFormat;
            this.IsCelcius = isCelcius;
        }
    }
}
