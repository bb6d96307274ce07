using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using File = System.IO.File;
using System.Resources;

using Janus.Windows.UI;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.StatusBar;
using Janus.Windows.ButtonBar;
using Janus.Windows.GridEX;
using Janus.Windows.EditControls;

using Mitanor.Controls;
using Mitanor.Controls.AddFlow;
using Mitanor.Controls.CommonForms;
using Mitanor.Controls.Interfaces;
using Mitanor.Controls.Toolbox;

using Mitanor.MelnoRen;
using Mitanor.MelnoRen.Catalog;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.RegistryOps;
using Mitanor.MelnoRen.SettingsObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.XML;

namespace Mitanor.MelnoRen.RPDScenarioDesigner.Forms
{
    public sealed partial class frmDesigner : frmLayoutBase, IDebugInformation, IScenarioDesigner
	{

		#region " Méthodes "

        /// <summary>
        /// Add wrappers availables in Wrappers buttonbar object.
        /// </summary>
        /// <param name="cat">Category identifying components needed</param>
        private void AddComponentsToButtonBar(Category cat)
		{
			DateTime startTime = DateTime.Now;
			try
			{
				SortedList hiddenItems = new SortedList();
                this.wrappersButtonBar.Cursor = Cursors.WaitCursor;
                
                // Every rebuild starts from an empty bar, so calling this again for the same
                // category never duplicates groups.
                this.wrappersButtonBar.Groups.Clear();

                // Category 100 is the one used for favourites in RemoveFromFavorites, and its
                // group headers are hidden.
                this.wrappersButtonBar.HeaderGroupVisible = (cat.ID != 100);

                foreach (CategoryGroup catGrp in cat.Groups)
				{

                    ButtonBarGroup grp = new ButtonBarGroup(resMgr.GetRessource(catGrp.Name));
                    grp.Key = catGrp.ID.ToString();
                    grp.Tag = catGrp;

                    // The same SortedList is reused for every group, so it must be cleared here or
                    // one group's unavailable items would be added to the next group.
                    hiddenItems.Clear();
					foreach (Guid cmpObjID in catGrp.IDList)
					{
						// A catalogue entry that fails to load is reported and skipped, so the
						// rest of the group still loads.
						try
						{
							CatalogEntry catEntry = Program.ComponentsManager.CatalogManager[cmpObjID];

							ButtonBarItem itm = new ButtonBarItem(catEntry.GetLocalizedTitle());

                            string key = string.Format("32x32.{0}", cmpObjID);
                            itm.Image = this.ilWrappersSmallImages.Images[key];
							itm.Key = cmpObjID.ToString();
							itm.ToolTipText = catEntry.GetLocalizedSummary();

                            itm.Enabled = Program.ComponentsManager.IsWrapperAvailable(cmpObjID, this.registryMgr.ProductEdition);

							if (itm.Enabled == true)
							{
								grp.Items.Add(itm);
							}
							else
							{
								// Unavailable items are keyed by title plus ID so that two items
								// with the same title still get distinct keys, and the SortedList
								// keeps them in alphabetical order. A duplicate title and key pair
								// would make Add throw, which is caught below, so that item is
								// simply left out.
								hiddenItems.Add(string.Concat(itm.Text, itm.Key), itm);
							}
						}
						catch (Exception ex)
						{
							Console.WriteLine(ex.Message);
							DebugInformation(string.Format(resMgr.GetRessource("ScenarioDesigner.Error.CannotLoadWrapper"), cmpObjID.ToString()));
						}

					}

					// Only available items are in the group at this point, so the alphabetical
					// sort never mixes unavailable items in among them.
					if (catGrp.Sorted == false)
						ControlTools.SortAlphabetically(grp);

					// Unavailable items are appended after the sort, so they always sit at the
					// bottom of the group in title-then-ID order.
					foreach (ButtonBarItem bbItm in hiddenItems.Values)
					{
						grp.Items.Add(bbItm);
					}

					//Updates CategoryGroup with sorted IDs
					if (catGrp.Sorted == false)
						UpdateCategoryGroupIDs(grp);

                    // The group order is written back only after the unavailable items have been
                    // appended, so the stored ID list matches what is displayed, with the
                    // unavailable items last.
                    grp.View = Program.DesignerPreferences.WrappersBarView;

                    this.wrappersButtonBar.Groups.Add(grp);

				}

			}
			catch (Exception ex)
			{
				DebugInformation(ex.Message, DebugItemType.Error);
			}
			finally
			{
                // This runs even when loading fails part way, so the bar is always shown and the
                // wait cursor is always reset.
                this.wrappersButtonBar.BringToFront();
                this.wrappersButtonBar.Show();
                this.wrappersButtonBar.Cursor = Cursors.Default;

				// The message reports the elapsed time as a TimeSpan, for example 00:00:01.2500000
				// for a load that took one and a quarter seconds.
				DebugInformation(string.Format("Chargement de la catégorie '{0}' en {1} ",
					cat.Name, DateTime.Now.Subtract(startTime).ToString()), DebugItemType.Information);
			}

        }

