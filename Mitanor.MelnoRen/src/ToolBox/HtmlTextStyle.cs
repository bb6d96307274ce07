namespace Mitanor.MelnoRen.ToolBox
{
	/// <summary>
	/// Different styles to apply on an html text.
	/// </summary>
	public enum HtmlTextStyle
	{
		/// <summary>
		/// No style
		/// </summary>
		None = 0,

		/// <summary>
		/// Simple presentation of a text
		/// </summary>
		Simple = 1, 

		/// <summary>
		/// Display header of level 1
		/// </summary>
		H1 = 2,

		/// <summary>
		/// Display header of level 2
		/// </summary>
		H2 = 3,

		/// <summary>
		/// Display header of level 3
		/// </summary>
		H3 = 4,

		/// <summary>
		/// Display header of level 4
		/// </summary>
		H4 = 5
	}
}
