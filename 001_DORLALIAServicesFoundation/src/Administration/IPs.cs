namespace DORLALIA.Services.Foundation.Administration
{
	/// <summary>
	/// IP range
	/// </summary>
	public class IPs
	{
        /// <summary>
        /// Gets or sets the FromIP
        /// </summary>
        public string FromIP { get; set; }
        
        /// <summary>
        /// Gets or sets the ToIP
        /// </summary>
        public string ToIP { get; set; }
    }
}
