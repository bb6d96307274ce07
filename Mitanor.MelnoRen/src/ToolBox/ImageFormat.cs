namespace Mitanor.MelnoRen.ToolBox
{
	/// <summary>
	/// Different format for image in ImageList object.
	/// </summary>
	public enum ImageFormat
	{
		/// <summary>
		/// Bitmap is 0 and Icon is 1 implicitly, so the order must be kept.
		/// </summary>
		Bitmap, 
		Icon
	}
}
