/*
 * A WinForms user control for entering a duration as a formula-capable value text box plus a time
 * unit combo box, and for converting that duration to seconds. ResolveValue resolves the text
 * against the scenario given through UpdateScenarioCommand and reads it as an integer.
 * GetValueInSeconds then scales that integer by the selected unit. PopulateUnits rebuilds the unit
 * list from UnitDisplayed. The ICommandUser calls for rename, delete, search and change
 * notification are forwarded to both child controls.
 */
#region Using directives

using System.Drawing;
using System.ComponentModel;
using Mitanor.Controls.Buttons;
using Janus.Windows.UI.Dock;
using Mitanor.Controls.ListView;
using Mitanor.MelnoRen;
using System.Windows.Forms;
using System;
using Janus.Windows.EditControls;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.PaseoObjects;

#endregion

namespace Mitanor.Controls.EditBox.Timeout
{
	/// <summary>
	/// Shown in the designer toolbox with the icon of System.Windows.Forms.Timer.
	/// </summary>
	[ToolboxBitmap(typeof(System.Windows.Forms.Timer))]
	public class PaseoTimeoutBox : System.Windows.Forms.UserControl, ICommandUser
	{
		private const int DEFAULT_MAXIMUM_VALUE = 99999;
		private const int DEFAULT_MINIMUM_VALUE = 0;

		/// <summary>
		/// Selects which TimeUnit entries PopulateUnits puts into cbxUnit.
		/// </summary>
		private TimeUnitsDisplayed unitsDisplayed;
		/// <summary>
		/// Supplies the localised captions for the unit items; it must exist before the first
		/// PopulateUnits call.
		/// </summary>
		private PaseoRessourcesManager resMgr;
		private int maximumValue;
		private int minimumValue;
		private int lengthValue;
        /// <summary>
        /// Scenario handed to FormulaComputor when the value text is resolved; set only by
        /// UpdateScenarioCommand.
        /// </summary>
        private Scenario scenario;

		#region Designer

		private Janus.Windows.EditControls.UIGroupBox uiBackground;
		protected Mitanor.Controls.ComboBox.PaseoAdvancedComboBox cbxUnit;
		protected Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtValue;

		private void InitializeComponent()
		{
			this.uiBackground = new Janus.Windows.EditControls.UIGroupBox();
			this.cbxUnit = new Mitanor.Controls.ComboBox.PaseoAdvancedComboBox();
			this.txtValue = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
			((System.ComponentModel.ISupportInitialize)(this.uiBackground)).BeginInit();
			this.uiBackground.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiBackground
			// 
			this.uiBackground.BackColor = System.Drawing.Color.Transparent;
			this.uiBackground.Controls.Add(this.cbxUnit);
			this.uiBackground.Controls.Add(this.txtValue);
			this.uiBackground.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiBackground.Location = new System.Drawing.Point(0, 0);
			this.uiBackground.Name = "uiBackground";
			this.uiBackground.Size = new System.Drawing.Size(438, 72);
			this.uiBackground.TabIndex = 0;
			this.uiBackground.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// cbxUnit
			// 
			this.cbxUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbxUnit.BackColor = System.Drawing.Color.Transparent;
			this.cbxUnit.Behavior = Mitanor.Controls.PaseoUserControls.FormulaBehavior.Validate;
			this.cbxUnit.Caption = "<Label Value Unit>";
			this.cbxUnit.CommonDialogTitleRessourceKey = null;
			this.cbxUnit.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.cbxUnit.InitialDirectory = null;
			this.cbxUnit.IntelliSensePadding = new System.Drawing.Point(0, 0);
			this.cbxUnit.Location = new System.Drawing.Point(6, 41);
			this.cbxUnit.MinimumSize = new System.Drawing.Size(100, 21);
			this.cbxUnit.Name = "cbxUnit";
			this.cbxUnit.ShowEllipsisButton = false;
			this.cbxUnit.Size = new System.Drawing.Size(425, 21);
			this.cbxUnit.TabIndex = 4;
			// 
			// txtValue
			// 
			this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtValue.BackColor = System.Drawing.Color.Transparent;
			this.txtValue.Caption = "<Label Text>";
			this.txtValue.CommonDialogTitleRessourceKey = null;
			this.txtValue.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.txtValue.EditBoxForeColor = System.Drawing.Color.Green;
			this.txtValue.InitialDirectory = null;
			this.txtValue.IntelliSensePadding = new System.Drawing.Point(5, 1);
			this.txtValue.Location = new System.Drawing.Point(6, 15);
			this.txtValue.MaxLength = 32767;
			this.txtValue.MinimumSize = new System.Drawing.Size(25, 21);
			this.txtValue.MultiLine = false;
			this.txtValue.Name = "txtValue";
			this.txtValue.PasswordChar = '\0';
			this.txtValue.SelectedText = "";
			this.txtValue.SelectionLength = 0;
			this.txtValue.SelectionStart = 0;
			this.txtValue.ShowEllipsisButton = false;
			this.txtValue.Size = new System.Drawing.Size(425, 21);
			this.txtValue.TabIndex = 0;
			// 
			// PaseoTimeoutBox
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.uiBackground);
			this.MinimumSize = new System.Drawing.Size(271, 72);
			this.Name = "PaseoTimeoutBox";
			this.Size = new System.Drawing.Size(438, 72);
			this.Resize += new System.EventHandler(this.PaseoTimeoutBox_Resize);
			((System.ComponentModel.ISupportInitialize)(this.uiBackground)).EndInit();
			this.uiBackground.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		#region Propriétés

