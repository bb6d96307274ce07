/*
 * Lets the user choose how dates are written: either the default format, or a culture plus a
 * pattern. The radio buttons enable or disable the culture and pattern boxes together. Changing
 * the culture refills the pattern list with that culture's patterns, each shown in quoted formula
 * form, while keeping the text already in the box. All ICommandUser calls are forwarded to the
 * pattern box, and changes to the pattern, the radio buttons or the culture are reported through
 * HookHasChangedEvent.
 */
using System;
using System.Windows.Forms;

using Janus.Windows.EditControls;

using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.ToolBox;

using Mitanor.Controls.ComboBox;

namespace Mitanor.Controls.PaseoUserControls.PaseoTypesFormat
{
	/// <summary>
	/// Chooses how dates are written: the default format (yyyy-MM-dd HH:mm:ss), or a pattern
	/// formula in a culture; the pattern list offers the chosen culture's patterns.
	/// </summary>
	public class DateTimeFormatSelector : UserControl, ICommandUser
	{
		private UIGroupBox gbxDateTimeFormatSelector;
		private UIRadioButton rdbDefault;
		private UIRadioButton rdbCustom;
		private Label lblCulture;
		private UIComboBox cbxCulture;
		private PaseoAdvancedComboBox cbxFormat;

		public DateTimeFormatSelector()
		{
			this.InitializeComponent();
			PaseoRessourcesManager resMgr = new PaseoRessourcesManager();
			this.gbxDateTimeFormatSelector.Text = resMgr.GetRessource("Wrappers.FileToTable.DateFormat");
			this.rdbDefault.Text = string.Format("{0} ({1})", resMgr.GetRessource("ScenarioDesigner.Default"), DateTimeConvertor.DEFAULT_FORMAT);
			this.rdbCustom.Text = resMgr.GetRessource("Controls.DateTimeFormatSelector.CustomLabel");
			this.lblCulture.Text = resMgr.GetRessource("Controls.NumericFormatSelector.CultureLabel");
			this.cbxFormat.Caption = resMgr.GetRessource("Controls.DateTimeFormatSelector.PatternLabel");
			foreach (string name in Enum.GetNames(typeof(PaseoCulture)))
				this.cbxCulture.Items.Add(new UIComboBoxItem(name, Enum.Parse(typeof(PaseoCulture), name)));
			this.cbxCulture.SelectedIndex = 0;
			this.IsDefaultFormat = true;
		}

		public bool IsDefaultFormat
		{
			get { return this.rdbDefault.Checked; }
			set
			{
				this.rdbDefault.Checked = value;
				this.rdbCustom.Checked = !value;
				this.EnableCustom();
			}
		}

		public PaseoCulture SelectedCulture
		{
			// This parse works only while the box text is one of the enum names filled in by the
			// constructor.
			get { return (PaseoCulture)Enum.Parse(typeof(PaseoCulture), this.cbxCulture.Text); }
			set { this.cbxCulture.Text = value.ToString(); }
		}

		/// <summary>
		/// The pattern formula (a quoted pattern such as "dd/MM/yyyy").
		/// </summary>
		public string SelectedFormat
		{
			get { return this.cbxFormat.ComboBox.Text; }
			set { this.cbxFormat.ComboBox.Text = value; }
		}

		private void EnableCustom()
		{
			this.cbxCulture.Enabled = this.rdbCustom.Checked;
			this.cbxFormat.Enabled = this.rdbCustom.Checked;
		}

		private void rdbCustom_CheckedChanged(object sender, EventArgs e)
		{
			this.EnableCustom();
		}

		private void cbxCulture_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The typed format is saved and put back around the refill, so a culture change keeps
			// it.
			string format = this.SelectedFormat;
			this.cbxFormat.ComboBox.Items.Clear();
			foreach (string pattern in new DateTimeConvertor().GetCulturePatterns(this.SelectedCulture))
				this.cbxFormat.ComboBox.Items.Add(new UIComboBoxItem(FormulaConvertor.QuoteValue(pattern), pattern));
			this.SelectedFormat = format;
		}

