namespace DORLALIA.Services.Foundation.AtAGlance
{
	using System;
    using T4TS;

	/// <summary>
	/// Defines the <see cref="AtAGlanceLayoutElement" />.
	/// </summary>
    [TypeScriptInterface]
	public class AtAGlanceLayoutElement
	{
		#region Members

		/// <summary>
		/// Defines the position.
		/// </summary>
		private int position;

		/// <summary>
		/// Defines the tag.
		/// </summary>
		private string tag;

		/// <summary>
		/// Defines the width.
		/// </summary>
		private string width;

		/// <summary>
		/// Defines the height.
		/// </summary>
		private string height;

		#endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Position.
        /// </summary>
        public int Position
		{
			get { return this.position; }
			set { this.position = value; }
		}

		/// <summary>
		/// Gets or sets the Tag.
		/// </summary>
		public string Tag
		{
			get { return this.tag; }
			set { this.tag = value; }
		}

		/// <summary>
		/// Gets or sets the Width.
		/// </summary>
		public string Width
		{
			get { return this.width; }
			set { this.width = value; }
		}

		/// <summary>
		/// Gets or sets the Height.
		/// </summary>
		public string Height
		{
			get { return this.height; }
			set { this.height = value; }
		}

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="AtAGlanceLayoutElement"/> class.
        /// </summary>
        public AtAGlanceLayoutElement()
		{
			this.position = -1;
			this.tag = null;
			this.width = null;
			this.height = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AtAGlanceLayoutElement"/> class.
		/// </summary>
		/// <param name="pos">The pos<see cref="string"/>.</param>
		/// <param name="name">The name<see cref="string"/>.</param>
		/// <param name="w">The w<see cref="string"/>.</param>
		/// <param name="h">The h<see cref="string"/>.</param>
		public AtAGlanceLayoutElement(string pos, string name, string w, string h)
		{
			// Int32.Parse throws on null, empty or non-numeric input, such as "a1", so pos must
			// already hold a valid integer.
			this.position = Int32.Parse(pos);
			this.tag = name;
			this.width = w;
			this.height = h;
		}
	}
}
