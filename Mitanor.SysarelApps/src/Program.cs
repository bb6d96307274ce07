using System;
using System.Windows.Forms;

namespace Mitanor.SysarelApps
{
    static class Program
    {
        /// <summary>
        /// Starts the command-line builder wizard. Its Cancel and Finish end the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new frmCommandLineBuilder());
        }
    }
}