        /// <summary>
        /// Adapt interface to user rights
        /// </summary>
        private void ApplyRights()
        {
            this.mnuUserAccounts.Visible = InheritableBoolean.False;
        }

		/// <summary>
		/// Add a DebugItem in ListView lvInfos.
		/// </summary>
		/// <param name="itm">DebugItem</param>
		private void AddDebugItem(DebugItem itm)
		{
            lock (this.lvInfos.Items)
            {
                try
                {
                    bool addItem = false;
                    // Only warnings and errors reach the list, and Information items are dropped.
                    // This also means the timing message from AddComponentsToButtonBar never shows
                    // up here.
                    if (itm.Type != DebugItemType.Information)
                    {
                        addItem = true;
                    }

                    if (addItem == true)
                    {
                        this.lvInfos.Items.Add(itm);
                        itm.EnsureVisible();
                    }

                }
                catch (Exception ex)
                {
                    Console.WriteLine("DebugInformation(DebugItem itm) : {0}", ex.Message);
                }
            }
            // This pumps the message queue so the item appears at once, even while a long
            // operation is still running on the UI thread.
            System.Windows.Forms.Application.DoEvents();
        }

		/// <summary>
		/// Display validation results
		/// </summary>
		/// <param name="results">DebugResults to display</param>
		private void DisplayValidationResults(DebugResults results)
		{
            foreach (DebugItem itm in results)
            {
                this.AddDebugItem(itm);
            }
        }

		/// <summary>
		/// Close document window corresponding to active scenario
		/// </summary>
		private void CloseActiveScenarioSheet()
		{
			if (this.activeScenarioSheet != null)
			{
				// Closing removes the sheet from MdiChildren, so the child the window shows becomes
				// the active sheet. If no sheets are left, the sheet's FormClosed leaves none.
				this.activeScenarioSheet.Close(CloseReason.UserClosing);
				if (this.MdiChildren.Length > 0)
					this.activeScenarioSheet = (frmScenarioDesignView)this.ActiveMdiChild;
			}
		}

		/// <summary>
		/// Close all document windows corresponding to scenarios in design
        /// </summary>
        /// <param name="exceptActiveSheet">Do not close active sheet</param>
		private void CloseAllScenarioSheet(bool exceptActiveSheet)
		{
			frmScenarioDesignView scenarioView = this.activeScenarioSheet;

			frmScenarioDesignView frm;
            // The cast assumes that every MDI child is a frmScenarioDesignView. Any other kind of
            // child would throw InvalidCastException.
            foreach (Form itm in this.MdiChildren)
            {
                frm = (frmScenarioDesignView)itm;

                if (exceptActiveSheet == true)
                {
                    if (frm != scenarioView)
                        frm.Close();
                }
                else
                {
                    frm.Close();
                }
            }
        
        }

        /// <summary>
        /// Collect all scenarios which could be modified in designer.
        /// </summary>
        /// <returns>A List of Scenario</returns>
        private List<Scenario> CollectModifiedScenarios()
		{
			List<Scenario> workingScenarios = new List<Scenario>();

			frmScenarioDesignView frm;
            foreach (Form itm in this.MdiChildren)
            {
                // Unlike the other loops over MdiChildren, this one tests the type first, so other
                // child forms are skipped.
                if ((itm) is frmScenarioDesignView)
                {
                    frm = (frmScenarioDesignView)itm;
                    if (frm.IsModified == true)
                        workingScenarios.Add(frm.ScenarioCommand.Scenario);
                }
            }
			return workingScenarios;
		}

