/*
 * Presents the scenarios held in a ScenarioInfoFile as rows of a list view and lets the user open,
 * copy, rename, delete or import them, either through the file dialog or by dropping files on the
 * form. The constructor builds the columns and rows, and every edit first changes scenarioList.
 * Delete, rename, copy and import then also write the list back to
 * ScenarioInfoFile.GetScenarioInfoFilePath() and refresh the rows. Each row's Tag and Name hold
 * the scenario file path, which is the key used to find its ScenarioInfo, and the row's fore color
 * records its state: red when the file is missing, gray when the connected profile lacks rights.
 * ScenarioFilePaths and OpenScenarios read that color, while duplicateMgr collects every listed
 * name so that copies get new ones.
 */
namespace Mitanor.MelnoRen.RPDScenarioDesigner.Forms
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    using Mitanor.Controls.CommonForms;
    using Mitanor.Controls.ListView;
    using Mitanor.MelnoRen.Exceptions;
    using Mitanor.MelnoRen.PaseoObjects;
    using Mitanor.MelnoRen.RegistryOps;
    using Mitanor.MelnoRen.SettingsObjects;
    using Mitanor.MelnoRen.ToolBox;

    using Janus.Windows.UI;
    using Janus.Windows.UI.CommandBars;

    /// <summary>
    /// Dialog built on frmSmoothBase whose accept action opens the selected scenarios; the caller
    /// reads ScenarioFilePaths, ResultScenarioList and SomethingHasChanged afterwards.
    /// </summary>
    public class frmOpenScenario : frmSmoothBase
    {
        /// <summary>
        /// Only selected rows whose ForeColor equals SystemColors.WindowText are returned, so rows
        /// that CreateScenarioInfoItem colored red or gray are left out; for example, three
        /// selected rows with one red give two paths.
        /// </summary>
        public string[] ScenarioFilePaths
        {
            get
            {
                ArrayList list = new ArrayList();
                foreach (ListViewItem lvi in this.lvScenarioFiles.SelectedItems)
                {
                    if ((lvi.ForeColor == SystemColors.WindowText))
                    {
                        list.Add(lvi.Tag.ToString());
                    }
                }
                // With no usable selection this yields an empty array, not null.
                return (string[])list.ToArray(typeof(string));
            }
        }

        /// <summary>
        /// CopyScenario replaces scenarioList with a freshly deserialized object, so after a copy
        /// this may not be the same instance that was passed to the constructor.
        /// </summary>
        public ScenarioInfoFile ResultScenarioList
        {
            get
            {
                return this.scenarioList;
            }
        }

        /// <summary>
        /// Starts false in the constructor and is set true after a confirmed delete or delete all,
        /// a completed rename, any copy and any import attempt, even one where every file failed.
        /// </summary>
        public bool SomethingHasChanged
        {
            get
            {
                return this.somethingHasChanged;
            }

            set
            {
                this.somethingHasChanged = value;
            }
        }

        #region "Constructors"

        /// <summary>
        /// The order matters: controls must exist before anything touches them, regMgr must be set
        /// before PopulateColumnHeaders and LoadScenarioList read ProductEdition, and duplicateMgr
        /// must exist before LoadScenarioList clears it. InitializeText runs before
        /// LoadScenarioList so that the write-rights check there can disable the delete commands
        /// InitializeText has just configured.
        /// </summary>
        public frmOpenScenario(ScenarioInfoFile scenarios, Profile connectedProfile, ProfileManager allProfiles)
        {
            this.InitializeComponent();
            this.regMgr = new RegistryManager();
            this.scenarioList = scenarios;
            this.connectedProfile = connectedProfile;                       
            this.allProfiles = allProfiles;
            this.duplicateMgr = new DuplicateFileNamesManager(DuplicateMode.CopyPaste);
            InitializeText();

            this.PopulateColumnHeaders();
            this.LoadScenarioList();
            
            this.lastMouseButton = MouseButtons.None;
            this.somethingHasChanged = false;

            // Accept stays disabled until lvScenarioFiles_SelectedIndexChanged sees a selection.
            AcceptButtonEnabled = false;

            // Bound to the string[] overload so that the drop handler can queue an import through
            // BeginInvoke.
            this.m_ImportScenarioFiles = new ImportScenarioFilesDelegate(this.ImportScenarioFiles);
        }

        #endregion

        #region "Private Members"

        /// <summary>
        /// Construct and return a new list item for the scenario
        /// </summary>
        private ListViewItem CreateScenarioInfoItem(ScenarioInfo si)
        {
            // Sub-items are added in the same order as the columns from PopulateColumnHeaders:
            // name as the item text, then path, modification date and creation date, which land at
            // column indexes 2 and 3 as DATE_COLUMN_1 and DATE_COLUMN_2 expect.
            ListViewItem item = new ListViewItem(si.ScenarioName, IMAGE_INDEX_SCENARIO_FILE);
            // The path serves as the item key so that CopyScenario can later find the row with
            // Items[filePath].
            item.Name = si.ScenarioFilePath;
            item.SubItems.Add(si.ScenarioFilePath);
            // The Tag also carries the path, used as the indexer key into scenarioList by delete,
            // rename and copy.
            item.Tag = si.ScenarioFilePath;
            item.SubItems.Add(si.ModificationDate.ToString());
            item.SubItems.Add(si.CreationDate.ToString());

            // Either lookup may return null; an empty sub-item is added in that case so the owner
            // and group columns stay aligned.
            Profile profile = this.allProfiles.GetProfileByID(si.OwnerProfileID);
            Group group = this.allProfiles.GetGroupByID(si.OwnerGroupID);

            // Owner and group cells are only added in editions that also get those column headers.
            if (this.regMgr.ProductEdition != PaseoEditions.Minimal)
            {
                if (profile != null)
                {
                    item.SubItems.Add(profile.ToString());
                }
                else
                {
                    item.SubItems.Add(string.Empty);
                }

                if (group != null)
                {
                    item.SubItems.Add(group.Name);
                }
                else
                {
                    item.SubItems.Add(string.Empty);
                }
            }

            // Base font from the designer preferences; its family and size are reused for the
            // struck-out variants below.
            Font font = Program.DesignerPreferences.GetFont();

            // scenario does not exist !
            if (!System.IO.File.Exists(si.ScenarioFilePath))
            {
                // Red plus strikeout marks a path whose file is missing; OpenScenarios warns about
                // such rows and ScenarioFilePaths skips them.
                item.Font = new Font(font.FontFamily, font.Size, FontStyle.Strikeout, GraphicsUnit.Point, (byte)0);
                item.ForeColor = System.Drawing.Color.Red;
            }

            // The profile can't list scenario files ?
            if (!Rights.CanList(this.connectedProfile.ProfileRights))
            {
                // Without the list right, a row stays normal only when it belongs to the connected
                // profile, has a known group, and both that group and the profile can read. Any
                // other row is grayed. Gray is assigned after red, so a missing file owned by
                // someone else ends up gray, and OpenScenarios then shows the rights warning
                // rather than the orphan warning.
                if (profile != null && profile.ID == this.connectedProfile.ID) // This is his own scenario ...
                {
                    // ... but he is not allowed to read content files and scenario files ?
                    if (group == null || !Rights.CanRead(group.Rights) || !Rights.CanRead(this.connectedProfile.ProfileRights))
                    {
                        item.Font = new Font(font.FontFamily, font.Size, FontStyle.Strikeout, GraphicsUnit.Point, (byte)0);
                        item.ForeColor = System.Drawing.Color.Gray;
                    }
                }
                else // it's not his own scenario ...
                {
                    item.Font = new Font(font.FontFamily, font.Size, FontStyle.Strikeout, GraphicsUnit.Point, (byte)0);
                    item.ForeColor = System.Drawing.Color.Gray;
                }
            }
            

            return item;
        }

        /// <summary>
        /// Fills every caption from the resource manager, stripping the "&amp;" mnemonic marker
        /// wherever the text is reused as a title or tooltip. It also sets the starting command
        /// states: delete all is enabled, while delete, rename, copy and open stay disabled until
        /// SetupContextMenu reacts to a selection.
        /// </summary>
        protected override void InitializeText()
        { 
            this.Font = Program.DesignerPreferences.GetFont();
            this.Text = resMgr.GetRessource("ScenarioDesigner.OpenScenario.Title").Replace("&", string.Empty);
            this.jcbMenu.Text = resMgr.GetRessource("ScenarioDesigner.Menus.CommandBarMenu");
            this.jcbScenarioToolBar.Text = resMgr.GetRessource("ScenarioDesigner.Menus.CommandBarScenario");
            this.CancelButtonText = resMgr.GetRessource("ScenarioDesigner.Menus.Close");

            this.mnuEdit.Text = resMgr.GetRessource("ScenarioDesigner.Menus.Edit");
            this.mnuFile.Text = resMgr.GetRessource("ScenarioDesigner.Menus.File");
            this.mnuScenario.Text = resMgr.GetRessource("ScenarioDesigner.Menus.Scenario");
            
            this.mnuDelete.Text = resMgr.GetRessource("ScenarioDesigner.Menus.Delete");
            this.mnuDelete.ToolTipText = this.mnuDelete.Text.Replace("&", string.Empty);
            this.mnuDelete.Enabled = InheritableBoolean.False;
            
            this.mnuDeleteAll.Text = resMgr.GetRessource("ScenarioDesigner.Menus.DeleteAll");
            this.mnuDeleteAll.Enabled = InheritableBoolean.True;
            
            this.mnuSelectAll.Text = resMgr.GetRessource("ScenarioDesigner.Menus.SelectAll");
            
            this.mnuImportScenario.Text = resMgr.GetRessource("ScenarioDesigner.Menus.Import");
            this.mnuImportScenario.ToolTipText = this.mnuImportScenario.Text.Replace("&", "");
            
            this.mnuRenameScenario.Text = resMgr.GetRessource("ScenarioDesigner.OpenScenario.RenameScenario");
            this.mnuRenameScenario.ToolTipText = this.mnuRenameScenario.Text.Replace("&", "");
            this.mnuRenameScenario.Enabled = InheritableBoolean.False;
            
            this.mnuCopyScenario.Text = resMgr.GetRessource("ScenarioDesigner.OpenScenario.CopyScenario");
            this.mnuCopyScenario.ToolTipText = this.mnuCopyScenario.Text.Replace("&", "");
            this.mnuCopyScenario.Enabled = InheritableBoolean.False;
            
            this.mnuOpen.Text = resMgr.GetRessource("ScenarioDesigner.Menus.Open");
            this.mnuOpen.ToolTipText = this.mnuOpen.Text.Replace("&", "");
            this.mnuOpen.Enabled = InheritableBoolean.False;
            
            this.mnuClose.Text = resMgr.GetRessource("ScenarioDesigner.Menus.Close");
            // The accept button reuses the Open caption, so both controls read the same.
            this.AcceptButtonText = this.mnuOpen.Text;
            
            this.mnuCancelAction.Text = resMgr.GetRessource("ScenarioDesigner.OpenScenario.CancelAction");
            this.uiCmdMgr.BuiltInTexts[CommandsBuiltInText.ButtonConfigureDots] = resMgr.GetRessource("ScenarioDesigner.Menus.Customize");
        }

        /// <summary>
        /// Rebuilds every row and the duplicate-name registry from scenarioList. It is run again
        /// after a delete, a rename and a copy, so the view and duplicateMgr always match the list.
        /// </summary>
        private void LoadScenarioList()
        {
            this.duplicateMgr.RemoveAll();
            this.lvScenarioFiles.Items.Clear();

            ListViewItem item;
            foreach (ScenarioInfo scenarioInfo in this.scenarioList.Informations)
            {
                item = this.CreateScenarioInfoItem(scenarioInfo);
                this.lvScenarioFiles.Items.Add(item);

                // Both the display name and the bare file name are declared, so the GetNewFileName
                // calls in CopyScenario avoid names already shown in either column.
                this.duplicateMgr.DeclareFileName(item.Text);
                this.duplicateMgr.DeclareFileName(System.IO.Path.GetFileName(item.Tag as string));
            }

            // This only ever disables accept; enabling it is left to the selection handler and to
            // imports.
            if (this.lvScenarioFiles.Items.Count == 0)
            {
                base.AcceptButtonEnabled = false;
            }

            // The localized format string receives the row count as its argument.
            this.lblItemsCount.Text = string.Format(resMgr.GetRessource("ScenarioDesigner.Info.Items"), this.lvScenarioFiles.Items.Count);

            // Without write rights the delete commands start disabled here. SetupContextMenu keeps
            // mnuDelete disabled on each selection change.
            if (!Rights.CanWrite(this.connectedProfile.ProfileRights))
            {
                this.mnuDelete.Enabled = InheritableBoolean.False;
                this.mnuDeleteAll.Enabled = InheritableBoolean.False;
            }
        }

        /// <summary>
        /// Header labels come from resources with any ":" removed; the two ownership columns appear
        /// only outside the Minimal edition, matching the cells CreateScenarioInfoItem adds.
        /// </summary>
        private void PopulateColumnHeaders()
        {
            this.lvScenarioFiles.Columns.Clear();

            this.lvScenarioFiles.Columns.Add(resMgr.GetRessource("ScenarioDesigner.Info.ScenarioName").Replace(":", ""), 200, HorizontalAlignment.Left);
            this.lvScenarioFiles.Columns.Add(resMgr.GetRessource("ScenarioDesigner.Info.ScenarioLocation").Replace(":", ""), 150, HorizontalAlignment.Left);
            this.lvScenarioFiles.Columns.Add(resMgr.GetRessource("ScenarioDesigner.Info.ScenarioModificationDate").Replace(":", ""), 150, HorizontalAlignment.Left);
            this.lvScenarioFiles.Columns.Add(resMgr.GetRessource("ScenarioDesigner.Info.ScenarioCreationDate").Replace(":", ""), 150, HorizontalAlignment.Left);

            if (this.regMgr.ProductEdition != PaseoEditions.Minimal)
            {
                this.lvScenarioFiles.Columns.Add(resMgr.GetRessource("ScenarioDesigner.Info.ScenarioOwner").Replace(":", ""), 150, HorizontalAlignment.Left);
                this.lvScenarioFiles.Columns.Add(resMgr.GetRessource("ScenarioDesigner.Info.ScenarioOwnerGroup").Replace(":", ""), 150, HorizontalAlignment.Left);
            }
        }

        /// <summary>
        /// A single selection names the scenario in the prompt, while several selections list each
        /// name on its own line. The default button is the second one (No), so pressing Enter keeps
        /// everything.
        /// </summary>
        private void DeleteScenario()
        {
            string message = string.Empty;
            if (this.lvScenarioFiles.SelectedItems.Count == 1)
            {
                message = string.Format(resMgr.GetRessource("ScenarioDesigner.Messages.DeleteScenario"), this.lvScenarioFiles.SelectedItems[0].Text);
            }
            else
            {
                message = resMgr.GetRessource("ScenarioDesigner.Messages.DeleteSelectedScenario");
                foreach (ListViewItem item in this.lvScenarioFiles.SelectedItems)
                {
                    message += String.Format("{0}{1}", Environment.NewLine, item.Text);
                }
            }

            DialogResult res = MessageBox.Show(message, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (res == DialogResult.Yes)
            {
                // Rows are collected here and removed only after the loop, because removing them
                // while SelectedItems is being enumerated would change that collection mid-loop.
                List<ListViewItem> itemsToRemove = new List<ListViewItem>();

                ScenarioInfo si;
                foreach (ListViewItem item in this.lvScenarioFiles.SelectedItems)
                {
                    si = this.scenarioList[item.Tag.ToString()];
                    this.scenarioList.Informations.Remove(si);
                    itemsToRemove.Add(item);
                }

                // The updated list is written out before the rows disappear from the view.
                Mitanor.MelnoRen.ToolBox.SerializationTools.SerializeScenarioInfoFile(this.scenarioList, ScenarioInfoFile.GetScenarioInfoFilePath());
                foreach (ListViewItem item in itemsToRemove)
                {
                    this.lvScenarioFiles.Items.Remove(item);
                }
                this.SomethingHasChanged = true;

                // reload the scenario list because if a url begins with  another url the begining url will be delete when it is not necessary ...
                LoadScenarioList();
            }
        }

        /// <summary>
        /// Does nothing on an empty list; otherwise, after confirmation, it removes the entry
        /// matching each row from scenarioList and clears the view.
        /// </summary>
        private void DeleteAllScenario()
        {
            if (this.lvScenarioFiles.Items.Count > 0)
            {
                DialogResult res = MessageBox.Show(resMgr.GetRessource("ScenarioDesigner.Messages.DeleteAllScenario"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (res == DialogResult.Yes)
                {
                    ScenarioInfo si;
                    foreach (ListViewItem item in this.lvScenarioFiles.Items)
                    {
                        si = this.scenarioList[item.Tag.ToString()];
                        this.scenarioList.Informations.Remove(si);
                    }
                    this.lvScenarioFiles.Items.Clear();                    
                    this.SomethingHasChanged = true;
                }
            }
        }

        /// <summary>
        /// Acts only when exactly one row is selected; mnuRenameScenario is likewise enabled only
        /// for a single selection.
        /// </summary>
        private void RenameScenario()
        {
            if (this.lvScenarioFiles.SelectedItems.Count == 1)
            {
                ListViewItem item = this.lvScenarioFiles.SelectedItems[0];
                ScenarioInfo si = this.scenarioList[item.Tag.ToString()];
                
                frmRename frm = new frmRename(RenameFormMode.RenameScenario);
                frm.ResultName = si.ScenarioName;

                this.Cursor = Cursors.WaitCursor;
                // Cancelling or returning a null or empty name leaves both the list and the file
                // untouched.
                if (frm.ShowDialog() == DialogResult.OK && frm.ResultName != null && frm.ResultName != string.Empty)
                {
                    // rename the nmae in scenario info file
                    si.ScenarioName = frm.ResultName;
                    // The list entry is saved before the scenario file is read, so a
                    // SignatureException below leaves the new name in the list only.
                    Mitanor.MelnoRen.ToolBox.SerializationTools.SerializeScenarioInfoFile(this.scenarioList, ScenarioInfoFile.GetScenarioInfoFilePath());
                    
                    // rename the header in scenario file                                        
                    PaseoCommand command = null;
                    try
                    {
                        command = Mitanor.MelnoRen.ToolBox.SerializationTools.DeserializePaseoCommand(si.ScenarioFilePath);
                    }
                    catch (Mitanor.MelnoRen.Exceptions.SignatureException ex)
                    {
                        ExceptionBox.Show(ex);
                        return;
                    }
                    
                    // When deserialization yields null, an error naming the path is shown, but the
                    // list keeps the new name and the rows are still reloaded.
                    if (command != null)
                    {
                        command.Scenario.Name = si.ScenarioName;
                        Mitanor.MelnoRen.ToolBox.SerializationTools.SerializePaseoCommand(command, si.ScenarioFilePath);
                    }
                    else
                    {
                        MessageBox.Show(string.Format(this.resMgr.GetRessource("ScenarioDesigner.Messages.DeserializeError"), si.ScenarioFilePath), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    LoadScenarioList();
                    this.SomethingHasChanged = true;
                }
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// For each selected row, the scenario file is deserialized and cloned, given a fresh job
        /// ID, reassigned to the connected profile and its group, renamed through duplicateMgr and
        /// saved beside the source file. The list is saved after each copy. Finally the list is
        /// reloaded from disk, the rows are rebuilt and the new copies are selected.
        /// </summary>
        private void CopyScenario()
        {
            this.Cursor = Cursors.WaitCursor;
            ArrayList newfilepaths = new ArrayList();

            ScenarioInfo si;
            PaseoCommand sourcecmd;
            PaseoCommand newcmd;
            string newscenarioname;
            string newscenariofilename;
            string newscenariofilepath;

            foreach (ListViewItem item in this.lvScenarioFiles.SelectedItems)
            {
                // Get the current scenario file
                si = this.scenarioList[item.Tag.ToString()];

                try
                {
                    sourcecmd = Mitanor.MelnoRen.ToolBox.SerializationTools.DeserializePaseoCommand(si.ScenarioFilePath);
                }
                catch (Mitanor.MelnoRen.Exceptions.SignatureException ex)
                {
                    ExceptionBox.Show(ex);
                    // On a signature error the copies already made in this loop stay written and
                    // listed, later rows are skipped, and the reload and reselection below do not
                    // run.
                    return;
                }

                // copy the current scenario file
                newcmd = (PaseoCommand)sourcecmd.Clone();

                // ... but change some data
                newcmd.Scenario.InstanceID = sourcecmd.Scenario.InstanceID;                
                // Only the job ID is regenerated; the InstanceID is carried over from the source,
                // as set just above.
                newcmd.Header.GenerateNewJobID();
                // Ownership moves to whoever makes the copy, which requires connectedProfile.Group
                // to be non-null.
                newcmd.Scenario.Owner = this.connectedProfile.ID;               
                newcmd.Scenario.Group = this.connectedProfile.Group.ID;

                // update the name of the scenario file cloned
                newscenarioname = this.duplicateMgr.GetNewFileName(sourcecmd.Scenario.Name);                 

                newcmd.Scenario.Name = newscenarioname;

                // create a new file name based on the source file name (very important to serialize the file !)
                newscenariofilename = this.duplicateMgr.GetNewFileName(System.IO.Path.GetFileName(si.ScenarioFilePath));
                    
                // create the complete file path
                newscenariofilepath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(si.ScenarioFilePath), newscenariofilename);

                // Recorded so that the new rows can be selected after the rebuild below.
                newfilepaths.Add(newscenariofilepath);

                // save the current scenario file to this path
                Mitanor.MelnoRen.ToolBox.SerializationTools.SerializePaseoCommand(newcmd, newscenariofilepath);

                // add the scenario path to list
                this.scenarioList.AddScenarioInfo(newscenariofilepath);

                // save the scenario file list
                Mitanor.MelnoRen.ToolBox.SerializationTools.SerializeScenarioInfoFile(this.scenarioList, ScenarioInfoFile.GetScenarioInfoFilePath());
            }

            // reload it to have the scenario files list sorted again ...
            this.scenarioList = Mitanor.MelnoRen.ToolBox.SerializationTools.DeserializeScenarioInfoFile(ScenarioInfoFile.GetScenarioInfoFilePath());
            // The rows are rebuilt from the reloaded list, which also re-declares every name in
            // duplicateMgr.
            LoadScenarioList();

            foreach (string filePath in newfilepaths)
            {
                // Finds each new row by the key CreateScenarioInfoItem set from its path.
                this.lvScenarioFiles.Items[filePath].Selected = true;
            }
            
            this.Cursor = Cursors.Default;
            this.SomethingHasChanged = true;
        }

        private void ExportScenarioFiles()
        {
        }

        /// <summary>
        /// Lets the user pick several scenario files and passes them to the overload; cancelling
        /// the dialog imports nothing.
        /// </summary>
        private void ImportScenarioFiles()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = resMgr.GetRessource("ScenarioDesigner.Menus.Import");
            ofd.Title = ofd.Title.Replace("&", "");
            ofd.Filter = resMgr.GetRessource("ScenarioDesigner.Filter.Scenario");
            ofd.Multiselect = true;
            DialogResult res = ofd.ShowDialog();

            if (res == DialogResult.OK)
            {
                ImportScenarioFiles(ofd.FileNames);
            }
        }

        /// <summary>
        /// Adds each path not yet in scenarioList and appends, selects and registers its row. A
        /// path already listed, or one whose loading raises XmlV6FormatException, counts as failed,
        /// and only the last such exception is kept. The list is saved once after the loop,
        /// followed by a single report.
        /// </summary>
        private void ImportScenarioFiles(string[] files)
        {
            Mitanor.MelnoRen.Exceptions.XmlV6FormatException xmlEx = null;
            ArrayList failedFiles = new ArrayList();
            ListViewItem siItem;
            foreach (string file in files)
            {                
                try
                {
                    // The scenarioList indexer returns null for a path it does not hold, which is
                    // what marks a file as new here.
                    if (this.scenarioList[file] == null)
                    {
                        this.scenarioList.AddScenarioInfo(file);

                        // The ScenarioInfo is fetched back by path after AddScenarioInfo, because
                        // that call takes only the path.
                        siItem = this.CreateScenarioInfoItem(this.scenarioList[file]);   
                        this.lvScenarioFiles.Items.Add(siItem);
                        this.duplicateMgr.DeclareFileName(siItem.Text);
                        this.duplicateMgr.DeclareFileName(System.IO.Path.GetFileName(siItem.Tag as string));

                        // enseign the controls there is something selected
                        siItem.Selected = true;

                        // Accept is enabled as soon as one file has been imported, since that row
                        // is now selected.
                        base.AcceptButtonEnabled = true;
                    }
                    else
                    {
                        failedFiles.Add(file);
                    }
                }
                catch (Mitanor.MelnoRen.Exceptions.XmlV6FormatException ex)
                {
                    xmlEx = ex;
                    failedFiles.Add(file);
                }
            }

            try
            {
                Mitanor.MelnoRen.ToolBox.SerializationTools.SerializeScenarioInfoFile(this.scenarioList, ScenarioInfoFile.GetScenarioInfoFilePath());

                if (failedFiles.Count > 0)
                {
                    // Example: three files dropped, one already listed and one with bad XML, give
                    // a count of 2 out of 3 followed by those two paths, shown through
                    // ExceptionBox because an XML exception was kept.
                    string message =  string.Format(resMgr.GetRessource("ScenarioDesigner.Messages.ImportFailed"), failedFiles.Count, files.Length) + "\n";
                    foreach (string file in failedFiles)
                    {
                        message += file + "\n";
                    }

                    if (xmlEx != null)
                    {
                        // The kept exception is reused to carry the full failure list as its
                        // detailed message.
                        xmlEx.Level = 2;
                        xmlEx.DetailedMessage = message;
                        ExceptionBox.Show(xmlEx);

                    }
                    else
                    {
                        MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(this.resMgr.GetRessource("ScenarioDesigner.Messages.ImportSuccessful"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // A failure while saving the list or showing the report is only written to the
                // console, and the code below still runs.
                Console.WriteLine(ex.Message);
            }

            this.SomethingHasChanged = true;
            
            this.lblItemsCount.Text = string.Format(resMgr.GetRessource("ScenarioDesigner.Info.Items"), this.lvScenarioFiles.Items.Count);
        }

        /// <summary>
        /// Shows one warning per red (missing file) or gray (no rights) selected row, then closes
        /// with OK anyway; ScenarioFilePaths drops those rows afterwards.
        /// </summary>
        private void OpenScenarios()
        {
            this.Cursor = Cursors.WaitCursor;
            foreach (ListViewItem lvi in this.lvScenarioFiles.SelectedItems)
            {
                if (lvi.ForeColor == System.Drawing.Color.Red)
                {
                    MessageBox.Show(string.Format(resMgr.GetRessource("ScenarioDesigner.Messages.OrphanLinkDetected"), lvi.Tag.ToString()), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (lvi.ForeColor == System.Drawing.Color.Gray)
                {
                    MessageBox.Show(string.Format(resMgr.GetRessource("ScenarioDesigner.Messages.DontHaveNecessaryRights"), lvi.Tag.ToString()), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            this.Cursor = Cursors.Default;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// All four selection-dependent commands are reset first. One selected row enables all
        /// four, several enable all but rename, and none leaves them disabled. The write-rights
        /// check comes last so it overrides whatever the selection enabled for delete.
        /// </summary>
        private void SetupContextMenu()
        {
            this.mnuDelete.Enabled = InheritableBoolean.False;
            this.mnuRenameScenario.Enabled = InheritableBoolean.False;
            this.mnuCopyScenario.Enabled = InheritableBoolean.False;
            this.mnuOpen.Enabled = InheritableBoolean.False;

            if (this.lvScenarioFiles.SelectedItems != null)
            {                
                if (this.lvScenarioFiles.SelectedItems.Count == 1)
                {
                    this.mnuDelete.Enabled = InheritableBoolean.True;
                    this.mnuRenameScenario.Enabled = InheritableBoolean.True;
                    this.mnuCopyScenario.Enabled = InheritableBoolean.True;
                    this.mnuOpen.Enabled = InheritableBoolean.True;
                }
                else if (this.lvScenarioFiles.SelectedItems.Count > 1)
                {
                    this.mnuDelete.Enabled = InheritableBoolean.True;
                    this.mnuRenameScenario.Enabled = InheritableBoolean.False;
                    this.mnuCopyScenario.Enabled = InheritableBoolean.True;
                    this.mnuOpen.Enabled = InheritableBoolean.True;
                }
            }

            if (!Rights.CanWrite(this.connectedProfile.ProfileRights))
            {
                this.mnuDelete.Enabled = InheritableBoolean.False;
            }
        }

        #endregion        
                
        #region "Constants"

        /// <summary>
        /// Index of the "Paseo" image in ilScenario, used for every row.
        /// </summary>
        private const int IMAGE_INDEX_SCENARIO_FILE = 1;
        /// <summary>
        /// Column indexes of the modification and creation dates, whose sorting passes
        /// typeof(DateTime) to the comparer.
        /// </summary>
        private const int DATE_COLUMN_1 = 2;
        private const int DATE_COLUMN_2 = 3;

        #endregion

        #region "Delegates"

        /// <summary>
        /// Matches the string[] overload of ImportScenarioFiles so it can be queued with
        /// BeginInvoke.
        /// </summary>
        private delegate void ImportScenarioFilesDelegate(string[] s);

        #endregion

        #region "Private Members"

        /// <summary>
        /// Created in the constructor and used only by the drop handler.
        /// </summary>
        private ImportScenarioFilesDelegate m_ImportScenarioFiles;
        private RegistryManager regMgr;

        private ProfileManager allProfiles;
        private Profile connectedProfile;
        private ScenarioInfoFile scenarioList;
        /// <summary>
        /// Set on each MouseDown and read by the Click and DoubleClick handlers, whose EventArgs
        /// carry no button.
        /// </summary>
        private MouseButtons lastMouseButton;
        /// <summary>
        /// Registry of taken display and file names; it is cleared and refilled by LoadScenarioList
        /// and extended by imports.
        /// </summary>
        private DuplicateFileNamesManager duplicateMgr;
        private bool somethingHasChanged;
        private System.ComponentModel.IContainer components;
        #endregion

        #region "Overrides"

        /// <summary>
        /// OpenScenarios sets DialogResult to OK and closes the form before base.Accept runs.
        /// </summary>
        public override void Accept()
        {
            OpenScenarios();
            base.Accept();
        }

        #endregion

        #region "Events"

        #region "IDisposable Support"

        /// <summary>
        /// Disposes the designer container, which owns the image list and the command manager.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Only file drops are accepted, as a copy; anything else shows the no-drop cursor.
        /// </summary>
        private void frmOpenScenario_DragEnter(Object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// The dropped paths are copied into a string[] and the import is queued with BeginInvoke,
        /// so it runs with its message boxes after this handler returns; any exception during the
        /// drop is swallowed.
        /// </summary>
        private void frmOpenScenario_DragDrop(Object sender, DragEventArgs e)
        {
            try
            {
                Array data = ((Array)(e.Data.GetData(DataFormats.FileDrop)));

                if (data != null)
                {
                    string[] fileNames = new string[data.Length];
                    data.CopyTo(fileNames, 0);
                    this.BeginInvoke(this.m_ImportScenarioFiles, new object[] { fileNames });
                    // Brings the dialog to the front so the import messages appear over it.
                    this.Activate();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Gives the list keyboard focus so that Del and Ctrl+A reach it straight away.
        /// </summary>
        private void frmOpenScenario_Load(Object sender, EventArgs e)
        {
            this.ActiveControl = this.lvScenarioFiles;
        }

        /// <summary>
        /// A left click closes any open context menu, and a right click refreshes the command
        /// states for the current selection before showing cmOpen.
        /// </summary>
        private void lvScenarioFiles_Click(Object sender, EventArgs e)
        {
            switch (this.lastMouseButton)
            {
                case MouseButtons.Left:
                    this.cmOpen.Close();
                    break;
                case MouseButtons.Right:
                    this.SetupContextMenu();
                    this.cmOpen.Show(this.lvScenarioFiles);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The Sorting property works as a toggle that holds the direction the next click will
        /// apply, and it is shared across columns. Starting from the designer's Ascending, a click
        /// on the modification date sorts it ascending by DateTime and stores Descending, so the
        /// next click on any column sorts that column descending.
        /// </summary>
        private void lvScenarioFiles_ColumnClick(Object sender, ColumnClickEventArgs e)
        {
            switch (this.lvScenarioFiles.Sorting)
            {
                case SortOrder.None:
                case SortOrder.Ascending:
                    if (e.Column == DATE_COLUMN_1 || e.Column == DATE_COLUMN_2)
                    {
                        this.lvScenarioFiles.ListViewItemSorter = new ListViewItemComparer(e.Column, SortOrder.Ascending, typeof(DateTime));
                        this.lvScenarioFiles.Sorting = SortOrder.Descending;
                    }
                    else
                    {
                        this.lvScenarioFiles.ListViewItemSorter = new ListViewItemComparer(e.Column, SortOrder.Ascending);
                        this.lvScenarioFiles.Sorting = SortOrder.Descending;
                    }
                    break;
                case SortOrder.Descending:
                    if (e.Column == DATE_COLUMN_1 || e.Column == DATE_COLUMN_2)
                    {
                        this.lvScenarioFiles.ListViewItemSorter = new ListViewItemComparer(e.Column, SortOrder.Descending, typeof(DateTime));
                        this.lvScenarioFiles.Sorting = SortOrder.Ascending;
                    }
                    else
                    {
                        this.lvScenarioFiles.ListViewItemSorter = new ListViewItemComparer(e.Column, SortOrder.Descending);
                        this.lvScenarioFiles.Sorting = SortOrder.Ascending;
                    }
                    break;
            }
        }

        /// <summary>
        /// Only a left double-click opens; the caller then reads the selection through
        /// ScenarioFilePaths.
        /// </summary>
        private void lvScenarioFiles_DoubleClick(Object sender, EventArgs e)
        {
            if (this.lastMouseButton == MouseButtons.Left)
            {
                OpenScenarios();
            }            
        }

        /// <summary>
        /// Keeps the menu and toolbar command states in step with each selection change, including
        /// keyboard selection.
        /// </summary>
        private void lvScenarioFiles_ItemSelectionChanged(Object sender, ListViewItemSelectionChangedEventArgs e)
        {
            this.SetupContextMenu();
        }

        private void lvScenarioFiles_MouseDown(Object sender, MouseEventArgs e)
        {
            this.lastMouseButton = e.Button;
        }

        /// <summary>
        /// Accept follows the selection: enabled with at least one selected row, disabled with
        /// none.
        /// </summary>
        private void lvScenarioFiles_SelectedIndexChanged(Object sender, EventArgs e)
        {
            if (this.lvScenarioFiles.SelectedItems.Count > 0)
            {
                base.AcceptButtonEnabled = true;
            }
            else
            {
                base.AcceptButtonEnabled = false;
            }
        }

        #region "UICommandManager"

        /// <summary>
        /// Menu bar, toolbar and context menu each hold their own UICommand instances with shared
        /// keys, so every copy of a command arrives here under the same key.
        /// </summary>
        private void uiCmdMgr_CommandClick(Object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            switch (e.Command.Key)
            {
                case "mnuClose":
                    this.Cancel();
                    break;
                case "mnuDelete":
                    this.DeleteScenario();
                    break;
                case "mnuDeleteAll":
                    this.DeleteAllScenario();
                    break;
                case "mnuSelectAll":
                    foreach (ListViewItem item in this.lvScenarioFiles.Items)
                    {
                        item.Selected = true;
                    }
                    this.lvScenarioFiles.Select();
                    break;
                case "mnuRenameScenario":
                    this.RenameScenario();
                    break;
                case "mnuCopyScenario":
                    this.CopyScenario();
                    break;
                case "mnuExportScenario":
                    this.ExportScenarioFiles();
                    break;
                case "mnuImportScenario":
                    this.ImportScenarioFiles();
                    break;
                case "mnuOpen":
                    this.OpenScenarios();
                    break;
                case "mnuCancelAction":
                    this.cmOpen.Close();
                    break;                
                default:                    
                    break;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Designer layout. Commands are registered once in uiCmdMgr.Commands, and the numbered
        /// copies placed in the bars and menus refer back to them by key. AllowDrop on the form
        /// enables the drag handlers, and the export command is created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOpenScenario));
            this.lvScenarioFiles = new System.Windows.Forms.ListView();
            this.ilScenario = new System.Windows.Forms.ImageList(this.components);
            this.lblItemsCount = new System.Windows.Forms.Label();
            this.uiCmdMgr = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.jcbMenu = new Janus.Windows.UI.CommandBars.UICommandBar();
            this.mnuFile1 = new Janus.Windows.UI.CommandBars.UICommand("mnuFile");
            this.mnuScenario1 = new Janus.Windows.UI.CommandBars.UICommand("mnuScenario");
            this.mnuEdit1 = new Janus.Windows.UI.CommandBars.UICommand("mnuEdit");
            this.jcbScenarioToolBar = new Janus.Windows.UI.CommandBars.UICommandBar();
            this.mnuOpen2 = new Janus.Windows.UI.CommandBars.UICommand("mnuOpen");
            this.mnuCopyScenario2 = new Janus.Windows.UI.CommandBars.UICommand("mnuCopyScenario");
            this.mnuRenameScenario2 = new Janus.Windows.UI.CommandBars.UICommand("mnuRenameScenario");
            this.mnuDelete4 = new Janus.Windows.UI.CommandBars.UICommand("mnuDelete");
            this.Separator5 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.mnuImportScenario2 = new Janus.Windows.UI.CommandBars.UICommand("mnuImportScenario");
            this.mnuExportScenario1 = new Janus.Windows.UI.CommandBars.UICommand("mnuExportScenario");
            this.mnuCopyScenario = new Janus.Windows.UI.CommandBars.UICommand("mnuCopyScenario");
            this.mnuCancelAction = new Janus.Windows.UI.CommandBars.UICommand("mnuCancelAction");
            this.mnuDelete = new Janus.Windows.UI.CommandBars.UICommand("mnuDelete");
            this.mnuDeleteAll = new Janus.Windows.UI.CommandBars.UICommand("mnuDeleteAll");
            this.mnuEdit = new Janus.Windows.UI.CommandBars.UICommand("mnuEdit");
            this.mnuDeleteAll1 = new Janus.Windows.UI.CommandBars.UICommand("mnuDeleteAll");
            this.Separator4 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.mnuSelectAll1 = new Janus.Windows.UI.CommandBars.UICommand("mnuSelectAll");
            this.mnuExportScenario = new Janus.Windows.UI.CommandBars.UICommand("mnuExportScenario");
            this.mnuFile = new Janus.Windows.UI.CommandBars.UICommand("mnuFile");
            this.mnuImportScenario3 = new Janus.Windows.UI.CommandBars.UICommand("mnuImportScenario");
            this.mnuExportScenario2 = new Janus.Windows.UI.CommandBars.UICommand("mnuExportScenario");
            this.Separator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.mnuClose1 = new Janus.Windows.UI.CommandBars.UICommand("mnuClose");
            this.mnuImportScenario = new Janus.Windows.UI.CommandBars.UICommand("mnuImportScenario");
            this.mnuOpen = new Janus.Windows.UI.CommandBars.UICommand("mnuOpen");
            this.mnuRenameScenario = new Janus.Windows.UI.CommandBars.UICommand("mnuRenameScenario");
            this.mnuScenario = new Janus.Windows.UI.CommandBars.UICommand("mnuScenario");
            this.mnuOpen1 = new Janus.Windows.UI.CommandBars.UICommand("mnuOpen");
            this.Separator2 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.mnuCopyScenario1 = new Janus.Windows.UI.CommandBars.UICommand("mnuCopyScenario");
            this.mnuRenameScenario1 = new Janus.Windows.UI.CommandBars.UICommand("mnuRenameScenario");
            this.mnuDelete3 = new Janus.Windows.UI.CommandBars.UICommand("mnuDelete");
            this.mnuSelectAll = new Janus.Windows.UI.CommandBars.UICommand("mnuSelectAll");
            this.mnuClose = new Janus.Windows.UI.CommandBars.UICommand("mnuClose");
            this.cmOpen = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.mnuOpen3 = new Janus.Windows.UI.CommandBars.UICommand("mnuOpen");
            this.Separator7 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.mnuCopyScenario3 = new Janus.Windows.UI.CommandBars.UICommand("mnuCopyScenario");
            this.mnuRenameScenario3 = new Janus.Windows.UI.CommandBars.UICommand("mnuRenameScenario");
            this.mnuDelete2 = new Janus.Windows.UI.CommandBars.UICommand("mnuDelete");
            this.Separator6 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.mnuSelectAll2 = new Janus.Windows.UI.CommandBars.UICommand("mnuSelectAll");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).BeginInit();
            this.uiBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCmdMgr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jcbMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jcbScenarioToolBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.TopRebar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiBackground
            // 
            this.uiBackground.Controls.Add(this.lvScenarioFiles);
            this.uiBackground.Location = new System.Drawing.Point(0, 50);
            this.uiBackground.Size = new System.Drawing.Size(742, 486);
            this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
            this.uiBackground.Controls.SetChildIndex(this.lvScenarioFiles, 0);
            // 
            // uiButtonsPanel
            // 
            this.uiButtonsPanel.Controls.Add(this.lblItemsCount);
            this.uiButtonsPanel.Location = new System.Drawing.Point(0, 447);
            this.uiButtonsPanel.Size = new System.Drawing.Size(742, 39);
            // 
            // lvScenarioFiles
            // 
            this.lvScenarioFiles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvScenarioFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvScenarioFiles.FullRowSelect = true;
            this.lvScenarioFiles.GridLines = true;
            this.lvScenarioFiles.HideSelection = false;
            this.lvScenarioFiles.Location = new System.Drawing.Point(0, 0);
            this.lvScenarioFiles.Name = "lvScenarioFiles";
            this.lvScenarioFiles.Size = new System.Drawing.Size(742, 447);
            this.lvScenarioFiles.SmallImageList = this.ilScenario;
            this.lvScenarioFiles.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvScenarioFiles.TabIndex = 3;
            this.lvScenarioFiles.UseCompatibleStateImageBehavior = false;
            this.lvScenarioFiles.View = System.Windows.Forms.View.Details;
            this.lvScenarioFiles.DoubleClick += new System.EventHandler(this.lvScenarioFiles_DoubleClick);
            this.lvScenarioFiles.SelectedIndexChanged += new System.EventHandler(this.lvScenarioFiles_SelectedIndexChanged);
            this.lvScenarioFiles.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvScenarioFiles_ColumnClick);
            this.lvScenarioFiles.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvScenarioFiles_ItemSelectionChanged);
            this.lvScenarioFiles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvScenarioFiles_MouseDown);
            this.lvScenarioFiles.Click += new System.EventHandler(this.lvScenarioFiles_Click);
            // 
            // ilScenario
            // 
            this.ilScenario.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilScenario.ImageStream")));
            this.ilScenario.TransparentColor = System.Drawing.Color.Transparent;
            this.ilScenario.Images.SetKeyName(0, "New");
            this.ilScenario.Images.SetKeyName(1, "Paseo");
            this.ilScenario.Images.SetKeyName(2, "Copy In");
            this.ilScenario.Images.SetKeyName(3, "Copy");
            this.ilScenario.Images.SetKeyName(4, "Delete");
            this.ilScenario.Images.SetKeyName(5, "Rename");
            this.ilScenario.Images.SetKeyName(6, "Open");
            this.ilScenario.Images.SetKeyName(7, "Boolean");
            this.ilScenario.Images.SetKeyName(8, "Export To");
            this.ilScenario.Images.SetKeyName(9, "Close");
            this.ilScenario.Images.SetKeyName(10, "PaseoOld");
            // 
            // lblItemsCount
            // 
            this.lblItemsCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblItemsCount.AutoSize = true;
            this.lblItemsCount.BackColor = System.Drawing.Color.Transparent;
            this.lblItemsCount.Location = new System.Drawing.Point(5, 5);
            this.lblItemsCount.Name = "lblItemsCount";
            this.lblItemsCount.Size = new System.Drawing.Size(92, 13);
            this.lblItemsCount.TabIndex = 2;
            this.lblItemsCount.Text = "<ItemsCount>";
            // 
            // uiCmdMgr
            // 
            this.uiCmdMgr.AllowCustomize = Janus.Windows.UI.InheritableBoolean.False;
            this.uiCmdMgr.BottomRebar = this.BottomRebar1;
            this.uiCmdMgr.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.jcbMenu,
            this.jcbScenarioToolBar});
            this.uiCmdMgr.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.mnuCopyScenario,
            this.mnuCancelAction,
            this.mnuDelete,
            this.mnuDeleteAll,
            this.mnuEdit,
            this.mnuExportScenario,
            this.mnuFile,
            this.mnuImportScenario,
            this.mnuOpen,
            this.mnuRenameScenario,
            this.mnuScenario,
            this.mnuSelectAll,
            this.mnuClose});
            this.uiCmdMgr.ContainerControl = this;
            this.uiCmdMgr.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this.cmOpen});
            this.uiCmdMgr.Id = new System.Guid("2cb339bd-1f69-47fd-91d1-1d9f4fe14376");
            this.uiCmdMgr.ImageList = this.ilScenario;
            this.uiCmdMgr.LeftRebar = this.LeftRebar1;
            this.uiCmdMgr.RightRebar = this.RightRebar1;
            this.uiCmdMgr.ShowCustomizeButton = Janus.Windows.UI.InheritableBoolean.False;
            this.uiCmdMgr.TopRebar = this.TopRebar1;
            this.uiCmdMgr.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uiCmdMgr_CommandClick);
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCmdMgr;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(0, 0);
            this.BottomRebar1.TabIndex = 0;
            // 
            // jcbMenu
            // 
            this.jcbMenu.CommandBarType = Janus.Windows.UI.CommandBars.CommandBarType.MenuBar;
            this.jcbMenu.CommandManager = this.uiCmdMgr;
            this.jcbMenu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.mnuFile1,
            this.mnuScenario1,
            this.mnuEdit1});
            this.jcbMenu.Key = "jcbMenu";
            this.jcbMenu.Location = new System.Drawing.Point(0, 0);
            this.jcbMenu.LockCommandBar = Janus.Windows.UI.InheritableBoolean.True;
            this.jcbMenu.Name = "jcbMenu";
            this.jcbMenu.RowIndex = 0;
            this.jcbMenu.Size = new System.Drawing.Size(742, 24);
            this.jcbMenu.TabIndex = 0;
            this.jcbMenu.Text = "<jcbMenus>";
            // 
            // mnuFile1
            // 
            this.mnuFile1.Key = "mnuFile";
            this.mnuFile1.Name = "mnuFile1";
            // 
            // mnuScenario1
            // 
            this.mnuScenario1.Key = "mnuScenario";
            this.mnuScenario1.Name = "mnuScenario1";
            // 
            // mnuEdit1
            // 
            this.mnuEdit1.Key = "mnuEdit";
            this.mnuEdit1.Name = "mnuEdit1";
            // 
            // jcbScenarioToolBar
            // 
            this.jcbScenarioToolBar.CommandManager = this.uiCmdMgr;
            this.jcbScenarioToolBar.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.mnuOpen2,
            this.mnuCopyScenario2,
            this.mnuRenameScenario2,
            this.mnuDelete4,
            this.Separator5,
            this.mnuImportScenario2,
            this.mnuExportScenario1});
            this.jcbScenarioToolBar.CommandsStyle = Janus.Windows.UI.CommandBars.CommandStyle.Image;
            this.jcbScenarioToolBar.ImageList = this.ilScenario;
            this.jcbScenarioToolBar.Key = "jcbScenarioToolBar";
            this.jcbScenarioToolBar.Location = new System.Drawing.Point(0, 24);
            this.jcbScenarioToolBar.Name = "jcbScenarioToolBar";
            this.jcbScenarioToolBar.RowIndex = 1;
            this.jcbScenarioToolBar.Size = new System.Drawing.Size(126, 26);
            this.jcbScenarioToolBar.TabIndex = 1;
            this.jcbScenarioToolBar.Text = "<jcbScenarioToolBar>";
            // 
            // mnuOpen2
            // 
            this.mnuOpen2.Key = "mnuOpen";
            this.mnuOpen2.Name = "mnuOpen2";
            // 
            // mnuCopyScenario2
            // 
            this.mnuCopyScenario2.Key = "mnuCopyScenario";
            this.mnuCopyScenario2.Name = "mnuCopyScenario2";
            // 
            // mnuRenameScenario2
            // 
            this.mnuRenameScenario2.Key = "mnuRenameScenario";
            this.mnuRenameScenario2.Name = "mnuRenameScenario2";
            // 
            // mnuDelete4
            // 
            this.mnuDelete4.Key = "mnuDelete";
            this.mnuDelete4.Name = "mnuDelete4";
            // 
            // Separator5
            // 
            this.Separator5.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator5.Key = "Separator";
            this.Separator5.Name = "Separator5";
            // 
            // mnuImportScenario2
            // 
            this.mnuImportScenario2.Key = "mnuImportScenario";
            this.mnuImportScenario2.Name = "mnuImportScenario2";
            // 
            // mnuExportScenario1
            // 
            this.mnuExportScenario1.Key = "mnuExportScenario";
            this.mnuExportScenario1.Name = "mnuExportScenario1";
            // 
            // mnuCopyScenario
            // 
            this.mnuCopyScenario.ImageIndex = 3;
            this.mnuCopyScenario.Key = "mnuCopyScenario";
            this.mnuCopyScenario.Name = "mnuCopyScenario";
            this.mnuCopyScenario.Text = "<CopyScenario>";
            // 
            // mnuCancelAction
            // 
            this.mnuCancelAction.ImageIndex = 7;
            this.mnuCancelAction.Key = "mnuCancelAction";
            this.mnuCancelAction.Name = "mnuCancelAction";
            this.mnuCancelAction.Text = "<CancelAction>";
            // 
            // mnuDelete
            // 
            this.mnuDelete.ImageIndex = 4;
            this.mnuDelete.Key = "mnuDelete";
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Shortcut = System.Windows.Forms.Shortcut.Del;
            this.mnuDelete.Text = "<Delete>";
            // 
            // mnuDeleteAll
            // 
            this.mnuDeleteAll.Key = "mnuDeleteAll";
            this.mnuDeleteAll.Name = "mnuDeleteAll";
            this.mnuDeleteAll.Text = "<DeleteAll>";
            // 
            // mnuEdit
            // 
            this.mnuEdit.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.mnuDeleteAll1,
            this.Separator4,
            this.mnuSelectAll1});
            this.mnuEdit.Key = "mnuEdit";
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Text = "<Edit>";
            // 
            // mnuDeleteAll1
            // 
            this.mnuDeleteAll1.Key = "mnuDeleteAll";
            this.mnuDeleteAll1.Name = "mnuDeleteAll1";
            // 
            // Separator4
            // 
            this.Separator4.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator4.Key = "Separator";
            this.Separator4.Name = "Separator4";
            // 
            // mnuSelectAll1
            // 
            this.mnuSelectAll1.Key = "mnuSelectAll";
            this.mnuSelectAll1.Name = "mnuSelectAll1";
            // 
            // mnuExportScenario
            // 
            this.mnuExportScenario.ImageIndex = 8;
            this.mnuExportScenario.Key = "mnuExportScenario";
            this.mnuExportScenario.Name = "mnuExportScenario";
            this.mnuExportScenario.Text = "<Export Scenario>";
            this.mnuExportScenario.Visible = Janus.Windows.UI.InheritableBoolean.False;
            // 
            // mnuFile
            // 
            this.mnuFile.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.mnuImportScenario3,
            this.mnuExportScenario2,
            this.Separator1,
            this.mnuClose1});
            this.mnuFile.Key = "mnuFile";
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Text = "<File>";
            // 
            // mnuImportScenario3
            // 
            this.mnuImportScenario3.Key = "mnuImportScenario";
            this.mnuImportScenario3.Name = "mnuImportScenario3";
            // 
            // mnuExportScenario2
            // 
            this.mnuExportScenario2.Key = "mnuExportScenario";
            this.mnuExportScenario2.Name = "mnuExportScenario2";
            // 
            // Separator1
            // 
            this.Separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator1.Key = "Separator";
            this.Separator1.Name = "Separator1";
            // 
            // mnuClose1
            // 
            this.mnuClose1.Key = "mnuClose";
            this.mnuClose1.Name = "mnuClose1";
            // 
            // mnuImportScenario
            // 
            this.mnuImportScenario.ImageIndex = 2;
            this.mnuImportScenario.Key = "mnuImportScenario";
            this.mnuImportScenario.Name = "mnuImportScenario";
            this.mnuImportScenario.Text = "<ImportScenario>";
            // 
            // mnuOpen
            // 
            this.mnuOpen.ImageIndex = 6;
            this.mnuOpen.Key = "mnuOpen";
            this.mnuOpen.Name = "mnuOpen";
            this.mnuOpen.Text = "<Open>";
            // 
            // mnuRenameScenario
            // 
            this.mnuRenameScenario.ImageIndex = 5;
            this.mnuRenameScenario.Key = "mnuRenameScenario";
            this.mnuRenameScenario.Name = "mnuRenameScenario";
            this.mnuRenameScenario.Text = "<RenameScenario>";
            // 
            // mnuScenario
            // 
            this.mnuScenario.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.mnuOpen1,
            this.Separator2,
            this.mnuCopyScenario1,
            this.mnuRenameScenario1,
            this.mnuDelete3});
            this.mnuScenario.Key = "mnuScenario";
            this.mnuScenario.Name = "mnuScenario";
            this.mnuScenario.Text = "<&Scenario>";
            // 
            // mnuOpen1
            // 
            this.mnuOpen1.Key = "mnuOpen";
            this.mnuOpen1.Name = "mnuOpen1";
            // 
            // Separator2
            // 
            this.Separator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator2.Key = "Separator";
            this.Separator2.Name = "Separator2";
            // 
            // mnuCopyScenario1
            // 
            this.mnuCopyScenario1.Key = "mnuCopyScenario";
            this.mnuCopyScenario1.Name = "mnuCopyScenario1";
            // 
            // mnuRenameScenario1
            // 
            this.mnuRenameScenario1.Key = "mnuRenameScenario";
            this.mnuRenameScenario1.Name = "mnuRenameScenario1";
            // 
            // mnuDelete3
            // 
            this.mnuDelete3.Key = "mnuDelete";
            this.mnuDelete3.Name = "mnuDelete3";
            // 
            // mnuSelectAll
            // 
            this.mnuSelectAll.Key = "mnuSelectAll";
            this.mnuSelectAll.Name = "mnuSelectAll";
            this.mnuSelectAll.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
            this.mnuSelectAll.Text = "<SelectAll>";
            // 
            // mnuClose
            // 
            this.mnuClose.ImageIndex = 9;
            this.mnuClose.Key = "mnuClose";
            this.mnuClose.Name = "mnuClose";
            this.mnuClose.Text = "<Close>";
            // 
            // cmOpen
            // 
            this.cmOpen.CommandManager = this.uiCmdMgr;
            this.cmOpen.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.mnuOpen3,
            this.Separator7,
            this.mnuCopyScenario3,
            this.mnuRenameScenario3,
            this.mnuDelete2,
            this.Separator6,
            this.mnuSelectAll2});
            this.cmOpen.Key = "cmOpen";
            // 
            // mnuOpen3
            // 
            this.mnuOpen3.DefaultItem = Janus.Windows.UI.InheritableBoolean.True;
            this.mnuOpen3.Key = "mnuOpen";
            this.mnuOpen3.Name = "mnuOpen3";
            // 
            // Separator7
            // 
            this.Separator7.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator7.Key = "Separator";
            this.Separator7.Name = "Separator7";
            // 
            // mnuCopyScenario3
            // 
            this.mnuCopyScenario3.Key = "mnuCopyScenario";
            this.mnuCopyScenario3.Name = "mnuCopyScenario3";
            // 
            // mnuRenameScenario3
            // 
            this.mnuRenameScenario3.Key = "mnuRenameScenario";
            this.mnuRenameScenario3.Name = "mnuRenameScenario3";
            // 
            // mnuDelete2
            // 
            this.mnuDelete2.Key = "mnuDelete";
            this.mnuDelete2.Name = "mnuDelete2";
            // 
            // Separator6
            // 
            this.Separator6.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator6.Key = "Separator";
            this.Separator6.Name = "Separator6";
            // 
            // mnuSelectAll2
            // 
            this.mnuSelectAll2.Key = "mnuSelectAll";
            this.mnuSelectAll2.Name = "mnuSelectAll2";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCmdMgr;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 0);
            this.LeftRebar1.TabIndex = 0;
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCmdMgr;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(0, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 0);
            this.RightRebar1.TabIndex = 0;
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.jcbMenu,
            this.jcbScenarioToolBar});
            this.TopRebar1.CommandManager = this.uiCmdMgr;
            this.TopRebar1.Controls.Add(this.jcbMenu);
            this.TopRebar1.Controls.Add(this.jcbScenarioToolBar);
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(742, 50);
            this.TopRebar1.TabIndex = 22;
            // 
            // frmOpenScenario
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(742, 536);
            this.Controls.Add(this.TopRebar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(350, 250);
            this.Name = "frmOpenScenario";
            this.Text = "<ScenarioDesigner.OpenScenario.Title>";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmOpenScenario_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmOpenScenario_DragEnter);
            this.Load += new System.EventHandler(this.frmOpenScenario_Load);
            this.Controls.SetChildIndex(this.TopRebar1, 0);
            this.Controls.SetChildIndex(this.uiBackground, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).EndInit();
            this.uiBackground.ResumeLayout(false);
            this.uiBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCmdMgr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jcbMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jcbScenarioToolBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.TopRebar1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private ImageList ilScenario;
        private Janus.Windows.UI.CommandBars.UICommandManager uiCmdMgr;
        private Janus.Windows.UI.CommandBars.UICommand mnuDelete;
        private Janus.Windows.UI.CommandBars.UICommand mnuDeleteAll;
        private Janus.Windows.UI.CommandBars.UICommandBar jcbMenu;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        /// <summary>
        /// Context menu shown by a right click on the list; its open entry is marked as the default
        /// item.
        /// </summary>
        private Janus.Windows.UI.CommandBars.UIContextMenu cmOpen;
        private Janus.Windows.UI.CommandBars.UICommand mnuDelete2;
        private Janus.Windows.UI.CommandBars.UICommand mnuFile;
        private Janus.Windows.UI.CommandBars.UICommand mnuFile1;
        private Janus.Windows.UI.CommandBars.UICommand mnuSelectAll;
        private Janus.Windows.UI.CommandBars.UICommand mnuEdit;
        private Janus.Windows.UI.CommandBars.UICommand mnuEdit1;
        private Janus.Windows.UI.CommandBars.UICommand mnuSelectAll1;
        private Label lblItemsCount;
        private UICommandBar jcbScenarioToolBar;
        private UICommand mnuScenario;
        private UICommand mnuScenario1;
        private UICommand mnuRenameScenario;
        private UICommand mnuCopyScenario;
        private UICommand mnuImportScenario;
        private UICommand mnuRenameScenario1;
        private UICommand mnuDelete3;
        private UICommand Separator2;
        private UICommand mnuCopyScenario1;
        private UICommand mnuRenameScenario2;
        private UICommand mnuDelete4;
        private UICommand mnuCopyScenario2;
        private UICommand mnuImportScenario2;
        private UICommand mnuImportScenario3;
        private UICommand mnuRenameScenario3;
        private UICommand mnuCopyScenario3;
        private UICommand Separator4;
        private UICommand mnuDeleteAll1;
        private UICommand mnuOpen;
        private UICommand mnuOpen1;
        private UICommand mnuOpen2;
        private UICommand Separator5;
        private UICommand mnuOpen3;
        private UICommand Separator6;
        private UICommand mnuSelectAll2;
        private UICommand mnuCancelAction;
        private UIRebar BottomRebar1;
        private UIRebar LeftRebar1;
        private UIRebar RightRebar1;
        private UICommand mnuExportScenario1;
        private UICommand mnuExportScenario;
        /// <summary>
        /// Main list; each row's Name and Tag both hold the scenario file path.
        /// </summary>
        private System.Windows.Forms.ListView lvScenarioFiles;
        private UICommand Separator7;
        private UICommand Separator1;
        private UICommand mnuClose1;
        private UICommand mnuClose;
        private UICommand mnuExportScenario2;
    }
}
