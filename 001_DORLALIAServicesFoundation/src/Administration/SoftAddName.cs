namespace DORLALIA.Services.Foundation.Administration
{
	using T4TS;

	/// <summary>
	/// SoftAddName class.
	/// </summary>
	[TypeScriptInterface]
	public class SoftAddName
	{
		/// <summary>
		/// A name in one language. IsEdited marks entries changed since loading.
		/// </summary>
		private string language;
		private string softName;
		private bool isEdited;

		/// <summary>
		/// Gets or sets the Language value.
		/// </summary>
		public string Language { get => language; set => language = value; }

		/// <summary>
		/// Gets or sets the SoftName.
		/// </summary>
		public string SoftName { get => softName; set => softName = value; }

		/// <summary>
		/// Gets or sets the IsEdited value.
		/// </summary>
		public bool IsEdited { get => isEdited; set => isEdited = value; }

		/// <summary>
		/// Initializes a new instance of the SoftAddName class.
		/// </summary>
		public SoftAddName()
		{
			// Language and name start null.
			this.language = null;
			this.softName = null;
			this.isEdited = false;
		}

		/// <summary>
		/// Initializes a new instance of the SoftAddName class.
		/// </summary>
		/// <param name="language">The language</param>
		/// <param name="softName">The SoftName</param>
		public SoftAddName(string language, string softName)
		{
			this.language = language;
			this.softName = softName;
			// This overload always starts unedited. Use the three-argument overload to set the
			// flag.
			this.isEdited = false;
		}

		/// <summary>
		/// Initializes a new instance of the SoftAddName class.
		/// </summary>
		/// <param name="language">The language</param>
		/// <param name="softName">The SoftName</param>
		/// <param name="isEdited">Indicates whether the value has been edited</param>
		public SoftAddName(string language, string softName, bool isEdited)
		{
			this.language = language;
			this.softName = softName;
			this.isEdited = isEdited;
		}
	}
}
