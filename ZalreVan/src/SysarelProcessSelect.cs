/*
 * Lets the user pick services to monitor by moving them between an available list and a selected
 * list. The constructor loads the saved selection from a ParamManager. Initialize then fetches the
 * services from ServiceController.GetServices, gives each one an icon taken from the program in
 * its registry ImagePath, and records that icon's index by service name. PopulateServices splits
 * the services between the two list views by whether the saved selection holds their name. The add
 * and remove handlers move items, update the selection and hand it back to the ParamManager, and
 * Accept writes it to disk.
 */
using System;
using System.ServiceProcess;
using ServiceController = Mitanor.Stubs.ServiceManager.ServiceController;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.Text.RegularExpressions;

using Mitanor.MelnoRen;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.RegistryOps;
using Mitanor.Controls.CommonForms;


namespace ZalreVan
{
	/// <summary>
	/// Sélection des services à surveiller.
	/// </summary>
	public class SysarelProcessSelect : frmSmoothBase
	{

		#region variables 

		/// <summary>
		/// Service name mapped to the text shown for it. It starts as the saved selection, changes
		/// with each add or remove, and is passed back to PM whole.
		/// </summary>
		private SortedList	selectedServices;
		/// <summary>
		/// Service name mapped to its ServiceController. Being a SortedList, PopulateServices walks
		/// it in key order, so both views are filled in service-name order.
		/// </summary>
		private SortedList	services;
		/// <summary>
		/// Holds the parameter document. It is read once in the constructor, updated by the add and
		/// remove handlers, and saved only in Accept.
		/// </summary>
		private Mitanor.MelnoRen.XML.ParamManager PM;
		/// <summary>
		/// Service name mapped to a boxed int image index in ilServicesIcons. It is filled in the
		/// same loop as services, so every key of services has an entry.
		/// </summary>
		private Hashtable	indexCollection;

		/// <summary>
		/// Owns the two image lists and the panel manager created with it in InitializeComponent,
		/// and is released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList ilServicesIcons;
        private System.Windows.Forms.ImageList ilGUI;
        private System.Windows.Forms.Button BtnAdd;
        private System.Windows.Forms.Button BtnRemove;
        private System.Windows.Forms.ListView lvServices;
        private System.Windows.Forms.ColumnHeader chServiceName;
        private System.Windows.Forms.ColumnHeader chDescription;
        private Janus.Windows.UI.Dock.UIPanelManager uiPanelMgr;
        private Janus.Windows.UI.Dock.UIPanel uiPanelServices;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelServicesContainer;
        private Janus.Windows.UI.Dock.UIPanel uiPanelSelectedServices;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelSelectedServicesContainer;
        private Janus.Windows.UI.Dock.UIPanel uiPanelCommands;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanelCommandsContainer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListView lvSelectedServices;
        private System.Windows.Forms.ColumnHeader chSelectedServiceName;
        private System.Windows.Forms.ColumnHeader chSelectedDescription;
		#endregion

		#region constructor - destructor

		public SysarelProcessSelect()
		{
			
			// This must run first: InitializeText writes into the column headers and panels it
			// creates, and Initialize adds images to ilServicesIcons.
			InitializeComponent();
			
			// The selection must be loaded before PopulateServices, and Initialize must fill
			// services and indexCollection first, since PopulateServices reads all three.
			PM				= new Mitanor.MelnoRen.XML.ParamManager();
			// Its keys are compared with ServiceName values and its values are shown as item text,
			// matching what BtnAdd_Click writes into it.
			selectedServices	= PM.GetSelectedServices();
			
			InitializeText();
			
			Initialize();									// initialise le composant
			PopulateServices();								// Renseigne les champs correspondant aux services
		}

		#endregion

