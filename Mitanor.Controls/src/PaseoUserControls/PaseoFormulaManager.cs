using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.ToolBox;

using Mitanor.Controls.Buttons;
using Mitanor.Controls.CommonForms;

namespace Mitanor.Controls.PaseoUserControls
{
	/// <summary>
	/// Base of the formula boxes (PaseoAdvancedEditBox, PaseoAdvancedComboBox): a caption on the
	/// left, the editor of the subclass in scContainers.Panel2, and on the right the help button
	/// (IntelliSense list of functions, variables, properties and tables), the check button and
	/// the "..." button that fills the box from a common dialog. The formula is checked on every
	/// change and shown in red while its syntax is wrong.
	/// </summary>
	[Designer(typeof(PaseoFormulaManagerDesigner))]
	public class PaseoFormulaManager : UserControl, ICommandUser
	{
		private const int BUTTON_SIZE = 20;

		protected internal SplitContainer scContainers;
		protected internal Label lblCaption;
		protected internal System.Windows.Forms.Panel panelButtons;
		protected internal Button btnHelp;
		protected internal Button btnResolve;
		protected internal PaseoEllipsisButton btnChoose;

		/// <summary>
		/// True while the IntelliSense list is open.
		/// </summary>
		protected bool modeIntellisense;

		protected PaseoRessourcesManager resMgr;

		protected Scenario scenario;

		/// <summary>
		/// Result of the last syntax check.
		/// </summary>
		protected bool hasValidSyntax = true;

		private FormulaBehavior behavior = FormulaBehavior.Validate;
		private Point intelliSensePadding = new Point(5, 1);
		private Color editBoxForeColor = SystemColors.WindowText;
		private int captionWidth = 100;
		private bool showCaption = true;
		private bool showEllipsisButton = true;
		private Scenario emptyScenario;

		private ToolTip toolTip;

		public PaseoFormulaManager()
		{
			this.resMgr = new PaseoRessourcesManager();
			this.InitializeComponent();
			this.LayoutButtons();
		}

		#region Properties

		[Category("PaseoFormulaManager Parameters")]
		public string Caption
		{
			get { return this.lblCaption.Text; }
			set { this.lblCaption.Text = value; }
		}

		[Category("PaseoFormulaManager Parameters"), DefaultValue(100)]
		public int CaptionWidth
		{
			get { return this.captionWidth; }
			set
			{
				this.captionWidth = value;
				this.ApplyCaptionWidth();
			}
		}

		[Category("PaseoFormulaManager Parameters"), DefaultValue(true)]
		public bool ShowCaption
		{
			get { return this.showCaption; }
			set
			{
				this.showCaption = value;
				this.scContainers.Panel1Collapsed = !value;
			}
		}

		[Category("PaseoFormulaManager Parameters"), DefaultValue(true)]
		public bool ShowEllipsisButton
		{
			get { return this.showEllipsisButton; }
			set
			{
				this.showEllipsisButton = value;
				this.LayoutButtons();
			}
		}

		[Category("PaseoFormulaManager Parameters")]
		public CommonDialogSelection CommonDialogType
		{
			get { return this.btnChoose.CommonDialogType; }
			set { this.btnChoose.CommonDialogType = value; }
		}

		[Category("PaseoFormulaManager Parameters")]
		public string CommonDialogTitleRessourceKey
		{
			get { return this.btnChoose.CommonDialogTitleRessourceKey; }
			set { this.btnChoose.CommonDialogTitleRessourceKey = value; }
		}

		[Category("PaseoFormulaManager Parameters")]
		public string[] DialogFilters
		{
			get { return this.btnChoose.DialogFilters; }
			set { this.btnChoose.DialogFilters = value; }
		}

		[Category("PaseoFormulaManager Parameters")]
		public string InitialDirectory
		{
			get { return this.btnChoose.InitialDirectory; }
			set { this.btnChoose.InitialDirectory = value; }
		}

		[Category("PaseoFormulaManager Parameters"), DefaultValue(false)]
		public bool ShowOnlyFileName
		{
			get { return this.btnChoose.ShowOnlyFileName; }
			set { this.btnChoose.ShowOnlyFileName = value; }
		}

		/// <summary>
		/// Offset of the IntelliSense list from the bottom-left corner of the editor.
		/// </summary>
		[Category("PaseoFormulaManager Parameters")]
		public Point IntelliSensePadding
		{
			get { return this.intelliSensePadding; }
			set { this.intelliSensePadding = value; }
		}

		[Category("PaseoFormulaManager Parameters")]
		public FormulaBehavior Behavior
		{
			get { return this.behavior; }
			set
			{
				this.behavior = value;
				this.OnBehaviorChanged();
			}
		}

		/// <summary>
		/// Colour of a formula whose syntax is right (a wrong one is shown in red).
		/// </summary>
		[Category("PaseoFormulaManager Parameters")]
		public Color EditBoxForeColor
		{
			get { return this.editBoxForeColor; }
			set { this.editBoxForeColor = value; }
		}