		/// <summary>
		/// Control states of uiCommandMenu items
		/// </summary>
		private void ControlMenuStates()
		{
			try
			{
                if (this.registryMgr.ProductEdition == PaseoEditions.PaseoTest)
                {
                    this.mnuParameters.Enabled = InheritableBoolean.False;
                }

                // With no open documents, all document menus are disabled and the process count on
                // the status bar is cleared.
                if (this.MdiChildren.Length == 0)
                {
                    SetMenuEnabledValue(InheritableBoolean.False);
                    uiSBar.Panels["treatmentsCount"].Text = string.Empty;
                }
				else
                {
                    SetMenuEnabledValue(InheritableBoolean.True);
                }

				// When no sheet is active, the menu item stays enabled. It is disabled only for an
				// active sheet that has never been saved to a file.
				if(this.activeScenarioSheet != null && ((this.activeScenarioSheet.ScenarioFilePath) == null))
				{
                    mnuOpenContainingFolder.Enabled = InheritableBoolean.False;
				}
				else
				{
                    mnuOpenContainingFolder.Enabled = InheritableBoolean.True;
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// Delete one a multiple execution reports in report list (lvExecutions)
		/// </summary>
		/// <param name="all">True if all execution reports must be deleted</param>
		private void DeleteExecutionItems(bool all)
		{
            this.Cursor = Cursors.WaitCursor;
            // Files are deleted before their items are removed from the list. An IOException on
            // one file is logged and does not stop the rest.
            foreach (ListViewItem itm in this.lvExecutions.Items)
			{
				if (itm.Selected ||  all)
				{
					if (itm.Tag != null)
					{
						string fullPath = itm.Tag.ToString();
						// Items whose file is already missing are still removed from the list.
						if (File.Exists(fullPath))
						{
							try
							{
								File.Delete(fullPath);
							}
							catch (IOException ex)
							{
								Console.WriteLine(ex.Message);
							}
						}
					}
					itm.Remove();
				}
			}

			// Deleting everything also removes the whole backup directory recursively, including
			// any folders that have no list entry.
			if(all)
			{
				try
				{
					Directory.Delete(Preferences.GetExecutionBackupPath(), true);
				}
				catch (IOException ex)
				{
					Console.WriteLine(ex.Message);
				}
			}

            this.Cursor = Cursors.Default;
        }
		/// <summary>
		/// Deactivate flow in explorer mode after deleting operation
		/// </summary>
		private void DisableSmallFlow()
		{
		}
        /// <summary>
        /// Displays headband information for product sub-edition
        /// </summary>
        private void DisplayHeadband()
		{

			this.productHeadband = new PictureBox();
			// The image key depends on the product sub-edition, and when the gallery has no image
			// for it, no headband is added at all.
			this.productHeadband.Image = IconsToolbox.LoadImageFromGallery(string.Format("Headband.{0}.Large", registryMgr.ProductSubEdition.ToString()));

			if ((this.productHeadband.Image) != null)
			{
				ParamManager pm = new ParamManager();
				Hashtable parameters = pm.GetParameters(new string[] { "PaseoScenarioDesigner" });
				XmlGroup grp = (XmlGroup)(parameters["PaseoScenarioDesigner"]);
				
				this.toolTipDesigner.SetToolTip(this.productHeadband, grp["MitanorWebSiteAddress"].Value);

				this.productHeadband.SizeMode = PictureBoxSizeMode.Normal;
				this.productHeadband.Size = this.productHeadband.Image.Size;

				this.productHeadband.BorderStyle = System.Windows.Forms.BorderStyle.None;

				this.productHeadband.BackColor = Color.Transparent;

				this.TopRebar1.Controls.Add(this.productHeadband);
				// The headband is placed against the right edge of the rebar with a 5 px margin,
				// and the Top and Right anchor keeps it there as the window is resized. For
				// example, a rebar 1000 px wide and an image 200 px wide give x = 795.
				int x = this.TopRebar1.Width - this.productHeadband.Width - 5;
				int y = 5;

				this.productHeadband.Location = new Point(x, y);

				this.productHeadband.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);

				this.productHeadband.Cursor = Cursors.Hand;
				this.productHeadband.Click += new EventHandler(productHeadband_Click);

				this.productHeadband.BringToFront();
			}

		}

		/// <summary>
		/// Displays scenario informations at bottom left of scenario document (processes number for example)
		/// </summary>
		private void DisplayScenarioInformations()
		{
            if (this.activeScenarioSheet != null)
            {
                int nb = activeScenarioSheet.ScenarioCommand.Scenario.CollectScenarioItems().Count;
                this.uiSBar.Panels["treatmentsCount"].Text = string.Format(resMgr.GetRessource("ScenarioDesigner.Info.ProcessesNumber"), nb);
            }
        }

        /// <summary>
        /// Adapt list view (lvExecutions) to contain execution reports (in lvExecutions, report are represented within ExecutionItem object)
        /// </summary>
		private void FormatExecutionListView()
		{
			//Set execution listview headers
			this.lvExecutions.Columns.Clear();
			this.chName = this.lvExecutions.Columns.Add(resMgr.GetRessource("ScenarioDesigner.ExecutionListView.Description"), 300, HorizontalAlignment.Left);
			this.chDate = this.lvExecutions.Columns.Add(resMgr.GetRessource("ScenarioDesigner.ExecutionListView.Date"), 150, HorizontalAlignment.Left);
		}

        /// <summary>
        /// Returns a scenario view according to his ID
        /// </summary>
        /// <param name="scenarioID">Guid identifying scenario to find</param>
        /// <returns>The scenario view found, or null</returns>
        private frmScenarioDesignView GetScenarioDesignView(Guid scenarioID)
		{
			foreach (Form itm in this.MdiChildren)
			{
				frmScenarioDesignView view = (frmScenarioDesignView)itm;
				// The lookup is by scenario instance ID, not by file path, so it also finds
				// unsaved sheets.
				if (view.ScenarioCommand.Scenario.InstanceID.Equals(scenarioID))
				{
					return view;
				}
			}
			return null;
		}

        /// <summary>
        /// Check if scenario is already open
        /// </summary>
        /// <param name="scenarioFilePath">Scenario file to check</param>
        /// <returns>True if scenario is already open</returns>
        private bool IsScenarioAlreadyOpened(string scenarioFilePath)
		{
			// prevent from opening twice
            foreach (Form itm in this.MdiChildren)
			{
                frmScenarioDesignView view = (frmScenarioDesignView)itm;
				// The paths are compared as plain strings with ==, so the same file written with
				// different letter case or a relative path does not match.
				if (view.ScenarioFilePath == scenarioFilePath)
				{
					return true;
				}
			}
			return false;
		}

        /// <summary>
        /// Loads categories images in ImageList object ilCategoriesSmall and ilCategoriesLarge
        /// </summary>
		private void LoadCategoriesImages()
		{
			this.ilCategoriesSmall = IconsToolbox.LoadCategoriesImages(ImageSize.Small);
			this.ilCategoriesLarge = IconsToolbox.LoadCategoriesImages(ImageSize.Medium);
		}

        /// <summary>
        /// Load execution reports at application starting
        /// </summary>
        private void LoadExecutionBackupFiles()
        {

            DirectoryInfo di = new DirectoryInfo(Preferences.GetExecutionBackupPath());
            foreach (DirectoryInfo tmpDir in di.GetDirectories())
            {
                FileInfo[] tmpFiles = tmpDir.GetFiles("*.xml");
                // A backup folder with no XML report is treated as empty and deleted with its
                // contents.
                if (tmpFiles.Length == 0)
                    tmpDir.Delete(true);
                else
                {
                    for (int i = 0; i < tmpFiles.Length; i++)
                    {
                        FileInfo fi = tmpFiles[i];
                        AddExecutionItem(fi);
                    }
                }
            }

            // A column click is simulated so the loaded reports are sorted by date.
            lvExecutions_ColumnClick(this, new ColumnClickEventArgs(this.chDate.Index));

        }

        /// <summary>
        /// Load informations about scenario which were imported from resource files
        /// </summary>
		private void LoadImportedScenario()
		{
			string scenarioFilePath = ScenarioInfoFile.GetScenarioInfoFilePath();
			if (File.Exists(scenarioFilePath))
			{
				try
				{
					this.scenarioList = SerializationTools.DeserializeScenarioInfoFile(scenarioFilePath);
                    Application.DoEvents();

					// The deserializer returns null on a corrupted file. The user is warned, and
					// an empty list is created below, so scenarioList is never null after this
					// method.
					if (scenarioList == null)
					{
						string message = string.Format("{0}", resMgr.GetRessource("ScenarioDesigner.ScenarioInfoFileCorrupted"));
						MessageBox.Show(message, Application.ProductName,
							MessageBoxButtons.OK, MessageBoxIcon.Error);
					}

					
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, Application.ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			if (this.scenarioList == null)
				this.scenarioList = new ScenarioInfoFile();

		}
		/// <summary>
		/// Opens a scenario document in design
		/// </summary>
		/// <param name="cmdFilePath">Scenario file path</param>
		/// <param name="cmd">Reference to PaseoCommand</param>
		private void LoadScenarioSheet(string cmdFilePath, PaseoCommand cmd)
		{
			// Create a new scenario sheet
            frmScenarioDesignView scenarioView = this.NewScenarioSheet(false, true, false);

			scenarioView.LoadScenario(cmdFilePath, cmd);

			this.RefreshSmallFlow();
		}
		/// <summary>
		/// Loads scenario in execution
		/// </summary>
		/// <param name="cmdFilePath">Scenario file path to load</param>
		/// <param name="cmd">Scenario to load</param>
		/// <returns>Load scenario in new frmScenarioExecutionView object</returns>
		private frmScenarioExecutionView LoadScenarioExecutionSheet(string cmdFilePath, PaseoCommand cmd)
		{
			frmScenarioExecutionView outView = null;
			try
			{
				this.Cursor = Cursors.WaitCursor;

				// affect single port
				cmd.Header.ScenarioEmitter.Port=GetFreePort(); 

				outView = this.NewScenarioExecutionSheet(cmd);
				if (outView != null)
				{
					outView.LoadScenario(cmdFilePath, cmd);
                    outView.Show(this);
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			// This returns null if building the view throws, so callers must check the result.
			return outView;
		}

        /// <summary>
        /// Manage scenarios to close.
        /// </summary>
        /// <param name="workingScenarios">working scenarios list</param>
        /// <param name="e">CancelEventArgs object in which Cancel parameter will be set</param>
        /// <returns>List of scenarios which will be close.</returns>
        private List<Guid> ManageClose(List<Scenario> workingScenarios, ref FormClosingEventArgs e)
		{
			List<Guid> outScenarioIDs = new List<Guid>();
			frmCloseScenario closeScn = new frmCloseScenario(workingScenarios.ToArray());
			DialogResult retDialog = closeScn.ShowDialog(this);
			switch(retDialog)
			{

				case DialogResult.No: //Do not save
					e.Cancel = false;
					break;

				case DialogResult.Yes: //Save
					outScenarioIDs = closeScn.SelectedScenariosIDs;
					foreach (Guid scenarioID in outScenarioIDs)
					{
						frmScenarioDesignView scenarioView = this.GetScenarioDesignView(scenarioID);
						if (scenarioView != null)
						{
							bool bRetValue = scenarioView.SaveScenarioSheet();
							// The first failed or cancelled save stops the loop and cancels the
							// close. Any scenarios already saved stay saved.
							if (bRetValue == false) //Invalidate process if error ocurred or user cancel save process
							{
								//Cancel close form event
								e.Cancel = true;
								// The IDs returned on cancellation include scenarios that were not
								// saved, but callers check e.Cancel before using them.
								return outScenarioIDs;
							}
						}
					}
					e.Cancel = false;
					break;

				case DialogResult.Cancel:
				// Any result other than Yes or No, including closing the dialog, cancels both
				// saving and closing.
				default: //Cancel entire process: do not save, do not close form
					e.Cancel = true;
					break;
				
			}
			return outScenarioIDs;
		}
		/// <summary>
		/// Manage scenario window to close (one by one or entirely)
		/// </summary>
		/// <param name="exceptActiveSheet">True if active sheet must not be closed</param>
        private void ManageCloseAll(bool exceptActiveSheet)
		{
			List<Scenario> workingScenarios = this.CollectModifiedScenarios();
			if (workingScenarios.Count > 0)
			{//If counter > 0 at least one document has been modified
				if (exceptActiveSheet == true)
				{
					// The active scenario is left out of the prompt when it is not going to be
					// closed. This relies on activeScenarioSheet being set.
					workingScenarios.Remove(this.activeScenarioSheet.ScenarioCommand.Scenario);
				}

				FormClosingEventArgs e = new FormClosingEventArgs(CloseReason.None, false);
				List<Guid> outIDs = this.ManageClose(workingScenarios, ref e);

				if (e.Cancel == false)
				{
					if (outIDs.Count > 0)
					{
						foreach (Guid id in outIDs)
						{
							if ((exceptActiveSheet == false) ||
								(exceptActiveSheet == true && !(id.Equals(this.activeScenarioSheet.ScenarioCommand.Scenario.InstanceID))))
							{
								frmScenarioDesignView itm = this.GetScenarioDesignView(id);
								if (itm != null)
								{
									itm.Close();
								}
							}
						}
					}

					// After the selected sheets have been saved and closed, the remaining sheets
					// are closed as well. Their changes are discarded if the user chose not to
					// save them.
					this.CloseAllScenarioSheet(exceptActiveSheet);
				}
			}
            else
            {
				this.CloseAllScenarioSheet(exceptActiveSheet);
            }


		}

        /// <summary>
        /// Manage visibility of panels according to full screen mode
        /// </summary>
        /// <param name="fullScreen">True if form is become full screen</param>
		private void ManageFullScreen(bool fullScreen)
		{
			foreach (UICommandBar cb in uiCommandMgr.CommandBars)
			{
			  if (cb.CommandBarType == CommandBarType.ToolBar)
                {
                    cb.Visible = !fullScreen;  
                }
			}
			if (fullScreen == true)
			{
				// The size and layout are stored under the "bfs" key before the panels are closed,
				// so leaving full screen can restore them.
				this.lastSize = this.Size;
				ControlTools.SaveLayout(this, Program.ConnectedProfile, "bfs");

				CloseAllPanels(true);
				// The window state is saved here, but leaving full screen does not restore it.
				this.lastWindowState = this.WindowState;
				this.MinimizeBox = false;
				this.MaximizeBox = false;
				this.WindowState = FormWindowState.Maximized;

                jcbMenu.Commands["mnuFullScreen"].Visible = InheritableBoolean.True; 
			}
			else
			{
				this.MinimizeBox = true;
				this.MaximizeBox = true;
				jcbMenu.Commands["mnuFullScreen"].Visible = InheritableBoolean.False;

                // The window size has to be restored and the message queue pumped before the
                // layout is reloaded, so the panels lay themselves out against the restored window
                // size.
                this.Size = this.lastSize;
				Application.DoEvents();//force windows update

				ControlTools.LoadLayout(this, Program.ConnectedProfile, "bfs");
			}
		}

		/// <summary>
		/// Move up active item in wrappers bar
		/// </summary>
		private void MoveWrapperItemUp()
		{
            if (this.wrappersButtonBar.SelectedItem != null)
            {
                // An item that is already first stays where it is.
                if (this.wrappersButtonBar.SelectedItem.Index > 0)
                {
                    ButtonBarItem source = this.wrappersButtonBar.SelectedItem;
                    int i = this.wrappersButtonBar.SelectedItem.Index - 1;
                    this.wrappersButtonBar.SelectedGroup.Items.Remove(this.wrappersButtonBar.SelectedItem);
                    this.wrappersButtonBar.SelectedGroup.Items.Insert(i, source);

                    // The new order is saved to the category, so it survives the bar being
                    // rebuilt.
                    this.UpdateCategoryGroupIDs(this.wrappersButtonBar.SelectedGroup);

                    this.wrappersButtonBar.SelectedItem = source;
                    this.wrappersButtonBar.EnsureVisible(source);
                }
            }

        }
		/// <summary>
		/// Move down active item in wrappers bar
		/// </summary>
		private void MoveWrapperItemDown()
		{
            ButtonBarItem source = this.wrappersButtonBar.SelectedItem;
			if (source != null)
			{
				if (this.wrappersButtonBar.SelectedItem.Index < this.wrappersButtonBar.SelectedGroup.Items.Count-1)
				{
					int i = this.wrappersButtonBar.SelectedItem.Index + 1;

					ButtonBarItem target = this.wrappersButtonBar.SelectedGroup.Items[i];
					if (target != null)
					{
						// An available item may not move below an unavailable one, which keeps the
						// unavailable items grouped at the bottom.
						if (target.Enabled == false)
						{
							MessageBox.Show(resMgr.GetRessource("ScenarioDesigner.Messages.CannotMoveUnderUnavailableComponent"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return;
						}
					}
					else
					{
						return;
					}

					this.wrappersButtonBar.SelectedGroup.Items.Remove(this.wrappersButtonBar.SelectedItem);
					this.wrappersButtonBar.SelectedGroup.Items.Insert(i, source);

					this.UpdateCategoryGroupIDs(this.wrappersButtonBar.SelectedGroup);

					this.wrappersButtonBar.SelectedItem = source;
                    this.wrappersButtonBar.EnsureVisible(source);
				}
			}

		}
		/// <summary>
		/// Creates new execution board
		/// </summary>
		/// <param name="cmd">Scenario to load in execution board</param>
		/// <returns>frmScenarioExecutionView object containing execution board</returns>
		private frmScenarioExecutionView NewScenarioExecutionSheet(PaseoCommand cmd)
		{
            // Closing an execution view runs the same handler as closing a design view.
            frmScenarioExecutionView outView = new frmScenarioExecutionView(cmd, Program.ConnectedProfile, ref Program.ComponentsManager);

			outView.FormClosed += new FormClosedEventHandler(this.scenarioView_FormClosed);
			outView.OnExecutionBackedUp += new ExecutionBackedUpEventHandler(this.executionView_OnExecutionBackedUp);

			return outView;
		}

        /// <summary>
        /// Open a dialog to select one or more files to open
        /// </summary>
        private void OpenScenarioFiles()
		{
			// The dialog is created once and then reused, so it keeps the last folder the user
			// opened. Only the file name is cleared each time.
			if (openScenarioFileDialog == null)
			{
				this.openScenarioFileDialog = new OpenFileDialog();
				this.openScenarioFileDialog.Filter = resMgr.GetRessource("ScenarioDesigner.Filter.Scenario");
				this.openScenarioFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				this.openScenarioFileDialog.Multiselect = true;
			}

			this.openScenarioFileDialog.FileName = String.Empty;
			if (this.openScenarioFileDialog.ShowDialog() == DialogResult.OK)
			{
				this.OpenScenarioSheets(this.openScenarioFileDialog.FileNames);
			}
        }

        private void RefreshSmallFlow()
        {
        }
        /// <summary>
        /// Remove selected item from favorites in wrappers bar
        /// </summary>
        private void RemoveFromFavorites()
        {
            if (this.wrappersButtonBar.SelectedItem != null)
            {
                // Favourites are category 100. The bar is rebuilt afterwards to show the removal.
                Category cat = Program.DesignerPreferences.GetCategoryByID(100);
                if (cat != null)
                {
                    Guid id = new Guid(this.wrappersButtonBar.SelectedItem.Key);
                    cat.RemoveComponentID(id);

                    this.AddComponentsToButtonBar(cat);
                }
            }
        }

        /// <summary>
		/// Rename scenario contained in current active view
		/// </summary>
		private void RenameScenario()
		{
			// This assumes that activeScenarioSheet is not null.
			string name = this.activeScenarioSheet.ScenarioCommand.Scenario.Name;
			
			//Open renaming window
			frmRename frm = new frmRename(RenameFormMode.RenameScenario);
            frm.Font = Program.DesignerPreferences.GetFont();
            frm.ResultName = name;
			DialogResult s = frm.ShowDialog();
			if (s == DialogResult.OK)
			{
				this.activeScenarioSheet.ScenarioCommand.Scenario.Name = frm.ResultName;
			}

        }
        /// <summary>
        /// Reopen execution report
        /// </summary>
        private void ReOpenScenarioExecutionSheet()
        {
        	if (this.lvExecutions.SelectedItems.Count > 0)
        	{
        		ListViewItem itm = this.lvExecutions.SelectedItems[0];
        		try
        		{
        			this.Cursor = Cursors.WaitCursor;
        			
        			PaseoCommand cmd = null;
        			try
        			{
        				// A signature failure is shown to the user and stops the reopen. Other
        				// errors are only logged.
        				cmd = SerializationTools.DeserializePaseoCommand(itm.Tag.ToString());
        			}
        			catch (SignatureException ex)
        			{
        				ExceptionBox.Show(ex);
        				return;
        			}
        			
        			if (cmd != null)
        			{
        				// The view can be null if building it failed, and calling RefreshExecution
        				// on null then throws, which the outer catch logs.
        				frmScenarioExecutionView outView = this.LoadScenarioExecutionSheet(itm.Tag.ToString(), cmd);
        				outView.RefreshExecution();
        				
        				Application.DoEvents();
        			}
        		}
        		catch (Exception ex)
        		{
        			Console.WriteLine(ex.Message);
        		}
        		finally
        		{
        			this.Cursor = Cursors.Default;
        		}
        	}
        }

		/// <summary>
		/// Restore closed value of panels
		/// </summary>
		/// <param name="panels">Panels collection with original closed value</param>
		private void RestorePanelsClosedValue(Hashtable panels)
		{
			// The stored closed state is converted back with Convert.ToBoolean, because the
			// Hashtable holds its values as object.
			foreach (UIPanelBase panel in panels.Keys)
				panel.Closed = Convert.ToBoolean(panels[panel]);
		}

        /// <summary>
        /// Saves all scenario documents opened in designer
        /// </summary>
        private void SaveAllScenarioSheets()
		{
			foreach (Form itm in this.MdiChildren)
			{
				frmScenarioDesignView scenarioView = (frmScenarioDesignView)itm;

				// A sheet that has never been saved is brought to the front and made active before
				// saving, so the user can see which sheet the save dialog belongs to.
				if (scenarioView.ScenarioFilePath == null)
				{
					this.activeScenarioSheet = scenarioView;
					scenarioView.BringToFront();	
				}
				scenarioView.SaveScenarioSheet();
			}
		}

        private void SaveDesignerLayout()
        {
            //Removes all elements to avoid trying to load layout them for each restart
            this.wrappersButtonBar.Groups[0].Items.Clear();
            this.wrappersButtonBar.Groups.Clear();
            this.wrappersButtonBar.Dispose();
            this.ilWrappersSmallImages.Dispose();

            // The panel group is closed while its panels are removed, and its original closed
            // state is put back, so the saved layout has the right visibility but none of the
            // category panels. The handler is detached so that clearing the panels does not fire
            // it.
            bool tmpClosed = this.uiPanelGroupCategories.Closed;
            this.uiPanelGroupCategories.Closed = true;
            this.uiPanelGroupCategories.SelectedPanelChanged -= new PanelActionEventHandler(this.groupCategories_SelectedPanelChanged);
            this.uiPanelGroupCategories.Panels.Clear();
            this.uiPanelGroupCategories.Closed = tmpClosed;

            ControlTools.SaveLayout(this, Program.ConnectedProfile);
        }

        /// <summary>
		/// Set all link models to designated link model
		/// </summary>
		/// <param name="selectedLinkModel">Link model</param>
		/// <param name="setSelectedItem">True if sequence ButtonBar must me refreshed</param>
		private void SetAllCurrentDefLink(LinkModelType selectedLinkModel, bool setSelectedItem)
        {
            try
            {
                // When the flag is set, this only selects the matching sequence button. Applying
                // the link then presumably happens through that selection, by calling this method
                // again with the flag cleared.
                if (!setSelectedItem)
                {
                    PaseoDefLink defLink = this.activeScenarioSheet.MasterView.DefaultLinks.GetDefLink(selectedLinkModel);
                    this.activeScenarioSheet.MasterView.CurrentDefLink = defLink;

                    // The chosen default link is also pushed to every loop flow, so new links
                    // drawn anywhere in the sheet use the same model.
                    foreach (PaseoAddFlow flow in this.activeScenarioSheet.MasterView.LoopAddFlows.Values)
                        flow.CurrentDefLink = defLink;

                    DebugInformation("CurrentDefLink : " + selectedLinkModel.ToString());
                }
                else
                {
                    this.btbSequences.SelectedItem = this.btbSequences.Groups[0].Items[selectedLinkModel.ToString()];
                }
            }
        	catch (Exception ex)
        	{
        		Console.WriteLine(ex.Message);
        	}
        }

        /// <summary>
        /// Set closed value of all panels
        /// </summary>
        /// <param name="closedValue">Specifies if panels are closed or not</param>
        private void CloseAllPanels(bool closedValue)
        {
            this.CloseAllPanels(closedValue, uiPanelMgr.Panels);
        }

		#endregion

    }
}