		[DefaultValue(Janus.Windows.EditControls.FrameStyle.HideFrame)]
		public Janus.Windows.EditControls.FrameStyle FrameStyle
		{
			get
			{
				return this.uiBackground.FrameStyle;
			}
			set
			{
				this.uiBackground.FrameStyle = value;
			}
		}

		[DefaultValue("")]
		public string GroupText
		{
			get
			{
				return this.uiBackground.Text;
			}
			set
			{
				this.uiBackground.Text = value;
			}
		}

		[DefaultValue(DEFAULT_MAXIMUM_VALUE)]
		public int Maximum
		{
			get
			{
				return this.maximumValue;
			}
			set
			{
				this.maximumValue = value;
			}
		}

		public int MaxLength
		{
			get
			{
				return this.lengthValue;
			}
			set
			{
				this.lengthValue = value;
			}
		}

		[DefaultValue(DEFAULT_MINIMUM_VALUE)]
		public int Minimum
		{
			get
			{
				return this.minimumValue;
			}
			set
			{
				this.minimumValue = value;
			}
		}

		public String Unit
		{
			get
			{
				// Returns the selected item's value as text, such as Minutes, or the typed combo
				// text when nothing is selected.
				if (this.cbxUnit.ComboBox.SelectedValue != null)
					return this.cbxUnit.ComboBox.SelectedValue.ToString();
				else
					return this.cbxUnit.Text;
			}
			set
			{
				// Selects the first item whose value text equals the given string; if none
				// matches, the string is written as free combo text instead.
				bool b = false;

				foreach (UIComboBoxItem item in this.cbxUnit.ComboBox.Items)
				{
					if (item.Value.ToString() == value)
					{
						this.cbxUnit.ComboBox.SelectedItem = item;
						b = true;
						break;
					}
				}
				if (!b)
				{
					this.cbxUnit.Text = value;
				}
			}
		}

		[DefaultValue(TimeUnitsDisplayed.All)]
		public TimeUnitsDisplayed UnitDisplayed
		{
			get
			{
				return this.unitsDisplayed;
			}
			set
			{
				// Rebuilding the list resets the selection to the first unit, so a unit chosen
				// earlier is lost.
				this.unitsDisplayed = value;
				this.PopulateUnits();
			}
		}

		public String UnitLabel
		{
			get
			{
				return this.cbxUnit.Caption;
			}
			set
			{
				this.cbxUnit.Caption = value;
			}
		}

