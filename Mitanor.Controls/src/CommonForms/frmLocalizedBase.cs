using System.Windows.Forms;

using Mitanor.MelnoRen.Ressources;

namespace Mitanor.Controls.CommonForms
{
	/// <summary>
	/// Root of the product's forms: holds the text resources of the current language and the
	/// Accept / Cancel / InitializeText steps that the dialogs override.
	/// </summary>
	public class frmLocalizedBase : System.Windows.Forms.Form
	{
		/// <summary>
		/// Texts of the product in the user's language.
		/// </summary>
		protected PaseoRessourcesManager resMgr;

		public frmLocalizedBase()
		{
			// Created before any subclass constructor runs, so InitializeComponent code and
			// constructors can read texts at once.
			this.resMgr = new PaseoRessourcesManager();
		}

		/// <summary>
		/// Closes a modal dialog with DialogResult.OK.
		/// </summary>
		public virtual void Accept()
		{
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Closes a modal dialog with DialogResult.Cancel.
		/// </summary>
		public virtual void Cancel()
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Loads the captions of the form's controls from the resources.
		/// </summary>
		protected virtual void InitializeText()
		{
		}
	}
}
