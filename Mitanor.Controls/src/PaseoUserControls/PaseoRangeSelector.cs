/*
 * Offers two radio buttons, All and Range, plus a formula box for the range, inside a group box.
 * SelectionType is read from rdbRange alone, and the box is enabled only while Range is checked.
 * The ICommandUser calls are forwarded to the formula box, and HookHasChangedEvent also attaches
 * the handler to both radios.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Janus.Windows.EditControls;

using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.SyntaxParser;

using Mitanor.Controls.EditBox.Advanced;

namespace Mitanor.Controls.PaseoUserControls
{
	/// <summary>
	/// Chooses the rows or lines a wrapper handles: all of them, or the range given by a formula
	/// (for example "1-3;5"). The range box is editable only while Range is chosen.
	/// </summary>
	public class PaseoRangeSelector : UserControl, ICommandUser
	{
		private UIGroupBox gbxRange;
		private UIRadioButton rdbAll;
		private UIRadioButton rdbRange;
		private PaseoAdvancedEditBox txtRange;

		public PaseoRangeSelector()
		{
			this.InitializeComponent();
			// Sets a defined start state: exactly one radio checked and the range box disabled.
			this.SelectionType = RangeType.All;
		}

		[Browsable(true)]
		public string Caption
		{
			get { return this.gbxRange.Text; }
			set { this.gbxRange.Text = value; }
		}

		public RangeType SelectionType
		{
			// Neither radio checked reads as All.
			get { return this.rdbRange.Checked ? RangeType.Range : RangeType.All; }
			set
			{
				this.rdbRange.Checked = value == RangeType.Range;
				this.rdbAll.Checked = value != RangeType.Range;
				// Set explicitly because CheckedChanged does not fire when rdbRange already had
				// this value.
				this.txtRange.Enabled = this.rdbRange.Checked;
			}
		}

		/// <summary>
		/// The range formula.
		/// </summary>
		public string RangeText
		{
			get { return this.txtRange.Text; }
			set { this.txtRange.Text = value; }
		}

		private void rdbRange_CheckedChanged(object sender, EventArgs e)
		{
			// Only rdbRange has this handler; checking rdbAll unchecks rdbRange, which raises it
			// too.
			this.txtRange.Enabled = this.rdbRange.Checked;
		}

		#region ICommandUser Members
		public void ApplyRename(PaseoElement element, string oldName, string newName)
		{
			this.txtRange.ApplyRename(element, oldName, newName);
		}

		public void ApplyDelete(PaseoElement element, string elementToDelete)
		{
			this.txtRange.ApplyDelete(element, elementToDelete);
		}

		public bool Contains(PaseoElement element, string elementToFind)
		{
			return this.txtRange.Contains(element, elementToFind);
		}

		public Scenario GetScenarioCommand()
		{
			return this.txtRange.GetScenarioCommand();
		}

		public void UpdateScenarioCommand(Scenario scenario)
		{
			this.txtRange.UpdateScenarioCommand(scenario);
		}

		public void HookHasChangedEvent(EventHandler e)
		{
			this.txtRange.HookHasChangedEvent(e);
			// One click changes both radios, so the handler can run twice for one toggle.
			this.rdbAll.CheckedChanged += e;
			this.rdbRange.CheckedChanged += e;
		}
		#endregion

		private void InitializeComponent()
		{
			this.gbxRange = new UIGroupBox();
			this.rdbAll = new UIRadioButton();
			this.rdbRange = new UIRadioButton();
			this.txtRange = new PaseoAdvancedEditBox();
			this.gbxRange.SuspendLayout();
			this.SuspendLayout();
			this.gbxRange.Controls.Add(this.txtRange);
			this.gbxRange.Controls.Add(this.rdbRange);
			this.gbxRange.Controls.Add(this.rdbAll);
			this.gbxRange.Dock = DockStyle.Fill;
			this.gbxRange.Name = "gbxRange";
			this.gbxRange.Text = "<Range>";
			this.rdbAll.Location = new System.Drawing.Point(8, 20);
			this.rdbAll.Name = "rdbAll";
			this.rdbAll.Size = new System.Drawing.Size(200, 18);
			this.rdbAll.TabIndex = 0;
			this.rdbAll.Text = "All";
			this.rdbRange.Location = new System.Drawing.Point(8, 44);
			this.rdbRange.Name = "rdbRange";
			this.rdbRange.Size = new System.Drawing.Size(120, 18);
			this.rdbRange.TabIndex = 1;
			this.rdbRange.Text = "Range";
			this.rdbRange.CheckedChanged += new EventHandler(this.rdbRange_CheckedChanged);
			this.txtRange.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtRange.Location = new System.Drawing.Point(130, 42);
			this.txtRange.MultiLine = false;
			this.txtRange.Name = "txtRange";
			this.txtRange.ShowCaption = false;
			this.txtRange.Size = new System.Drawing.Size(370, 21);
			this.txtRange.TabIndex = 2;
			this.Controls.Add(this.gbxRange);
			this.Name = "PaseoRangeSelector";
			this.Size = new System.Drawing.Size(510, 94);
			this.gbxRange.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