		/// <summary>
		/// False when the last check of the formula found a syntax error.
		/// </summary>
		[Browsable(false)]
		public bool HasValidSyntax
		{
			get { return this.hasValidSyntax; }
		}

		#endregion

		#region Overridable members

		/// <summary>
		/// Hooks the buttons; subclasses call it once their editor exists.
		/// </summary>
		protected virtual void InitializeControl()
		{
			this.modeIntellisense = false;
			this.btnChoose.SelectedNamesChanged += new SelectedNamesChanged(this.btnChoose_SelectedNamesChanged);
			this.toolTip.SetToolTip(this.btnHelp, this.resMgr.GetRessource("Common.Info.Functions"));
		}

		/// <summary>
		/// Puts newText at the caret of the editor (replacing the selection).
		/// </summary>
		protected virtual void UpdateText(string newText)
		{
		}

		/// <summary>
		/// Moves the caret of the editor to location.
		/// </summary>
		protected virtual void SetCaretPosition(int location)
		{
		}

		/// <summary>
		/// Called when Behavior changes, so the editor can hide a password.
		/// </summary>
		protected virtual void OnBehaviorChanged()
		{
		}

		/// <summary>
		/// Called when the "..." dialog was confirmed; by default the box takes the chosen names
		/// as a text value.
		/// </summary>
		protected virtual void OnDialogChoice(PaseoEllipsisButtonEventArgs e)
		{
			this.Text = FormulaConvertor.QuoteValue(string.Join(";", e.SelectedNames));
		}

		public virtual void ApplyRename(PaseoElement element, string oldName, string newName)
		{
		}

		public virtual void ApplyDelete(PaseoElement element, string elementToDelete)
		{
		}

		public virtual bool Contains(PaseoElement element, string elementToFind)
		{
			return false;
		}

		public virtual void HookHasChangedEvent(EventHandler e)
		{
		}

		#endregion

		#region Scenario

		public virtual void UpdateScenarioCommand(Scenario scenario)
		{
			this.scenario = scenario;
			this.btnChoose.UpdateScenarioCommand(scenario);
		}

		public virtual Scenario GetScenarioCommand()
		{
			return this.scenario;
		}

		/// <summary>
		/// The scenario the formulas are checked against; an empty one until a scenario is set.
		/// </summary>
		private Scenario CheckScenario
		{
			get
			{
				if (this.scenario != null)
					return this.scenario;
				if (this.emptyScenario == null)
					this.emptyScenario = new Scenario();
				return this.emptyScenario;
			}
		}

		#endregion

		#region Formula handling

		/// <summary>
		/// Renames (PaseoEvent.Rename: name1 to name2), finds (Contains) or reports the deletion of
		/// (Delete) a variable, table, column or property in the formula held by control. The
		/// flag is set when the formula holds the element.
		/// </summary>
		protected void ManageCommandEvents(Control control, PaseoEvent paseoEvent, PaseoElement element, string name1, string name2, ref bool flag)
		{
			if (!FormulaReferences.Contains(control.Text, element, name1))
				return;

			flag = true;
			switch (paseoEvent)
			{
				case PaseoEvent.Rename:
					control.Text = FormulaReferences.Rename(control.Text, element, name1, name2);
					break;
				case PaseoEvent.Delete:
					// The reference is left in place: the check below shows the formula as wrong.
					this.ParseFormula(control);
					break;
			}
		}

