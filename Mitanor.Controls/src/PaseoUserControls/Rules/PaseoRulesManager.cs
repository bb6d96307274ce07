using System;
using System.Collections;
using System.Windows.Forms;

using Janus.Windows.EditControls;

using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoObjects;

using Mitanor.Controls.ListView;

namespace Mitanor.Controls.PaseoUserControls.Rules
{
	/// <summary>
	/// Edits the rules table of a wrapper (one rule per row: attribute, operator, value) in a
	/// parameters grid. The attribute is picked among the attributes the wrapper checks, the
	/// operator among the rule operators, and the value is a formula.
	/// </summary>
	public class PaseoRulesManager : UserControl, ICommandUser
	{
		private PaseoParametersGrid pgRules;
		private ArrayList attributeList = new ArrayList();

		public PaseoRulesManager()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The rules table being edited.
		/// </summary>
		public Table RulesTable
		{
			get { return this.pgRules.CurrentTable; }
		}

		public void SetRulesTable(Table rulesTable)
		{
			this.pgRules.CurrentTable = rulesTable;
			this.SetupColumns();
		}

		/// <summary>
		/// Attributes offered in the attribute column (shown by their text).
		/// </summary>
		public void SetAttributeList(ArrayList attributes)
		{
			this.attributeList = attributes == null ? new ArrayList() : attributes;
			this.SetupColumns();
		}

		public void UpdateScenarioCommand(Scenario scenario)
		{
			this.pgRules.UpdateScenarioCommand(scenario);
		}

		public Scenario GetScenarioCommand()
		{
			return this.pgRules.GetScenarioCommand();
		}

		/// <summary>
		/// Rule values are formulas: renames and searches go through the grid.
		/// </summary>
		public void ApplyRename(PaseoElement element, string oldName, string newName)
		{
			this.pgRules.ApplyRename(element, oldName, newName);
		}

		public void ApplyDelete(PaseoElement element, string elementToDelete)
		{
			this.pgRules.ApplyDelete(element, elementToDelete);
		}

		public bool Contains(PaseoElement element, string elementToFind)
		{
			return this.pgRules.Contains(element, elementToFind);
		}

		public void HookHasChangedEvent(EventHandler e)
		{
			this.pgRules.OnTableChanged += delegate(object sender, Table table) { e(sender, EventArgs.Empty); };
		}

		private void SetupColumns()
		{
			if (this.pgRules.CurrentTable == null)
				return;

			PaseoColumnHeader attribute = this.pgRules.ColumnHeaders[PublicTableStructure.KEY_RULE_ATTRIBUTE] as PaseoColumnHeader;
			if (attribute != null)
			{
				attribute.EditingControlType = PaseoEditingControlType.ComboBox;
				UIComboBoxItem[] items = new UIComboBoxItem[this.attributeList.Count];
				for (int i = 0; i < items.Length; i++)
					items[i] = new UIComboBoxItem(this.attributeList[i].ToString(), this.attributeList[i].ToString());
				attribute.ItemList = items;
			}

			PaseoColumnHeader ruleOperator = this.pgRules.ColumnHeaders[PublicTableStructure.KEY_RULE_OPERATOR] as PaseoColumnHeader;
			if (ruleOperator != null)
			{
				ruleOperator.EditingControlType = PaseoEditingControlType.ComboBox;
				string[] names = Enum.GetNames(typeof(RuleOperator));
				UIComboBoxItem[] items = new UIComboBoxItem[names.Length];
				for (int i = 0; i < names.Length; i++)
					items[i] = new UIComboBoxItem(names[i], names[i]);
				ruleOperator.ItemList = items;
			}
		}

		private void InitializeComponent()
		{
			this.pgRules = new PaseoParametersGrid();
			this.SuspendLayout();
			this.pgRules.Dock = DockStyle.Fill;
			this.pgRules.Name = "pgRules";
			this.pgRules.TabIndex = 0;
			this.Controls.Add(this.pgRules);
			this.Name = "PaseoRulesManager";
			this.Size = new System.Drawing.Size(522, 251);
			this.ResumeLayout(false);
		}
	}
}
