using System;
using System.Drawing;
using System.IO;

namespace Mitanor.MelnoRen.ToolBox
{
    /// <summary>
    /// Reads the icons held in a program file, for lists of programs and services.
    /// </summary>
    public class ExtractSystemIcon
    {
        /// <summary>
        /// Returns the first icon of the program at <paramref name="path"/> as an image, or null
        /// when the file is missing or no icon can be read from it.
        /// </summary>
        public Image GetFirstSystemIcon(string path)
        {
            try
            {
                Icon icon = Icon.ExtractAssociatedIcon(path);
                return icon == null ? null : icon.ToBitmap();
            }
            catch (ArgumentException)
            {
                return null;
            }
            catch (IOException)
            {
                return null;
            }
        }
    }
}