		/// <summary>
		/// Ctrl+Space opens the IntelliSense list.
		/// </summary>
		protected void AnalyzeKeys(Control control, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.Space)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				this.ShowIntelliSense(control);
			}
		}

		/// <summary>
		/// Checks the syntax of the formula held by control and colours it: red when wrong. An
		/// empty formula and a password are not checked.
		/// </summary>
		protected void ParseFormula(Control control)
		{
			string formula = control.Text;
			if (this.behavior == FormulaBehavior.Password || string.IsNullOrEmpty(formula))
			{
				this.hasValidSyntax = true;
			}
			else
			{
				Scenario checkScenario = this.CheckScenario;
				string stored = FormulaConvertor.ConvertTo(formula, checkScenario, ConvertMode.ToGuid);
				this.hasValidSyntax = FormulaComputor.IsValidFormula(stored, checkScenario);
			}
			control.ForeColor = this.hasValidSyntax ? this.editBoxForeColor : Color.Red;
		}

		/// <summary>
		/// The check button: reports a wrong formula, and shows the value of a right one when
		/// Behavior is Resolve.
		/// </summary>
		protected void ValidateFormula(Control control)
		{
			if (this.behavior == FormulaBehavior.Password)
				return;

			this.ParseFormula(control);
			if (!this.hasValidSyntax)
			{
				MessageBox.Show(string.Format(this.resMgr.GetRessource("Exceptions.Syntax.Formula"), control.Text), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else if (this.behavior == FormulaBehavior.Resolve)
			{
				Scenario checkScenario = this.CheckScenario;
				string value = FormulaComputor.Resolve(FormulaConvertor.ConvertTo(control.Text, checkScenario, ConvertMode.ToGuid), checkScenario);
				MessageBox.Show(value, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Opens the IntelliSense list under control and inserts the chosen expression at the
		/// caret.
		/// </summary>
		protected void ShowIntelliSense(Control control)
		{
			if (this.scenario == null)
			{
				MessageBox.Show(this.resMgr.GetRessource("Controls.IntelliSense.ScenarioUndefined"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			this.modeIntellisense = true;
			try
			{
				using (frmIntelliSense intelliSense = new frmIntelliSense(this.scenario))
				{
					intelliSense.StartPosition = FormStartPosition.Manual;
					intelliSense.Location = control.PointToScreen(new Point(this.intelliSensePadding.X, control.Height + this.intelliSensePadding.Y));
					intelliSense.ShowDialog(this.FindForm());
					if (!intelliSense.Cancel && intelliSense.SelectedExpression != null)
						this.UpdateText(intelliSense.SelectedExpression);
				}
			}
			finally
			{
				this.modeIntellisense = false;
			}
			control.Focus();
		}

		#endregion

		#region Layout

		private void ApplyCaptionWidth()
		{
			int max = this.scContainers.Width - this.scContainers.SplitterWidth - this.scContainers.Panel2MinSize;
			int width = Math.Max(0, Math.Min(this.captionWidth, max));
			if (width > 0 && this.scContainers.SplitterDistance != width)
				this.scContainers.SplitterDistance = width;
		}

		/// <summary>
		/// The buttons sit right-aligned in panelButtons; the "..." button only when shown.
		/// </summary>
		private void LayoutButtons()
		{
			this.btnChoose.Visible = this.showEllipsisButton;
			int x = 0;
			this.btnHelp.Location = new Point(x, 0);
			x += BUTTON_SIZE;
			this.btnResolve.Location = new Point(x, 0);
			x += BUTTON_SIZE;
			if (this.showEllipsisButton)
			{
				this.btnChoose.Location = new Point(x, 0);
				x += BUTTON_SIZE;
			}
			this.panelButtons.Width = x;
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			this.ApplyCaptionWidth();
		}

		#endregion

		private void btnChoose_SelectedNamesChanged(object sender, PaseoEllipsisButtonEventArgs e)
		{
			this.OnDialogChoice(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.toolTip != null)
				this.toolTip.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.scContainers = new SplitContainer();
			this.lblCaption = new Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnHelp = new Button();
			this.btnResolve = new Button();
			this.btnChoose = new PaseoEllipsisButton();
			this.toolTip = new ToolTip();
			this.scContainers.Panel1.SuspendLayout();
			this.scContainers.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			//
			// scContainers
			//
			this.scContainers.Dock = DockStyle.Fill;
			this.scContainers.FixedPanel = FixedPanel.Panel1;
			this.scContainers.IsSplitterFixed = true;
			this.scContainers.Location = new Point(0, 0);
			this.scContainers.Name = "scContainers";
			this.scContainers.Panel1.Controls.Add(this.lblCaption);
			this.scContainers.Panel1MinSize = 0;
			this.scContainers.Panel2MinSize = 0;
			this.scContainers.Size = new Size(321, 21);
			this.scContainers.SplitterWidth = 1;
			this.scContainers.TabIndex = 0;
			this.scContainers.TabStop = false;
			//
			// lblCaption
			//
			this.lblCaption.Dock = DockStyle.Fill;
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.TextAlign = ContentAlignment.MiddleLeft;
			//
			// panelButtons
			//
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.btnResolve);
			this.panelButtons.Controls.Add(this.btnChoose);
			this.panelButtons.Dock = DockStyle.Right;
			this.panelButtons.Location = new Point(321, 0);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new Size(60, 21);
			this.panelButtons.TabIndex = 1;
			//
			// btnHelp
			//
			this.btnHelp.FlatStyle = FlatStyle.Flat;
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new Size(BUTTON_SIZE, BUTTON_SIZE);
			this.btnHelp.TabStop = false;
			this.btnHelp.Text = "?";
			//
			// btnResolve
			//
			this.btnResolve.FlatStyle = FlatStyle.Flat;
			this.btnResolve.Name = "btnResolve";
			this.btnResolve.Size = new Size(BUTTON_SIZE, BUTTON_SIZE);
			this.btnResolve.TabStop = false;
			this.btnResolve.Text = "=";
			//
			// btnChoose
			//
			this.btnChoose.Name = "btnChoose";
			this.btnChoose.Size = new Size(BUTTON_SIZE, BUTTON_SIZE);
			this.btnChoose.TabStop = false;
			this.btnChoose.Text = "...";
			//
			// PaseoFormulaManager
			//
			this.Controls.Add(this.scContainers);
			this.Controls.Add(this.panelButtons);
			this.MinimumSize = new Size(25, 21);
			this.Name = "PaseoFormulaManager";
			this.Size = new Size(381, 21);
			this.scContainers.Panel1.ResumeLayout(false);
			this.scContainers.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
