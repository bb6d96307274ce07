/*
 * Static entry point that shows a PaseoException in a modal dialog; the private constructor
 * prevents instances, and the shorter overloads fill the missing command, title and details flag
 * with null, null and false.
 */
using System.Windows.Forms;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Controls.CommonForms
{
    public class ExceptionBox
    {
        private ExceptionBox()
        {
        }

        public static void Show (PaseoException ex)
        {
            Show(ex, null, null, false);
        }
         public static void Show (PaseoException ex, PaseoCommand cmd)
        {
            Show(ex, cmd, null, false);
        }
        public static void Show(PaseoException ex, PaseoCommand cmd, string title)
        {
            Show(ex, cmd, title, false);
        }

        /// <summary>
        /// Blocks until the user closes the dialog.
        /// </summary>
        public static void Show(PaseoException ex, PaseoCommand cmd, string title, bool displayDetails)
        {
            frmExceptionBox fExcepBox = new frmExceptionBox(ex, cmd, title, displayDetails);
            fExcepBox.ShowDialog();
        }
    }
}