        /// <summary>
        /// Replaces the designer placeholder texts with strings from resMgr. The commands caption
        /// reuses a menu label, so its '&amp;' access-key marker is removed.
        /// </summary>
        protected override void InitializeText()
        {
        	this.Text = resMgr.GetRessource("ProcessController.Text.FormServicesTitle");

            chDescription.Text = resMgr.GetRessource("ProcessController.Text.ServiceDescription");
            chSelectedDescription.Text = resMgr.GetRessource("ProcessController.Text.ServiceDescription");

            chSelectedServiceName.Text = resMgr.GetRessource("ProcessController.Menus.ServiceName");
            chServiceName.Text = resMgr.GetRessource("ProcessController.Menus.ServiceName");
            
            this.uiPanelCommands.Text = resMgr.GetRessource("ScenarioDesigner.Menus.ExecutionCommands").Replace("&", String.Empty);
            this.uiPanelServices.Text = resMgr.GetRessource("ServicesController.Text.ServiceAvailable");
            this.uiPanelSelectedServices.Text = resMgr.GetRessource("ServicesController.Text.ServiceSelected");
        }

		#region initialize

		/// <summary>
		/// Obtient les icônes des services actuellement disponibles
		/// </summary>
		private void Initialize()
		{
			services		= new SortedList();
			
			// Variables utilisées pour obtenir l'icône des programmes
			RegistryManager RM		= new RegistryManager();
			ExtractSystemIcon iconExtractor;
			string regKey			= "SYSTEM\\CurrentControlSet\\Services";
			string regPath;
			string strPath;
			// Takes a drive-letter path ending in a three-letter extension, with optional quotes,
			// and drops any arguments. For example "C:\Windows\system32\svchost.exe -k netsvcs"
			// gives the path "C:\Windows\system32\svchost.exe". A path holding characters outside
			// letters, digits, spaces and backslashes before the dot does not match and gets the
			// default icon.
			string strIconExpression	= "(\")?(?<path>(\\w{1,1}:[\\w\\s\\\\]+)\\.\\w{3,3})(\")?";
			Regex pathRegex;
			Match pathMatch;
			
			iconExtractor				= new ExtractSystemIcon();
			ServiceController[] SC	= ServiceController.GetServices();
			indexCollection			= new Hashtable();
			
			foreach(ServiceController sci in SC)
			{
				services[sci.ServiceName]		= sci;
				// The fallback is the first icon of this executable, used when no program path can
				// be read or its icon cannot be extracted.
				Image defaultProgIcon 			= iconExtractor.GetFirstSystemIcon(Assembly.GetExecutingAssembly().Location);
									
				regPath						= String.Format("{0}\\{1}",regKey,sci.ServiceName);
				
				// For a service named X this reads the ImagePath value under
				// HKLM\SYSTEM\CurrentControlSet\Services\X.
				strPath						= Convert.ToString(RM.GetHKLMValue(regPath, "ImagePath"));
				pathRegex							= new Regex(strIconExpression);;
				pathMatch						= pathRegex.Match(strPath);
				
				if ( pathMatch.Success)
				{
					// The "path" group holds the program path without its quotes or arguments.
					Image specificProgIcon		= iconExtractor.GetFirstSystemIcon(pathMatch.Groups["path"].ToString());
			
					if ( specificProgIcon != null)
					{
						// The image is added with the service name as its key, and it is also
						// found later by the positional index stored just below.
						ilServicesIcons.Images.Add(sci.ServiceName, specificProgIcon);
					}
					else
					{
						ilServicesIcons.Images.Add(sci.ServiceName, defaultProgIcon);
					}
				}
				else
				{
					ilServicesIcons.Images.Add(sci.ServiceName, defaultProgIcon);
				}
				
				// Each service adds exactly one image, so Count-1 is that service's index, and
				// PopulateServices reads it back with an (int) cast. Hashtable.Add throws if the
				// same service name comes twice.
				indexCollection.Add(sci.ServiceName, ilServicesIcons.Images.Count-1);
			}

			// The designer already links lvServices. For lvSelectedServices, this also sets the
			// LargeImageList, which the designer left unset.
			lvServices.SmallImageList		= ilServicesIcons;
			lvServices.LargeImageList		= ilServicesIcons;
		
			lvSelectedServices.SmallImageList		= ilServicesIcons;
			lvSelectedServices.LargeImageList		= ilServicesIcons;

		}
		
