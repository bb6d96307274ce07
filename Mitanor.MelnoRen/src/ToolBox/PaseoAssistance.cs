/*
 * Static helpers that open help pages, web pages and mail for the designer. Most page addresses
 * are looked up by key in the PaseoScenarioDesigner parameter group through GetDesignerParamValue.
 * They are then passed to Navigate, which starts a process on the address and shows any failure in
 * a message box. MailTo builds a mailto link and also goes through Navigate. The update check
 * chooses its key from the product sub-edition in the registry.
 */
#region Using directives

using System;
using System.Diagnostics;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.RegistryOps;
using Mitanor.MelnoRen.XML;
#endregion

namespace Mitanor.MelnoRen.ToolBox
{
    public static class PaseoAssistance
    {
        /// <summary>
        /// Shared by all callers for resource lookups, such as the bug report body.
        /// </summary>
        private static PaseoRessourcesManager resMgr = new PaseoRessourcesManager();

        public const string BUG_REPORT_MAIL_ADDRESS = "bugreport@vendor.example";

        /// <summary>
        /// Keys of the designer's port range in the "PaseoScenarioDesigner" parameter group: the
        /// ports handed to the execution views run from the start up to, not including, the end.
        /// </summary>
        public const string CONST_STR_PortStartRange = "PortStartRange";
        public const string CONST_STR_PortEndRange = "PortEndRange";

        public const string COMING_SOON_CODE = 
            "<html><body/><font family=\"verdana\" color=\"#ff0000\">Coming soon ...</font></html>";

        /// <summary>
        /// Joins the registry HelpFolder value with a culture-specific file name. French gives
        /// paHelpFR.chm and any other language gives paHelpUS.chm, so D:\Help with French yields
        /// D:\Help\paHelpFR.chm.
        /// </summary>
        private static string GetComponentDocumentationPath()
        {
            RegistryManager regMgr = new RegistryManager();
            string helpFolder = regMgr.GetStringValue(string.Empty, "HelpFolder",
                PaseoKeys.Configuration);

            string cultureName = "US";
            PaseoLanguage language = PaseoRessourcesManager.GetPaseoLanguage();

            switch (language)
            {
                case PaseoLanguage.French:
                    cultureName = "FR";
                    break;


                case PaseoLanguage.English:
                default:
                    cultureName = "US";
                    break;
            }

            return Path.Combine(helpFolder, string.Format("paHelp{0}.chm", cultureName));
        }

        /// <summary>
        /// The template's {0} receives the Guid in its default hyphenated form. If the parameter is
        /// unset, the template is empty and so is the result.
        /// </summary>
        public static string GetComponentsTutorialPage(Guid componentID)
        {
            string templateDocPage = 
                GetDesignerParamValue("ComponentsTutorialTemplatePage");

            return string.Format(templateDocPage, componentID);
        }

        public static string GetMitanorHelpDocs()
        {
            return GetDesignerParamValue("MitanorHelpDocs");
        }

        public static string GetMitanorWebSiteUrl()
        {
            return GetDesignerParamValue("MitanorWebSiteAddress");
        }

        public static void OpenAppsAndScriptsPage()
        {
            NavigateFromParam("MitanorAppsScripts");
        }

        /// <summary>
        /// The parent control is not used; this opens the general help documents.
        /// </summary>
        public static void OpenComponentDocumentation(Control parent)
        {
            OpenHelpDocs();
        }

        public static void OpenComponentDocumentation(Control parent, Guid componentCode)
        {
            Navigate(GetComponentsTutorialPage(componentCode));
        }

        public static void OpenComponentsDownloadPage()
        {
            NavigateFromParam("ComponentsDownloadPageAddress");
        }

        public static void OpenDownloadsPage()
        {
            NavigateFromParam("MitanorDownloads");
        }

        public static void OpenFAQ()
        {
            NavigateFromParam("MitanorFAQ");
        }

        public static void OpenForum()
        {
            NavigateFromParam("MitanorForum");
        }

        public static void OpenHelpDocs()
        {
            Navigate(GetMitanorHelpDocs());
        }

        public static void OpenProblemReport()
        {
            // The subject carries the running application's product version.
            string caption =
                string.Format("PaseoExpress - version {0} : BUG Report Beta tester program.",
                    Application.ProductVersion);

            
            MailTo(caption, resMgr.GetRessource("ScenarioDesigner.Messages.BugReportBody"), 
                BUG_REPORT_MAIL_ADDRESS);
        }

        public static void OpenProductsPage()
        {
            NavigateFromParam("MitanorProducts");
        }

        public static void OpenUpdateCheck()
        {
            RegistryManager regMgr = new RegistryManager();

            string param = "VisualPaseoUpdateCheck";

            // PaseoExpress uses its own update key; every other sub-edition, including unlisted
            // values, uses VisualPaseoUpdateCheck.
            switch (regMgr.ProductSubEdition)
            {
                case PaseoSubEditions.PaseoExpress:
                    param = "PaseoExpressUpdateCheck";
                    break;

                case PaseoSubEditions.VisualPaseo:
                case PaseoSubEditions.PaseoAdvance:
                default:
                    param = "VisualPaseoUpdateCheck";
                    break;
            }
            NavigateFromParam(param);
        }

        public static void OpenTutorial()
        {
            NavigateFromParam("MitanorTutorial");
        }

        public static void OpenWebSite()
        {
            NavigateFromParam("MitanorWebSiteAddress");
        }

        /// <summary>
        /// Opens the email client for the passed parameters to send an email.
        /// </summary>
        public static void MailTo(string subject, string body, params string[] recipients)
        {
            // These replace the two-character text sequences backslash-n and backslash-r, not real
            // line breaks, with %0A; for example Line1\nLine2 becomes Line1%0ALine2. Subject and
            // body get no other encoding.
            body = body.Replace("\\n", "%0A");
            body = body.Replace("\\r", "%0A");
            // Recipients are joined with commas; passing none leaves the address part empty.
            string strTo = string.Join(",", recipients);
            Navigate(string.Format("mailto:{0}?subject={1}&body={2}", strTo, subject, body));
        }

        public static void NavigateFromParam(string paramName)
        {
            // An unset parameter yields an empty address, so Navigate cannot start a process and
            // shows the error instead.
            Navigate(GetDesignerParamValue(paramName));
        }

        public static Process Navigate(string url)
        {
            // The address is used as the process file name, so it opens in whatever the system
            // associates with it. On any exception the message is shown and null is returned, so
            // callers must allow for a null Process.
            try
            {
                Process p = new Process();
                ProcessStartInfo info = new ProcessStartInfo(url);
                p.StartInfo = info;
                p.Start();
                return p;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        public static string GetDesignerParamValue(string paramName)
        {
            // Parameters are reloaded through a new ParamManager on every call. The group must be
            // present in the returned table; only a missing parameter inside it is tolerated, and
            // that case yields an empty string.
            ParamManager paramMgr = new ParamManager();
            
            Hashtable groups = paramMgr.GetParameters("PaseoScenarioDesigner");
            XmlGroup group = (XmlGroup)groups["PaseoScenarioDesigner"];
            XmlParameter param = group[paramName];

            if(param != null)
                return param.Value;

            return string.Empty;
        }
    }
}
