/*
 * Sets up the scenario designer window's free-port pool, palette button bars, category panels,
 * toolbar menus, localized texts, execution-report list and favorites. InitializeObjects creates
 * resMgr and registryMgr, reads the port range, and fills the port queue. The button, category,
 * text and favorites code all reads resMgr for labels or messages, so it relies on
 * InitializeObjects having run first. Palette items all come from CreateButtonBarItem, which keys
 * each item by its tag's ToString(). Link-model selection depends on that key.
 */
#region Using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using File = System.IO.File;
using System.Resources;

using Lassalle.Flow;

using Janus.Windows.UI;
using Janus.Windows.UI.Dock;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.ButtonBar;
using Janus.Windows.UI.CommandBars;

using Mitanor.Controls.AddFlow;
using Mitanor.Controls.CommonForms;
using Mitanor.Controls.Toolbox;
using Mitanor.Controls.Interfaces;

using Mitanor.MelnoRen.RegistryOps;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.SettingsObjects;

using System.Collections.Generic;

#endregion

namespace Mitanor.MelnoRen.RPDScenarioDesigner.Forms
{
    /// <summary>
    /// Scenario designer fenêtre modale principale
    /// </summary>
    public sealed partial class frmDesigner : frmLayoutBase, IDebugInformation, IScenarioDesigner
    {
        #region Methodes privées

        #region Ports

        private void BuildFreePorts()
        {
	        // Replacing the queue discards any port handed out or released before this call. The
	        // range is half-open: with start 5000 and end 5003, the queue holds 5000, 5001 and
	        // 5002.
	        ports = new Queue();
	        // If the end is equal to or below the start, the queue stays empty.
	        if (portEndRange > portStartRange)
	        {
		        for (ushort port = portStartRange; port < portEndRange; port++)
		        {
			        ports.Enqueue(port);
		        }
	        }
        }

        public UInt16 GetFreePort()
        {
            // Ports come out in the order they were queued. Queue.Dequeue throws
            // InvalidOperationException once every port has been handed out.
            ushort port = (ushort)ports.Dequeue();
            return port;
        }

        public void ReleasePort(int portToRelease)
        {
	        // The port is appended at the back, so it is handed out again only after every port
	        // already waiting.
	        ports.Enqueue((ushort)portToRelease);
        }

        #endregion

        #region Boutons

        /// <summary>
        /// Création des boutons d'action
        /// </summary>
        private void CreateSpecialNodesButtons()
        {
            #region Boutons de type Note

            // Each NoteType value becomes one button. Its label resource key and gallery image key
            // are built as "prefix.EnumName".
            NoteType[] values = ((NoteType[])Enum.GetValues(typeof(NoteType)));
            ButtonBarGroup notesGroup = new ButtonBarGroup(resMgr.GetRessource(CommonResources.ScenarioDesigner_NoteType));
            foreach (NoteType type in values)
            {
                // CreateButtonBarItem keys the item by type.ToString(), so each note button's key
                // is the enum name. TagString carries the drag item type name.
                notesGroup.Items.Add(this.CreateButtonBarItem(resMgr.GetRessource(string.Format("{0}.{1}",CommonResources.ScenarioDesigner_NoteType,type.ToString())),
                    IconsToolbox.LoadImageFromGallery(string.Format("NoteType.{0}", type.ToString())),
                    type,
                    PaseoDragItemType.NoteNode.ToString(),
                    Cursors.Arrow));
            }

            #endregion

            #region Boutons de type Loop

            // The loop group holds a single button. Its tag is a fresh LoopNode instance rather
            // than an enum value, and it uses a hand cursor.
            ButtonBarGroup loopGroup = new ButtonBarGroup(resMgr.GetRessource(CommonResources.ScenarioDesigner_LoopNode));
            loopGroup.Items.Add(this.CreateButtonBarItem(resMgr.GetRessource(CommonResources.ScenarioDesigner_LoopNode),
                IconsToolbox.LoadImageFromGallery("LoopNode.Default"),
                new LoopNode(),
                PaseoDragItemType.LoopNode.ToString(),
                Cursors.Hand));

            #endregion

            // The groups are added before FormatButtonBar runs, so the style is applied to bars
            // that already hold their items.
            btbLoopNodes.Groups.AddRange(new ButtonBarGroup[] { loopGroup });
            btbNoteNodes.Groups.AddRange(new ButtonBarGroup[] { notesGroup });

            this.FormatButtonBar(btbLoopNodes);
            this.FormatButtonBar(btbNoteNodes);
        }