		#region ICommandUser Members
		public void ApplyRename(PaseoElement element, string oldName, string newName)
		{
			this.cbxFormat.ApplyRename(element, oldName, newName);
		}

		public void ApplyDelete(PaseoElement element, string elementToDelete)
		{
			this.cbxFormat.ApplyDelete(element, elementToDelete);
		}

		public bool Contains(PaseoElement element, string elementToFind)
		{
			return this.cbxFormat.Contains(element, elementToFind);
		}

		public Scenario GetScenarioCommand()
		{
			return this.cbxFormat.GetScenarioCommand();
		}

		public void UpdateScenarioCommand(Scenario scenario)
		{
			this.cbxFormat.UpdateScenarioCommand(scenario);
		}

		public void HookHasChangedEvent(EventHandler e)
		{
			this.cbxFormat.HookHasChangedEvent(e);
			// Only rdbDefault is hooked, since it toggles whenever rdbCustom does.
			this.rdbDefault.CheckedChanged += e;
			this.cbxCulture.SelectedIndexChanged += e;
		}
		#endregion

		private void InitializeComponent()
		{
			this.gbxDateTimeFormatSelector = new UIGroupBox();
			this.rdbDefault = new UIRadioButton();
			this.rdbCustom = new UIRadioButton();
			this.lblCulture = new Label();
			this.cbxCulture = new UIComboBox();
			this.cbxFormat = new PaseoAdvancedComboBox();
			this.gbxDateTimeFormatSelector.SuspendLayout();
			this.SuspendLayout();
			this.gbxDateTimeFormatSelector.Controls.Add(this.cbxFormat);
			this.gbxDateTimeFormatSelector.Controls.Add(this.cbxCulture);
			this.gbxDateTimeFormatSelector.Controls.Add(this.lblCulture);
			this.gbxDateTimeFormatSelector.Controls.Add(this.rdbCustom);
			this.gbxDateTimeFormatSelector.Controls.Add(this.rdbDefault);
			this.gbxDateTimeFormatSelector.Dock = DockStyle.Fill;
			this.gbxDateTimeFormatSelector.Name = "gbxDateTimeFormatSelector";
			this.gbxDateTimeFormatSelector.Text = "<Date format>";
			this.rdbDefault.Location = new System.Drawing.Point(8, 20);
			this.rdbDefault.Name = "rdbDefault";
			this.rdbDefault.Size = new System.Drawing.Size(400, 18);
			this.rdbDefault.TabIndex = 0;
			this.rdbCustom.Location = new System.Drawing.Point(8, 44);
			this.rdbCustom.Name = "rdbCustom";
			this.rdbCustom.Size = new System.Drawing.Size(400, 18);
			this.rdbCustom.TabIndex = 1;
			this.rdbCustom.CheckedChanged += new EventHandler(this.rdbCustom_CheckedChanged);
			this.lblCulture.Location = new System.Drawing.Point(24, 72);
			this.lblCulture.Name = "lblCulture";
			this.lblCulture.Size = new System.Drawing.Size(126, 18);
			this.cbxCulture.ComboStyle = ComboStyle.DropDownList;
			this.cbxCulture.Location = new System.Drawing.Point(150, 68);
			this.cbxCulture.Name = "cbxCulture";
			this.cbxCulture.Size = new System.Drawing.Size(200, 21);
			this.cbxCulture.TabIndex = 2;
			this.cbxCulture.SelectedIndexChanged += new EventHandler(this.cbxCulture_SelectedIndexChanged);
			this.cbxFormat.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.cbxFormat.CaptionWidth = 126;
			this.cbxFormat.Location = new System.Drawing.Point(24, 98);
			this.cbxFormat.Name = "cbxFormat";
			this.cbxFormat.Size = new System.Drawing.Size(480, 21);
			this.cbxFormat.TabIndex = 3;
			this.Controls.Add(this.gbxDateTimeFormatSelector);
			this.Name = "DateTimeFormatSelector";
			this.Size = new System.Drawing.Size(515, 144);
			this.gbxDateTimeFormatSelector.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
