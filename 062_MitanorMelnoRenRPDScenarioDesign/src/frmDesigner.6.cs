using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Janus.Windows.UI;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;

using Mitanor.Controls.CommonForms;
using Mitanor.Controls.Interfaces;
using Mitanor.Controls.Toolbox;

using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.SettingsObjects;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.MelnoRen.RPDScenarioDesigner.Forms
{
    public sealed partial class frmDesigner : frmLayoutBase, IDebugInformation, IScenarioDesigner
    {
        /// <summary>
        /// New scenarios are named from this root: "Scenario", "Scenario1", "Scenario2"...
        /// </summary>
        private const string NEW_SCENARIO_ROOT_NAME = "Scenario";

        #region IDebugInformation

        /// <summary>
        /// A trace line of the designer. It reaches the Infos panel only when the parameter file
        /// turns debug information on (EventLogging/ShowDebugInformations); otherwise it goes to
        /// the console.
        /// </summary>
        public void DebugInformation(string message)
        {
            if (LogManager.GetInstance().DebugMode)
            {
                DebugInformation(message, DebugItemType.Debug);
            }
            else
            {
                Console.WriteLine(message);
            }
        }

        /// <summary>
        /// Adds a line of the given type to the Infos panel (AddDebugItem leaves Information lines
        /// out).
        /// </summary>
        public void DebugInformation(string message, DebugItemType type)
        {
            AddDebugItem(new DebugItem(type, message));
        }

        #endregion

        #region Scenario sheets

        /// <summary>
        /// Opens a sheet with a new, empty scenario.
        /// </summary>
        private frmScenarioDesignView NewScenarioSheet()
        {
            return NewScenarioSheet(true, true, true);
        }

        /// <summary>
        /// Opens a sheet in the designer.
        /// </summary>
        /// <param name="createScenario">True to give it a new scenario, named "Scenario", "Scenario1"...;
        /// false when a scenario is loaded into it afterwards</param>
        /// <param name="showSheet">True to show it at once</param>
        /// <param name="resetDefLink">True to start it with the default link model</param>
        private frmScenarioDesignView NewScenarioSheet(bool createScenario, bool showSheet, bool resetDefLink)
        {
            PaseoCommand cmd = new PaseoCommand();
            if (createScenario)
            {
                cmd.Scenario.Name = namesIndexor.GetNewFileName(NEW_SCENARIO_ROOT_NAME);
            }

            frmScenarioDesignView scenarioView = new frmScenarioDesignView(cmd);
            scenarioView.MdiParent = this;
            scenarioView.ApplyPreferences(Program.DesignerPreferences);
            scenarioView.HasChanged += new EventHandler(this.scenarioView_HasChanged);
            scenarioView.OnExecutionMonitorOpened += new ExecutionMonitorOpenedEventHandler(this.scenarioView_OnExecutionMonitorOpened);
            scenarioView.OnScenarioSaved += new ScenarioSavedEventHandler(this.scenarioView_OnScenarioSaved);
            scenarioView.OnScenarioValidationResults += new ScenarioValidationResultsEventHandler(this.scenarioView_OnScenarioValidationResults);
            scenarioView.OnResetDefLink += new EventHandler(this.scenarioView_OnResetDefLink);
            scenarioView.Activated += new EventHandler(this.scenarioView_Activated);
            scenarioView.FormClosed += new FormClosedEventHandler(this.scenarioView_FormClosed);

            if (showSheet)
            {
                scenarioView.WindowState = FormWindowState.Maximized;
                scenarioView.Show();
                this.activeScenarioSheet = scenarioView;
            }
            if (resetDefLink)
            {
                SetAllCurrentDefLink(LinkModelType.LinearMonoOutput, true);
            }
            ControlMenuStates();
            return scenarioView;
        }

        /// <summary>
        /// Opens each scenario file in a sheet; a file already open only brings its sheet to the
        /// front, and a file that holds no scenario is reported in the Infos panel.
        /// </summary>
        private void OpenScenarioSheets(string[] scenarioFilePaths)
        {
            foreach (string scenarioFilePath in scenarioFilePaths)
            {
                if (IsScenarioAlreadyOpened(scenarioFilePath))
                {
                    foreach (Form itm in this.MdiChildren)
                    {
                        if (((frmScenarioDesignView)itm).ScenarioFilePath == scenarioFilePath)
                        {
                            itm.Activate();
                        }
                    }
                    continue;
                }

                PaseoCommand cmd = null;
                try
                {
                    cmd = SerializationTools.DeserializePaseoCommand(scenarioFilePath);
                }
                catch (SignatureException ex)
                {
                    ExceptionBox.Show(ex);
                    continue;
                }

                if (cmd == null)
                {
                    DebugInformation(string.Format("{0} : {1}", scenarioFilePath, resMgr.GetRessource("SysarelApps.CommandLineBuilder.InvalidScenarioFile")), DebugItemType.Error);
                    continue;
                }
                LoadScenarioSheet(scenarioFilePath, cmd);
            }
        }

        /// <summary>
        /// The scenario manager: the scenarios known to the designer, to open, import, copy,
        /// rename or delete.
        /// </summary>
        private void OpenScenarioManager()
        {
            frmOpenScenario scenarioManager = new frmOpenScenario(this.scenarioList, Program.ConnectedProfile, Program.AllProfiles);
            scenarioManager.Font = Program.DesignerPreferences.GetFont();
            DialogResult result = scenarioManager.ShowDialog(this);

            if (scenarioManager.SomethingHasChanged)
            {
                this.scenarioList = scenarioManager.ResultScenarioList;
                SerializationTools.SerializeScenarioInfoFile(this.scenarioList, ScenarioInfoFile.GetScenarioInfoFilePath());
            }
            if (result == DialogResult.OK && scenarioManager.ScenarioFilePaths != null)
            {
                OpenScenarioSheets(scenarioManager.ScenarioFilePaths);
            }
        }

        #endregion

        #region Command manager events

        /// <summary>
        /// One handler for every menu and toolbar command: the copies of a command placed on the
        /// bars and menus share its Key.
        /// </summary>
        private void uiCommandMgr_CommandClick(object sender, CommandEventArgs e)
        {
            // The panel and toolbar toggles keep their panel or bar in the Tag of the command
            // registered in the manager (InitializeMenus); the generated toolbar toggles are only
            // in the Toolbars menu and carry their own Tag.
            if (e.Command.Key.StartsWith(SHOW_COMMAND_KEY_PREFIX))
            {
                UICommand toggle = uiCommandMgr.Commands[e.Command.Key];
                if (toggle == null || toggle.Tag == null)
                {
                    toggle = e.Command;
                }
                ShowCommandClicked(toggle);
                return;
            }

            switch (e.Command.Key)
            {
                // File
                case "mnuNew":
                    NewScenarioSheet();
                    break;
                case "mnuOpen":
                    OpenScenarioFiles();
                    break;
                case "mnuOpenScenarioManager":
                    OpenScenarioManager();
                    break;
                case "mnuClose":
                    CloseActiveScenarioSheet();
                    break;
                case "mnuCloseAll":
                    ManageCloseAll(false);
                    break;
                case "mnuCloseAllExceptThis":
                    ManageCloseAll(true);
                    break;
                case "mnuSave":
                    if (activeScenarioSheet != null)
                    {
                        activeScenarioSheet.SaveScenarioSheet();
                    }
                    break;
                case "mnuSaveAll":
                    SaveAllScenarioSheets();
                    break;
                case "mnuExit":
                    // FormClosing asks about the modified scenarios and saves the layout.
                    Close();
                    break;

                // Scenario
                case "mnuRename":
                    if (activeScenarioSheet != null)
                    {
                        RenameScenario();
                    }
                    break;

                // Display
                case "mnuFullScreen":
                    ManageFullScreen(e.Command.IsChecked);
                    break;
                case "mnuPanelsOpenAll":
                    CloseAllPanels(false);
                    UpdateAllToggleCommands();
                    break;
                case "mnuPanelsCloseAll":
                    CloseAllPanels(true);
                    UpdateAllToggleCommands();
                    break;
                case "mnuDefaultPanelLayout":
                    ApplyDefaultPanelLayout();
                    UpdateAllToggleCommands();
                    break;

                // Tools
                case "mnuPreferences":
                    ShowPreferencesForm();
                    break;

                // Help
                case "mnuWelcomeScreen":
                    ShowWelcomeScreen();
                    break;
                case "mnuComponentsDocumentation":
                    PaseoAssistance.OpenComponentDocumentation(this);
                    break;
                case "mnuTutorial":
                    PaseoAssistance.OpenTutorial();
                    break;
                case "mnuFAQ":
                    PaseoAssistance.OpenFAQ();
                    break;
                case "mnuFreeScriptsSamples":
                    PaseoAssistance.OpenAppsAndScriptsPage();
                    break;
                case "mnuForum":
                    PaseoAssistance.OpenForum();
                    break;
                case "mnuProblemReport":
                    PaseoAssistance.OpenProblemReport();
                    break;
                case "mnuUpdateCheck":
                    PaseoAssistance.OpenUpdateCheck();
                    break;
                case "mnuAbout":
                    frmAbout about = new frmAbout();
                    about.ShowDialog(this);
                    about.Dispose();
                    break;

                // Component palette (cmCategory)
                case "mnuAddToFavorites":
                    AddToFavorites();
                    break;
                case "mnuRemoveFromFavorites":
                    RemoveFromFavorites();
                    break;
                case "mnuMoveUp":
                    MoveWrapperItemUp();
                    break;
                case "mnuMoveDown":
                    MoveWrapperItemDown();
                    break;
                case "mnuSortAlphabetically":
                    SortComponentsAlphabetically();
                    break;

                // Infos and execution reports (cmTask)
                case "mnuTaskDelete":
                    TaskDelete();
                    break;
                case "mnuTaskDeleteAll":
                    TaskDeleteAll();
                    break;
                case "mnuCallExecutionMonitor":
                    ReOpenScenarioExecutionSheet();
                    break;
            }
        }

        /// <summary>
        /// The states of a menu's commands follow the open sheets and panels at the moment it
        /// opens.
        /// </summary>
        private void uiCommandMgr_CommandPopup(object sender, CommandEventArgs e)
        {
            switch (e.Command.Key)
            {
                case "mnuFile":
                case "mnuScenario":
                case "mnuWindows":
                    ControlMenuStates();
                    break;
                case "mnuDisplay":
                case "mnuPanels":
                    UpdateAllToggleCommands();
                    break;
            }
        }

        /// <summary>
        /// Keeps the toolbar's toggle in the Toolbars menu checked while the bar is visible,
        /// however the bar was shown or hidden.
        /// </summary>
        private void uiCmdBar_VisibleChanged(object sender, EventArgs e)
        {
            UICommandBar cmdBar = sender as UICommandBar;
            if (cmdBar != null)
            {
                UICommand toggle = mnuToolBars.Commands[SHOW_COMMAND_KEY_PREFIX + cmdBar.Key];
                if (toggle != null)
                {
                    toggle.IsChecked = cmdBar.Visible;
                }
            }
        }

        #endregion

        #region Panel manager events

        /// <summary>
        /// A right click on a document tab makes its sheet the active one and opens the document
        /// context menu for it.
        /// </summary>
        private void uiPanelMgr_MdiTabMouseDown(object sender, MdiTabMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Tab != null && e.Tab.Form != null)
            {
                e.Tab.Form.Activate();
                cmDesigner.Show(this);
            }
        }

        /// <summary>
        /// Closing a modified sheet from its tab asks whether to save it, as closing the designer
        /// does; cancelling keeps the sheet open.
        /// </summary>
        private void uiPanelMgr_MdiTabClosing(object sender, MdiTabClosingEventArgs e)
        {
            frmScenarioDesignView scenarioView = (e.Tab != null) ? e.Tab.Form as frmScenarioDesignView : null;
            if (scenarioView != null && scenarioView.IsModified)
            {
                List<Scenario> modifiedScenarios = new List<Scenario>();
                modifiedScenarios.Add(scenarioView.ScenarioCommand.Scenario);
                FormClosingEventArgs closingArgs = new FormClosingEventArgs(CloseReason.UserClosing, false);
                ManageClose(modifiedScenarios, ref closingArgs);
                e.Cancel = closingArgs.Cancel;
            }
        }

        /// <summary>
        /// A panel closed or opened with its own buttons updates its toggle command.
        /// </summary>
        private void uiPanelMgr_PanelClosedChanged(object sender, PanelActionEventArgs e)
        {
            UpdateToggleCommands(uiCommandMgr.Commands, e.Panel);
        }

        /// <summary>
        /// The message column fills the width of the Infos list.
        /// </summary>
        private void uiPanelInfos_Resize(object sender, EventArgs e)
        {
            if (lvInfos.ClientSize.Width > 0)
            {
                chMessage.Width = lvInfos.ClientSize.Width;
            }
        }

        #endregion
    }
}