		[DefaultValue(0)]
		public Int32 Value
		{
			get
			{
				// Resolved on every read, so the result follows the current text and scenario; a
				// non-numeric result gives 0.
				return this.ResolveValue();
			}
			set
			{
				// Stores the number as plain decimal text, replacing any formula in the box.
				this.txtValue.Text = value.ToString();
			}
		}

		public String StringValue
		{
			get
			{
				return this.txtValue.Text;
			}
			set
			{
				this.txtValue.Text = value;
			}
		}

		public String ValueLabel
		{
			get
			{
				return this.txtValue.Caption;
			}
			set
			{
				this.txtValue.Caption = value;
			}
		}

		[DefaultValue(PanelVisualStyle.Office2003)]
		public PanelVisualStyle VisualStyle
		{
			get
			{
				return this.uiBackground.VisualStyle;
			}
			set
			{
				this.uiBackground.VisualStyle = value;
			}
		}

		#endregion

		#region Constructeurs

		/// <summary>
		/// InitializeComponent runs first because every later step uses cbxUnit or uiBackground.
		/// </summary>
		public PaseoTimeoutBox()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			this.InitializeComponent();

			// Le contrôle est dessiné par l'application
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			BackColor = Color.Transparent;
			UpdateStyles();

			this.minimumValue = DEFAULT_MINIMUM_VALUE;
			this.maximumValue = DEFAULT_MAXIMUM_VALUE;
            // Created before PopulateUnits, which looks up each unit caption through it.
            resMgr = new PaseoRessourcesManager();
            
            unitsDisplayed = TimeUnitsDisplayed.All;
			this.uiBackground.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            PopulateUnits();
            cbxUnit.MouseWheel += new MouseEventHandler(cbxUnit_MouseWheel);
        }

        private void cbxUnit_MouseWheel(object sender, MouseEventArgs e)
        {
            Console.WriteLine("mouse wheel:{0}", e.Delta);
            // Any wheel movement, up or down, moves the selection one item forward: with three
            // items, index 2 wraps to 0, and no selection (-1) becomes 0.
            if (cbxUnit.ComboBox.SelectedIndex < cbxUnit.ComboBox.Items.Count - 1)
                cbxUnit.ComboBox.SelectedIndex += 1;
            else
                cbxUnit.ComboBox.SelectedIndex = 0;
        }

		#endregion

		#region Méthodes

        public Int32 ResolveValue()
        {
            // Formula references are resolved against the scenario first, so the computed text is
            // parsed, not the raw input.
            String interpretedValue = FormulaComputor.Resolve(this.txtValue.Text, this.scenario);

            PaseoRegexObjects exp = new PaseoRegexObjects();
            // Only text matching the Number pattern is converted; anything else yields 0, and a
            // match Convert.ToInt32 cannot parse makes it throw.
            bool containsTime = exp.Number.IsMatch(interpretedValue);
            if (containsTime)
                return Convert.ToInt32(interpretedValue);
            else
                return 0;
        }

		public Int32 GetValueInSeconds()
		{
			// With no selected item the value is treated as seconds.
			TimeUnit timeUnit = this.cbxUnit.ComboBox.SelectedItem != null ? (TimeUnit)this.cbxUnit.ComboBox.SelectedItem.Value : TimeUnit.Seconds;
            // For example, text 2 gives 120 with Minutes and 7200 with Hours; a unit without its
            // own case is returned unscaled.
            switch (timeUnit)
			{
				case TimeUnit.Seconds:
					return Convert.ToInt32(this.ResolveValue());
				case TimeUnit.Minutes:
                    return Convert.ToInt32(this.ResolveValue()) * 60;
				case TimeUnit.Hours:
                    return Convert.ToInt32(this.ResolveValue()) * 3600;
				default:
                    return Convert.ToInt32(this.ResolveValue());
			}
		}

