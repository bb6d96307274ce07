using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;

using Mitanor.Controls.ListView;

namespace Mitanor.Controls.PaseoUserControls
{
	/// <summary>
	/// Grid that edits the rows of a table: one column per table column (a PaseoColumnHeader
	/// whose editing control the owner chooses, found by column name in ColumnHeaders), one line
	/// per row. The tool bar adds a row at the end, inserts one before the selected row and
	/// removes the selected row; every change is written to CurrentTable at once and reported by
	/// OnTableChanged. Cell values are formulas: renaming a variable, table or column renames it
	/// in the cells.
	/// </summary>
	public class PaseoParametersGrid : UserControl, ICommandUser
	{
		private PaseoAdvancedListView lvGrid;
		private System.Windows.Forms.TreeView tvRows;
		private ToolStrip tsCommands;
		private ToolStripButton btnAdd;
		private ToolStripButton btnInsert;
		private ToolStripButton btnRemove;

		private Table currentTable;
		private Table copiedTable;
		private Scenario scenario;

		public event TableEventHandler OnTableChanged;
		public event AfterAddRowEventHandler AfterAddRow;
		public event AfterAddRowEventHandler AfterInsertRow;
		public event AfterRemoveRowEventHandler AfterRemoveRow;
		public event SelectedRowChangedEventHandler SelectedRowChanged;
		public event UpdateCellEventHandler OnUpdateCell;
		public event EventHandler AfterRefresh;

		public PaseoParametersGrid()
		{
			this.InitializeComponent();
			PaseoRessourcesManager resMgr = new PaseoRessourcesManager();
			this.btnAdd.Text = resMgr.GetRessource("ScenarioDesigner.Add");
			this.btnRemove.Text = resMgr.GetRessource("ScenarioDesigner.Menus.Delete");
			this.ShowNavigationTreeview = false;
			this.ControlButtonsState();
		}

		#region Properties

		/// <summary>
		/// The table the grid edits; setting it rebuilds the grid.
		/// </summary>
		[Browsable(false)]
		public Table CurrentTable
		{
			get { return this.currentTable; }
			set
			{
				this.currentTable = value;
				this.RefreshManager();
			}
		}

		/// <summary>
		/// Rows kept by the owner for a later paste.
		/// </summary>
		[Browsable(false)]
		public Table CopiedTable
		{
			get { return this.copiedTable; }
			set { this.copiedTable = value; }
		}

		/// <summary>
		/// Column headers of the grid, one per table column, keyed by the column name.
		/// </summary>
		[Browsable(false)]
		public System.Windows.Forms.ListView.ColumnHeaderCollection ColumnHeaders
		{
			get { return this.lvGrid.Columns; }
		}

		[Browsable(false)]
		public System.Windows.Forms.ListView.ListViewItemCollection Items
		{
			get { return this.lvGrid.Items; }
		}

		public Color ListViewBackColor
		{
			get { return this.lvGrid.BackColor; }
			set { this.lvGrid.BackColor = value; }
		}

		/// <summary>
		/// Shows, on the left, a tree with one node per row to select rows by.
		/// </summary>
		[DefaultValue(false)]
		public bool ShowNavigationTreeview
		{
			get { return this.tvRows.Visible; }
			set { this.tvRows.Visible = value; }
		}

		#endregion

		#region Rows

		/// <summary>
		/// Adds a row of default values at the end of the table.
		/// </summary>
		public void AddRow()
		{
			this.lvGrid.EndEdit(true);
			if (this.currentTable == null)
				return;
			Row row = this.currentTable.AddNewRow();
			ListViewItem item = this.AddItem(row.Index);
			this.SelectItem(item);
			if (this.AfterAddRow != null)
				this.AfterAddRow(this, row, item);
			this.RaiseTableChanged();
		}

		/// <summary>
		/// Inserts a row of default values before the selected row (at the end when none is
		/// selected).
		/// </summary>
		public void InsertRow()
		{
			this.lvGrid.EndEdit(true);
			if (this.currentTable == null)
				return;
			int index = this.SelectedIndex >= 0 ? this.SelectedIndex : this.lvGrid.Items.Count;
			Row row = this.currentTable.InsertRowAt(index);
			this.FillItems();
			ListViewItem item = this.lvGrid.Items[index];
			this.SelectItem(item);
			if (this.AfterInsertRow != null)
				this.AfterInsertRow(this, row, item);
			this.RaiseTableChanged();
		}

