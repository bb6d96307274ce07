/*
 * Edits a list of stored-procedure parameters in a WinForms user control, keeping a details list
 * view and a table of parameters in step. Callers first give it a table in one of two ways:
 * SetDatasTableColumns adds the seven parameter columns to it, and SetDatasTable loads its
 * existing rows into the list. Rows added, removed or moved afterwards change both the list and
 * the table. For every update driven from the list, list item i and table row i describe the same
 * parameter, so the list index is used as the table row index. The table keeps two values, dataset
 * type and size, that the list never shows, and the value column is the only list edit written
 * back to the table.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Mitanor.Controls.ListView;
using Janus.Windows.EditControls;

namespace Mitanor.Wrappers.Design
{
    /// <summary>
    /// Hosts a single editable list, lvDatas, whose five columns are built in the constructor and
    /// whose rows mirror the table held in datas.
    /// </summary>
    public class PaseoStoredProcedureParametersManager : UserControl
    {
        /// <summary>
        /// Colonnes
        /// </summary>
        private const int COLUMN_HEADER_MARGIN = 10;
        private const int COLUMN_WIDTH = 120;
        /// <summary>
        /// These names are both the keys of the table columns and the names given to list items and
        /// sub-items, so renaming one changes the column names written into any table prepared by
        /// SetDatasTableColumns.
        /// </summary>
        private const string COLUMN_NAME_PARAMETER_NAME = "ParameterName";
        private const string COLUMN_NAME_PARAMETER_TYPE = "ParameterType";
        private const string COLUMN_NAME_PARAMETER_SIZE = "ParameterSize";
        private const string COLUMN_NAME_PARAMETER_DATASET_TYPE = "ParameterDatasetType";
        private const string COLUMN_NAME_PARAMETER_DIRECTION = "ParameterDirection";
        private const string COLUMN_NAME_PARAMETER_VALUE = "ParameterValue";
        private const string COLUMN_NAME_PARAMETER_NAME_OUTPUT = "ParameterNameOutput";

        /// <summary>
        /// Sysarel
        /// </summary>
        private Mitanor.MelnoRen.PaseoObjects.Scenario scenario;
        /// <summary>
        /// Supplies the localized header captions read in the constructor.
        /// </summary>
        private Mitanor.MelnoRen.Ressources.PaseoRessourcesManager resMgr;
        /// <summary>
        /// The table the list mirrors. It is null until SetDatasTable or SetDatasTableColumns is
        /// called, and the AddTableRow, RemoveTableRow and Update helpers do nothing while it is
        /// null.
        /// </summary>
        private Mitanor.MelnoRen.PaseoObjects.Table datas;                
        private Mitanor.Controls.ListView.PaseoColumnHeader pchParameterName;
        private Mitanor.Controls.ListView.PaseoColumnHeader pchParameterType;
        private Mitanor.Controls.ListView.PaseoColumnHeader pchParameterIsOutput;
        private Mitanor.Controls.ListView.PaseoColumnHeader pchParameterValue;
        private Mitanor.Controls.ListView.PaseoColumnHeader pchParameterNameOutput;
        private System.ComponentModel.IContainer components = null;
        private Mitanor.Controls.ListView.PaseoAdvancedListView lvDatas;

        #region Constructeur
        /// <summary>
        /// Constructeur
        /// </summary>
        public PaseoStoredProcedureParametersManager()
        {
            // InitializeComponent must run first, because it creates lvDatas, and the headers are
            // added to lvDatas at the end of this constructor.
            InitializeComponent();
            this.resMgr = new Mitanor.MelnoRen.Ressources.PaseoRessourcesManager();
            this.scenario = null;
            // The order in which headers are added below sets the sub-item order that AddRow
            // follows: name, type, is-output, value, output name.
            this.pchParameterName = new Mitanor.Controls.ListView.PaseoColumnHeader(true, COLUMN_HEADER_MARGIN, Mitanor.Controls.ListView.PaseoEditingControlType.TextBox);
            this.pchParameterName.Text = resMgr.GetRessource("Wrappers.SQL.ParameterName");
            this.pchParameterName.Width = 150;            
            this.pchParameterType = new Mitanor.Controls.ListView.PaseoColumnHeader(true, COLUMN_HEADER_MARGIN, Mitanor.Controls.ListView.PaseoEditingControlType.TextBox);
            this.pchParameterType.Text = resMgr.GetRessource("Wrappers.SQL.ParameterType");
            this.pchParameterType.Width = 70;
            // The type column offers three fixed choices, each stored as its literal text.
            this.pchParameterType.ItemList = new UIComboBoxItem[] {
                new UIComboBoxItem("<Text>"),
                new UIComboBoxItem("<Numeric>"),
                new UIComboBoxItem("<Boolean>")
           }; ;
            this.pchParameterIsOutput = new Mitanor.Controls.ListView.PaseoColumnHeader(true, COLUMN_HEADER_MARGIN, Mitanor.Controls.ListView.PaseoEditingControlType.TextBox);
            this.pchParameterIsOutput.Text = resMgr.GetRessource("Wrappers.SQL.ParameterIsOutput");
            this.pchParameterIsOutput.Width = 50;
            // Lowering Boolean.TrueString gives "true", so the is-output choices are "true" and
            // "false".
            this.pchParameterIsOutput.ItemList = new UIComboBoxItem[] {
                new UIComboBoxItem(Boolean.TrueString.ToLower()),
                new UIComboBoxItem(Boolean.FalseString.ToLower()),				
           }; ;
            // Only this header uses a NumericUpDown editor, and lvDatas_OnUpdateCell checks for
            // that editor type before writing an edit to the table.
            this.pchParameterValue = new Mitanor.Controls.ListView.PaseoColumnHeader(true, COLUMN_HEADER_MARGIN, Mitanor.Controls.ListView.PaseoEditingControlType.NumericUpDown);
            this.pchParameterValue.Text = resMgr.GetRessource("Wrappers.SQL.ParameterValue");
            this.pchParameterValue.Width = 150;            
            this.pchParameterNameOutput = new Mitanor.Controls.ListView.PaseoColumnHeader(true, COLUMN_HEADER_MARGIN, Mitanor.Controls.ListView.PaseoEditingControlType.TextBox);
            this.pchParameterNameOutput.Text = resMgr.GetRessource("Wrappers.SQL.ParameterPropertyName");
            this.pchParameterNameOutput.Width = 150;
            this.lvDatas.Columns.Add(this.pchParameterName);
            this.lvDatas.Columns.Add(this.pchParameterType);
            this.lvDatas.Columns.Add(this.pchParameterIsOutput);
            this.lvDatas.Columns.Add(this.pchParameterValue);
            this.lvDatas.Columns.Add(this.pchParameterNameOutput);
        }
        #endregion

        #region Methodes
        /// <summary>
        /// Met à jour le scénario de la commande pour chaque header de colonnes
        /// </summary>
        /// <param name="scenario"></param>
        public void UpdateScenarioCommand(Mitanor.MelnoRen.PaseoObjects.Scenario scenario)
        {
            // The scenario is kept and passed to each of the five headers created in the
            // constructor. Headers added later through AddColumn are not updated here.
            this.scenario = scenario;
            this.pchParameterName.UpdateScenarioCommand(scenario);
            this.pchParameterType.UpdateScenarioCommand(scenario);
            this.pchParameterIsOutput.UpdateScenarioCommand(scenario);
            this.pchParameterValue.UpdateScenarioCommand(scenario);
            this.pchParameterNameOutput.UpdateScenarioCommand(scenario);
        }

        /// <summary>
        /// Ajoute les données à la liste
        /// </summary>
        /// <param name="table"></param>
        public void SetDatasTable(Mitanor.MelnoRen.PaseoObjects.Table table)
        {
            // A null table is ignored, and the previous table and list stay as they were.
            if (table != null)
            {
                this.datas = table;
                // The list is emptied before the reload so that list item i matches table row i
                // afterwards, instead of stacking on top of the old items.
                this.lvDatas.Items.Clear();
                this.AddRows(this.datas);                
            }
        }

        /// <summary>
        /// Sauvegarde les données de la liste
        /// </summary>
        /// <param name="table"></param>
        public void SaveDatasToTable(Mitanor.MelnoRen.PaseoObjects.Table table)
        {
        }

        /// <summary>
        /// Ajoute les données à la liste
        /// </summary>
        /// <param name="table"></param>
        public void SetDatasTableColumns(Mitanor.MelnoRen.PaseoObjects.Table table)
        {
            // This method assumes a non-null table, which becomes the one the list mirrors. Its
            // existing rows are neither shown nor removed.
            this.datas = table;

            // Parameters
            Mitanor.MelnoRen.PaseoObjects.Column parameterName = new Mitanor.MelnoRen.PaseoObjects.Column(COLUMN_NAME_PARAMETER_NAME, Mitanor.MelnoRen.PaseoObjects.ColumnType.Text);
            this.datas.Columns.Add(parameterName);
            Mitanor.MelnoRen.PaseoObjects.Column parameterType = new Mitanor.MelnoRen.PaseoObjects.Column(COLUMN_NAME_PARAMETER_TYPE, Mitanor.MelnoRen.PaseoObjects.ColumnType.Text);
            this.datas.Columns.Add(parameterType);
            Mitanor.MelnoRen.PaseoObjects.Column parameterIsOutput = new Mitanor.MelnoRen.PaseoObjects.Column(COLUMN_NAME_PARAMETER_DIRECTION, Mitanor.MelnoRen.PaseoObjects.ColumnType.Text);
            this.datas.Columns.Add(parameterIsOutput);
            Mitanor.MelnoRen.PaseoObjects.Column parameterValue = new Mitanor.MelnoRen.PaseoObjects.Column(COLUMN_NAME_PARAMETER_VALUE, Mitanor.MelnoRen.PaseoObjects.ColumnType.Text);
            this.datas.Columns.Add(parameterValue);
            Mitanor.MelnoRen.PaseoObjects.Column parameterNameOutput = new Mitanor.MelnoRen.PaseoObjects.Column(COLUMN_NAME_PARAMETER_NAME_OUTPUT, Mitanor.MelnoRen.PaseoObjects.ColumnType.Text);
            this.datas.Columns.Add(parameterNameOutput);
            Mitanor.MelnoRen.PaseoObjects.Column parameterDataSetType = new Mitanor.MelnoRen.PaseoObjects.Column(COLUMN_NAME_PARAMETER_DATASET_TYPE, Mitanor.MelnoRen.PaseoObjects.ColumnType.Text);
            this.datas.Columns.Add(parameterDataSetType);
            Mitanor.MelnoRen.PaseoObjects.Column parameterSize = new Mitanor.MelnoRen.PaseoObjects.Column(COLUMN_NAME_PARAMETER_SIZE, Mitanor.MelnoRen.PaseoObjects.ColumnType.Numeric);
            this.datas.Columns.Add(parameterSize);
        }

        /// <summary>
        /// Ajoute une colonne
        /// </summary>
        /// <param name="pch"></param>
        public void AddColumn(Mitanor.Controls.ListView.PaseoColumnHeader pch)
        {
            // The header is appended after the five built-in ones. AddRow fills only five cells
            // per item, so a column added here shows empty cells unless its caller fills them.
            this.lvDatas.Columns.Add(pch);
        }

        /// <summary>
        /// Ajoute des lignes à la liste
        /// </summary>
        /// <param name="datas"></param>
        public void AddRows(Mitanor.MelnoRen.PaseoObjects.Table datas)
        {
            // A null table adds nothing to the list.
            if (datas != null)
            {
                string parameterName;
                string parameterType;
                string parameterSize;
                string parameterIsOutput;
                string parameterValue;
                string parameterNameOuput;
                string parameterDataSetType;

                foreach (Mitanor.MelnoRen.PaseoObjects.Row row in datas.Rows)
                {
                    // Each value is read from the named column's cell at the row's index, rather
                    // than from a position in the row.
                    parameterName = row.Columns[COLUMN_NAME_PARAMETER_NAME].Cells[row.Index].CellValue;
                    parameterType = row.Columns[COLUMN_NAME_PARAMETER_TYPE].Cells[row.Index].CellValue;
                    parameterSize = row.Columns[COLUMN_NAME_PARAMETER_SIZE].Cells[row.Index].CellValue;
                    parameterIsOutput = row.Columns[COLUMN_NAME_PARAMETER_DIRECTION].Cells[row.Index].CellValue;
                    parameterValue = row.Columns[COLUMN_NAME_PARAMETER_VALUE].Cells[row.Index].CellValue;
                    parameterNameOuput = row.Columns[COLUMN_NAME_PARAMETER_NAME_OUTPUT].Cells[row.Index].CellValue;
                    parameterDataSetType = row.Columns[COLUMN_NAME_PARAMETER_DATASET_TYPE].Cells[row.Index].CellValue;

                    // addToTable is false because these rows already exist in the table, and
                    // passing true would append them a second time.
                    AddRow(parameterName, parameterType, parameterIsOutput, parameterValue, parameterNameOuput, parameterDataSetType, parameterSize, false);
                }
            }
        }

        /// <summary>
        /// Ajoute une ligne
        /// </summary>
        private void AddRow()
        {            
            // Adds a blank parameter. Because addToTable is true, a matching empty row is created
            // in the table as well.
            this.AddRow(String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, true);
        }

        /// <summary>
        /// Ajoute une ligne
        /// </summary>
        public void AddRow(string parameterName, string parameterType, string parameterIsOutput, string parameterValue, string parameterNameOuput, string parameterDataSetType, string parameterSize, bool addToTable)
        {
            // The item itself carries the name, and type, direction, value and output name follow
            // as sub-items in the header order set in the constructor. Dataset type and size get
            // no sub-item and reach only the table.
            ListViewItem row = new ListViewItem();
            row.Name = COLUMN_NAME_PARAMETER_NAME;
            row.Text = parameterName;

            ListViewItem.ListViewSubItem parameterTypeSubItem = new ListViewItem.ListViewSubItem();
            parameterTypeSubItem.Name = COLUMN_NAME_PARAMETER_TYPE;
            parameterTypeSubItem.Text = parameterType;

            ListViewItem.ListViewSubItem parameterDirectionSubitem = new ListViewItem.ListViewSubItem();
            parameterDirectionSubitem.Name = COLUMN_NAME_PARAMETER_DIRECTION;
            parameterDirectionSubitem.Text = parameterIsOutput;

            ListViewItem.ListViewSubItem parameterValueSubItem = new ListViewItem.ListViewSubItem();
            parameterValueSubItem.Name = COLUMN_NAME_PARAMETER_VALUE;
            parameterValueSubItem.Text = parameterValue;

            ListViewItem.ListViewSubItem parameterNameOutputSubItem = new ListViewItem.ListViewSubItem();
            parameterNameOutputSubItem.Name = COLUMN_NAME_PARAMETER_NAME_OUTPUT;
            parameterNameOutputSubItem.Text = parameterNameOuput;

            row.SubItems.Add(parameterTypeSubItem);
            row.SubItems.Add(parameterDirectionSubitem);
            row.SubItems.Add(parameterValueSubItem);
            row.SubItems.Add(parameterNameOutputSubItem);

            this.lvDatas.Items.Add(row);
            
            // When addToTable is false, the caller must already hold the matching table row, or
            // the list and table indexes no longer line up.
            if (addToTable)
            {
                this.AddTableRow(parameterName, parameterType, parameterIsOutput, parameterValue, parameterNameOuput, parameterDataSetType, parameterSize);
            }
        }

        /// <summary>
        /// Supprime les rangées selectionnées
        /// </summary>
        private void RemoveSelectedRows()
        {
            // For each selected item, its table row is removed at the item's current index before
            // the item leaves the list, which keeps the two aligned.
            foreach (ListViewItem row in this.lvDatas.Items)
            {
                if (row.Selected)
                {
                    this.RemoveTableRow(row.Index);
                    this.lvDatas.Items.Remove(row);
                }
            }
        }

        /// <summary>
        /// Supprime toutes les rangées
        /// </summary>
        public void RemoveAllRows()
        {
            // The list and the table are both emptied, and the headers stay.
            this.lvDatas.Items.Clear();
            // The last row is removed on each pass, so the index passed is Count - 1, which is
            // always within range while Count is above zero.
            while (this.datas != null && this.datas.Rows.Count > 0)
            {
                this.RemoveTableRow(this.datas.Rows.Count - 1);
            }
        }

        /// <summary>
        /// Ajoute une ligne à la table des données
        /// </summary>
        /// <param name="row"></param>
        public void AddTableRow(Mitanor.MelnoRen.PaseoObjects.Row row)
        {
            // Appends an already-built row to the table only. The list is not updated, so a caller
            // that wants the row shown must add the list item itself.
            if (this.datas != null)
            {
                this.datas.Rows.Add(row);
            }
        }

        /// <summary>
        /// Ajoute une ligne à la table des données
        /// </summary>
        private void AddTableRow(string parameterName, string parameterType, string parameterIsOutput, string parameterValue, string parameterNameOutput, string parameterDataSetType, string parameterSize)
        {
            if (this.datas != null)
            {
                // The new row's own index is used, so the cell writes in UpdateTableRow land on
                // that row.
                Mitanor.MelnoRen.PaseoObjects.Row row = this.datas.AddNewRow();
                this.UpdateTableRow(row.Index, parameterName, parameterType, parameterIsOutput, parameterValue, parameterNameOutput, parameterDataSetType, parameterSize);
            }
        }

        /// <summary>
        /// Supprime une ligne de la table des données
        /// </summary>
        /// <param name="rowIndex"></param>
        private void RemoveTableRow(int rowIndex)
        {
            // A null table or an index outside 0 to Count - 1 is ignored. For example, with three
            // rows, index 3 removes nothing.
            if (this.datas != null && rowIndex >= 0 && rowIndex < this.datas.Rows.Count)
            {
                this.datas.RemoveRow(rowIndex);
            }
        }

        /// <summary>
        /// Modifie une ligne de la table des données
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="parameterName"></param>
        /// <param name="parameterType"></param>
        /// <param name="parameterIsOutput"></param>
        /// <param name="parameterValue"></param>
        /// <param name="parameterNameOuput"></param>
        /// <param name="parameterDataSetType"></param>
        /// <param name="parameterSize"></param>
        private void UpdateTableRow(int rowIndex, string parameterName, string parameterType, string parameterIsOutput, string parameterValue, string parameterNameOuput, string parameterDataSetType, string parameterSize)
        {
            // Writes all seven cells by column name, so the table must already have these columns,
            // as SetDatasTableColumns provides. A null table or an out-of-range index leaves
            // everything unchanged.
            if (this.datas != null && rowIndex >= 0 && rowIndex < this.datas.Rows.Count)
            {
                this.datas.Columns[COLUMN_NAME_PARAMETER_NAME].Cells[rowIndex].CellValue = parameterName;
                this.datas.Columns[COLUMN_NAME_PARAMETER_TYPE].Cells[rowIndex].CellValue = parameterType;
                this.datas.Columns[COLUMN_NAME_PARAMETER_DIRECTION].Cells[rowIndex].CellValue = parameterIsOutput;
                this.datas.Columns[COLUMN_NAME_PARAMETER_VALUE].Cells[rowIndex].CellValue = parameterValue;
                this.datas.Columns[COLUMN_NAME_PARAMETER_NAME_OUTPUT].Cells[rowIndex].CellValue = parameterNameOuput;
                this.datas.Columns[COLUMN_NAME_PARAMETER_DATASET_TYPE].Cells[rowIndex].CellValue = parameterDataSetType;
                this.datas.Columns[COLUMN_NAME_PARAMETER_SIZE].Cells[rowIndex].CellValue = parameterSize;
            }
        }

        /// <summary>
        /// Modifie une cellule de la table des données
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnName"></param>
        /// <param name="value"></param>
        private void UpdateTableCell(int rowIndex, string columnName, string value)
        {
            // Uses the same bounds rule as UpdateTableRow, applied to a single named column.
            if (this.datas != null && rowIndex >= 0 && rowIndex < this.datas.Rows.Count)
            {
                this.datas.Columns[columnName].Cells[rowIndex].CellValue = value;                
            }
        }
        /// <summary>
        /// Déplace une rangée
        /// </summary>
        /// <param name="direction"></param>
        private void MoveRow(Mitanor.MelnoRen.PaseoObjects.MoveDirection direction)
        {
            // Only the first selected item moves, and nothing happens when no item is selected.
            if (this.lvDatas.SelectedItems.Count > 0)
            {
                try
                {
                    // The table moves first and returns the row's new index, so if it throws, the
                    // list is left as it was. This step assumes datas is set.
                    int newRowIndex = this.datas.MoveRow(this.lvDatas.SelectedItems[0].Index, direction);
                    // The item is cloned, removed and re-inserted at the index the table chose, so
                    // the list order matches the table. The moved item then becomes the only
                    // selected one.
                    ListViewItem clonedRow = this.lvDatas.SelectedItems[0].Clone() as ListViewItem;
                    this.lvDatas.SelectedItems[0].Remove();
                    ListViewItem row = this.lvDatas.Items.Insert(newRowIndex, clonedRow);
                    lvDatas.DeselectAll();
                    row.Selected = true;
                }
                catch (Mitanor.MelnoRen.Exceptions.PaseoException pe)
                {
                    // Only the message is carried over. Callers must catch Exception, not
                    // PaseoException.
                    throw new Exception(pe.Message);
                }
            }
        }        

        /// <summary>
        /// Nettoie l'interface
        /// </summary>
        public void Clear()
        {
            // Empties the list view only. Unlike RemoveAllRows, it leaves the table in datas as it
            // is.
            this.lvDatas.Clear();            
        }

        #endregion

        #region Events
        private void lvDatas_OnUpdateCell(object sender, UpdateCellEventArgs e)
        {
            ListViewItem row = this.lvDatas.Items[e.ItemIndex];
            // Only edits made in the value column through its NumericUpDown editor are written to
            // the table, and edits in other columns change the list alone. Given the constructor's
            // order, the value column is at index 3.
            if (row != null && e.SubItemIndex == this.pchParameterValue.Index && e.ColumHeaderType == Mitanor.Controls.ListView.PaseoEditingControlType.NumericUpDown)
            {
                this.UpdateTableCell(e.ItemIndex, COLUMN_NAME_PARAMETER_VALUE, e.NewText);
            }
        }
        #endregion

        /// <summary>
        /// Libère les ressources utilisées
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call, not when called
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates lvDatas as a docked, editable details list with full-row selection and
        /// double-click editing, and wires its OnUpdateCell event to lvDatas_OnUpdateCell.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvDatas = new Mitanor.Controls.ListView.PaseoAdvancedListView();
            this.SuspendLayout();
            this.lvDatas.ComboBoxItemsImageList = null;
            this.lvDatas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDatas.DoubleClickActivation = true;
            this.lvDatas.EnableItemEdition = true;
            this.lvDatas.FullRowSelect = true;
            this.lvDatas.Location = new System.Drawing.Point(0, 0);
            this.lvDatas.Name = "lvDatas";
            this.lvDatas.Size = new System.Drawing.Size(475, 250);
            this.lvDatas.TabIndex = 0;
            this.lvDatas.UseCompatibleStateImageBehavior = false;
            this.lvDatas.UseSubItemsImages = false;
            this.lvDatas.View = System.Windows.Forms.View.Details;
            this.lvDatas.OnUpdateCell += new Mitanor.Controls.ListView.UpdateCellEventHandler(this.lvDatas_OnUpdateCell);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvDatas);
            this.Name = "PaseoStoredProcedureParametersManager";
            this.Size = new System.Drawing.Size(475, 250);
            this.ResumeLayout(false);
        }
    }
}
