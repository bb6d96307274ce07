using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;

using Mitanor.MelnoRen.Ressources;

using Janus.Windows.EditControls;

namespace Mitanor.Controls.CommonForms
{
    /// <summary>
    /// Classe permettant l'affichage d'une barre de progression
    /// lors d'une longue action
    /// </summary>
    public class frmProgress : Form
    {
        #region Délégués/Evénements et champs privés
            /// <summary>
            /// Délégué pres à servir lors de la fin du chargement
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            public delegate void LoadingFinishedEventHandler(object sender, EventArgs e);

            /// <summary>
            /// Evénement donnant la fin du chargement du fichier
            /// </summary>
            public event LoadingFinishedEventHandler OnLoadingFinished;

            private string inputFilePath;

            private string outputString;

            private PaseoRessourcesManager resMgr;

            private Thread processThread;
        #endregion

        #region Composants du formulaire
            private IContainer components;

            private UIProgressBar pbInsertFile;

            private Label lblInfoFile;

            protected UIButton btnCancel;
        #endregion

        #region Constructeurs
            /// <summary>
            /// Constructeur
            /// </summary>
            /// <param name="fileName"></param>
            public frmProgress(string fileName)
            {
                InitializeComponent();
                // The form subscribes to its own event, so a completed load always ends the dialog
                // with DialogResult.OK.
                this.OnLoadingFinished += new LoadingFinishedEventHandler(frmProgress_OnLoadingFinished);

                inputFilePath = fileName;

                resMgr = new PaseoRessourcesManager();
                // The resource text must contain {0}, which is replaced by the file path.
                lblInfoFile.Text = string.Format(resMgr.GetRessource("ScenarioDesigner.ProgressForm.FileNameLabel"), fileName);

                btnCancel.Text = resMgr.GetRessource("ScenarioDesigner.Buttons.Cancel");
            }
        #endregion

        #region Accesseurs/Mutateurs
            /// <summary>
            /// Get/Set OutputString
            /// </summary>
            public string OutputString
            {
                // This stays null until a conversion finishes.
                get
                {
                    return this.outputString;
                }

                set
                {
                    this.outputString = value;
                }
            }
        #endregion

        #region Méthodes privées ou publiques
            /// <summary>
            /// Méthode permettant la conversion du fichier en une
            /// chaîne d'octets séparés par ':'
            /// </summary>
            private void ComputeFileConversion ()
            {
                try
                {
                    // attente
                    RunOnUiThread(delegate { this.Cursor = Cursors.WaitCursor; });

                    // le fichier à charger
                    FileStream fs = new FileStream(inputFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);

                    // initialisation du tableau de byte sur la base du fichier
                    Int32 FileLength = Convert.ToInt32(fs.Length);
                    // The maximum is the file length in bytes, and the loop sets Value from 0 up
                    // to length - 1.
                    RunOnUiThread(delegate { pbInsertFile.Maximum = FileLength; });
                    byte[] arrByte = new byte[FileLength];

                    // chargement
                    fs.Read(arrByte, 0, FileLength);

                    // initialisation du stringbuilder
                    StringBuilder sb = new StringBuilder(FileLength);
        		
                    // lecture
                    for (int i=0; i < arrByte.Length; i++)
                    {
                        // Each byte is written as its decimal value (0–255) followed by ':', so
                        // the text ends with a trailing ':'. For bytes 0x41 and 0x0A the result is
                        // "65:10:". An empty file gives an empty string.
                        sb.Append(((byte)arrByte[i]).ToString() + ":");

                        // moniteur de progression
                        RunOnUiThread(delegate
                        {
                            pbInsertFile.Value = i;

                            pbInsertFile.Invalidate();

                            // Once more than half the bar is filled with the dark progress colour, the
                            // percentage text switches to white. For a 1000-byte file this happens
                            // from i = 501.
                            if (i > arrByte.Length / 2)
                            {
                                pbInsertFile.ProgressFormatStyle.ForeColor = Color.White;
                            }
                        });
                    }

                    // fermeturedu flux
                    fs.Close();

                    // This is assigned before the event is raised, because raising it closes the
                    // dialog and the caller then reads OutputString.
                    outputString = sb.ToString();

                    // retour à la normale
                    RunOnUiThread(delegate { this.Cursor = Cursors.Default; });

                    // on incrémente l'évenement de chargement finished
                    if (OnLoadingFinished != null)
                    {
                        OnLoadingFinished(this, new EventArgs());
                    }
                }
                catch (Exception ex)
                {
                    // On any failure the event is not raised, so outputString keeps its previous
                    // value and the dialog stays open until the user cancels.
                    Console.WriteLine(ex.Message);
                    // retour à la normale
                    RunOnUiThread(delegate { this.Cursor = Cursors.Default; });
                }
            }

