using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Mitanor.Controls.PaseoUserControls
{
	/// <summary>
	/// Checks the entries of a wizard step; the result becomes the step's Complete.
	/// </summary>
	public delegate bool CheckEntriesFunction();

	/// <summary>
	/// Runs when the user leaves a wizard step with Next (onFinish false) or Finish (onFinish
	/// true); false keeps the wizard on the step.
	/// </summary>
	public delegate bool ValidationFunction(bool onFinish);

	/// <summary>
	/// One page of a PaseoWizard. A Required step lets the user go on only once it is Complete.
	/// The entries are checked each time a text box of the step is validated (left): by the
	/// function given to SetCheckEntriesFunction, or, with UseDefaultCheckEntries and no function,
	/// by requiring every enabled text box to be filled.
	/// </summary>
	public class WizardStep : System.Windows.Forms.Panel
	{
		private string title = string.Empty;
		private bool complete;
		private bool required = true;
		private bool allowFinishIfNotLastStep;
		private bool allowReturnToPreviousStep = true;
		private bool enableCancelWizard = true;
		private int nextStepIndex = -1;
		private bool useDefaultCheckEntries = true;
		private CheckEntriesFunction checkEntriesFunction;
		private ValidationFunction validationFunction;

		/// <summary>
		/// Raised when Complete or Title changes, so the wizard updates its buttons and headband.
		/// </summary>
		internal event EventHandler StateChanged;

		public string Title
		{
			get { return this.title; }
			set
			{
				this.title = value;
				this.OnStateChanged();
			}
		}

		[DefaultValue(false)]
		public bool Complete
		{
			get { return this.complete; }
			set
			{
				this.complete = value;
				this.OnStateChanged();
			}
		}

		[DefaultValue(true)]
		public bool Required
		{
			get { return this.required; }
			set { this.required = value; }
		}

		[DefaultValue(false)]
		public bool AllowFinishIfNotLastStep
		{
			get { return this.allowFinishIfNotLastStep; }
			set { this.allowFinishIfNotLastStep = value; }
		}

		[DefaultValue(true)]
		public bool AllowReturnToPreviousStep
		{
			get { return this.allowReturnToPreviousStep; }
			set { this.allowReturnToPreviousStep = value; }
		}

		[DefaultValue(true)]
		public bool EnableCancelWizard
		{
			get { return this.enableCancelWizard; }
			set { this.enableCancelWizard = value; }
		}

		/// <summary>
		/// Index of the step Next goes to; -1 goes to the following step.
		/// </summary>
		[DefaultValue(-1)]
		public int NextStepIndex
		{
			get { return this.nextStepIndex; }
			set { this.nextStepIndex = value; }
		}

		[DefaultValue(true)]
		public bool UseDefaultCheckEntries
		{
			get { return this.useDefaultCheckEntries; }
			set { this.useDefaultCheckEntries = value; }
		}

		public void SetCheckEntriesFunction(CheckEntriesFunction function)
		{
			this.checkEntriesFunction = function;
		}

		public void SetValidationFunction(ValidationFunction function)
		{
			this.validationFunction = function;
		}

		/// <summary>
		/// Runs the validation function; a step without one always validates.
		/// </summary>
		internal bool ValidateStep(bool onFinish)
		{
			return this.validationFunction == null || this.validationFunction(onFinish);
		}

		private void CheckEntries()
		{
			if (this.checkEntriesFunction != null)
				this.Complete = this.checkEntriesFunction();
			else if (this.useDefaultCheckEntries)
				this.Complete = AllTextBoxesFilled(this);
		}

		private static bool AllTextBoxesFilled(Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				if (control is TextBoxBase && control.Enabled && control.Text.Length == 0)
					return false;
				if (!AllTextBoxesFilled(control))
					return false;
			}
			return true;
		}

		private void OnStateChanged()
		{
			if (this.StateChanged != null)
				this.StateChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Text boxes added anywhere inside the step (also later, inside added containers) get
		/// their entries checked when validated.
		/// </summary>
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			this.Watch(e.Control);
		}

		private void Watch(Control control)
		{
			if (control is TextBoxBase)
				control.Validated += new EventHandler(this.Entry_Validated);
			control.ControlAdded += new ControlEventHandler(this.Child_ControlAdded);
			foreach (Control child in control.Controls)
				this.Watch(child);
		}

		private void Child_ControlAdded(object sender, ControlEventArgs e)
		{
			this.Watch(e.Control);
		}

		private void Entry_Validated(object sender, EventArgs e)
		{
			this.CheckEntries();
		}
	}
}