		/// <summary>
		/// Removes the selected row; nothing happens when no row is selected.
		/// </summary>
		public void RemoveRow()
		{
			this.lvGrid.EndEdit(true);
			int index = this.SelectedIndex;
			if (this.currentTable == null || index < 0)
				return;
			this.currentTable.RemoveRow(index);
			this.FillItems();
			if (this.lvGrid.Items.Count > 0)
				this.SelectItem(this.lvGrid.Items[Math.Min(index, this.lvGrid.Items.Count - 1)]);
			if (this.AfterRemoveRow != null)
				this.AfterRemoveRow(this, index);
			this.RaiseTableChanged();
		}

		/// <summary>
		/// Writes a value in the table and in the grid.
		/// </summary>
		public void SetCellValue(int rowIndex, int columnIndex, string value)
		{
			this.currentTable.Columns[columnIndex].Cells[rowIndex].CellValue = value;
			if (rowIndex < this.lvGrid.Items.Count)
				this.lvGrid.Items[rowIndex].SubItems[columnIndex].Text = value;
		}

		#endregion

		#region Display

		/// <summary>
		/// Rebuilds the columns (keeping the headers of columns that are still there) and the
		/// lines from CurrentTable.
		/// </summary>
		public void RefreshManager()
		{
			this.lvGrid.EndEdit(false);
			this.lvGrid.BeginUpdate();
			try
			{
				this.FillColumns();
				this.FillItems();
			}
			finally
			{
				this.lvGrid.EndUpdate();
			}
			this.ControlButtonsState();
			if (this.AfterRefresh != null)
				this.AfterRefresh(this, EventArgs.Empty);
		}

		public void AutoAdjustColumns()
		{
			this.lvGrid.AutoAdjustColumns();
		}

		private void FillColumns()
		{
			if (this.currentTable == null)
			{
				this.lvGrid.Columns.Clear();
				return;
			}

			PaseoColumnHeader[] headers = new PaseoColumnHeader[this.currentTable.Columns.Count];
			for (int i = 0; i < headers.Length; i++)
			{
				Column column = this.currentTable.Columns[i];
				PaseoColumnHeader header = this.lvGrid.Columns[column.Name] as PaseoColumnHeader;
				if (header == null)
				{
					header = new PaseoColumnHeader(PaseoEditingControlType.VariableBox);
					header.Name = column.Name;
					header.Text = column.Name;
					header.Width = column.Width > 0 ? column.Width : 100;
					header.UpdateScenarioCommand(this.scenario);
				}
				headers[i] = header;
			}
			this.lvGrid.Columns.Clear();
			this.lvGrid.Columns.AddRange(headers);
		}

		private void FillItems()
		{
			this.lvGrid.Items.Clear();
			this.tvRows.Nodes.Clear();
			if (this.currentTable == null || this.currentTable.Columns.Count == 0)
				return;
			int count = this.currentTable.Columns[0].Cells.Count;
			for (int i = 0; i < count; i++)
				this.AddItem(i);
		}

		private ListViewItem AddItem(int rowIndex)
		{
			ListViewItem item = new ListViewItem(this.currentTable.Columns[0].Cells[rowIndex].CellValue);
			for (int c = 1; c < this.currentTable.Columns.Count; c++)
				item.SubItems.Add(this.currentTable.Columns[c].Cells[rowIndex].CellValue);
			this.lvGrid.Items.Add(item);
			this.tvRows.Nodes.Add(string.Format("#{0}", rowIndex));
			return item;
		}

		/// <summary>
		/// Index of the first selected line, -1 when none is.
		/// </summary>
		private int SelectedIndex
		{
			get
			{
				foreach (ListViewItem item in this.lvGrid.Items)
					if (item.Selected)
						return item.Index;
				return -1;
			}
		}

		private void SelectItem(ListViewItem item)
		{
			this.lvGrid.SelectedItems.Clear();
			item.Selected = true;
			item.Focused = true;
			item.EnsureVisible();
		}

		private void ControlButtonsState()
		{
			bool hasColumns = this.currentTable != null && this.currentTable.Columns.Count > 0;
			this.btnAdd.Enabled = hasColumns;
			this.btnInsert.Enabled = hasColumns;
			this.btnRemove.Enabled = hasColumns && this.SelectedIndex >= 0;
		}

		private void RaiseTableChanged()
		{
			this.ControlButtonsState();
			if (this.OnTableChanged != null)
				this.OnTableChanged(this, this.currentTable);
		}

		#endregion

		#region ICommandUser members

		public void ApplyRename(PaseoElement element, string oldName, string newName)
		{
			if (this.currentTable == null)
				return;
			foreach (Column column in this.currentTable.Columns)
				foreach (Cell cell in column.Cells)
					cell.CellValue = FormulaReferences.Rename(cell.CellValue, element, oldName, newName);
			foreach (ColumnHeader header in this.lvGrid.Columns)
				if (header is PaseoColumnHeader)
					((PaseoColumnHeader)header).ApplyRename(element, oldName, newName);
			this.FillItems();
		}

