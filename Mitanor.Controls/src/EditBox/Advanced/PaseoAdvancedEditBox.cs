/*
 * Wraps a TextBox in the inherited formula-manager layout, placing it in Panel2 of scContainers.
 * Text, selection and display properties forward to that box, and the base routines for parsing,
 * key analysis, IntelliSense, validation and rename or delete handling all receive it. Every text
 * change is reparsed before the control's own TextChanged is raised. Choices from the "..." button
 * go through the base handler first, then OnEllipsisButtonClicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;

using Mitanor.Controls.Buttons;
using Mitanor.Controls.PaseoUserControls;

namespace Mitanor.Controls.EditBox.Advanced
{
	/// <summary>
	/// Formula box on a text box: the text-box counterpart of PaseoAdvancedComboBox. The formula
	/// is checked on every change (HasValidSyntax) and written in red while it is wrong.
	/// </summary>
	[Designer(typeof(PaseoFormulaManagerDesigner))]
	[ToolboxItem(true)]
	public class PaseoAdvancedEditBox : PaseoFormulaManager
	{
		private TextBox txtFormula;

		/// <summary>
		/// Raised after the "..." dialog filled the box.
		/// </summary>
		public event SelectedNamesChanged OnEllipsisButtonClicked;

		public PaseoAdvancedEditBox()
		{
			this.InitializeComponent();
			this.InitializeControl();
		}

		#region Properties

		[Browsable(true)]
		public override string Text
		{
			get { return this.txtFormula.Text; }
			set { this.txtFormula.Text = value; }
		}

		[DefaultValue(32767)]
		public int MaxLength
		{
			get { return this.txtFormula.MaxLength; }
			set { this.txtFormula.MaxLength = value; }
		}

		public char PasswordChar
		{
			get { return this.txtFormula.PasswordChar; }
			set { this.txtFormula.PasswordChar = value; }
		}

		[Browsable(false)]
		public string SelectedText
		{
			get { return this.txtFormula.SelectedText; }
			set { this.txtFormula.SelectedText = value; }
		}

		[Browsable(false)]
		public int SelectionStart
		{
			get { return this.txtFormula.SelectionStart; }
			set { this.txtFormula.SelectionStart = value; }
		}

		[Browsable(false)]
		public int SelectionLength
		{
			get { return this.txtFormula.SelectionLength; }
			set { this.txtFormula.SelectionLength = value; }
		}

		[DefaultValue(false)]
		public bool MultiLine
		{
			get { return this.txtFormula.Multiline; }
			set
			{
				this.txtFormula.Multiline = value;
				// A multiline box fills the panel; a single-line box docks to the top and keeps
				// its one-line height.
				this.txtFormula.Dock = value ? DockStyle.Fill : DockStyle.Top;
			}
		}

		public ScrollBars ScrollBars
		{
			get { return this.txtFormula.ScrollBars; }
			set { this.txtFormula.ScrollBars = value; }
		}

		public ContentAlignment CaptionAlignment
		{
			get { return this.lblCaption.TextAlign; }
			set { this.lblCaption.TextAlign = value; }
		}

		/// <summary>
		/// Horizontal alignment of the formula text.
		/// </summary>
		public Janus.Windows.GridEX.TextAlignment TextAlignment
		{
			get
			{
				// Left, and any other value, falls to the default branch and reads as Near.
				switch (this.txtFormula.TextAlign)
				{
					case HorizontalAlignment.Center: return Janus.Windows.GridEX.TextAlignment.Center;
					case HorizontalAlignment.Right: return Janus.Windows.GridEX.TextAlignment.Far;
					default: return Janus.Windows.GridEX.TextAlignment.Near;
				}
			}
			set
			{
				switch (value)
				{
					case Janus.Windows.GridEX.TextAlignment.Center: this.txtFormula.TextAlign = HorizontalAlignment.Center; break;
					case Janus.Windows.GridEX.TextAlignment.Far: this.txtFormula.TextAlign = HorizontalAlignment.Right; break;
					// Near and any unlisted value map to Left.
					default: this.txtFormula.TextAlign = HorizontalAlignment.Left; break;
				}
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// The computer chosen with the network browser of the "..." button.
		/// </summary>
		public Computer GetSelectedComputer()
		{
			// Built from the button's last selection, with no check that a computer was ever
			// chosen.
			Computer computer = new Computer();
			computer.IP = this.btnChoose.SelectedComputerIP;
			computer.NetworkName = this.btnChoose.SelectedComputerName;
			return computer;
		}

		/// <summary>
		/// Puts the range of every row index of the table, "0-" up to its last index.
		/// </summary>
		public void SetGetAllTableIndexText(string tableName)
		{
			// The table name is formatted into the pattern; setting Text raises TextChanged, so
			// the new formula is parsed at once.
			this.Text = string.Format(FormulaManipulation.GET_ALL_TABLE_INDEX_PATTERN, tableName);
		}

		protected override void UpdateText(string newText)
		{
			// A null text leaves the box unchanged.
			if (newText != null)
			{
				// Replaces the selection and leaves the caret after the inserted text.
				this.txtFormula.SelectedText = newText;
			}
		}

		protected override void SetCaretPosition(int location)
		{
			// Highlights the single character at location; TextBox.Select throws
			// ArgumentOutOfRangeException for a negative start.
			this.txtFormula.Select(location, 1);
		}

		protected override void OnBehaviorChanged()
		{
			// Only Password sets a mask; other behaviors keep any PasswordChar set earlier.
			if (this.Behavior == FormulaBehavior.Password)
				this.txtFormula.PasswordChar = '*';
			// Checks the current text again under the new behavior.
			this.ParseFormula(this.txtFormula);
		}

		protected override void OnDialogChoice(PaseoEllipsisButtonEventArgs e)
		{
			// The base runs first, so the box is already filled when subscribers get the event.
			base.OnDialogChoice(e);
			if (this.OnEllipsisButtonClicked != null)
				this.OnEllipsisButtonClicked(this, e);
		}

		#endregion

		#region ICommandUser members

		public override void ApplyRename(PaseoElement element, string oldName, string newName)
		{
			bool hasChanged = false;
			// ManageCommandEvents takes the flag by ref; only Contains reads it back.
			this.ManageCommandEvents(this.txtFormula, PaseoEvent.Rename, element, oldName, newName, ref hasChanged);
		}

		public override void ApplyDelete(PaseoElement element, string elementToDelete)
		{
			bool hasChanged = false;
			// A delete has no new name, so string.Empty takes that place.
			this.ManageCommandEvents(this.txtFormula, PaseoEvent.Delete, element, elementToDelete, string.Empty, ref hasChanged);
		}

		public override bool Contains(PaseoElement element, string elementToFind)
		{
			bool containsElement = false;
			// Starts false and becomes true only if ManageCommandEvents finds the element in the
			// text.
			this.ManageCommandEvents(this.txtFormula, PaseoEvent.Contains, element, elementToFind, string.Empty, ref containsElement);
			return containsElement;
		}

		public override void UpdateScenarioCommand(Scenario scenario)
		{
			base.UpdateScenarioCommand(scenario);
			// Parses again so the check uses the newly given scenario.
			this.ParseFormula(this.txtFormula);
		}

		/// <summary>
		/// Typing in the box raises the supplied handler.
		/// </summary>
		public override void HookHasChangedEvent(EventHandler e)
		{
			// The handler is added to the inner TextBox, so it runs on each keystroke and on every
			// programmatic Text change.
			this.txtFormula.TextChanged += e;
		}

		#endregion

		#region Events

		private void txtFormula_TextChanged(object sender, EventArgs e)
		{
			// Parsing comes first so TextChanged listeners see text that has already been checked.
			this.ParseFormula(this.txtFormula);
			this.OnTextChanged(e);
		}

		private void txtFormula_KeyDown(object sender, KeyEventArgs e)
		{
			// Keys are analyzed on the inner box, where the caret and selection live.
			this.AnalyzeKeys(this.txtFormula, e);
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			this.ShowIntelliSense(this.txtFormula);
		}

		private void btnResolve_Click(object sender, EventArgs e)
		{
			this.ValidateFormula(this.txtFormula);
		}

		#endregion

		/// <summary>
		/// btnHelp, btnResolve and scContainers come from the base; only their click handlers and
		/// the TextBox are added here.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtFormula = new TextBox();
			this.scContainers.Panel2.SuspendLayout();
			this.scContainers.SuspendLayout();
			this.SuspendLayout();
			//
			// btnHelp, btnResolve
			//
			this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
			this.btnResolve.Click += new EventHandler(this.btnResolve_Click);
			//
			// txtFormula
			//
			this.txtFormula.Dock = DockStyle.Top;
			this.txtFormula.MaxLength = 32767;
			this.txtFormula.Name = "txtFormula";
			this.txtFormula.TabIndex = 0;
			this.txtFormula.TextChanged += new EventHandler(this.txtFormula_TextChanged);
			this.txtFormula.KeyDown += new KeyEventHandler(this.txtFormula_KeyDown);
			//
			// scContainers.Panel2
			//
			this.scContainers.Panel2.Controls.Add(this.txtFormula);
			//
			// PaseoAdvancedEditBox
			//
			this.Name = "PaseoAdvancedEditBox";
			this.scContainers.Panel2.ResumeLayout(false);
			this.scContainers.Panel2.PerformLayout();
			this.scContainers.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
