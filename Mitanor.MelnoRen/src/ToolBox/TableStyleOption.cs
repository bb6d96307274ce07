/*
 * Lists five table style options, with None as the zero value.
 */
namespace Mitanor.MelnoRen.ToolBox
{
	public enum TableStyleOption
	{
		None = 0,
		SetColumnWidth = 1,
		ColSpan = 2,
		RowSpan = 3,
		Class = 4
	}
}
