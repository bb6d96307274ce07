/*
 * Lists Office applications and the Office versions, with None as zero.
 */
using System.Windows.Forms;

using Microsoft.Win32;

namespace Mitanor.MelnoRen.PaseoComponents.BaseClasses.Office
{
    #region Enums
    // Enumeration d'application Microsoft Office
    public enum MsoApplication
    {
        Access,
        Excel,
        Groove,
        InfoPath,
        OneNote,
        Outlook,
        PowerPoint,
        Publisher,
        Word
    }

	// Gestion des versions d'office
	public enum MsoVersion
	{
		None = 0,
		/// <summary>
		/// Values 11 and 12 are set explicitly, so casting those integers gives these members.
		/// </summary>
		Office2003 = 11,
		Office2007 = 12
	}
    #endregion
}
