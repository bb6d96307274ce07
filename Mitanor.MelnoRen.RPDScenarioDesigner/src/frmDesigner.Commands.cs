using System;
using System.Collections.Generic;
using System.IO;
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

        /// <summary>
        /// The scenario files opened or saved last, newest first, kept in the registry; the
        /// recent-files menu lists them.
        /// </summary>
        private MostRecentlyUsedItems recentFiles;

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
                // The scenario belongs to the connected user and his group: the scenario
                // manager lists a user's own scenarios to him.
                cmd.Scenario.Owner = Program.ConnectedProfile.ID;
                cmd.Scenario.Group = Program.ConnectedProfile.Group.ID;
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
        /// front, and a file that holds no scenario is reported in a message and in the Infos panel.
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
                    cmd = frmScenarioBaseView.ReadScenarioFile(scenarioFilePath);
                }
                catch (SignatureException ex)
                {
                    ExceptionBox.Show(ex);
                    continue;
                }
                catch (InvalidDataException ex)
                {
                    DebugInformation(ex.Message, DebugItemType.Error);
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }
                LoadScenarioSheet(scenarioFilePath, cmd);
                AddRecentFile(scenarioFilePath);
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

        /// <summary>
        /// Shows the recent files in the File menu, above Exit.
        /// </summary>
        private void LoadRecentFiles()
        {
            ReadRecentFiles();
            mnuFile.Commands.Insert(mnuFile.Commands.IndexOf(Separator12), new UICommand(mnuMRUFiles.Key));
            mnuMRUFiles.Visible = InheritableBoolean.True;
            RefreshRecentFilesMenu();
        }

        /// <summary>
        /// Reads the recent files from the registry. Each read opens its own registry keys: under
        /// Mono, keys kept open are no longer usable once another RegistryManager of the same keys
        /// was disposed.
        /// </summary>
        private void ReadRecentFiles()
        {
            recentFiles = new MostRecentlyUsedItems(new System.Collections.ArrayList(), Program.DesignerPreferences.RecentFilesNumber);
            recentFiles.LoadFromRegistry();
        }

        /// <summary>
        /// Puts a scenario file at the top of the recent files.
        /// </summary>
        private void AddRecentFile(string scenarioFilePath)
        {
            ReadRecentFiles();
            recentFiles.Add(scenarioFilePath);
            recentFiles.SaveToRegistry();
            RefreshRecentFilesMenu();
        }

        /// <summary>
        /// One command per recent file ("1 - path"), its path in the Tag; "(None)" when there is
        /// none.
        /// </summary>
        private void RefreshRecentFilesMenu()
        {
            mnuMRUFiles.Commands.Clear();
            System.Collections.ArrayList texts = recentFiles.GetIndexedItemList();
            for (int i = 0; i < texts.Count; i++)
            {
                UICommand recentFile = new UICommand(RECENT_FILES_COMMAND_KEY_PREFIX + i, texts[i].ToString(), CommandType.Command);
                recentFile.Tag = recentFiles[i];
                mnuMRUFiles.Commands.Add(recentFile);
            }
            if (texts.Count == 0)
            {
                mnuMRUFiles.Commands.Add(mnuMRUNone1);
            }
        }

        /// <summary>
        /// The properties of the active scenario: name, description, version, timeouts,
        /// technology.
        /// </summary>
        private void ShowScenarioProperties()
        {
            frmScenarioProperties properties = new frmScenarioProperties(activeScenarioSheet);
            properties.Font = Program.DesignerPreferences.GetFont();
            properties.OwnerName = Program.ConnectedProfile.ToString();
            properties.OwnerGroupName = Program.ConnectedProfile.Group.Name;
            if (properties.ShowDialog(this) == DialogResult.OK)
            {
                DisplayScenarioInformations();
            }
            properties.Dispose();
        }

        /// <summary>
        /// The designer's parameters: the security file, and the connected user's password, which
        /// is kept in that file (the independent profile has none).
        /// </summary>
        private void ShowParameters()
        {
            frmParameters parameters = new frmParameters();
            parameters.Font = Program.DesignerPreferences.GetFont();
            bool independentProfile = Program.ConnectedProfile.ID == ProfileManager.INDEPENDENTPROFILE_ID;
            if (independentProfile)
            {
                parameters.DisableChangePasswordGroupBox();
            }
            if (parameters.ShowDialog(this) == DialogResult.OK && !independentProfile && parameters.ConnectedProfilePassword != string.Empty)
            {
                Program.ConnectedProfile.CryptPassword(parameters.ConnectedProfilePassword);
                SerializationTools.SerializeProfileManager(Program.AllProfiles, ProfileManager.GetProfileManagerFilePath());
            }
            parameters.Dispose();
        }

        /// <summary>
        /// The documentation of the active scenario: the report of the scenario, its variables,
        /// tables, tasks and loops, in the report window.
        /// </summary>
        private void GenerateDocumentation()
        {
            frmViewLog report = new frmViewLog(activeScenarioSheet.ScenarioCommand, true);
            report.Font = Program.DesignerPreferences.GetFont();
            report.Show(this);
        }

        /// <summary>
        /// Shows the XML of the active scenario, as it would be saved, in the program that opens
        /// XML files (as the report window's View source does).
        /// </summary>
        private void ViewScenarioSource()
        {
            string previewFilePath = Path.Combine(Path.GetTempPath(), "paseoScenarioPreview.xml");
            SerializationTools.SerializePaseoCommand(activeScenarioSheet.ScenarioCommand, previewFilePath);
            PaseoAssistance.Navigate(previewFilePath);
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
            if (e.Command.Key.StartsWith(RECENT_FILES_COMMAND_KEY_PREFIX) && e.Command.Tag is string)
            {
                OpenScenarioSheets(new string[] { (string)e.Command.Tag });
                return;
            }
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
                case "mnuSaveAs":
                    if (activeScenarioSheet != null)
                    {
                        activeScenarioSheet.SaveScenarioSheetAs();
                    }
                    break;
                case "mnuSaveAll":
                    SaveAllScenarioSheets();
                    break;
                case "mnuPrint":
                    // The scenario prints from its report window (its Print command).
                    if (activeScenarioSheet != null)
                    {
                        GenerateDocumentation();
                    }
                    break;
                case "mnuExit":
                    // FormClosing asks about the modified scenarios and saves the layout.
                    Close();
                    break;

                // Edit
                case "mnuUndo":
                    if (activeScenarioSheet != null)
                    {
                        activeScenarioSheet.Undo();
                    }
                    break;
                case "mnuRedo":
                    if (activeScenarioSheet != null)
                    {
                        activeScenarioSheet.Redo();
                    }
                    break;
                case "mnuSelectAll":
                    if (activeScenarioSheet != null)
                    {
                        activeScenarioSheet.SelectAll();
                    }
                    break;

                // Scenario
                case "mnuRename":
                    if (activeScenarioSheet != null)
                    {
                        RenameScenario();
                    }
                    break;
                case "mnuProperties":
                    if (activeScenarioSheet != null)
                    {
                        ShowScenarioProperties();
                    }
                    break;
                case "mnuGenerateDoc":
                    if (activeScenarioSheet != null)
                    {
                        GenerateDocumentation();
                    }
                    break;
                case "mnuViewSource":
                    if (activeScenarioSheet != null)
                    {
                        ViewScenarioSource();
                    }
                    break;
                case "mnuOpenContainingFolder":
                    if (activeScenarioSheet != null && activeScenarioSheet.ScenarioFilePath != null)
                    {
                        PaseoAssistance.Navigate(Path.GetDirectoryName(activeScenarioSheet.ScenarioFilePath));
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
                case "mnuParameters":
                    ShowParameters();
                    break;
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
