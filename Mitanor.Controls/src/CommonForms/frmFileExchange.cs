using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mitanor.Controls.Toolbox;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Controls.CommonForms
{
    /// <summary>
    /// Classe form de gestion du file exchange
    /// </summary>
    public partial class frmFileExchange : frmSmoothBase
    {
        #region variables
        private PaseoCommand scenarioCommand;
        private FileCollection filesList;
        #endregion

        #region properties
        public FileCollection FilesList
        {
            get { return filesList; }
            set { filesList = value; }
        }
        #endregion

        #region constructors
        public frmFileExchange(PaseoCommand scenarioCommand)
            : base()
        {
            InitializeComponent();
            this.InitializeText();

            this.scenarioCommand = scenarioCommand;
            this.filesList = this.scenarioCommand.Footer.FileExchangeList;

            LoadFileExchangeList();
            ControlMenusState();
        }
        #endregion

        #region methods
        /// <summary>
        /// Ajoute un nouveau transfert de fichiers
        /// </summary>
        private void AddFileExchange()
        {
            frmInsertFileExchange frm = new frmInsertFileExchange(this.scenarioCommand);
            DialogResult res = frm.ShowDialog();
            if (res == DialogResult.OK)
            {
                AddFileExchangeItem(frm.ExchangeMode, frm.SourceFile, frm.TargetFile, frm.DeleteAfterGet);
            }
        }

        /// <summary>
        /// Ajoute un élément de transfert de fichiers dans la ListView
        /// </summary>
        /// <param name="Mode"></param>
        /// <param name="sourceFile"></param>
        /// <param name="targetFile"></param>
        /// <param name="deleteAfterGet"></param>
        private void AddFileExchangeItem(PaseoFooterCommand Mode, string sourceFile, string targetFile, bool deleteAfterGet)
        {
            ListViewItem itm = new ListViewItem(Mode.ToString());
            itm.SubItems.Add(sourceFile);
            itm.SubItems.Add(targetFile);
            if (Mode == PaseoFooterCommand.Download)
                itm.SubItems.Add(ControlTools.ConvertToYesNo(deleteAfterGet));

            lvFiles.Items.Add(itm);
        }

        /// <summary>
        /// Gère l'activation des menus en fonction de la liste courante
        /// </summary>
        private void ControlMenusState()
        {
            if (lvFiles.SelectedItems.Count == 1)
            {
                mnuEdit.Enabled = Janus.Windows.UI.InheritableBoolean.True;
                mnuRemove.Enabled = Janus.Windows.UI.InheritableBoolean.True;
            }
            else
            {
                mnuEdit.Enabled = Janus.Windows.UI.InheritableBoolean.False;
                mnuRemove.Enabled = Janus.Windows.UI.InheritableBoolean.False;
            }
        }

        /// <summary>
        /// Edite un transfert de fichiers
        /// </summary>
        /// <param name="itm"></param>
        private void EditFileExchange(ListViewItem itm)
        {
            frmInsertFileExchange frm = new frmInsertFileExchange(this.scenarioCommand);
            frm.ExchangeMode = (PaseoFooterCommand)Enum.Parse(typeof(PaseoFooterCommand), itm.Text);
            frm.SourceFile = itm.SubItems[1].Text;
            frm.TargetFile = itm.SubItems[2].Text;
            if (itm.SubItems.Count > 3)
                frm.DeleteAfterGet = ControlTools.ConvertToTrueFalse(itm.SubItems[3].Text);
            else
                frm.DeleteAfterGet = false;

            DialogResult res = frm.ShowDialog();

            if (res == DialogResult.OK)
            {
                //Mise à jour du type
                itm.Text = frm.ExchangeMode.ToString();

                //Mise à jour de la source
                itm.SubItems[1].Text = frm.SourceFile;

                //Mise à jour de la Cible
                itm.SubItems[2].Text = frm.TargetFile;

                //Mise à jour de DeleteAfterGet
                if (itm.SubItems.Count > 3)
                    itm.SubItems[3].Text = ControlTools.ConvertToYesNo(frm.DeleteAfterGet);
                else
                    itm.SubItems.Add(ControlTools.ConvertToYesNo(frm.DeleteAfterGet));

                itm.Tag = "edited";
            }
        }

        /// <summary>
        /// Fournit l'élément PaseoFile correspondant à l'élément de la ListView passé en paramètre
        /// </summary>
        /// <param name="itm"></param>
        /// <returns></returns>
        private File GetPaseoFile(ListViewItem itm)
        {
            PaseoFooterCommand mode = (PaseoFooterCommand)Enum.Parse(typeof(PaseoFooterCommand), itm.Text);
            string sourceFile = itm.SubItems[1].Text;
            string targetFile = itm.SubItems[2].Text;

            return new File(mode, itm.Index.ToString(), sourceFile, targetFile, PaseoFileType.Text, ":", false);
        }

        /// <summary>
        /// Initialize les textes en fonction de la langue
        /// </summary>
        protected override void InitializeText()
        {
            this.jcbStandard.Text = resMgr.GetRessource("ScenarioDesigner.Menus.CommandBarStandard");
            this.jcbMenu.Text = resMgr.GetRessource("ScenarioDesigner.Menus.CommandBarMenu");

            this.Text = resMgr.GetRessource("ScenarioDesigner.FileExchange");

            //Menu File
            mnuFile.Text = resMgr.GetRessource("ScenarioDesigner.Menus.File");

            //Menu Add
            mnuAdd.Text = resMgr.GetRessource("ScenarioDesigner.Add");

            //Menu Clear
            mnuClear.Text = resMgr.GetRessource("ScenarioDesigner.Menus.DeleteAll");

            //Menu Close
            mnuClose.Text = resMgr.GetRessource("ScenarioDesigner.Menus.Close");

            //Menu Edit
            mnuEdit.Text = resMgr.GetRessource("ScenarioDesigner.Modify");

            //Menu Delete
            mnuRemove.Text = resMgr.GetRessource("ScenarioDesigner.Menus.Delete");

            //Appel de la population des boutons de contrôle
            ControlTools.PopulateCommandManagerToolTipText(uiCommandMgr);

            //Titres des colonnes
            chTargetFile.Text = resMgr.GetRessource("ScenarioDesigner.FileExchange.TargetFile");
            chSourceFile.Text = resMgr.GetRessource("ScenarioDesigner.FileExchange.SourceFile");
            chExchangeMode.Text = resMgr.GetRessource("ScenarioDesigner.FileExchange.SourceFolder");
            chDeleteAfterGet.Text = resMgr.GetRessource("ScenarioDesigner.FileExchange.DeleteAfterGet");
        }

        /// <summary>
        /// Charge la liste des transferts de fichiers à gérer
        /// </summary>
        private void LoadFileExchangeList()
        {
            lvFiles.Items.Clear();

            foreach (File file in filesList)
            {
                AddFileExchangeItem(file.Command, System.IO.Path.GetFileName(file.SourcePath), System.IO.Path.GetFileName(file.TargetPath), file.DeleteAfterGet);
            }
        }

        /// <summary>
        /// Supprime les éléments qui sont actuellement sélectionnés dans la ListView
        /// </summary>
        private void RemoveItems()
        {
            DialogResult res = MessageBox.Show(resMgr.GetRessource("ScenarioDesigner.Messages.GenericDeleteConfirmation"), Application.ProductName,
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                ListViewItem[] items = new ListViewItem[lvFiles.SelectedItems.Count];
                lvFiles.SelectedItems.CopyTo(items, 0);
                foreach (ListViewItem item in items)
                {
                    lvFiles.Items.Remove(item);
                }
            }
        }
        #endregion

        #region internal methods
        /// <summary>
        /// Méthode d'acceptation héritée
        /// Rempli la collection de fichiers en sortie de boîte de dialogue du File Exchange
        /// </summary>
        public override void Accept()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                //On vide la collection
                filesList.Clear();

                //On traite chaque élément
                File newFile;
                foreach (ListViewItem item in lvFiles.Items)
                {
                    newFile = GetPaseoFile(item);
                    newFile.DeleteAfterGet = item.SubItems.Count > 3 && ControlTools.ConvertToTrueFalse(item.SubItems[3].Text);
                    filesList.Add(newFile);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            base.Accept();
        }
        #endregion

        #region events
        /// <summary>
        /// Evénement sur popup du menu contextuel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmList_Popup(object sender, EventArgs e)
        {
            ControlMenusState();
        }

        /// <summary>
        /// Evénement sur click du composant
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void currentListview_Click(object sender, EventArgs e)
        {
            ControlMenusState();
        }

        /// <summary>
        /// Evénement sur double-click du composant
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void currentListview_DoubleClick(object sender, EventArgs e)
        {
            if (lvFiles.SelectedItems.Count == 1)
                EditFileExchange(lvFiles.SelectedItems[0]);
        }

        /// <summary>
        /// Evénement de sélection de l'onglet du PaaTab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiTabFileExchange_SelectedTabChanged(object sender, Janus.Windows.UI.Tab.TabEventArgs e)
        {
            ControlMenusState();
        }

        /// <summary>
        /// Gestion de l'appel des processus associés aux vénéments de chaque bouton
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiCommandMgr_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            switch (e.Command.Key)
            {
                case "mnuAdd":
                    AddFileExchange();
                    break;
                case "mnuClear":
                    //Sélection de tous les éléments
                    foreach (ListViewItem item in lvFiles.Items)
                    {
                        item.Selected = true;
                    }
                    //Suppression
                    RemoveItems();
                    break;
                case "mnuClose":
                    //Fermeture sans vérification
                    base.Cancel();
                    break;
                case "mnuEdit":
                    if (lvFiles.SelectedItems.Count == 1)
                        EditFileExchange(lvFiles.SelectedItems[0]);
                    break;
                case "mnuRemove":
                    RemoveItems();
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
