/*
 * Shows and edits one scenario's properties in a tabbed dialog opened from a scenario design view.
 * The constructor takes the view's command and file path. On Load, the localized texts are set
 * first, then LoadScenarioProperties copies the name, file details, lifetime, technology,
 * auto-refresh, description, version and identifiers into the controls. Accept validates the name
 * and header timeout, and only if they pass does SaveScenarioProperties write the values back onto
 * the scenario and flag the view as modified. The chosen technology lives in a field that the
 * radio buttons' CheckedChanged handler keeps current, and a hidden debug tab is toggled with
 * Ctrl+Shift+D.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using Janus.Windows.GridEX.EditControls;
using Mitanor.Controls.CommonForms;
using Mitanor.Controls.EditBox.Timeout;
using Mitanor.Controls.AddFlow;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.RegistryOps;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.MelnoRen.RPDScenarioDesigner.Forms
{
	/// <summary>
	/// Description résumée de frmScenarioProperties.
	/// </summary>
	public class frmScenarioProperties : Mitanor.Controls.CommonForms.frmSmoothBase
	{
		/// <summary>
		/// Joins a value and its unit text with one space; it is used for the file size line.
		/// </summary>
		private const string PROPERTY_FORMAT = "{0} {1}";
		/// <summary>
		/// Parent view that opened the dialog. It is read at construction and again for the debug
		/// identifiers, and its IsModified flag is set on every accepted save.
		/// </summary>
		private frmScenarioDesignView parentScenarioSheet;

		/// <summary>
		/// Command taken from the parent at construction. SaveScenarioProperties writes straight
		/// onto the scenario reached through it.
		/// </summary>
		private Mitanor.MelnoRen.PaseoObjects.PaseoCommand scenarioCommand;
		/// <summary>
		/// Path of the scenario file. When it is null, the location, size and date rows stay at
		/// their Undefined text.
		/// </summary>
		private string scenarioSavePath;
		/// <summary>
		/// Technology written to the scenario on save. It is kept in step with whichever technology
		/// radio button is checked.
		/// </summary>
		private Mitanor.MelnoRen.PaseoObjects.Technology scenarioTechnology;
		private Janus.Windows.UI.Tab.UITab uiTabProperties;
		private Janus.Windows.UI.Tab.UITabPage uiTabPageGeneral;
		private System.Windows.Forms.Label lblOwnerGroupNameValue;
		private System.Windows.Forms.Label lblOwnerGroupName;
		private System.Windows.Forms.Label lblOwnerNameValue;
		private System.Windows.Forms.Label lblOwnerName;
		private System.Windows.Forms.Label lblScenarioExecutionDateValue;
		private System.Windows.Forms.Label lblScenarioModificationDateValue;
		private System.Windows.Forms.Label lblScenarioCreationDateValue;
		private System.Windows.Forms.Label lblScenarioSizeValue;
		private System.Windows.Forms.Label lblScenarioLocationValue;
		private Janus.Windows.EditControls.UIGroupBox uiSeparator3;
		private System.Windows.Forms.Label lblScenarioName;
		private Janus.Windows.EditControls.UIGroupBox uiSeparator2;
		private Janus.Windows.EditControls.UIGroupBox uiSeparator1;
		private System.Windows.Forms.Label lblScenarioExecutionDate;
		private System.Windows.Forms.Label lblScenarioModificationDate;
		private System.Windows.Forms.Label lblScenarioCreationDate;
		private System.Windows.Forms.Label lblScenarioSize;
		private System.Windows.Forms.Label lblScenarioLocation;
		private System.Windows.Forms.PictureBox picScenario;
		private Janus.Windows.GridEX.EditControls.EditBox txtScenarioName;
		private Janus.Windows.UI.Tab.UITabPage uiTabPageExecution;
		private System.Windows.Forms.GroupBox gbxAutoRefresh;
		private Mitanor.Controls.EditBox.Timeout.PaseoTimeoutBox ptbAutoRefreshDelay;
		private System.Windows.Forms.GroupBox gbxHeaderTimeout;
		private Mitanor.Controls.EditBox.Timeout.PaseoTimeoutBox ptbHeaderTimeout;
		private System.Windows.Forms.GroupBox gbxTechnology;
		private Janus.Windows.EditControls.UIRadioButton optTechnologyJava;
		private Janus.Windows.EditControls.UIRadioButton optTechnologyDotNet;
		private Janus.Windows.UI.Tab.UITabPage uiTabPageAdvanced;
		private Janus.Windows.EditControls.UIGroupBox gbxAdvanced;
		private Janus.Windows.GridEX.EditControls.EditBox txtScenarioVersion;
		private System.Windows.Forms.Label lblScenarioVersion;
		private System.Windows.Forms.Label lblDescription;
		private Janus.Windows.GridEX.EditControls.EditBox txtDescription;
		private Janus.Windows.UI.Tab.UITabPage uiTabPageDebug;
		private System.Windows.Forms.GroupBox gbxDebug;
		private System.Windows.Forms.Label lblScenarioStatusValue;
		private System.Windows.Forms.Label lblScenarioStatus;
		private System.Windows.Forms.Label lblScenarioTypeValue;
		private System.Windows.Forms.Label lblScenarioType;
		private System.Windows.Forms.Label lblScenarioIdValue;
		private System.Windows.Forms.Label lblScenarioId;
		private System.Windows.Forms.Label lblMasterViewIdValue;
		private System.Windows.Forms.Label lblMasterViewId;
		private System.Windows.Forms.Label lblScenarioJobIdValue;
		private System.Windows.Forms.Label lblScenarioJobId;
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Write-only. The labels exist once the constructor has run, so this can be set any time
		/// after construction.
		/// </summary>
		public string OwnerName
		{
			set
			{
				lblOwnerNameValue.Text = value; 
			}
		}

		/// <summary>
		/// Write-only, like OwnerName. The value is seen only if LoadScenarioProperties leaves the
		/// owner rows visible, which depends on the product edition.
		/// </summary>
		public string OwnerGroupName
		{
			set 
			{ 
				lblOwnerGroupNameValue.Text = value;
			}
		}
		#region Constructors & Destructor
		/// <summary>
		/// parentScenarioSheet is dereferenced at once and must not be null. Its ScenarioCommand
		/// may be null; LoadScenarioProperties then returns early.
		/// </summary>
		public frmScenarioProperties(frmScenarioDesignView parentScenarioSheet)
		{
			//
			// Requis pour la prise en charge du concepteur Windows Forms
			//
			InitializeComponent();	
			// Matches the radio button the designer checks, so Save has a valid technology even if
			// no CheckedChanged event fires.
			scenarioTechnology = Mitanor.MelnoRen.PaseoObjects.Technology.DotNet;
			optTechnologyDotNet.Checked = true;
			this.parentScenarioSheet = parentScenarioSheet;
			// ScenarioCommand is read once into this field. The name write on save and the id and
			// status debug labels read it through the parent again instead.
			this.scenarioCommand = parentScenarioSheet.ScenarioCommand;
			this.scenarioSavePath = parentScenarioSheet.ScenarioFilePath;
			// The gallery icon is looked up by name and converted to a bitmap for the picture box
			// at the top of the General tab.
			System.Drawing.Icon icon = Mitanor.MelnoRen.ToolBox.IconsToolbox.LoadIconFromGallery("Mitanor");
			picScenario.Image = icon.ToBitmap();
			// The debug tab starts hidden and is shown only through the Ctrl+Shift+D key handler.
			uiTabPageDebug.TabVisible = false;
		}
		#endregion

		#region Initialize
		/// <summary>
		/// Builds the four tab pages: General, Execution, Advanced and Debug. It wires Enter on the
		/// name box, CheckedChanged on both technology buttons, and the form's KeyDown and Load.
		/// Texts in angle brackets are placeholders that InitializeText replaces. The auto-refresh
		/// box starts at 1 with Minimum 1, the header timeout box at 0, and the version box at
		/// "1.0".
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScenarioProperties));
			this.uiTabProperties = new Janus.Windows.UI.Tab.UITab();
			this.uiTabPageGeneral = new Janus.Windows.UI.Tab.UITabPage();
			this.lblOwnerGroupNameValue = new System.Windows.Forms.Label();
			this.lblOwnerGroupName = new System.Windows.Forms.Label();
			this.lblOwnerNameValue = new System.Windows.Forms.Label();
			this.lblOwnerName = new System.Windows.Forms.Label();
			this.lblScenarioExecutionDateValue = new System.Windows.Forms.Label();
			this.lblScenarioModificationDateValue = new System.Windows.Forms.Label();
			this.lblScenarioCreationDateValue = new System.Windows.Forms.Label();
			this.lblScenarioSizeValue = new System.Windows.Forms.Label();
			this.lblScenarioLocationValue = new System.Windows.Forms.Label();
			this.uiSeparator3 = new Janus.Windows.EditControls.UIGroupBox();
			this.lblScenarioName = new System.Windows.Forms.Label();
			this.uiSeparator2 = new Janus.Windows.EditControls.UIGroupBox();
			this.uiSeparator1 = new Janus.Windows.EditControls.UIGroupBox();
			this.lblScenarioExecutionDate = new System.Windows.Forms.Label();
			this.lblScenarioModificationDate = new System.Windows.Forms.Label();
			this.lblScenarioCreationDate = new System.Windows.Forms.Label();
			this.lblScenarioSize = new System.Windows.Forms.Label();
			this.lblScenarioLocation = new System.Windows.Forms.Label();
			this.picScenario = new System.Windows.Forms.PictureBox();
			this.txtScenarioName = new Janus.Windows.GridEX.EditControls.EditBox();
			this.uiTabPageExecution = new Janus.Windows.UI.Tab.UITabPage();
			this.gbxAutoRefresh = new System.Windows.Forms.GroupBox();
			this.ptbAutoRefreshDelay = new Mitanor.Controls.EditBox.Timeout.PaseoTimeoutBox();
			this.gbxHeaderTimeout = new System.Windows.Forms.GroupBox();
			this.ptbHeaderTimeout = new Mitanor.Controls.EditBox.Timeout.PaseoTimeoutBox();
			this.gbxTechnology = new System.Windows.Forms.GroupBox();
			this.optTechnologyJava = new Janus.Windows.EditControls.UIRadioButton();
			this.optTechnologyDotNet = new Janus.Windows.EditControls.UIRadioButton();
			this.uiTabPageAdvanced = new Janus.Windows.UI.Tab.UITabPage();
			this.gbxAdvanced = new Janus.Windows.EditControls.UIGroupBox();
			this.txtScenarioVersion = new Janus.Windows.GridEX.EditControls.EditBox();
			this.lblScenarioVersion = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtDescription = new Janus.Windows.GridEX.EditControls.EditBox();
			this.uiTabPageDebug = new Janus.Windows.UI.Tab.UITabPage();
			this.gbxDebug = new System.Windows.Forms.GroupBox();
			this.lblScenarioStatusValue = new System.Windows.Forms.Label();
			this.lblScenarioStatus = new System.Windows.Forms.Label();
			this.lblScenarioTypeValue = new System.Windows.Forms.Label();
			this.lblScenarioType = new System.Windows.Forms.Label();
			this.lblScenarioIdValue = new System.Windows.Forms.Label();
			this.lblScenarioId = new System.Windows.Forms.Label();
			this.lblMasterViewIdValue = new System.Windows.Forms.Label();
			this.lblMasterViewId = new System.Windows.Forms.Label();
			this.lblScenarioJobIdValue = new System.Windows.Forms.Label();
			this.lblScenarioJobId = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.uiBackground)).BeginInit();
			this.uiBackground.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiTabProperties)).BeginInit();
			this.uiTabProperties.SuspendLayout();
			this.uiTabPageGeneral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiSeparator3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiSeparator2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiSeparator1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picScenario)).BeginInit();
			this.uiTabPageExecution.SuspendLayout();
			this.gbxAutoRefresh.SuspendLayout();
			this.gbxHeaderTimeout.SuspendLayout();
			this.gbxTechnology.SuspendLayout();
			this.uiTabPageAdvanced.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbxAdvanced)).BeginInit();
			this.gbxAdvanced.SuspendLayout();
			this.uiTabPageDebug.SuspendLayout();
			this.gbxDebug.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiBackground
			// 
			this.uiBackground.Size = new System.Drawing.Size(594, 425);
			// 
			// uiButtonsPanel
			// 
			this.uiButtonsPanel.Location = new System.Drawing.Point(0, 386);
			this.uiButtonsPanel.Size = new System.Drawing.Size(594, 39);
			// 
			// uiTabProperties
			// 
			this.uiTabProperties.Controls.Add(this.uiTabPageGeneral);
			this.uiTabProperties.Controls.Add(this.uiTabPageExecution);
			this.uiTabProperties.Controls.Add(this.uiTabPageAdvanced);
			this.uiTabProperties.Controls.Add(this.uiTabPageDebug);
			this.uiTabProperties.Dock = System.Windows.Forms.DockStyle.Top;
			this.uiTabProperties.Location = new System.Drawing.Point(0, 0);
			this.uiTabProperties.Name = "uiTabProperties";
			this.uiTabProperties.ShowFocusRectangle = false;
			this.uiTabProperties.Size = new System.Drawing.Size(594, 384);
			this.uiTabProperties.TabIndex = 23;
			this.uiTabProperties.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
																							this.uiTabPageGeneral,
																							this.uiTabPageExecution,
																							this.uiTabPageAdvanced,
																							this.uiTabPageDebug});
			this.uiTabProperties.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Office2003;
			// 
			// uiTabPageGeneral
			// 
			this.uiTabPageGeneral.Controls.Add(this.lblOwnerGroupNameValue);
			this.uiTabPageGeneral.Controls.Add(this.lblOwnerGroupName);
			this.uiTabPageGeneral.Controls.Add(this.lblOwnerNameValue);
			this.uiTabPageGeneral.Controls.Add(this.lblOwnerName);
			this.uiTabPageGeneral.Controls.Add(this.lblScenarioExecutionDateValue);
			this.uiTabPageGeneral.Controls.Add(this.lblScenarioModificationDateValue);
			this.uiTabPageGeneral.Controls.Add(this.lblScenarioCreationDateValue);
			this.uiTabPageGeneral.Controls.Add(this.lblScenarioSizeValue);
			this.uiTabPageGeneral.Controls.Add(this.lblScenarioLocationValue);
			this.uiTabPageGeneral.Controls.Add(this.uiSeparator3);
			this.uiTabPageGeneral.Controls.Add(this.lblScenarioName);
			this.uiTabPageGeneral.Controls.Add(this.uiSeparator2);
			this.uiTabPageGeneral.Controls.Add(this.uiSeparator1);
			this.uiTabPageGeneral.Controls.Add(this.lblScenarioExecutionDate);
			this.uiTabPageGeneral.Controls.Add(this.lblScenarioModificationDate);
			this.uiTabPageGeneral.Controls.Add(this.lblScenarioCreationDate);
			this.uiTabPageGeneral.Controls.Add(this.lblScenarioSize);
			this.uiTabPageGeneral.Controls.Add(this.lblScenarioLocation);
			this.uiTabPageGeneral.Controls.Add(this.picScenario);
			this.uiTabPageGeneral.Controls.Add(this.txtScenarioName);
			this.uiTabPageGeneral.Image = ((System.Drawing.Image)(resources.GetObject("uiTabPageGeneral.Image")));
			this.uiTabPageGeneral.Key = "tpGeneral";
			this.uiTabPageGeneral.Location = new System.Drawing.Point(1, 23);
			this.uiTabPageGeneral.Name = "uiTabPageGeneral";
			this.uiTabPageGeneral.Size = new System.Drawing.Size(592, 360);
			this.uiTabPageGeneral.TabIndex = 0;
			this.uiTabPageGeneral.Text = "<General>";
			// 
			// lblOwnerGroupNameValue
			// 
			this.lblOwnerGroupNameValue.AutoSize = true;
			this.lblOwnerGroupNameValue.BackColor = System.Drawing.Color.Transparent;
			this.lblOwnerGroupNameValue.Location = new System.Drawing.Point(219, 279);
			this.lblOwnerGroupNameValue.Name = "lblOwnerGroupNameValue";
			this.lblOwnerGroupNameValue.Size = new System.Drawing.Size(162, 13);
			this.lblOwnerGroupNameValue.TabIndex = 32;
			this.lblOwnerGroupNameValue.Text = "<OwnerGroupNameValue>";
			// 
			// lblOwnerGroupName
			// 
			this.lblOwnerGroupName.AutoSize = true;
			this.lblOwnerGroupName.BackColor = System.Drawing.Color.Transparent;
			this.lblOwnerGroupName.Location = new System.Drawing.Point(25, 279);
			this.lblOwnerGroupName.Name = "lblOwnerGroupName";
			this.lblOwnerGroupName.Size = new System.Drawing.Size(130, 13);
			this.lblOwnerGroupName.TabIndex = 31;
			this.lblOwnerGroupName.Text = "<OwnerGroupName>";
			// 
			// lblOwnerNameValue
			// 
			this.lblOwnerNameValue.AutoSize = true;
			this.lblOwnerNameValue.BackColor = System.Drawing.Color.Transparent;
			this.lblOwnerNameValue.Location = new System.Drawing.Point(219, 253);
			this.lblOwnerNameValue.Name = "lblOwnerNameValue";
			this.lblOwnerNameValue.Size = new System.Drawing.Size(127, 13);
			this.lblOwnerNameValue.TabIndex = 30;
			this.lblOwnerNameValue.Text = "<OwnerNameValue>";
			// 
			// lblOwnerName
			// 
			this.lblOwnerName.AutoSize = true;
			this.lblOwnerName.BackColor = System.Drawing.Color.Transparent;
			this.lblOwnerName.Location = new System.Drawing.Point(25, 253);
			this.lblOwnerName.Name = "lblOwnerName";
			this.lblOwnerName.Size = new System.Drawing.Size(95, 13);
			this.lblOwnerName.TabIndex = 29;
			this.lblOwnerName.Text = "<OwnerName>";
			// 
			// lblScenarioExecutionDateValue
			// 
			this.lblScenarioExecutionDateValue.AutoSize = true;
			this.lblScenarioExecutionDateValue.BackColor = System.Drawing.Color.Transparent;
			this.lblScenarioExecutionDateValue.Location = new System.Drawing.Point(219, 207);
			this.lblScenarioExecutionDateValue.Name = "lblScenarioExecutionDateValue";
			this.lblScenarioExecutionDateValue.Size = new System.Drawing.Size(147, 13);
			this.lblScenarioExecutionDateValue.TabIndex = 26;
			this.lblScenarioExecutionDateValue.Text = "<Valeur de Exécuté le >";
			// 
			// lblScenarioModificationDateValue
			// 
			this.lblScenarioModificationDateValue.AutoSize = true;
			this.lblScenarioModificationDateValue.BackColor = System.Drawing.Color.Transparent;
			this.lblScenarioModificationDateValue.Location = new System.Drawing.Point(219, 182);
			this.lblScenarioModificationDateValue.Name = "lblScenarioModificationDateValue";
			this.lblScenarioModificationDateValue.Size = new System.Drawing.Size(124, 13);
			this.lblScenarioModificationDateValue.TabIndex = 25;
			this.lblScenarioModificationDateValue.Text = "<Valeur Modifié le >";
			// 
			// lblScenarioCreationDateValue
			// 
			this.lblScenarioCreationDateValue.AutoSize = true;
			this.lblScenarioCreationDateValue.BackColor = System.Drawing.Color.Transparent;
			this.lblScenarioCreationDateValue.Location = new System.Drawing.Point(219, 158);
			this.lblScenarioCreationDateValue.Name = "lblScenarioCreationDateValue";
			this.lblScenarioCreationDateValue.Size = new System.Drawing.Size(130, 13);
			this.lblScenarioCreationDateValue.TabIndex = 24;
			this.lblScenarioCreationDateValue.Text = "<Valeur de Créé le >";
			// 
			// lblScenarioSizeValue
			// 
			this.lblScenarioSizeValue.AutoSize = true;
			this.lblScenarioSizeValue.BackColor = System.Drawing.Color.Transparent;
			this.lblScenarioSizeValue.Location = new System.Drawing.Point(219, 110);
			this.lblScenarioSizeValue.Name = "lblScenarioSizeValue";
			this.lblScenarioSizeValue.Size = new System.Drawing.Size(132, 13);
			this.lblScenarioSizeValue.TabIndex = 23;
			this.lblScenarioSizeValue.Text = "<Valeur de la Taille >";
			// 
			// lblScenarioLocationValue
			// 
			this.lblScenarioLocationValue.AutoEllipsis = true;
			this.lblScenarioLocationValue.AutoSize = true;
			this.lblScenarioLocationValue.BackColor = System.Drawing.Color.Transparent;
			this.lblScenarioLocationValue.Location = new System.Drawing.Point(219, 86);
			this.lblScenarioLocationValue.Name = "lblScenarioLocationValue";
			this.lblScenarioLocationValue.Size = new System.Drawing.Size(171, 13);
			this.lblScenarioLocationValue.TabIndex = 22;
			this.lblScenarioLocationValue.Text = "<Valeur de l\'Emplacement >";
			// 
			// uiSeparator3
			// 
			this.uiSeparator3.BackColor = System.Drawing.Color.Transparent;
			this.uiSeparator3.FrameStyle = Janus.Windows.EditControls.FrameStyle.Bottom;
			this.uiSeparator3.Location = new System.Drawing.Point(15, 231);
			this.uiSeparator3.Name = "uiSeparator3";
			this.uiSeparator3.Size = new System.Drawing.Size(560, 10);
			this.uiSeparator3.TabIndex = 20;
			// 
			// lblScenarioName
			// 
			this.lblScenarioName.AutoSize = true;
			this.lblScenarioName.BackColor = System.Drawing.Color.Transparent;
			this.lblScenarioName.Location = new System.Drawing.Point(85, 8);
			this.lblScenarioName.Name = "lblScenarioName";
			this.lblScenarioName.Size = new System.Drawing.Size(123, 13);
			this.lblScenarioName.TabIndex = 19;
			this.lblScenarioName.Text = "<Nom du Scénario>";
			// 
			// uiSeparator2
			// 
			this.uiSeparator2.BackColor = System.Drawing.Color.Transparent;
			this.uiSeparator2.FrameStyle = Janus.Windows.EditControls.FrameStyle.Bottom;
			this.uiSeparator2.Location = new System.Drawing.Point(15, 135);
			this.uiSeparator2.Name = "uiSeparator2";
			this.uiSeparator2.Size = new System.Drawing.Size(560, 10);
			this.uiSeparator2.TabIndex = 15;
			// 
			// uiSeparator1
			// 
			this.uiSeparator1.BackColor = System.Drawing.Color.Transparent;
			this.uiSeparator1.FrameStyle = Janus.Windows.EditControls.FrameStyle.Bottom;
			this.uiSeparator1.Location = new System.Drawing.Point(15, 64);
			this.uiSeparator1.Name = "uiSeparator1";
			this.uiSeparator1.Size = new System.Drawing.Size(560, 10);
			this.uiSeparator1.TabIndex = 14;
			// 
			// lblScenarioExecutionDate
			// 
			this.lblScenarioExecutionDate.AutoSize = true;
			this.lblScenarioExecutionDate.BackColor = System.Drawing.Color.Transparent;
			this.lblScenarioExecutionDate.Location = new System.Drawing.Point(25, 207);
			this.lblScenarioExecutionDate.Name = "lblScenarioExecutionDate";
			this.lblScenarioExecutionDate.Size = new System.Drawing.Size(93, 13);
			this.lblScenarioExecutionDate.TabIndex = 9;
			this.lblScenarioExecutionDate.Text = "<Exécuté le :>";
			// 
			// lblScenarioModificationDate
			// 
			this.lblScenarioModificationDate.AutoSize = true;
			this.lblScenarioModificationDate.BackColor = System.Drawing.Color.Transparent;
			this.lblScenarioModificationDate.Location = new System.Drawing.Point(25, 182);
			this.lblScenarioModificationDate.Name = "lblScenarioModificationDate";
			this.lblScenarioModificationDate.Size = new System.Drawing.Size(88, 13);
			this.lblScenarioModificationDate.TabIndex = 8;
			this.lblScenarioModificationDate.Text = "<Modifié le :>";
			// 
			// lblScenarioCreationDate
			// 
			this.lblScenarioCreationDate.AutoSize = true;
			this.lblScenarioCreationDate.BackColor = System.Drawing.Color.Transparent;
			this.lblScenarioCreationDate.Location = new System.Drawing.Point(25, 158);
			this.lblScenarioCreationDate.Name = "lblScenarioCreationDate";
			this.lblScenarioCreationDate.Size = new System.Drawing.Size(76, 13);
			this.lblScenarioCreationDate.TabIndex = 7;
			this.lblScenarioCreationDate.Text = "<Créé le :>";
			// 
			// lblScenarioSize
			// 
			this.lblScenarioSize.AutoSize = true;
			this.lblScenarioSize.BackColor = System.Drawing.Color.Transparent;
			this.lblScenarioSize.Location = new System.Drawing.Point(25, 110);
			this.lblScenarioSize.Name = "lblScenarioSize";
			this.lblScenarioSize.Size = new System.Drawing.Size(64, 13);
			this.lblScenarioSize.TabIndex = 5;
			this.lblScenarioSize.Text = "<Taille :>";
			// 
			// lblScenarioLocation
			// 
			this.lblScenarioLocation.AutoSize = true;
			this.lblScenarioLocation.BackColor = System.Drawing.Color.Transparent;
			this.lblScenarioLocation.Location = new System.Drawing.Point(25, 86);
			this.lblScenarioLocation.Name = "lblScenarioLocation";
			this.lblScenarioLocation.Size = new System.Drawing.Size(111, 13);
			this.lblScenarioLocation.TabIndex = 4;
			this.lblScenarioLocation.Text = "<Emplacement :>";
			// 
			// picScenario
			// 
			this.picScenario.BackColor = System.Drawing.Color.Transparent;
			this.picScenario.Location = new System.Drawing.Point(28, 26);
			this.picScenario.Name = "picScenario";
			this.picScenario.Size = new System.Drawing.Size(32, 32);
			this.picScenario.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picScenario.TabIndex = 1;
			this.picScenario.TabStop = false;
			// 
			// txtScenarioName
			// 
			this.txtScenarioName.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtScenarioName.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtScenarioName.BorderStyle = Janus.Windows.GridEX.BorderStyle.Etched;
			this.txtScenarioName.Location = new System.Drawing.Point(87, 31);
			this.txtScenarioName.Name = "txtScenarioName";
			this.txtScenarioName.Size = new System.Drawing.Size(488, 21);
			this.txtScenarioName.TabIndex = 0;
			this.txtScenarioName.Text = "<Scenario Name>";
			this.txtScenarioName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.txtScenarioName.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.txtScenarioName.Enter += new System.EventHandler(this.editBox_Enter);
			// 
			// uiTabPageExecution
			// 
			this.uiTabPageExecution.Controls.Add(this.gbxAutoRefresh);
			this.uiTabPageExecution.Controls.Add(this.gbxHeaderTimeout);
			this.uiTabPageExecution.Controls.Add(this.gbxTechnology);
			this.uiTabPageExecution.Image = ((System.Drawing.Image)(resources.GetObject("uiTabPageExecution.Image")));
			this.uiTabPageExecution.Key = "tpExecution";
			this.uiTabPageExecution.Location = new System.Drawing.Point(1, 23);
			this.uiTabPageExecution.Name = "uiTabPageExecution";
			this.uiTabPageExecution.Size = new System.Drawing.Size(592, 360);
			this.uiTabPageExecution.TabIndex = 1;
			this.uiTabPageExecution.Text = "<Execution>";
			this.uiTabPageExecution.Visible = false;
			// 
			// gbxAutoRefresh
			// 
			this.gbxAutoRefresh.BackColor = System.Drawing.Color.Transparent;
			this.gbxAutoRefresh.Controls.Add(this.ptbAutoRefreshDelay);
			this.gbxAutoRefresh.Location = new System.Drawing.Point(10, 226);
			this.gbxAutoRefresh.Name = "gbxAutoRefresh";
			this.gbxAutoRefresh.Size = new System.Drawing.Size(576, 104);
			this.gbxAutoRefresh.TabIndex = 1;
			this.gbxAutoRefresh.TabStop = false;
			this.gbxAutoRefresh.Text = "<Auto-Refresh>";
			// 
			// ptbAutoRefreshDelay
			// 
			this.ptbAutoRefreshDelay.BackColor = System.Drawing.Color.Transparent;
			this.ptbAutoRefreshDelay.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.ptbAutoRefreshDelay.Location = new System.Drawing.Point(16, 20);
			this.ptbAutoRefreshDelay.MaxLength = 5;
			this.ptbAutoRefreshDelay.Minimum = 1;
			this.ptbAutoRefreshDelay.MinimumSize = new System.Drawing.Size(271, 72);
			this.ptbAutoRefreshDelay.Name = "ptbAutoRefreshDelay";
			this.ptbAutoRefreshDelay.Size = new System.Drawing.Size(375, 72);
			this.ptbAutoRefreshDelay.StringValue = "1";
			this.ptbAutoRefreshDelay.TabIndex = 0;
			this.ptbAutoRefreshDelay.Unit = "\"Minutes\"";
			this.ptbAutoRefreshDelay.UnitLabel = "<Unit>";
			this.ptbAutoRefreshDelay.Value = 1;
			this.ptbAutoRefreshDelay.ValueLabel = "<Refresh Delay>";
			// 
			// gbxHeaderTimeout
			// 
			this.gbxHeaderTimeout.BackColor = System.Drawing.Color.Transparent;
			this.gbxHeaderTimeout.Controls.Add(this.ptbHeaderTimeout);
			this.gbxHeaderTimeout.Location = new System.Drawing.Point(10, 12);
			this.gbxHeaderTimeout.Name = "gbxHeaderTimeout";
			this.gbxHeaderTimeout.Size = new System.Drawing.Size(576, 88);
			this.gbxHeaderTimeout.TabIndex = 0;
			this.gbxHeaderTimeout.TabStop = false;
			this.gbxHeaderTimeout.Text = "<HeaderTimeout>";
			// 
			// ptbHeaderTimeout
			// 
			this.ptbHeaderTimeout.BackColor = System.Drawing.Color.Transparent;
			this.ptbHeaderTimeout.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.ptbHeaderTimeout.Location = new System.Drawing.Point(16, 10);
			this.ptbHeaderTimeout.MaxLength = 5;
			this.ptbHeaderTimeout.MinimumSize = new System.Drawing.Size(271, 72);
			this.ptbHeaderTimeout.Name = "ptbHeaderTimeout";
			this.ptbHeaderTimeout.Size = new System.Drawing.Size(375, 72);
			this.ptbHeaderTimeout.StringValue = "0";
			this.ptbHeaderTimeout.TabIndex = 0;
			this.ptbHeaderTimeout.Unit = "\"Minutes\"";
			this.ptbHeaderTimeout.UnitLabel = "<TimeOut Unit>";
			this.ptbHeaderTimeout.ValueLabel = "<TimeOut Value>";
			// 
			// gbxTechnology
			// 
			this.gbxTechnology.BackColor = System.Drawing.Color.Transparent;
			this.gbxTechnology.Controls.Add(this.optTechnologyJava);
			this.gbxTechnology.Controls.Add(this.optTechnologyDotNet);
			this.gbxTechnology.Location = new System.Drawing.Point(10, 119);
			this.gbxTechnology.Name = "gbxTechnology";
			this.gbxTechnology.Size = new System.Drawing.Size(576, 88);
			this.gbxTechnology.TabIndex = 0;
			this.gbxTechnology.TabStop = false;
			this.gbxTechnology.Text = "<Technology>";
			// 
			// optTechnologyJava
			// 
			this.optTechnologyJava.BackColor = System.Drawing.Color.Transparent;
			this.optTechnologyJava.Image = ((System.Drawing.Image)(resources.GetObject("optTechnologyJava.Image")));
			this.optTechnologyJava.ImageSize = new System.Drawing.Size(20, 26);
			this.optTechnologyJava.Location = new System.Drawing.Point(17, 53);
			this.optTechnologyJava.Name = "optTechnologyJava";
			this.optTechnologyJava.Size = new System.Drawing.Size(250, 26);
			this.optTechnologyJava.TabIndex = 1;
			this.optTechnologyJava.Text = "<Java>";
			this.optTechnologyJava.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.optTechnologyJava.CheckedChanged += new System.EventHandler(this.optTechnology_CheckedChanged);
			// 
			// optTechnologyDotNet
			// 
			this.optTechnologyDotNet.BackColor = System.Drawing.Color.Transparent;
			this.optTechnologyDotNet.Checked = true;
			this.optTechnologyDotNet.Image = ((System.Drawing.Image)(resources.GetObject("optTechnologyDotNet.Image")));
			this.optTechnologyDotNet.ImageSize = new System.Drawing.Size(26, 16);
			this.optTechnologyDotNet.Location = new System.Drawing.Point(17, 26);
			this.optTechnologyDotNet.Name = "optTechnologyDotNet";
			this.optTechnologyDotNet.Size = new System.Drawing.Size(250, 23);
			this.optTechnologyDotNet.TabIndex = 0;
			this.optTechnologyDotNet.TabStop = true;
			this.optTechnologyDotNet.Text = "<DotNet>";
			this.optTechnologyDotNet.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.optTechnologyDotNet.CheckedChanged += new System.EventHandler(this.optTechnology_CheckedChanged);
			// 
			// uiTabPageAdvanced
			// 
			this.uiTabPageAdvanced.Controls.Add(this.gbxAdvanced);
			this.uiTabPageAdvanced.Image = ((System.Drawing.Image)(resources.GetObject("uiTabPageAdvanced.Image")));
			this.uiTabPageAdvanced.Key = "tpAdvanced";
			this.uiTabPageAdvanced.Location = new System.Drawing.Point(1, 23);
			this.uiTabPageAdvanced.Name = "uiTabPageAdvanced";
			this.uiTabPageAdvanced.Size = new System.Drawing.Size(592, 360);
			this.uiTabPageAdvanced.TabIndex = 3;
			this.uiTabPageAdvanced.Text = "<Avanced>";
			this.uiTabPageAdvanced.Visible = false;
			// 
			// gbxAdvanced
			// 
			this.gbxAdvanced.BackColor = System.Drawing.Color.Transparent;
			this.gbxAdvanced.Controls.Add(this.txtScenarioVersion);
			this.gbxAdvanced.Controls.Add(this.lblScenarioVersion);
			this.gbxAdvanced.Controls.Add(this.lblDescription);
			this.gbxAdvanced.Controls.Add(this.txtDescription);
			this.gbxAdvanced.Location = new System.Drawing.Point(10, 12);
			this.gbxAdvanced.Name = "gbxAdvanced";
			this.gbxAdvanced.Size = new System.Drawing.Size(576, 310);
			this.gbxAdvanced.TabIndex = 0;
			// 
			// txtScenarioVersion
			// 
			this.txtScenarioVersion.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtScenarioVersion.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtScenarioVersion.Location = new System.Drawing.Point(163, 231);
			this.txtScenarioVersion.Name = "txtScenarioVersion";
			this.txtScenarioVersion.Size = new System.Drawing.Size(120, 21);
			this.txtScenarioVersion.TabIndex = 37;
			this.txtScenarioVersion.Text = "1.0";
			this.txtScenarioVersion.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			this.txtScenarioVersion.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// lblScenarioVersion
			// 
			this.lblScenarioVersion.AutoSize = true;
			this.lblScenarioVersion.BackColor = System.Drawing.Color.Transparent;
			this.lblScenarioVersion.Location = new System.Drawing.Point(12, 235);
			this.lblScenarioVersion.Name = "lblScenarioVersion";
			this.lblScenarioVersion.Size = new System.Drawing.Size(77, 13);
			this.lblScenarioVersion.TabIndex = 39;
			this.lblScenarioVersion.Text = "<Version :>";
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.Location = new System.Drawing.Point(12, 16);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(89, 13);
			this.lblDescription.TabIndex = 38;
			this.lblDescription.Text = "<Description>";
			// 
			// txtDescription
			// 
			this.txtDescription.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtDescription.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtDescription.Location = new System.Drawing.Point(12, 39);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtDescription.Size = new System.Drawing.Size(534, 182);
			this.txtDescription.TabIndex = 36;
			this.txtDescription.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.txtDescription.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// uiTabPageDebug
			// 
			this.uiTabPageDebug.Controls.Add(this.gbxDebug);
			this.uiTabPageDebug.Image = ((System.Drawing.Image)(resources.GetObject("uiTabPageDebug.Image")));
			this.uiTabPageDebug.Key = "tpDebug";
			this.uiTabPageDebug.Location = new System.Drawing.Point(1, 23);
			this.uiTabPageDebug.Name = "uiTabPageDebug";
			this.uiTabPageDebug.Size = new System.Drawing.Size(592, 360);
			this.uiTabPageDebug.TabIndex = 4;
			this.uiTabPageDebug.Text = "<Debug>";
			// 
			// gbxDebug
			// 
			this.gbxDebug.BackColor = System.Drawing.Color.Transparent;
			this.gbxDebug.Controls.Add(this.lblScenarioStatusValue);
			this.gbxDebug.Controls.Add(this.lblScenarioStatus);
			this.gbxDebug.Controls.Add(this.lblScenarioTypeValue);
			this.gbxDebug.Controls.Add(this.lblScenarioType);
			this.gbxDebug.Controls.Add(this.lblScenarioIdValue);
			this.gbxDebug.Controls.Add(this.lblScenarioId);
			this.gbxDebug.Controls.Add(this.lblMasterViewIdValue);
			this.gbxDebug.Controls.Add(this.lblMasterViewId);
			this.gbxDebug.Controls.Add(this.lblScenarioJobIdValue);
			this.gbxDebug.Controls.Add(this.lblScenarioJobId);
			this.gbxDebug.Location = new System.Drawing.Point(10, 12);
			this.gbxDebug.Name = "gbxDebug";
			this.gbxDebug.Size = new System.Drawing.Size(576, 334);
			this.gbxDebug.TabIndex = 37;
			this.gbxDebug.TabStop = false;
			this.gbxDebug.Text = "<Debug>";
			// 
			// lblScenarioStatusValue
			// 
			this.lblScenarioStatusValue.AutoSize = true;
			this.lblScenarioStatusValue.BackColor = System.Drawing.Color.Transparent;
			this.lblScenarioStatusValue.Location = new System.Drawing.Point(256, 153);
			this.lblScenarioStatusValue.Name = "lblScenarioStatusValue";
			this.lblScenarioStatusValue.Size = new System.Drawing.Size(151, 13);
			this.lblScenarioStatusValue.TabIndex = 44;
			this.lblScenarioStatusValue.Text = "<Scenario Status Value>";
			// 
			// lblScenarioStatus
			// 
			this.lblScenarioStatus.AutoSize = true;
			this.lblScenarioStatus.BackColor = System.Drawing.Color.Transparent;
			this.lblScenarioStatus.Location = new System.Drawing.Point(16, 153);
			this.lblScenarioStatus.Name = "lblScenarioStatus";
			this.lblScenarioStatus.Size = new System.Drawing.Size(124, 13);
			this.lblScenarioStatus.TabIndex = 43;
			this.lblScenarioStatus.Text = "<Scenario Status :>";
			// 
			// lblScenarioTypeValue
			// 
			this.lblScenarioTypeValue.AutoSize = true;
			this.lblScenarioTypeValue.BackColor = System.Drawing.Color.Transparent;
			this.lblScenarioTypeValue.Location = new System.Drawing.Point(256, 131);
			this.lblScenarioTypeValue.Name = "lblScenarioTypeValue";
			this.lblScenarioTypeValue.Size = new System.Drawing.Size(184, 13);
			this.lblScenarioTypeValue.TabIndex = 42;
			this.lblScenarioTypeValue.Text = "<Valeur du Type du Scénario>";
			// 
			// lblScenarioType
			// 
			this.lblScenarioType.AutoSize = true;
			this.lblScenarioType.BackColor = System.Drawing.Color.Transparent;
			this.lblScenarioType.Location = new System.Drawing.Point(16, 131);
			this.lblScenarioType.Name = "lblScenarioType";
			this.lblScenarioType.Size = new System.Drawing.Size(116, 13);
			this.lblScenarioType.TabIndex = 41;
			this.lblScenarioType.Text = "<Scenario Type :>";
			// 
			// lblScenarioIdValue
			// 
			this.lblScenarioIdValue.AutoSize = true;
			this.lblScenarioIdValue.BackColor = System.Drawing.Color.Transparent;
			this.lblScenarioIdValue.Location = new System.Drawing.Point(256, 106);
			this.lblScenarioIdValue.Name = "lblScenarioIdValue";
			this.lblScenarioIdValue.Size = new System.Drawing.Size(154, 13);
			this.lblScenarioIdValue.TabIndex = 40;
			this.lblScenarioIdValue.Text = "<Valeur de Scenario Id >";
			// 
			// lblScenarioId
			// 
			this.lblScenarioId.AutoSize = true;
			this.lblScenarioId.BackColor = System.Drawing.Color.Transparent;
			this.lblScenarioId.Location = new System.Drawing.Point(16, 106);
			this.lblScenarioId.Name = "lblScenarioId";
			this.lblScenarioId.Size = new System.Drawing.Size(100, 13);
			this.lblScenarioId.TabIndex = 39;
			this.lblScenarioId.Text = "<Scenario Id :>";
			// 
			// lblMasterViewIdValue
			// 
			this.lblMasterViewIdValue.AutoSize = true;
			this.lblMasterViewIdValue.BackColor = System.Drawing.Color.Transparent;
			this.lblMasterViewIdValue.Location = new System.Drawing.Point(256, 81);
			this.lblMasterViewIdValue.Name = "lblMasterViewIdValue";
			this.lblMasterViewIdValue.Size = new System.Drawing.Size(169, 13);
			this.lblMasterViewIdValue.TabIndex = 38;
			this.lblMasterViewIdValue.Text = "<Valeur de MasterView Id >";
			// 
			// lblMasterViewId
			// 
			this.lblMasterViewId.AutoSize = true;
			this.lblMasterViewId.BackColor = System.Drawing.Color.Transparent;
			this.lblMasterViewId.Location = new System.Drawing.Point(16, 81);
			this.lblMasterViewId.Name = "lblMasterViewId";
			this.lblMasterViewId.Size = new System.Drawing.Size(115, 13);
			this.lblMasterViewId.TabIndex = 37;
			this.lblMasterViewId.Text = "<MasterView Id :>";
			// 
			// lblScenarioJobIdValue
			// 
			this.lblScenarioJobIdValue.AutoSize = true;
			this.lblScenarioJobIdValue.BackColor = System.Drawing.Color.Transparent;
			this.lblScenarioJobIdValue.Location = new System.Drawing.Point(256, 57);
			this.lblScenarioJobIdValue.Name = "lblScenarioJobIdValue";
			this.lblScenarioJobIdValue.Size = new System.Drawing.Size(119, 13);
			this.lblScenarioJobIdValue.TabIndex = 36;
			this.lblScenarioJobIdValue.Text = "<Valeur de JobId >";
			// 
			// lblScenarioJobId
			// 
			this.lblScenarioJobId.AutoSize = true;
			this.lblScenarioJobId.BackColor = System.Drawing.Color.Transparent;
			this.lblScenarioJobId.Location = new System.Drawing.Point(16, 57);
			this.lblScenarioJobId.Name = "lblScenarioJobId";
			this.lblScenarioJobId.Size = new System.Drawing.Size(179, 13);
			this.lblScenarioJobId.TabIndex = 34;
			this.lblScenarioJobId.Text = "<Numéro unique de travail :>";
			// 
			// frmScenarioProperties
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.ClientSize = new System.Drawing.Size(594, 425);
			this.Controls.Add(this.uiTabProperties);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "frmScenarioProperties";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "<Scenario Properties>";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmScenarioProperties_KeyDown);
			this.Load += new System.EventHandler(this.frmScenarioProperties_Load);
			this.Controls.SetChildIndex(this.uiBackground, 0);
			this.Controls.SetChildIndex(this.uiTabProperties, 0);
			((System.ComponentModel.ISupportInitialize)(this.uiBackground)).EndInit();
			this.uiBackground.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiTabProperties)).EndInit();
			this.uiTabProperties.ResumeLayout(false);
			this.uiTabPageGeneral.ResumeLayout(false);
			this.uiTabPageGeneral.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiSeparator3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiSeparator2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiSeparator1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picScenario)).EndInit();
			this.uiTabPageExecution.ResumeLayout(false);
			this.gbxAutoRefresh.ResumeLayout(false);
			this.gbxHeaderTimeout.ResumeLayout(false);
			this.gbxTechnology.ResumeLayout(false);
			this.uiTabPageAdvanced.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbxAdvanced)).EndInit();
			this.gbxAdvanced.ResumeLayout(false);
			this.gbxAdvanced.PerformLayout();
			this.uiTabPageDebug.ResumeLayout(false);
			this.gbxDebug.ResumeLayout(false);
			this.gbxDebug.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region ScenarioProperties management
		/// <summary>
		/// Looks up a scenario property by name and either overwrites its value or appends a new
		/// one. propertyType is used only when the property has to be created.
		/// </summary>
		private void AddOrUdpateProperty(string propertyName, string propertyValue, Mitanor.MelnoRen.PaseoObjects.PaseoCustomType propertyType)
		{
			// The indexer returns null for a missing name. An existing property keeps its type;
			// only its value changes.
			Mitanor.MelnoRen.PaseoObjects.Property property = scenarioCommand.Scenario.Properties[propertyName];
			if (property != null)
			{
				property.Value = propertyValue;
			}
			else
			{
				property = new Mitanor.MelnoRen.PaseoObjects.Property(propertyName, propertyValue, propertyType);
				scenarioCommand.Scenario.Properties.Add(property);
			}
		}

		/// <summary>
		/// Puts the dialog in read-only mode. It walks every tab page in TabPages, so the debug tab
		/// is disabled too even while it is hidden. Nothing in this form re-enables the controls
		/// afterwards.
		/// </summary>
		public void DisableModification()
		{
			// Only direct children of each tab page are disabled; controls inside group boxes
			// follow their disabled parent. The buttons panel is not touched, so the dialog can
			// still be closed.
			foreach (Janus.Windows.UI.Tab.UITabPage tabPage in uiTabProperties.TabPages)
			{
				foreach (System.Windows.Forms.Control control in tabPage.Controls)
				{
					control.Enabled = false;
				}
			}
		}


		/// <summary>
		/// Replaces the designer placeholders with resource texts. It also seeds the value labels
		/// that depend on the file or header with the Undefined text, so any field
		/// LoadScenarioProperties cannot fill reads as Undefined rather than as a placeholder.
		/// </summary>
		protected override void InitializeText()
		{
			//
			// Construction des ressources pour le langage sélectionné.
			//
			this.uiTabProperties.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Office2003;
			// The title shows no scenario name until LoadScenarioProperties formats it again with
			// the real name.
			this.Text = string.Format(this.resMgr.GetRessource("ScenarioDesigner.Info.ScenarioProperties"), String.Empty);
			this.uiTabPageGeneral.Text = this.resMgr.GetRessource("ScenarioDesigner.Info.General");
			this.uiTabPageExecution.Text = this.resMgr.GetRessource("ScenarioDesigner.Info.Execution");
			this.uiTabPageAdvanced.Text = this.resMgr.GetRessource("Wrappers.Tabs.Advanced");
			this.lblScenarioName.Text = this.resMgr.GetRessource("ScenarioDesigner.Info.ScenarioName");
			// Bold version of the form's own font, built from its family name and size.
			this.lblScenarioName.Font = new System.Drawing.Font(this.Font.FontFamily.Name, this.Font.Size , FontStyle.Bold);
			// Only the two owner labels get " :" appended here; the other labels take their
			// resource text unchanged.
			this.lblOwnerName.Text = String.Format("{0} :", this.resMgr.GetRessource("ScenarioDesigner.Info.ScenarioOwner"));
			this.lblOwnerGroupName.Text = String.Format("{0} :", this.resMgr.GetRessource("ScenarioDesigner.Info.ScenarioOwnerGroup"));
			this.lblDescription.Text = this.resMgr.GetRessource("ScenarioDesigner.Info.Description");
			this.lblScenarioType.Text = this.resMgr.GetRessource("ScenarioDesigner.Info.ScenarioType");
			this.lblScenarioLocation.Text = this.resMgr.GetRessource("ScenarioDesigner.Info.ScenarioLocation");
			this.lblScenarioSize.Text = this.resMgr.GetRessource("ScenarioDesigner.Info.ScenarioSize");
			this.lblScenarioCreationDate.Text = this.resMgr.GetRessource("ScenarioDesigner.Info.ScenarioCreationDate");
			this.lblScenarioModificationDate.Text = this.resMgr.GetRessource("ScenarioDesigner.Info.ScenarioModificationDate");
			this.lblScenarioExecutionDate.Text = this.resMgr.GetRessource("ScenarioDesigner.Info.ScenarioExecutionDate");
			this.lblScenarioJobId.Text = this.resMgr.GetRessource("ScenarioDesigner.Info.ScenarioJobId");
			this.lblScenarioVersion.Text = this.resMgr.GetRessource("ScenarioDesigner.Info.Version");
			// The status, scenario id and master-view id labels are not seeded here.
			// LoadScenarioProperties sets them whenever a command exists.
			this.lblScenarioTypeValue.Text = this.resMgr.GetRessource("ScenarioDesigner.Error.Undefined");
			this.lblScenarioLocationValue.Text = this.resMgr.GetRessource("ScenarioDesigner.Error.Undefined");
			this.lblScenarioSizeValue.Text = this.resMgr.GetRessource("ScenarioDesigner.Error.Undefined");
			this.lblScenarioCreationDateValue.Text = this.resMgr.GetRessource("ScenarioDesigner.Error.Undefined");
			this.lblScenarioModificationDateValue.Text = this.resMgr.GetRessource("ScenarioDesigner.Error.Undefined");
			this.lblScenarioExecutionDateValue.Text = this.resMgr.GetRessource("ScenarioDesigner.Error.Undefined");
			this.lblScenarioJobIdValue.Text = this.resMgr.GetRessource("ScenarioDesigner.Error.Undefined");
			this.lblScenarioJobIdValue.Text = this.resMgr.GetRessource("ScenarioDesigner.Error.Undefined");
			// Both timeout boxes get the same delay and unit captions. Their group box titles are
			// what tell them apart.
			this.ptbAutoRefreshDelay.ValueLabel = this.resMgr.GetRessource("ScenarioDesigner.Info.Delay");
			this.ptbAutoRefreshDelay.UnitLabel = this.resMgr.GetRessource("ScenarioDesigner.Info.TimeUnit");
			this.ptbHeaderTimeout.ValueLabel = this.resMgr.GetRessource("ScenarioDesigner.Info.Delay");
			this.ptbHeaderTimeout.UnitLabel = this.resMgr.GetRessource("ScenarioDesigner.Info.TimeUnit");
			this.gbxTechnology.Text = this.resMgr.GetRessource("ScenarioDesigner.Info.Technology");
			this.gbxHeaderTimeout.Text = this.resMgr.GetRessource("ScenarioDesigner.Info.Header.Timeout");
			this.gbxAutoRefresh.Text = this.resMgr.GetRessource("Common.Info.AutoRefresh");
			// The Advanced group box shows no title; the tab text already names it.
			this.gbxAdvanced.Text = String.Empty;
			this.optTechnologyDotNet.Text = this.resMgr.GetRessource("ScenarioDesigner.Info.Technology.DotNet");
			this.optTechnologyJava.Text = this.resMgr.GetRessource("ScenarioDesigner.Info.Technology.Java");
			// optTechnology_CheckedChanged unboxes these Tags into Technology. A radio button's
			// Checked must not change before they are set, or the unboxing fails on a null Tag.
			this.optTechnologyDotNet.Tag = Mitanor.MelnoRen.PaseoObjects.Technology.DotNet;
			this.optTechnologyJava.Tag = Mitanor.MelnoRen.PaseoObjects.Technology.Java;

			// Name and header timeout start empty and zero until LoadScenarioProperties fills
			// them.
			this.txtScenarioName.Text = String.Empty;
			this.ptbHeaderTimeout.Value = 0;
		}

		/// <summary>
		/// Runs three checks in order and stops at the first failure. Each failure shows a message,
		/// switches to the tab holding the bad field and focuses it. True is returned only when the
		/// name is non-blank, has no forbidden characters, and the header timeout is not negative.
		/// </summary>
		private bool IsValidProperties()
		{
			// A name of only spaces counts as empty. The name is trimmed again when it is saved.
			if (txtScenarioName.Text.Trim() == String.Empty)
			{
				MessageBox.Show(this.resMgr.GetRessource("ScenarioDesigner.Warning.MissingScenarioName"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.uiTabProperties.SelectedTab = this.uiTabPageGeneral;
				this.txtScenarioName.Select();
				return false;
			}

			// The bracketed pattern in the message is only display text. The check itself uses
			// ExpressionValidation.Name.
			if (RegExpTools.HasForbiddenCharacters(ExpressionValidation.Name, this.txtScenarioName.Text))
			{	
				MessageBox.Show(String.Format(resMgr.GetRessource("Common.Messages.HasForbiddenCharacters"),
					"[<>\\?!,;|'\"&%:{}~\\[\\]@\\.\\/()\\+\\-\\*]"), Application.ProductName, 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.uiTabProperties.SelectedTab = this.uiTabPageGeneral;
				this.txtScenarioName.Select();
				return false;
			}

			// Vérification du délai du Timeout
			if (Convert.ToInt32(this.ptbHeaderTimeout.Value) < 0)
			{
				MessageBox.Show(this.resMgr.GetRessource("ScenarioDesigner.Warning.InvalidTimeout"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// The header timeout box sits on the Execution tab, so that tab is brought forward
				// before the box is focused.
				this.uiTabProperties.SelectedTab = this.uiTabPageExecution;
				this.ptbHeaderTimeout.Select();
				return false;
			}

			// A header timeout of zero passes. The auto-refresh delay is not checked here; its box
			// has Minimum 1.
			return true;
		}

		/// <summary>
		/// Called from the Load handler after the texts are set. It copies values from the
		/// scenario, the command header and the parent view into the controls, and shows or hides
		/// the owner rows.
		/// </summary>
		private void LoadScenarioProperties()
		{
			// A null command leaves every field at its InitializeText default.
			if (null == scenarioCommand) return;
			// The title is formatted again, this time with the scenario name in place of the empty
			// string used by InitializeText.
			this.Text = string.Format(resMgr.GetRessource("ScenarioDesigner.Info.ScenarioProperties"), scenarioCommand.Scenario.Name);
			this.txtScenarioName.Text = scenarioCommand.Scenario.Name;

			float lFileSize;
			// With no save path, location, size and dates keep the "Undefined" text set in
			// InitializeText.
			if(scenarioSavePath != null)
			{
				// Creating the FileInfo does not touch the disk; only the Length and time reads
				// below need the file.
				System.IO.FileInfo fi = new System.IO.FileInfo(scenarioSavePath);
				lblScenarioLocationValue.Text = scenarioSavePath;
				// FileInfo.Length needs the file to exist at this path. Example: 1536 bytes gives
				// 1.5, shown as "1.5" plus the kilobytes text through PROPERTY_FORMAT.
				lFileSize = fi.Length / (float)1024;
				lblScenarioSizeValue.Text = String.Format(PROPERTY_FORMAT, Math.Round(lFileSize, 2), this.resMgr.GetRessource("Common.Info.Kilobytes")); 

				// Both times use DateTime's default ToString, so they appear in the current
				// culture's general date and time format.
				lblScenarioCreationDateValue.Text = fi.CreationTime.ToString();
				lblScenarioModificationDateValue.Text = fi.LastWriteTime.ToString();
			}

			// The execution date is read as the raw string of the "Date Traitement" property. It
			// is shown only when that property exists.
			Mitanor.MelnoRen.PaseoObjects.Property lProperty = scenarioCommand.Scenario.Properties["Date Traitement"];
			if(lProperty != null)
			{
				lblScenarioExecutionDateValue.Text = lProperty.Value;
			}

			// The unit is shown as the enum member name from DelayUnit.ToString().
			// SaveScenarioProperties parses that name back with Enum.Parse, so the round trip
			// returns the same member.
			if(scenarioCommand.Scenario.LifeTime != null)
			{
				this.ptbHeaderTimeout.Value = (int)scenarioCommand.Scenario.LifeTime.DelayValue;
				this.ptbHeaderTimeout.Unit = scenarioCommand.Scenario.LifeTime.DelayUnit.ToString();
			}
			else
			{
				this.ptbHeaderTimeout.Value = 0;
				this.ptbHeaderTimeout.Unit = TimeUnit.Minutes.ToString();
			}

			// Setting Checked fires optTechnology_CheckedChanged, which updates
			// scenarioTechnology. Any value other than Java falls back to DotNet.
			switch(scenarioCommand.Scenario.Technology)
			{
				case Mitanor.MelnoRen.PaseoObjects.Technology.DotNet:
					this.optTechnologyDotNet.Checked = true;
					break;
				case Mitanor.MelnoRen.PaseoObjects.Technology.Java:
					this.optTechnologyJava.Checked = true;
					break;
				default :
					this.optTechnologyDotNet.Checked = true;
					break;
			}

			// Uses the same value and unit-name round trip as the header lifetime, but with no
			// null branch.
			this.ptbAutoRefreshDelay.Value = (int)scenarioCommand.Scenario.AutoRefresh.DelayValue;
			this.ptbAutoRefreshDelay.Unit = scenarioCommand.Scenario.AutoRefresh.DelayUnit.ToString();

			this.txtDescription.Text = scenarioCommand.Scenario.Description;

			// A missing Version property shows "1.0", the same text the designer puts in the box.
			Mitanor.MelnoRen.PaseoObjects.Property lScenarioVersion = scenarioCommand.Scenario.Properties["Version"];
			if(lScenarioVersion != null)
			{
				this.txtScenarioVersion.Text = lScenarioVersion.Value;
			}
			else
			{
				this.txtScenarioVersion.Text = "1.0";
			}

			// These four labels fill the debug tab. The job id and task type come from the command
			// header, and the master-view and instance ids come through the parent view.
			this.lblScenarioJobIdValue.Text = scenarioCommand.Header.JobID.ToString();
			this.lblMasterViewIdValue.Text = ((frmScenarioDesignView)this.parentScenarioSheet).MasterView.ID.ToString();
			this.lblScenarioIdValue.Text = ((frmScenarioDesignView)this.parentScenarioSheet).ScenarioCommand.Scenario.GetInstanceID().ToString();
			// An Undefined task type leaves the "Undefined" text from InitializeText in place.
			if(scenarioCommand.Header.TaskType != Mitanor.MelnoRen.PaseoObjects.PaseoTaskType.None)
			{
				this.lblScenarioTypeValue.Text = scenarioCommand.Header.TaskType.ToString();
			}
			this.lblScenarioStatusValue.Text = ((frmScenarioDesignView)this.parentScenarioSheet).ScenarioCommand.Scenario.Status.ToString();

			// The RegistryManager is disposed by the using block as soon as the product edition
			// has been read.
			using (RegistryManager regMgr = new RegistryManager())
			{
				// The owner and owner-group rows are hidden in the desktop edition, whatever
				// OwnerName and OwnerGroupName were set to.
				lblOwnerGroupName.Visible = lblOwnerGroupNameValue.Visible = lblOwnerName.Visible = lblOwnerNameValue.Visible = (regMgr.ProductEdition != PaseoEditions.DesktopEdition);
			} 
		}

		/// <summary>
		/// Called only from Accept, after IsValidProperties has passed. It writes each edited field
		/// back onto the scenario. The name is trimmed here, so "  Test  " is saved as "Test".
		/// </summary>
		private void SaveScenarioProperties()
		{
			((frmScenarioDesignView)this.parentScenarioSheet).ScenarioCommand.Scenario.Name = this.txtScenarioName.Text.Trim();
			NumericConvertor lNumericConvertor = new NumericConvertor();
			// If the unit cannot be parsed, the header lifetime is saved in Seconds. The
			// auto-refresh delay below falls back to Minutes instead.
			TimeUnit lTimeUnit = TimeUnit.Seconds;
			try
			{
				// Enum.Parse matches member names case-sensitively and throws on an unknown name.
				// In that case the exception message goes to the console and the Seconds default
				// is kept. The designer's initial unit text is in quotes; LoadScenarioProperties
				// replaces it with a plain member name.
				lTimeUnit = (TimeUnit) Enum.Parse(typeof(TimeUnit), this.ptbHeaderTimeout.Unit);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}

			// LifeTime is always replaced by a new Delay. A scenario loaded with no LifeTime
			// therefore comes back with a zero-value Delay in the parsed unit instead of null.
			scenarioCommand.Scenario.LifeTime = new Delay(Convert.ToInt32(this.ptbHeaderTimeout.Value), lTimeUnit);
			// The field is taken rather than the radio buttons, because the CheckedChanged handler
			// keeps it current.
			scenarioCommand.Scenario.Technology = scenarioTechnology;
			
			TimeUnit tu = TimeUnit.Minutes;
			try
			{
				tu = (TimeUnit) Enum.Parse(typeof(TimeUnit), this.ptbAutoRefreshDelay.Unit);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}

			// The auto-refresh box's Minimum of 1 keeps this delay at 1 or more, as the validation
			// does not check it.
			scenarioCommand.Scenario.AutoRefresh = new Delay(Convert.ToInt32(this.ptbAutoRefreshDelay.Value), tu);
			scenarioCommand.Scenario.Description = this.txtDescription.Text;
			// Version is always written back. A scenario that had none gets the "1.0" shown at
			// load.
			PublicProperties.UpdateProperty(scenarioCommand.Scenario.Properties, "Version", this.txtScenarioVersion.Text, PaseoCustomType.Text, false);
			// The parent is marked modified on every accepted save, even when no value changed.
			parentScenarioSheet.IsModified = true;
		}

		/// <summary>
		/// Shows a folder browser as a modal dialog and returns the chosen path when the user
		/// confirms with OK.
		/// </summary>
		private string SelectDirectory()
		{
			 FolderBrowserDialog fbd = new FolderBrowserDialog();
			 DialogResult result = fbd.ShowDialog();
			if( result == DialogResult.OK )
			{
				return fbd.SelectedPath;
			}

			// Null means the folder dialog was cancelled or closed without OK.
			return null;
		}
		#endregion

		#region Overriden methods
		/// <summary>
		/// Saving runs before base.Accept, so the scenario and the parent's modified flag are
		/// updated before the base dialog handling runs.
		/// </summary>
		public override void Accept()
		{
			// If validation fails the dialog stays open and nothing is written to the scenario.
			if(IsValidProperties())
			{
				SaveScenarioProperties();
				base.Accept();
			}
		}
		#endregion

		#region Clean up
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on explicit disposal, not when called from a
			// finalizer; the base class then releases its own resources.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Event handlers
		/// <summary>
		/// Wired only to the scenario name box in InitializeComponent. The type check keeps the
		/// cast from throwing if another sender is ever attached.
		/// </summary>
		private void editBox_Enter(object sender, EventArgs e)
		{
			// Selecting all text on entry makes typing replace the whole name.
			if (sender is Janus.Windows.GridEX.EditControls.EditBox)
			{
				Janus.Windows.GridEX.EditControls.EditBox editBox = (Janus.Windows.GridEX.EditControls.EditBox)sender;
				editBox.SelectAll();
			}
		}
		#endregion

		private void frmScenarioProperties_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Ctrl+Shift+D toggles the debug tab. `==` binds tighter than `&`, so this reads as
			// Shift & (KeyCode == D). KeyPreview lets the form see the key even when a child
			// control has focus.
			if (e.Control && e.Shift & e.KeyCode == System.Windows.Forms.Keys.D)
			{
				// Each press flips the current visibility, so pressing the keys twice returns the
				// tab to its previous state.
				this.uiTabPageDebug.TabVisible = !this.uiTabPageDebug.TabVisible;
			}
		}

		/// <summary>
		/// Load runs once, just before the form is first shown. Texts are set first, then the
		/// scenario values, then focus.
		/// </summary>
		private void frmScenarioProperties_Load(object sender, System.EventArgs e)
		{
			base.InitializeText();
			// Loading runs after the text setup so the scenario's values replace the localized
			// placeholders.
			LoadScenarioProperties();
			// The dialog opens with the name box focused.
			this.ActiveControl = this.txtScenarioName;
		}

		/// <summary>
		/// CheckedChanged fires on both buttons, for the one being unchecked as well as the one
		/// being checked. Only the checked one updates the field. Example: choosing Java fires for
		/// DotNet (now unchecked, ignored) and for Java (checked, field set to Technology.Java).
		/// </summary>
		private void optTechnology_CheckedChanged(object sender, System.EventArgs e)
		{
			if (sender is Janus.Windows.EditControls.UIRadioButton)
			{
				Janus.Windows.EditControls.UIRadioButton optButton = (Janus.Windows.EditControls.UIRadioButton)sender;
				if (optButton.Checked)
				{
					// This field, not the radio buttons, is what SaveScenarioProperties writes
					// back as the scenario's technology.
					this.scenarioTechnology = (Mitanor.MelnoRen.PaseoObjects.Technology)optButton.Tag;
				}
			}
		}
	}
}