        /// <summary>
        /// Gives the loop and note palettes the same look: Explorer style, flat horizontal buttons,
        /// item reordering by drag, no group header, and no kept selection.
        /// </summary>
        private void FormatButtonBar(ButtonBar bbar)
        {
            bbar.SetButtonBarStyle(ButtonBarStyle.Explorer);
            bbar.DragMode = DragMode.ButtonBarReorder;
            bbar.HeaderGroupVisible = false;
            bbar.ItemAppearance = ItemAppearance.FlatButton;
            bbar.KeepSelection = false;
            bbar.SelectionArea = SelectionArea.ItemText;
            bbar.ShadowOnHover = true;
            bbar.Orientation = ButtonBarOrientation.Horizontal;
        }

        /// <summary>
        /// Création des boutons de liaison des ports
        /// </summary>
        private void CreateLinkModelsButtons()
        {
            // The group is stored in a field rather than a local, so it stays reachable after
            // setup.
            defaultLinksGroup = new ButtonBarGroup(resMgr.GetRessource(CommonResources.ScenarioDesigner_SystemSequences));

            LinkModelType[] values = ((LinkModelType[])Enum.GetValues(typeof(LinkModelType)));
            foreach (LinkModelType type in values)
            {
                // TrafficLink and Custom get no button. Every other LinkModelType value becomes
                // one item whose key is its enum name.
                if (type != LinkModelType.TrafficLink
                    && type != LinkModelType.Custom)
                {
                    this.defaultLinksGroup.Items.Add(this.CreateButtonBarItem(resMgr.GetRessource(string.Format("{0}.{1}", CommonResources.ScenarioDesigner_LinkModelType, type.ToString())),
                        IconsToolbox.LoadImageFromGallery(string.Format("LinkModelType.{0}", type.ToString())),
                        type,
                        string.Empty,
                        Cursors.Arrow));
                }
            }

            // The lookup by "TextLink" works only because CreateButtonBarItem keyed each item by
            // its enum's ToString(). Renaming the enum member or excluding it in the filter above
            // would leave no match here.
            btbSequences.SelectedItem = defaultLinksGroup.Items[LinkModelType.TextLink.ToString()];

            // The custom group is built and stored here, but this method adds only the default
            // group to btbSequences.
            customLinksGroup = new ButtonBarGroup(resMgr.GetRessource(CommonResources.ScenarioDesigner_CustomSequences));
            customLinksGroup.View = ButtonBarView.SmallIcon;

            this.btbSequences.Groups.AddRange(new ButtonBarGroup[] { this.defaultLinksGroup });
            // Unlike the node palettes, this bar disallows dragging and keeps its selection, so
            // the chosen link model stays selected between clicks.
            btbSequences.DragMode = DragMode.None;
            btbSequences.SetButtonBarStyle(ButtonBarStyle.Explorer);
            btbSequences.HeaderGroupVisible = false;
            btbSequences.ItemAppearance = ItemAppearance.FlatButton;
            btbSequences.KeepSelection = true;
            btbSequences.SelectionArea = SelectionArea.ItemText;
            btbSequences.ShadowOnHover = true;
        }

