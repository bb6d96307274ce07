/*
 * Runs the designer shell's panels, menus, component bars and child-form events. It decides which
 * panels are open, which menus are enabled, and which components the shared wrappersButtonBar
 * shows for the chosen category. Clicks on the component bars create nodes in the active scenario
 * sheet. Sorting and preference changes are written back to the connected profile. Several fields
 * are shared across the handlers: activeScenarioSheet, which is set on MDI activation and read by
 * the node-creating handlers; dragItem and hasStartedDragOperation, which together track one drag;
 * panelCategoryClicked, which remembers the panel hosting the bar; and showWelcomeScreen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Janus.Windows.UI.Dock;
using Janus.Windows.ButtonBar;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI;
using Janus.Windows.GridEX;

using Mitanor.Controls;
using Mitanor.Controls.CommonForms;
using Mitanor.Controls.AddFlow;
using Mitanor.Controls.Picture;
using Mitanor.Controls.ListView;

using Mitanor.Controls.Interfaces;

using Mitanor.Controls.Toolbox;


using Mitanor.MelnoRen;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.SettingsObjects;

using Mitanor.MelnoRen.ToolBox;

using Lassalle.Flow;


namespace Mitanor.MelnoRen.RPDScenarioDesigner.Forms
{
    public sealed partial class frmDesigner : frmLayoutBase, IDebugInformation, IScenarioDesigner
    {        
        #region Constructor
        #endregion //Constructor

        #region Methods
        
        /// <summary>
        /// Walks a panel collection and sets each enabled UIPanel to closedValue, logging the
        /// result. Disabled panels keep their state. Nested groups are entered recursively, except
        /// uiPanelGroupCategories, which is opened or closed as one unit and whose children are
        /// never visited.
        /// </summary>
        private void CloseAllPanels(bool closedValue, UIPanelCollection panels)
        {
            foreach (UIPanelBase panel in panels)
            {
                if (panel is UIPanelGroup)
                {
                    if (panel.Equals(uiPanelGroupCategories))
                    {
                        panel.Closed = closedValue;
                    }
                    else
                    {
                        CloseAllPanels(closedValue, ((UIPanelGroup)panel).Panels);
                    }
                }
                else if (panel is UIPanel)
                {
                    if (panel.Enabled)
                    {
                        panel.Closed = closedValue;
                        DebugInformation(string.Format("{0} {1}", panel.Name, panel.Closed ? "closed" : "opened"));
                    }
                }
            }
        }

        /// <summary>
        /// Gives every document menu item the same state. Rename, Save and Save All follow that
        /// state only when the profile has write rights; otherwise they are forced off. The
        /// read-only branch also turns off mnuNew, which the write branch leaves unchanged.
        /// </summary>
        public void SetMenuEnabledValue(InheritableBoolean iBool)
        {
            mnuClose.Enabled = iBool;
            mnuCloseAll.Enabled = iBool;
            mnuCloseAllExceptThis.Enabled = iBool;
            mnuPrint.Enabled = iBool;
            mnuProperties.Enabled = iBool;
            mnuSaveAs.Enabled = iBool;
            mnuGenerateDoc.Enabled = iBool;
            if (Rights.CanWrite(Program.ConnectedProfile.ProfileRights))
            {
                mnuRename.Enabled = iBool;
                mnuSave.Enabled = iBool;
                mnuSaveAll.Enabled = iBool;
            }
            else
            {
                mnuRename.Enabled = InheritableBoolean.False;
                mnuNew.Enabled = InheritableBoolean.False;
                mnuSaveAll.Enabled = InheritableBoolean.False;
                mnuSave.Enabled = InheritableBoolean.False;
            }
        }

        /// <summary>
        /// Moves the component bar from one category panel to another. Every ButtonBar is first
        /// stripped from the previously clicked panel. The new panel is then recorded, and if its
        /// Tag maps to a category, the shared wrappersButtonBar is hosted in it and filled.
        /// </summary>
        private void ShowCategoryComponents(UIPanel selectedPanel)
        {
            try
            {
                if (panelCategoryClicked != null)
                {
                    //Reset
                    foreach (Control control in panelCategoryClicked.InnerContainer.Controls)
                    {
                        if (control is ButtonBar)
                        {
                            panelCategoryClicked.InnerContainer.Controls.Remove(control);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while clearing the old panel is only reported; the new panel is still
                // set up below.
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            panelCategoryClicked = selectedPanel;
            if (panelCategoryClicked != null)
            {
                // The panel's Tag must hold a boxed int. The direct cast throws for any other
                // type, and it also throws for a null Tag.
                Category category = Program.DesignerPreferences.GetCategoryByID((int)panelCategoryClicked.Tag);

                if (category != null)
                {
                    // The one wrappersButtonBar instance is moved from panel to panel, which is
                    // why the old panel has to lose its ButtonBar first.
                    panelCategoryClicked.InnerContainer.Controls.Add(wrappersButtonBar);
                    wrappersButtonBar.Hide();

                    AddComponentsToButtonBar(category);

                }
            }
        }

        /// <summary>
        /// Opens the preferences dialog seeded with the profile's stored preferences. On OK it
        /// replaces the global preferences, saves them, and then reapplies them everywhere:
        /// categories, bar view, fonts, open sheets and the small flow view. Cancel changes
        /// nothing.
        /// </summary>
        private void ShowPreferencesForm()
        {
            frmPreferences frmPreferences = new frmPreferences(Program.ConnectedProfile.GetPreferences(), this);

            DialogResult dr = frmPreferences.ShowDialog();
            if (dr == DialogResult.OK)
            {
                Program.DesignerPreferences = frmPreferences.ResultPreferences;
                // En case of onother user the user preferences are saved on the local profile
                Program.ConnectedProfile.SavePreferences(Program.DesignerPreferences);
                DebugInformation(String.Concat(Program.ConnectedProfile.GetPreferencesFilePath(), " sauvé."));
                Application.DoEvents();

                // Categories are reloaded only when the dialog reports they changed, which avoids
                // rebuilding the panels on every OK.
                if (frmPreferences.CategoriesChanged)
                {
                    LoadCategories();
                }

                // Affichage des composants.
                foreach (ButtonBarGroup bbg in wrappersButtonBar.Groups)
                {
                    bbg.View = Program.DesignerPreferences.WrappersBarView;
                }

                this.Font = Program.DesignerPreferences.GetFont();
                foreach (UICommandBar cmd in uiCommandMgr.CommandBars)
                {
                    cmd.Font = Program.DesignerPreferences.GetFont();
                }

                frmScenarioDesignView scenarioDesignView;
                foreach (Form childForm in this.MdiChildren)
                {
                    // Each MDI child is cast directly to frmScenarioDesignView here, so any other
                    // child form type throws InvalidCastException.
                    scenarioDesignView = (frmScenarioDesignView)childForm;
                    scenarioDesignView.ApplyPreferences(Program.DesignerPreferences);
                }

                RefreshSmallFlow();

                // A category reset restarts the application. The ApplicationRestarting flag is
                // saved before Close and Restart so the next start can read it.
                if (frmPreferences.CategoriesReset)
                {
                    MinorSettings.Default.ApplicationRestarting = true;
                    MinorSettings.Default.Save();
                    this.Close();
                    Application.DoEvents();
                    Application.Restart();
                }

            }
        }
        
        /// <summary>
        /// Welcome Screen display
        /// </summary>
        private void ShowWelcomeScreen()
        {
            // The checkbox is seeded from showWelcomeScreen and read back after the modal dialog.
            // It is stored as a custom message state and saved at once, so the choice holds even
            // when no option is picked.
            frmWelcomeScreen frmWelcomeScreen = new frmWelcomeScreen();
            frmWelcomeScreen.IsShowAtStartupChecked = showWelcomeScreen;
            frmWelcomeScreen.ShowDialog(this);

            Program.DesignerPreferences.SetCustomMessageState("WelcomeScreen.ShowAtStartup", frmWelcomeScreen.IsShowAtStartupChecked);
            Program.ConnectedProfile.SavePreferences(Program.DesignerPreferences);

            showWelcomeScreen = frmWelcomeScreen.IsShowAtStartupChecked;

            // Dispatches the option the user chose. ScriptSample, None and any unknown value do
            // nothing further. OpenScenarioSheet opens the sample path supplied by the dialog.
            switch (frmWelcomeScreen.ResultOption)
            {
                case WelcomeOption.OpenScenario:
                    OpenScenarioFiles();
                    break;
                case WelcomeOption.OpenScenarioSheet:
                    OpenScenarioSheets(new string[] { frmWelcomeScreen.ScriptSampleFilePath });
                    break;
                case WelcomeOption.OpenScenarioManager:
                    OpenScenarioManager();
                    break;
                case WelcomeOption.CreateNewScenario:
                    NewScenarioSheet();
                    break;
                case WelcomeOption.ScriptSample:
                case WelcomeOption.None:
                default:
                    break;
            }
        }
        
        /// <summary>
        /// Sorts the items of the selected component group by their Text, keeping disabled items
        /// apart from enabled ones. It then rebuilds both the bar group and the stored
        /// CategoryGroup ID order, and persists the result. Nothing happens when no group is
        /// selected or the group is empty.
        /// </summary>
        private void SortComponentsAlphabetically()
        {
            if (wrappersButtonBar.SelectedGroup != null)
            {
                if (wrappersButtonBar.SelectedGroup.Items.Count > 0)
                {
                    // The category is not null-checked, so the selected panel's Tag must resolve
                    // to an existing category. The group is looked up by the bar group's Key,
                    // converted to int.
                    Category category = Program.DesignerPreferences.GetCategoryByID(Convert.ToInt32(uiPanelGroupCategories.SelectedPanel.Tag));

                    CategoryGroup group = category.GetGroup(Convert.ToInt32(wrappersButtonBar.SelectedGroup.Key));

                    if (group != null)
                    {
                        ArrayList enabledItems = new ArrayList();
                        ArrayList disabledItems = new ArrayList();
                        foreach (ButtonBarItem item in this.wrappersButtonBar.SelectedGroup.Items)
                        {
                            if (item.Enabled)
                            {
                                enabledItems.Add(item);
                            }
                            else
                            {
                                disabledItems.Add(item);
                            }
                        }

                        int i, j;
                        ButtonBarItem item1, item2;
                        // Bubble sort by Text using string.CompareTo, which compares by culture.
                        // For example, Zip, Copy, Move becomes Copy, Zip, Move after the first
                        // swap and Copy, Move, Zip after the second. The second pass then finds
                        // nothing left to swap.
                        for (i = 0; i < enabledItems.Count; i++)
                        {
                            for (j = 0; j < enabledItems.Count - 1 - i; j++)
                            {
                                item1 = (ButtonBarItem)enabledItems[j];
                                item2 = (ButtonBarItem)enabledItems[j + 1];
                                if (item1.Text.CompareTo(item2.Text) > 0)
                                {
                                    enabledItems[j] = item2;
                                    enabledItems[j + 1] = item1;
                                }
                            }
                        }

                        // The sorted enabled items are combined with the unsorted disabled ones
                        // through GenericTools.MergeArrayLists.
                        ArrayList mergedList = GenericTools.MergeArrayLists(enabledItems, disabledItems);

                        this.wrappersButtonBar.SelectedGroup.Items.Clear();
                        group.IDList.Clear();
                        foreach (ButtonBarItem bbi in mergedList)
                        {
                            this.wrappersButtonBar.SelectedGroup.Items.Add(bbi);
                            // Each item Key must be a Guid string; new Guid throws FormatException
                            // on anything else.
                            group.IDList.Add(new Guid(bbi.Key));
                        }

                        // Rebuilds the IDs again from the bar group's own Tag, marks it Sorted and
                        // writes the preferences file. Without this call the new order would live
                        // only in memory.
                        this.UpdateCategoryGroupIDs(this.wrappersButtonBar.SelectedGroup);
                    }


                }
            }
        }

        /// <summary>
        /// Deletes within whichever panel is active. On the executions panel it deletes the
        /// selected items (false). On the infos panel it removes the selected rows from the list
        /// view only. On any other panel it does nothing.
        /// </summary>
        private void TaskDelete()
        {
            if (uiPanelMgr.ActivePanel == uiPanelExecutions)
            {
                DeleteExecutionItems(false);
            }
            else if (uiPanelMgr.ActivePanel == uiPanelInfos)
            {
                foreach (ListViewItem lvi in lvInfos.SelectedItems)
                {
                    lvi.Remove();
                }
            }
        }

        /// <summary>
        /// Same panel dispatch as TaskDelete, but it clears everything: true asks
        /// DeleteExecutionItems for all items, and the infos list is emptied.
        /// </summary>
        private void TaskDeleteAll()
        {
            if (uiPanelMgr.ActivePanel == uiPanelExecutions)
            {
                DeleteExecutionItems(true);
            }
            else if (uiPanelMgr.ActivePanel == uiPanelInfos)
            {
                lvInfos.Items.Clear();
            }
        }
        
        /// <summary>
        /// Copies the displayed item order into the CategoryGroup held in the bar group's Tag,
        /// marks the group Sorted, and serializes all preferences to the profile's file. If Tag is
        /// null or not a CategoryGroup, nothing is changed or saved.
        /// </summary>
        private void UpdateCategoryGroupIDs(ButtonBarGroup bbGroup)
        {
            if (bbGroup != null)
            {
                if (bbGroup.Tag != null)
                {
                    if (bbGroup.Tag is CategoryGroup)
                    {
                        CategoryGroup group = (CategoryGroup)bbGroup.Tag;
                        group.IDList.Clear();
                        foreach (ButtonBarItem item in bbGroup.Items)
                        {
                            // Keys are parsed as Guids, so a non-Guid key throws before the save
                            // below is reached.
                            group.IDList.Add(new Guid(item.Key));
                        }

                        group.Sorted = true;

                        this.DebugInformation(string.Format("CategoryGroup '{0}' updated.", bbGroup.Text));
                        
                        //Saving Category updates
                        SerializationTools.SerializePreferences(Program.DesignerPreferences, Program.ConnectedProfile.GetPreferencesFilePath());
                    }
                }
            }
        }
               
        #endregion //Methods
                
        #region Event methods
        
        private void btbLoopNodes_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only a left click on an actual item while a sheet is active creates a loop node.
                // The item's Text is passed as the loop node's label.
                ButtonBarItem itm = this.btbLoopNodes.GetItemFromPoint(e.X, e.Y);
                if (this.activeScenarioSheet != null && itm != null)
                {
                    this.btbLoopNodes.SelectedItem = itm;
                    LoopNode loopNode = activeScenarioSheet.CurrentAddFlow.CreateLoopNode(btbLoopNodes.SelectedItem.Text);

                    RefreshSmallFlow();

                    // The sheet is checked again after RefreshSmallFlow, because a disposed
                    // sheet's node must not be scrolled into view.
                    if (!activeScenarioSheet.IsDisposed)
                    {
                        loopNode.BringIntoView();
                    }
                }
            }
        }

        private void btbNoteNodes_DoubleClick(object sender, EventArgs e)
        {
            // A note is attached only when exactly one AddFlow item is selected and it is a
            // UniqueNode. The selected bar item's Tag must hold a NoteType, which sets the note's
            // kind.
            if (this.activeScenarioSheet != null && this.btbNoteNodes.SelectedItem != null && this.activeScenarioSheet.CurrentAddFlow.SelectedItems.Count == 1 && this.activeScenarioSheet.CurrentAddFlow.SelectedItem is UniqueNode)
            {
                NoteNode nNode = activeScenarioSheet.CurrentAddFlow.CreateNoteNode(activeScenarioSheet.CurrentAddFlow.SelectedItem as UniqueNode, (NoteType)btbNoteNodes.SelectedItem.Tag);

                RefreshSmallFlow();

                if (!activeScenarioSheet.IsDisposed)
                {
                    nNode.BringIntoView();
                }
            }

        }

        private void ButtonBars_DragLeave(object sender, EventArgs e)
        {
            // Clearing dragItem ends the drag state, so the next DragEnter can pick up a new item.
            if (dragItem != null)
            {
                dragItem = null;
            }
        }

        private void btbWrappers_DragDrop(object sender, DragEventArgs e)
        {
            // A drop onto the bars is refused with DragDropEffects.None; dropping back on a bar
            // never copies anything.
            e.Effect = DragDropEffects.None;
            if (dragItem != null)
            {
                dragItem = null;
            }
        }

        /// <summary>
        /// Re-launches the incoming ButtonBarItem as a Copy drag from this bar. DoDragDrop blocks
        /// until the drag ends and raises DragEnter again on this bar meanwhile.
        /// hasStartedDragOperation makes those nested calls return at once. dragItem stays set
        /// until DragLeave or DragDrop clears it.
        /// </summary>
        private void ButtonBars_DragEnter(object sender, DragEventArgs e)
        {
            Console.WriteLine("ButtonBars_DragEnter");
            if (!hasStartedDragOperation)
            {
                if (sender is ButtonBar)
                {
                    try
                    {
                        ButtonBar bb = (ButtonBar)sender;
                        if (dragItem == null)
                        {
                            dragItem = (ButtonBarItem)e.Data.GetData(typeof(ButtonBarItem));
                            e.Effect = DragDropEffects.Copy;
                            if (bb.Equals(wrappersButtonBar))
                            {
                                // Items dragged from the wrappers bar are marked with the Wrapper
                                // drag type in TagString, so a drop target can tell them apart.
                                dragItem.TagString = PaseoDragItemType.Wrapper.ToString();
                            }

                            hasStartedDragOperation = true;
                            bb.DoDragDrop(dragItem, DragDropEffects.Copy);
                            hasStartedDragOperation = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
                Console.WriteLine("END DragEnter");
            }
        }
        
        private void btbWrappers_MouseClick(object sender, MouseEventArgs e)
        {
            ButtonBarItem itm = this.wrappersButtonBar.GetItemFromPoint(e.X, e.Y);
            if (itm != null)
            {
                this.wrappersButtonBar.SelectedItem = itm;
                // A left click on a disabled component opens the download page instead of creating
                // a node.
                if (!itm.Enabled && e.Button == MouseButtons.Left)
                {
                    frmDownloadPage frmDownload = new frmDownloadPage();
                    frmDownload.ShowDialog();
                }
                else
                {
                    if (itm.Enabled && e.Button == MouseButtons.Left)
                    {
                        if (this.activeScenarioSheet != null)
                        {
                            // A left click on an enabled component adds a treatment node to the
                            // active sheet; with no active sheet it does nothing.
                            TreatmentNode treatmentNode = activeScenarioSheet.CurrentAddFlow.CreateTreatmentNode(itm);

                            RefreshSmallFlow();

                            if (!activeScenarioSheet.IsDisposed)
                            {
                                treatmentNode.BringIntoView();
                            }
                        }
                    }
                }
            }
            // A right click is handled even when no item is under the cursor. In that case the
            // favorites and move entries are shown but disabled.
            if (e.Button == MouseButtons.Right)
            {
                // Tag.Equals(100) matches only a boxed Int32 of 100. That panel gets Remove from
                // Favorites, and every other panel gets Add to Favorites.
                bool isFavoriteCategory = uiPanelGroupCategories.SelectedPanel.Tag.Equals(100);
                mnuAddToFavorites.Enabled = ControlTools.ConvertToInheritableBoolean(itm != null);
                mnuRemoveFromFavorites.Enabled = ControlTools.ConvertToInheritableBoolean(itm != null);
                mnuAddToFavorites.Visible = ControlTools.ConvertToInheritableBoolean(!isFavoriteCategory);
                mnuRemoveFromFavorites.Visible = ControlTools.ConvertToInheritableBoolean(isFavoriteCategory);

                // Move Up and Move Down share one state and are enabled only for enabled items,
                // matching the sort, which keeps disabled items separate.
                mnuMoveDown.Enabled = ControlTools.ConvertToInheritableBoolean(itm != null && itm.Enabled);
                mnuMoveUp.Enabled = mnuMoveDown.Enabled;

                cmCategory.Show(wrappersButtonBar);
            }
        }
        
        private void btbSequences_ItemSelected(object sender, EventArgs e)
        {
            ButtonBarItem itm = this.btbSequences.SelectedItem;
            if (itm != null)
            {
                // An item from the default links group sets the default link type on all sheets,
                // so its Tag must hold a LinkModelType.
                if (itm.Group.Equals(this.defaultLinksGroup))
                {
                    this.SetAllCurrentDefLink((LinkModelType)itm.Tag, false);
                }

                if (this.activeScenarioSheet != null && this.activeScenarioSheet.CurrentAddFlow != null)
                {
                    int nodesCounter = this.activeScenarioSheet.CurrentAddFlow.Nodes.Count;
                    // A link needs two nodes, so an active sheet with zero or one node shows an
                    // information message. The selection still stands.
                    if (nodesCounter <= 1)
                    {
                        CustomMessageBox.Show("CustomMessage.Information.LinkOnlyTwoTreatments", Program.ConnectedProfile, CustomMessageBoxButtons.Ok, Application.ProductName);
                    }
                }
            }
        }


        private void btbSequences_MouseClick(object sender, MouseEventArgs e)
        {
            // The custom link menu opens only on a right click while the custom links group is
            // selected.
            if (e.Button == MouseButtons.Right && this.btbSequences.SelectedGroup.Equals(this.customLinksGroup))
            {
                this.cmCustomLink.Show(this.btbSequences);
            }
        }
       
        private void cmCustomLink_Popup(object sender, EventArgs e)
        {
            // Every entry is reset to off first, so the menu never keeps the state from a previous
            // popup.
            this.mnuEditLink.Enabled = InheritableBoolean.False;
            this.mnuDeleteLink.Enabled = InheritableBoolean.False;
            this.mnuLockLink.Enabled = InheritableBoolean.False;
            this.mnuLockLink.Checked = InheritableBoolean.False;
            if (this.btbSequences.SelectedItem != null && this.btbSequences.SelectedItem.Group.Equals(this.customLinksGroup))
            {
                this.mnuEditLink.Enabled = InheritableBoolean.True;
                this.mnuDeleteLink.Enabled = InheritableBoolean.True;
                this.mnuLockLink.Enabled = InheritableBoolean.True;
                // The Lock entry shows a tick only when the item's Tag is a PaseoDefLink, and then
                // mirrors its Locked flag.
                if (btbSequences.SelectedItem.Tag is PaseoDefLink)
                {
                    PaseoDefLink pLink = (PaseoDefLink)this.btbSequences.SelectedItem.Tag;
                    this.mnuLockLink.Checked = ControlTools.ConvertToInheritableBoolean(pLink.Locked);
                }
            }
        }
        
        private void cmDesigner_Popup(object sender, EventArgs e)
        {
            ControlMenuStates();
        }

        private void cmTask_Popup(object sender, EventArgs e)
        {
            try
            {
                // The menu is shared by list views. Execution Monitor is visible only when it was
                // opened from lvExecutions, and enabled only when that list has a selection.
                UIContextMenu cm = (UIContextMenu)sender;
                if (cm.SourceControl is ListView)
                {
                    //mnuCallExecutionMonitor1 is the common menu between lvExecutions context menu and the All Task menu
                    this.mnuCallExecutionMonitor1.Visible = ControlTools.ConvertToInheritableBoolean(cm.SourceControl == lvExecutions);
                    this.mnuCallExecutionMonitor1.Enabled = ControlTools.ConvertToInheritableBoolean(this.lvExecutions.SelectedItems.Count > 0);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        #endregion //Event Methods


        /// <summary>
        /// Overrides Dispose to clean up the component list.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Owned components are released only on an explicit Dispose. The base dispose
                // still runs on both paths, and any exception is written to the console.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        private void frmDesigner_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // ManageClose receives the event by ref and may set e.Cancel when modified
                // scenarios are present.
                List<Scenario> modifiedScenarios = CollectModifiedScenarios();
                if (modifiedScenarios.Count > 0)
                {
                    ManageClose(modifiedScenarios, ref e);
                }

                // The layout is saved and the owned forms closed only when the close goes ahead; a
                // cancelled close leaves everything open.
                if (!e.Cancel)
                {
                    this.SaveDesignerLayout();
                    // Mono closes no form the designer owns: the run reports stop listening here.
                    foreach (Form owned in this.OwnedForms)
                        owned.Close();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        private void frmDesigner_Load(object sender, EventArgs e)
        {
            // Order matters here: CreateDefaultLayout runs before ControlTools.LoadLayout, so a
            // layout saved in the profile overrides the default. Categories are loaded last, once
            // the menus and layout exist.
            this.InitializeMenus();
            this.LoadRecentFiles();
            this.DisplayHeadband();

            this.InitializeText();
            this.CreateDefaultLayout();

            ControlTools.LoadLayout(this, Program.ConnectedProfile);

            this.ControlMenuStates();

            LoadCategories();

            this.ActiveControl = wrappersButtonBar;
        }

        private void frmDesigner_MdiChildActivate(object sender, EventArgs e)
        {
            this.Invalidate(true);

            // The cast gives null when no child is active. Any active child must be a
            // frmScenarioDesignView, or the cast throws.
            this.activeScenarioSheet = (frmScenarioDesignView)this.ActiveMdiChild;
            if (this.activeScenarioSheet != null)
            {
                PaseoDefLink defLink = this.activeScenarioSheet.MasterView.CurrentDefLink;
                if (defLink == null)
                {
                    // The sequences bar's first group is indexed by link type name. A sheet with
                    // no current link shows LinearMonoOutput; otherwise it shows its own link
                    // type.
                    btbSequences.SelectedItem = btbSequences.Groups[0].Items[LinkModelType.LinearMonoOutput.ToString()];
                }
                else
                {
                    btbSequences.SelectedItem = btbSequences.Groups[0].Items[defLink.Type.ToString()];
                }

                RefreshSmallFlow();

                DisplayScenarioInformations();
            }

            // Each activation on a profile without write rights disables editing on the newly
            // active sheet.
            if (!Rights.CanWrite(Program.ConnectedProfile.ProfileRights) && activeScenarioSheet != null)
            {
                activeScenarioSheet.DisableModification();
            }
        }
        private void frmDesigner_Shown(object sender, EventArgs e)
        {
            // When the welcome screen is off, a new sheet is created only if the preferences ask
            // for one at start. Menus are refreshed afterwards in both cases.
            if (showWelcomeScreen)
            {
                ShowWelcomeScreen();
            }
            else
            {
                if (Program.DesignerPreferences.NewScenarioSheetAtStart)
                {
                    NewScenarioSheet(true, true, true);
                }
            }
            ControlMenuStates();
            Application.DoEvents();
        }
        private void groupCategories_SelectedPanelChanged(object sender, Janus.Windows.UI.Dock.PanelActionEventArgs e)
        {
            // Panel changes raised while categories are loading are ignored. This stops the bar
            // from being moved between panels mid-load.
            if (loadingCategories)
            {
                return;
            }

            // A panel that is not a UIPanel arrives here as null. ShowCategoryComponents then only
            // clears the previous panel.
            this.ShowCategoryComponents(e.Panel as UIPanel);
        }
        private void lvExecutions_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            Type keyType = null;

            // The date column is compared as DateTime; every other column is compared as text.
            if (e.Column == chDate.Index)
            {
                keyType = typeof(DateTime);
            }
            else
            {
                keyType = typeof(String);
            }

            // The order stored in Sorting is the one the next click applies. From None, the first
            // click sorts ascending and stores Descending, the second sorts descending and stores
            // Ascending, and so on.
            switch (lvExecutions.Sorting)
            {
                case SortOrder.None:
                case SortOrder.Ascending:
                    lvExecutions.ListViewItemSorter = new ListViewItemComparer(e.Column, SortOrder.Ascending, keyType);
                    lvExecutions.Sorting = SortOrder.Descending;
                    break;
                case SortOrder.Descending:
                    lvExecutions.ListViewItemSorter = new ListViewItemComparer(e.Column, SortOrder.Descending, keyType);
                    lvExecutions.Sorting = SortOrder.Ascending;
                    break;
            }

        }

        private void lvExecutions_DoubleClick(object sender, EventArgs e)
        {
            ReOpenScenarioExecutionSheet();
        }

        private void paseoSmallFlow1_OnSelectionChanged(object sender, PaseoSmallFlowEventArgs e)
        {
            Point point;
            PointF pf = e.SelectionCenterPoint;
            // The selection centre is rounded with Convert.ToInt32, which rounds halves to even;
            // 10.5 becomes 10. The result becomes the active sheet's scroll position, so a sheet
            // must be active.
            point = new Point(Convert.ToInt32(pf.X), Convert.ToInt32(e.SelectionCenterPoint.Y));
            ((AddFlow)activeScenarioSheet.CurrentAddFlow).ScrollPosition = point;
        }

        private void productHeadband_Click(object sender, EventArgs e)
        {
            // The headband's tooltip text is passed to Process.Start, so the tooltip must hold
            // something the shell can open.
            Process.Start(toolTipDesigner.GetToolTip(productHeadband));
        }

        #region Handled Events for the Active ScenarioSheet

        private void scenarioView_Activated(object sender, EventArgs e)
        {
            RefreshSmallFlow();
        }

        private void scenarioView_HasChanged(object sender, EventArgs e)
        {
            DisplayScenarioInformations();
        }

        private void scenarioView_OnExecutionMonitorOpened(object sender)
        {
            if (sender is frmScenarioDesignView)
            {
                frmScenarioDesignView frmScenarioDesignView = (frmScenarioDesignView)sender;
                // Only a saved sheet can be run; a modified one only gets a warning.
                if (!frmScenarioDesignView.IsModified)
                {
                    // The command is cloned, so the sheet's own command keeps its job ID. The
                    // clone gets a fresh job ID but reuses the sheet's scenario instance ID.
                    PaseoCommand paseoCommand = (PaseoCommand)frmScenarioDesignView.ScenarioCommand.Clone();

                    // this one can be used again, even if it has been used before with < Execute >
                    paseoCommand.Header.GenerateNewJobID();
                    paseoCommand.Scenario.InstanceID = frmScenarioDesignView.ScenarioCommand.Scenario.InstanceID;
                    LoadScenarioExecutionSheet(frmScenarioDesignView.ScenarioFilePath, paseoCommand);
                }
                else
                {
                    MessageBox.Show(resMgr.GetRessource("ScenarioDesigner.Messages.SaveBeforeExecute"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// Redirection Event
        /// </summary>
        private void scenarioView_OnScenarioSaved(object sender, string scenarioFilePath)
        {
            // A saved scenario joins the scenario list, the list file is rewritten, and the path
            // is added to the recent files.
            scenarioList.AddScenarioInfo(scenarioFilePath);
            SerializationTools.SerializeScenarioInfoFile(this.scenarioList, SettingsObjects.ScenarioInfoFile.GetScenarioInfoFilePath());
            AddRecentFile(scenarioFilePath);
        }

        private void scenarioView_OnScenarioValidationResults(object sender, DebugResults results)
        {
            // Old results are cleared first. The infos panel is then opened, pinned rather than
            // auto-hidden, and activated so the results are seen.
            lvInfos.Items.Clear();
            DisplayValidationResults(results);
            uiPanelInfos.Closed = false;
            uiPanelInfos.AutoHide = false;
            uiPanelInfos.Activate();
        }

        private void scenarioView_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (sender is frmScenarioDesignView)
            {
                frmScenarioBaseView sv = (frmScenarioBaseView)sender;

                // Cleanup runs only when the closing sheet is the active child (or no child is
                // active any more, as under Mono once the last active sheet closed), because the
                // small flow view shows the active sheet.
                if(this.ActiveMdiChild == null || this.ActiveMdiChild.Equals(sv))
                {
                    DisableSmallFlow();
                    sv.Hide();
                    sv.MdiParent = null;
                    sv.Dispose();
                    ControlMenuStates();
                }
                // Mono raises no MdiChildActivate for the close: the sheet left shown (or none)
                // becomes the active one here.
                frmDesigner_MdiChildActivate(this, EventArgs.Empty);
            }
            else if (sender is frmScenarioExecutionView)
            {
                try
                {
                    frmScenarioExecutionView frmExecutionView = (frmScenarioExecutionView)sender;
                    // A closed execution view frees the port of its emitter, which must be a
                    // Computer. Any failure, including a bad cast, is only written to the console.
                    ReleasePort(((Computer)frmExecutionView.ScenarioCommand.Header.ScenarioEmitter).Port);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }

            // Lets pending window messages run before the handler returns.
            Application.DoEvents();
        }
        /// <summary>
        /// A finished run backed up by its execution view joins the execution reports, which are
        /// shown.
        /// </summary>
        private void executionView_OnExecutionBackedUp(object sender, string backupFilePath)
        {
            // The backup file is wrapped in a FileInfo for the executions list, and that panel is
            // brought forward.
            AddExecutionItem(new System.IO.FileInfo(backupFilePath));
            uiPanelExecutions.Activate();
        }
        private void scenarioView_OnResetDefLink(object sender, EventArgs e)
        {
            // Resets the default link on all sheets to LinearMonoOutput, passing true where the
            // sequences selection handler passes false.
            this.SetAllCurrentDefLink(LinkModelType.LinearMonoOutput, true);
        }
        #endregion

    }
}