		private void PopulateUnits()
		{
			// Clearing first makes repeated calls, as from the UnitDisplayed setter, rebuild the
			// list instead of appending to it.
			this.cbxUnit.ComboBox.Items.Clear();
			String[] names = null;
			// Each TimeUnitsDisplayed value needs a case here; an unmatched one leaves names null
			// and the loop below throws.
			switch (this.unitsDisplayed)
			{
				case TimeUnitsDisplayed.All:
					names = Enum.GetNames(typeof(TimeUnit));
					break;
				case TimeUnitsDisplayed.SecondsAndHours:
					names = new String[] {
						TimeUnit.Seconds.ToString(),
						TimeUnit.Hours.ToString()};
					break;
				case TimeUnitsDisplayed.SecondsAndMinutes:
					names = new String[] {
						TimeUnit.Seconds.ToString(),
						TimeUnit.Minutes.ToString()};
					break;
				case TimeUnitsDisplayed.MinutesAndHours:
					names = new String[] {
						TimeUnit.Minutes.ToString(),
						TimeUnit.Hours.ToString()};
					break;
				case TimeUnitsDisplayed.OnlyHours:
					names = new String[] {
						TimeUnit.Hours.ToString()};
					break;
				case TimeUnitsDisplayed.OnlyMinutes:
					names = new String[] {
						TimeUnit.Minutes.ToString()};
					break;
				case TimeUnitsDisplayed.OnlySeconds:
					names = new String[] {
						TimeUnit.Seconds.ToString()};
					break;
			}
			Int32 i = 0;
			TimeUnit value;
			UIComboBoxItem item;
			for (; i < names.Length; i++)
			{
				value = (TimeUnit)Enum.Parse(typeof(TimeUnit), names[i]);
				// Each item shows the text under key ScenarioDesigner.Info.<name>, e.g.
				// ScenarioDesigner.Info.Hours, and carries the TimeUnit value that
				// GetValueInSeconds and Unit read back.
				item = new UIComboBoxItem(this.resMgr.GetRessource("ScenarioDesigner.Info." + names[i]), value);
				this.cbxUnit.ComboBox.Items.Add(item);
			}
			// With SecondsAndHours the first unit, Seconds, becomes the selection.
			if (this.cbxUnit.ComboBox.Items.Count > 0)
				this.cbxUnit.ComboBox.SelectedIndex = 0;
		}

        #endregion

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region ICommandUser Membres

        public void ApplyRename(Mitanor.MelnoRen.Interfaces.PaseoElement element, string oldName, string newName)
        {
            // Both child controls hold text that may reference elements, so the rename is applied
            // to each.
            this.txtValue.ApplyRename(element, oldName, newName);
            this.cbxUnit.ApplyRename(element, oldName, newName);
        }

        public void ApplyDelete(Mitanor.MelnoRen.Interfaces.PaseoElement element, string elementToDelete)
        {
            this.txtValue.ApplyDelete(element, elementToDelete);
            this.cbxUnit.ApplyDelete(element, elementToDelete);

        }

        public bool Contains(Mitanor.MelnoRen.Interfaces.PaseoElement element, string elementToFind)
        {
            // True when either child references the element; the combo is checked only if the text
            // box has no match.
            return this.txtValue.Contains(element, elementToFind) || this.cbxUnit.Contains(element, elementToFind);
        }

		/// <summary>
		/// Stores the scenario and passes it on to the child controls.
		/// </summary>
		/// <param name="scenario">
		/// The scenario used to resolve formulas.
		/// </param>
        public void UpdateScenarioCommand(Scenario scenario)
        {
            this.scenario = scenario;
            // Passing the scenario down as well keeps the children's formula handling and
            // ResolveValue on the same scenario.
            this.txtValue.UpdateScenarioCommand(scenario);
            this.cbxUnit.UpdateScenarioCommand(scenario);
        }

		/// <summary>
		/// Returns the current scenario.
		/// </summary>
		/// <returns>
		/// The scenario last set by UpdateScenarioCommand.
		/// </returns>
		public Scenario GetScenarioCommand()
		{
			return this.scenario;
		}

        public void HookHasChangedEvent(EventHandler e)
        {
            // The handler is attached to both children, so it fires for a change to either the
            // value or the unit.
            this.txtValue.HookHasChangedEvent(e);
            this.cbxUnit.HookHasChangedEvent(e);
        }

        #endregion

        private void PaseoTimeoutBox_Resize(object sender, EventArgs e)
        {

        }
	}

}
