/*
 * The four Office applications that the Office helpers can locate and launch.
 */
namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.Office
{
	public enum MsoApplication
	{
		Access,
		PowerPoint,
		Publisher,
		Word
	}
}
