/*
 * Shows a localized message looked up by resource key, fills in any arguments, picks the icon from
 * the key's shape, and sizes the window to fit the wider of the message and the "stop message"
 * check box. The constructor sets the text and icon, measures the text to set the width, and then
 * centres one button or places two around the middle. The same resource key is kept so that
 * ticking the check box can write its state to the profile's preferences at once.
 * InitializeComponent must run first, because every later step changes designer-created controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.ButtonBar;
using Janus.Windows.UI.Tab;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.SettingsObjects;
using Mitanor.MelnoRen.ToolBox;
namespace Mitanor.Controls.CommonForms
{
    public partial class frmCustomMessageBox : frmBase
    {
        #region Fields

        private const int BUTTONS_OFFSET = 4;

        /// <summary>
        /// The named group IconType takes the word after "CustomMessage", so a key such as
        /// "CustomMessage.Warning.DiskFull" yields "Warning".
        /// </summary>
        private const string PATTERN_ICON_TYPE = @"CustomMessage.(?<IconType>(Information|Warning|Error|Tip)).\w+";

        /// <summary>
        /// Message resource key
        /// </summary>
        private string resourceKey;

        /// <summary>
        /// Profile
        /// </summary>
        private Profile profile;

        #endregion Fields

        #region Properties

        /// <summary>
        /// The NoteType is kept in the picture box's Tag, and the getter unboxes it, so it depends
        /// on the constructor having set it first.
        /// </summary>
        public NoteType MessageIcon
        {
            get
            {
                return (NoteType)picMessageIcon.Tag;
            }
            set
            {
                picMessageIcon.Tag = value;
                // Storing the value alone does not change the picture, so the setter also loads
                // the matching gallery image.
                SetMessageBoxIcon(value);
            }
        }

        public string MessageText 
        {
            get
            {
                return lblMessageText.Text;
            }
            set
            {
                lblMessageText.Text = value;
            }
        }
        #endregion Properties

        #region Constructor

        public frmCustomMessageBox(string resourceKey, Profile profile, CustomMessageBoxButtons buttons, bool ShowStopMessage, params string[] args)
        {
            InitializeComponent();

            this.profile = profile;
            this.resourceKey = resourceKey;
            chkStopMessage.Text= resMgr.GetRessource("Controls.StopMessage");
            chkStopMessage.Visible = ShowStopMessage;
            this.Text = Application.ProductName;
            string messageText = resMgr.GetRessource(resourceKey);
            // Formatting is skipped when there are no arguments, so a message with literal braces
            // is shown unchanged.
            if (args != null && args.Length > 0)
            {
                messageText = String.Format(messageText, args);
            }
            MessageText = messageText;
            MessageIcon = GetIconFromResourceKey(resourceKey);

            // Calcolo della larghezza della finestra in funzione del testo del messaggio
            Graphics graphics = this.CreateGraphics();
            SizeF messageSize = graphics.MeasureString(MessageText, this.Font);
            SizeF checkBoxSize = graphics.MeasureString(chkStopMessage.Text, this.Font);

            // The width comes from the wider text plus its control's left edge and a margin: a
            // 300-pixel message at left 55 gives 375.
            if (messageSize.Width > checkBoxSize.Width)
            {
                this.Width = messageSize.ToSize().Width + lblMessageText.Left + 20;
            }
            else 
            {
                this.Width = checkBoxSize.ToSize().Width + chkStopMessage.Left + 50;
            }

            this.AcceptButton = btnAccept;
            switch (buttons)
            {
                case CustomMessageBoxButtons.Ok:
                    // A single OK button is centred: with a width of 380 and a 75-pixel button,
                    // Left is 152.
                    int xOK = (this.Width - btnAccept.Width) / 2;
                    btnAccept.Left = xOK;
                    btnCancel.Visible = false;
                    // Removing the cancel button set by the designer means Escape no longer
                    // triggers OK.
                    this.CancelButton = null;
                    break;
                case CustomMessageBoxButtons.OkCancel:
                    // Each button sits BUTTONS_OFFSET pixels from the centre line, so the gap
                    // between them is 8 pixels. Other button values keep the designer's positions.
                    int BASE_X = (this.Width / 2);
                    btnAccept.Left = BASE_X - btnAccept.Width - BUTTONS_OFFSET;
                    btnCancel.Left = BASE_X + BUTTONS_OFFSET;
                    btnCancel.Visible = true;
                    this.CancelButton = btnCancel;
                    break;
            }
            
        }

        #endregion Constructor

        #region Private Methods

        private void SetMessageBoxIcon(NoteType icon)
        {

            picMessageIcon.Image = Mitanor.MelnoRen.ToolBox.IconsToolbox.LoadImageFromGallery(String.Format("NoteType.{0}",icon)); 
        }

        /// <summary>
        /// Returns Information when the key does not match, or when the captured word is not a
        /// NoteType name. Parsing ignores case.
        /// </summary>
        private NoteType GetIconFromResourceKey(string resourceKey)
        {
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(PATTERN_ICON_TYPE);
            if (r.IsMatch(resourceKey))
            {
                System.Text.RegularExpressions.Match m = r.Match(resourceKey);
                try
                {
                    string iconType = m.Groups["IconType"].Captures[0].ToString();
                    return (NoteType)Enum.Parse(typeof(NoteType), iconType, true);
                }
                catch
                {
                    return NoteType.Information;
                }
            }
            return NoteType.Information;
        }

        #endregion Private Methods

        #region Events

        private void chkStopMessage_CheckedChanged(object sender, EventArgs e)
        {
            // The preference is saved on every toggle, under the same key that selected the
            // message, and nothing is saved when the profile has no preferences.
            Preferences preferences = profile.GetPreferences();
            if (preferences != null)
            {
                preferences.SetCustomMessageState(resourceKey, chkStopMessage.Checked);
                profile.SavePreferences(preferences);
            }
        }

        private void frmCustomMessageBox_Load(object sender, EventArgs e)
        {
            // The check box gets focus first, so Enter still goes to AcceptButton instead of being
            // taken by a focused button.
            ActiveControl = chkStopMessage;
        }

        #endregion Events        
    }
}