		/// <summary>
		/// Cells keep a reference to a deleted element; it shows when the formula is checked.
		/// </summary>
		public void ApplyDelete(PaseoElement element, string elementToDelete)
		{
			foreach (ColumnHeader header in this.lvGrid.Columns)
				if (header is PaseoColumnHeader)
					((PaseoColumnHeader)header).ApplyDelete(element, elementToDelete);
		}

		public bool Contains(PaseoElement element, string elementToFind)
		{
			if (this.currentTable == null)
				return false;
			foreach (Column column in this.currentTable.Columns)
				foreach (Cell cell in column.Cells)
					if (FormulaReferences.Contains(cell.CellValue, element, elementToFind))
						return true;
			return false;
		}

		public void UpdateScenarioCommand(Scenario scenario)
		{
			this.scenario = scenario;
			foreach (ColumnHeader header in this.lvGrid.Columns)
				if (header is PaseoColumnHeader)
					((PaseoColumnHeader)header).UpdateScenarioCommand(scenario);
		}

		public Scenario GetScenarioCommand()
		{
			return this.scenario;
		}

		public void HookHasChangedEvent(EventHandler e)
		{
		}

		#endregion

		#region Events

		private void lvGrid_OnUpdateCell(object sender, UpdateCellEventArgs e)
		{
			if (this.OnUpdateCell != null)
				this.OnUpdateCell(this, e);
			if (!e.CancelEdit && this.currentTable != null)
			{
				this.currentTable.Columns[e.SubItemIndex].Cells[e.ItemIndex].CellValue = e.NewText;
				this.RaiseTableChanged();
			}
		}

		private void lvGrid_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.ControlButtonsState();
			if (this.lvGrid.SelectedItems.Count == 1 && this.currentTable != null)
			{
				ListViewItem item = this.lvGrid.SelectedItems[0];
				if (this.tvRows.Nodes.Count > item.Index)
					this.tvRows.SelectedNode = this.tvRows.Nodes[item.Index];
				if (this.SelectedRowChanged != null)
					this.SelectedRowChanged(this, new Row(item.Index, this.currentTable.Columns), item);
			}
		}

		private void tvRows_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (e.Action != TreeViewAction.Unknown && e.Node.Index < this.lvGrid.Items.Count)
				this.SelectItem(this.lvGrid.Items[e.Node.Index]);
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			this.AddRow();
		}

		private void btnInsert_Click(object sender, EventArgs e)
		{
			this.InsertRow();
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			this.RemoveRow();
		}

		#endregion

		private void InitializeComponent()
		{
			this.lvGrid = new PaseoAdvancedListView();
			this.tvRows = new System.Windows.Forms.TreeView();
			this.tsCommands = new ToolStrip();
			this.btnAdd = new ToolStripButton();
			this.btnInsert = new ToolStripButton();
			this.btnRemove = new ToolStripButton();
			this.tsCommands.SuspendLayout();
			this.SuspendLayout();
			//
			// tsCommands
			//
			this.tsCommands.GripStyle = ToolStripGripStyle.Hidden;
			this.tsCommands.Items.AddRange(new ToolStripItem[] { this.btnAdd, this.btnInsert, this.btnRemove });
			this.tsCommands.Name = "tsCommands";
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Text = "+";
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.Text = "Insert";
			this.btnInsert.Click += new EventHandler(this.btnInsert_Click);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Text = "-";
			this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
			//
			// tvRows
			//
			this.tvRows.Dock = DockStyle.Left;
			this.tvRows.HideSelection = false;
			this.tvRows.Name = "tvRows";
			this.tvRows.Width = 80;
			this.tvRows.AfterSelect += new TreeViewEventHandler(this.tvRows_AfterSelect);
			//
			// lvGrid
			//
			this.lvGrid.Dock = DockStyle.Fill;
			this.lvGrid.FullRowSelect = true;
			this.lvGrid.GridLines = true;
			this.lvGrid.HideSelection = false;
			this.lvGrid.MultiSelect = false;
			this.lvGrid.Name = "lvGrid";
			this.lvGrid.View = View.Details;
			this.lvGrid.OnUpdateCell += new UpdateCellEventHandler(this.lvGrid_OnUpdateCell);
			this.lvGrid.SelectedIndexChanged += new EventHandler(this.lvGrid_SelectedIndexChanged);
			//
			// PaseoParametersGrid
			//
			this.Controls.Add(this.lvGrid);
			this.Controls.Add(this.tvRows);
			this.Controls.Add(this.tsCommands);
			this.Name = "PaseoParametersGrid";
			this.Size = new Size(521, 308);
			this.tsCommands.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
