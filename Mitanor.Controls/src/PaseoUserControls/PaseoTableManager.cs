/*
 * Works on its own clone of the tables; the list items' Tags hold the Table and Column objects, so
 * an in-place rename writes straight to the copy. After each change, RefreshManager rebuilds the
 * table list, keeping the selection by reference. FillColumns then lists the selected table's
 * columns, and ControlButtonsState updates the buttons. Events are raised only after the views are
 * rebuilt.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Janus.Windows.UI;

using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;

using Mitanor.Controls.ListView;

namespace Mitanor.Controls.PaseoUserControls
{
	/// <summary>
	/// Edits a copy of the scenario's tables (system tables are not shown): the table list on
	/// the left, the columns of the selected table on the right, both renamed in place. The tool
	/// bar adds and deletes tables and columns. Every change is reported by OnTableChanged,
	/// renames by AfterRenameTable / AfterRenameColumn, and deletions are asked first through
	/// BeforeDeleteTable / BeforeRemoveColumn.
	/// </summary>
	public class PaseoTableManager : UserControl
	{
		/// <summary>
		/// Filled with 1, 2, 3... until the name is free.
		/// </summary>
		private const string NEW_TABLE_NAME = "Table{0}";
		private const string NEW_COLUMN_NAME = "Column{0}";

		private ToolStrip tsCommands;
		private ToolStripButton btnAddTable;
		private ToolStripButton btnDeleteTable;
		private ToolStripButton btnAddColumn;
		private ToolStripButton btnRemoveColumn;
		private SplitContainer scLists;
		private PaseoAdvancedListView lvTables;
		private PaseoAdvancedListView lvColumns;

		/// <summary>
		/// Starts empty, so RetrieveObjects before LoadObjects returns an empty collection.
		/// </summary>
		private TableCollection tables = new TableCollection();
		private PaseoRessourcesManager resMgr;
		/// <summary>
		/// True until ToggleEditionMenus says otherwise.
		/// </summary>
		private bool editionEnabled = true;

		public event TableEventHandler OnTableChanged;
		public event TableEventHandler AfterDeleteTable;
		public event BeforeDeleteTableEventHandler BeforeDeleteTable;
		public event AfterRenameEventHandler AfterRenameTable;
		public event AfterRenameEventHandler AfterRenameColumn;
		public event BeforeRemoveColumnEventHandler BeforeRemoveColumn;
		public event ColumnEventHandler AfterRemoveColumn;

		public PaseoTableManager()
		{
			this.resMgr = new PaseoRessourcesManager();
			this.InitializeComponent();
			this.btnAddTable.Text = this.resMgr.GetRessource("ScenarioDesigner.Add");
			this.btnDeleteTable.Text = this.resMgr.GetRessource("ScenarioDesigner.Menus.Delete");
			PaseoColumnHeader tableName = new PaseoColumnHeader(PaseoEditingControlType.TextBox);
			tableName.Text = this.resMgr.GetRessource("ScenarioDesigner.Tables.Tables");
			tableName.Width = 200;
			this.lvTables.Columns.Add(tableName);
			PaseoColumnHeader columnName = new PaseoColumnHeader(PaseoEditingControlType.TextBox);
			columnName.Text = this.resMgr.GetRessource("ScenarioDesigner.Tables.Columns");
			columnName.Width = 200;
			PaseoColumnHeader columnType = new PaseoColumnHeader(PaseoEditingControlType.None);
			columnType.Text = this.resMgr.GetRessource("Wrappers.ColumnHeader.PropertyType");
			columnType.Width = 90;
			this.lvColumns.Columns.AddRange(new ColumnHeader[] { columnName, columnType });
			// No table is selected yet, so only the add-table button ends up enabled.
			this.ControlButtonsState();
		}

		#region Properties

		public Color ListViewBackColor
		{
			get { return this.lvTables.BackColor; }
			set
			{
				this.lvTables.BackColor = value;
				this.lvColumns.BackColor = value;
			}
		}

		[DefaultValue(true)]
		public bool ShowMenuCommandBar
		{
			get { return this.tsCommands.Visible; }
			set { this.tsCommands.Visible = value; }
		}

		private Table SelectedTable
		{
			// MultiSelect is off, so the first selected item is the only one.
			get { return this.lvTables.SelectedItems.Count > 0 ? (Table)this.lvTables.SelectedItems[0].Tag : null; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Shows a copy of tables; the scenario's collection is not touched.
		/// </summary>
		public void LoadObjects(TableCollection tables)
		{
			// A null argument gives an empty collection rather than an exception.
			this.tables = tables == null ? new TableCollection() : (TableCollection)tables.Clone();
			this.RefreshManager();
		}

		/// <summary>
		/// The edited tables (a TableCollection).
		/// </summary>
		public object RetrieveObjects()
		{
			// Returns the working copy itself, so later edits still show in it.
			return this.tables;
		}

		/// <summary>
		/// Shows the tables again, keeping the selected one.
		/// </summary>
		public void RefreshManager()
		{
			// Captured before the list is cleared, since Clear drops the selection; it is matched
			// again by reference.
			Table selected = this.SelectedTable;
			// Closes any open cell editor before its item disappears.
			this.lvTables.EndEdit(false);
			this.lvTables.Items.Clear();
			foreach (Table table in this.tables)
			{
				// System tables stay in the collection but never appear, so they cannot be
				// selected, renamed or deleted here.
				if (table.SystemTable)
					continue;
				ListViewItem item = this.lvTables.Items.Add(table.Name);
				item.Tag = table;
				if (table == selected)
					item.Selected = true;
			}
			this.FillColumns();
		}

		/// <summary>
		/// Allows (True) or forbids (False) adding, deleting and renaming.
		/// </summary>
		public void ToggleEditionMenus(InheritableBoolean enabled)
		{
			// Anything other than False enables edition, including InheritableBoolean.Default.
			this.editionEnabled = enabled != InheritableBoolean.False;
			this.lvTables.EnableItemEdition = this.editionEnabled;
			this.lvColumns.EnableItemEdition = this.editionEnabled;
			this.ControlButtonsState();
		}

		public Table AddTable()
		{
			int number = 1;
			// With Table1 and Table3 taken, this stops at Table2; gaps are filled first. The check
			// covers system tables too.
			while (this.tables.ContainsKey(string.Format(NEW_TABLE_NAME, number)))
				number++;
			Table table = new Table(string.Format(NEW_TABLE_NAME, number));
			this.tables.Add(table);
			// The refresh keeps the previous selection, so the new table is not selected.
			this.RefreshManager();
			this.RaiseTableChanged(table);
			return table;
		}

		/// <summary>
		/// Deletes table unless a BeforeDeleteTable handler cancels it.
		/// </summary>
		public void DeleteTable(Table table)
		{
			bool cancel = false;
			if (this.BeforeDeleteTable != null)
				this.BeforeDeleteTable(this, table, ref cancel);
			if (cancel)
				return;
			// Removed before the refresh, so a deleted selected table also empties the column
			// list.
			this.tables.Remove(table);
			this.RefreshManager();
			if (this.AfterDeleteTable != null)
				this.AfterDeleteTable(this, table);
			this.RaiseTableChanged(table);
		}

		/// <summary>
		/// Adds a text column to table; its rows get the column's default value.
		/// </summary>
		public Column AddColumn(Table table)
		{
			int number = 1;
			while (table.Columns.ContainsKey(string.Format(NEW_COLUMN_NAME, number)))
				number++;
			Column column = new Column(string.Format(NEW_COLUMN_NAME, number), ColumnType.Text);
			// The first column's cell count gives the row count: 4 cells there means the new
			// column gets 4 default cells; a table without columns gives 0.
			int rowCount = table.Columns.Count > 0 ? table.Columns[0].Cells.Count : 0;
			for (int i = 0; i < rowCount; i++)
				column.Cells.Add(new Cell(column.DefaultValue));
			table.Columns.Add(column);
			// Only the column list changes, so the table list is not rebuilt.
			this.FillColumns();
			this.RaiseTableChanged(table);
			return column;
		}

		/// <summary>
		/// Removes column from table unless a BeforeRemoveColumn handler cancels it.
		/// </summary>
		public void RemoveColumn(Table table, Column column)
		{
			bool cancel = false;
			if (this.BeforeRemoveColumn != null)
				this.BeforeRemoveColumn(this, column, ref cancel);
			if (cancel)
				return;
			table.Columns.Remove(column);
			this.FillColumns();
			if (this.AfterRemoveColumn != null)
				this.AfterRemoveColumn(this, column);
			this.RaiseTableChanged(table);
		}

		private void FillColumns()
		{
			// Closes any open cell editor before the items are cleared.
			this.lvColumns.EndEdit(false);
			this.lvColumns.Items.Clear();
			Table table = this.SelectedTable;
			if (table != null)
			{
				foreach (Column column in table.Columns)
				{
					// The second sub-item shows the column type, which is not editable since its
					// header uses PaseoEditingControlType.None.
					ListViewItem item = new ListViewItem(new string[] { column.Name, column.Type.ToString() });
					item.Tag = column;
					this.lvColumns.Items.Add(item);
				}
			}
			this.ControlButtonsState();
		}

		private void ControlButtonsState()
		{
			this.btnAddTable.Enabled = this.editionEnabled;
			this.btnDeleteTable.Enabled = this.editionEnabled && this.SelectedTable != null;
			this.btnAddColumn.Enabled = this.editionEnabled && this.SelectedTable != null;
			// The column list was just refilled with nothing selected, so after FillColumns this
			// is false.
			this.btnRemoveColumn.Enabled = this.editionEnabled && this.lvColumns.SelectedItems.Count > 0;
		}

		private void RaiseTableChanged(Table table)
		{
			if (this.OnTableChanged != null)
				this.OnTableChanged(this, table);
		}

		/// <summary>
		/// A new name must be given and must not be taken by a sibling.
		/// </summary>
		private static bool IsFreeName(string newName, string oldName, bool taken)
		{
			// Keeping the old name passes even though it is taken by the item itself: renaming
			// "T1" to "T1" is allowed, while "" and any other taken name are refused.
			return newName != string.Empty && (newName == oldName || !taken);
		}

		#endregion

		#region Events

		private void lvTables_OnUpdateCell(object sender, UpdateCellEventArgs e)
		{
			Table table = (Table)this.lvTables.Items[e.ItemIndex].Tag;
			// A null text becomes empty and is refused; " T2 " is trimmed to "T2".
			string newName = (e.NewText == null ? string.Empty : e.NewText).Trim();
			if (!IsFreeName(newName, table.Name, this.tables.ContainsKey(newName)))
			{
				// Cancelling the edit keeps the table's current name.
				e.CancelEdit = true;
				return;
			}
			// An unchanged name raises no events.
			if (newName == table.Name)
				return;
			string oldName = table.Name;
			table.Name = newName;
			// oldName was saved before the assignment, so handlers get both names.
			if (this.AfterRenameTable != null)
				this.AfterRenameTable(this, oldName, newName);
			this.RaiseTableChanged(table);
		}

		private void lvColumns_OnUpdateCell(object sender, UpdateCellEventArgs e)
		{
			Table table = this.SelectedTable;
			Column column = (Column)this.lvColumns.Items[e.ItemIndex].Tag;
			string newName = (e.NewText == null ? string.Empty : e.NewText).Trim();
			// With no table selected there is nothing to check names against, so the edit is
			// cancelled.
			if (table == null || !IsFreeName(newName, column.Name, table.Columns.ContainsKey(newName)))
			{
				e.CancelEdit = true;
				return;
			}
			if (newName == column.Name)
				return;
			string oldName = column.Name;
			column.Name = newName;
			if (this.AfterRenameColumn != null)
				this.AfterRenameColumn(this, oldName, newName);
			this.RaiseTableChanged(table);
		}

		private void lvTables_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A new table selection rebuilds the column list and the button states.
			this.FillColumns();
		}

		private void lvColumns_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.ControlButtonsState();
		}

		private void btnAddTable_Click(object sender, EventArgs e)
		{
			this.AddTable();
		}

		private void btnDeleteTable_Click(object sender, EventArgs e)
		{
			if (this.SelectedTable != null)
				this.DeleteTable(this.SelectedTable);
		}

		private void btnAddColumn_Click(object sender, EventArgs e)
		{
			if (this.SelectedTable != null)
				this.AddColumn(this.SelectedTable);
		}

		private void btnRemoveColumn_Click(object sender, EventArgs e)
		{
			// Both checks are needed: a column selection alone does not identify its table.
			if (this.SelectedTable != null && this.lvColumns.SelectedItems.Count > 0)
				this.RemoveColumn(this.SelectedTable, (Column)this.lvColumns.SelectedItems[0].Tag);
		}

		#endregion

		/// <summary>
		/// tsCommands is added after scLists, so it docks first and the Fill split container takes
		/// the space that remains.
		/// </summary>
		private void InitializeComponent()
		{
			this.tsCommands = new ToolStrip();
			this.btnAddTable = new ToolStripButton();
			this.btnDeleteTable = new ToolStripButton();
			this.btnAddColumn = new ToolStripButton();
			this.btnRemoveColumn = new ToolStripButton();
			this.scLists = new SplitContainer();
			this.lvTables = new PaseoAdvancedListView();
			this.lvColumns = new PaseoAdvancedListView();
			this.scLists.Panel1.SuspendLayout();
			this.scLists.Panel2.SuspendLayout();
			this.scLists.SuspendLayout();
			this.SuspendLayout();
			this.tsCommands.GripStyle = ToolStripGripStyle.Hidden;
			this.tsCommands.Items.AddRange(new ToolStripItem[] { this.btnAddTable, this.btnDeleteTable, new ToolStripSeparator(), this.btnAddColumn, this.btnRemoveColumn });
			this.tsCommands.Name = "tsCommands";
			this.btnAddTable.Name = "btnAddTable";
			this.btnAddTable.Click += new EventHandler(this.btnAddTable_Click);
			this.btnDeleteTable.Name = "btnDeleteTable";
			this.btnDeleteTable.Click += new EventHandler(this.btnDeleteTable_Click);
			this.btnAddColumn.Name = "btnAddColumn";
			this.btnAddColumn.Text = "+";
			this.btnAddColumn.Click += new EventHandler(this.btnAddColumn_Click);
			this.btnRemoveColumn.Name = "btnRemoveColumn";
			this.btnRemoveColumn.Text = "-";
			this.btnRemoveColumn.Click += new EventHandler(this.btnRemoveColumn_Click);
			this.scLists.Dock = DockStyle.Fill;
			this.scLists.Name = "scLists";
			this.scLists.Panel1.Controls.Add(this.lvTables);
			this.scLists.Panel2.Controls.Add(this.lvColumns);
			this.lvTables.Dock = DockStyle.Fill;
			this.lvTables.DoubleClickActivation = true;
			this.lvTables.HideSelection = false;
			this.lvTables.MultiSelect = false;
			this.lvTables.Name = "lvTables";
			this.lvTables.OnUpdateCell += new UpdateCellEventHandler(this.lvTables_OnUpdateCell);
			this.lvTables.SelectedIndexChanged += new EventHandler(this.lvTables_SelectedIndexChanged);
			this.lvColumns.Dock = DockStyle.Fill;
			this.lvColumns.DoubleClickActivation = true;
			this.lvColumns.HideSelection = false;
			this.lvColumns.MultiSelect = false;
			this.lvColumns.Name = "lvColumns";
			this.lvColumns.OnUpdateCell += new UpdateCellEventHandler(this.lvColumns_OnUpdateCell);
			this.lvColumns.SelectedIndexChanged += new EventHandler(this.lvColumns_SelectedIndexChanged);
			this.Controls.Add(this.scLists);
			this.Controls.Add(this.tsCommands);
			this.Name = "PaseoTableManager";
			this.Size = new Size(724, 134);
			this.scLists.Panel1.ResumeLayout(false);
			this.scLists.Panel2.ResumeLayout(false);
			this.scLists.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
