/*
 * Main window that lists the machine's Windows services and the configured applications in two
 * trees. For the selected service it shows status, description and start mode, and lets the user
 * start, stop, pause or resume it; it also edits parameter groups read from a settings file. The
 * constructor loads the installed services into allServices and the application and service groups
 * through parametersManager, builds the detail group boxes in code, then fills both trees.
 * Selecting a node sets selectedServiceName or currentGroup, and LoadService or LoadApplication
 * then adds or removes the information and parameters tabs and rebuilds them through
 * AddInformationsServices and AddParametersServices. Service actions and the start mode combo act
 * on currentService and on its registry key under HKLM, and each action ends by redrawing the
 * panel, the buttons and the tree icons.
 */
using System.Windows.Forms;
using System.ServiceProcess;
using ServiceController = Mitanor.Stubs.ServiceManager.ServiceController;
using System.Collections;
using System;
using System.Drawing;
using Janus.Windows.EditControls;
using System.Resources;
using Mitanor.MelnoRen.RegistryOps;
using Mitanor.MelnoRen.XML;
using Mitanor.MelnoRen.Ressources;
using Janus.Windows.UI.CommandBars;

namespace ZalreVan
{
    #region Classe ZalreVan

    /// <summary>
    /// La classe ZalreVan est la classe principale de l'application;
    /// un certain nombre de variables globales y sont définies :
    /// -Gestion de la base de registre
    /// -Gestion des services sous windows
    /// -Gestion du fichier Xml contenant les services à afficher dans le processcontroller
    /// -Déclaration des images
    /// -Déclaration des différents controls "_Forms"
    /// -Gestion du systemTrayIcon
    /// </summary>
    public partial class ZalreVan : System.Windows.Forms.Form
    {
        #region Constantes

        /// <summary>
        /// Worked example for AddLabel, which multiplies text length by SIZE_CHAR_LABEL: a
        /// 10-character label gets 60 px width.
        /// </summary>
        const int SIZE_CHAR_LABEL = 6; // Variable permettant de calculer la taille des différents labels (par rapport à son libelle)
        const int SIZE_CHAR_TEXTBOX = 7; // Variable permettant de calculer la taille des différentes textbox (par rapport à son libelle)
        const int SIZE_CHAR_BUTTON = 7; // Variable permettant de calculer la taille des différents libellés de boutons (par rapport à son libelle)
        const int MAX_WIDTH_TEXTBOX = 500; // Largeur maximum des _controles de texte dans grpParam
        const int MIN_WIDTH_TEXTBOX = 200; // Largeur minimum des _controles de texte dans grpParam
        /// <summary>
        /// Compared with TabPage.Name in tcInfo_Selected to tell the parameters tab from the
        /// information tab, so it must match the Name the designer gives tpParameters.
        /// </summary>
        const string NAME_TP_PARAMETERS = "tpParameters"; // Nom de l'onglet contenant les paramètres
        const string NAME_TP_INFORMATIONS = "tpInformations"; // Nom de l'onglet contenant les infos
        /// <summary>
        /// Default position and size of grpInfo and grpParams. AddParametersServices resets
        /// grpParams to 510 x 225 before each rebuild and starts its first row at GRP_DEFAULT_Y,
        /// and UpdateGroupBoxPosition falls back to 20 on an axis where the box does not fit.
        /// </summary>
        const int GRP_DEFAULT_X = 20;
        const int GRP_DEFAULT_Y = 20;
        const int GRP_DEFAULT_WIDTH = 510;
        const int GRP_DEFAULT_HEIGHT = 225;
        /// <summary>
        /// Left edge of the label column in grpParams; the edit column starts 260 px further right,
        /// at 265.
        /// </summary>
        const int DEFAULT_X = 5;
        const int DEFAULT_Y = 20;
        /// <summary>
        /// Vertical gap between parameter rows: each row advances by CTRL_HEIGHT + OFFSET_Y = 32
        /// px. OFFSET_X, 15, is also the number of seconds the start, stop and pause handlers wait
        /// for the new service status.
        /// </summary>
        const int OFFSET_Y = 10;
        const int OFFSET_X = 15;
        /// <summary>
        /// Width and height given to every parameter label and edit control. With 245 px labels
        /// starting at x 5 and edit controls at x 265, the two columns are 15 px apart.
        /// </summary>
        const int CTRL_WIDTH = 245;
        const int CTRL_HEIGHT = 22;
        /// <summary>
        /// Prefix of each edit control's Name, followed by the parameter key, so key Delay gives
        /// dynDelay; btnSaveParameters_Click finds the controls again by this name.
        /// </summary>
        const string DYNAMIC_NAME = "dyn";
        const string TXT_DEFAULT_NAME = "txt";
        const string LBL_DEFAULT_NAME = "lbl";
        const string CBX_DEFAULT_NAME = "cbx";
        /// <summary>
        /// Button row geometry inside grpInfo. SetButtonsStatus places visible buttons on the y 112
        /// row: left 41 and right 70 when two show, middle 56 when the start button shows alone.
        /// </summary>
        const int BUTTON_Y_ALL = 112;
        const int BUTTON_X_LEFT = 41;
        const int BUTTON_X_MIDDLE = 56;
        const int BUTTON_X_RIGHT = 70;
        const int BUTTON_SIZE_X = 27;
        const int BUTTON_SIZE_Y = 27;
        /// <summary>
        /// Geometry of the status picture, description label, start mode label and combo inside
        /// grpInfo, fixed relative to the 510 x 225 box.
        /// </summary>
        const int IMG_STATUS_X = 32;
        const int IMG_STATUS_Y = 28;
        const int IMG_STATUS_SIZE_X = 74;
        const int IMG_STATUS_SIZE_Y = 74;
        const int LBL_DESCRIPTION_X = 120;
        const int LBL_DESCRIPTION_Y = 24;
        const int LBL_DESCRIPTION_SIZE_X = 368;
        const int LBL_DESCRIPTION_SIZE_Y = 132;
        const int LBL_START_MODE_X = 120;
        const int LBL_START_MODE_Y = 164;
        const int LBL_START_MODE_SIZE_X = 160;
        const int LBL_START_MODE_SIZE_Y = 22;
        const int CB_START_MODE_X = 280;
        const int CB_START_MODE_Y = 164;
        const int CB_START_MODE_SIZE_X = 208;
        const int CB_START_MODE_SIZE_Y = 20;
        const int LNK_PARAMETERS_X = 116;
        const int LNK_PARAMETERS_Y = 192;
        const int LNK_PARAMETERS_SIZE_X = 372;
        const int LNK_PARAMETERS_SIZE_Y = 16;

        #endregion

        #region Variables

        // Indexs des images dans la liste
        const int IMAGE_START = 0;
        /// <summary>
        /// Indexes into ilControlsButtons used for btnStart's image: IMAGE_START for the play
        /// image, IMAGE_RESUME for the image keyed eclipse_resume when a paused service can be
        /// continued.
        /// </summary>
        const int IMAGE_STOP = 1;
        const int IMAGE_PAUSE = 2;
        const int IMAGE_RESUME = 3;

          // Variable de gestion du registre
        private RegistryManager RM;

