using System;
using System.Windows.Forms;

namespace NormeTix
{
    static class Program
    {
        /// <summary>
        /// Starts the catalog editor. A catalog file given as argument ("exe" "%1") is opened when the
        /// window loads.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            frmCatalogEditor editor = new frmCatalogEditor();
            if (args.Length > 0)
                editor.CurrentCatalogFilePath = args[0];
            Application.Run(editor);
        }
    }
}
