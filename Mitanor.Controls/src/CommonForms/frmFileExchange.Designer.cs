using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Controls.CommonForms
{
    public partial class frmFileExchange
    {
        #region Code généré par le Concepteur Windows Form
        private System.Windows.Forms.ImageList ilToolbar;
        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandMgr;
        private Janus.Windows.UI.CommandBars.UICommand mnuAdd;
        private Janus.Windows.UI.CommandBars.UICommand mnuRemove;
        private Janus.Windows.UI.CommandBars.UICommandBar jcbStandard;
        private Janus.Windows.UI.CommandBars.UICommand mnuEdit;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UICommand mnuAdd1;
        private Janus.Windows.UI.CommandBars.UICommand mnuEdit1;
        private Janus.Windows.UI.CommandBars.UICommand mnuRemove1;
        private Janus.Windows.UI.CommandBars.UICommand Separator1;
        private Janus.Windows.UI.CommandBars.UICommand mnuClear1;
        private Janus.Windows.UI.CommandBars.UICommand mnuClear;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UICommandBar jcbMenu;
        private Janus.Windows.UI.CommandBars.UICommand mnuFile1;
        private Janus.Windows.UI.CommandBars.UICommand mnuClose;
        private Janus.Windows.UI.CommandBars.UICommand mnuFile;
        private Janus.Windows.UI.CommandBars.UICommand mnuAdd2;
        private Janus.Windows.UI.CommandBars.UICommand mnuEdit2;
        private Janus.Windows.UI.CommandBars.UICommand mnuRemove2;
        private Janus.Windows.UI.CommandBars.UICommand Separator2;
        private Janus.Windows.UI.CommandBars.UICommand mnuClear2;
        private Janus.Windows.UI.CommandBars.UICommand Separator3;
        private Janus.Windows.UI.CommandBars.UICommand mnuClose1;
        private Janus.Windows.UI.CommandBars.UIContextMenu cmList;
        private Janus.Windows.UI.CommandBars.UICommand mnuAdd3;
        private Janus.Windows.UI.CommandBars.UICommand mnuEdit3;
        private Janus.Windows.UI.CommandBars.UICommand mnuRemove3;
        private Janus.Windows.UI.CommandBars.UICommand Separator4;
        private Janus.Windows.UI.CommandBars.UICommand mnuClear3;
        private System.Windows.Forms.ListView lvFiles;
        private ColumnHeader chExchangeMode;
        private ColumnHeader chSourceFile;
        private ColumnHeader chTargetFile;
        private ColumnHeader chDeleteAfterGet;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFileExchange));
            this.ilToolbar = new System.Windows.Forms.ImageList(this.components);
            this.uiCommandMgr = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.jcbMenu = new Janus.Windows.UI.CommandBars.UICommandBar();
            this.mnuFile1 = new Janus.Windows.UI.CommandBars.UICommand("mnuFile");
            this.jcbStandard = new Janus.Windows.UI.CommandBars.UICommandBar();
            this.mnuAdd1 = new Janus.Windows.UI.CommandBars.UICommand("mnuAdd");
            this.mnuEdit1 = new Janus.Windows.UI.CommandBars.UICommand("mnuEdit");
            this.mnuRemove1 = new Janus.Windows.UI.CommandBars.UICommand("mnuRemove");
            this.Separator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.mnuClear1 = new Janus.Windows.UI.CommandBars.UICommand("mnuClear");
            this.mnuAdd = new Janus.Windows.UI.CommandBars.UICommand("mnuAdd");
            this.mnuClear = new Janus.Windows.UI.CommandBars.UICommand("mnuClear");
            this.mnuEdit = new Janus.Windows.UI.CommandBars.UICommand("mnuEdit");
            this.mnuRemove = new Janus.Windows.UI.CommandBars.UICommand("mnuRemove");
            this.mnuClose = new Janus.Windows.UI.CommandBars.UICommand("mnuClose");
            this.mnuFile = new Janus.Windows.UI.CommandBars.UICommand("mnuFile");
            this.mnuAdd2 = new Janus.Windows.UI.CommandBars.UICommand("mnuAdd");
            this.mnuEdit2 = new Janus.Windows.UI.CommandBars.UICommand("mnuEdit");
            this.mnuRemove2 = new Janus.Windows.UI.CommandBars.UICommand("mnuRemove");
            this.Separator2 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.mnuClear2 = new Janus.Windows.UI.CommandBars.UICommand("mnuClear");
            this.Separator3 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.mnuClose1 = new Janus.Windows.UI.CommandBars.UICommand("mnuClose");
            this.cmList = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.mnuAdd3 = new Janus.Windows.UI.CommandBars.UICommand("mnuAdd");
            this.mnuEdit3 = new Janus.Windows.UI.CommandBars.UICommand("mnuEdit");
            this.mnuRemove3 = new Janus.Windows.UI.CommandBars.UICommand("mnuRemove");
            this.Separator4 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.mnuClear3 = new Janus.Windows.UI.CommandBars.UICommand("mnuClear");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.lvFiles = new System.Windows.Forms.ListView();
            this.chExchangeMode = new System.Windows.Forms.ColumnHeader();
            this.chSourceFile = new System.Windows.Forms.ColumnHeader();
            this.chTargetFile = new System.Windows.Forms.ColumnHeader();
            this.chDeleteAfterGet = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).BeginInit();
            this.uiBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandMgr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jcbMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jcbStandard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.TopRebar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiBackground
            // 
            this.uiBackground.Controls.Add(this.lvFiles);
            this.uiBackground.Location = new System.Drawing.Point(0, 50);
            this.uiBackground.Size = new System.Drawing.Size(592, 376);
            this.uiBackground.Controls.SetChildIndex(this.lvFiles, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
            // 
            // uiButtonsPanel
            // 
            this.uiButtonsPanel.Location = new System.Drawing.Point(0, 337);
            this.uiButtonsPanel.Size = new System.Drawing.Size(592, 39);
            // 
            // ilToolbar
            // 
            this.ilToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilToolbar.ImageStream")));
            this.ilToolbar.TransparentColor = System.Drawing.Color.Transparent;
            this.ilToolbar.Images.SetKeyName(0, "Add");
            this.ilToolbar.Images.SetKeyName(1, "Clear");
            this.ilToolbar.Images.SetKeyName(2, "Edit");
            this.ilToolbar.Images.SetKeyName(3, "Remove");
            this.ilToolbar.Images.SetKeyName(4, "File Exchange");
            this.ilToolbar.Images.SetKeyName(5, "Get");
            this.ilToolbar.Images.SetKeyName(6, "Put");
            // 
            // uiCommandMgr
            // 
            this.uiCommandMgr.BottomRebar = this.BottomRebar1;
            this.uiCommandMgr.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.jcbMenu,
            this.jcbStandard});
            this.uiCommandMgr.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.mnuAdd,
            this.mnuClear,
            this.mnuEdit,
            this.mnuRemove,
            this.mnuClose,
            this.mnuFile});
            this.uiCommandMgr.ContainerControl = this;
            this.uiCommandMgr.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this.cmList});
            this.uiCommandMgr.Id = new System.Guid("29869684-6d8a-46c1-b651-36f58365a435");
            this.uiCommandMgr.ImageList = this.ilToolbar;
            this.uiCommandMgr.LeftRebar = this.LeftRebar1;
            this.uiCommandMgr.RightRebar = this.RightRebar1;
            this.uiCommandMgr.TopRebar = this.TopRebar1;
            this.uiCommandMgr.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uiCommandMgr_CommandClick);
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandMgr;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 425);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(594, 0);
            this.BottomRebar1.TabIndex = 26;
            // 
            // jcbMenu
            // 
            this.jcbMenu.CommandBarType = Janus.Windows.UI.CommandBars.CommandBarType.Menu;
            this.jcbMenu.CommandManager = this.uiCommandMgr;
            this.jcbMenu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.mnuFile1});
            this.jcbMenu.Key = "jcbMenu";
            this.jcbMenu.Location = new System.Drawing.Point(0, 0);
            this.jcbMenu.LockCommandBar = Janus.Windows.UI.InheritableBoolean.True;
            this.jcbMenu.Name = "jcbMenu";
            this.jcbMenu.RowIndex = 0;
            this.jcbMenu.Size = new System.Drawing.Size(592, 24);
            this.jcbMenu.TabIndex = 1;
            this.jcbMenu.Text = "<jcbMenu>";
            // 
            // mnuFile1
            // 
            this.mnuFile1.Key = "mnuFile";
            this.mnuFile1.Name = "mnuFile1";
            // 
            // jcbStandard
            // 
            this.jcbStandard.CommandManager = this.uiCommandMgr;
            this.jcbStandard.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.mnuAdd1,
            this.mnuEdit1,
            this.mnuRemove1,
            this.Separator1,
            this.mnuClear1});
            this.jcbStandard.CommandsStyle = Janus.Windows.UI.CommandBars.CommandStyle.Image;
            this.jcbStandard.Key = "jcbStandard";
            this.jcbStandard.Location = new System.Drawing.Point(0, 24);
            this.jcbStandard.Name = "jcbStandard";
            this.jcbStandard.RowIndex = 1;
            this.jcbStandard.Size = new System.Drawing.Size(214, 26);
            this.jcbStandard.TabIndex = 0;
            this.jcbStandard.Text = "<jcbStandard>";
            // 
            // mnuAdd1
            // 
            this.mnuAdd1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
            this.mnuAdd1.Key = "mnuAdd";
            this.mnuAdd1.Name = "mnuAdd1";
            // 
            // mnuEdit1
            // 
            this.mnuEdit1.Key = "mnuEdit";
            this.mnuEdit1.Name = "mnuEdit1";
            // 
            // mnuRemove1
            // 
            this.mnuRemove1.Key = "mnuRemove";
            this.mnuRemove1.Name = "mnuRemove1";
            // 
            // Separator1
            // 
            this.Separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator1.Key = "Separator";
            this.Separator1.Name = "Separator1";
            // 
            // mnuClear1
            // 
            this.mnuClear1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
            this.mnuClear1.Key = "mnuClear";
            this.mnuClear1.Name = "mnuClear1";
            // 
            // mnuAdd
            // 
            this.mnuAdd.ImageIndex = 0;
            this.mnuAdd.Key = "mnuAdd";
            this.mnuAdd.Name = "mnuAdd";
            this.mnuAdd.Shortcut = System.Windows.Forms.Shortcut.Ins;
            this.mnuAdd.Text = "<Add>";
            // 
            // mnuClear
            // 
            this.mnuClear.ImageIndex = 1;
            this.mnuClear.Key = "mnuClear";
            this.mnuClear.Name = "mnuClear";
            this.mnuClear.Text = "<Clear>";
            // 
            // mnuEdit
            // 
            this.mnuEdit.ImageIndex = 2;
            this.mnuEdit.Key = "mnuEdit";
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Text = "<Edit>";
            // 
            // mnuRemove
            // 
            this.mnuRemove.ImageIndex = 3;
            this.mnuRemove.Key = "mnuRemove";
            this.mnuRemove.Name = "mnuRemove";
            this.mnuRemove.Shortcut = System.Windows.Forms.Shortcut.Del;
            this.mnuRemove.Text = "<Remove>";
            // 
            // mnuClose
            // 
            this.mnuClose.Key = "mnuClose";
            this.mnuClose.Name = "mnuClose";
            this.mnuClose.Text = "<Close>";
            // 
            // mnuFile
            // 
            this.mnuFile.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.mnuAdd2,
            this.mnuEdit2,
            this.mnuRemove2,
            this.Separator2,
            this.mnuClear2,
            this.Separator3,
            this.mnuClose1});
            this.mnuFile.Key = "mnuFile";
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Text = "<File>";
            // 
            // mnuAdd2
            // 
            this.mnuAdd2.Key = "mnuAdd";
            this.mnuAdd2.Name = "mnuAdd2";
            // 
            // mnuEdit2
            // 
            this.mnuEdit2.Key = "mnuEdit";
            this.mnuEdit2.Name = "mnuEdit2";
            // 
            // mnuRemove2
            // 
            this.mnuRemove2.Key = "mnuRemove";
            this.mnuRemove2.Name = "mnuRemove2";
            // 
            // Separator2
            // 
            this.Separator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator2.Key = "Separator";
            this.Separator2.Name = "Separator2";
            // 
            // mnuClear2
            // 
            this.mnuClear2.Key = "mnuClear";
            this.mnuClear2.Name = "mnuClear2";
            // 
            // Separator3
            // 
            this.Separator3.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator3.Key = "Separator";
            this.Separator3.Name = "Separator3";
            // 
            // mnuClose1
            // 
            this.mnuClose1.Key = "mnuClose";
            this.mnuClose1.Name = "mnuClose1";
            // 
            // cmList
            // 
            this.cmList.CommandManager = this.uiCommandMgr;
            this.cmList.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.mnuAdd3,
            this.mnuEdit3,
            this.mnuRemove3,
            this.Separator4,
            this.mnuClear3});
            this.cmList.Key = "cmList";
            this.cmList.Popup += new System.EventHandler(this.cmList_Popup);
            // 
            // mnuAdd3
            // 
            this.mnuAdd3.Key = "mnuAdd";
            this.mnuAdd3.Name = "mnuAdd3";
            // 
            // mnuEdit3
            // 
            this.mnuEdit3.Key = "mnuEdit";
            this.mnuEdit3.Name = "mnuEdit3";
            // 
            // mnuRemove3
            // 
            this.mnuRemove3.Key = "mnuRemove";
            this.mnuRemove3.Name = "mnuRemove3";
            // 
            // Separator4
            // 
            this.Separator4.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator4.Key = "Separator";
            this.Separator4.Name = "Separator4";
            // 
            // mnuClear3
            // 
            this.mnuClear3.Key = "mnuClear";
            this.mnuClear3.Name = "mnuClear3";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandMgr;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 26);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 399);
            this.LeftRebar1.TabIndex = 24;
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandMgr;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(594, 26);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 399);
            this.RightRebar1.TabIndex = 25;
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.jcbStandard,
            this.jcbMenu});
            this.TopRebar1.CommandManager = this.uiCommandMgr;
            this.TopRebar1.Controls.Add(this.jcbStandard);
            this.TopRebar1.Controls.Add(this.jcbMenu);
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(592, 50);
            this.TopRebar1.TabIndex = 23;
            // 
            // lvFiles
            // 
            this.lvFiles.BackColor = System.Drawing.Color.AliceBlue;
            this.lvFiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chExchangeMode,
            this.chSourceFile,
            this.chTargetFile,
            this.chDeleteAfterGet});
            this.lvFiles.FullRowSelect = true;
            this.lvFiles.GridLines = true;
            this.lvFiles.Location = new System.Drawing.Point(0, 0);
            this.lvFiles.Name = "lvFiles";
            this.lvFiles.Size = new System.Drawing.Size(590, 310);
            this.lvFiles.TabIndex = 1;
            this.lvFiles.UseCompatibleStateImageBehavior = false;
            this.lvFiles.View = System.Windows.Forms.View.Details;
            this.lvFiles.DoubleClick += new System.EventHandler(this.currentListview_DoubleClick);
            this.lvFiles.Click += new System.EventHandler(this.currentListview_Click);
            // 
            // chExchangeMode
            // 
            this.chExchangeMode.Text = "<Exchange Mode>";
            this.chExchangeMode.Width = 130;
            // 
            // chSourceFile
            // 
            this.chSourceFile.Text = "<Source File>";
            this.chSourceFile.Width = 130;
            // 
            // chTargetFile
            // 
            this.chTargetFile.Text = "<Target File>";
            this.chTargetFile.Width = 150;
            // 
            // chDeleteAfterGet
            // 
            this.chDeleteAfterGet.Text = "<Delete After Get>";
            this.chDeleteAfterGet.Width = 200;
            // 
            // frmFileExchange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.ClientSize = new System.Drawing.Size(592, 426);
            this.Controls.Add(this.TopRebar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmFileExchange";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "<Files Exchange>";
            this.Controls.SetChildIndex(this.TopRebar1, 0);
            this.Controls.SetChildIndex(this.uiBackground, 0);
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).EndInit();
            this.uiBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandMgr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jcbMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jcbStandard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.TopRebar1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
