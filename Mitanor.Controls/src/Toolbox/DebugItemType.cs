namespace Mitanor.Controls.Toolbox
{
	/// <summary>
	/// Kind of a DebugItem; the numeric value is the item's image index.
	/// </summary>
	public enum DebugItemType
	{
		Information,
		Warning,
		Error,
		Debug
	}
}
