/*
 * Drop-down-list combo box that lists PaseoCustomType values. Each item shows localized text,
 * carries the enum value and, optionally, an image whose key matches the value's name. The list
 * stays empty until FillCombo is called. ShowTheAllItem and ShowImages must be set before that
 * call, because they are read only while the items are built; Remove drops a single type
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Exceptions;

namespace Mitanor.Controls.ComboBox
{
    [Designer(typeof(PaseoComboBoxDesigner))]
    [ToolboxBitmap(typeof(System.Windows.Forms.ComboBox))]
    public class PaseoVariableTypes : UIComboBox
    {
        /// <summary>
        /// FillCombo always leaves out the enum value whose underlying number equals this constant.
        /// </summary>
        private const int PASEOCUSTOMTYPE_ALL_IMAGEINDEX = 5;
        private bool showTheAllItem;
        private bool showImages;
        private PaseoRessourcesManager resMgr;
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList ilVariables;
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaseoVariableTypes));
			this.ilVariables = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// ilVariables
			// 
			this.ilVariables.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilVariables.ImageStream")));
			this.ilVariables.TransparentColor = System.Drawing.Color.Transparent;
			this.ilVariables.Images.SetKeyName(0, "All");
			this.ilVariables.Images.SetKeyName(1, "Text");
			this.ilVariables.Images.SetKeyName(2, "Numeric");
			this.ilVariables.Images.SetKeyName(3, "Boolean");
			this.ilVariables.Images.SetKeyName(4, "Password");
			this.ilVariables.Images.SetKeyName(5, "Date");
			this.ilVariables.Images.SetKeyName(6, "Status");
			this.ResumeLayout(false);
		}

        #region Properties

        public bool ShowImages
        {
            get { return showImages; }
            set { showImages = value; }
        }

        public bool ShowTheAllItem
        {
            get { return showTheAllItem; }
            set { showTheAllItem = value; }
        }
        #endregion

        #region Constructor
        public PaseoVariableTypes()
        {
            this.InitializeComponent();
            this.resMgr = new PaseoRessourcesManager();
            this.showImages = true;
            this.showTheAllItem = false;
            // Must come after InitializeComponent, which creates the image list;
            // CreateVariableTypeItem looks up image indexes in it by key.
            this.ImageList = ilVariables;
 
            this.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;

            this.Text = String.Empty;
        }

        private UIComboBoxItem CreateVariableTypeItem(PaseoCustomType varType)
        {
            return this.CreateVariableTypeItem(varType, true);
        }
        /// <summary>
        /// The text comes from the resource key "ScenarioDesigner.Variables.Types." followed by the
        /// enum name; the image index is the position of the key equal to that name, or -1 when no
        /// key matches.
        /// </summary>
        private UIComboBoxItem CreateVariableTypeItem(PaseoCustomType varType, bool setImageIndex)
        {
            PaseoRessourcesManager rm = new PaseoRessourcesManager();
            UIComboBoxItem item = new UIComboBoxItem();
            item.Text = rm.GetRessource("ScenarioDesigner.Variables.Types." + varType);
            item.Value = varType;
            if (setImageIndex)
            {
                item.ImageIndex = this.ImageList.Images.IndexOfKey(varType.ToString()); ;
            }
            return item;
        }
        #endregion

        public void FillCombo()
        {
            // Enum.GetValues returns a typed array, so the cast succeeds and every declared value
            // is offered, sorted by underlying value.
            Array myArr = Enum.GetValues(typeof(PaseoCustomType));
            this.FillCombo((PaseoCustomType[])myArr);
        }
        public void FillCombo(params PaseoCustomType[] types)
        {
            // Clearing first makes each call replace the list; the input order is kept, and a
            // repeated type gives a repeated item.
            this.Items.Clear();
            System.Collections.IEnumerator myEnumerator = types.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                PaseoCustomType varType = ((PaseoCustomType)myEnumerator.Current);
                if (varType != (PaseoCustomType)PASEOCUSTOMTYPE_ALL_IMAGEINDEX)
                {
                    // All appears only when ShowTheAllItem is true; every other allowed value is
                    // always added.
                    if (varType == PaseoCustomType.All)
                    {
                        if (this.showTheAllItem)
                        {
                            Items.Add(CreateVariableTypeItem(varType, this.showImages));
                        }
                    }
                    else
                    {
                        Items.Add(CreateVariableTypeItem(varType, this.showImages));
                    }
                }
            }
            // The first added item becomes selected; with no items, nothing is selected.
            if (this.Items.Count > 0)
            {
                this.SelectedIndex = 0;
            }

        }
        public void Remove(PaseoCustomType type)
        {
            // The item is looked up by the type and removed only when found, so removing an absent
            // type does nothing.
            if (this.Items[type] != null)
            {
                this.Items.Remove(this.Items[type]);
            }
        }

        #region Dispose
        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
    }
}
