/*
 * Lets the user pick a target table and, for each of its columns, a mapping type and an
 * expression, keeping a mapping table with one row per column. The list lines are the working
 * state. WriteMappingTable rebuilds the mapping table from them after every cell edit, table
 * change, clear or auto-map. SetMappingTable goes the other way: it reads the target table ID from
 * the first mapping row, selects that table, and FillLines rebuilds the lines by matching rows on
 * column ID. The table box must already list the scenario's tables (UpdateScenarioCommand) before
 * SetMappingTable is called, or SelectTable finds no match and the list stays empty.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Janus.Windows.EditControls;

using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.ToolBox;

using Mitanor.Controls.ComboBox;
using Mitanor.Controls.ListView;

namespace Mitanor.Controls.PaseoUserControls
{
	/// <summary>
	/// Maps the data a wrapper hands out (its handled data) or formulas to the columns of a
	/// scenario table. One line per column of the target table: the column, the mapping type
	/// (Ignore, Formula, HandledData) and the expression (the formula, or the name of the handled
	/// data). The mapping is kept in a mapping table (PublicTableStructure.CreateMappingTable):
	/// one row per target column.
	/// </summary>
	public class PaseoTableMapper : UserControl, ICommandUser
	{
		private CheckBox chkActive;
		private PaseoTableSelector cbxTable;
		private Button btnNewTable;
		private Button btnWizard;
		private Button btnClear;
		private Button btnIgnoreAll;
		private System.Windows.Forms.Panel panelTop;
		private PaseoAdvancedListView lvMapping;
		private PaseoColumnHeader chTargetColumn;
		private PaseoColumnHeader chMappingType;
		private PaseoColumnHeader chExpression;
		private ToolTip toolTip;

		/// <summary>
		/// The table given to SetMappingTable, or one created by WriteMappingTable when none was
		/// given. It is cleared and refilled in place, so a caller holding this reference sees the
		/// current lines.
		/// </summary>
		private Table mappingTable;
		private Scenario scenario;
		/// <summary>
		/// Items may be HandledData, matched on Key or DisplayName, or any other object, matched on
		/// its ToString text.
		/// </summary>
		private ArrayList handledDataList = new ArrayList();
		private ArrayList columnList = new ArrayList();
		/// <summary>
		/// Used by FillLines for columns with no mapping row, and by Clear.
		/// </summary>
		private MappingType defaultMappingType = MappingType.Ignore;
		private bool controlMapping = true;
		private bool showHandledData = true;
		private bool allowColumnSelection;
		/// <summary>
		/// With Relative, the wizard and clear buttons only raise OnCustomMappingRequest or
		/// OnClearRequest and do no built-in work.
		/// </summary>
		private ComponentBehavior mappingBehavior = ComponentBehavior.System;
		private ComponentBehavior clearBehavior = ComponentBehavior.System;
		private PaseoRessourcesManager resMgr;

		public event CreateTableRequestEventHandler OnTableRequest;
		public event CustomMappingEventHandler OnCustomMappingRequest;
		public event ClearEventHandler OnClearRequest;
		/// <summary>
		/// BeforeAutoMapping can set its out flag to stop the wizard button's AutoMap.
		/// </summary>
		public event AutoMappingEventHandler BeforeAutoMapping;

		public PaseoTableMapper()
		{
			this.resMgr = new PaseoRessourcesManager();
			this.InitializeComponent();
			this.chkActive.Text = this.resMgr.GetRessource("Controls.Activate");
			this.btnNewTable.Text = this.resMgr.GetRessource("ScenarioDesigner.Add");
			this.chTargetColumn.Text = this.resMgr.GetRessource("Wrappers.FileToTable.FileField");
			this.chExpression.Text = this.resMgr.GetRessource("Wrappers.FileToTable.Mapping");
			// The type column offers the MappingType names, so each line stores an enum name as
			// text; CheckMapping compares that text with "Formula" and "HandledData".
			string[] names = Enum.GetNames(typeof(MappingType));
			UIComboBoxItem[] items = new UIComboBoxItem[names.Length];
			for (int i = 0; i < names.Length; i++)
				items[i] = new UIComboBoxItem(names[i], names[i]);
			this.chMappingType.ItemList = items;
			// Setting IsActive also runs ControlState, so every child control starts enabled.
			this.IsActive = true;
		}

		#region Properties

		/// <summary>
		/// Whether the mapping is used; an inactive mapper is greyed out.
		/// </summary>
		[DefaultValue(true)]
		public bool IsActive
		{
			get { return this.chkActive.Checked; }
			set
			{
				this.chkActive.Checked = value;
				this.ControlState();
			}
		}

		/// <summary>
		/// Mapping type given to the columns that have no mapping yet.
		/// </summary>
		public MappingType DefaultMappingType
		{
			get { return this.defaultMappingType; }
			set { this.defaultMappingType = value; }
		}

		[DefaultValue(true)]
		public bool ShowActivateOption
		{
			get { return this.chkActive.Visible; }
			set { this.chkActive.Visible = value; }
		}

		[DefaultValue(true)]
		public bool AllowTableSelection
		{
			get { return this.cbxTable.Enabled; }
			set { this.cbxTable.Enabled = value; }
		}

		[DefaultValue(true)]
		public bool ShowNewTableButton
		{
			get { return this.btnNewTable.Visible; }
			set { this.btnNewTable.Visible = value; }
		}

		[DefaultValue(true)]
		public bool ShowIgnoreAllButton
		{
			get { return this.btnIgnoreAll.Visible; }
			set { this.btnIgnoreAll.Visible = value; }
		}

		[DefaultValue(false)]
		public bool ShowSystemTables
		{
			get { return this.cbxTable.ShowSystemTables; }
			set { this.cbxTable.ShowSystemTables = value; }
		}

		/// <summary>
		/// Whether the handled data are offered as expressions.
		/// </summary>
		[DefaultValue(true)]
		public bool ShowHandledData
		{
			get { return this.showHandledData; }
			set
			{
				this.showHandledData = value;
				// The expression editor is rebuilt so the choice list follows the new setting.
				this.FillExpressionChoices();
			}
		}

		/// <summary>
		/// Whether the expression is picked among the columns given by SetColumnList.
		/// </summary>
		[DefaultValue(false)]
		public bool AllowColumnSelection
		{
			get { return this.allowColumnSelection; }
			set
			{
				this.allowColumnSelection = value;
				this.FillExpressionChoices();
			}
		}

		/// <summary>
		/// Whether CheckMapping checks the lines; when false every mapping is accepted.
		/// </summary>
		[DefaultValue(true)]
		public bool ControlMapping
		{
			get { return this.controlMapping; }
			set { this.controlMapping = value; }
		}

		public ComponentBehavior MappingBehavior
		{
			get { return this.mappingBehavior; }
			set { this.mappingBehavior = value; }
		}

		public ComponentBehavior ClearBehavior
		{
			get { return this.clearBehavior; }
			set { this.clearBehavior = value; }
		}

		/// <summary>
		/// The table the mapping fills (the one chosen in the table box), or null.
		/// </summary>
		[Browsable(false)]
		public Table TargetTable
		{
			// Null when nothing is selected or the selected value is not a Table.
			get { return this.cbxTable.SelectedValue as Table; }
		}

		#endregion

		#region Mapping

		/// <summary>
		/// Shows the mapping held by mappingTable; its rows name the target table.
		/// </summary>
		public void SetMappingTable(Table mappingTable)
		{
			this.mappingTable = mappingTable;
			// The target table ID is read from the first mapping row only, since WriteMappingTable
			// writes the same ID on every row. A null, column-less or empty table, or a blank ID,
			// leaves Guid.Empty. A non-blank text that is not a GUID makes the Guid constructor
			// throw.
			Guid tableID = Guid.Empty;
			if (mappingTable != null && mappingTable.Columns.Count > 0 && mappingTable.Columns[0].Cells.Count > 0)
			{
				string id = mappingTable.Columns[PublicTableStructure.KEY_TARGET_TABLE_ID].Cells[0].CellValue;
				if (!string.IsNullOrEmpty(id))
					tableID = new Guid(id);
			}
			this.SelectTable(tableID);
			this.FillLines();
		}

		/// <summary>
		/// The mapping table rewritten from the lines: one row per target column.
		/// </summary>
		public Table GetMappingTable()
		{
			// Any open cell edit is ended before the lines are read.
			this.lvMapping.EndEdit(true);
			return this.WriteMappingTable();
		}

		/// <summary>
		/// Rewrites the mapping table from the lines. The table handed to SetMappingTable is kept
		/// up to date, since some wrappers save it without asking for it again.
		/// </summary>
		private Table WriteMappingTable()
		{
			if (this.mappingTable == null)
				this.mappingTable = PublicTableStructure.CreateMappingTable();
			// The rows are rebuilt from scratch each time. With no target table the mapping table
			// is left empty. Example: a target with 3 columns gives 3 rows, all carrying the same
			// target ID.
			this.mappingTable.ClearAllRows();
			Table target = this.TargetTable;
			if (target != null)
			{
				foreach (ListViewItem item in this.lvMapping.Items)
				{
					Row row = this.mappingTable.AddNewRow();
					row.SetCellValue(PublicTableStructure.KEY_TARGET_TABLE_ID, target.ID.ToString());
					// Tag holds the Column set by FillLines; sub-item 1 is the type name and
					// sub-item 2 is the expression.
					row.SetCellValue(PublicTableStructure.KEY_TARGET_COLUMN_ID, ((Column)item.Tag).ID.ToString());
					row.SetCellValue(PublicTableStructure.KEY_MAPPING_TYPE, item.SubItems[1].Text);
					row.SetCellValue(PublicTableStructure.KEY_EXPRESSION, item.SubItems[2].Text);
				}
			}
			return this.mappingTable;
		}

		/// <summary>
		/// The data the wrapper hands out (HandledData items).
		/// </summary>
		public void SetHandledDataList(ArrayList handledData)
		{
			// Null becomes an empty list, so the loops in IsHandledData and FillExpressionChoices
			// need no null check.
			this.handledDataList = handledData == null ? new ArrayList() : handledData;
			this.FillExpressionChoices();
		}

		/// <summary>
		/// The data the wrapper hands out, as given to SetHandledDataList.
		/// </summary>
		public ArrayList GetHandledDataList()
		{
			// Returns the same list instance that was passed in, not a copy.
			return this.handledDataList;
		}

		/// <summary>
		/// Names offered as expressions when AllowColumnSelection is set.
		/// </summary>
		public void SetColumnList(ArrayList columns)
		{
			this.columnList = columns == null ? new ArrayList() : columns;
			this.FillExpressionChoices();
		}

		/// <summary>
		/// Checks the mapping: a target table is chosen, formulas are right and handled data
		/// exist. The problems found are added to msg, one per line.
		/// </summary>
		public bool CheckMapping(ref string msg)
		{
			// When checking is off, the method returns true and leaves msg untouched.
			if (!this.controlMapping)
				return true;

			bool result = true;
			if (this.TargetTable == null)
			{
				msg += this.resMgr.GetRessource("Controls.Tables.SelectTable") + Environment.NewLine;
				// Without a target, the method stops here and does not check any line.
				return false;
			}
			// When no scenario was given, a new Scenario is used to convert and check formulas.
			Scenario checkScenario = this.scenario == null ? new Scenario() : this.scenario;
			foreach (ListViewItem item in this.lvMapping.Items)
			{
				string expression = item.SubItems[2].Text;
				// Ignore lines and any other type text pass unchecked. Every line is visited, so
				// two bad lines add two messages and the result is false.
				switch (item.SubItems[1].Text)
				{
					case "Formula":
						// The formula is converted with ConvertMode.ToGuid before it is validated.
						if (!FormulaComputor.IsValidFormula(FormulaConvertor.ConvertTo(expression, checkScenario, ConvertMode.ToGuid), checkScenario))
						{
							msg += string.Format(this.resMgr.GetRessource("Exceptions.Syntax.Formula"), expression) + Environment.NewLine;
							result = false;
						}
						break;
					case "HandledData":
						if (!this.IsHandledData(expression))
						{
							msg += string.Format(this.resMgr.GetRessource("Exceptions.Invalid.Expression"), expression) + Environment.NewLine;
							result = false;
						}
						break;
				}
			}
			return result;
		}

		/// <summary>
		/// Sets every line back to the default mapping type with no expression.
		/// </summary>
		public void Clear()
		{
			this.SetAllLines(this.defaultMappingType);
		}

		/// <summary>
		/// Sets every line to Ignore.
		/// </summary>
		public void IgnoreAll()
		{
			this.SetAllLines(MappingType.Ignore);
		}

		public void AutoAdjustColumns()
		{
			this.lvMapping.AutoAdjustColumns();
		}

		public void SetTargetColumnCaption(string caption)
		{
			this.chTargetColumn.Text = caption;
		}

		public void SetMappingTypeCaption(string caption)
		{
			this.chMappingType.Text = caption;
		}

		public void SetExpressionCaption(string caption)
		{
			this.chExpression.Text = caption;
		}

		public void SetClearToolTip(string text)
		{
			this.toolTip.SetToolTip(this.btnClear, text);
		}

		public void SetWizardToolTip(string text)
		{
			this.toolTip.SetToolTip(this.btnWizard, text);
		}

		private bool IsHandledData(string name)
		{
			foreach (object data in this.handledDataList)
			{
				HandledData handled = data as HandledData;
				// A line written by AutoMap stores the column name, which matches here through Key
				// or DisplayName.
				if (handled != null ? (handled.Key == name || handled.DisplayName == name) : data.ToString() == name)
					return true;
			}
			return false;
		}

		private void SetAllLines(MappingType type)
		{
			this.lvMapping.EndEdit(false);
			foreach (ListViewItem item in this.lvMapping.Items)
			{
				item.SubItems[1].Text = type.ToString();
				item.SubItems[2].Text = string.Empty;
			}	this.WriteMappingTable();
		}

		/// <summary>
		/// Maps each target column to the handled data of the same name, the others to Ignore.
		/// </summary>
		private void AutoMap()
		{
			this.lvMapping.EndEdit(false);
			foreach (ListViewItem item in this.lvMapping.Items)
			{
				// Lines are matched by target column name. Example: column "Amount" with a handled
				// data whose DisplayName is "Amount" becomes HandledData/"Amount". A column "Id"
				// with no match becomes Ignore with an empty expression.
				string column = ((Column)item.Tag).Name;
				bool found = this.IsHandledData(column);
				item.SubItems[1].Text = (found ? MappingType.HandledData : MappingType.Ignore).ToString();
				item.SubItems[2].Text = found ? column : string.Empty;
			}	this.WriteMappingTable();
		}

		private void SelectTable(Guid tableID)
		{
			foreach (UIComboBoxItem item in this.cbxTable.Items)
			{
				// Every item in the table box is taken to hold a Table value; matching is by ID,
				// not by name.
				if (((Table)item.Value).ID == tableID)
				{
					this.cbxTable.SelectedItem = item;
					return;
				}
			}
			// With no match the selection is cleared, so TargetTable becomes null.
			this.cbxTable.SelectedItem = null;
		}

		/// <summary>
		/// One line per column of the target table, with the mapping found in the mapping table.
		/// </summary>
		private void FillLines()
		{
			this.lvMapping.EndEdit(false);
			// The lines are rebuilt from scratch; with no target table the list stays empty.
			this.lvMapping.Items.Clear();
			Table target = this.TargetTable;
			if (target == null)
				return;
			foreach (Column column in target.Columns)
			{
				string type = this.defaultMappingType.ToString();
				string expression = string.Empty;
				// A column with no mapping row gets the default type and an empty expression. Rows
				// for columns no longer in the target are dropped at the next write.
				Row mapping = this.FindMapping(column.ID);
				if (mapping != null)
				{
					type = mapping.GetCellValue(PublicTableStructure.KEY_MAPPING_TYPE);
					expression = mapping.GetCellValue(PublicTableStructure.KEY_EXPRESSION);
				}
				ListViewItem item = new ListViewItem(new string[] { column.Name, type, expression });
				// The Column kept in Tag is what WriteMappingTable and AutoMap read.
				item.Tag = column;
				this.lvMapping.Items.Add(item);
			}
		}

		private Row FindMapping(Guid columnID)
		{
			if (this.mappingTable == null || this.mappingTable.Columns.Count == 0)
				return null;
			// The row count comes from the first column's cell count. The scan is linear and the
			// first row with the column's ID wins.
			int rows = this.mappingTable.Columns[0].Cells.Count;
			for (int i = 0; i < rows; i++)
			{
				Row row = new Row(i, this.mappingTable.Columns);
				if (row.GetCellValue(PublicTableStructure.KEY_TARGET_COLUMN_ID) == columnID.ToString())
					return row;
			}
			return null;
		}

		/// <summary>
		/// The expression column is a free formula, or a list of the handled data and the given
		/// columns.
		/// </summary>
		private void FillExpressionChoices()
		{
			ArrayList choices = new ArrayList();
			if (this.showHandledData)
			{
				foreach (object data in this.handledDataList)
				{
					HandledData handled = data as HandledData;
					// The list shows DisplayName, while IsHandledData also accepts Key.
					string name = handled != null ? handled.DisplayName : data.ToString();
					choices.Add(new UIComboBoxItem(name, name));
				}
			}
			if (this.allowColumnSelection)
			{
				foreach (object column in this.columnList)
					choices.Add(new UIComboBoxItem(column.ToString(), column.ToString()));
			}
			if (choices.Count > 0)
			{
				// The editor type is changed only when it differs; UpdateScenarioCommand then
				// gives the new editor the current scenario.
				if (this.chExpression.EditingControlType != PaseoEditingControlType.AdvancedComboBox)
				{
					this.chExpression.EditingControlType = PaseoEditingControlType.AdvancedComboBox;
					this.chExpression.UpdateScenarioCommand(this.scenario);
				}
				this.chExpression.ItemList = (UIComboBoxItem[])choices.ToArray(typeof(UIComboBoxItem));
			}
			else if (this.chExpression.EditingControlType != PaseoEditingControlType.VariableBox)
			{
				this.chExpression.EditingControlType = PaseoEditingControlType.VariableBox;
				this.chExpression.UpdateScenarioCommand(this.scenario);
			}
		}

		private void ControlState()
		{
			bool active = this.chkActive.Checked;
			this.cbxTable.Enabled = active;
			this.btnNewTable.Enabled = active;
			this.btnWizard.Enabled = active;
			this.btnClear.Enabled = active;
			this.btnIgnoreAll.Enabled = active;
			this.lvMapping.Enabled = active;
		}

		#endregion

		#region ICommandUser members

		public void ApplyRename(PaseoElement element, string oldName, string newName)
		{
			// Formula references in the expressions are renamed in the lines. GetMappingTable
			// later writes these lines back to the mapping table.
			foreach (ListViewItem item in this.lvMapping.Items)
				item.SubItems[2].Text = FormulaReferences.Rename(item.SubItems[2].Text, element, oldName, newName);
			this.chExpression.ApplyRename(element, oldName, newName);
			this.cbxTable.ApplyRename(element, oldName, newName);
		}

		public void ApplyDelete(PaseoElement element, string elementToDelete)
		{
			this.chExpression.ApplyDelete(element, elementToDelete);
			this.cbxTable.ApplyDelete(element, elementToDelete);
		}

		public bool Contains(PaseoElement element, string elementToFind)
		{
			// A table matches on the target table's name; a column matches on a line's target
			// column name as well as on references in the expressions.
			if (element == PaseoElement.Table && this.TargetTable != null && this.TargetTable.Name == elementToFind)
				return true;
			foreach (ListViewItem item in this.lvMapping.Items)
			{
				if (FormulaReferences.Contains(item.SubItems[2].Text, element, elementToFind))
					return true;
				if (element == PaseoElement.Column && item.SubItems[0].Text == elementToFind)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Lists the scenario's tables again, keeping the target table.
		/// </summary>
		public void UpdateScenarioCommand(Scenario scenario)
		{
			// The target is read before the table list is refilled, then selected again by ID. A
			// renamed table stays chosen; a removed one leaves no selection.
			Table target = this.TargetTable;
			this.scenario = scenario;
			this.cbxTable.UpdateScenarioCommand(scenario);
			this.chExpression.UpdateScenarioCommand(scenario);
			if (target != null)
				this.SelectTable(target.ID);
		}

		public Scenario GetScenarioCommand()
		{
			return this.scenario;
		}

		public void HookHasChangedEvent(EventHandler e)
		{
			// Only activation and table changes are reported; cell edits raise nothing here.
			this.chkActive.CheckedChanged += e;
			this.cbxTable.SelectedItemChanged += e;
		}

		#endregion

		#region Events

		private void chkActive_CheckedChanged(object sender, EventArgs e)
		{
			this.ControlState();
		}

		private void cbxTable_SelectedItemChanged(object sender, EventArgs e)
		{
			// The mapping table is rewritten only when a table is chosen, so clearing the
			// selection keeps the old rows.
			this.FillLines();
			if (this.TargetTable != null)
				this.WriteMappingTable();
		}

		private void lvMapping_OnUpdateCell(object sender, UpdateCellEventArgs e)
		{
			// The edited text goes into the line first, so WriteMappingTable reads the new value.
			this.lvMapping.Items[e.ItemIndex].SubItems[e.SubItemIndex].Text = e.NewText;
			this.WriteMappingTable();
		}

		/// <summary>
		/// Asks the owner to add a table made of the handled data, then targets it.
		/// </summary>
		private void btnNewTable_Click(object sender, EventArgs e)
		{
			// Finds the first free name made of the control's Name and a number. Example:
			// "mapper1" and "mapper2" exist, so "mapper3" is used. Without a scenario the number
			// stays 1.
			int number = 1;
			while (this.scenario != null && this.scenario.Tables.ContainsKey(string.Format("{0}{1}", this.Name, number)))
				number++;
			Table table = PublicTableStructure.CreateReadyToUseTable(this.handledDataList, string.Format("{0}{1}", this.Name, number));
			// The owner is expected to add the table to the scenario. The table list is then
			// refilled so SelectTable can find the table by ID, and AutoMap maps its columns to
			// the handled data of the same name. If no handler adds the table, no table is
			// selected.
			if (this.OnTableRequest != null)
				this.OnTableRequest(table);
			this.UpdateScenarioCommand(this.scenario);
			this.SelectTable(table.ID);
			this.AutoMap();
		}

		private void btnWizard_Click(object sender, EventArgs e)
		{
			if (this.mappingBehavior == ComponentBehavior.Relative)
			{
				if (this.OnCustomMappingRequest != null)
					this.OnCustomMappingRequest();
				return;
			}
			// The auto-map runs unless a BeforeAutoMapping handler sets cancel.
			bool cancel = false;
			if (this.BeforeAutoMapping != null)
				this.BeforeAutoMapping(out cancel);
			if (!cancel)
				this.AutoMap();
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			if (this.clearBehavior == ComponentBehavior.Relative)
			{
				if (this.OnClearRequest != null)
					this.OnClearRequest();
				return;
			}
			this.Clear();
		}

		private void btnIgnoreAll_Click(object sender, EventArgs e)
		{
			this.IgnoreAll();
		}

		#endregion

		/// <summary>
		/// With SelectFirstItem off, no table is chosen until SetMappingTable or a user pick.
		/// panelTop is added after lvMapping so WinForms docks it first at the top, and the list
		/// fills the space below.
		/// </summary>
		private void InitializeComponent()
		{
			this.chkActive = new CheckBox();
			this.cbxTable = new PaseoTableSelector();
			this.btnNewTable = new Button();
			this.btnWizard = new Button();
			this.btnClear = new Button();
			this.btnIgnoreAll = new Button();
			this.panelTop = new System.Windows.Forms.Panel();
			this.lvMapping = new PaseoAdvancedListView();
			this.chTargetColumn = new PaseoColumnHeader(PaseoEditingControlType.None);
			this.chMappingType = new PaseoColumnHeader(PaseoEditingControlType.ComboBox);
			this.chExpression = new PaseoColumnHeader(PaseoEditingControlType.VariableBox);
			this.toolTip = new ToolTip();
			this.panelTop.SuspendLayout();
			this.SuspendLayout();
			//
			// chkActive
			//
			this.chkActive.BackColor = Color.Transparent;
			this.chkActive.Location = new Point(0, 4);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new Size(110, 20);
			this.chkActive.TabIndex = 0;
			this.chkActive.CheckedChanged += new EventHandler(this.chkActive_CheckedChanged);
			//
			// cbxTable
			//
			this.cbxTable.Location = new Point(114, 3);
			this.cbxTable.Name = "cbxTable";
			this.cbxTable.Size = new Size(200, 21);
			this.cbxTable.TabIndex = 1;
			this.cbxTable.SelectFirstItem = false;
			this.cbxTable.SelectedItemChanged += new EventHandler(this.cbxTable_SelectedItemChanged);
			//
			// buttons
			//
			this.btnNewTable.Location = new Point(318, 2);
			this.btnNewTable.Name = "btnNewTable";
			this.btnNewTable.Size = new Size(70, 23);
			this.btnNewTable.TabIndex = 2;
			this.btnNewTable.Click += new EventHandler(this.btnNewTable_Click);
			this.btnWizard.Location = new Point(392, 2);
			this.btnWizard.Name = "btnWizard";
			this.btnWizard.Size = new Size(30, 23);
			this.btnWizard.TabIndex = 3;
			this.btnWizard.Text = "*";
			this.btnWizard.Click += new EventHandler(this.btnWizard_Click);
			this.btnClear.Location = new Point(426, 2);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new Size(30, 23);
			this.btnClear.TabIndex = 4;
			this.btnClear.Text = "x";
			this.btnClear.Click += new EventHandler(this.btnClear_Click);
			this.btnIgnoreAll.Location = new Point(460, 2);
			this.btnIgnoreAll.Name = "btnIgnoreAll";
			this.btnIgnoreAll.Size = new Size(50, 23);
			this.btnIgnoreAll.TabIndex = 5;
			this.btnIgnoreAll.Text = MappingType.Ignore.ToString();
			this.btnIgnoreAll.Click += new EventHandler(this.btnIgnoreAll_Click);
			//
			// panelTop
			//
			this.panelTop.Controls.AddRange(new Control[] { this.chkActive, this.cbxTable, this.btnNewTable, this.btnWizard, this.btnClear, this.btnIgnoreAll });
			this.panelTop.Dock = DockStyle.Top;
			this.panelTop.Height = 28;
			this.panelTop.Name = "panelTop";
			//
			// lvMapping
			//
			this.chTargetColumn.Width = 160;
			this.chMappingType.Text = "Type";
			this.chMappingType.Width = 110;
			this.chExpression.Width = 220;
			this.lvMapping.Columns.AddRange(new ColumnHeader[] { this.chTargetColumn, this.chMappingType, this.chExpression });
			this.lvMapping.Dock = DockStyle.Fill;
			this.lvMapping.OnUpdateCell += new UpdateCellEventHandler(this.lvMapping_OnUpdateCell);
			this.lvMapping.HideSelection = false;
			this.lvMapping.MultiSelect = false;
			this.lvMapping.Name = "lvMapping";
			this.lvMapping.TabIndex = 6;
			//
			// PaseoTableMapper
			//
			this.Controls.Add(this.lvMapping);
			this.Controls.Add(this.panelTop);
			this.Name = "PaseoTableMapper";
			this.Size = new Size(512, 300);
			this.panelTop.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
