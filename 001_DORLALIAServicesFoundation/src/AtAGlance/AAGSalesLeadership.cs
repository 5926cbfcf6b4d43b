namespace DORLALIA.Services.Foundation.AtAGlance
{
    using T4TS;

    /// <summary>
    /// Defines the <see cref="AAGSalesLeadership" />.
    /// </summary>
    [TypeScriptInterface]
    public class AAGSalesLeadership
    {
        /// <summary>
        /// Gets or sets the Segment.
        /// </summary>
        public string Segment { get; set; }

        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the NetSalesTarget.
        /// </summary>
        public string NetSalesTarget { get; set; }

        /// <summary>
        /// Gets or sets the SalesTransTarget.
        /// </summary>
        public string SalesTransTarget { get; set; }
    }
}