        // Variable de gestion des ressources (multi-langue)
        private PaseoRessourcesManager resMgr;

        // Variable de gestion des fichiers de paramètrage
        private ParamManager parametersManager;

        // Variable de gestion du service sélectionné en cours
        private ServiceController currentService;

        // Variable de gestion de groupe en cours de consultation
        private XmlGroup currentGroup;

        // Variable de gestion du nom du service sélectionné
        private string selectedServiceName;

        // Liste des Services affichés dans Sysarel.Gestion / Sous Windows
        private SortedList allServices;

        // Liste des services affichés dans SysarelStudio.ProcessController
        private Hashtable sysarelServices;
        /// <summary>
        /// Application groups read through parametersManager; each value is an XmlGroup that
        /// InitializeTreeViewApplications stores in a node's Tag. Stays null when loading threw,
        /// and then the applications tree stays empty.
        /// </summary>
        private Hashtable sysarelApplications;

        // Variable de gestion des TreeNode de navigation
        private int index;

        /// <summary>
        /// Root nodes of tvServices, created by InitializeTreeViewServices;
        /// PopulateServicesTreeView and UpdateTvServicesIcons work only on their children, so they
        /// must exist before either runs. Both roots carry the Tag "services", which becomes
        /// selectedServiceName when a root is selected.
        /// </summary>
        TreeNode OthersServicesNode;
        TreeNode SysarelServicesNode;

        // Variables de stockage du texte
        private string modeAutomatic;
        /// <summary>
        /// Localised start mode texts set by InitializeText; each is both key and text of a
        /// cbStartMode item, added in the order automatic, manual, deactivated, giving combo
        /// indexes 0 to 2.
        /// </summary>
        private string modeManual;
        private string modeDeactivate;
        private string descriptionBase;
        private string str_services;
        private string str_applications;

        /// <summary>
        /// Group boxes built in InitializeServicesController instead of the designer; grpInfo is
        /// re-added to tpInformations on each display, grpParams to tpParameters when a group has
        /// parameters.
        /// </summary>
        private UIGroupBox grpParams;
        private UIGroupBox grpInfo;

        /// <summary>
        /// Start, stop and pause buttons inside grpInfo; SetButtonsStatus decides which are visible
        /// and where they sit.
        /// </summary>
        private UIButton btnStop;
        private UIButton btnPause;
        private UIButton btnStart;

        private PictureBox imgStatus;

        private Label lblDescription;

        private Label lblStartMode;

        private UIComboBox cbStartMode;

        /// <summary>
        /// Its Enabled flag is cleared by tpParameters_Validated, set by Paramater_Enter and
        /// checked by btnChanged_Click.
        /// </summary>
        private UIButton btnChanged;

        /// <summary>
        /// Its text comes from the NoParameters resource in InitializeText.
        /// </summary>
        private Label labelNo;
        
        # endregion

        /// <summary>
        /// Constructeur de la classe ZalreVan
        /// </summary>
        public ZalreVan()
        {

            #region InitializeComponent()

            // Must run first: every designer control used below, such as tcInfo, tvServices and
            // the image lists, is created here.
            InitializeComponent();

            #endregion

            #region Services Initialisations

            // Starting tab index for controls built in code; InitializeServicesController sets it
            // to 5 again and increments it per control.
            index = 5;

            #endregion

            #region Services Variables

            // Created before GetComputerServices, which clears and fills it.
            allServices = new SortedList();

            #endregion

            #region Fonctions Initialisations

            GetComputerServices();

            // Must exist before the two load calls, which read groups through it.
            parametersManager = new ParamManager();

            // A failure in either load is reported in a message box and leaves the matching table
            // unset, so construction continues.
            LoadSysarelApplications();
            LoadSysarelServices();

            // resMgr is needed by InitializeText and by both tree initialisers below.
            RM = new RegistryManager();
            resMgr = new PaseoRessourcesManager();

            // Creates grpInfo, grpParams, the buttons, cbStartMode, btnChanged, labelNo and
            // btnSaveParameters; InitializeText sets texts on several of them, so this call must
            // come first.
            InitializeServicesController();

            InitializeText();

            #endregion

            #region ComboBox Initialisations

            // Added after InitializeText because the texts come from it. The order matches
            // registry Start values 2, 3 and 4, which DisplayServiceInfo and
            // cbStartMode_SelectedItemChanged convert by subtracting or adding 2.
            cbStartMode.Items.Add(modeAutomatic,modeAutomatic);
            cbStartMode.Items.Add(modeManual, modeManual);
            cbStartMode.Items.Add(modeDeactivate, modeDeactivate);

            #endregion

            // Both detail tabs start hidden; LoadService and LoadApplication add them back when a
            // node is selected.
            tcInfo.Controls.Remove(tpParameters);
            tcInfo.Controls.Remove(tpInformations);

            InitializeTreeViewApplications();

            // Must precede PopulateServicesTreeView, which fills the root nodes created here.
            InitializeTreeViewServices();

            PopulateServicesTreeView();
        }

        #region Gestion des services

        /// <summary>
        /// Méthode permettant de récuperer tous les services Windows du poste de travail
        /// </summary>
        private void GetComputerServices()
        {
            //Contient tous les services du postes
            ServiceController[] services;
            // Cleared first because SortedList.Add throws on an existing key and this method runs
            // again on each refresh.
            allServices.Clear();
            //Récupération de la liste des services du postes
            services = ServiceController.GetServices();

            foreach (ServiceController ctrServices in services)
            {
                // Keyed by service name, the same value stored in each service node's Tag and in
                // selectedServiceName.
                allServices.Add(ctrServices.ServiceName, ctrServices);
            }
        }

