/*
 * A WinForms user control that shows a read-only, color-coded log of execution messages, with a
 * Clear button and a Test button below it. Callers append lines through AddLogMessage, which
 * colors each line by its level and scrolls to the newest line; Clear, or the Clear button,
 * empties the log. The Test button does no work itself: it passes its click on to the handlers
 * subscribed to OnExecutionTestClicked, which are kept in the private bw delegate. The appearance
 * properties forward to the inner group box and rich text box, which exist only after the
 * constructor has run InitializeComponent and then InitializeControls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.UI.Dock;
using Mitanor.Controls.Toolbox;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Controls.PaseoUserControls
{
   /// <summary>
   /// Control used for display a preview of action execution. Is composed by a 
   /// text box readonly for preview and a button for perform the action.
   /// </summary>
   [DefaultEvent("OnExecutionTestClicked")]
   [ToolboxBitmap(typeof(PaseoExecutionTester), "ComponentsControls.Test.png")]
   [Docking(DockingBehavior.Ask)]
   public class PaseoExecutionTester : UserControl
   {
      #region Private members
      /// <summary>
      /// Created in InitializeControls and used there only, to look up the captions of the group
      /// box and the two buttons.
      /// </summary>
      private PaseoRessourcesManager resMgr;
      /// <summary>
      /// Holds the handlers attached through OnExecutionTestClicked; it stays null until one is
      /// added, and btnTest_Click checks for that.
      /// </summary>
      private EventHandler bw;

      #region Construct/Destruct
      /// <summary>
      /// Nothing shown assigns this field, so Dispose releases it only if it is non-null.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      #endregion
      #endregion

      #region Constructor and Destructor
      /// <summary>
      /// Creates a new instance of PaseoExecutionTester
      /// </summary>
      public PaseoExecutionTester()
      {
         // Must run first: InitializeControls writes to child controls that only exist once this
         // call has created them, and a reversed order would throw NullReferenceException.
         this.InitializeComponent();
         this.InitializeControls();
      }
      #endregion

      #region Public Methods
      /// <summary>
      /// Add a text message configured to appear with an explicit level of log.
      /// </summary>
      /// <param name="message">Message to display</param>
      /// <param name="level">Configure the message with HIGH, NORMAL or LOW level</param>
      public void AddLogMessage(string message, LogMessageLevel level)
      {
         try
         {
            // Setting the color at the insertion point before appending gives the new text the
            // level's color, as long as the caret is at the end of the text; moving the caret to
            // the end below keeps that true for the next call.
            rtbPreview.SelectionColor=ControlTools.GetLogLevelColor(level);
            rtbPreview.AppendText(string.Format("{0}{1}",message,Environment.NewLine));
            // Puts the caret at the end so ScrollToCaret shows the newest line and the next color
            // setting applies where the next text will go.
            rtbPreview.SelectionStart=rtbPreview.TextLength;
            rtbPreview.ScrollToCaret();
         }
         catch
         {
            // If the colored path throws, the message is still appended as plain text, without
            // color or scrolling, so it is not lost.
            rtbPreview.AppendText(string.Format("{0}{1}",message,Environment.NewLine));
         }
      }

      /// <summary>
      /// Clear the preview.
      /// </summary>
      public void Clear()
      {
         rtbPreview.Clear();
      }
      #endregion

      #region Properties
      #region Property Events
      /// <summary>
      /// Occured after test button has clicked.
      /// </summary>
      public event EventHandler OnExecutionTestClicked
      {
         // Custom accessors keep the handlers in bw, which the Test button's click handler
         // invokes.
         add { bw+=value; }
         remove { bw-=value; }
      }
      #endregion

      #region Property ForeColor
      /// <summary>
      /// Representing the ForeColor text of the preview            
      /// </summary>
      public Color ForeColor
      {
         // Applies only to the preview text box; the group box caption and the buttons keep their
         // own colors.
         get { return rtbPreview.ForeColor; }
         set { rtbPreview.ForeColor=value; }
      }
      #endregion

      #region Property FrameStyle
      /// <summary>
      /// Indicates the control frame style.
      /// </summary>
      [DefaultValue(Janus.Windows.EditControls.FrameStyle.None),
      Category("Preview"),
      Description("Specifies the frame style of the control.")]
      public Janus.Windows.EditControls.FrameStyle FrameStyle
      {
         get { return this.gbxExecutionPreview.FrameStyle; }
         set { this.gbxExecutionPreview.FrameStyle=value; }
      }
      #endregion

      #region Property VisualStyle
      /// <summary>
      /// Indicates the visual style of the control.
      /// </summary>
      [DefaultValue(PanelVisualStyle.Normal),
      Category("Preview"),
      Description("Specifies after which appearance style the control will be formatted.")]
      public PanelVisualStyle VisualStyle
      {
         get { return this.gbxExecutionPreview.VisualStyle; }
         set { this.gbxExecutionPreview.VisualStyle=value; }
      }
      #endregion

      #region Property Lines
      /// <summary>
      /// Represents all the lines contained in the control preview.
      /// </summary>
      [Category("Preview"),
      Description("Represents the lines of text in a text box control.")]
      public string[] Lines
      {
         get { return rtbPreview.Lines; }
         // Refresh forces an immediate repaint after the whole content is replaced.
         set { rtbPreview.Lines=value; rtbPreview.Refresh(); }
      }
      #endregion

      #region Property ScrollBars
      /// <summary>
      /// Represents the scrollbar visibility.
      /// </summary>
      [DefaultValue(RichTextBoxScrollBars.Vertical),
      Category("Preview"),
      Description("Specifies which scroll bars should appear in a multiline TextBox control.")]
      public RichTextBoxScrollBars ScrollBars
      {
         get { return rtbPreview.ScrollBars; }
         set { rtbPreview.ScrollBars=value; }
      }
      #endregion

      #region Property Text
      /// <summary>
      /// Represents the text contained in the control preview.
      /// </summary>
      [Category("Preview"),
      DefaultValue(""),
      Description("Specifies the entire text of the preview.")]
      public string Text
      {
         get { return rtbPreview.Text; }
         set { rtbPreview.Text=value; rtbPreview.Refresh(); }
      }
      #endregion

      #region Property Title
      /// <summary>
      /// Represents the title of the control preview.
      /// </summary>
      [Category("Preview"),
       DefaultValue("<Execution preview>"),
       Description("Specifies the title of the preview.")]
      public string Title
      {
         get { return this.gbxExecutionPreview.Text; }
         set { this.gbxExecutionPreview.Text=value; }
      }
      #endregion
      #endregion

      #region Private methods
      /// <summary>
      /// Initialize controls on this user control.
      /// </summary>
      private void InitializeControls()
      {
         this.resMgr=new PaseoRessourcesManager();
         // SupportsTransparentBackColor has to be enabled before BackColor is set to Transparent;
         // without it, WinForms throws ArgumentException.
         this.SetStyle(ControlStyles.UserPaint,true);
         this.SetStyle(ControlStyles.SupportsTransparentBackColor,true);
         this.BackColor=Color.Transparent;

         // The label is cleared and hidden, but rtbPreview_TextChanged still updates its text, so
         // the count is ready if the label is ever shown.
         this.lblLinesCount.Text=string.Empty;
         this.lblLinesCount.Hide();

         // text
         this.gbxExecutionPreview.Text=this.resMgr.GetRessource("Wrappers.ExecutionManagement");
         this.btnClear.Text=this.resMgr.GetRessource("Wrappers.Buttons.ClearResults");
         this.btnTest.Text=this.resMgr.GetRessource("Wrappers.Buttons.Test");
         this.rtbPreview.Text=string.Empty;

         // control dimensions
         this.MinimumSize=new Size(225,150);
      }
      #endregion

      #region Event Handling
      #region General handlers
      private void btnClear_Click(object sender,EventArgs e)
      {
         Clear();
      }

      private void btnTest_Click(object sender,EventArgs e)
      {
         // Raised with the button as sender, not this control; when no handler is attached, a
         // click does nothing.
         if (bw!=null)
            bw(sender,e);
      }

      private void rtbPreview_TextChanged(object sender,EventArgs e)
      {
         // Recomputed after every text change, including appends and Clear, from the current Lines
         // array.
         this.lblLinesCount.Text=string.Format("{0} lines",this.rtbPreview.Lines.Length);
      }
      #endregion
      #endregion

      #region Overrides
      /// <summary>
      /// Standard dispose pattern: managed components are released only when called with disposing
      /// true, and the base class then disposes the child controls.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #endregion

      #region Component code generated by designer
	   /// <summary> 
	   /// Required method for Designer support 
	   /// </summary> 
	   private void InitializeComponent()
	   {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaseoExecutionTester));
         this.gbxExecutionPreview = new Janus.Windows.EditControls.UIGroupBox();
         this.lblLinesCount = new System.Windows.Forms.Label();
         this.btnClear = new Janus.Windows.EditControls.UIButton();
         this.btnTest = new Janus.Windows.EditControls.UIButton();
         this.rtbPreview = new System.Windows.Forms.RichTextBox();
         ((System.ComponentModel.ISupportInitialize)(this.gbxExecutionPreview)).BeginInit();
         this.gbxExecutionPreview.SuspendLayout();
         this.SuspendLayout();
         // 
         // gbxExecutionPreview
         // 
         this.gbxExecutionPreview.BackColor = System.Drawing.Color.Transparent;
         this.gbxExecutionPreview.Controls.Add(this.lblLinesCount);
         this.gbxExecutionPreview.Controls.Add(this.btnClear);
         this.gbxExecutionPreview.Controls.Add(this.btnTest);
         this.gbxExecutionPreview.Controls.Add(this.rtbPreview);
         this.gbxExecutionPreview.Dock = System.Windows.Forms.DockStyle.Fill;
         this.gbxExecutionPreview.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
         this.gbxExecutionPreview.Location = new System.Drawing.Point(0, 0);
         this.gbxExecutionPreview.Name = "gbxExecutionPreview";
         this.gbxExecutionPreview.Size = new System.Drawing.Size(401, 269);
         this.gbxExecutionPreview.TabIndex = 0;
         this.gbxExecutionPreview.Text = "<Execution Preview>";
         this.gbxExecutionPreview.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
         // 
         // lblLinesCount
         // 
         this.lblLinesCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.lblLinesCount.AutoSize = true;
         this.lblLinesCount.Location = new System.Drawing.Point(97, 235);
         this.lblLinesCount.Name = "lblLinesCount";
         this.lblLinesCount.Size = new System.Drawing.Size(68, 13);
         this.lblLinesCount.TabIndex = 3;
         this.lblLinesCount.Text = "<linesCount>";
         // 
         // btnClear
         // 
         this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
         this.btnClear.HighlightActiveButton = false;
         this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
         this.btnClear.Location = new System.Drawing.Point(3, 235);
         this.btnClear.Name = "btnClear";
         this.btnClear.Size = new System.Drawing.Size(88, 28);
         this.btnClear.TabIndex = 1;
         this.btnClear.Text = "<Clear>";
         this.btnClear.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
         this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
         // 
         // btnTest
         // 
         this.btnTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnTest.HighlightActiveButton = false;
         this.btnTest.Image = ((System.Drawing.Image)(resources.GetObject("btnTest.Image")));
         this.btnTest.Location = new System.Drawing.Point(310, 235);
         this.btnTest.Name = "btnTest";
         this.btnTest.Size = new System.Drawing.Size(88, 28);
         this.btnTest.TabIndex = 2;
         this.btnTest.Text = "<Test>";
         this.btnTest.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
         this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
         // 
         // rtbPreview
         // 
         this.rtbPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                     | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right)));
         this.rtbPreview.BackColor = System.Drawing.SystemColors.Window;
         this.rtbPreview.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.rtbPreview.Cursor = System.Windows.Forms.Cursors.Default;
         this.rtbPreview.DetectUrls = false;
         this.rtbPreview.Location = new System.Drawing.Point(3, 19);
         this.rtbPreview.Name = "rtbPreview";
         this.rtbPreview.ReadOnly = true;
         this.rtbPreview.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
         this.rtbPreview.Size = new System.Drawing.Size(395, 210);
         this.rtbPreview.TabIndex = 0;
         this.rtbPreview.Text = "";
         this.rtbPreview.TextChanged += new System.EventHandler(this.rtbPreview_TextChanged);
         // 
         // PaseoExecutionTester
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.Controls.Add(this.gbxExecutionPreview);
         this.Name = "PaseoExecutionTester";
         this.Size = new System.Drawing.Size(401, 269);
         ((System.ComponentModel.ISupportInitialize)(this.gbxExecutionPreview)).EndInit();
         this.gbxExecutionPreview.ResumeLayout(false);
         this.gbxExecutionPreview.PerformLayout();
         this.ResumeLayout(false);

	   }
      #endregion

      #region Construct/Destruct
      /// <summary>
      /// Child controls created and laid out by InitializeComponent; every property and method of
      /// this class depends on them being assigned.
      /// </summary>
      private Janus.Windows.EditControls.UIGroupBox gbxExecutionPreview;
      private Janus.Windows.EditControls.UIButton btnClear;
      private Janus.Windows.EditControls.UIButton btnTest;
      private RichTextBox rtbPreview;
      private Label lblLinesCount;
      #endregion
   }
}
