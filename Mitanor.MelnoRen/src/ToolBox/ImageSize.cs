namespace Mitanor.MelnoRen.ToolBox
{
	/// <summary>
	/// Represents size of Image in an ImageList object.
	/// </summary>
	public enum ImageSize
	{
		/// <summary>
		/// Large size (64x64)
		/// </summary>
		Large = 64,
		/// <summary>
		/// Medium size (32x32)
		/// </summary>
		Medium = 32,
		/// <summary>
		/// Small size (16x16)
		/// </summary>
		Small = 16
	}
}
