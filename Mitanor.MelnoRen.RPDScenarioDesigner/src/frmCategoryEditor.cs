/*
 * Shows a dialog where the user picks an icon for a category, either for a new category or for an
 * existing one. The constructor fills the icon list, selects the first icon and, when editing,
 * switches the title, shows the category's name and selects its current icon. Accept, from the
 * accept button or a double-click, requires a selected icon, creates a Category if none was
 * passed, and writes the icon's 1-based index into it. ResultCategory then returns that object;
 * when editing, it is the instance that was passed in, so the caller's category is changed
 * directly.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Mitanor.Controls.CommonForms;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.SettingsObjects;

namespace Mitanor.MelnoRen.RPDScenarioDesigner.Forms
{
    public class frmCategoryEditor : frmSmoothBase
    {
        /// <summary>
        /// Null for a new category until Accept succeeds, so it stays null if the dialog is
        /// cancelled. When editing, it holds the passed category from construction on.
        /// </summary>
        private Category resultCategory;
        private ListView lvCategoriesImages;
        private ImageList ilCategoriesLarge;
        private IContainer components;
        private Label lblNewName;
        private Label lblSelectIcon;
        private Janus.Windows.GridEX.EditControls.EditBox txtCategoryName;
        /// <summary>
        /// Return the resultCategory
        /// </summary>
        public Category ResultCategory
        {
            get { return this.resultCategory; }
        }

        public frmCategoryEditor()
            : this(null)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="editedCat"></param>
        public frmCategoryEditor(Category editedCat)
        {
            this.InitializeComponent();
            // The form title and labels are resource keys looked up through resMgr. The
            // angle-bracket texts set in InitializeComponent only show if these lookups are
            // skipped.
            this.Text = resMgr.GetRessource("ScenarioDesigner.Categories.NewCategory");
            this.lblNewName.Text = resMgr.GetRessource("ScenarioDesigner.Categories.Name");
            this.lblSelectIcon.Text = resMgr.GetRessource("ScenarioDesigner.Categories.SelectIcon");
            this.LoadCategoriesImages();
            // OnLoad later moves the focus to the icon list instead.
            this.ActiveControl = this.txtCategoryName;
            // Check if it's a modification
            if (editedCat != null)
            {
                this.Text = resMgr.GetRessource("ScenarioDesigner.Categories.ModifyCategory");
                // The category's Name is treated as a resource key and localized for display. The
                // box is disabled and read-only, so the name cannot be edited here.
                this.txtCategoryName.Text = resMgr.GetRessource(editedCat.Name);
                // IconIndex is 1-based while list items are 0-based, so an IconIndex of 3 selects
                // item 2. This must run after LoadCategoriesImages has filled the list. It replaces
                // the default selection of the first icon, which is cleared first: though
                // MultiSelect is off, Mono's list (no handle yet) would keep both selected.
                this.lvCategoriesImages.Items[0].Selected = false;
                // An IconIndex of 0, or one above the number of loaded images, throws here.
                this.lvCategoriesImages.Items[editedCat.IconIndex - 1].Selected = true;
                this.resultCategory = editedCat;
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCategoryEditor));
            this.lblSelectIcon = new System.Windows.Forms.Label();
            this.lvCategoriesImages = new System.Windows.Forms.ListView();
            this.lblNewName = new System.Windows.Forms.Label();
            this.txtCategoryName = new Janus.Windows.GridEX.EditControls.EditBox();
            this.ilCategoriesLarge = new System.Windows.Forms.ImageList(this.components);
            this.uiBackground.BeginInit();
            this.uiBackground.SuspendLayout();
            this.uiButtonsPanel.BeginInit();
            this.SuspendLayout();
            // 
            // uiBackground
            // 
            this.uiBackground.Controls.Add(this.lblSelectIcon);
            this.uiBackground.Controls.Add(this.lvCategoriesImages);
            this.uiBackground.Controls.Add(this.lblNewName);
            this.uiBackground.Controls.Add(this.txtCategoryName);
            this.uiBackground.Size = new System.Drawing.Size(402, 326);
            this.uiBackground.Controls.SetChildIndex(this.txtCategoryName, 0);
            this.uiBackground.Controls.SetChildIndex(this.lblNewName, 0);
            this.uiBackground.Controls.SetChildIndex(this.lvCategoriesImages, 0);
            this.uiBackground.Controls.SetChildIndex(this.lblSelectIcon, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
            // 
            // uiButtonsPanel
            // 
            this.uiButtonsPanel.Location = new System.Drawing.Point(0, 287);
            this.uiButtonsPanel.Size = new System.Drawing.Size(402, 39);
            // 
            // lblSelectIcon
            // 
            this.lblSelectIcon.AutoSize = true;
            this.lblSelectIcon.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectIcon.Location = new System.Drawing.Point(8, 7);
            this.lblSelectIcon.Name = "lblSelectIcon";
            this.lblSelectIcon.Size = new System.Drawing.Size(142, 13);
            this.lblSelectIcon.TabIndex = 0;
            this.lblSelectIcon.Text = "<Category.SelectIcon>";
            this.lblSelectIcon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lvCategoriesImages
            // 
            this.lvCategoriesImages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvCategoriesImages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvCategoriesImages.HideSelection = false;
            this.lvCategoriesImages.Location = new System.Drawing.Point(8, 25);
            this.lvCategoriesImages.MultiSelect = false;
            this.lvCategoriesImages.Name = "lvCategoriesImages";
            this.lvCategoriesImages.Size = new System.Drawing.Size(390, 256);
            this.lvCategoriesImages.TabIndex = 1;
            this.lvCategoriesImages.UseCompatibleStateImageBehavior = false;
            this.lvCategoriesImages.DoubleClick += new System.EventHandler(this.lvCategoriesImages_DoubleClick);
            this.lvCategoriesImages.SelectedIndexChanged += new System.EventHandler(this.lvCategoriesImages_SelectedIndexChanged);
            // 
            // lblNewName
            // 
            this.lblNewName.AutoSize = true;
            this.lblNewName.BackColor = System.Drawing.Color.Transparent;
            this.lblNewName.Location = new System.Drawing.Point(8, 7);
            this.lblNewName.Name = "lblNewName";
            this.lblNewName.Size = new System.Drawing.Size(169, 13);
            this.lblNewName.TabIndex = 0;
            this.lblNewName.Text = "<Category.EnterNewName>";
            this.lblNewName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNewName.Visible = false;
            // 
            // txtCategoryName
            // 
            this.txtCategoryName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCategoryName.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtCategoryName.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtCategoryName.Enabled = false;
            this.txtCategoryName.Location = new System.Drawing.Point(8, 25);
            this.txtCategoryName.Name = "txtCategoryName";
            this.txtCategoryName.ReadOnly = true;
            this.txtCategoryName.Size = new System.Drawing.Size(390, 21);
            this.txtCategoryName.TabIndex = 22;
            this.txtCategoryName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtCategoryName.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // ilCategoriesLarge
            // 
            this.ilCategoriesLarge.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilCategoriesLarge.ImageSize = new System.Drawing.Size(32, 32);
            this.ilCategoriesLarge.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frmCategoryEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(402, 326);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(205, 175);
            this.Name = "frmCategoryEditor";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "<ScenarioDesigner.Categories.NewCategory>";
            this.uiBackground.EndInit();
            this.uiBackground.ResumeLayout(false);
            this.uiBackground.PerformLayout();
            this.uiButtonsPanel.EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Check informations
        /// </summary>
        /// <returns></returns>
        private bool CheckInformations()
        {
            // Test if an icon has been selected
            if (this.lvCategoriesImages.SelectedItems.Count <= 0)
            {
                // Warns the user, moves focus to the list and returns false, so Accept does not
                // close the dialog.
                MessageBox.Show(this.resMgr.GetRessource("ScenarioDesigner.Messages.Categories.SelectIcon"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.lvCategoriesImages.Select();
                return false;
            }
            else
            {
                // All informations are correct
                return true;
            }
        }

        /// <summary>
        /// Load all category images from resources and add them to the list view
        /// </summary>
        private void LoadCategoriesImages()
        {
            // The toolbox image list replaces the one created in InitializeComponent.
            this.ilCategoriesLarge = IconsToolbox.LoadCategoriesImages(ImageSize.Large);
            this.lvCategoriesImages.Items.Clear();
            this.lvCategoriesImages.LargeImageList = this.ilCategoriesLarge;
            for (int i = 0; i < this.ilCategoriesLarge.Images.Count; i++)
            {
                // Item i shows image i with the text i + 1, so the third image is labelled "3",
                // matching the 1-based IconIndex.
                this.lvCategoriesImages.Items.Add(Convert.ToString(i + 1), i);
            }
            // Select the first icon
            if (this.lvCategoriesImages.Items.Count > 0)
                this.lvCategoriesImages.Items[0].Selected = true;
        }

        /// <summary>
        /// Process click on the accept button
        /// </summary>
        public override void Accept()
        {
            if (this.CheckInformations())
            {
                // A new category is created here, with the default group and the localized default
                // name, which the user can then rename in the categories tree.
                if (this.resultCategory == null)
                    this.resultCategory = new Category(0, resMgr.GetRessource("ScenarioDesigner.Categories.NewCategory"), 1);
                // CheckInformations guarantees SelectedItems[0] exists. Item index 2 is stored as
                // IconIndex 3, the reverse of the constructor's mapping.
                this.resultCategory.IconIndex = this.lvCategoriesImages.SelectedItems[0].Index + 1;
                base.Accept();
            }
        }

        /// <summary>
        /// Give the focus to the icons list
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after the constructor, so this overrides its focus on the disabled name box.
            this.ActiveControl = this.lvCategoriesImages;
        }

        private void lvCategoriesImages_DoubleClick(object sender, EventArgs e)
        {
            // A double-click accepts with the clicked icon, after the same check as the accept
            // button.
            this.Accept();
        }

        private void lvCategoriesImages_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvCategoriesImages.SelectedItems.Count > 0)
            {
                // Scrolls the chosen icon into view, for example when editing selects an icon far
                // down the list.
                this.lvCategoriesImages.SelectedItems[0].EnsureVisible();
            }
        }
    }
}