            private void RunOnUiThread(MethodInvoker action)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(action);
                }
                else
                {
                    action();
                }
            }
        #endregion

        #region Evénements privés
            /// <summary>
            /// Levée d'evénement lorsque la procédure de chargemennt est finie
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void frmProgress_OnLoadingFinished(object sender, EventArgs e)
            {
                RunOnUiThread(delegate
                {
                    this.DialogResult      = DialogResult.OK;
                    this.Close();
                });
            }

            /// <summary>
            /// Levée d'évenement lorsque le formulaire est affiché
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void frmProgress_Shown(object sender, EventArgs e)
            {
                // The conversion starts only after the form is shown, so the label and bar are
                // visible before the work begins.
                processThread = new Thread(ComputeFileConversion);
                // As a background thread it does not keep the process alive once the forms are
                // closed.
                processThread.IsBackground = true;
                processThread.Start();
                Application.DoEvents();
            }

            /// <summary>
            /// Levée d'événement lors de l'annulation du chargement
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void btnCancel_Click(object sender, EventArgs e)
            {
                // Cancelling stops the worker before closing with DialogResult.Cancel.
                processThread.Abort();
                this.DialogResult      = DialogResult.Cancel;
                this.Close();       
            }
        #endregion

        #region Code généré par le concepteur
            /// <summary>
            /// Libération des ressources utilisées
            /// </summary>
            /// <param name="disposing"></param>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// Initialisation des composants du formulaire
            /// </summary>
            private void InitializeComponent()
            {
                ComponentResourceManager resources = new ComponentResourceManager(typeof(frmProgress));
                this.pbInsertFile = new UIProgressBar();
                this.lblInfoFile = new Label();
                this.btnCancel = new UIButton();
                this.SuspendLayout();
                // 
                // pbInsertFile
                // 
                this.pbInsertFile.BackgroundFormatStyle.BackColor = Color.White;
                this.pbInsertFile.BorderStyle = Janus.Windows.UI.BorderStyle.Flat;
                this.pbInsertFile.Cursor = Cursors.WaitCursor;
                this.pbInsertFile.FlatBorderColor = SystemColors.ControlDarkDark;
                this.pbInsertFile.Location = new Point(4, 31);
                this.pbInsertFile.Name = "pbInsertFile";
                this.pbInsertFile.Padding = new Padding(2);
                this.pbInsertFile.ProgressFormatStyle.BackColor = Color.FromArgb(0, 70, 52);
                this.pbInsertFile.ProgressFormatStyle.BackColorGradient = Color.Honeydew;
                this.pbInsertFile.ProgressFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.BackwardDiagonal;
                this.pbInsertFile.ProgressFormatStyle.ForeColor = Color.Black;
                this.pbInsertFile.ShowPercentage = true;
                this.pbInsertFile.Size = new Size(434, 32);
                this.pbInsertFile.TabIndex = 0;
                this.pbInsertFile.UseThemes = false;
                // 
                // lblInfoFile
                // 
                this.lblInfoFile.AutoSize = true;
                this.lblInfoFile.Location = new Point(4, 13);
                this.lblInfoFile.Name = "lblInfoFile";
                this.lblInfoFile.Size = new Size(345, 13);
                this.lblInfoFile.TabIndex = 1;
                this.lblInfoFile.Text = "<Le fichier {0} est en cours d'insertion, veuillez patienter>";
                // 
                // btnCancel
                // 
                this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                this.btnCancel.DialogResult = DialogResult.Cancel;
                this.btnCancel.HighlightActiveButton = false;
                this.btnCancel.Icon = (Icon)resources.GetObject("btnCancel.Icon");
                this.btnCancel.ImageIndex = 0;
                this.btnCancel.Location = new Point(339, 69);
                this.btnCancel.Name = "btnCancel";
                this.btnCancel.Size = new Size(99, 28);
                this.btnCancel.TabIndex = 21;
                this.btnCancel.Text = "<&Annuler>";
                this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
                this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
                // 
                // frmProgress
                // 
                this.BackColor = SystemColors.ControlLight;
                this.CancelButton = this.btnCancel;
                this.ClientSize = new Size(441, 101);
                this.ControlBox = false;
                this.Controls.Add(this.btnCancel);
                this.Controls.Add(this.lblInfoFile);
                this.Controls.Add(this.pbInsertFile);
                this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                this.FormBorderStyle = FormBorderStyle.FixedSingle;
                this.Icon = (Icon)resources.GetObject("$this.Icon");
                this.Name = "frmProgress";
                this.Opacity = 0.9;
                this.StartPosition = FormStartPosition.CenterParent;
                this.Shown += new EventHandler(this.frmProgress_Shown);
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        #endregion
    }
}
