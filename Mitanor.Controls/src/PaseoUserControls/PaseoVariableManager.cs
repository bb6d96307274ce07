/*
 * Keeps a private clone of a VariableCollection and mirrors it into an editable list view, one row
 * per variable, with the Variable object stored in the row's Tag. Every change (AddVariable,
 * DeleteVariable or a cell edit) goes to the clone first. The control then either rebuilds the
 * rows through FillVariables or recolours the edited row, and finally raises HasChanged with the
 * old and new Variable. The type tree only decides which rows FillVariables builds and never
 * changes the data. changedVariables holds the IDs of variables added or edited since the last
 * LoadObjects and survives every rebuild, so their colour is kept.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Janus.Windows.EditControls;

using Mitanor.MelnoRen.Events;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;

using Mitanor.Controls.ListView;

namespace Mitanor.Controls.PaseoUserControls
{
	/// <summary>
	/// Edits a copy of the scenario's variables: one line per variable (name, type, value,
	/// description), edited in place. The tool bar adds and deletes variables. Each change is
	/// reported by HasChanged, renames by AfterRenameVariable, and a deletion is asked first
	/// through BeforeDeleteVariable. Variables changed since LoadObjects are written in
	/// ChangedVariableColor.
	/// </summary>
	public class PaseoVariableManager : UserControl
	{
		/// <summary>
		/// Formatted with a counter that starts at 1, giving Variable1, Variable2 and so on;
		/// AddVariable tries these names in that order.
		/// </summary>
		private const string NEW_VARIABLE_NAME = "Variable{0}";

		private ToolStrip tsCommands;
		private ToolStripButton btnAdd;
		private ToolStripButton btnDelete;
		private System.Windows.Forms.TreeView tvTypes;
		private PaseoAdvancedListView lvVariables;
		private StatusStrip ssInfo;
		private ToolStripStatusLabel lblCount;

		private VariableCollection variables = new VariableCollection();
		/// <summary>
		/// Used as a set of Variable.ID values, where the stored value is always true. Only
		/// LoadObjects clears it, so the marks outlast filtering and RefreshManager.
		/// </summary>
		private Hashtable changedVariables = new Hashtable();
		private Color changedVariableColor = Color.Blue;
		private PaseoRessourcesManager resMgr;

		public event BeforeDeleteVariableEventHandler BeforeDeleteVariable;
		public event AfterDeleteVariableEventHandler AfterDeleteVariable;
		public event AfterRenameEventHandler AfterRenameVariable;
		public event VariableChangedEventHandler HasChanged;

		public PaseoVariableManager()
		{
			this.resMgr = new PaseoRessourcesManager();
			this.InitializeComponent();
			this.btnAdd.Text = this.resMgr.GetRessource("ScenarioDesigner.Add");
			this.btnDelete.Text = this.resMgr.GetRessource("ScenarioDesigner.Menus.Delete");
			this.SetupColumns();
			this.FillTypes();
		}

		#region Properties

		public Color ChangedVariableColor
		{
			get { return this.changedVariableColor; }
			set { this.changedVariableColor = value; }
		}

		public Color ListViewBackColor
		{
			get { return this.lvVariables.BackColor; }
			set { this.lvVariables.BackColor = value; }
		}

		[DefaultValue(true)]
		public bool ShowMenuCommandBar
		{
			get { return this.tsCommands.Visible; }
			set { this.tsCommands.Visible = value; }
		}

		/// <summary>
		/// Shows the tree of variable types that filters the list.
		/// </summary>
		[DefaultValue(true)]
		public bool ShowNavigationTreeview
		{
			get { return this.tvTypes.Visible; }
			set { this.tvTypes.Visible = value; }
		}

		[DefaultValue(true)]
		public bool ShowStatusBar
		{
			get { return this.ssInfo.Visible; }
			set { this.ssInfo.Visible = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Shows a copy of variables; the scenario's collection is not touched.
		/// </summary>
		public void LoadObjects(VariableCollection variables)
		{
			// A null argument gives an empty collection, so the later ContainsKey and foreach
			// calls never see null.
			this.variables = variables == null ? new VariableCollection() : (VariableCollection)variables.Clone();
			// Marks from an earlier load refer to another collection's IDs, so they are dropped
			// before the rows are drawn.
			this.changedVariables.Clear();
			this.FillVariables();
		}

		/// <summary>
		/// Redraws the list of the variables loaded.
		/// </summary>
		public void RefreshManager()
		{
			this.FillVariables();
		}

		/// <summary>
		/// The edited variables (a VariableCollection).
		/// </summary>
		public object RetrieveObjects()
		{
			// Returns the live clone rather than a copy, so later edits in the control keep
			// changing the object the caller holds.
			return this.variables;
		}

		/// <summary>
		/// Adds a text variable named Variable1, Variable2... (the first free name).
		/// </summary>
		public Variable AddVariable()
		{
			int number = 1;
			// Takes the first free number, not the highest plus one: with Variable1 and Variable3
			// present, 1 is taken and 2 is free, so the new name is Variable2.
			while (this.variables.ContainsKey(string.Format(NEW_VARIABLE_NAME, number)))
				number++;
			Variable variable = new Variable(string.Format(NEW_VARIABLE_NAME, number), string.Empty, PaseoCustomType.Text);
			this.variables.Add(variable);
			// Marked before FillVariables, so the new row is drawn in ChangedVariableColor
			// straight away.
			this.changedVariables[variable.ID] = true;
			this.FillVariables();
			// A null old variable tells HasChanged handlers that this is an addition.
			this.RaiseHasChanged(null, variable);
			return variable;
		}

		/// <summary>
		/// Deletes variable unless a BeforeDeleteVariable handler cancels it.
		/// </summary>
		public void DeleteVariable(Variable variable)
		{
			bool cancel = false;
			// Handlers share cancel by ref, and the value left after all of them have run decides:
			// if it is true, nothing is removed and no further event is raised.
			if (this.BeforeDeleteVariable != null)
				this.BeforeDeleteVariable(this, variable, ref cancel);
			if (cancel)
				return;
			this.variables.Remove(variable);
			this.FillVariables();
			if (this.AfterDeleteVariable != null)
				this.AfterDeleteVariable(this, variable);
			// A null new variable tells HasChanged handlers that this is a deletion.
			this.RaiseHasChanged(variable, null);
		}

		private void RaiseHasChanged(Variable oldVariable, Variable newVariable)
		{
			if (this.HasChanged != null)
				this.HasChanged(this, new VariableChangedEventArgs(oldVariable, newVariable));
		}

		/// <summary>
		/// Column order must match the SubItemIndex cases in lvVariables_OnUpdateCell (0 name, 1
		/// type, 2 value, 3 description) and the string array that FillVariables builds for each
		/// row.
		/// </summary>
		private void SetupColumns()
		{
			PaseoColumnHeader name = new PaseoColumnHeader(PaseoEditingControlType.TextBox);
			name.Text = this.resMgr.GetRessource("ScenarioDesigner.VariableManager");
			name.Width = 160;
			PaseoColumnHeader type = new PaseoColumnHeader(PaseoEditingControlType.ComboBox);
			type.Text = this.resMgr.GetRessource("Wrappers.ColumnHeader.PropertyType");
			type.Width = 90;
			ArrayList items = new ArrayList();
			foreach (PaseoCustomType value in Enum.GetValues(typeof(PaseoCustomType)))
			{
				// All is only a filter value, so it is left out of the choices. Each item uses the
				// enum name as both text and value, which is exactly what the type cell's
				// Enum.IsDefined check accepts.
				if (value != PaseoCustomType.All)
					items.Add(new UIComboBoxItem(value.ToString(), value.ToString()));
			}
			type.ItemList = (UIComboBoxItem[])items.ToArray(typeof(UIComboBoxItem));
			PaseoColumnHeader valueColumn = new PaseoColumnHeader(PaseoEditingControlType.VariableBox);
			valueColumn.Text = this.resMgr.GetRessource("Common.Info.Value");
			valueColumn.Width = 200;
			PaseoColumnHeader description = new PaseoColumnHeader(PaseoEditingControlType.TextBox);
			description.Text = this.resMgr.GetRessource("Common.Info.Description");
			description.Width = 240;
			this.lvVariables.Columns.AddRange(new ColumnHeader[] { name, type, valueColumn, description });
		}

		/// <summary>
		/// Builds a single root node tagged All, with one child for each other type whose Tag holds
		/// the enum value that TypeFilter reads back. Child captions come from resource keys ending
		/// in the enum name.
		/// </summary>
		private void FillTypes()
		{
			this.tvTypes.Nodes.Clear();
			TreeNode all = this.tvTypes.Nodes.Add(this.resMgr.GetRessource("ScenarioDesigner.Variables.Types.All"));
			all.Tag = PaseoCustomType.All;
			foreach (PaseoCustomType value in Enum.GetValues(typeof(PaseoCustomType)))
			{
				if (value != PaseoCustomType.All)
					all.Nodes.Add(this.resMgr.GetRessource("ScenarioDesigner.Variables.Types." + value.ToString())).Tag = value;
			}
			all.Expand();
			// Starts with the root selected, so the list begins unfiltered.
			this.tvTypes.SelectedNode = all;
		}

		private PaseoCustomType TypeFilter
		{
			get
			{
				TreeNode node = this.tvTypes.SelectedNode;
				// With no selection, or a node without a type tag, the filter counts as All and no
				// row is filtered out.
				return node == null || !(node.Tag is PaseoCustomType) ? PaseoCustomType.All : (PaseoCustomType)node.Tag;
			}
		}

		/// <summary>
		/// Rebuilds every row from the clone. BeginUpdate and EndUpdate bracket the rebuild so the
		/// list repaints once.
		/// </summary>
		private void FillVariables()
		{
			// Closes any open cell editor before Clear removes its row.
			this.lvVariables.EndEdit(false);
			this.lvVariables.BeginUpdate();
			this.lvVariables.Items.Clear();
			PaseoCustomType filter = this.TypeFilter;
			foreach (Variable variable in this.variables)
			{
				if (filter != PaseoCustomType.All && variable.Type != filter)
					continue;
				ListViewItem item = new ListViewItem(new string[] { variable.Name, variable.Type.ToString(), variable.Value, variable.Description });
				// Cell edits and Delete find the Variable through this Tag, because row indexes
				// shift with the filter.
				item.Tag = variable;
				if (this.changedVariables.ContainsKey(variable.ID))
					item.ForeColor = this.changedVariableColor;
				this.lvVariables.Items.Add(item);
			}
			this.lvVariables.EndUpdate();
			// Counts the whole collection, not only the rows left by the type filter.
			this.lblCount.Text = this.variables.Count.ToString();
			// The items were just cleared, so nothing is selected and Delete stays disabled until
			// the user picks a row.
			this.btnDelete.Enabled = this.lvVariables.SelectedItems.Count > 0;
		}

		#endregion

		#region Events

		/// <summary>
		/// Applies one cell edit to the Variable in the row's Tag and recolours only that row
		/// instead of rebuilding the list.
		/// </summary>
		private void lvVariables_OnUpdateCell(object sender, UpdateCellEventArgs e)
		{
			Variable variable = (Variable)this.lvVariables.Items[e.ItemIndex].Tag;
			// Cloned before any change, so HasChanged and AfterRenameVariable can report the
			// earlier state.
			Variable oldVariable = (Variable)variable.Clone();
			// A null edit is treated as an empty string.
			string text = e.NewText == null ? string.Empty : e.NewText;
			switch (e.SubItemIndex)
			{
				case 0:
					string newName = text.Trim();
					// A name must be given and must not be another variable's.
					if (newName == string.Empty || (newName != variable.Name && this.variables.ContainsKey(newName)))
					{
						// Setting CancelEdit leaves the row unchanged and raises nothing. For
						// example, renaming Variable2 to an existing Variable1 is refused, while "
						// Variable2 " trims to its own name and passes.
						e.CancelEdit = true;
						return;
					}
					// A name that is the same after trimming returns here, so nothing is marked or
					// raised.
					if (newName == variable.Name)
						return;
					variable.Name = newName;
					if (this.AfterRenameVariable != null)
						this.AfterRenameVariable(this, oldVariable.Name, newName);
					break;
				case 1:
					// Enum.IsDefined on a string matches names exactly, case included, so only the
					// names offered by the type column pass.
					if (!Enum.IsDefined(typeof(PaseoCustomType), text))
					{
						e.CancelEdit = true;
						return;
					}
					variable.Type = (PaseoCustomType)Enum.Parse(typeof(PaseoCustomType), text);
					break;
				case 2:
					variable.Value = text;
					break;
				// Index 3, and any higher index, lands here and writes the description.
				default:
					variable.Description = text;
					break;
			}
			this.changedVariables[variable.ID] = true;
			// Only this row is recoloured; the mark in changedVariables keeps the colour after the
			// next rebuild.
			this.lvVariables.Items[e.ItemIndex].ForeColor = this.changedVariableColor;
			this.RaiseHasChanged(oldVariable, variable);
		}

		private void lvVariables_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.btnDelete.Enabled = this.lvVariables.SelectedItems.Count > 0;
		}

		private void tvTypes_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Each new tree selection rebuilds the rows under the new filter.
			this.FillVariables();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			this.AddVariable();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			// MultiSelect is off, so the first selected row is the only one.
			if (this.lvVariables.SelectedItems.Count > 0)
				this.DeleteVariable((Variable)this.lvVariables.SelectedItems[0].Tag);
		}

		#endregion

		private void InitializeComponent()
		{
			this.tsCommands = new ToolStrip();
			this.btnAdd = new ToolStripButton();
			this.btnDelete = new ToolStripButton();
			this.tvTypes = new System.Windows.Forms.TreeView();
			this.lvVariables = new PaseoAdvancedListView();
			this.ssInfo = new StatusStrip();
			this.lblCount = new ToolStripStatusLabel();
			this.SuspendLayout();
			this.tsCommands.GripStyle = ToolStripGripStyle.Hidden;
			this.tsCommands.Items.AddRange(new ToolStripItem[] { this.btnAdd, this.btnDelete });
			this.tsCommands.Name = "tsCommands";
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			this.tvTypes.Dock = DockStyle.Left;
			this.tvTypes.HideSelection = false;
			this.tvTypes.Name = "tvTypes";
			this.tvTypes.Width = 140;
			this.tvTypes.AfterSelect += new TreeViewEventHandler(this.tvTypes_AfterSelect);
			this.lvVariables.Dock = DockStyle.Fill;
			this.lvVariables.HideSelection = false;
			this.lvVariables.MultiSelect = false;
			this.lvVariables.Name = "lvVariables";
			this.lvVariables.DoubleClickActivation = true;
			this.lvVariables.OnUpdateCell += new UpdateCellEventHandler(this.lvVariables_OnUpdateCell);
			this.lvVariables.SelectedIndexChanged += new EventHandler(this.lvVariables_SelectedIndexChanged);
			this.ssInfo.Items.Add(this.lblCount);
			this.ssInfo.Name = "ssInfo";
			this.Controls.Add(this.lvVariables);
			this.Controls.Add(this.tvTypes);
			this.Controls.Add(this.tsCommands);
			this.Controls.Add(this.ssInfo);
			this.Name = "PaseoVariableManager";
			this.Size = new Size(724, 134);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
