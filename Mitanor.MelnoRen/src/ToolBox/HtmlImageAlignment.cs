namespace Mitanor.MelnoRen.ToolBox
{
	/// <summary>
	/// Different values for image alignment in a Html text.
	/// </summary>
	public enum HtmlImageAlignment
	{
		/// <summary>
		/// Default align (bottom)
		/// </summary>
		Default = 0,

		/// <summary>
		/// Left align which means that image is set up on top of left
		/// </summary>
		Left = 1,

		/// <summary>
		/// Right align which means that image is set up on top of right
		/// </summary>
		Right = 2,

		/// <summary>
		/// Top align which means that image is set up on top of text line
		/// </summary>
		Top = 3,

		/// <summary>
		/// TextTop align which means that picture is set accordingly to text setting.
		/// </summary>
		TextTop = 4,

		/// <summary>
		/// Middle align which means that picture is set in the middle of the text line
		/// </summary>
		Middle = 5,

		/// <summary>
		/// AbsMiddle align which means that picture is set according to absolute middle of text (compute with font metrics).
		/// </summary>
		AbsMiddle = 6, 

		/// <summary>
		/// BaseLine align which means that picture is set according to base line of text.
		/// </summary>
		BaseLine = 7,

		/// <summary>
		/// Bottom align which means that picture is set according to bottom line of base text.
		/// </summary>
		Bottom = 8,

		/// <summary>
		/// AbsBottom align which means that picture is set according to absolute bottom line of base text (compute with font metrics).
		/// </summary>
		AbsBottom = 9
	}
}
