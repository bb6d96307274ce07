/*
 * Edits the settings of a step that reads report documents: the document path, a refresh flag,
 * login, password, security domain, an offline flag, an optional selection of inner reports, and a
 * table of variables. SetProperties fills the controls from the stored property collection,
 * turning stored values into display form with FormulaConvertor ToFormula, and UpdateProperties
 * writes them back in ToGuid form, replacing the variables table in the scenario. The inner report
 * list is filled by DoLoadInnerReports, from the button or from OnShown, which validates, saves
 * the properties and asks the task supplied by GetBusinessObjectsTask for the reports. Each list
 * item's Tag is its 1-based load position, and the saved selection is a ";"-joined list of these
 * tags. The checkReportSelection flag is shared between LoadInnerReports and CheckEntries, and the
 * state field is shared by the load, save and error paths.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

using Mitanor.MelnoRen;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Exceptions;

using Mitanor.Controls.CommonForms;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.Controls.PaseoUserControls;
using Mitanor.Controls.EditBox;
using Mitanor.Controls.Buttons;
using Mitanor.Controls.ListView;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.Wrappers.Runtime;
using busobj;

namespace Mitanor.Wrappers.Design
{
    public partial class frmBusinessObjectsBase : frmNewWrapperBase
    {
        protected bool checkReportSelection;// Indique s'il faut vérifier le contenu du control cbxReportPages dans la méthode CheckEntries.
        public const string WRAPPER_ID = "00000000-0000-0000-0000-000000000000";

		// construction
		public frmBusinessObjectsBase()
		{
			componentID = new Guid(WRAPPER_ID);
			// The minimum is taken from the size the form has before InitializeComponent runs, so
			// the designer's ClientSize is not part of it.
			MinimumSize = this.Size;
			InitializeComponent();
			// Must follow InitializeComponent because it uses lvReports, txtDocument, tvNavigation
			// and pgVariables, which InitializeComponent creates.
			InitializeContols();
            RegisterICommandUser(new ICommandUser[] { txtDocument, txtLogin, txtPassword, txtDomain });
            // Starts true so CheckEntries enforces the report-selection rule; LoadInnerReports
            // clears it only while it runs.
            checkReportSelection = true;
            // A new step starts Created until saved properties are loaded or the step is saved.
            state = TaskState.Created;
        }

        #region Méthodes
        /// <summary>
        /// Wraps LoadInnerReports with a wait cursor and a disabled load button; DoEvents lets the
        /// cursor and button change paint before the load blocks the UI thread.
        /// </summary>
        private void DoLoadInnerReports()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                btnLoadReports.Enabled = false;
                LoadInnerReports();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every path, so the button is left enabled after each call.
                btnLoadReports.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Conversion des spécificités des tables
        /// </summary>
        /// <param name="t"></param>
        /// <param name="mode"></param>
        private void ConvertBoVariablesTable(Table t, ConvertMode mode)
        {
            // Rewrites the Expression cell of every row in place using the given mode; callers
            // pass the result of Clone(), ToFormula when a table is loaded for display and ToGuid
            // before it is saved to the scenario.
            string expr;
            foreach (Row row in t.Rows)
            {
                expr = row.GetCellValue("Expression");
                row.SetCellValue("Expression", FormulaConvertor.ConvertTo(expr, scenario, mode));
            }
        }
        /// <summary>
        /// Réalise le formatage des entêtes du PaseoParametersGrid
        /// </summary>
        private void FormatPaseoColumnHeaders()
        {
            // Columns are looked up by name and skipped when absent; this runs at the end of
            // SetProperties, after CurrentTable may have been replaced.
            PaseoColumnHeader ch = (PaseoColumnHeader)(pgVariables.ColumnHeaders["TargetVariableID"]);
            if (ch != null)
            {
                ch.Text = resMgr.GetRessource("Wrappers.BusinessObjects.Invite");
                ch.EditingControlType = PaseoEditingControlType.ComboBox;
            }
            ch = (PaseoColumnHeader)(pgVariables.ColumnHeaders["Expression"]);
            if (ch != null)
            {
                ch.Text = resMgr.GetRessource("Common.Info.Value");
                ch.EditingControlType = PaseoEditingControlType.VariableBox;
            }
        }
        /// <summary>
        /// Creation d'une tache associée à l'outil
        /// </summary>
        /// <returns></returns>
        protected virtual BusinessObjectsBaseTask GetBusinessObjectsTask()
        {
            // Returns null here; a derived form supplies the task. DoExecutionTest checks for
            // null, and LoadInnerReports calls methods on the result.
            return null;
        }

        /// <summary>
        /// Initialisation des contrôles
        /// </summary>
        private void InitializeContols()
        {
            lvReports.ShowItemToolTips = true;
            // The chained assignment sets all three to false, so the list and button stay disabled
            // until the check box is ticked and its CheckedChanged handler enables them.
            lvReports.Enabled = btnLoadReports.Enabled = chkSelectionActivated.Checked = false;
            // Paramétrage de PaseoTextBox pour lui indiquer le chemin (c:\Users\[Username]\Documents ou [Documents (Perso)] s'il existe) où il doit
            // démarrer lors de l'action du bouton "..."

            txtDocument.DialogFilters = new string[] { resMgr.GetRessource("Wrappers.BusinessObjects.DocumentFilter") };
            string startPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string paseoDirectory = Path.Combine(startPath, "My Business Objects Documents");
            if (Directory.Exists(paseoDirectory)) { startPath = paseoDirectory; }
            txtDocument.InitialDirectory = startPath;

            // The Reports and Variables child nodes are added only when a node named
            // "Configuration" exists.
            TreeNode tn = tvNavigation.Nodes["Configuration"];
            if (tn != null)
            {
                TreeNode tnReports = new TreeNode(resMgr.GetRessource("Common.Info.Reports"));
                tnReports.Name = "Reports";
                tn.Nodes.Add(tnReports);
                TreeNode tnVars = new TreeNode(resMgr.GetRessource("Wrappers.BusinessObjects.Invites"));
                tnVars.Name = "Variables";
                tn.Nodes.Add(tnVars);
            }
            // The grid starts with a fresh computing table; SetProperties replaces it when a
            // stored table ID resolves.
            pgVariables.CurrentTable = PublicTableStructure.CreateComputingTable();
        }
        /// <summary>
        /// Récuperation des rapports inner si le rapport a ete déjà alimenté
        /// </summary>
        private void LoadInnerReports()
        {
            // Collects error lines; anything in it at the end is shown in a single message box and
            // the list is emptied.
            List<string> lst = new List<string>();
            try
            {
                lvReports.Items.Clear();//on purge les elements existants;
                // Sorting is off while items are added so item.Index at the Tag step follows load
                // order; ascending sorting is turned back on after the loop.
                lvReports.Sorting = SortOrder.None;//suspension du tri automatique pour ne pas gêner les restes de code
                // With the list just cleared, CheckEntries here checks only the document path.
                checkReportSelection = false;

                string msg = string.Empty;
                bool res = CheckEntries(ref msg);
                if (!res)
                {
                    // Each failed rule adds one line to msg, so splitting on NewLine gives one
                    // error entry per rule.
                    lst.AddRange(msg.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
                }
                else
                {
                    // Saves the current control values into Properties, and the variables table
                    // into the scenario, so the task reads them through SetProperties; this also
                    // marks the step as edited.
                    UpdateProperties();
                    // The using block disposes the task once the reports are read, whether or not
                    // an exception occurs.
                    using (var task = GetBusinessObjectsTask())
                    {
                        task.RegisterLogCollector(this);
                        task.SetProperties(treatmentID, scenario);
                        List<Report> lstReports = task.GetInnerReports();
                        if (lstReports != null)
                        {
                            foreach (Report report in lstReports)
                            {
                                ListViewItem item = new ListViewItem(report.Name);
                                item.SubItems.Add(
                                    string.Format(resMgr.GetRessource("Wrappers.BusinessObjects.NumberOfPagesValue"), report.NumberOfPages));
                                lvReports.Items.Add(item);
                                // Tag is set after Add so Index is known; for example the third
                                // report added gets "3" and keeps it when sorting reorders the
                                // rows by name.
                                item.Tag = Convert.ToString(item.Index + 1);
                            }
                            lvReports.Sorting = SortOrder.Ascending;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                lst.Add(ex.Message);
                // ParametersErrors is kept by SetProperties and UpdateProperties, so this failure
                // is not replaced by Initialized later.
                state = TaskState.ParametersErrors;
            }
            finally
            {
                if (lst.Count > 0)
                {
                    string msg = string.Join(Environment.NewLine, lst.ToArray());
                    MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // No partial list stays on screen after any error.
                    lvReports.Items.Clear();
                }
                // Restored on every path so later validations enforce the selection rule again.
                checkReportSelection = true;
            }
        }
        /// <summary>
        /// Sélection des rapports à exporter
        /// </summary>
        protected void LoadReportSelection()
        {
            //check new wrapper (Edited = true)
            PropertyCollection lstProps = Properties;
            // Runs only for a step whose "Edited" property is "true"; it restores the check box
            // and, when tags are stored, reloads the reports and ticks the matching items.
            if (lstProps != null)
            {
                Property editedProp = lstProps["Edited"];
                if (editedProp != null)
                {
                    // Returns before the try block, so the finally that re-enables the form is not
                    // involved.
                    if (editedProp.Value.ToLower() != "true") { return; }//pas de mauvaise surprise aux utilisateurs
                    try
                    {
                        //check "choix des rapports"
                        Property currProp = lstProps["ReportSelectionActivated"];
                        // Convert.ToBoolean throws on a value that is not a boolean string; the
                        // catch below reports it through ExceptionBox.
                        if (currProp != null) { chkSelectionActivated.Checked = Convert.ToBoolean(currProp.Value); }
                        currProp = lstProps["ReportSelection"];
                        if (currProp != null && chkSelectionActivated.Checked)
                        {
                            string prop = currProp.Value;
                            string[] lstTags = prop.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                            if (lstTags.Length > 0)
                            {
                                // The form is disabled while the reports load; the finally block
                                // re-enables it even when no tags are found or the load fails.
                                this.Enabled = false;
                                Application.DoEvents();
                                // The load calls UpdateProperties, so the stored properties are
                                // rewritten from the controls before the selection is applied.
                                DoLoadInnerReports();
                                if (lvReports.Items.Count > 0)
                                {
                                    // Matching is by load position, not by name: a stored "1;3"
                                    // ticks the items loaded first and third.
                                    foreach (string tag in lstTags)
                                    {
                                        foreach (ListViewItem item in lvReports.Items)
                                        {
                                            if (item.Tag != null && item.Tag.ToString().Equals(tag))
                                            {
                                                item.Checked = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ExceptionBox.Show(new PaseoException(ex));
                    }
                    finally
                    {
                        this.Enabled = true;
                    }
                }
            }
        }
		/// <summary>
		/// Contrôle de la cohérence des valeurs dans le fenêtre associée
		/// </summary>
        protected override bool CheckEntries(ref string msg)
		{
            // Appends one line per failed rule to msg and returns false if any rule fails.
            bool result = true;
            if (string.IsNullOrEmpty(txtDocument.Text))
            {
                msg += txtDocument.Caption + Environment.NewLine;
                result = false;
            }
            // Only applies when the flag is set, selection is on, the list has items and none is
            // ticked; for example five listed reports with none ticked fail, while an empty list
            // passes.
            if (checkReportSelection && chkSelectionActivated.Checked && lvReports.Items.Count > 0 && lvReports.CheckedItems.Count == 0)
            {
                msg += chkSelectionActivated.Text + Environment.NewLine;
                result = false;
            }
            return result;
		}
        
        /// <summary>
        /// Appellée quand on demande la suppression de la fenentre
        /// </summary>
        public override void DeleteSpecificResources()
        {
            base.DeleteSpecificResources();
        }

        // Appellée lorsque l'utilisateur clique sur le menu contextuel "Test éxecution"
        protected override void DoExecutionTest()
        {
            // The task reads Properties as they stand; this method does not call UpdateProperties
            // first.
            localTask = GetBusinessObjectsTask();
            if (localTask != null)
            {
                // Both handlers are attached before Execute, so they are in place when the run
                // finishes; OnTaskFinished resets and disposes the task.
                localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(executionTester_OnTaskFinished);
                localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(OnTaskFinished);
                localTask.RegisterLogCollector(this);
                localTask.SetProperties(treatmentID, scenario);
                // The test runs only if the task reports Initialized after reading its properties;
                // otherwise it is neither executed nor disposed.
                if (localTask.GetState() == TaskState.Initialized) { localTask.Execute(); }
            }
        }

		// Initialisation des champs textuels propres à chaque wrapper
		protected override void InitializeText()
		{
            // The base call comes first so the captions set here replace the placeholder texts
            // from the designer.
            base.InitializeText();
            txtDocument.Caption = resMgr.GetRessource("Wrappers.BusinessObjects.SelectDocumentPath");
            chkRefreshDocument.Text = resMgr.GetRessource("Wrappers.BusinessObjects.RefreshDocument");
            chkSelectionActivated.Text = resMgr.GetRessource("Wrappers.BusinessObjects.SelectReports");
            btnLoadReports.Text = resMgr.GetRessource("Wrappers.BusinessObjects.LoadReports");
            gbxConnection.Text = resMgr.GetRessource("Wrappers.BusinessObjects.Connection");
            txtLogin.Caption = resMgr.GetRessource("ScenarioDesigner.Info.Login");
            txtPassword.Caption = resMgr.GetRessource("ScenarioDesigner.Info.Password");
            txtDomain.Caption = resMgr.GetRessource("Wrappers.BusinessObjects.SecurityDomain");
            chkOffline.Text = resMgr.GetRessource("Wrappers.BusinessObjects.WorkOffline");
            lblVariables.Text = resMgr.GetRessource("Wrappers.BusinessObjects.InviteLabel");
            chReportName.Text = resMgr.GetRessource("Wrappers.BusinessObjects.ReportName");
            // The second column holds the page count written into each item's subitem by
            // LoadInnerReports.
            chReportInfo.Text = resMgr.GetRessource("Wrappers.BusinessObjects.NumberOfPages");
        }

        protected override void OnShown(EventArgs e)
        {
            // Restoring the selection happens after the form is shown, so the report load runs
            // with a visible form and the wait cursor.
            base.OnShown(e);
            //Chargement de la selection des rapports (outputs)
            LoadReportSelection();
        }

	    // Assigne à la fenêtre les valeurs utilisée par le wrapper et le scénario
		public override void SetProperties(Guid treatmentID, Scenario scenario)
		{
            // Runs CorrectProperties and UpdateScenarioCommand before reading the properties back
            // into the controls.
            base.SetProperties(treatmentID, scenario);
            CorrectProperties();
            UpdateScenarioCommand(scenario);
            PropertyCollection lstProps = Properties;
            Property p = lstProps["Edited"];
            // Controls keep their defaults for a step that has never been saved as edited.
            if (p != null && p.Value.ToLower() == "true")
            {
                Property currProp = lstProps["DocumentPath"];
                if (currProp != null)
                {
                    // Each property is read in its own try block, so one bad value is reported and
                    // the rest still load; ToFormula is the reverse of the ToGuid conversion in
                    // UpdateProperties.
                    try { txtDocument.Text = FormulaConvertor.ConvertTo(currProp.Value, this.scenario, ConvertMode.ToFormula); }
                    catch (Exception ex) { ExceptionBox.Show(new PaseoException(ex)); }
                }
                currProp = lstProps["RefreshDocument"];
                if (currProp != null)
                {
                    try { chkRefreshDocument.Checked = Convert.ToBoolean(currProp.Value); }
                    catch (Exception ex) { ExceptionBox.Show(new PaseoException(ex)); }
                }
                currProp = lstProps["Login"];
                if (currProp != null)
                {
                    try { txtLogin.Text = FormulaConvertor.ConvertTo(currProp.Value, this.scenario, ConvertMode.ToFormula); }
                    catch (Exception ex) { ExceptionBox.Show(new PaseoException(ex)); }
                }
                currProp = lstProps["Password"];
                if (currProp != null)
                {
                    try { txtPassword.Text = FormulaConvertor.ConvertTo(currProp.Value, this.scenario, ConvertMode.ToFormula); }
                    catch (Exception ex) { ExceptionBox.Show(new PaseoException(ex)); }
                }
                currProp = lstProps["SecurityDomain"];
                if (currProp != null)
                {
                    try { txtDomain.Text = FormulaConvertor.ConvertTo(currProp.Value, this.scenario, ConvertMode.ToFormula); }
                    catch (Exception ex) { ExceptionBox.Show(new PaseoException(ex)); }
                }
                currProp = lstProps["WorkOffline"];
                if (currProp != null)
                {
                    try { chkOffline.Checked = Convert.ToBoolean(currProp.Value); }
                    catch (Exception ex) { ExceptionBox.Show(new PaseoException(ex)); }
                }

                currProp = lstProps["BoVariablesTableID"];
                if (currProp != null)
                {
                    try { 
                        // A value that is not a valid GUID throws here and is reported by the
                        // catch.
                        Guid tableID = new Guid(currProp.Value); 
                        Table tb = this.scenario.Tables[tableID]; 
                        if(tb != null)
                        {
                            //Adaptation du modèle de table
                            Table boTable = (Table)tb.Clone();
                            ConvertBoVariablesTable(boTable, ConvertMode.ToFormula);
                            // The grid gets the converted copy, so the table held by the scenario
                            // keeps its stored form.
                            pgVariables.CurrentTable = boTable;
                        }
                    }
                    catch (Exception ex) { ExceptionBox.Show(new PaseoException(ex)); }
                }
                // A ParametersErrors state is kept so an earlier failure is not hidden by a later successful
                // load.
                if (state != TaskState.ParametersErrors) { state = TaskState.Initialized; }
            }
            // Runs for both new and edited steps, after the grid table may have been replaced.
            FormatPaseoColumnHeaders();
		}

		// Appellée avant la fermeture de la fenêtre, met à jour les propriétés de la fenêtre
		public override void UpdateProperties()
		{
            PropertyCollection lstProps = Properties;
			if (lstProps != null)
			{
                // ToGuid is the reverse of the ToFormula conversion used in SetProperties.
                string doc = FormulaConvertor.ConvertTo(txtDocument.Text, scenario, ConvertMode.ToGuid);
                PublicProperties.UpdateProperty(lstProps, "DocumentPath", doc, PaseoCustomType.Text, false);
                // bool.ToString gives "True" or "False", which Convert.ToBoolean reads back on
                // load.
                PublicProperties.UpdateProperty(lstProps, "RefreshDocument", chkRefreshDocument.Checked.ToString(), PaseoCustomType.Boolean, false);
                string login = FormulaConvertor.ConvertTo(txtLogin.Text, scenario, ConvertMode.ToGuid);
                PublicProperties.UpdateProperty(lstProps, "Login", login, PaseoCustomType.Text, false);
                string pass = FormulaConvertor.ConvertTo(txtPassword.Text, scenario, ConvertMode.ToGuid);
                PublicProperties.UpdateProperty(lstProps, "Password", pass, PaseoCustomType.Text, false);
                string domain = FormulaConvertor.ConvertTo(txtDomain.Text, scenario, ConvertMode.ToGuid);
                PublicProperties.UpdateProperty(lstProps, "SecurityDomain", domain, PaseoCustomType.Text, false);
                PublicProperties.UpdateProperty(lstProps, "WorkOffline", chkOffline.Checked.ToString(), PaseoCustomType.Boolean, false);
                PublicProperties.UpdateProperty(lstProps, "ReportSelectionActivated", chkSelectionActivated.Checked.ToString(), PaseoCustomType.Boolean, false);
                List<string> reportSelection = new List<string>();
                foreach (ListViewItem item in lvReports.Items)
                {
                    if (item.Checked)
                    {
                        reportSelection.Add(Convert.ToString(item.Tag));
                    }   
                }
                // Ticked items tagged "1" and "3" give "1;3"; no ticked item gives an empty
                // string.
                string lst = string.Join(";", reportSelection.ToArray());
                PublicProperties.UpdateProperty(lstProps, "ReportSelection", lst, PaseoCustomType.Text, false);

                // update variables
                Guid idToDelete = pgVariables.CurrentTable.ID;
                // Removes the entry with the grid table's ID before the converted copy is added,
                // so repeated saves do not add more tables.
                scenario.Tables.RemoveByID(idToDelete); // suppression de la table dans le scenario

                // change l'expression dans le tableau
                Table t = (Table)pgVariables.CurrentTable.Clone();
                ConvertBoVariablesTable(t, ConvertMode.ToGuid);

                scenario.Tables.Add(t);
                // The stored ID is the one of the copy added to the scenario, which SetProperties
                // looks up on the next load.
                PublicProperties.UpdateProperty(lstProps, "BoVariablesTableID", t.ID.ToString(), PaseoCustomType.Text, false);
			}
            // Marks the step as edited so later SetProperties and LoadReportSelection calls
            // restore its values.
            if (lstProps != null && lstProps.ContainsKey("Edited")) { lstProps["Edited"].Value = bool.TrueString.ToLower(); }
            base.UpdateProperties();
            // ParametersErrors set by a report load is kept here as well.
            if (state != TaskState.ParametersErrors) { state = TaskState.Initialized; }
		}

        /// <summary>
        /// Appellée lorsque l'utilisateur veut mettre à jour la liste des rapports inners
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoadReports_Click(object sender, EventArgs e)
        {
            DoLoadInnerReports();
        }

        /// <summary>
        /// Appellée lorsque l'utilisateur veut activer/désactiver la selection des reports à produire
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSelectionActivated_CheckedChanged(object sender, EventArgs e)
        {
            // The list and the load button follow the check box together.
            lvReports.Enabled = btnLoadReports.Enabled = chkSelectionActivated.Checked;
        }

        /// <summary>
        /// Méthode appellée lorsque la tâche est teminée
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTaskFinished(object sender, EventArgs e)
        {
            // Attached only in DoExecutionTest; resets the finished task and disposes it.
            BusinessObjectsBaseTask tk = (BusinessObjectsBaseTask)sender;
            tk.ResetStatus();
            tk.Dispose(); tk = null;
        }
        #endregion
    }
}
