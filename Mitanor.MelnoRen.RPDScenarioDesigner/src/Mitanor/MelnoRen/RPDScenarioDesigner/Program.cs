/*
 * Starts the designer and blocks a second running copy, unless a saved restart flag is set; in
 * that case it clears the flag and saves it instead. It then shows a loading dialog. Only if that
 * dialog returns OK are its component manager, connected profile, loaded profiles and that
 * profile's preferences copied into public static fields, alongside a new shared clipboard and the
 * assembly title. All of these are set before the designer main form is created and run. An
 * ObjectDisposedException escaping that form is written to the console.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Xml.Serialization;
using Mitanor.PaseoCommonLib;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.Controls.CommonForms;
using Mitanor.Controls.Toolbox;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.SettingsObjects;

namespace Mitanor.MelnoRen.RPDScenarioDesigner
{
    static class Program
    {
        public static string ApplicationTitle;

        public static PaseoClipboard DesignerClipBoard;

        /// <summary>
        /// Assemblies and objects manager
        /// </summary>
        public static AssemblyManager ComponentsManager;

        public static Profile ConnectedProfile;

        public static ProfileManager AllProfiles;

        public static Preferences DesignerPreferences;

        /// <summary>
        /// Main entry point for the application
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.DoEvents();

            // With the flag set, the copy check is skipped once, because the flag is cleared and
            // saved right away.
            if (!MinorSettings.Default.ApplicationRestarting)
            {
                //verification si l'application est chargee pour la premiere fois
                Process[] p = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(Application.ExecutablePath));
                // The list includes this process, so a count above one means another process with
                // the same executable name is running.
                if (p.Length > 1)
                {
                    PaseoRessourcesManager prm = new PaseoRessourcesManager();
                    MessageBox.Show(String.Format(prm.GetRessource("ScenarioDesigner.Messages.AlreadyExecuting"), Application.ProductName), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return; //la fenetre est deja ouverte, on sort
                }
            }
            else
            {
                MinorSettings.Default.ApplicationRestarting = false;
                MinorSettings.Default.Save();
            }

            frmLoading LoadingWindow = new frmLoading();
            // If the loading window loaded no user profiles, the program exits without showing it.
            if (LoadingWindow.LoadedUsers == null)
                return;
            DialogResult drResult = LoadingWindow.ShowDialog();
            if (drResult != DialogResult.OK) 
                return;

            LoadAssemblyInfo();
            DesignerClipBoard = new PaseoClipboard();
            ComponentsManager = LoadingWindow.ComponentsManager;
            ConnectedProfile = LoadingWindow.ConnectedProfile;
            AllProfiles = LoadingWindow.LoadedUsers;
            // The preferences come from the profile chosen in the loading window.
            DesignerPreferences = LoadingWindow.ConnectedProfile.GetPreferences();
            
            // The loading window is closed and disposed only after all its results have been
            // copied into the static fields.
            LoadingWindow.Close();
            LoadingWindow.Dispose();

            try
            {
                Application.Run(new Forms.frmDesigner());
            }
            catch (ObjectDisposedException ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Loads the assembly info.
        /// </summary>
        private static void LoadAssemblyInfo()
        {
            Assembly a = Assembly.GetExecutingAssembly();
            // Passing true also returns inherited title attributes, and only the first entry is
            // read.
            object[] attributes = a.GetCustomAttributes(typeof(AssemblyTitleAttribute), true);

            if (attributes[0] is AssemblyTitleAttribute)
            {
                AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                ApplicationTitle = titleAttribute.Title;
            }
        }
    }
}
