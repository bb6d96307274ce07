using System;
using System.Windows.Forms;
using System.Drawing;

using Mitanor.MelnoRen.ToolBox;
using Mitanor.Controls.CommonForms;
using Mitanor.Controls.Toolbox;
using Mitanor.Controls.Interfaces;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.RPDScenarioDesigner.Forms
{
    public partial class frmWelcomeScreen : frmSmoothBase
    {
        #region Paramaters

        /// <summary>
        /// Gap in pixels between a link's icon and its text. SetText uses it both to pad links with
        /// spaces and to indent the label under each link.
        /// </summary>
        const int LINK_LEFT_MARGIN_TEXT = 10;

        /// <summary>
        /// Selects which image list the right-hand links panel uses. It is loaded from settings,
        /// cycled by ToggleLinkImage and saved in OnFormClosing.
        /// </summary>
        ImageLinkStyle style;
        
        /// <summary>
        /// Set by OpenSampleScenario before it checks whether the file exists, so it can hold a
        /// path even when no sample was opened.
        /// </summary>
        string scriptSampleFilePath;

        /// <summary>
        /// Stays None unless a link handler picks an action before closing, so a plain close
        /// reports None.
        /// </summary>
        WelcomeOption resultOption;
        private const string SCRIPTS_SAMPLES_SUB_FOLDER = @"samples\scripts";

        /// <summary>
        /// True while Ctrl is held. Set in KeyDown and cleared by the next KeyUp of any key.
        /// </summary>
        bool controlPressed;

        /// <summary>
        /// Used by the Scenario Manager link to read the product edition.
        /// </summary>
        Mitanor.MelnoRen.RegistryOps.RegistryManager regMgr;
        #endregion

        #region Properties

        /// <summary>
        /// Passes straight through to the checkbox, so the value is only meaningful while the
        /// form's controls exist.
        /// </summary>
        public bool IsShowAtStartupChecked
        {
            get { return chkShowAtStartup.Checked; }
            set { chkShowAtStartup.Checked = value;  }
        }

        public string ScriptSampleFilePath
        {
            get { return scriptSampleFilePath;  }
        }

        public WelcomeOption ResultOption
        {
            get { return resultOption; }
        }

        #endregion

        #region Constructors

        public frmWelcomeScreen()
        {
            InitializeComponent();
            InitializeControls();
        }
      
        #endregion

        #region Overrriden member
        /// <summary>
        /// Runs right after InitializeComponent, once the controls it touches exist. It restores
        /// the saved link style and folder icon key before SetLinkStyle applies them.
        /// </summary>
        public void InitializeControls()
        {
            regMgr = new Mitanor.MelnoRen.RegistryOps.RegistryManager();
            resultOption = WelcomeOption.None;
            ShowButtons(false, true, false);
            // The checkbox sits at y 458, inside the area of the bottom buttons panel (444 to
            // 483). Bringing it to the front keeps it from being hidden behind that panel.
            chkShowAtStartup.BringToFront();
            style = (ImageLinkStyle)Enum.ToObject(typeof(ImageLinkStyle), welcomeScreenSettings.Default.linkStyle);
            lnkScenarioManager.ImageKey = welcomeScreenSettings.Default.folderImageKey;
            SetLinkStyle();
        }
        /// <summary>
        /// Builds &lt;Paseo home&gt;\samples\scripts\&lt;name&gt;.xml; for example, "PingMySites"
        /// gives ...\samples\scripts\PingMySites.xml. If the file exists, it records
        /// OpenScenarioSheet and closes the form. If not, it warns with the path and the form stays
        /// open with resultOption unchanged.
        /// </summary>
        private void OpenSampleScenario(string scenarioBaseFileName)
        {
            scriptSampleFilePath = System.IO.Path.Combine(System.IO.Path.Combine(Mitanor.MelnoRen.RegistryOps.RegistryManager.GetPaseoHome(), SCRIPTS_SAMPLES_SUB_FOLDER), string.Format("{0}.xml", scenarioBaseFileName));
            if (System.IO.File.Exists(scriptSampleFilePath))
            {
                resultOption = WelcomeOption.OpenScenarioSheet;
                this.Close();
            }
            else
            {
                MessageBox.Show(string.Format(resMgr.GetRessource("ScenarioDesigner.Messages.OrphanLinkDetected"), scriptSampleFilePath),
                    Application.ProductName, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Warning);                 
            }
        }
        /// <summary>
        /// Swaps the image list of every LinkLabel placed directly in the panel's inner container.
        /// Each link keeps its ImageKey, so it shows the same colour key from the new set.
        /// </summary>
        private void SetLinkImageList(ImageList il, Janus.Windows.UI.Dock.UIPanel panel)
        {
            foreach (Control ctrl in panel.InnerContainer.Controls)
            {
                if (ctrl is LinkLabel)
                {
                    LinkLabel lnk = (LinkLabel)ctrl;
                    lnk.ImageList = il;
                }
            }
        }

        /// <summary>
        /// Any style not matched by a case keeps the cube icons. Only the links panel is changed;
        /// the actions panel keeps ilActions.
        /// </summary>
        private void SetLinkStyle()
        {
            ImageList il = ilCubes;
            switch (style)
            {
                case ImageLinkStyle.Cube:
                    il = ilCubes;
                    break;
                case ImageLinkStyle.Star:
                    il = ilStars;
                    break;
                case ImageLinkStyle.Pin:
                    il = ilPins;
                    break;
                default:
                    break;
            }
            SetLinkImageList(il, uiPanelLinks);
        }
        /// <summary>
        /// Each link's resource key comes from its name minus the "lnk" prefix, so "lnkTour" reads
        /// "WelcomeScreen.Links.Tour". Renaming a control therefore changes which resource text it
        /// shows.
        /// </summary>
        private void SetText(Janus.Windows.UI.Dock.UIPanel panel)
        {
            foreach (Control ctrl in panel.InnerContainer.Controls)
            {
                if (ctrl is LinkLabel && ctrl.Name.StartsWith("lnk"))
                {
                    LinkLabel lnk = (LinkLabel)ctrl;
                    lnk.ImageAlign = ContentAlignment.TopLeft;
                    lnk.LinkBehavior = LinkBehavior.HoverUnderline;
                    lnk.Text = resMgr.GetRessource(string.Format("WelcomeScreen.Links.{0}", lnk.Name.Substring(3)));
                    // Top left: Mono's LinkLabel clips a text aligned otherwise, or padded, at the
                    // wrong place (below or right of where it draws it), which hid the texts.
                    lnk.TextAlign = ContentAlignment.TopLeft;
                    int leftMargin = 0;
                    if (lnk.Image != null)
                    {
                        // Pushes the text right by the image width plus a fixed gap (a 32-pixel
                        // icon gives 32 + 10 = 42 pixels), with leading spaces kept out of the link.
                        leftMargin = (lnk.Image.Width + LINK_LEFT_MARGIN_TEXT);
                        int spaces = 0;
                        // MeasureTrailingSpaces is needed here. Without it a string made only of
                        // spaces measures about zero width, and the loop would never reach
                        // leftMargin.
                        using (Graphics g = lnk.CreateGraphics())
                        using (StringFormat format = new StringFormat(StringFormatFlags.MeasureTrailingSpaces))
                            while (g.MeasureString(new string(' ', spaces), lnk.Font, PointF.Empty, format).Width < leftMargin)
                                spaces++;
                        lnk.Text = new string(' ', spaces) + lnk.Text;
                        lnk.LinkArea = new LinkArea(spaces, lnk.Text.Length - spaces);
                    }
                    ControlTools.AutoSizeControl(lnk, 0);
                }
            }
            foreach (Control ctrl in panel.InnerContainer.Controls)
            {
                // A LinkLabel is also a Label, so the "lbl" prefix test is what keeps the links
                // out of this second pass.
                if (ctrl is Label && ctrl.Name.StartsWith("lbl"))
                {
                    Label lbl = (Label)ctrl;
                    string baseName = lbl.Name.Substring(3);
                    lbl.Text = resMgr.GetRessource(string.Format("WelcomeScreen.Labels.{0}", baseName));
                    // Matches each label to its link by the shared name suffix ("lblTour" to
                    // "lnkTour"). The label is padded by the link's image and gap, so that it
                    // lines up under the link text.
                    Label lnk = panel.InnerContainer.Controls[string.Format("lnk{0}", baseName)] as Label;
                    if (lnk != null && lnk.Image != null)
                    {
                        lbl.Padding = new Padding(lnk.Image.Width + LINK_LEFT_MARGIN_TEXT, 0, 0, 0);
                    }
                    ControlTools.AutoSizeControl(lbl, 0);
                }
            }
        }

        /// <summary>
        /// Steps forward through ilActions' keys, wrapping with the modulo and skipping the current
        /// key, "Blank" and "Tools". Starting from "Yellow" (index 4), it tries 5 "Blank", then 6
        /// "Tools", then wraps to 0 and picks "Blue".
        /// </summary>
        private void ToggleFolderImage()
        {
            int index = lnkScenarioManager.ImageList.Images.IndexOfKey(lnkScenarioManager.ImageKey);
            string newKey = lnkScenarioManager.ImageList.Images.Keys[index];
            do
            {
                index++;
                index = index % lnkScenarioManager.ImageList.Images.Count;
                newKey = lnkScenarioManager.ImageList.Images.Keys[index];
            } while (lnkScenarioManager.ImageKey.Equals(newKey) || newKey.Equals("Blank") || newKey.Equals("Tools"));
            lnkScenarioManager.ImageKey = lnkScenarioManager.ImageList.Images.Keys[index];
        }

        /// <summary>
        /// Treats the style as an index into the enum's values and wraps at their count; with three
        /// values, 2 becomes 0. It then reapplies the matching image list to the links panel.
        /// </summary>
        private void ToggleLinkImage()
        {
            int currStyle = Convert.ToInt32(style);
            currStyle++;
            currStyle = currStyle % Enum.GetValues(typeof(ImageLinkStyle)).Length;
            style = (ImageLinkStyle)currStyle;
            SetLinkStyle();
        }

        protected override void InitializeText()
        {
            base.InitializeText();
            this.Text = resMgr.GetRessource("WelcomeScreen.Title");
            // Joins two resources into the checkbox text as "<ShowAtStartup> - <Reopen>". The
            // checkbox is resized to fit with an extra 16 pixels.
            chkShowAtStartup.Text = string.Format("{0} - {1}", resMgr.GetRessource("WelcomeScreen.ShowAtStartup"), resMgr.GetRessource("WelcomeScreen.Reopen"));
            base.CancelButtonText = resMgr.GetRessource("ScenarioDesigner.Menus.Close");
            ControlTools.AutoSizeControl(chkShowAtStartup, 16);

            SetText(uiPanelActions);
            SetText(uiPanelLinks);
        }

        #endregion

        #region Overriden

        /// <summary>
        /// Persists the style and folder icon before the base handling. This happens on every close
        /// path, including the link handlers that call Close.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            welcomeScreenSettings.Default.linkStyle = Convert.ToInt32(style);
            welcomeScreenSettings.Default.folderImageKey = lnkScenarioManager.ImageKey;
            welcomeScreenSettings.Default.Save();
            base.OnFormClosing(e);
        }

        #endregion

        #region Events Handlers

        private void lnkWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                PaseoAssistance.OpenWebSite();
            }
        }

        private void lnkCoolExtras_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                PaseoAssistance.OpenAppsAndScriptsPage();
            }
        }

        private void lnkCheckForUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                PaseoAssistance.OpenUpdateCheck();
            }
        }
        private void lnkHelpBrowser_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                PaseoAssistance.OpenHelpDocs();
            }
        }

        private void lnkTour_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                PaseoAssistance.OpenProductsPage();
            }
        }

        /// <summary>
        /// Unlike the other link handlers, this one does not check which mouse button was used.
        /// Nothing happens unless the owner is an IScenarioDesigner.
        /// </summary>
        private void lnkScenarioManager_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (Owner != null && Owner is IScenarioDesigner)
            {
                resultOption = WelcomeOption.OpenScenario;
                // Holding Ctrl, or running any edition other than Community (the free edition), opens the manager
                // instead of a single scenario. controlPressed is only set while Ctrl is down,
                // through KeyDown with KeyPreview on.
                if (controlPressed || regMgr.ProductEdition != PaseoEditions.Community)
                {
                    resultOption = WelcomeOption.OpenScenarioManager;
                }
                this.Close();
            }
        }

        private void lnkNewScenario_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left 
                && Owner != null 
                && Owner is IScenarioDesigner)
            {
                resultOption = WelcomeOption.CreateNewScenario;
                this.Close();
            }

        }

        private void lnkScriptSamples_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                PaseoAssistance.OpenAppsAndScriptsPage();
            }
        }

        private void lnkDiskInformationSample_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left && Owner != null && Owner is IScenarioDesigner)
            {
                OpenSampleScenario("Disk_Information_Sample");
            }
        }

        /// <summary>
        /// The readme is opened even when the sample scenario file is missing and only the warning
        /// was shown.
        /// </summary>
        private void lnkPingMySitesSample_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left && Owner != null && Owner is IScenarioDesigner)
            {
                OpenSampleScenario("PingMySites");
                PaseoAssistance.Navigate(System.IO.Path.Combine(System.IO.Path.Combine(Mitanor.MelnoRen.RegistryOps.RegistryManager.GetPaseoHome(), SCRIPTS_SAMPLES_SUB_FOLDER), "PingMySites readme.txt"));
            }
        }

        private void lnkSupervision_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left && Owner != null && Owner is IScenarioDesigner)
            {
                OpenSampleScenario("Tutorial_Supervision");
            }
        }
        private void frmWelcomeScreen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                this.controlPressed = true;
                if (e.Shift)
                {
                    if (e.KeyCode == Keys.I)
                    {
                        ToggleLinkImage();
                    }
                    else if (e.KeyCode == Keys.F)
                    {
                        ToggleFolderImage();
                    }
                }
            }
        }

        /// <summary>
        /// Any key release clears the flag, including a letter released while Ctrl is still down.
        /// </summary>
        private void frmWelcomeScreen_KeyUp(object sender, KeyEventArgs e)
        {
            this.controlPressed = false;
        }
        #endregion
    }
}
