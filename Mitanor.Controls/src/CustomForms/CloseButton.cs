/*
 * A small user control that shows a close glyph whose picture follows the mouse: an image list
 * holds up, down and hover pictures, and the mouse event handlers swap BackgroundImage between
 * them. By default it locks its size to the image list's image size. The owning form handles Click
 * itself.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Mitanor.Controls.CustomForms {
    /// <summary>
    /// close button control
    /// </summary>
    [ToolboxBitmap(typeof(CloseButton), "CloseUp.png")]
    public class CloseButton : UserControl {
        #region constants
        /// <summary>
        /// Keys given to images 0, 1 and 2 of the image list in InitializeComponent. The handlers
        /// look pictures up by these keys, so the order of pictures in the image stream decides
        /// which picture each key names.
        /// </summary>
        private const string IMAGE_KEY_UP = "CloseUp";
        private const string IMAGE_KEY_DOWN = "CloseDown";
        private const string IMAGE_KEY_HOVER = "CloseHover";

        #endregion

        #region variables

        private string toolTipText;
        private bool fixedSize;

        #endregion

        #region properties

        [DefaultValue("")]
        [Description("The text that is shown when the mouse hovers over the control.")]
        public string ToolTipText {
            get => toolTipText;
            // Registering the text with the tooltip component is what makes it appear when the
            // mouse hovers over the control.
            set {
                toolTipText = value;
                toolTipMgr.SetToolTip(this, value);
            }
        }


        [DefaultValue(true)]
        [Description("The control prevents to resize it.")]
        public bool FixedSize {
            get => fixedSize;
            // When true, minimum and maximum size are both pinned to the image list's image size,
            // so the control cannot be resized and the picture is drawn unscaled. When false,
            // empty sizes lift both limits and the picture stretches to fill the control.
            set {
                fixedSize = value;
                if (fixedSize) {
                    MinimumSize = new Size(ilButtonState.ImageSize.Width, ilButtonState.ImageSize.Height);
                    MaximumSize = new Size(ilButtonState.ImageSize.Width, ilButtonState.ImageSize.Height);
                    BackgroundImageLayout = ImageLayout.None;
                } else {
                    MinimumSize = new Size();
                    MaximumSize = new Size();
                    BackgroundImageLayout = ImageLayout.Stretch;
                }

            }
        }

        #endregion


        #region constructor

        public CloseButton() {
            // InitializeComponent must run first because the FixedSize setter reads the image
            // list's image size.
            InitializeComponent();
            FixedSize = true;
        }

        #endregion

        #region event handling

        /// <summary>
        /// The control starts in the up picture once it is loaded.
        /// </summary>
        private void CloseButton_Load(object sender, EventArgs e) {
            BackgroundImage = ilButtonState.Images[IMAGE_KEY_UP];
        }

        private void CloseButton_MouseEnter(object sender, EventArgs e) {
            BackgroundImage = ilButtonState.Images[IMAGE_KEY_HOVER];
        }

        /// <summary>
        /// Pressed state. Releasing the button returns to hover rather than up, since the pointer
        /// is still over the control; leaving returns to up.
        /// </summary>
        private void CloseButton_MouseDown(object sender, MouseEventArgs e) {
            BackgroundImage = ilButtonState.Images[IMAGE_KEY_DOWN];
        }

        private void CloseButton_MouseHover(object sender, EventArgs e) {
            BackgroundImage = ilButtonState.Images[IMAGE_KEY_HOVER];
        }

        private void CloseButton_MouseLeave(object sender, EventArgs e) {
            BackgroundImage = ilButtonState.Images[IMAGE_KEY_UP];
        }

        private void CloseButton_MouseUp(object sender, MouseEventArgs e) {
            BackgroundImage = ilButtonState.Images[IMAGE_KEY_HOVER];
        }


        #endregion

        #region Private variables
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList ilButtonState;
        private System.Windows.Forms.ToolTip toolTipMgr;
        #endregion

        #region Private methods
        /// <summary>
        /// The components container owns the image list and the tooltip, so disposing it releases
        /// both.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if(disposing && (components != null)) {
                components.Dispose();
                }
            base.Dispose( disposing );
            }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloseButton));
            this.ilButtonState = new System.Windows.Forms.ImageList(this.components);
            this.toolTipMgr = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // ilButtonState
            // 
            this.ilButtonState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilButtonState.ImageStream")));
            this.ilButtonState.TransparentColor = System.Drawing.Color.Transparent;
            this.ilButtonState.Images.SetKeyName(0, CloseButton.IMAGE_KEY_UP);
            this.ilButtonState.Images.SetKeyName(1, CloseButton.IMAGE_KEY_DOWN);
            this.ilButtonState.Images.SetKeyName(2, CloseButton.IMAGE_KEY_HOVER);
            // 
            // toolTipMgr
            // 
            this.toolTipMgr.StripAmpersands = true;
            // 
            // CloseButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Name = "CloseButton";
            this.Size = new System.Drawing.Size(18, 18);
            this.Load += new System.EventHandler(this.CloseButton_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CloseButton_MouseDown);
            this.MouseEnter += new System.EventHandler(this.CloseButton_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.CloseButton_MouseLeave);
            this.MouseHover += new System.EventHandler(this.CloseButton_MouseHover);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CloseButton_MouseUp);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