        /// <summary>
        /// Every palette item's Key is tag.ToString(), and the tag object itself is kept in Tag.
        /// Code looking up items by key, such as the TextLink selection, depends on this.
        /// </summary>
        private ButtonBarItem CreateButtonBarItem(string text, Image buttonImage, object tag, string tagString, Cursor cursor)
        {
            ButtonBarItem item = new Janus.Windows.ButtonBar.ButtonBarItem(text);
            item.Key = tag.ToString();
            item.Image = buttonImage;
            item.ImageAlignment = Alignment.Left;
            item.Cursor = cursor;
            item.Tag = tag;
            item.TagString = tagString;
            return item;
        }

        #endregion

        #region Views management

        private void LoadCategories()
        {
            // The flag stays true for the whole rebuild, including on failure. It is cleared in
            // the finally block before the first panel is shown.
            loadingCategories = true;
            // The group is closed while its panels are cleared and re-added. Its earlier closed
            // state is restored afterwards.
            bool closingStateBackup = uiPanelGroupCategories.Closed;
            try
            {
                uiPanelGroupCategories.Closed = true;
                uiPanelGroupCategories.Panels.Clear();
                foreach (Category category in Program.DesignerPreferences.Categories)
                {
                    UIPanel panel = new UIPanel(this.resMgr.GetRessource(category.Name));
                    panel.Name = "panelCategory_" + category.ID;
                    // IconIndex is treated as 1-based: a category with IconIndex 1 takes image 0
                    // from both the small and large image lists.
                    panel.Image = ilCategoriesSmall.Images[category.IconIndex - 1];
                    panel.LargeImage = ilCategoriesLarge.Images[category.IconIndex - 1];
                    panel.Tag = category.ID;
                    uiPanelGroupCategories.Panels.Add(panel);
                }
            }
            catch (Exception ex)
            {
                // Any failure while building panels is only written to the console. The finally
                // block still restores the group state and shows the first panel.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                uiPanelGroupCategories.Closed = closingStateBackup;
                loadingCategories = false;
                // This runs after loadingCategories is reset, so the first panel's components are
                // shown with loading already marked as finished.
                ShowCategoryComponents(uiPanelGroupCategories.Panels[0] as UIPanel);
            }
        }

        private void InitializeMenus()
        {
            // The toolbar menu is rebuilt from scratch, so a repeat call does not add duplicate
            // entries.
            mnuToolBars.Commands.Clear();
            foreach (UICommandBar cmdBar in uiCommandMgr.CommandBars)
            {
                if (cmdBar.CommandBarType == CommandBarType.ToolBar)
                {
                    // Only bars of type ToolBar get a menu entry. Their VisibleChanged handler is
                    // hooked here, once per call.
                    cmdBar.VisibleChanged += new EventHandler(uiCmdBar_VisibleChanged);
                    // The command key is SHOW_COMMAND_KEY_PREFIX followed by the bar's key. The
                    // toggle starts checked when the bar is visible, and its Tag holds the bar
                    // itself.
                    UICommand commandContainingBarreToUpdate = new UICommand(SHOW_COMMAND_KEY_PREFIX + cmdBar.Key, cmdBar.Text, Janus.Windows.UI.CommandBars.CommandType.ToggleButton);
                    commandContainingBarreToUpdate.IsChecked = cmdBar.Visible;
                    commandContainingBarreToUpdate.Tag = cmdBar;
                    mnuToolBars.Commands.Add(commandContainingBarreToUpdate);
                }
            }
            // Each "show panel" menu command carries its panel in Tag, pairing the command with
            // the panel it controls.
            this.mnuShowCategories.Tag = this.uiPanelGroupCategories;
            this.mnuShowSequences.Tag = this.uiPanelSequences;
            this.mnuShowLoopNodes.Tag = this.uiPanelLoopNodes;
            this.mnuShowNoteNodes.Tag = this.uiPanelNoteNodes;
            this.mnuShowInfos.Tag = this.uiPanelInfos;
            this.mnuShowExecutions.Tag = this.uiPanelExecutions;

            // When shown, the panels bar is placed on the standard bar's row, starting at the
            // standard bar's width.
            if (jcbPanels.Visible)
                this.jcbPanels.Location = new Point(this.jcbStandard.Width, this.jcbStandard.Top);

            mnuMRUFiles.Visible = InheritableBoolean.False;
        }