		/// <summary>
		/// Chargement des services dans la liste selon leur état
		/// </summary>
		public void PopulateServices()
		{
			// With no services found, both lists stay empty.
			if ( services.Count > 0 )
			{
				// Reused for the Description value of every service in the loop below.
				RegistryManager RM		= new RegistryManager();
				
				foreach(string serviceName in services.Keys)
				{
					if ( selectedServices.ContainsKey(serviceName) )
					{
						// Selected entries show the text stored in the parameter file, not the
						// current DisplayName. Stored services that are no longer installed never
						// appear, because the loop runs over installed services only.
						ListViewItem sli		= new ListViewItem(selectedServices[serviceName].ToString(), (int)indexCollection[serviceName]);
						sli.Tag					= serviceName;
						
						// Descriptions are optional. A service without one gets no second subitem,
						// and the column stays blank.
						object descReg			= RM.GetHKLMValue(@"SYSTEM\CurrentControlSet\Services\"+serviceName, "Description");
						
						if ( descReg != null )
							sli.SubItems.Add(descReg.ToString());
						
						lvSelectedServices.Items.Add(sli);
					}
					else
					{
						// Available entries show the live DisplayName, while selected ones show
						// the stored text.
						ServiceController sc	= ((ServiceController)services[serviceName]);
						
						ListViewItem li			= new ListViewItem(sc.DisplayName, (int)indexCollection[serviceName]);
						li.Tag					= serviceName;
						
						object descReg			= RM.GetHKLMValue(@"SYSTEM\CurrentControlSet\Services\"+serviceName, "Description");
						
						if ( descReg != null )
							li.SubItems.Add(descReg.ToString());

						lvServices.Items.Add(li);
					}
				}
			}
		}
		
		#endregion

		#region raw editions methods

		/// <summary>
		/// Moves every selected item in the available list to the selected list and records it in
		/// selectedServices under its service name.
		/// </summary>
		private void BtnAdd_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem li in lvServices.SelectedItems)
			{
				// Keyed by service name (the Tag) with the shown text as value, which is the text
				// PopulateServices shows for selected entries.
				selectedServices[li.Tag.ToString()]	= li.Text;
				
				// A ListViewItem can belong to only one ListView, so a clone goes to the other
				// list and the original is then removed.
				lvSelectedServices.Items.Add((ListViewItem)li.Clone());
				lvServices.Items.Remove(li);
				
			}
			
			// This updates the parameters in memory only; they are written to disk in Accept.
			PM.SetSelectedServices(selectedServices);
			// Uses the order last set by lvSelectedServices_ColumnClick, so newly added items take
			// their place in that order.
			lvSelectedServices.Sort();
			
		}

		/// <summary>
		/// Removes each selected service from the selection and moves its item back to the
		/// available list. The moved item keeps its current text, which can be the stored text
		/// rather than the DisplayName, until the form is reopened.
		/// </summary>
		private void BtnRemove_Click(object sender, System.EventArgs e)
		{
			
			foreach (ListViewItem li in lvSelectedServices.SelectedItems)
			{
				if ( selectedServices.ContainsKey(li.Tag.ToString()))
					selectedServices.Remove(li.Tag.ToString());
				
				// Same move as in BtnAdd_Click, in the other direction. The clone keeps the Tag
				// and the icon index, which is valid in both lists because they share
				// ilServicesIcons.
				lvServices.Items.Add((ListViewItem)li.Clone());
				lvSelectedServices.Items.Remove(li);
				
			}
			
			// As in BtnAdd_Click, this updates the parameters in memory only.
			PM.SetSelectedServices(selectedServices);
			// Uses the order last set by lvServices_ColumnClick.
			lvServices.Sort();
		}

		#endregion

		#region other methods

		/// <summary>
		/// Disposes and closes the form without calling SaveDocument, so the changes held by PM are
		/// not written to disk.
		/// </summary>
		private void BtnValider_Click(object sender, System.EventArgs e)
		{
			Dispose();
			Close();
		}

