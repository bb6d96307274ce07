/*
 * Hosts a list of WizardStep controls in a middle panel and shows exactly one at a time, chosen by
 * ActiveStepIndex. All navigation goes through that property: Next pushes the current index on a
 * history stack before moving, and Previous pops it. Each change runs ShowActiveStep, which hides
 * every other step, copies the step title to the headband and recomputes the button states. A
 * shown step raises StateChanged to have the buttons and title refreshed. During designer
 * initialization, BeginInit and EndInit hold back the first ShowActiveStep until the steps exist.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mitanor.Controls.Picture;

namespace Mitanor.Controls.PaseoUserControls
{
	/// <summary>
	/// Wizard host: a headband on top showing the wizard name and the active step's title, the
	/// active WizardStep in the middle, and Previous / Next / Finish / Cancel at the bottom.
	/// Next runs the step's validation function and goes to its NextStepIndex (or the following
	/// step); Previous goes back to the step the user came from. Finish runs the validation with
	/// onFinish true, then raises FinishButtonClick; Cancel raises CancelButtonClick.
	/// </summary>
	public class PaseoWizard : UserControl, ISupportInitialize
	{
		private const int HEADBAND_HEIGHT = 80;
		private const int BUTTONS_HEIGHT = 44;

		private readonly WizardStepCollection wizardSteps;
		/// <summary>
		/// Indexes of the steps left with Next, most recent on top. Only GoToFirstStep clears it.
		/// </summary>
		private readonly Stack<int> history = new Stack<int>();
		private readonly System.Windows.Forms.Panel pnlHeadBand;
		private readonly System.Windows.Forms.Panel pnlSteps;
		private readonly System.Windows.Forms.Panel pnlButtons;
		private readonly Button btnPrevious;
		private readonly Button btnNext;
		private readonly Button btnFinish;
		private readonly Button btnCancel;
		private PaseoWizardHeadBand headBand;
		private string wizardName = string.Empty;
		private string wizardStepName = string.Empty;
		/// <summary>
		/// -1 means no step is shown, and ActiveStep then returns null.
		/// </summary>
		private int activeStepIndex = -1;
		private bool initializing;

		public event EventHandler FinishButtonClick;
		public event EventHandler CancelButtonClick;

		public PaseoWizard()
		{
			this.wizardSteps = new WizardStepCollection(this);

			this.pnlSteps = new System.Windows.Forms.Panel();
			this.pnlSteps.Dock = DockStyle.Fill;

			this.pnlHeadBand = new System.Windows.Forms.Panel();
			this.pnlHeadBand.Dock = DockStyle.Top;
			this.pnlHeadBand.Height = HEADBAND_HEIGHT;

			this.btnPrevious = NewButton(this.btnPrevious_Click);
			this.btnNext = NewButton(this.btnNext_Click);
			this.btnFinish = NewButton(this.btnFinish_Click);
			this.btnCancel = NewButton(this.btnCancel_Click);
			this.btnPrevious.Text = "< &Previous";
			this.btnNext.Text = "&Next >";
			this.btnFinish.Text = "&Finish";
			this.btnCancel.Text = "&Cancel";

			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Dock = DockStyle.Fill;
			buttons.Padding = new Padding(0, 8, 8, 0);
			// In a RightToLeft flow the first control added sits at the right edge, which gives
			// Previous, Next, Finish and Cancel from left to right.
			buttons.Controls.AddRange(new Control[] { this.btnCancel, this.btnFinish, this.btnNext, this.btnPrevious });

			this.pnlButtons = new System.Windows.Forms.Panel();
			this.pnlButtons.Dock = DockStyle.Bottom;
			this.pnlButtons.Height = BUTTONS_HEIGHT;
			this.pnlButtons.Controls.Add(buttons);

			// Docked controls are laid out from the last added to the first, so the header and
			// button panels take their heights before the Fill step panel takes what is left.
			this.Controls.Add(this.pnlSteps);
			this.Controls.Add(this.pnlButtons);
			this.Controls.Add(this.pnlHeadBand);
		}

		private static Button NewButton(EventHandler click)
		{
			Button button = new Button();
			button.Size = new Size(100, 25);
			button.Click += click;
			return button;
		}

		#region Properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public WizardStepCollection WizardSteps
		{
			get { return this.wizardSteps; }
		}

		/// <summary>
		/// The step shown. While the wizard is being initialized the index is only kept; the step
		/// is shown by EndInit.
		/// </summary>
		public int ActiveStepIndex
		{
			get { return this.activeStepIndex; }
			set
			{
				// No range check is made: any value is stored, and an index outside the steps
				// shows none of them.
				this.activeStepIndex = value;
				if (!this.initializing)
					this.ShowActiveStep();
			}
		}

		[Browsable(false)]
		public WizardStep ActiveStep
		{
			get
			{
				// Guards both -1 and an index past the end, such as 3 when there are three steps.
				if (this.activeStepIndex < 0 || this.activeStepIndex >= this.wizardSteps.Count)
					return null;
				return this.wizardSteps[this.activeStepIndex];
			}
		}

		/// <summary>
		/// Shown at the top of the wizard; it fills the headband area.
		/// </summary>
		public PaseoWizardHeadBand HeadBand
		{
			get { return this.headBand; }
			set
			{
				// The earlier headband is only removed from the panel, not disposed.
				if (this.headBand != null)
					this.pnlHeadBand.Controls.Remove(this.headBand);
				this.headBand = value;
				if (value != null)
				{
					this.pnlHeadBand.Controls.Add(value);
					// Pushes the current names into the new headband, so the names may be set
					// before it is attached.
					value.Title = this.wizardName;
					value.StepTitle = this.wizardStepName;
				}
			}
		}

		public string WizardName
		{
			get { return this.wizardName; }
			set
			{
				this.wizardName = value;
				if (this.headBand != null)
					this.headBand.Title = value;
			}
		}

		/// <summary>
		/// Title of the active step, as shown in the headband.
		/// </summary>
		public string WizardStepName
		{
			get { return this.wizardStepName; }
			set
			{
				this.wizardStepName = value;
				if (this.headBand != null)
					this.headBand.StepTitle = value;
			}
		}

		public string PreviousButtonText
		{
			get { return this.btnPrevious.Text; }
			set { this.btnPrevious.Text = value; }
		}

		public string NextButtonText
		{
			get { return this.btnNext.Text; }
			set { this.btnNext.Text = value; }
		}

		public string FinishButtonText
		{
			get { return this.btnFinish.Text; }
			set { this.btnFinish.Text = value; }
		}

		public string CancelButtonText
		{
			get { return this.btnCancel.Text; }
			set { this.btnCancel.Text = value; }
		}

		#endregion

		#region Navigation

		public void GoToFirstStep()
		{
			// Clearing the history means Previous cannot return to steps visited before the
			// restart.
			this.history.Clear();
			this.ActiveStepIndex = 0;
		}

		private void ShowActiveStep()
		{
			WizardStep active = this.ActiveStep;
			foreach (WizardStep step in this.wizardSteps)
				step.Visible = step == active;
			if (active != null)
			{
				this.WizardStepName = active.Title;
				// All steps share pnlSteps, so the active one is also brought to the top of the
				// z-order.
				active.BringToFront();
			}
			this.UpdateButtons();
		}

		private void UpdateButtons()
		{
			WizardStep step = this.ActiveStep;
			// With no active step, the buttons keep their earlier states.
			if (step == null)
				return;
			// A step may be left when it is complete or when it is not required.
			bool canLeave = step.Complete || !step.Required;
			bool isLast = this.activeStepIndex == this.wizardSteps.Count - 1;
			// Index 0 never allows Previous, whatever the history holds.
			this.btnPrevious.Enabled = this.activeStepIndex > 0 && step.AllowReturnToPreviousStep;
			this.btnNext.Enabled = !isLast && canLeave;
			// With three steps, index 2 is last, so Next is off and Finish follows canLeave; at
			// index 1, Finish also needs AllowFinishIfNotLastStep.
			this.btnFinish.Enabled = (isLast || step.AllowFinishIfNotLastStep) && canLeave;
			this.btnCancel.Enabled = step.EnableCancelWizard;
		}

		private void Step_StateChanged(object sender, EventArgs e)
		{
			// Changes from hidden steps are ignored; their title and state are read when they
			// become active.
			if (sender == this.ActiveStep)
			{
				this.WizardStepName = ((WizardStep)sender).Title;
				this.UpdateButtons();
			}
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			WizardStep step = this.ActiveStep;
			// ValidateStep(false) can refuse the move, and nothing is pushed when it does.
			if (step == null || !step.ValidateStep(false))
				return;
			// A NextStepIndex of 0 or more jumps to that step, and a negative one means the
			// following step. From step 0 with NextStepIndex 3, the history becomes [0] and step 3
			// is shown.
			int next = step.NextStepIndex >= 0 ? step.NextStepIndex : this.activeStepIndex + 1;
			this.history.Push(this.activeStepIndex);
			this.ActiveStepIndex = next;
		}

		private void btnPrevious_Click(object sender, EventArgs e)
		{
			// Pops the step the user came from, so after the jump above Previous returns to 0, not
			// 2. With an empty history it falls back to the index before.
			this.ActiveStepIndex = this.history.Count > 0 ? this.history.Pop() : this.activeStepIndex - 1;
		}

		private void btnFinish_Click(object sender, EventArgs e)
		{
			WizardStep step = this.ActiveStep;
			// ValidateStep(true) marks a finishing validation, and a refusal suppresses
			// FinishButtonClick.
			if (step == null || !step.ValidateStep(true))
				return;
			if (this.FinishButtonClick != null)
				this.FinishButtonClick(this, EventArgs.Empty);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Cancel runs no validation; what follows is left to the handlers.
			if (this.CancelButtonClick != null)
				this.CancelButtonClick(this, EventArgs.Empty);
		}

		#endregion

		#region ISupportInitialize

		public void BeginInit()
		{
			// While this is set, assignments to ActiveStepIndex are only stored.
			this.initializing = true;
		}

		public void EndInit()
		{
			this.initializing = false;
			// Shows the step chosen during initialization, now that the steps have been added.
			this.ShowActiveStep();
		}

		#endregion

		/// <summary>
		/// The steps of a wizard; an added step is placed in the wizard's step area.
		/// </summary>
		public class WizardStepCollection : Collection<WizardStep>
		{
			private readonly PaseoWizard owner;

			internal WizardStepCollection(PaseoWizard owner)
			{
				this.owner = owner;
			}

			protected override void InsertItem(int index, WizardStep item)
			{
				// New steps start hidden until ShowActiveStep picks one, and their StateChanged is
				// routed to the owning wizard.
				base.InsertItem(index, item);
				item.Visible = false;
				item.StateChanged += new EventHandler(this.owner.Step_StateChanged);
				// Adding the step to pnlSteps is what puts it on screen; the collection itself
				// only tracks order and indexes.
				this.owner.pnlSteps.Controls.Add(item);
			}
		}
	}
}