        #endregion

        private void InitializeObjects()
        {
            // This turns off the WinForms check that throws when a control is touched from a
            // thread other than the one that created it.
            Control.CheckForIllegalCrossThreadCalls = false;
            
            // récuperation de l'état par defaut du panel des catégories
            this.uiPanelGroupCategories.Width = DEFAULT_CATEGORIES_PANEL_WIDTH;

            // chargement des images
            addFlowImagesCollection = new ImagesCollection();
            // chargement des ressources et regmgr
            resMgr = new PaseoRessourcesManager();
            // registryMgr is read again at the end of this method to decide mnuOpen's visibility,
            // so it must be created here first.
            registryMgr = new RegistryManager();

            // The welcome screen defaults to shown. A stored "WelcomeScreen.ShowAtStartup" state
            // overrides that only when one exists.
            showWelcomeScreen = true;
            CustomMessageState cms = Program.DesignerPreferences.GetCustomMessageState("WelcomeScreen.ShowAtStartup");
            if (cms != null)
                showWelcomeScreen = cms.State;

            // Both bounds must be read before BuildFreePorts, which uses them. Convert.ToUInt16
            // throws when a value is not numeric or lies outside 0 to 65535.
            portStartRange = Convert.ToUInt16(PaseoAssistance.GetDesignerParamValue(PaseoAssistance.CONST_STR_PortStartRange));
            portEndRange = Convert.ToUInt16(PaseoAssistance.GetDesignerParamValue(PaseoAssistance.CONST_STR_PortEndRange));
            BuildFreePorts();

            // chargement des icones catalogue
            this.ilWrappersSmallImages = Program.ComponentsManager.CatalogManager.GetSmallImages();

            // récuperation du dossier racine de Paseo
            this.paseoHomePath = RegistryManager.GetPaseoHome();

            // chargement des icones de debug
            this.lvInfos.SmallImageList = DebugResults.GetImages();

            // initialement, aucun sénarios ouvert
            this.uiPanelExecutions.Enabled = false;

            // The duplicate-name manager is set to Index mode right after it is created.
            this.namesIndexor = new DuplicateFileNamesManager();
            namesIndexor.Mode = DuplicateMode.Index;
            // Load errors from the components manager go to the info list as errors, then one
            // summary line follows. That line formats the loaded, excluded and total component
            // counts into a localized template.
            foreach (string str in Program.ComponentsManager.Errors)
            {
                this.DebugInformation(str, DebugItemType.Error);
            }
            string strInfo = string.Format(resMgr.GetRessource(CommonResources.Execution_Info_LoadedComponentsNumber), Program.ComponentsManager.LoadedComponents, Program.ComponentsManager.ExcludedComponents, Program.ComponentsManager.TotalComponents);
            this.DebugInformation(strInfo, DebugItemType.Information);
            // Every command bar, including the menu bar, takes the font from the designer
            // preferences.
            foreach (UICommandBar cmdBar in uiCommandMgr.CommandBars)
            {
                cmdBar.Font = Program.DesignerPreferences.GetFont();
            }

            // The wrappers bar is created in code, not by the designer. Its drag and click
            // handlers are attached below, and it starts with no groups.
            wrappersButtonBar = new ButtonBar();
            //
            // btbWrappers
            //
            this.wrappersButtonBar.Name = "btbWrappers";
            this.wrappersButtonBar.Groups.Clear();
            this.wrappersButtonBar.Cursor = Cursors.Hand;
            this.wrappersButtonBar.DragMode = DragMode.ButtonBarReorder;
            this.wrappersButtonBar.Dock = DockStyle.Fill;
            this.wrappersButtonBar.SetButtonBarStyle(ButtonBarStyle.Explorer);
            this.wrappersButtonBar.KeepSelection = false;
            this.wrappersButtonBar.ItemAppearance = ItemAppearance.FlatButton;
            this.wrappersButtonBar.SelectionArea = SelectionArea.ItemText;
            this.wrappersButtonBar.ShadowOnHover = true;
            // Group dragging is off and AllowDrop is false, yet DragEnter, DragLeave and DragDrop
            // handlers are still hooked.
            this.wrappersButtonBar.AllowDragGroups = false;
            this.wrappersButtonBar.AllowDrop = false;
            this.wrappersButtonBar.DragLeave += new EventHandler(ButtonBars_DragLeave);
            this.wrappersButtonBar.DragDrop += new DragEventHandler(btbWrappers_DragDrop);
            this.wrappersButtonBar.DragEnter += new DragEventHandler(ButtonBars_DragEnter);
            this.wrappersButtonBar.MouseClick += new MouseEventHandler(btbWrappers_MouseClick);
            this.openProgressBar.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.openProgressBar.UseThemes = true;
            // The progress bar is hosted inside the status bar's "progressBar" panel.
            this.uiSBar.Panels["progressBar"].Control = this.openProgressBar;
            
            // Controle de la configuration
            this.mnuOpen.Visible = ControlTools.ConvertToInheritableBoolean(registryMgr.ProductEdition == PaseoEditions.Community);
        }