        /// <summary>
        /// Persists the selection that the add and remove handlers handed to PM.
        /// </summary>
        public override void Accept()
        {
            // The document is saved before the base handling, so the choices are on disk when the
            // dialog closes as accepted.
            PM.SaveDocument();
            base.Accept();
        }
		#endregion

		private void lvServices_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-click reuses the button handler, so it moves every selected item, not only
			// the one under the cursor.
			BtnAdd_Click(this, e);
		}

		private void lvSelectedServices_DoubleClick(object sender, System.EventArgs e)
		{
			// Same as lvServices_DoubleClick, in the other direction.
			BtnRemove_Click(this, e);
		}

		private void lvServices_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// The clicked column is ignored. ListView.Sorting compares item text only, so both
			// columns toggle the sort by name.
			if (lvServices.Sorting == System.Windows.Forms.SortOrder.Ascending)
			{
				lvServices.Sorting = System.Windows.Forms.SortOrder.Descending;
			}
			else
			{
				lvServices.Sorting = System.Windows.Forms.SortOrder.Ascending;
			}
			lvServices.Sort();
		}

		/// <summary>
		/// Works the same way as lvServices_ColumnClick, but each list keeps its own order.
		/// Starting from no sorting, the first click gives Ascending, the second Descending, and
		/// the third Ascending again.
		/// </summary>
		private void lvSelectedServices_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			if (lvSelectedServices.Sorting == System.Windows.Forms.SortOrder.Ascending)
			{
				lvSelectedServices.Sorting = System.Windows.Forms.SortOrder.Descending;
			}
			else
			{
				lvSelectedServices.Sorting = System.Windows.Forms.SortOrder.Ascending;
			}
			lvSelectedServices.Sort();
		}
			

		/// <summary>
		/// Libérer les ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing, components releases the image lists and the panel manager it owns.
			// The base call runs in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region code généré par le Concepteur Windows Form
		/// <summary>
		/// Builds three docked panels: available services on the left, selected services on the
		/// right, and the Add and Remove buttons between them. The bracketed texts are placeholders
		/// that InitializeText replaces. Service icons are 32 by 32 pixels.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SysarelProcessSelect));
			this.ilServicesIcons = new System.Windows.Forms.ImageList(this.components);
			this.ilGUI = new System.Windows.Forms.ImageList(this.components);
			this.BtnAdd = new System.Windows.Forms.Button();
			this.BtnRemove = new System.Windows.Forms.Button();
			this.lvServices = new System.Windows.Forms.ListView();
			this.chServiceName = new System.Windows.Forms.ColumnHeader();
			this.chDescription = new System.Windows.Forms.ColumnHeader();
			this.uiPanelMgr = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
			this.uiPanelServices = new Janus.Windows.UI.Dock.UIPanel();
			this.uiPanelServicesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.uiPanelSelectedServices = new Janus.Windows.UI.Dock.UIPanel();
			this.uiPanelSelectedServicesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.lvSelectedServices = new System.Windows.Forms.ListView();
			this.chSelectedServiceName = new System.Windows.Forms.ColumnHeader();
			this.chSelectedDescription = new System.Windows.Forms.ColumnHeader();
			this.uiPanelCommands = new Janus.Windows.UI.Dock.UIPanel();
			this.uiPanelCommandsContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.uiBackground)).BeginInit();
			this.uiBackground.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelMgr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelServices)).BeginInit();
			this.uiPanelServices.SuspendLayout();
			this.uiPanelServicesContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelSelectedServices)).BeginInit();
			this.uiPanelSelectedServices.SuspendLayout();
			this.uiPanelSelectedServicesContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelCommands)).BeginInit();
			this.uiPanelCommands.SuspendLayout();
			this.uiPanelCommandsContainer.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiBackground
			// 
			this.uiBackground.Controls.Add(this.uiPanelCommands);
			this.uiBackground.Controls.Add(this.uiPanelSelectedServices);
			this.uiBackground.Controls.Add(this.uiPanelServices);
			this.uiBackground.Size = new System.Drawing.Size(913, 469);
			this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelServices, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelSelectedServices, 0);
			this.uiBackground.Controls.SetChildIndex(this.uiPanelCommands, 0);
			// 
			// uiButtonsPanel
			// 
			this.uiButtonsPanel.Location = new System.Drawing.Point(0, 430);
			this.uiButtonsPanel.Size = new System.Drawing.Size(913, 39);
			// 
			// ilServicesIcons
			// 
			this.ilServicesIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.ilServicesIcons.ImageSize = new System.Drawing.Size(32, 32);
			this.ilServicesIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ilGUI
			// 
			this.ilGUI.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilGUI.ImageStream")));
			this.ilGUI.TransparentColor = System.Drawing.Color.Transparent;
			this.ilGUI.Images.SetKeyName(0, "Right");
			this.ilGUI.Images.SetKeyName(1, "Left");
			this.ilGUI.Images.SetKeyName(2, "Valid");
			this.ilGUI.Images.SetKeyName(3, "Cancel");
			// 
			// BtnAdd
			// 
			this.BtnAdd.Dock = System.Windows.Forms.DockStyle.Top;
			this.BtnAdd.ImageIndex = 0;
			this.BtnAdd.ImageList = this.ilGUI;
			this.BtnAdd.Location = new System.Drawing.Point(0, 0);
			this.BtnAdd.Name = "BtnAdd";
			this.BtnAdd.Size = new System.Drawing.Size(57, 30);
			this.BtnAdd.TabIndex = 20;
			this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
			// 
			// BtnRemove
			// 
			this.BtnRemove.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.BtnRemove.ImageIndex = 1;
			this.BtnRemove.ImageList = this.ilGUI;
			this.BtnRemove.Location = new System.Drawing.Point(0, 37);
			this.BtnRemove.Name = "BtnRemove";
			this.BtnRemove.Size = new System.Drawing.Size(57, 30);
			this.BtnRemove.TabIndex = 21;
			this.BtnRemove.Click += new System.EventHandler(this.BtnRemove_Click);
			// 
			// lvServices
			// 
			this.lvServices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chServiceName,
            this.chDescription});
			this.lvServices.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvServices.LargeImageList = this.ilServicesIcons;
			this.lvServices.Location = new System.Drawing.Point(0, 0);
			this.lvServices.Name = "lvServices";
			this.lvServices.Size = new System.Drawing.Size(339, 400);
			this.lvServices.SmallImageList = this.ilServicesIcons;
			this.lvServices.TabIndex = 0;
			this.lvServices.UseCompatibleStateImageBehavior = false;
			this.lvServices.View = System.Windows.Forms.View.Details;
			this.lvServices.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvServices_ColumnClick);
			this.lvServices.DoubleClick += new System.EventHandler(this.lvServices_DoubleClick);
			// 
			// chServiceName
			// 
			this.chServiceName.Text = "<Nom Service>";
			this.chServiceName.Width = 120;
			// 
			// chDescription
			// 
			this.chDescription.Text = "<Description>";
			this.chDescription.Width = 215;
			// 
			// uiPanelMgr
			// 
			this.uiPanelMgr.BackColorGradientAutoHideStrip = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(245)))), ((int)(((byte)(243)))));
			this.uiPanelMgr.ContainerControl = this.uiBackground;
			this.uiPanelServices.Id = new System.Guid("0b646c08-ee62-4b49-8491-d2dc4d28c61d");
			this.uiPanelMgr.Panels.Add(this.uiPanelServices);
			this.uiPanelSelectedServices.Id = new System.Guid("63d48fdd-0eb3-48a8-9851-d9cb3cbf7168");
			this.uiPanelMgr.Panels.Add(this.uiPanelSelectedServices);
			this.uiPanelCommands.Id = new System.Guid("29569c66-4165-4967-ab5e-a2fed473fa62");
			this.uiPanelMgr.Panels.Add(this.uiPanelCommands);
			this.uiPanelMgr.BeginPanelInfo();
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("0b646c08-ee62-4b49-8491-d2dc4d28c61d"), Janus.Windows.UI.Dock.PanelDockStyle.Left, new System.Drawing.Size(345, 424), true);
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("63d48fdd-0eb3-48a8-9851-d9cb3cbf7168"), Janus.Windows.UI.Dock.PanelDockStyle.Right, new System.Drawing.Size(402, 424), true);
			this.uiPanelMgr.AddDockPanelInfo(new System.Guid("29569c66-4165-4967-ab5e-a2fed473fa62"), Janus.Windows.UI.Dock.PanelDockStyle.Fill, new System.Drawing.Size(160, 424), true);
			this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("0b646c08-ee62-4b49-8491-d2dc4d28c61d"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("63d48fdd-0eb3-48a8-9851-d9cb3cbf7168"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("29569c66-4165-4967-ab5e-a2fed473fa62"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelMgr.EndPanelInfo();
			// 
			// uiPanelServices
			// 
			this.uiPanelServices.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelServices.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelServices.AllowResize = Janus.Windows.UI.InheritableBoolean.True;
			this.uiPanelServices.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelServices.CaptionDoubleClickAction = Janus.Windows.UI.Dock.CaptionDoubleClickAction.CollapsePanel;
			this.uiPanelServices.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
			this.uiPanelServices.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelServices.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uiPanelServices.InnerContainer = this.uiPanelServicesContainer;
			this.uiPanelServices.Location = new System.Drawing.Point(3, 3);
			this.uiPanelServices.MaximumSize = new System.Drawing.Size(365, 430);
			this.uiPanelServices.MinimumSize = new System.Drawing.Size(180, 430);
			this.uiPanelServices.Name = "uiPanelServices";
			this.uiPanelServices.Size = new System.Drawing.Size(345, 424);
			this.uiPanelServices.TabIndex = 4;
			this.uiPanelServices.Text = "<Services disponibles>";
			this.uiPanelServices.TextAlignment = Janus.Windows.UI.Dock.PanelTextAlignment.Center;
			// 
			// uiPanelServicesContainer
			// 
			this.uiPanelServicesContainer.Controls.Add(this.lvServices);
			this.uiPanelServicesContainer.Location = new System.Drawing.Point(1, 23);
			this.uiPanelServicesContainer.Name = "uiPanelServicesContainer";
			this.uiPanelServicesContainer.Size = new System.Drawing.Size(339, 400);
			this.uiPanelServicesContainer.TabIndex = 0;
			// 
			// uiPanelSelectedServices
			// 
			this.uiPanelSelectedServices.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelSelectedServices.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelSelectedServices.AllowResize = Janus.Windows.UI.InheritableBoolean.True;
			this.uiPanelSelectedServices.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelSelectedServices.CaptionDoubleClickAction = Janus.Windows.UI.Dock.CaptionDoubleClickAction.CollapsePanel;
			this.uiPanelSelectedServices.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelSelectedServices.InnerContainer = this.uiPanelSelectedServicesContainer;
			this.uiPanelSelectedServices.Location = new System.Drawing.Point(508, 3);
			this.uiPanelSelectedServices.MaximumSize = new System.Drawing.Size(365, 430);
			this.uiPanelSelectedServices.MinimumSize = new System.Drawing.Size(180, 430);
			this.uiPanelSelectedServices.Name = "uiPanelSelectedServices";
			this.uiPanelSelectedServices.Size = new System.Drawing.Size(402, 424);
			this.uiPanelSelectedServices.TabIndex = 4;
			this.uiPanelSelectedServices.Text = "<Services sélectionnés>";
			this.uiPanelSelectedServices.TextAlignment = Janus.Windows.UI.Dock.PanelTextAlignment.Center;
			// 
			// uiPanelSelectedServicesContainer
			// 
			this.uiPanelSelectedServicesContainer.Controls.Add(this.lvSelectedServices);
			this.uiPanelSelectedServicesContainer.Location = new System.Drawing.Point(5, 23);
			this.uiPanelSelectedServicesContainer.Name = "uiPanelSelectedServicesContainer";
			this.uiPanelSelectedServicesContainer.Size = new System.Drawing.Size(396, 400);
			this.uiPanelSelectedServicesContainer.TabIndex = 0;
			// 
			// lvSelectedServices
			// 
			this.lvSelectedServices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chSelectedServiceName,
            this.chSelectedDescription});
			this.lvSelectedServices.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvSelectedServices.Location = new System.Drawing.Point(0, 0);
			this.lvSelectedServices.Name = "lvSelectedServices";
			this.lvSelectedServices.Size = new System.Drawing.Size(396, 400);
			this.lvSelectedServices.SmallImageList = this.ilServicesIcons;
			this.lvSelectedServices.TabIndex = 0;
			this.lvSelectedServices.UseCompatibleStateImageBehavior = false;
			this.lvSelectedServices.View = System.Windows.Forms.View.Details;
			this.lvSelectedServices.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvSelectedServices_ColumnClick);
			this.lvSelectedServices.DoubleClick += new System.EventHandler(this.lvSelectedServices_DoubleClick);
			// 
			// chSelectedServiceName
			// 
			this.chSelectedServiceName.Text = "<Nom Service>";
			this.chSelectedServiceName.Width = 120;
			// 
			// chSelectedDescription
			// 
			this.chSelectedDescription.Text = "<Description>";
			this.chSelectedDescription.Width = 215;
			// 
			// uiPanelCommands
			// 
			this.uiPanelCommands.AllowPanelDrag = Janus.Windows.UI.InheritableBoolean.True;
			this.uiPanelCommands.AllowPanelDrop = Janus.Windows.UI.InheritableBoolean.True;
			this.uiPanelCommands.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelCommands.CaptionDoubleClickAction = Janus.Windows.UI.Dock.CaptionDoubleClickAction.CollapsePanel;
			this.uiPanelCommands.CaptionVisible = Janus.Windows.UI.InheritableBoolean.True;
			this.uiPanelCommands.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
			this.uiPanelCommands.InnerContainer = this.uiPanelCommandsContainer;
			this.uiPanelCommands.Location = new System.Drawing.Point(348, 3);
			this.uiPanelCommands.MinimumSize = new System.Drawing.Size(87, 430);
			this.uiPanelCommands.Name = "uiPanelCommands";
			this.uiPanelCommands.Size = new System.Drawing.Size(160, 424);
			this.uiPanelCommands.TabIndex = 4;
			this.uiPanelCommands.Text = "<Commandes>";
			this.uiPanelCommands.TextAlignment = Janus.Windows.UI.Dock.PanelTextAlignment.Center;
			// 
			// uiPanelCommandsContainer
			// 
			this.uiPanelCommandsContainer.Controls.Add(this.panel1);
			this.uiPanelCommandsContainer.Location = new System.Drawing.Point(1, 23);
			this.uiPanelCommandsContainer.Name = "uiPanelCommandsContainer";
			this.uiPanelCommandsContainer.Size = new System.Drawing.Size(158, 400);
			this.uiPanelCommandsContainer.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.panel1.Controls.Add(this.BtnRemove);
			this.panel1.Controls.Add(this.BtnAdd);
			this.panel1.Location = new System.Drawing.Point(51, 145);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(57, 67);
			this.panel1.TabIndex = 22;
			// 
			// SysarelProcessSelect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(913, 469);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SysarelProcessSelect";
			this.Text = "SysarelProcessSelect";
			((System.ComponentModel.ISupportInitialize)(this.uiBackground)).EndInit();
			this.uiBackground.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelMgr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelServices)).EndInit();
			this.uiPanelServices.ResumeLayout(false);
			this.uiPanelServicesContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiPanelSelectedServices)).EndInit();
			this.uiPanelSelectedServices.ResumeLayout(false);
			this.uiPanelSelectedServicesContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiPanelCommands)).EndInit();
			this.uiPanelCommands.ResumeLayout(false);
			this.uiPanelCommandsContainer.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
