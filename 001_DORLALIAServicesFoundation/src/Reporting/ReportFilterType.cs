/*
 * Pairs a byte filter type id with a predicate string, which the constructor starts at 255 and
 * null. Unlike the other reporting classes here, it carries no TypeScript interface attribute.
 */
using System;

namespace DORLALIA.Services.Foundation.Reporting
{
    public class ReportFilterType
    {
        #region Members

        private byte reportFilterTypeID;
        private string predicate;

        #endregion
        #region Properties

        public byte ReportFilterTypeID
        {
            get { return this.reportFilterTypeID; }
            set { this.reportFilterTypeID = value; }
        }
        public string Predicate
        {
            get { return this.predicate; }
            set { this.predicate = value; }
        }
      
        #endregion
        #region Constructors

        public ReportFilterType()
        {
            reportFilterTypeID = 255;
            predicate = null;
        }
        #endregion
    }
}
