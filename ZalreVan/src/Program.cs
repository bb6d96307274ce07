/*
 * Starts the application by running the ZalreVan form's message loop on the UI thread until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace ZalreVan
{
    static class Program
    {
        /// <summary>
        /// Starts the process controller.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // The global:: prefix is needed because the class shares its name with the enclosing
            // namespace.
            Application.Run(new global::ZalreVan.ZalreVan());
        }
    }
}
