namespace DORLALIA.Services.Foundation.Administration
{
	/// <summary>
	/// SoftDeleteName class.
	/// </summary>
	public class SoftDeleteName
	{
		/// <summary>
		/// Pairs a group ID with the language/culture of a name to remove.
		/// </summary>
		private string languageCulture;
		private int groupID;

		/// <summary>
		/// Gets or sets the Language/Culture value.
		/// </summary>
		public string LanguageCulture { get => languageCulture; set => languageCulture = value; }

		/// <summary>
		/// Gets or sets the GroupID value.
		/// </summary>
		public int GroupID { get => groupID; set => groupID = value; }

		/// <summary>
		/// Initializes a new instance of the SoftDeleteName class.
		/// </summary>
		public SoftDeleteName()
		{
		}

		/// <summary>
		/// Initializes a new instance of the SoftDeleteName class.
		/// </summary>
		/// <param name="groupID">The GroupID</param>
		/// <param name="languageCulture">The Language/Culture</param>
		public SoftDeleteName(int groupID, string languageCulture)
		{
			// The parameterless constructor sets nothing, so GroupID is 0 and LanguageCulture
			// null, not the -1 used by other classes here.
			this.groupID = groupID;
			this.languageCulture = languageCulture;
		}
	}
}