        protected override void InitializeText()
        {
            // The base form's texts are set first, so the assignments below override any that
            // overlap.
            base.InitializeText();

            this.Text = Program.ApplicationTitle;
            this.uiPanelLoopNodes.Text = resMgr.GetRessource(CommonResources.Common_Info_Loops);
            this.uiPanelNoteNodes.Text = resMgr.GetRessource(CommonResources.Common_Info_Notes);
            this.uiPanelExecutions.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Dock_Executions);
            this.uiPanelGroupCategories.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Dock_Wrappers);
            this.uiPanelInfos.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Dock_Infos);
            this.uiPanelSequences.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Dock_Sequences);
            this.uiSBar.Panels["treatmentsCount"].Text = string.Empty;
            this.jcbStandard.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_CommandBarStandard);
            this.jcbMenu.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_CommandBarMenu);
            this.jcbPanels.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_CommandBarPanels);
            this.chMessage.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Info_Description);
            this.btbSequences.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Dock_Sequences);
            this.mnuAbout.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_About);
            this.mnuAddToFavorites.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_AddToFavorites);
            this.mnuCallExecutionMonitor.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_ExecutionMonitor);
            this.mnuClose.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_Close);
            this.mnuCloseAll.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_CloseAll);
            this.mnuCloseAllExceptThis.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_CloseAllExceptThis);
            this.mnuCustomize.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_Customize);
            this.mnuDefaultPanelLayout.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_DefaultPanelLayout);
            this.mnuDisplay.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_View);
            this.mnuEdit.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_Edit);
            this.mnuExit.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_Exit);
            this.mnuFile.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_File);
            this.mnuFullScreen.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_FullScreen);
            this.mnuGenerateDoc.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_GenerateDocumentation);
            this.mnuHelp.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_Help);
            this.mnuComponentsDocumentation.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_ComponentsDocumentation);
            this.mnuImport.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_Import);
            this.mnuMoveDown.Text = resMgr.GetRessource(CommonResources.Controls_Down);
            this.mnuMoveUp.Text = resMgr.GetRessource(CommonResources.Controls_Up);
            this.mnuMRUFiles.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_RecentFiles);
            this.mnuMRUNone.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Info_None);
            this.mnuNew.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_New);
            this.mnuOpen.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_Open);
            this.mnuOpenScenarioManager.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_OpenScenario_Title);
            this.mnuOpenContainingFolder.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_OpenContainingFolder);
            this.mnuPanels.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_Panels);
            this.mnuPanelsCloseAll.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_PanelsCloseAll);
            this.mnuPanelsOpenAll.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_PanelsOpenAll);
            this.mnuParameters.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_Parameters);
            this.mnuPrint.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_Print);
            this.mnuProperties.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_Properties);
            this.mnuPreferences.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_Preferences);
            this.mnuRedo.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_Redo);
            this.mnuRename.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_RenameScenario);
            this.mnuSave.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_Save);
            this.mnuSaveAll.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_SaveAll);
            this.mnuSaveAs.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_SaveAs);
            this.mnuScenario.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_Scenario);
            this.mnuSelectAll.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_SelectAll);
            this.mnuNewLink.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_NewLink);
            this.mnuEditLink.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Modify);
            this.mnuDeleteLink.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_Delete);
            this.mnuLockLink.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_LockLink);
            this.mnuRemoveFromFavorites.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_RemoveFromFavorites);
            this.mnuSortAlphabetically.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_SortAlphabetically);
            this.mnuDeleteAllLinks.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_DeleteAll);
            this.mnuShowCategories.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_ShowCategories);
            this.mnuShowLoopNodes.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_ShowLoopNodesPanel);
            this.mnuShowNoteNodes.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_ShowNoteNodesPanel);
            this.mnuShowExecutions.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_ShowExecutions);
            this.mnuShowInfos.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_ShowInfos);
            this.mnuShowNavigation.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_ShowNavigation);
            this.mnuShowSequences.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_ShowSequences);
            this.mnuWelcomeScreen.Text = resMgr.GetRessource(CommonResources.WelcomeScreen_Title);
            this.mnuTaskDelete.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_Delete);
            this.mnuTaskDeleteAll.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_DeleteAll);
            this.mnuToolBars.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_ToolBars);
            this.mnuTools.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_Tools);
            this.mnuUndo.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_Undo);
            this.mnuUserAccounts.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_UserAccounts);
            this.mnuViewSource.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_ViewSource);
            this.mnuWindows.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_Windows);
            this.mnuWindows1.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_Windows);
            this.mnuTutorial.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_PaseoTutorial);
            this.mnuFAQ.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_FAQ);
            this.mnuFreeScriptsSamples.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_FreeScriptsSamples);
            this.mnuForum.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_Forum);
            this.mnuProblemReport.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_ProblemReport);
            this.mnuUpdateCheck.Text = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_UpdateCheck);

            this.uiCommandMgr.BuiltInTexts[CommandsBuiltInText.Customize] = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_Customize);
            this.uiPanelMgr.BuiltInTexts[PanelsBuiltInText.AutoHide] = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_AutoHide);
            // The "&" characters are removed from the close text before it is reused for the two
            // panel built-in close labels. In menu text, "&" marks the mnemonic letter.
            this.uiPanelMgr.BuiltInTexts[PanelsBuiltInText.CloseAllGroups] = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_Close).Replace("&", string.Empty);
            this.uiPanelMgr.BuiltInTexts[PanelsBuiltInText.CloseGroup] = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_Close).Replace("&", string.Empty);
            this.uiPanelMgr.BuiltInTexts[PanelsBuiltInText.MoreButtons] = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_ShowMoreButtons);
            this.uiPanelMgr.BuiltInTexts[PanelsBuiltInText.FewerButtons] = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_ShowFewerButtons);
            this.uiPanelMgr.BuiltInTexts[PanelsBuiltInText.AddOrRemoveButtons] = resMgr.GetRessource(CommonResources.ScenarioDesigner_Menus_AddOrRemoveButtons);

            // The connected-profile panel is filled only outside the Community edition. In that
            // edition the panel keeps whatever text it already had.
            if (registryMgr.ProductEdition != PaseoEditions.Community)
            {
                this.uiSBar.Panels["connectedProfile"].Text = string.Format(resMgr.GetRessource(CommonResources.ScenarioDesigner_Info_ConnectedUser), Program.ConnectedProfile.ToString());
            }

            // This runs after all command texts are set, so it works from the localized texts.
            ControlTools.PopulateCommandManagerToolTipText(this.uiCommandMgr);
        }

        private void AddExecutionItem(FileInfo fi)
        {
            // The panel, disabled while it lists nothing, opens to the reports once there is one.
            uiPanelExecutions.Enabled = true;
            // Reports are grouped by the name of their folder, and the group is created the first
            // time that folder appears. The item's own text is the folder name, and its one
            // subitem is the file's last write time.
            lvExecutions.ShowGroups = true;
            ListViewGroup grp = lvExecutions.Groups[fi.Directory.Name];
            if (grp == null)
            {
                grp = new ListViewGroup(fi.Directory.Name, fi.Directory.Name);
                lvExecutions.Groups.Add(grp);
            }
            ListViewItem item = new ListViewItem(grp.Header, grp);
            item.UseItemStyleForSubItems = true;
            item.ImageKey = "Execution";
            item.SubItems.Add(fi.LastWriteTime.ToString());
            // The full path in Tag is what the pruning below uses to delete the file.
            item.Tag = fi.FullName;
            this.lvExecutions.Items.Add(item);
            item.EnsureVisible();

            // nettoyage des executions les plus anciennes
            try
            {
                // Only the current folder's group is pruned. Its oldest items are removed until
                // the group holds the number of executions set in preferences. For example, with a
                // limit of 5 and 7 items, items 0 and 1 are deleted.
                if (grp.Items.Count > Program.DesignerPreferences.ExecutionBackupFileNumber)
                {
                    // The items are collected first and removed afterwards. Removing them inside
                    // the index loop would shift the later items and skip some.
                    ArrayList itemsToDelete = new ArrayList();
                    for (int i = 0; i < grp.Items.Count - Program.DesignerPreferences.ExecutionBackupFileNumber; i++)
                    {
                        ListViewItem itemToDelete = grp.Items[i];
                        itemsToDelete.Add(itemToDelete);
                    }
                    foreach (ListViewItem itemToDelete in itemsToDelete)
                    {
                        // Each file is deleted from disk before its row is removed. A failing
                        // delete stops the loop, and the remaining rows and files are kept.
                        File.Delete(itemToDelete.Tag.ToString());
                        DebugInformation(string.Format("Fichier d'exécution '{0}' supprimé.", itemToDelete.Tag.ToString()));
                        grp.Items.Remove(itemToDelete);
                        itemToDelete.Remove();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors during pruning are only written to the console. The new item has already
                // been added by then.
                Console.WriteLine(ex.Message);
            }
        }

        private void AddToFavorites()
        {
            if (wrappersButtonBar.SelectedItem != null)
            {
                // The favorites category is looked up by the fixed ID 100. When no such category
                // exists, nothing happens.
                Category favoritesCategory = Program.DesignerPreferences.GetCategoryByID(100);
                if (favoritesCategory != null)
                {
                    // The selected item's Key must be a Guid string. The Guid constructor throws
                    // FormatException otherwise.
                    Guid compID = new Guid(this.wrappersButtonBar.SelectedItem.Key);
                    if (!favoritesCategory.ContainsComponent(compID))
                    {
                        favoritesCategory.AddComponentID(compID);
                        // After the ID is added, the selected group's category IDs are refreshed.
                        this.UpdateCategoryGroupIDs(wrappersButtonBar.SelectedGroup);
                    }
                    else
                    {
                        // A component that is already a favorite is not added twice. The user gets
                        // a warning naming the item instead.
                        MessageBox.Show(string.Format(resMgr.GetRessource(CommonResources.ScenarioDesigner_Messages_WrapperAlreadyInFavorites), wrappersButtonBar.SelectedItem.Text),
                            Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
        }
        #endregion
    }
}