        /// <summary>
        /// Méthode permettant de récupérer les services à afficher
        /// </summary>
        private void LoadSysarelApplications()
        {
            try
            {
                // GroupType.Application selects the application groups; the Hashtable values are
                // XmlGroup objects.
                sysarelApplications = parametersManager.GetGroupsByType(GroupType.Application);
            }
            catch (System.Xml.XmlException xmle)
            {

                // The XmlException branch and the general branch show the same message box and
                // neither rethrows, so sysarelApplications keeps its previous value.
                MessageBox.Show(xmle.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {

                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Méthode permettant de récupérer les services à afficher
        /// </summary>
        private void LoadSysarelServices()
        {
            try
            {
                // Same lookup with GroupType.Service, with the same error handling.
                sysarelServices = parametersManager.GetGroupsByType(GroupType.Service);
            }
            catch (System.Xml.XmlException xmle)
            {

                MessageBox.Show(xmle.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {

                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Fonction _forms

        /// <summary>
        /// Adds a label straight to the properties container, SIZE_CHAR_LABEL px per character:
        /// "Port" is 4 characters, so 24 px wide.
        /// </summary>
        private void AddLabel(string message, Point location)
        {
            Label lbl = new Label();
            lbl.Text = message;
            lbl.Location= location;
            lbl.Width = lbl.Text.Length * SIZE_CHAR_LABEL;
            this.uiPanelPropertiesContainer.Controls.Add(lbl);
        }

        private void InitializeTreeViewServices()
        {
            // Clearing first lets this run again without duplicate roots; the root fields are
            // replaced by new node objects each time.
            tvServices.Nodes.Clear();
            OthersServicesNode = new TreeNode();
            SysarelServicesNode = new TreeNode();

            OthersServicesNode.Text = resMgr.GetRessource("ProcessController.Menus.OthersServices");
            OthersServicesNode.Name = "services";
            OthersServicesNode.Tag = "services";
            // Images 4 and 5 of ilControlsButtons, the tree's image list, mark the two roots;
            // UpdateTvServicesIcons changes only child nodes, so these stay.
            OthersServicesNode.ImageIndex = 4;
            OthersServicesNode.SelectedImageIndex = 4;

            SysarelServicesNode.Text = resMgr.GetRessource("ProcessController.Menus.SysarelServices");
            SysarelServicesNode.Name = "services";
            SysarelServicesNode.Tag = "services";
            SysarelServicesNode.ImageIndex = 5;
            SysarelServicesNode.SelectedImageIndex = 5;

            // Added in this order so the Sysarel group appears above the others.
            tvServices.Nodes.Add(SysarelServicesNode);
            tvServices.Nodes.Add(OthersServicesNode);
        }

        /// <summary>
        /// Méthode permettant d'alimenter le TreeView gérant la liste des Services
        /// </summary>
        private void PopulateServicesTreeView()
        {

            SysarelServicesNode.Nodes.Clear();
            OthersServicesNode.Nodes.Clear();

            TreeNode tnService;

            // Keys are service names, values give the text shown for each node through ToString.
            SortedList listServices = parametersManager.GetSelectedServices();

            foreach (string key in listServices.Keys)
            {
                tnService = new TreeNode();
                tnService.Text = listServices[key].ToString();
                tnService.Tag = key;
                tnService.Name = tnService.Text;

                // Configured services not installed on this machine get no node.
                if (allServices.ContainsKey(key))
                {
                    // Any service name containing "paseo", in any case, goes under the paseo
                    // node.
                    if (key.ToLower().Contains("paseo")) SysarelServicesNode.Nodes.Add(tnService);
                    else OthersServicesNode.Nodes.Add(tnService);

                }

            }

            // Detail tabs left from a previous selection are emptied and removed, since the node
            // they described may be gone after the rebuild.
            if (this.tcInfo.Controls.Contains(this.tpParameters))
            {
                this.tpParameters.Controls.Clear();
                this.tcInfo.Controls.Remove(this.tpParameters);
            }

            if (this.tcInfo.Controls.Contains(this.tpInformations))
            {
                this.tpInformations.Controls.Clear();
                this.tcInfo.Controls.Remove(this.tpInformations);
            }

            // Icons are set once the nodes exist, then both groups are shown expanded.
            UpdateTvServicesIcons();
            tvServices.ExpandAll();
        }

        /// <summary>
        /// Méthode permettant d'alimenter le TreeView gérant la liste des applications
        /// </summary>
        private void InitializeTreeViewApplications()
        {
            tvApplications.Nodes.Clear();
            TreeNode tnService;
            // Nothing to list when LoadSysarelApplications failed and left the table null.
            if (this.sysarelApplications == null) return;

            foreach(XmlGroup xGrp in this.sysarelApplications.Values)
            {
                
                tnService = new TreeNode();
                // Image 2 of ilMenus, the tree's image list, for every application node.
                tnService.ImageIndex = 2;
                tnService.SelectedImageIndex = 2;
                // Node text is the localised resource named by the group's ResourceKey; Tag keeps
                // the XmlGroup that tvApplications_AfterSelect casts back, and Name is the group
                // ID.
                tnService.Text = resMgr.GetRessource(xGrp.ResourceKey);
                tnService.Tag = xGrp;
                tnService.Name = xGrp.ID;
                tvApplications.Nodes.Add(tnService);
            }


        }

        /// <summary>
        /// Rebuilds the information tab for currentService: empties and selects it, decides whether
        /// the start mode combo is editable, centres grpInfo for the tab's size, adds it, then
        /// fills values and buttons. Layout is suspended meanwhile and resumed without forcing a
        /// layout pass.
        /// </summary>
        private void AddInformationsServices()
        {
            this.SuspendLayout();
            this.tpInformations.Controls.Clear();
            // Selecting the tab before adding grpInfo brings the information tab to the front even
            // if parameters was showing.
            this.tcInfo.SelectTab(this.tpInformations);

            // Changing the start mode is offered only for services whose name contains "paseo".
            if (selectedServiceName.ToLower().Contains("paseo"))
                cbStartMode.Enabled = true;
            else
                cbStartMode.Enabled = false;

            // Centred before being added, using the tab page's current size.
            UpdateGroupBoxPosition(ref this.grpInfo, this.tpInformations.Size);

            this.tpInformations.Controls.Add(grpInfo);

            DisplayServiceInfo();
            SetButtonsStatus();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Places target in the middle of a container of containerSize, one axis at a time; on an
        /// axis where the box is as large or larger, it uses 20. Example: a 510 x 225 box in a 549
        /// x 272 tab gets left (549 - 510) / 2 = 19 and top (272 - 225) / 2 = 23. Only the location
        /// changes.
        /// </summary>
        public void UpdateGroupBoxPosition(ref UIGroupBox target, Size containerSize)
        {
            int panelWidth = containerSize.Width;
            int panelHeight = containerSize.Height;
            int left, top;

            if (target.Size.Width < panelWidth)
                left = (panelWidth - target.Size.Width)/2;
            else
                left = GRP_DEFAULT_X;
            if (target.Size.Height < panelHeight)
                top = (panelHeight - target.Size.Height) / 2;
            else
                top = GRP_DEFAULT_Y;

            target.Location = new Point(left, top);
        }

        /// <summary>
        /// Rebuilds grpParams from currentGroup, which the caller must have set: one row per
        /// parameter, with a label on the left and an edit control on the right. The save button
        /// then goes in the bottom-right corner and the box is centred in tpParameters.
        /// </summary>
        private void AddParametersServices()
        {
            
            // Reset to the default size each time so a group with fewer rows than the previous one
            // shrinks back.
            grpParams.Controls.Clear();
            grpParams.Size= new Size(GRP_DEFAULT_WIDTH, GRP_DEFAULT_HEIGHT);
            grpParams.Location  = new Point(GRP_DEFAULT_X,GRP_DEFAULT_Y);

            // With no parameters the box stays empty and is not added to the tab here.
            if(currentGroup.Parameters.Count > 0 )
            {
                int x = DEFAULT_X;
                int y = GRP_DEFAULT_Y;
                Label lbl;
                Control ctrl;

                foreach ( XmlParameter xParams in currentGroup.Parameters.Values)
                {
                    
                    lbl = (GetLabelControl(xParams));
                    lbl.Location = new Point(x, y);
                    grpParams.Controls.Add(lbl);

                    // Edit column at 5 + 260 = 265.
                    x += 260;

                    ctrl = (GetEditControl(xParams));
                    ctrl.Location = new Point(x, y);

                    grpParams.Controls.Add(ctrl);
                    x = DEFAULT_X;
                    // Next row 32 px lower: rows sit at y 20, 52, 84 and so on; after the loop y
                    // is the top of the first unused row.
                    y = (lbl.Location.Y + CTRL_HEIGHT + OFFSET_Y);

                }
                // Grows only when rows pass the default 225 px height. Seven parameters end at y =
                // 20 + 7 x 32 = 244, so the height becomes 244 + 20 + 24 = 288 with the 24 px save
                // button; six end at 212 and keep 225.
                if (y > grpParams.Height)
                {
                    grpParams.Size = new Size(GRP_DEFAULT_WIDTH, y + GRP_DEFAULT_Y + this.btnSaveParameters.Height);
                }

                // Bottom-right corner: with the default box and the 104 x 24 button the location
                // is (406, 201).
                this.btnSaveParameters.Location = new Point(grpParams.Width - btnSaveParameters.Width, grpParams.Height - btnSaveParameters.Height);

                grpParams.Controls.Add(btnSaveParameters);
                this.tpParameters.Controls.Add(grpParams);
            }

            // Runs even with no parameters, placing the empty box.
            UpdateGroupBoxPosition(ref grpParams, this.tpParameters.Size);
        }

        /// <summary>
        /// Label text is the localised resource named by the parameter's Label followed by " : ",
        /// at a fixed size so rows line up in AddParametersServices.
        /// </summary>
        public Label GetLabelControl(XmlParameter param)
        {
            Label label = new Label();
            label.Text = string.Format("{0} : ", resMgr.GetRessource(param.Label));
            label.Size = new Size(CTRL_WIDTH, CTRL_HEIGHT);

            return label;
        }

        /// <summary>
        /// Chooses the edit control by parameter type and names it DYNAMIC_NAME plus the key, the
        /// name btnSaveParameters_Click looks up. Numeric gives an IntegerUpDown bounded by Min and
        /// Max, Text an EditBox limited to TextLength, Boolean a combo holding "true" and "false".
        /// Any other type returns an unnamed plain Control.
        /// </summary>
        public Control GetEditControl(XmlParameter param)
        {
            Control ctrl = new Control();

            switch (param.Type)
            {
                case ParameterType.Numeric:

                    ctrl = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
                    ctrl.Name = string.Format("{0}{1}", DYNAMIC_NAME, param.Key);
                    ctrl.Text = param.Value;
                    ((Janus.Windows.GridEX.EditControls.IntegerUpDown)ctrl).Minimum = param.Min;
                    ((Janus.Windows.GridEX.EditControls.IntegerUpDown)ctrl).Maximum = param.Max;

                    break;

                case ParameterType.Text:
                    
                    ctrl = new Janus.Windows.GridEX.EditControls.EditBox();
                    ctrl.Name = string.Format("{0}{1}", DYNAMIC_NAME, param.Key);
                    ctrl.Text = param.Value;
                    ctrl.Size = new Size(100, 22);
                    ((Janus.Windows.GridEX.EditControls.EditBox)ctrl).MaxLength = param.TextLength;

                    break;

                case ParameterType.Boolean:
                    
                    ctrl = new Janus.Windows.EditControls.UIComboBox();
                    ctrl.Name = string.Format("{0}{1}", DYNAMIC_NAME, param.Key); 

                    Janus.Windows.EditControls.UIComboBoxItem item1 = new UIComboBoxItem("true");
                    Janus.Windows.EditControls.UIComboBoxItem item2 = new UIComboBoxItem("false");

                    ((Janus.Windows.EditControls.UIComboBox)ctrl).Items.Add(item1);
                    ((Janus.Windows.EditControls.UIComboBox)ctrl).Items.Add(item2);
                    // A value Convert.ToBoolean rejects selects "false"; it accepts "true" and
                    // "false" in any letter case.
                    bool b;
                    try
                    {
                        b = Convert.ToBoolean(param.Value);
                    }
                    catch
                    {
                        b = false;
                    }
                    if (b == false)
                        ((Janus.Windows.EditControls.UIComboBox)ctrl).SelectedItem = item2;
                    else
                        ((Janus.Windows.EditControls.UIComboBox)ctrl).SelectedItem = item1;

                    break;
            }

            // Applied to every type, so this size replaces the 100 x 22 set for text boxes.
            ctrl.Size = new Size(CTRL_WIDTH, CTRL_HEIGHT);
            return ctrl;
        }

        /// <summary>
        /// Walks every child of grpParams, labels included; on the first with empty Text it focuses
        /// it, shows a message and returns false. Returns true when none is empty.
        /// </summary>
        private bool ControlFormat()
        {

            foreach (Control ctrl in this.grpParams.Controls)
            {
                if (ctrl.Text == "")
                {
                    ctrl.Focus();
                    MessageBox.Show("Remplir tous les champs");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Resets grpInfo to a blank state: empty caption, tag and description, no status image,
        /// hidden buttons and the first start mode item selected.
        /// </summary>
        private void ClearAllInfo()
        {
            this.SuspendLayout();
            grpInfo.Text = "";
            grpInfo.Tag = "";
            btnStop.Visible = false;
            btnPause.Visible = false;
            btnStart.Visible = false;
            cbStartMode.SelectedIndex = 0;
            imgStatus.Image = null;
            lblDescription.Text = "";
            lblDescription.Tag = "";
            this.ResumeLayout();
        }

        /// <summary>
        /// Both service icon lists hold three images per family, in the order start, stop, pause.
        /// IndexImage is the first image of a family, so a paused paseo service gives 3 + 2 = 5.
        /// Pending states take the image of the state they are heading for. Any other status
        /// returns 0 whatever the offset.
        /// </summary>
        protected int GetImageByStatus(System.ServiceProcess.ServiceControllerStatus status, int IndexImage)
        {
            switch (status)
            {
                case ServiceControllerStatus.StartPending:
                case ServiceControllerStatus.Running:
                case ServiceControllerStatus.ContinuePending:
                    return IndexImage;
                case ServiceControllerStatus.PausePending:
                case ServiceControllerStatus.Paused:
                    return 2 + IndexImage;
                case ServiceControllerStatus.StopPending:
                case ServiceControllerStatus.Stopped:
                    return 1 + IndexImage;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Maps a status to localised text with the same grouping as GetImageByStatus: pending
        /// states read as the state they move toward, and anything else reads as stopped.
        /// </summary>
        protected string GetStatus(System.ServiceProcess.ServiceControllerStatus status)
        {
            switch (status)
            {
                case ServiceControllerStatus.StartPending:
                case ServiceControllerStatus.Running:
                case ServiceControllerStatus.ContinuePending:
                    return resMgr.GetRessource("ProcessController.Info.StatusStarted");
                case ServiceControllerStatus.PausePending:
                case ServiceControllerStatus.Paused:
                    return resMgr.GetRessource("ProcessController.Info.StatusPaused");
                case ServiceControllerStatus.StopPending:
                case ServiceControllerStatus.Stopped:
                    return resMgr.GetRessource("ProcessController.Info.StatusStopped");
                default:
                    return resMgr.GetRessource("ProcessController.Info.StatusStopped");
            }
        }

        /// <summary>
        /// Shows the buttons that fit currentService's status. Paused states get stop on the left
        /// and start, with the resume image, on the right; running states get stop and pause;
        /// stopped states get start alone in the middle. ContinuePending counts as paused here but
        /// as running in GetImageByStatus and GetStatus. With no current service all buttons are
        /// hidden and the combo disabled.
        /// </summary>
        protected void SetButtonsStatus()
        {
            btnStart.Visible = true;
            btnStop.Visible = true;
            btnPause.Visible = true;
            if (currentService != null)
            {
                // Every ServiceControllerStatus value falls in one of the three cases below.
                switch (currentService.Status)
                {
                    case ServiceControllerStatus.ContinuePending:
                    case ServiceControllerStatus.PausePending:
                    case ServiceControllerStatus.Paused:
                        btnStart.Visible = true;
                        btnStart.ImageIndex = IMAGE_RESUME;
                        btnStart.Top = BUTTON_Y_ALL;
                        btnStart.Left = BUTTON_X_RIGHT;
                        btnStop.Visible = true;
                        btnStop.Top = BUTTON_Y_ALL;
                        btnStop.Left = BUTTON_X_LEFT;
                        btnPause.Visible = false;
                        break;
                    case ServiceControllerStatus.StartPending:
                    case ServiceControllerStatus.Running:
                        btnStart.Visible = false;
                        if (currentService.CanPauseAndContinue)
                            btnStart.ImageIndex = IMAGE_RESUME;
                        else
                            btnStart.ImageIndex = IMAGE_START;
                        btnStop.Visible = true;
                        btnStop.Top = BUTTON_Y_ALL;
                        btnStop.Left = BUTTON_X_LEFT;
                        btnPause.Visible = true;
                        btnPause.Top = BUTTON_Y_ALL;
                        btnPause.Left = BUTTON_X_RIGHT;
                        break;
                    case ServiceControllerStatus.StopPending:
                    case ServiceControllerStatus.Stopped:
                        btnStart.Visible = true;
                        btnStart.ImageIndex = IMAGE_START;
                        btnStart.Top = BUTTON_Y_ALL;
                        btnStart.Left = BUTTON_X_MIDDLE;
                        btnStop.Visible = false;
                        btnPause.Visible = false;
                        break;
                }
            }
            else
            {
                btnStart.Visible = false;
                btnStop.Visible = false;
                btnPause.Visible = false;
                cbStartMode.Enabled = false;
            }
        }

        /// <summary>
        /// Fills grpInfo from currentService: caption, status picture, status bar text and image,
        /// registry description and start mode, and whether pause is enabled. With no current
        /// service it changes nothing, leaving the previous contents.
        /// </summary>
        protected void DisplayServiceInfo()
        {
            if (currentService != null)
            {
                grpInfo.Text = currentService.DisplayName;

                int imageIndex = 0;
                // Services whose name contains "paseo", in any case, use the second image family
                // at offset 3. The same name test decides the tree group, whether the start mode
                // combo is enabled and whether the parameters tab is shown.
                if (!currentService.ServiceName.ToLower().Contains("paseo"))
                {
                    // Offset 0 picks the first family, so a stopped service shows image 1 of
                    // ilServicesIcons.
                    imageIndex = GetImageByStatus(currentService.Status, 0);
                    imgStatus.Image = ilServicesIcons.Images[imageIndex];
                }
                else
                {
                    imageIndex = GetImageByStatus(currentService.Status, 3);
                    imgStatus.Image = ilServicesIcons.Images[imageIndex];
                }

                // The resource string is a format taking the display name as {0} and the status
                // text as {1}. The status bar's small icon list names its images in the same order
                // as ilServicesIcons, so one index fits both.
                sbInfo.Panels["InfoBar"].Text = string.Format(resMgr.GetRessource("ProcessController.InfoBar.ServiceStatus"), currentService.DisplayName, GetStatus(currentService.Status));
                sbInfo.Panels["InfoBar"].ImageIndex = imageIndex;

                lblDescription.Visible = true;
                lblStartMode.Visible = true;
                cbStartMode.Visible = true;
                // Description is read from the service's key under
                // HKLM\SYSTEM\CurrentControlSet\Services and appended to the localised prefix.
                lblDescription.Text = descriptionBase+ RM.GetHKLMValue(@"SYSTEM\CurrentControlSet\Services\" + currentService.ServiceName, "Description");

                // Registry Start values 2, 3 and 4 mean automatic, manual and disabled and map to
                // combo indexes 0, 1 and 2, so Start 3 selects index 1. Setting the index raises
                // cbStartMode_SelectedItemChanged, which writes nothing because the value already
                // matches the registry.
                int startValue = Convert.ToInt32(RM.GetHKLMValue(@"SYSTEM\CurrentControlSet\Services\" + currentService.ServiceName, "Start"));
                cbStartMode.SelectedIndex = startValue - 2;

                btnPause.Enabled = currentService.CanPauseAndContinue;

            }
        }



        /// <summary>
        /// Sets each child node's image from its service status with offset 0 in the tree's
        /// ilControlsButtons, so running, stopped and paused services show images 0, 1 and 2. A
        /// node whose Tag has no entry in allServices keeps its image; root nodes are left alone.
        /// </summary>
        private void UpdateTvServicesIcons()
        {
            string strTag;
            ServiceController svControler;

            foreach (TreeNode tn in SysarelServicesNode.Nodes)
            {
                strTag = tn.Tag.ToString();
                // Tag holds the service name set by PopulateServicesTreeView; the SortedList
                // indexer gives null for a missing key.
                svControler = (ServiceController)allServices[strTag];
                if (svControler != null)
                {
                    tn.ImageIndex = GetImageByStatus(svControler.Status, 0);
                    tn.SelectedImageIndex = tn.ImageIndex ;
                }


            }

            foreach (TreeNode tn in OthersServicesNode.Nodes)
            {
                strTag = tn.Tag.ToString();
                svControler = (ServiceController)allServices[strTag];
                if (svControler != null)
                {
                    tn.ImageIndex = GetImageByStatus(svControler.Status, 0);
                    tn.SelectedImageIndex = tn.ImageIndex;
                }
            }

        }

        #endregion

        #region InitialiseComponents

        /// <summary>
        /// Méthode permettant d'initialiser les controles spécifiques aux menus "Services"
        /// </summary>
        private void InitializeServicesController()
        {

            //Initialisation des local Variables
            index = 5;

            //Initialisation des ressources de l'application (menu, libellés...)
            ResourceManager Resources;
            Resources = new ResourceManager(typeof(ZalreVan));

            // Detail controls are created here rather than by the designer; btnSaveParameters is
            // declared with the designer fields but created here too.
            this.grpInfo = new UIGroupBox();
            this.grpParams = new UIGroupBox();
            this.btnStop = new UIButton();
            this.btnPause = new UIButton();
            this.btnStart = new UIButton();
            this.cbStartMode = new UIComboBox();
            this.imgStatus = new PictureBox();
            this.lblDescription = new Label();
            this.lblStartMode = new Label();
            this.btnChanged = new UIButton();
            this.labelNo = new Label();
            this.btnSaveParameters = new UIButton();

            #region Set _Controls Properties

            // grpInfo
            ((System.ComponentModel.ISupportInitialize)(this.grpInfo)).BeginInit();
            // BeginInit and SuspendLayout on each group box are paired with EndInit and
            // ResumeLayout once its properties are set.
            this.grpInfo.SuspendLayout();
            this.grpInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.grpInfo.BackColor = System.Drawing.Color.Transparent;
            this.grpInfo.Controls.Add(this.btnStop);
            this.grpInfo.Controls.Add(this.btnPause);
            this.grpInfo.Controls.Add(this.btnStart);
            this.grpInfo.Controls.Add(this.cbStartMode);
            this.grpInfo.Controls.Add(this.imgStatus);
            this.grpInfo.Controls.Add(this.lblDescription);
            this.grpInfo.Controls.Add(this.lblStartMode);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(GRP_DEFAULT_WIDTH, GRP_DEFAULT_HEIGHT);
            // Tab indexes run from 5: grpInfo 5, btnStop 6, btnPause 7, btnStart 8, cbStartMode 9,
            // imgStatus 10, lblDescription 11, grpParams 12.
            this.grpInfo.TabIndex = index++;
            this.grpInfo.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            this.grpInfo.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;

            // btnStop
            this.btnStop.ImageIndex = 1;
            this.btnStop.ImageList = this.ilControlsButtons;
            // Initial positions only; SetButtonsStatus moves the buttons for each status.
            this.btnStop.Location = new System.Drawing.Point(BUTTON_X_LEFT, BUTTON_Y_ALL);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(BUTTON_SIZE_X, BUTTON_SIZE_Y);
            this.btnStop.TabIndex = index++;
            this.btnStop.Click += new System.EventHandler(btnStop_Click);

            // btnPause
            this.btnPause.ImageIndex = 2;
            this.btnPause.ImageList = this.ilControlsButtons;
            this.btnPause.Location = new System.Drawing.Point(BUTTON_X_MIDDLE, BUTTON_Y_ALL);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(BUTTON_SIZE_X, BUTTON_SIZE_Y);
            this.btnPause.TabIndex = index++;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);

            // btnStart
            this.btnStart.ImageIndex = 0;
            this.btnStart.ImageList = this.ilControlsButtons;
            this.btnStart.Location = new System.Drawing.Point(BUTTON_X_RIGHT, BUTTON_Y_ALL);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(BUTTON_SIZE_X, BUTTON_SIZE_Y);
            this.btnStart.TabIndex = index++;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);

            // cbStartMode
            this.cbStartMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbStartMode.Location = new System.Drawing.Point(CB_START_MODE_X, CB_START_MODE_Y);
            this.cbStartMode.Name = "cbStartMode";
            this.cbStartMode.Size = new System.Drawing.Size(CB_START_MODE_SIZE_X, CB_START_MODE_SIZE_Y);
            this.cbStartMode.TabIndex = index++;
            // Raised on every change of selected item, including when DisplayServiceInfo sets it
            // from the registry.
            this.cbStartMode.SelectedItemChanged += new System.EventHandler(this.cbStartMode_SelectedItemChanged);

            // imgStatus
            this.imgStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.imgStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.imgStatus.Location = new System.Drawing.Point(IMG_STATUS_X, IMG_STATUS_Y);
            this.imgStatus.Name = "imgStatus";
            this.imgStatus.Size = new System.Drawing.Size(IMG_STATUS_SIZE_X, IMG_STATUS_SIZE_Y);
            this.imgStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgStatus.TabIndex = index++;
            this.imgStatus.TabStop = false;

            // lblDescription
            this.lblDescription.Text = descriptionBase;
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblDescription.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDescription.Location = new System.Drawing.Point(LBL_DESCRIPTION_X, LBL_DESCRIPTION_Y);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(LBL_DESCRIPTION_SIZE_X, LBL_DESCRIPTION_SIZE_Y);
            this.lblDescription.TabIndex = index++;

            // lblStartMode
            lblStartMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            lblStartMode.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            lblStartMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblStartMode.Location = new System.Drawing.Point(LBL_START_MODE_X, LBL_START_MODE_Y);
            lblStartMode.Name = "lblStartMode";
            lblStartMode.Size = new System.Drawing.Size(LBL_START_MODE_SIZE_X, LBL_START_MODE_SIZE_Y);
            lblStartMode.TabIndex = 9;

            ((System.ComponentModel.ISupportInitialize)(this.grpInfo)).EndInit();
            grpInfo.ResumeLayout(false);

            // grpParams
            ((System.ComponentModel.ISupportInitialize)(this.grpParams)).BeginInit();
            this.grpParams.SuspendLayout();
            this.grpParams.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.grpParams.BackColor = System.Drawing.Color.Transparent;
            this.grpParams.Name = "grpParam";
            this.grpParams.TabIndex = index++;
            this.grpParams.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            this.grpParams.Size = new System.Drawing.Size(GRP_DEFAULT_WIDTH,GRP_DEFAULT_HEIGHT);
            this.grpParams.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;

            ((System.ComponentModel.ISupportInitialize)(this.grpParams)).EndInit();
            grpParams.ResumeLayout(false);

            //btnSaveParameters
            this.btnSaveParameters.ImageIndex = 3;
            this.btnSaveParameters.ImageList = this.ilMenus;
            // Recalculated by AddParametersServices each time the box is built.
            this.btnSaveParameters.Location = new System.Drawing.Point(391, 228);
            this.btnSaveParameters.Name = "btnSaveParameters";
            this.btnSaveParameters.Size = new System.Drawing.Size(104, 24);
            this.btnSaveParameters.TabIndex = 0;
            this.btnSaveParameters.Text = "<Enregistrer>";
            this.btnSaveParameters.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnSaveParameters.Click += new System.EventHandler(this.btnSaveParameters_Click);

            #endregion
        }

        private void InitializeText()
        {

            // The form title is set first because trayIcon.Text copies it below.
            this.Text = resMgr.GetRessource("ProcessController.Text.FormControllerTitle");
            str_applications = resMgr.GetRessource("ProcessController.Menus.Applications");
            // The ampersand is removed for the tab caption only; mnuServices keeps the raw
            // resource text.
            str_services = resMgr.GetRessource("ProcessController.Menus.Services").Replace("&", "");

            mnuFile.Text = resMgr.GetRessource("ScenarioDesigner.Menus.File");
            mnuExit.Text = resMgr.GetRessource("ScenarioDesigner.Menus.Exit");

            mnuServices.Text = resMgr.GetRessource("ProcessController.Menus.Services");
            mnuConfigure.Text = resMgr.GetRessource("ProcessController.Menus.Configure");
            mnuRefresh.Text = resMgr.GetRessource("ScenarioDesigner.Menus.Refresh");

            tpServices.Text = str_services;
            tpApplications.Text = str_applications;
            tpInformations.Text = resMgr.GetRessource("ProcessController.Menus.Informations");
            tpParameters.Text = resMgr.GetRessource("ProcessController.Menus.Parameters");
            trayIcon.Text = this.Text;

            btnSaveParameters.Text = resMgr.GetRessource("ScenarioDesigner.Menus.Save");

            // Assigner les variables

            descriptionBase = resMgr.GetRessource("ProcessController.Text.ServiceDescription");
            lblStartMode.Text = resMgr.GetRessource("ProcessController.Text.StartMode");
            // The constructor fills cbStartMode with these texts right after this method returns.
            modeAutomatic = resMgr.GetRessource("ProcessController.Mode.Automatic");
            modeManual = resMgr.GetRessource("ProcessController.Mode.Manual");
            modeDeactivate = resMgr.GetRessource("ProcessController.Mode.Deactivate");
            btnChanged.Text = resMgr.GetRessource("ProcessController.Info.Validate");
            labelNo.Text = resMgr.GetRessource("ProcessController.Menus.NoParameters");
        }
        #endregion

        #region TrayBar
        /// <summary>
        /// Méthode permettant de faire revenir en avant plan le ProcessControler
        /// </summary>
        private void Restore()
        {
            // Reverses the hiding ZalreVan_Resize does on minimise: shows the form, restores its
            // size and returns it to the taskbar.
            Show();
            this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = true;
        }
        #endregion

        #region Events TreeViews

        /// <summary>
        /// Event permettant d'afficher les informations du services sélectionné dans la TreeView
        /// </summary>
        private void tvServices_AfterSelect(object sender, TreeViewEventArgs e)
        {

            // Both detail tabs are emptied and removed so nothing from the previous node remains;
            // LoadService adds back what the new node needs.
            if (tcInfo.Controls.Contains(tpInformations))
            {
                this.tpInformations.Controls.Clear();
                this.tcInfo.Controls.Remove(this.tpInformations);
            }

            if (tcInfo.Controls.Contains(tpParameters))
            {
                this.tpParameters.Controls.Clear();
                this.tcInfo.Controls.Remove(this.tpParameters);
            }

            // Tag holds the service name for child nodes and "services" for the two roots; unless
            // a service has that name, LoadService then finds no service and shows an empty
            // information tab.
            selectedServiceName = e.Node.Tag.ToString();
            LoadService();
            // Refreshes every node's icon, not only the selected one.
            UpdateTvServicesIcons();
        }
        #endregion

        #region Events Buttons

        /// <summary>
        /// Event permettant de valider les modifications réalisées dans grpParamters.Controls
        /// </summary>
        private void btnChanged_Click(object sender, EventArgs e)
        {
            // Acts only while btnChanged is enabled, then stops if any field in grpParams is
            // empty.
            if (!btnChanged.Enabled) return;

            if (!ControlFormat()) return;

            AddParametersServices();

        }

        /// <summary>
        /// Event permettant de démarrer le service sélectionné
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // The wait cursor stays until the wait below returns or throws one of the two caught
            // exceptions.
            Cursor.Current = Cursors.WaitCursor;
            // The resume path uses the same 15-second limit as starting.
            if (currentService.Status == ServiceControllerStatus.Paused)
            {
                try
                {
                    currentService.Continue();
                    currentService.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, OFFSET_X));
                }
                catch (System.ServiceProcess.TimeoutException te)
                {
                    MessageBox.Show(te.Message);
                }
                catch (InvalidOperationException ioe)
                {
                    MessageBox.Show(ioe.Message);
                }
            }
            else
            {
                try
                {
                    currentService.Start();
                    // Blocks the UI thread up to 15 seconds; a timeout, or an operation the
                    // service refuses, is shown as a message and the display is still redrawn.
                    currentService.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, OFFSET_X));
                }
                catch (System.ServiceProcess.TimeoutException te)
                {
                    MessageBox.Show(te.Message);
                }
                catch (InvalidOperationException ioe)
                {
                    MessageBox.Show(ioe.Message);
                }

            }
            Cursor.Current = Cursors.Default;
            // Redraw after the action: DisplayServiceInfo and SetButtonsStatus read
            // currentService.Status, UpdateTvServicesIcons reads the controllers in allServices.
            DisplayServiceInfo();
            SetButtonsStatus();
            UpdateTvServicesIcons();
        }

        /// <summary>
        /// Event permettant d'arreter le service sélectionné
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                currentService.Stop();
                currentService.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, OFFSET_X));
            }
            catch (System.ServiceProcess.TimeoutException te)
            {
                MessageBox.Show(te.Message);
            }
            catch (InvalidOperationException ioe)
            {
                MessageBox.Show(ioe.Message);
            }
            finally
            {
                // The finally block restores the cursor and redraws even if an exception not
                // caught here escapes.
                Cursor.Current = Cursors.Default;
                DisplayServiceInfo();
                SetButtonsStatus();
                UpdateTvServicesIcons();
            }
        }

        /// <summary>
        /// Event permettant de suspendre le service sélectionné
        /// </summary>
        private void btnPause_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // For a service that cannot pause nothing is sent, and the view is only redrawn.
            if (currentService.CanPauseAndContinue)
            {
                try
                {
                    currentService.Pause();
                    currentService.WaitForStatus(ServiceControllerStatus.Paused, new TimeSpan(0, 0, OFFSET_X));
                }
                catch (System.ServiceProcess.TimeoutException te)
                {
                    MessageBox.Show(te.Message);
                }
                catch (InvalidOperationException ioe)
                {
                    MessageBox.Show(ioe.Message);
                }
            }
            Cursor.Current = Cursors.Default;
            DisplayServiceInfo();
            SetButtonsStatus();
            UpdateTvServicesIcons();
        }

        /// <summary>
        /// Copies each edit control's Text back into its parameter, finding the control by
        /// DYNAMIC_NAME plus the key as GetEditControl named it, then updates and saves the
        /// settings. Boolean values are stored as the combo text, "true" or "false". Without a
        /// current group nothing happens.
        /// </summary>
        private void btnSaveParameters_Click(object sender, EventArgs e)
        {
            if (this.currentGroup != null)
            {
                string name;

                foreach (XmlParameter param in this.currentGroup.Parameters.Values)
                {
                    Console.WriteLine(param.Key);
                    name = string.Format("{0}{1}", DYNAMIC_NAME, param.Key);
                    param.Value = this.grpParams.Controls[name].Text;
                }

                // Update comes before SaveDocument so the saved document holds the new values.
                parametersManager.Update(currentGroup);
                parametersManager.SaveDocument();
            }
        }

        #endregion
        
        #region Fonctions des events

        /// <summary>
        /// Event permettant de gerer l'affichage dans tpParameters ou tpInformations
        /// </summary>
        private void tcInfo_Selected(object sender, TabControlEventArgs e)
        {
            // Ignores events that carry no tab page.
            if (e.TabPage == null) return;

            if (e.TabPage.Name == NAME_TP_PARAMETERS)
            {
                // Service groups in the settings file are looked up with the service name as ID.
                // With no matching group, the tab stays empty. An application keeps the group
                // selected in its tree.
                if (tcProcess.SelectedTab == tpServices) currentGroup = parametersManager.GetGroupByID(currentService.ServiceName);
                if (currentGroup != null) this.AddParametersServices();

                // Recentres for the tab page's current size even when nothing was rebuilt.
                if (this.grpParams != null) this.UpdateGroupBoxPosition(ref grpParams, tpParameters.Size);
            }
            else
            {

                // Any other tab is treated as the information tab and rebuilt from currentService.
                this.AddInformationsServices();
                if (this.grpInfo != null) this.UpdateGroupBoxPosition(ref this.grpInfo, tpInformations.Size);

            }
        }

        /// <summary>
        /// Event permettant d'actualiser la Variable "btnValidate" qui gere l'activation du bouton "btnChanged"
        /// </summary>
        private void tpParameters_Validated(object sender, EventArgs e)
        {
            // btnChanged is disabled once the parameters tab is validated; Paramater_Enter enables
            // it again.
            btnChanged.Enabled = false;
        }

        /// <summary>
        /// Event permettant d'actualiser la Variable "btnValidate" qui gere l'activation du bouton "btnChanged"
        /// </summary>
        private void Paramater_Enter(object sender, EventArgs e)
        {
            btnChanged.Enabled = true;
        }

        /// <summary>
        /// Event permettant d'afficher le ProcessController en avant plan
        /// </summary>
        private void trayIcon_DoubleClick(object sender, EventArgs e)
        {
            // Same steps as Restore, bringing back the form that ZalreVan_Resize hid on minimise.
            Show();
            this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = true;
        }

        /// <summary>
        /// Event permettant de gerer l'ouverture du dialog de configuration et gerer le clique bouton droit de la souris
        /// </summary>
        private void uiCommandMgr_CommandClick(object sender, CommandEventArgs e)
        {
            // Keys match the Key values set in the designer; a command and its menu entries share
            // one key, e.g. mnuRefresh, which also answers F5.
            switch (e.Command.Key)
            {
                case "mnuExit":
                    // Disposing the form also runs the designer's Dispose, which disposes
                    // trayIcon.
                    this.Dispose();
                    break;

                case "mnuConfigure":

                    // Modal dialog; only an OK result reloads the settings file and rebuilds the
                    // services tree.
                    SysarelProcessSelect form = new SysarelProcessSelect();
                    DialogResult result = form.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        parametersManager.RefreshDocument();
                        this.PopulateServicesTreeView();
                    }
                    break;

                case "mnuRefresh":

                    // Installed services are reloaded first so PopulateServicesTreeView filters
                    // against the current list, then both group tables. The applications tree is
                    // not rebuilt here.
                    GetComputerServices();
                    LoadSysarelApplications();
                    LoadSysarelServices();
                    this.PopulateServicesTreeView();
                    break;
            }
        }

        /// <summary>
        /// Evenement permettant de gerer L'affichage de systemtray ico et l'activation du controle grpinfo et grpParameters
        /// </summary>
        private void ZalreVan_Resize(object sender, EventArgs e)
        {
            // Minimising hides the form and removes it from the taskbar, leaving only the tray
            // icon, whose double click brings it back. Any other resize recentres both group boxes
            // for their tab sizes.
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                this.ShowInTaskbar = false;
                this.Hide();
            }
            else
            {
                if (this.grpParams != null) this.UpdateGroupBoxPosition(ref grpParams, tpParameters.Size);
                if (this.grpInfo != null) this.UpdateGroupBoxPosition(ref grpInfo, tpInformations.Size);
            }
        }

        /// <summary>
        /// Evenement permettant de gerer le changement du type de demarrage du service
        /// </summary>
        private void cbStartMode_SelectedItemChanged(object sender, EventArgs e)
        {
            int currentStartMode;
            // Registry Start minus 2 gives the combo index the registry currently implies, e.g.
            // Start 2 gives index 0.
            currentStartMode = Convert.ToInt32(RM.GetHKLMValue(@"SYSTEM\CurrentControlSet\Services\" + currentService.ServiceName, "Start"))-2;

            // Equal when DisplayServiceInfo set the index from the registry, so no write happens
            // then.
            if (((UIComboBox)sender).SelectedIndex == currentStartMode) return;
            else
            {
                // Index back to a Start value: choosing index 2 writes 4.
                currentStartMode = ((UIComboBox)sender).SelectedIndex + 2;
                RM.SetHKLMValue(@"SYSTEM\CurrentControlSet\Services\" + currentService.ServiceName, "Start", currentStartMode);
            }

        }

        private void tvApplications_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Tag is the XmlGroup stored by InitializeTreeViewApplications.
            XmlGroup xmGrp = (XmlGroup)e.Node.Tag;

            this.currentGroup = xmGrp;
            LoadApplication();
        }

        private void tpApplications_Enter(object sender, EventArgs e)
        {
            // Redisplays the last selected application group on returning to this tab; before any
            // selection nothing happens.
            LoadApplication();
        }

        /// <summary>
        /// Méthode permettant d'afficher les parametres de l'application
        /// </summary>
        private void LoadApplication()
        {
            // Shows only the parameters tab for currentGroup: removes the information tab, empties
            // or adds the parameters tab, then rebuilds grpParams.
            if (currentGroup != null)
            {
                if (tcInfo.Controls.Contains(tpInformations))
                {
                    this.tpInformations.Controls.Clear();
                    this.tcInfo.Controls.Remove(this.tpInformations);
                }
                if (this.tcInfo.Controls.Contains(this.tpParameters))
                {
                    this.tpParameters.Controls.Clear();
                }
                else
                {
                    this.tcInfo.Controls.Add(this.tpParameters);
                }
                AddParametersServices();
            }
        }
        private void tpServices_Enter(object sender, EventArgs e)
        {
            // Restores the view of the last selected service on returning to the services tab.
            LoadService();
        }

        private void LoadService()
        {
            // Nothing happens until a service node has been selected.
            if (selectedServiceName != null)
            {
                // The indexer returns null for an unknown key, such as a root node's "services"
                // tag.
                currentService = (ServiceController)allServices[selectedServiceName];
                if (currentService != null)
                {
                    if (!tcInfo.Controls.Contains(tpInformations))
                    {
                        this.tcInfo.Controls.Add(this.tpInformations);
                    }

                    // Built only when the parameters tab is absent, so reselecting while it shows
                    // keeps its contents.
                    if (selectedServiceName.ToLower().Contains("paseo") 
                        && !tcInfo.Controls.Contains(tpParameters) )
                    {
                        grpParams.Controls.Clear();
                        this.tcInfo.Controls.Add(this.tpParameters);
                        // The information tab is rebuilt before the parameter lookup, which uses
                        // the service name as group ID.
                        this.AddInformationsServices();
                        // Afficher les parametres pour les services
                        currentGroup = parametersManager.GetGroupByID(currentService.ServiceName);
                        if (currentGroup != null)
                        {
                            AddParametersServices();
                        }
                    }

                    // Services whose name does not contain "paseo" never keep the parameters
                    // tab.
                    if (!selectedServiceName.ToLower().Contains("paseo")
                        && tcInfo.Controls.Contains(tpParameters))
                    {
                        this.tcInfo.Controls.Remove(this.tpParameters);
                    }
                }
                else
                {
                    // With no matching service the information tab is still added, without
                    // rebuilding its contents.
                    if (!tcInfo.Controls.Contains(tpInformations))
                    {
                        this.tcInfo.Controls.Add(this.tpInformations);
                    }
                }
            }
        }

        private void CloseTsMenuIt_Click(object sender, EventArgs e)
        {
            // Same effect as the mnuExit command.
            this.Dispose();
        }

        #endregion

        private void ZalreVan_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposes the tray icon when the form closes so it leaves the notification area.
            this.trayIcon.Dispose();
        }
    }
    #endregion
}
