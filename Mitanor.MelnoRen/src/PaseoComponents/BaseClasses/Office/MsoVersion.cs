/*
 * Office major versions; each number becomes a registry key like "12.0".
 */
using Microsoft.Win32;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.Office
{
	public enum MsoVersion
	{
		None = 0,
		Office12 = 12,
		Office14 = 14
	}
}
