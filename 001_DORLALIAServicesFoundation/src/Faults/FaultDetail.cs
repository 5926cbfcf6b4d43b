/*
 * Carries a fault's category and message as a plain mutable pair with no validation. Either
 * constructor may be used, and the settable properties let a caller fill in or change both values
 * afterwards.
 */
using DORLALIA.Services.Foundation.Common;

namespace DORLALIA.Services.Foundation.Faults
{
    public class FaultDetail
    {
        #region Member Variables

        private FaultTypes faultType;
        private string message;

        #endregion Member Variables

        #region Properties

        public FaultTypes FaultType { get { return this.faultType; } set { this.faultType = value; } }
        public string Message { get { return this.message; } set { this.message = value; } }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Defaults to FaultTypes.None with a null message.
        /// </summary>
        public FaultDetail()
        {
            this.faultType = FaultTypes.None;
            this.message = null;
        }

        public FaultDetail(FaultTypes faultType, string message)
        {
            this.faultType = faultType;
            this.message = message;
        }

        #endregion Constructors
    }
}
