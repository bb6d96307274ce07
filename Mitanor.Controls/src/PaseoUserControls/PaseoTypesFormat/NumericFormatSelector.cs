/*
 * Lets the user choose how numbers are displayed: either a fixed default pattern, or a custom
 * combination of culture, pattern and decimal separator. Every change handler writes its value
 * into the shared NumericConvertor nc and then redraws a fixed sample number in lblPreview. The
 * public properties read the chosen settings back from nc. On Load, the labels are localised, then
 * the culture and pattern lists are filled, which raises their change handlers, and finally a
 * preview is drawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.UI;
using Mitanor.Controls.EditBox.Advanced;
using Mitanor.MelnoRen.Ressources;

namespace Mitanor.Controls.PaseoUserControls.PaseoTypesFormat
{
   public class NumericFormatSelector : UserControl
    {
        #region Attributes
        private PaseoRessourcesManager resMgr;
        /// <summary>
        /// The single holder of the current culture, pattern and separator. Handlers write to it,
        /// and PreviewFormat and the public properties read from it.
        /// </summary>
        private Mitanor.MelnoRen.ToolBox.NumericConvertor nc;
        private IContainer components;
        private UIGroupBox gbxNumericFormatSelector;
        private UIRadioButton rdbCustom;
        private UIComboBox cbxFormat;
        private UIRadioButton rdbDefault;
        private Label lblFormat;
        private UIComboBox cbxCulture;
        private ImageList ilFlags;
        private Label lblPreview;
        private Label lblInfoPreview;
        private UIButton btnHelp;
        private PaseoAdvancedEditBox txtDecimalSeparator;
        private Label lblSeparator;
        private Label lblCulture;
        #endregion
        #region Objets
        /// <summary>
        /// These read back from nc, so they reflect the last accepted selection.
        /// </summary>
        public string SelectedFormat
        {
            get
            {
                return nc.FormatString;
            }
        }
        public Mitanor.MelnoRen.ToolBox.PaseoCulture SelectedCulture
        {
            get
            {
                return nc.Culture;
            }
        }
        #endregion
        /// <summary>
        /// nc must exist before any handler that writes to it runs. InitializeComponent sets
        /// rdbDefault.Checked before attaching its CheckedChanged handler, so that handler does not
        /// fire during construction.
        /// </summary>
        public NumericFormatSelector()
        {
            InitializeComponent();
            resMgr = new PaseoRessourcesManager();
            nc = new Mitanor.MelnoRen.ToolBox.NumericConvertor();
            txtDecimalSeparator.TextChanged += new EventHandler(txtDecimalSeparator_TextChanged);
        }
        private void InitializeText()
        {
            this.gbxNumericFormatSelector.Text= resMgr.GetRessource("Controls.NumericFormatSelector.GroupLabel");
            // The label reads "<default text> (##0.0#)", showing the pattern that the default
            // branch of rdb_CheckedChanged applies.
            this.rdbDefault.Text = string.Format("{0} ({1})",resMgr.GetRessource("ScenarioDesigner.Default"),"##0.0#");
            this.lblCulture.Text= resMgr.GetRessource("Controls.NumericFormatSelector.CultureLabel");
            this.rdbCustom.Text=resMgr.GetRessource("Controls.DateTimeFormatSelector.CustomLabel");
            this.lblSeparator.Text=resMgr.GetRessource("Controls.NumericFormatSelector.DecimalSeparatorLabel");
            this.lblFormat.Text=resMgr.GetRessource("Controls.DateTimeFormatSelector.PatternLabel");
            this.lblInfoPreview.Text= resMgr.GetRessource("Controls.DateTimeFormatSelector.PreviewLabel");
        }
        private void PopulateFormats()
        {
            cbxFormat.Items.Clear();
            UIComboBoxItem item;
            // Each pattern is both the shown text and the item value; the cbxFormat handler reads
            // only the text.
            foreach (string f in nc.Patterns)
            {
                item=new UIComboBoxItem(f,f);
                cbxFormat.Items.Add(item);
            }
            // Needs nc.Patterns to hold at least one pattern.
            cbxFormat.SelectedIndex=0;
        }
        private void PopulateCultures()
        {
            cbxCulture.Items.Clear();
            // Enum.GetNames returns the names ordered by underlying value, so the list order
            // follows the enum values.
            string [] cultures=Enum.GetNames(typeof(Mitanor.MelnoRen.ToolBox.PaseoCulture));
            Mitanor.MelnoRen.ToolBox.PaseoCulture pc;
            UIComboBoxItem item;
            foreach (string c in cultures)
            {
                pc=(Mitanor.MelnoRen.ToolBox.PaseoCulture)Enum.Parse(typeof(Mitanor.MelnoRen.ToolBox.PaseoCulture),c);
                // The boxed enum stored as Value is cast back in cbxCulture_SelectedIndexChanged.
                item=new UIComboBoxItem(c,pc);
                // The enum's integer value is used as the flag index in ilFlags, so enum values
                // and image order must match.
                item.ImageIndex=(int)pc;
                cbxCulture.Items.Add(item);
            }
            // Raises cbxCulture_SelectedIndexChanged, which sets nc.Culture to the first enum
            // member.
            cbxCulture.SelectedIndex=0;
        }
        /// <summary>
        /// The sample is parsed with the invariant culture, so it is always 1234.4567 whatever the
        /// machine's culture; only the chosen culture, pattern and separator change the preview.
        /// </summary>
        private void PreviewFormat()
        {
            double d=0.0;
            // constant format
            double.TryParse("1234.4567", NumberStyles.Number, CultureInfo.InvariantCulture, out d);
            lblPreview.Text = nc.FormatNumber(d); 
        }
        /// <summary>
        /// Selecting index 0 in cbxFormat runs its handler, which sets nc.FormatString to the first
        /// pattern even though rdbDefault starts checked. The last PreviewFormat call renders
        /// whatever nc holds at that point.
        /// </summary>
        private void NumericFormatSelector_Load(object sender, EventArgs e)
        {
            InitializeText();
            PopulateCultures();
            PopulateFormats();
            PreviewFormat();
        }

        /// <summary>
        /// Both radio buttons share this handler, so one switch raises it twice; only the branch
        /// for the button now checked does anything.
        /// </summary>
        private void rdb_CheckedChanged(object sender, EventArgs e)
        {
            if(rdbCustom.Checked)
            {
                cbxCulture.Enabled=true;
                cbxFormat.Enabled=true;
                txtDecimalSeparator.Enabled=true;
                // The default branch overwrote nc.FormatString with "##0.0#", so the combo's
                // current text is pushed back into nc. Default mode never touches the culture or
                // the separator, so they need no re-apply.
                cbxFormat_SelectedIndexChanged(cbxFormat, e);
                PreviewFormat();
            }
            if(rdbDefault.Checked)
            {
                // Must stay equal to the pattern shown in the rdbDefault label.
                nc.FormatString="##0.0#";
                // Only the pattern is reset here: nc keeps the last culture and separator, so the
                // default preview still uses them.
                cbxCulture.Enabled=false;
                cbxFormat.Enabled=false;
                txtDecimalSeparator.Enabled=false;
                PreviewFormat();
            }
        }

        private void txtDecimalSeparator_TextChanged(object sender, EventArgs e)
        {
            // Only "." or "," is accepted; any other text leaves the previous separator in nc and
            // the preview unchanged.
            if(txtDecimalSeparator.Text=="." || txtDecimalSeparator.Text==",")
            {
                nc.DecimalSeparator=txtDecimalSeparator.Text;
                PreviewFormat();
            }
        }

        private void cbxCulture_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem.Value holds the PaseoCulture boxed in PopulateCultures; an item
            // carrying any other value type would make this cast throw.
            nc.Culture=(Mitanor.MelnoRen.ToolBox.PaseoCulture)this.cbxCulture.SelectedItem.Value;
            PreviewFormat();
        }

        private void cbxFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler is wired to both SelectedIndexChanged and TextChanged, so typed
            // patterns apply too; empty text is ignored and nc keeps the last non-empty pattern.
            if(cbxFormat.Text!=string.Empty)
            {
                nc.FormatString=this.cbxFormat.Text;
                PreviewFormat();
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Help request must be connected to knowledge base");
        }

        /// <summary>
        /// components holds ilFlags, the only part created with the container. The child controls
        /// are released by base.Dispose through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// cbxCulture, cbxFormat and txtDecimalSeparator start disabled to match rdbDefault being
        /// checked. cbxFormat routes both SelectedIndexChanged and TextChanged to one handler. The
        /// four ilFlags images sit at positions 0 to 3, which PopulateCultures selects by enum
        /// value.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NumericFormatSelector));
            this.gbxNumericFormatSelector = new UIGroupBox();
            this.txtDecimalSeparator = new PaseoAdvancedEditBox();
            this.lblSeparator = new Label();
            this.btnHelp = new UIButton();
            this.lblPreview = new Label();
            this.lblInfoPreview = new Label();
            this.lblCulture = new Label();
            this.lblFormat = new Label();
            this.cbxCulture = new UIComboBox();
            this.ilFlags = new ImageList(this.components);
            this.rdbCustom = new UIRadioButton();
            this.cbxFormat = new UIComboBox();
            this.rdbDefault = new UIRadioButton();
            ((ISupportInitialize)this.gbxNumericFormatSelector).BeginInit();
            this.gbxNumericFormatSelector.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxNumericFormatSelector
            // 
            this.gbxNumericFormatSelector.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbxNumericFormatSelector.Controls.Add(this.txtDecimalSeparator);
            this.gbxNumericFormatSelector.Controls.Add(this.lblSeparator);
            this.gbxNumericFormatSelector.Controls.Add(this.btnHelp);
            this.gbxNumericFormatSelector.Controls.Add(this.lblPreview);
            this.gbxNumericFormatSelector.Controls.Add(this.lblInfoPreview);
            this.gbxNumericFormatSelector.Controls.Add(this.lblCulture);
            this.gbxNumericFormatSelector.Controls.Add(this.lblFormat);
            this.gbxNumericFormatSelector.Controls.Add(this.cbxCulture);
            this.gbxNumericFormatSelector.Controls.Add(this.rdbCustom);
            this.gbxNumericFormatSelector.Controls.Add(this.cbxFormat);
            this.gbxNumericFormatSelector.Controls.Add(this.rdbDefault);
            this.gbxNumericFormatSelector.Location = new Point(3, 3);
            this.gbxNumericFormatSelector.Name = "gbxNumericFormatSelector";
            this.gbxNumericFormatSelector.Size = new Size(392, 165);
            this.gbxNumericFormatSelector.TabIndex = 0;
            this.gbxNumericFormatSelector.Text = "<Selection du format des nombres>";
            // 
            // txtDecimalSeparator
            // 
            this.txtDecimalSeparator.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtDecimalSeparator.BackColor = SystemColors.Control;
            this.txtDecimalSeparator.Behavior = FormulaBehavior.Resolve;
            this.txtDecimalSeparator.CommonDialogTitleRessourceKey = null;
            this.txtDecimalSeparator.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtDecimalSeparator.Enabled = false;
            this.txtDecimalSeparator.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtDecimalSeparator.InitialDirectory = null;
            this.txtDecimalSeparator.IntelliSensePadding = new Point(5, 1);
            this.txtDecimalSeparator.Location = new Point(176, 107);
            this.txtDecimalSeparator.MaxLength = 32767;
            this.txtDecimalSeparator.Name = "txtDecimalSeparator";
            this.txtDecimalSeparator.PasswordChar = '\0';
            this.txtDecimalSeparator.ScrollBars = ScrollBars.None;
            this.txtDecimalSeparator.SelectedText = "";
            this.txtDecimalSeparator.SelectionLength = 0;
            this.txtDecimalSeparator.SelectionStart = 0;
            this.txtDecimalSeparator.ShowEllipsisButton = false;
            this.txtDecimalSeparator.Size = new Size(208, 21);
            this.txtDecimalSeparator.TabIndex = 11;
            this.txtDecimalSeparator.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            // 
            // lblSeparator
            // 
            this.lblSeparator.AutoSize = true;
            this.lblSeparator.Location = new Point(39, 110);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new Size(110, 13);
            this.lblSeparator.TabIndex = 10;
            this.lblSeparator.Text = "<Séparateur décimal>";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = AnchorStyles.Right;
            this.btnHelp.Image = ((Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.Location = new Point(366, 11);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(20, 20);
            this.btnHelp.TabIndex = 8;
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // lblPreview
            // 
            this.lblPreview.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblPreview.BackColor = Color.LemonChiffon;
            this.lblPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPreview.ForeColor = Color.Blue;
            this.lblPreview.Location = new Point(176, 135);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new Size(208, 20);
            this.lblPreview.TabIndex = 7;
            // 
            // lblInfoPreview
            // 
            this.lblInfoPreview.AutoSize = true;
            this.lblInfoPreview.Location = new Point(39, 136);
            this.lblInfoPreview.Name = "lblInfoPreview";
            this.lblInfoPreview.Size = new Size(57, 13);
            this.lblInfoPreview.TabIndex = 7;
            this.lblInfoPreview.Text = "<Preview>";
            // 
            // lblCulture
            // 
            this.lblCulture.AutoSize = true;
            this.lblCulture.Location = new Point(39, 58);
            this.lblCulture.Name = "lblCulture";
            this.lblCulture.Size = new Size(124, 13);
            this.lblCulture.TabIndex = 6;
            this.lblCulture.Text = "<Selection de la culture>";
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Location = new Point(39, 81);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new Size(103, 13);
            this.lblFormat.TabIndex = 6;
            this.lblFormat.Text = "<Selection du motif>";
            // 
            // cbxCulture
            // 
            this.cbxCulture.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbxCulture.Enabled = false;
            this.cbxCulture.ImageList = this.ilFlags;
            this.cbxCulture.Location = new Point(176, 52);
            this.cbxCulture.Name = "cbxCulture";
            this.cbxCulture.Size = new Size(208, 22);
            this.cbxCulture.TabIndex = 4;
            this.cbxCulture.VisualStyle = VisualStyle.Office2007;
            this.cbxCulture.SelectedIndexChanged += new EventHandler(this.cbxCulture_SelectedIndexChanged);
            // 
            // ilFlags
            // 
            this.ilFlags.ImageStream = ((ImageListStreamer)(resources.GetObject("ilFlags.ImageStream")));
            this.ilFlags.TransparentColor = Color.Transparent;
            this.ilFlags.Images.SetKeyName(0, "Scenario Listener.ico");
            this.ilFlags.Images.SetKeyName(1, "French flag.ico");
            this.ilFlags.Images.SetKeyName(2, "UK flag.ico");
            this.ilFlags.Images.SetKeyName(3, "US flag.ICO");
            // 
            // rdbCustom
            // 
            this.rdbCustom.Location = new Point(14, 34);
            this.rdbCustom.Name = "rdbCustom";
            this.rdbCustom.Size = new Size(357, 21);
            this.rdbCustom.TabIndex = 3;
            this.rdbCustom.Text = "<Custom>";
            this.rdbCustom.VisualStyle = VisualStyle.Office2007;
            this.rdbCustom.CheckedChanged += new EventHandler(this.rdb_CheckedChanged);
            // 
            // cbxFormat
            // 
            this.cbxFormat.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbxFormat.Enabled = false;
            this.cbxFormat.Location = new Point(176, 80);
            this.cbxFormat.Name = "cbxFormat";
            this.cbxFormat.Size = new Size(208, 20);
            this.cbxFormat.TabIndex = 2;
            this.cbxFormat.VisualStyle = VisualStyle.Office2007;
            this.cbxFormat.SelectedIndexChanged += new EventHandler(this.cbxFormat_SelectedIndexChanged);
            this.cbxFormat.TextChanged += new EventHandler(this.cbxFormat_SelectedIndexChanged);
            // 
            // rdbDefault
            // 
            this.rdbDefault.Checked = true;
            this.rdbDefault.Location = new Point(14, 18);
            this.rdbDefault.Name = "rdbDefault";
            this.rdbDefault.Size = new Size(344, 15);
            this.rdbDefault.TabIndex = 1;
            this.rdbDefault.TabStop = true;
            this.rdbDefault.Text = "<Default>";
            this.rdbDefault.VisualStyle = VisualStyle.Office2007;
            this.rdbDefault.CheckedChanged += new EventHandler(this.rdb_CheckedChanged);
            // 
            // NumericFormatSelector
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gbxNumericFormatSelector);
            this.Name = "NumericFormatSelector";
            this.Size = new Size(398, 173);
            this.Load += new EventHandler(this.NumericFormatSelector_Load);
            ((ISupportInitialize)this.gbxNumericFormatSelector).EndInit();
            this.gbxNumericFormatSelector.ResumeLayout(false);
            this.gbxNumericFormatSelector.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
