#region Using Directives

using Janus.Windows.EditControls;

using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.ToolBox;

using Mitanor.Controls.CommonForms;
using Mitanor.Controls.PaseoUserControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion
namespace Mitanor.Controls.ComboBox
{
	/// <summary>
	///      Control with basic function of autocompletion
	/// </summary>
	[Designer(typeof(Mitanor.Controls.ComboBox.PaseoAdvancedComboBoxDesigner))]
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(UIComboBox))]
	public class PaseoAdvancedComboBox : PaseoFormulaManager
	{
		#region Members declaration
		/// <summary>
		///     Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		///     Combo box element.
		/// </summary>
		private UIComboBox cbxChoice;

		#endregion
		#region Public properties

		/// <summary>
		///     Get the internal combobox object.
		/// </summary>
		[Browsable(false)]
		[Description("Get or set the selected item.")]
		[Category("PaseoAdvancedComboBox Parameters")]
		public UIComboBox ComboBox
		{
			get
			{
				return this.cbxChoice;
			}
		}

		/// <summary>
		///     Gets or sets the current text in the UIComboBox.
		/// </summary>
		[Category("PaseoAdvancedComboBox Parameters")]
		[Description("Gets or sets the current text in the UIComboBox.")]
		[Browsable(false)]
		public override string Text
		{
			get
			{
				return this.cbxChoice.Text;
			}

			set
			{
				this.cbxChoice.Text = value;
			}
		}

		#endregion
		#region Constructor
		/// <summary>
		///     Initializes a new instance of the PaseoAdvancedComboBox class.
		/// </summary>
		public PaseoAdvancedComboBox()
		{
			//initialization of components
			this.InitializeComponent();

			//initialization of variables
			this.InitializeControl();

		}

		/// <summary>
		/// Return the first item
		/// </summary>
		/// <returns>The UIComboBoxItem</returns>
		public UIComboBoxItem GetFirstItem()
		{
			// Throws when the combo holds no items; callers must fill the list first.
			return this.cbxChoice.Items[0];
		}
		#endregion
		#region Methods
		/// <summary>
		///     Initialize the UserControls parameters.
		/// </summary>
		protected override void InitializeControl()
		{
			base.InitializeControl();

			// Both the control and the inner combo are hooked so the wheel cycles items wherever
			// the pointer sits.
			this.MouseWheel += new MouseEventHandler(this.cbxChoice_MouseWheel);
			this.cbxChoice.MouseWheel += new MouseEventHandler(this.cbxChoice_MouseWheel);

		}

		/// <summary>
		/// Replaces the current selection with newText and leaves the caret just after it; null
		/// leaves the text untouched.
		/// </summary>
		protected override void UpdateText(string newText)
		{
			if (newText != null)
			{
				// The start is read before the text is rewritten, because setting Text can reset
				// the selection.
				int curSelStart = this.cbxChoice.TextBox.SelectionStart;
				this.cbxChoice.Text = this.cbxChoice.Text.Remove(
				  curSelStart,
				  this.cbxChoice.TextBox.SelectionLength);
				this.cbxChoice.Text = this.cbxChoice.Text.Insert(curSelStart, newText);
				// Example: selection starting at 4 and inserting "abc" puts the caret at 7 with
				// nothing selected.
				this.cbxChoice.TextBox.SelectionStart = curSelStart + newText.Length;
				this.cbxChoice.TextBox.SelectionLength = 0;
			}
		}

		/// <summary>
		///     Sets the caret position to the correct location.
		/// </summary>
		protected override void SetCaretPosition(int location)
		{
			// Selects one character at the given location, so the caret spot is highlighted rather
			// than just placed.
			this.cbxChoice.TextBox.Select(location, 1);
		}

		private void cbxChoice_KeyDown(object sender, KeyEventArgs e)
		{
			this.AnalyzeKeys(this.cbxChoice, e);
		}

		private void cbxChoice_KeyPress(object sender, KeyPressEventArgs e)
		{
			//Intellisense mode
			if (this.modeIntellisense)
			{
				// While intellisense is active, typed characters are swallowed so they do not
				// change the formula text.
				e.Handled = true;
			}
		}
		private void cbxChoice_MouseWheel(object sender, MouseEventArgs e)
		{
			System.Console.WriteLine("mouse wheel:{0}", e.Delta);
			// Steps to the next item and wraps back to the first after the last, whatever the
			// wheel direction.
			if (this.cbxChoice.SelectedIndex < this.cbxChoice.Items.Count - 1)
			{
				this.cbxChoice.SelectedIndex += 1;
			}
			else if (this.cbxChoice.Items.Count > 0)
			{
				this.cbxChoice.SelectedIndex = 0;
			}
		}
		private void cbxChoice_TextChanged(object sender, System.EventArgs e)
		{
			// Every text change, typed or set in code, is parsed again as a formula.
			this.ParseFormula(this.cbxChoice);
		}

		/// <summary>
		///     Raised when the selected item changed.
		/// </summary>
		private void cbxChoice_SelectedItemChanged(object sender, EventArgs e)
		{
			// The chosen item's value is written back as quoted formula text, which then raises
			// TextChanged and a new parse.
			if (this.cbxChoice.SelectedItem != null)
			{
				this.cbxChoice.Text = MelnoRen.ToolBox.FormulaConvertor.QuoteValue(this.cbxChoice.SelectedItem.Value.ToString(), false);
			}
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			this.ShowIntelliSense(this.cbxChoice);
		}

		private void btnResolve_Click(object sender, System.EventArgs e)
		{
			this.ValidateFormula(this.cbxChoice);
		}

		#endregion
		#region PaseoCommandUser members

		/// <summary>
		///     Apply rename changes on a command
		/// </summary>
		/// <param name="element">Current element to check</param>
		/// <param name="oldName">The old variable name</param>
		/// <param name="newName">The new variable name</param>
		public override void ApplyRename(PaseoElement element, string oldName, string newName)
		{
			// Rename only rewrites the text; the change flag is not reported to the caller.
			bool hasChanged = false;
			this.ManageCommandEvents(this.cbxChoice, PaseoEvent.Rename, element, oldName, newName, ref hasChanged);
		}

		/// <summary>
		///     Apply deletion of an object
		/// </summary>
		/// <param name="element">Current element to check</param>
		/// <param name="elementToDelete">Element to delete</param>
		public override void ApplyDelete(PaseoElement element, string elementToDelete)
		{
			bool hasChanged = false;
			this.ManageCommandEvents(this.cbxChoice, PaseoEvent.Delete, element, elementToDelete, string.Empty, ref hasChanged);
		}

		/// <summary>
		///     Apply the search for an item in a command
		/// </summary>
		/// <param name="element">Current element to check</param>
		/// <param name="elementToFind">Element to find</param>
		public override bool Contains(PaseoElement element, string elementToFind)
		{
			bool containsElement = false;
			// The shared routine sets the flag when the element name is found in the combo text.
			this.ManageCommandEvents(this.cbxChoice, PaseoEvent.Contains, element, elementToFind, string.Empty, ref containsElement);

			return containsElement;
		}

		/// <summary>
		/// Only item selection raises the supplied handler; typed text does not.
		/// </summary>
		public override void HookHasChangedEvent(EventHandler e)
		{
			this.cbxChoice.SelectedItemChanged += e;
		}
		#endregion
		#region Dispose
		/// <summary>
		///     Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		///     Required method for Designer support - do not modify
		///     the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cbxChoice = new Janus.Windows.EditControls.UIComboBox();
			this.panelButtons.SuspendLayout();
			this.scContainers.Panel1.SuspendLayout();
			this.scContainers.Panel2.SuspendLayout();
			this.scContainers.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelButtons
			// 
			this.panelButtons.Location = new System.Drawing.Point(321, 0);
			// 
			// btnHelp
			// 
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnResolve
			// 
			this.btnResolve.Click += new System.EventHandler(this.btnResolve_Click);
			// 
			// btnChoose
			// 
			this.btnChoose.CommonDialogMultiselect = false;
			this.btnChoose.CommonDialogTitleRessourceKey = null;
			this.btnChoose.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.btnChoose.HighlightActiveButton = false;
			this.btnChoose.InitialDirectory = null;
			this.btnChoose.Location = new System.Drawing.Point(40, 0);
			this.btnChoose.Name = "btnChoose";
			this.btnChoose.ShowFocusRectangle = false;
			this.btnChoose.ShowOnlyFileName = false;
			this.btnChoose.Size = new System.Drawing.Size(20, 20);
			this.btnChoose.TabIndex = 4;
			this.btnChoose.TabStop = false;
			this.btnChoose.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// scContainers.Panel2
			// 
			this.scContainers.Panel2.Controls.Add(this.cbxChoice);
			this.scContainers.Size = new System.Drawing.Size(321, 21);
			// 
			// cbxChoice
			// 
			this.cbxChoice.Dock = System.Windows.Forms.DockStyle.Top;
			this.cbxChoice.Location = new System.Drawing.Point(0, 0);
			this.cbxChoice.Name = "cbxChoice";
			this.cbxChoice.Size = new System.Drawing.Size(213, 20);
			this.cbxChoice.TabIndex = 1;
			this.cbxChoice.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.cbxChoice.SelectedItemChanged += new System.EventHandler(this.cbxChoice_SelectedItemChanged);
			this.cbxChoice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbxChoice_KeyPress);
			this.cbxChoice.TextChanged += new System.EventHandler(this.cbxChoice_TextChanged);
			this.cbxChoice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxChoice_KeyDown);
			// 
			// PaseoAdvancedComboBox
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "PaseoAdvancedComboBox";
			this.Size = new System.Drawing.Size(381, 21);
			this.panelButtons.ResumeLayout(false);
			this.scContainers.Panel1.ResumeLayout(false);
			this.scContainers.Panel2.ResumeLayout(false);
			this.scContainers.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
