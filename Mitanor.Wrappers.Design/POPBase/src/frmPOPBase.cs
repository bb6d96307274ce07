/*
 * Builds the POP variant of the mail form on top of frmMailBase and renames its stored properties.
 * The constructor fixes the minimum size, applies the designer layout, then fills in POP defaults
 * for the host port and timeout before marking the component as created. CorrectProperties first
 * lets the base form apply its own corrections, then renames each property found under a
 * Pop-prefixed or MailsCount name to the matching Mail-prefixed or Count name. Properties that are
 * absent are left alone.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Mitanor.Controls.CommonForms;

using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.PaseoComponents;


namespace Mitanor.Wrappers.Design
{
    public partial class frmPOPBase : frmMailBase
    {
        #region Constructor / Destructor

        /// <summary>
        /// Constructeur
        /// </summary>
        public frmPOPBase()
        {
            // Identifiant du composant
            componentID = new Guid("00000000-0000-0000-0000-000000000000");
            // The minimum is taken before InitializeComponent, so it is the size the form has
            // after the frmMailBase constructor, not the 732x673 client size the designer sets
            // afterwards.
            MinimumSize = Size;
            // InitializeComponent creates none of the controls it touches; it only resizes and
            // relabels panels and fields that must already exist from frmMailBase.
            InitializeComponent();
            // Set ports to POP values
            uctHost.Port = "110";

            // Port and timeout are both set as strings; 110 is the standard POP3 port.
            txtTimeout.Text = "60000";

            // Initialize & reset component state
            state = TaskState.Created;
        }

        /// <summary>
        /// Release ressources
        /// </summary>
        /// <param name="disposing">True if resource is disposing, False if is not</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose (disposing true),
            // while base.Dispose runs in every case so the base form can free its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Members
        /// <summary>
        /// Identifiant du wrapper
        /// </summary>
        public const string WRAPPER_ID = "00000000-0000-0000-0000-000000000000";

        /// <summary>
        /// Version du wrapper
        /// </summary>
        private const string WRAPPER_VERSION = "1.0";
        #endregion

        #region Methods
        /// <summary>
        /// Correct component properties to allow component versionning
        /// </summary>
        public override void CorrectProperties()
        {
            // The base corrections run first, so they are applied before any of the POP-specific
            // renames below.
            base.CorrectProperties();
            // ----------------
            // Corriger les propriétés du composant
            // ----------------
            // Structure de propriétés du composant
            PropertyCollection componentProperties = Properties;
            Property prop;

            // Each lookup uses the old name; a null result means that name is not present, and
            // that rename is skipped.
            prop = componentProperties["PopServerHost"];
            if (prop != null)
                prop.Name = "MailServerHost";

            prop = componentProperties["PopServerPort"];
            if (prop != null)
                prop.Name = "MailServerPort";

            prop = componentProperties["PopLogin"];
            if (prop != null)
                prop.Name = "MailLogin";

            prop = componentProperties["PopPassword"];
            if (prop != null)
                prop.Name = "MailPassword";

            prop = componentProperties["PopRootDirectory"];
            if (prop != null)
                prop.Name = "RootDirectoryDestination";

            prop = componentProperties["PopSavingMethod"];
            if (prop != null)
                prop.Name = "MailSaveMethod";

            prop = componentProperties["PopDeleteMail"];
            if (prop != null)
                prop.Name = "MailDeleteFromServer";

            prop = componentProperties["PopGetAttachments"];
            if (prop != null)
                prop.Name = "MailGetAttachment";

            prop = componentProperties["PopGetBody"];
            if (prop != null)
                prop.Name = "MailGetBody";

            prop = componentProperties["PopTimeout"];
            if (prop != null)
                prop.Name = "MailTimeout";

            prop = componentProperties["PopUseSPA"];
            if (prop != null)
                prop.Name = "MailUseSPA";

            prop = componentProperties["PopUseSSL"];
            if (prop != null)
                prop.Name = "MailUseSSL";

            // The counters lose their Mails prefix, so MailsCountMatched becomes MatchedCount and
            // TotalMailsCount becomes TotalCount.
            prop = componentProperties["MailsCountMatched"];
            if (prop != null)
                prop.Name = "MatchedCount";

            prop = componentProperties["MailsCountUnMatched"];
            if (prop != null)
                prop.Name = "UnmatchedCount";

            prop = componentProperties["MailsCountProcessed"];
            if (prop != null)
                prop.Name = "ProcessedCount";

            prop = componentProperties["MailsCountUnProcessed"];
            if (prop != null)
                prop.Name = "UnprocessedCount";

            prop = componentProperties["TotalMailsCount"];
            if (prop != null)
                prop.Name = "TotalCount";
        }
        #endregion
    }
}
