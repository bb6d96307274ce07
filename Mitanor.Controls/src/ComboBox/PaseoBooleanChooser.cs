/*
 * Drop-down-list combo box that offers the two boolean values; the constructor leaves it empty
 * with blank text, so FillCombo must be called to fill it and select true.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using System.ComponentModel;
using System.Drawing;
using System.Resources;

namespace Mitanor.Controls.ComboBox
{
    [Designer(typeof(PaseoComboBoxDesigner))]
    [ToolboxBitmap(typeof(System.Windows.Forms.ComboBox))]
    public class PaseoBooleanChooser : UIComboBox
    {
        private System.Windows.Forms.ImageList ilVariables;
        private System.ComponentModel.IContainer components;
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Mitanor.Controls.ComboBox.PaseoVariableTypes));
            this.ilVariables = new System.Windows.Forms.ImageList(this.components);
            // 
            // ilVariables
            // 
            this.ilVariables.ImageSize = new System.Drawing.Size(16, 16);
            this.ilVariables.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilVariables.ImageStream")));
            this.ilVariables.TransparentColor = System.Drawing.Color.Transparent;
        }
        public PaseoBooleanChooser()
        {
            this.ComboStyle = ComboStyle.DropDownList;
            this.Text = String.Empty;
        }
        public void FillCombo()
        {
            // Clearing first stops repeated calls from adding duplicates; each item's text is the
            // bool's ToString form ("True" or "False") and its value is the bool itself, so
            // setting SelectedValue to true picks the first item.
            this.Items.Clear();
            this.Items.Add(true.ToString(),true);
            this.Items.Add(false.ToString(),false);
            this.SelectedValue = true;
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
    }
}
