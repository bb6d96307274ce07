/*
 * Edits a single catalog entry in a window: an identifier GUID, French and English titles and
 * summaries, a technology, an edition, a category and category group, and a small and a large
 * image. The constructor loads translated texts, fills the drop-down lists from enums and user
 * preferences, then resets the fields, and one command handler sends menu and toolbar clicks to
 * new, open, save, save as, about and exit. Files are opened through LoadCatalogFile, whether they
 * come from a file dialog, a dropped file or a path set before the form loads. Saving first
 * validates with CheckCatalogInformations, then SaveCatalogFile serializes the fields. The changed
 * flag is set by the controls' change events and cleared after a load or a successful save, and it
 * drives the title's star and the save prompt on closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using Mitanor.Controls.CommonForms;
using Mitanor.MelnoRen.Catalog;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.SettingsObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.RegistryOps;
using Mitanor.MelnoRen.PaseoObjects;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;

namespace NormeTix
{
    /// <summary>
    /// Gestionnaire de catalogue de composants Sysarel.
    /// </summary>
    public partial class frmCatalogEditor : System.Windows.Forms.Form
    {
        #region Variables

        /// <summary>
        /// Indique si le catalogue courant a changé.
        /// </summary>
        private bool currentCatalogHasChanged = false;

        /// <summary>
        /// Chemin du fichier du catalogue courant.
        /// </summary>
        private string currentCatalogFilePath = null;

        /// <summary>
        /// Préférences Sysarel de l'utilisateur (en cours)
        /// </summary>
        private Preferences prefs;

        /// <summary>
        /// Gestionnaire de ressources.
        /// </summary>
        private PaseoRessourcesManager resMgr;

        /// <summary>
        /// Case à cocher de l'association des fichiers pcc.
        /// </summary>
        private UICheckBox chkAssociate;

        /// <summary>
        /// Éditeur du type de fichier pcc.
        /// </summary>
        private FileTypeEditor pccFile;

        /// <summary>
        /// Gestionnaire du registre.
        /// </summary>
        private RegistryManager regMgr;

        #endregion

        #region Properties

        /// <summary>
        /// Obtient ou définit une valeur indiquant si le catalogue courant a été modifié.
        /// </summary>
        public bool CurrentCatalogHasChanged
        {
            get
            {
                return currentCatalogHasChanged;
            }
            // Rebuilds the title from scratch through SetFormText before appending the star, so
            // repeated true assignments never stack stars; with no file path the flag is still
            // stored but no star is shown.
            set
            {
                currentCatalogHasChanged = value;
                SetFormText();
                if (value && currentCatalogFilePath != null)
                {
                    this.Text += " *";
                }
            }
        }

        /// <summary>
        /// Obtient ou définit le chemin d'accès du fichier du catalogue courant.
        /// </summary>
        public string CurrentCatalogFilePath
        {
            get
            {
                return currentCatalogFilePath;
            }
            // Rewrites the title without a star whatever the changed flag holds; the star comes
            // back only on the next assignment to CurrentCatalogHasChanged.
            set
            {
                currentCatalogFilePath = value;
                SetFormText();
            }
        }

        #endregion

        #region Business

        /// <summary>
        /// Boîte de dialogue pour la sélection d'un catalogue de composants Sysarel.
        /// </summary>
        System.Windows.Forms.OpenFileDialog openDialog = new System.Windows.Forms.OpenFileDialog();

        #endregion
        
        #region Constructor

        /// <summary>
        /// Constructeur de base.
        /// </summary>
        public frmCatalogEditor()
        {
            //
            // Requis pour la prise en charge du Concepteur Windows Form
            //
            InitializeComponent();
            
            // Order matters: InitializeText creates resMgr, which PopulateCombos needs for
            // category names, and ClearFields must run after the lists are filled so it can select
            // a technology, an edition and the first category.
            InitializeText();
            PopulateCombos();
            ClearFields();
        }
        #endregion

        /// <summary>
        /// Vérifie les informations nécessaires à l'enregistrement du catalogue.
        /// </summary>
        /// <returns>True, false</returns>
        private bool CheckCatalogInformations()
        {
            // The exact empty check runs first; whitespace-only text passes here but fails the
            // GUID parse below, and both cases show the same required-field warning naming the
            // identifier label.
            if (txtWrapperID.Text == string.Empty)
            {
                System.Windows.Forms.MessageBox.Show(string.Format(resMgr.GetRessource("ScenarioDesigner.Warning.RequiredField"), lblWrapperID.Text), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                txtWrapperID.Focus();
                return false;
            }

            bool validWrapperID = true;
            try
            {
                // Parsed only to test the format and the result is discarded; for example "abc"
                // throws FormatException, while 32 hexadecimal digits with or without hyphens are
                // accepted.
                new Guid(txtWrapperID.Text);
            }
            catch (FormatException)
            {
                validWrapperID = false;
            }
            if (!validWrapperID)
            {
                System.Windows.Forms.MessageBox.Show(string.Format(resMgr.GetRessource("ScenarioDesigner.Warning.RequiredField"), lblWrapperID.Text), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                txtWrapperID.Focus();
                return false;
            }

            // Titles are trimmed before the test, so "   " is rejected; the summaries are never
            // checked and may be empty.
            if (txtFrenchTitle.Text.Trim().Equals(string.Empty))
            {
                System.Windows.Forms.MessageBox.Show(string.Format(resMgr.GetRessource("ScenarioDesigner.Warning.RequiredField"), lblFrenchTitle.Text), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                txtFrenchTitle.Focus();
                return false;
            }

            if (txtEnglishTitle.Text.Trim().Equals(string.Empty))
            {
                System.Windows.Forms.MessageBox.Show(string.Format(resMgr.GetRessource("ScenarioDesigner.Warning.RequiredField"), lblEnglishTitle.Text), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                txtEnglishTitle.Focus();
                return false;
            }

            // Both images are required because SaveCatalogFile converts each one to a string; the
            // checks stop at the first failure and focus the control that failed.
            if (picSmallImage.Image == null)
            {
                System.Windows.Forms.MessageBox.Show(string.Format(resMgr.GetRessource("ScenarioDesigner.Warning.RequiredField"), lblSmallImagePath.Text), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                picSmallImage.Focus();
                return false;
            }

            if (picLargeImage.Image == null)
            {
                System.Windows.Forms.MessageBox.Show(string.Format(resMgr.GetRessource("ScenarioDesigner.Warning.RequiredField"), lblLargeImagePath.Text), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                picLargeImage.Focus();
                return false;
            }

            // All checks passed, so SaveCatalogFile can parse the identifier as a Guid without a
            // format error.
            return true;
        }

        /// <summary>
        /// Efface les champs des informations du catalogue.
        /// </summary>
        private void ClearFields()
        {
            //Catalogue courant
            CurrentCatalogFilePath = null;
            // The path was cleared just above, so the title falls back to the product name and no
            // star can appear while these assignments fire the change handlers the designer wired.
            // A fresh identifier is generated rather than left blank, so a new catalog already
            // passes the identifier checks.
            txtWrapperID.Text = Guid.NewGuid().ToString();
            txtFrenchTitle.Text = string.Empty;
            txtFrenchSummary.Text = string.Empty;
            txtEnglishTitle.Text = string.Empty;
            txtEnglishSummary.Text = string.Empty;
            // Technology and edition are reset to fixed enum members, which PopulateCombos added
            // as item values.
            cbxTechnology.SelectedValue = Technology.DotNet;
            cbxEdition.SelectedValue = PaseoEditions.Unknown;
            picSmallImage.Image = null;
            picLargeImage.Image = null;
            // Guarded because preferences may define no categories; when the selection changes,
            // the category handler also reloads the matching groups.
            if (cbxCategory.Items.Count > 0)
            {
                cbxCategory.SelectedItem = cbxCategory.Items[0];
            }
            this.ActiveControl = txtWrapperID;
        }

        /// <summary>
        /// Charge les textes déjà traduits.
        /// </summary>
        private void InitializeText()
        {
            // resMgr is created here, and every later text lookup goes through it, including
            // validation messages and file filters.
            resMgr = new PaseoRessourcesManager();
            regMgr = new RegistryManager();

            // Starts with the bare product name; SetFormText replaces it once a file path exists.
            this.Text = System.Windows.Forms.Application.ProductName;

            //Menus

            jcbMenu.Text = resMgr.GetRessource("ScenarioDesigner.Menus.CommandBarMenu");
            jcbStandard.Text = resMgr.GetRessource("ScenarioDesigner.Menus.CommandBarStandard");

            mnuAbout.Text = resMgr.GetRessource("ScenarioDesigner.Menus.About");
            mnuExit.Text = resMgr.GetRessource("ScenarioDesigner.Menus.Exit");
            mnuFile.Text = resMgr.GetRessource("ScenarioDesigner.Menus.File");
            mnuHelp.Text = resMgr.GetRessource("ScenarioDesigner.Menus.Help");
            mnuNewCatalog.Text = resMgr.GetRessource("ScenarioDesigner.Menus.New");
            mnuOpenCatalog.Text = resMgr.GetRessource("ScenarioDesigner.Menus.Open");
            mnuSaveCatalog.Text = resMgr.GetRessource("ScenarioDesigner.Menus.Save");
            mnuSaveCatalogAs.Text = resMgr.GetRessource("ScenarioDesigner.Menus.SaveAs");

            //Informations du catalogue
            lblWrapperID.Text = resMgr.GetRessource("Common.Info.ID");
            lblEdition.Text = resMgr.GetRessource("ScenarioDesigner.Info.Edition");
            lblEnglishSummary.Text = resMgr.GetRessource("CatalogCreator.Info.EnglishSummary");
            lblEnglishTitle.Text = resMgr.GetRessource("CatalogCreator.Info.EnglishTitle");
            lblFrenchSummary.Text = resMgr.GetRessource("CatalogCreator.Info.FrenchSummary");
            lblFrenchTitle.Text = resMgr.GetRessource("CatalogCreator.Info.FrenchTitle");
            lblLargeImagePath.Text = resMgr.GetRessource("CatalogCreator.Info.LargeImage");
            lblSmallImagePath.Text = resMgr.GetRessource("CatalogCreator.Info.SmallImage");
            lblTechnology.Text = resMgr.GetRessource("ScenarioDesigner.Info.Technology");
            lblCategory.Text = resMgr.GetRessource("ScenarioDesigner.Category");
            lblCategoryGroup.Text = resMgr.GetRessource("SecurityManager.Group");

            uiBackgroundControls.Text = resMgr.GetRessource("CatalogCreator.Info.Informations");

            // Describes the pcc extension only; nothing reaches the registry until the association
            // handler calls Create.
            pccFile = new FileTypeEditor("pcc", "Sysarel Component Catalog");
        }

        /// <summary>
        /// Ouvre un fichier de catalogue.
        /// </summary>
        private void OpenCatalogFile()
        {
            // Starts in the catalogs folder under the path that RegistryManager.GetPaseoHome
            // returns.
            string startupDirectory = Path.Combine(RegistryManager.GetPaseoHome(), "catalogs");

            // openDialog is shared with picImage_Click, which swaps in a PNG filter, so the
            // catalog filter must be set again before each open.
            openDialog.Filter = resMgr.GetRessource("CatalogCreator.Filter.CatalogFile");
            // If the catalogs folder under the Sysarel home is missing, the dialog keeps its
            // previous or default directory.
            if (Directory.Exists(startupDirectory))
                openDialog.InitialDirectory = startupDirectory;
            openDialog.Multiselect = false;
            DialogResult dlgr = openDialog.ShowDialog();
            if (dlgr == DialogResult.OK)
            {
                // Cancelling the dialog leaves the current fields, path and changed flag
                // untouched.
                LoadCatalogFile(openDialog.FileName);
            }
        }
        /// <summary>
        /// Récupère les informations d'un fichier de catalogue et les affiche dans l'interface utilisateur.
        /// </summary>
        /// <param name="catalogFilePath">Chemin d'accès du catalogue à charger.</param>
        private void LoadCatalogFile(string catalogFilePath)
        {
            CatalogEntry catalogEntry = null;
            try
            {
                // The path is recorded only when deserialization does not throw, so a failed read
                // keeps the previous title and path.
                catalogEntry = SerializationTools.DeserializeCatalogEntry(catalogFilePath);
                CurrentCatalogFilePath = catalogFilePath;
                
            }
            catch (Exception ex)
            {
                // The message is shown and the method returns, but the finally block below still
                // runs with catalogEntry null and takes its else branch.
                System.Windows.Forms.MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;             
            }
            finally
            {
                // The fields are filled inside the finally block, and only when an entry came
                // back.
                if (catalogEntry != null)
                {
                    txtWrapperID.Text = catalogEntry.WrapperID.ToString();
                    txtFrenchTitle.Text = catalogEntry.FrenchTitle;
                    txtFrenchSummary.Text = catalogEntry.FrenchSummary;
                    txtEnglishTitle.Text = catalogEntry.EnglishTitle;
                    txtEnglishSummary.Text = catalogEntry.EnglishSummary;
                    // Enum values read from the file select the matching combo items, which
                    // PopulateCombos stored with the enum members as item values.
                    cbxTechnology.SelectedValue = catalogEntry.Technology;
                    cbxEdition.SelectedValue = catalogEntry.Edition;
                    // A null bitmap leaves its box empty, which CheckCatalogInformations rejects
                    // at the next save.
                    Bitmap smallBitmap = catalogEntry.GetSmallBitmap();
                    picSmallImage.Image = smallBitmap;
                    Bitmap largeBitmap = catalogEntry.GetLargeBitmap();
                    picLargeImage.Image = largeBitmap;
                    this.ActiveControl = txtWrapperID;
                    //Categories
                    cbxCategory.SelectedValue = catalogEntry.CategoryID;
                    // The category is set before the group because a category change can reload
                    // cbxCategoryGroup and reset it to its first item; in the reverse order the
                    // loaded group would be replaced.
                    cbxCategoryGroup.SelectedValue = catalogEntry.CategoryGroupID;
                    // The assignments above fire the change handlers and set the flag, so it is
                    // cleared last to mark the freshly loaded catalog as unchanged.
                    CurrentCatalogHasChanged = false;
                }
                else
                {
                    // Reached when deserialization returned null or threw; the message names the
                    // file path.
                    System.Windows.Forms.MessageBox.Show(string.Format(resMgr.GetRessource("CatalogCreator.Messages.InvalidCatalog"), catalogFilePath), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Remplit les listes déroulantes.
        /// </summary>
        private void PopulateCombos()
        {
            //Editions de logiciel
            PaseoEditions[] editions = (PaseoEditions[])Enum.GetValues(typeof(PaseoEditions));
            // Each enum member becomes an item whose text is the member name and whose value is
            // the member itself, so SelectedValue can be cast back to PaseoEditions when saving.
            cbxEdition.Items.Clear();
            foreach (PaseoEditions edition in editions)
            {
                cbxEdition.Items.Add(edition.ToString(), edition);
            }
            // Preselects the first member; ClearFields later replaces it with Unknown.
            cbxEdition.SelectedItem = cbxEdition.Items[0];

            //Technologies
            Technology[] technologies = (Technology[])Enum.GetValues(typeof(Technology));
            cbxTechnology.Items.Clear();
            foreach (Technology technology in technologies)
            {
                cbxTechnology.Items.Add(technology.ToString(), technology);
            }
            cbxTechnology.SelectedItem = cbxTechnology.Items[0];

            //Categories
            cbxCategory.ImageList = IconsToolbox.LoadCategoriesImages(ImageSize.Small);
            // Preferences are loaded once and kept in prefs, so that LoadGroups can look up
            // categories by ID later.
            prefs = new Preferences(true);
            cbxCategory.Items.Clear();
            // The group list stays disabled until LoadGroups finds at least one group for a
            // category.
            cbxCategoryGroup.Enabled = false;
            foreach (Category category in prefs.Categories)
            {
                // The item text is the translated category name and the value is the category ID,
                // which is read back as an int when saving.
                UIComboBoxItem catItem = cbxCategory.Items.Add(resMgr.GetRessource(category.Name), category.ID);
                // IconIndex is shifted down by one to index the image list; for example, a
                // category with IconIndex 3 shows the image at position 2.
                catItem.ImageIndex = category.IconIndex - 1;
            }

            if (cbxCategory.Items.Count > 0)
            {
                cbxCategory.SelectedItem = cbxCategory.Items[0];
            }

            //Associer le format pcc au programme CatalogCreator
            chkAssociate = new UICheckBox();
            chkAssociate.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // The association command is hidden from the command bars.
            mnuAssociate.Visible = Janus.Windows.UI.InheritableBoolean.False;
        }

        /// <summary>
        /// Sauvegarde le catalogue actuellement chargé.
        /// </summary>
        /// <param name="outputFilePath">Le chemin de sauvegarde du catalogue</param>
        private void SaveCatalogFile(string outputFilePath)
        {
            // Precondition: CheckCatalogInformations has passed, because the identifier is parsed
            // as a Guid here and both images are converted below.
            CatalogEntry catalogEntry = new CatalogEntry(txtWrapperID.Text);

            //Informations
            catalogEntry.WrapperID = new Guid(txtWrapperID.Text);
            // These casts rely on a selection being present and on the combos holding the enum
            // item values set by PopulateCombos.
            catalogEntry.Edition = (PaseoEditions)cbxEdition.SelectedValue;
            catalogEntry.EnglishSummary = txtEnglishSummary.Text;
            catalogEntry.EnglishTitle = txtEnglishTitle.Text;
            catalogEntry.FrenchSummary = txtFrenchSummary.Text;
            catalogEntry.FrenchTitle = txtFrenchTitle.Text;

            // IconsToolbox turns each picture into string data so the entry can store it.
            string smallImageString = IconsToolbox.ConvertBitmapToString((Bitmap)picSmallImage.Image);
            string largeImageString = IconsToolbox.ConvertBitmapToString((Bitmap)picLargeImage.Image);

            catalogEntry.LargeImageData = largeImageString;
            catalogEntry.SmallImageData = smallImageString;
            // The publication date is stamped with the local time on every save and is not kept
            // from the loaded file.
            catalogEntry.PublicationDate = DateTime.Now;

            catalogEntry.Technology = (Technology)cbxTechnology.SelectedValue;

            //Categories
            catalogEntry.CategoryID = (int)cbxCategory.SelectedValue;
            // The category ID is required, but the group is optional: with no group selected,
            // CategoryGroupID keeps whatever value the entry was constructed with.
            if (cbxCategoryGroup.SelectedValue != null)
            {
                catalogEntry.CategoryGroupID = (int)cbxCategoryGroup.SelectedValue;
            }

            try
            {
                SerializationTools.SerializeCatalogEntry(catalogEntry, outputFilePath);
                // The flag is cleared only after serialization succeeds; on failure it stays set,
                // so the closing prompt still keeps the form open.
                CurrentCatalogHasChanged = false;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Sauvegarde le catalogue courant dans un nouveau fichier.
        /// </summary>
        public string SaveCatalogFileAs()
        {
            // Always prompts, starting in the user's documents folder rather than the catalogs
            // folder used for opening, and asks before overwriting a file.
            SaveFileDialog outputDialog = new SaveFileDialog();
            outputDialog.Filter = resMgr.GetRessource("CatalogCreator.Filter.CatalogFile");
            outputDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            outputDialog.OverwritePrompt = true;
            DialogResult dlgr = outputDialog.ShowDialog();
            if (dlgr == DialogResult.OK)
            {
                // The path is assigned after the save call, which refreshes the title to the new
                // name without a star.
                SaveCatalogFile(outputDialog.FileName);
                CurrentCatalogFilePath = outputDialog.FileName;
                // Returns the chosen path, or null when the dialog is cancelled, in which case the
                // path and changed flag stay as they were.
                return outputDialog.FileName;
            }
            return null;
        }

        /// <summary>
        /// Définit le texte de la fenêtre principale.
        /// </summary>
        private void SetFormText()
        {
            // Example: with no path the title is just the product name; with D:\a.pcc it reads
            // "ProductName - [D:\a.pcc]".
            if (currentCatalogFilePath == null)
            {
                this.Text = System.Windows.Forms.Application.ProductName;
                return;
            }

            this.Text = string.Format("{0} - [{1}]", System.Windows.Forms.Application.ProductName, currentCatalogFilePath);
        }

        /// <summary>
        /// Charge les groupes associés à la catégorie sélectionnée.
        /// </summary>
        private void LoadGroups()
        {
            // Does nothing when no category is selected, so the group list keeps its previous
            // content.
            if (cbxCategory.SelectedItem != null)
            {
                // The item value holds the category ID added by PopulateCombos, and prefs resolves
                // it back to a Category with its groups.
                int categoryID = Convert.ToInt32(cbxCategory.SelectedItem.Value);
                Category category = prefs.GetCategoryByID(categoryID);

                // Cleared before refilling so that groups from the previous category never mix in;
                // if the new category has none, the list stays empty and its Enabled state does
                // not change.
                cbxCategoryGroup.Items.Clear();
                foreach (CategoryGroup catGroup in category.Groups)
                {
                    cbxCategoryGroup.Items.Add(resMgr.GetRessource(catGroup.Name), catGroup.ID);
                }

                if (cbxCategoryGroup.Items.Count > 0)
                {
                    // The first group is preselected and the combo enabled, which undoes the
                    // disabled state set in PopulateCombos.
                    cbxCategoryGroup.SelectedItem = cbxCategoryGroup.Items[0];
                    cbxCategoryGroup.Enabled = true;
                }
            }
        }

        #region Events

        /// <summary>
        /// En cas de clic pour la création d'un nouveau GUID.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNewGUID_Click(object sender, EventArgs e)
        {
            // Replaces the identifier with a new random GUID; the text change marks the catalog as
            // changed through Catalog_Changed.
            txtWrapperID.Text = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// En cas de changement dans le catalogue (informations, ...)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Catalog_Changed(object sender, EventArgs e)
        {
            // Shared by the text and selection change events; going through the property keeps the
            // title's star in step with the flag.
            CurrentCatalogHasChanged = true;
        }

        /// <summary>
        /// En cas de changement de catégorie sélectionnée.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxCategory_SelectedItemChanged(object sender, EventArgs e)
        {
            // Groups are reloaded before flagging, so the group combo already matches the new
            // category.
            LoadGroups();
            CurrentCatalogHasChanged = true;
        }

        /// <summary>
        /// En cas de clic sur l'élément de menu permettant l'association des catalogues pcc au programme Catalog Creator.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAssociate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // When checked, the pcc type is registered with an open action and an icon; when
                // unchecked, the registration is removed.
                if (chkAssociate.Checked)
                {
                    //Association du fichier
                    pccFile.Create();
                    // The command quotes both the executable path and %1, the shell's placeholder
                    // for the opened file, so paths with spaces reach the program as one argument
                    // each.
                    pccFile.AddAction("open", string.Empty, string.Format("\"{0}\" \"%1\"", Application.ExecutablePath), true);
                    // The ",0" suffix points the icon at the first icon resource in the
                    // executable.
                    pccFile.SetDefaultIcon(string.Format("{0},0", Application.ExecutablePath));
                }
                else
                {
                    pccFile.Delete();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // Lets pending window messages run right after the registry change.
            System.Windows.Forms.Application.DoEvents();
        }

        #region Drag'n drop

        private void frmCatalogEditor_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Only file drops are accepted, with the copy cursor; any other data is refused.
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void frmCatalogEditor_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                // FileDrop data is an array of paths; only the first path is loaded and any others
                // are ignored.
                System.Array dataArray = (System.Array)e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);

                if (dataArray != null)
                {
                    string pccFilePath = dataArray.GetValue(0).ToString();
                    LoadCatalogFile(pccFilePath);
                    this.Activate();
                }
            }
            catch (Exception ex)
            {
                // Errors during a drop are written to the console only, with no message box.
                Console.WriteLine(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Chargement de la fenêtre principale.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmCatalogEditor_Load(object sender, EventArgs e)
        {
            // A caller can set CurrentCatalogFilePath after construction and before showing the
            // form; the catalog is then loaded here, because the constructor's ClearFields had
            // reset the path to null.
            if (currentCatalogFilePath != null)
            {
                LoadCatalogFile(currentCatalogFilePath);
            }
        }

        private void picImage_Click(object sender, EventArgs e)
        {
            // One handler serves both picture boxes, and sender tells which one receives the
            // image.
            PictureBox picImage = (PictureBox)sender;
            // Overwrites the shared dialog's catalog filter; OpenCatalogFile sets its own filter
            // again before use.
            openDialog.Filter = "Portable Network Graphics (*.png)|*.png";
            openDialog.Multiselect = false;
            DialogResult dlgr = openDialog.ShowDialog();
            if (dlgr == DialogResult.OK)
            {
                try
                {
                    // An unreadable or non-image file throws here, and the catch reports it
                    // without changing the picture.
                    Image selectedImage = Image.FromFile(openDialog.FileName);
                    if (selectedImage != null)
                    {
                        picImage.Image = selectedImage;
                        CurrentCatalogHasChanged = true;
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void uiCommandMgr_CommandClick(object sender, CommandEventArgs e)
        {
            // Menu entries and toolbar buttons for the same action share a Key, so each pair lands
            // in the same case.
            switch (e.Command.Key)
            {
                case "mnuAbout":
                    frmSplashBase about = new frmSplashBase();
                    about.ShowDialog();
                    break;
                case "mnuExit":
                    this.Close();
                    break;
                case "mnuNewCatalog":
                    // Resets the fields without a save prompt, so any unsaved changes are
                    // discarded.
                    ClearFields();
                    break;
                case "mnuOpenCatalog":
                    OpenCatalogFile();
                    break;
                case "mnuSaveCatalog":
                    // Validation comes first; with a known path the file is overwritten in place,
                    // otherwise the user picks one through SaveCatalogFileAs.
                    if (CheckCatalogInformations())
                    {
                        if (currentCatalogFilePath != null)
                        {
                            SaveCatalogFile(currentCatalogFilePath);
                        }
                        else
                        {
                            SaveCatalogFileAs();
                        }
                    }
                    break;
                case "mnuSaveCatalogAs":
                    if (CheckCatalogInformations())
                    {
                        SaveCatalogFileAs();
                    }
                    break;
            }
        }

        private void frmCatalogEditor_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (CurrentCatalogHasChanged)
            {
                DialogResult dialogResult = MessageBox.Show("Voulez-vous enregistrer les modifications apportées au catalogue?", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                switch (dialogResult)
                {
                    case DialogResult.No:
                        //Fermeture sans sauvegarde.
                        break;
                    case DialogResult.Cancel:
                        //Ne rien faire
                        e.Cancel = true;
                        break;
                    case DialogResult.Yes:
                        // Reuses the save command's path, which validates the fields and may open
                        // a Save As dialog.
                        uiCommandMgr_CommandClick(this, new CommandEventArgs(mnuSaveCatalog));
                        // The form stays open when the save did not complete.
                        e.Cancel = CurrentCatalogHasChanged;
                        break;
                }
            }
        }
        #endregion
    }
}
