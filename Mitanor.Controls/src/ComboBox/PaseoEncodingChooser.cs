/*
 * Advanced formula combo box preset with a fixed list of text encoding names. Construction runs in
 * a required order: the inherited constructor builds the inner combo box, InitializeComponent
 * applies layout and a placeholder caption, PrepareEncodingComboBoxItems appends the items, and
 * InitializeText replaces the caption with a localized one. Each item shows localized text, and
 * its value is the encoding name in double quotes; picking an item makes the inherited selection
 * handler pass that value through FormulaConvertor.QuoteValue into the text. getEncodingName turns
 * an evaluated, unquoted name into an encoding web name.
 */
#region Using Directives

using Janus.Windows.EditControls;

using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.ToolBox;

using Mitanor.Controls.CommonForms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

#endregion
namespace Mitanor.Controls.ComboBox
{
	/// <summary>
	///      Control with basic function of autocompletion
	/// </summary>
	[Designer(typeof(Mitanor.Controls.ComboBox.PaseoEncodingChooserDesigner))]
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(UIComboBox))]
	public class PaseoEncodingChooser : PaseoAdvancedComboBox
	{
		#region Members declaration

		/// <summary>
		///     Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#endregion
		#region Constructor
		/// <summary>
		///     Initializes a new instance of the PaseoEncodingChooser class.
		/// </summary>
		public PaseoEncodingChooser()
		{
			//initialization of components
			this.InitializeComponent();
            // Items can only be added once the inherited constructor has built the inner combo
            // box; they are appended, so the first entry, Default, ends up at index 0.
            this.PrepareEncodingComboBoxItems();
			this.InitializeText();
		}

        /// <summary>
        /// Every entry follows one pattern: its display text comes from the resource key
        /// "Wrappers.Search." plus the encoding name, and its value holds that name wrapped in
        /// double quotes so that it reads as a string literal in a formula. For example, Default
        /// becomes "Default" with the quotes included.
        /// </summary>
        protected void PrepareEncodingComboBoxItems()
        {
            // On définit les propriétés du combo box
            UIComboBoxItem item = new UIComboBoxItem(this.resMgr.GetRessource("Wrappers.Search.Default"));
            item.Value = "\"Default\"";
            this.ComboBox.Items.Add(item);

            item = new UIComboBoxItem(this.resMgr.GetRessource("Wrappers.Search.Unicode"));
            item.Value = "\"Unicode\"";
            this.ComboBox.Items.Add(item);

            item = new UIComboBoxItem(this.resMgr.GetRessource("Wrappers.Search.Windows-1252"));
            item.Value = "\"Windows-1252\"";
            this.ComboBox.Items.Add(item);

            item = new UIComboBoxItem(this.resMgr.GetRessource("Wrappers.Search.utf-8"));
            item.Value = "\"utf-8\"";
            this.ComboBox.Items.Add(item);

            item = new UIComboBoxItem(this.resMgr.GetRessource("Wrappers.Search.iso-8859-1"));
            item.Value = "\"iso-8859-1\"";
            this.ComboBox.Items.Add(item);

            item = new UIComboBoxItem(this.resMgr.GetRessource("Wrappers.Search.iso-8859-15"));
            item.Value = "\"iso-8859-15\"";
            this.ComboBox.Items.Add(item);

            item = new UIComboBoxItem(this.resMgr.GetRessource("Wrappers.Search.iso-8859-2"));
            item.Value = "\"iso-8859-2\"";
            this.ComboBox.Items.Add(item);

            item = new UIComboBoxItem(this.resMgr.GetRessource("Wrappers.Search.macintosh"));
            item.Value = "\"macintosh\"";
            this.ComboBox.Items.Add(item);

            item = new UIComboBoxItem(this.resMgr.GetRessource("Wrappers.Search.gb2312"));
            item.Value = "\"gb2312\"";
            this.ComboBox.Items.Add(item);

            item = new UIComboBoxItem(this.resMgr.GetRessource("Wrappers.Search.windows-1251"));
            item.Value = "\"windows-1251\"";
            this.ComboBox.Items.Add(item);

            item = new UIComboBoxItem(this.resMgr.GetRessource("Wrappers.Search.us-ascii"));
            item.Value = "\"us-ascii\"";
            this.ComboBox.Items.Add(item);

            item = new UIComboBoxItem(this.resMgr.GetRessource("Wrappers.Search.IBM437"));
            item.Value = "\"IBM437\"";
            this.ComboBox.Items.Add(item);

            item = new UIComboBoxItem(this.resMgr.GetRessource("Wrappers.Search.shift_jis"));
            item.Value = "\"shift_jis\"";
            this.ComboBox.Items.Add(item);

            item = new UIComboBoxItem(this.resMgr.GetRessource("Wrappers.Search.gb2312"));
            item.Value = "\"gb2312\"";
            this.ComboBox.Items.Add(item);

            item = new UIComboBoxItem(this.resMgr.GetRessource("Wrappers.Search.windows-1250"));
            item.Value = "\"windows-1250\"";
            this.ComboBox.Items.Add(item);

            item = new UIComboBoxItem(this.resMgr.GetRessource("Wrappers.Search.iso-8859-5"));
            item.Value = "\"iso-8859-5\"";
            this.ComboBox.Items.Add(item);

            item = new UIComboBoxItem(this.resMgr.GetRessource("Wrappers.Search.utf-7"));
            item.Value = "\"utf-7\"";
            this.ComboBox.Items.Add(item);

            item = new UIComboBoxItem(this.resMgr.GetRessource("Wrappers.Search.utf-16"));
            item.Value = "\"utf-16\"";
            this.ComboBox.Items.Add(item);

            item = new UIComboBoxItem(this.resMgr.GetRessource("Wrappers.Search.utf-32"));
            item.Value = "\"utf-32\"";
            this.ComboBox.Items.Add(item);
        }

		/// <summary>
		/// Virtual so that a derived chooser can set its own caption; the localized
		/// "Wrappers.Search.FileType" text replaces the "&lt;File Type&gt;" placeholder set in
		/// InitializeComponent.
		/// </summary>
		protected virtual void InitializeText()
		{
			this.Caption = this.resMgr.GetRessource("Wrappers.Search.FileType");
		}

		/// <summary>
		/// Get the encoding name matching a string
		/// </summary>
		/// <param name="formulaComputedPaseoEncodingChooserText">The text to test</param>
		/// <returns>The encoding name, or formulaComputedPaseoEncodingChooserText when no match</returns>
		public string getEncodingName(string formulaComputedPaseoEncodingChooserText)
		{
			// The match is exact and case-sensitive, so the input must already be unquoted:
			// "Unicode" returns the web name of UTF8, which is "utf-8", and "Default" returns the
			// web name of the default encoding, which depends on the runtime and the system
			// settings.
			switch (formulaComputedPaseoEncodingChooserText)
			{
				case "Unicode":
					return System.Text.Encoding.UTF8.WebName;
				case "Default":
					return System.Text.Encoding.Default.WebName;
			}

			// Any other string passes through unchanged, so "iso-8859-1" returns "iso-8859-1"; a
			// null argument matches no case and returns null.
			return formulaComputedPaseoEncodingChooserText;
		}
		#endregion
		#region Dispose
		/// <summary>
		///     Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes this class's own container only on explicit disposal, not from a finalizer,
			// then hands over to the base Dispose.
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
			this.panelButtons.SuspendLayout();
			this.scContainers.Panel1.SuspendLayout();
			this.scContainers.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelButtons
			// 
			this.panelButtons.Location = new System.Drawing.Point(441, 0);
			this.panelButtons.Size = new System.Drawing.Size(42, 33);
			// 
			// lblCaption
			// 
			this.lblCaption.Size = new System.Drawing.Size(150, 33);
			this.lblCaption.Text = "<File Type>";
			// 
			// btnChoose
			// 
			this.btnChoose.CommonDialogMultiselect = false;
			this.btnChoose.CommonDialogTitleRessourceKey = null;
			this.btnChoose.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
			this.btnChoose.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
			this.btnChoose.HighlightActiveButton = false;
			this.btnChoose.InitialDirectory = null;
			this.btnChoose.Location = new System.Drawing.Point(40, 0);
			this.btnChoose.Name = "btnChoose";
			this.btnChoose.ShowFocusRectangle = false;
			this.btnChoose.ShowOnlyFileName = false;
			this.btnChoose.Size = new System.Drawing.Size(20, 20);
			this.btnChoose.TabIndex = 4;
			this.btnChoose.TabStop = false;
			this.btnChoose.ToolTipText = "Appuyez sur ce bouton pour afficher la boîte d\'ouverture d\'un fichier";
			this.btnChoose.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// scContainers
			// 
			this.scContainers.Size = new System.Drawing.Size(441, 33);
			this.scContainers.SplitterDistance = 150;
			// 
			// PaseoEncodingChooser
			// 
			this.Caption = "<File Type>";
			this.CaptionWidth = 150;
			this.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
			this.Name = "PaseoEncodingChooser";
			this.ShowEllipsisButton = false;
			this.Size = new System.Drawing.Size(483, 33);
			this.panelButtons.ResumeLayout(false);
			this.scContainers.Panel1.ResumeLayout(false);
			this.scContainers.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
