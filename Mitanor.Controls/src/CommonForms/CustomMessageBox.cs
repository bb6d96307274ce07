using System.Windows.Forms;

using Mitanor.MelnoRen.SettingsObjects;

namespace Mitanor.Controls.CommonForms
{
	/// <summary>
	/// Affichage de messages personnalisés pouvant être masqués par l'utilisateur.
	/// </summary>
	public class CustomMessageBox
	{
		/// <summary>
		/// The constructor is private because this class only offers static Show overloads.
		/// </summary>
		private CustomMessageBox()
		{
		}

		/// <summary>
		/// Display a warning dialog.
		/// </summary>
		/// <param name="resourceKey">The resource's key message.</param>
		public static DialogResult Show(string resourceKey, Profile profile)
		{
			// This uses the Ok button, the application's product name as caption, no topmost, no
			// message arguments, and the stop-message box shown.
			return Show(resourceKey, profile, CustomMessageBoxButtons.Ok, Application.ProductName, false);
		}

		/// <summary>
		/// Display a warning dialog.
		/// </summary>
		/// <param name="resourceKey">The resource's key message.</param>
		/// <param name="buttons">Buttons to display.</param>
		public static DialogResult Show(string resourceKey, Profile profile, CustomMessageBoxButtons buttons)
		{
			return Show(resourceKey, profile, buttons, Application.ProductName, false);
		}

		/// <summary>
		/// Display a warning dialog.
		/// </summary>
		/// <param name="resourceKey">The resource's key message.</param>
		/// <param name="buttons">Buttons to display.</param>
		/// <param name="caption">The caption of the dialog.</param>
		public static DialogResult Show(string resourceKey, Profile profile, CustomMessageBoxButtons buttons, string caption)
		{
			return Show(resourceKey, profile, buttons, caption, false);
		}

		/// <summary>
		/// Display a warning dialog.
		/// </summary>
		/// <param name="resourceKey">The resource's key message.</param>
		/// <param name="buttons">Buttons to display.</param>
		/// <param name="caption">The caption of the dialog.</param>
		/// <param name="topMost">If <value>true</value> the dialog is toplevel.</param>
		public static DialogResult Show(string resourceKey, Profile profile, CustomMessageBoxButtons buttons, string caption, bool topMost)
		{
			return Show(resourceKey, profile, buttons, caption, topMost, null);
		}

		/// <summary>
		/// Display a warning dialog.
		/// </summary>
		/// <param name="resourceKey">The resource's key message.</param>
		/// <param name="buttons">Buttons to display.</param>
		/// <param name="caption">The caption of the dialog.</param>
		/// <param name="topMost">If <value>true</value> the dialog is toplevel.</param>
		/// <param name="args">Paramètres du message.</param>
		public static DialogResult Show(string resourceKey, Profile profile, CustomMessageBoxButtons buttons, string caption, 
												bool topMost, params string[] args)
		{
			// Every shorter overload ends here, so the "do not show again" box is shown unless a
			// caller asks otherwise.
			return Show(resourceKey, profile, buttons, caption, topMost, true, args);
		}

		/// <summary>
		/// Display a warning dialog.
		/// </summary>
		/// <param name="resourceKey">The resource's key message.</param>
		/// <param name="buttons">Buttons to display.</param>
		/// <param name="caption">The caption of the dialog.</param>
		/// <param name="topMost">If <value>true</value> the dialog is toplevel.</param>
		/// <param name="showStopMessage">Si <value>false</value>, la case pour ne plus afficher le message n'apparaitra pas.</param>
		/// <param name="args">Paramètres du message.</param>
		public static DialogResult Show(string resourceKey, Profile profile, CustomMessageBoxButtons buttons, string caption, 
			bool topMost, bool showStopMessage, params string[] args)
        {
            // None comes back both when profile is null and when the user has turned this message
            // off. Callers cannot tell those apart from a dialog that was never shown.
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.None;
            if (profile != null)
            {
                // The stored state is looked up per resource key, so each message key is
                // remembered separately in the user's preferences.
                CustomMessageState state = profile.GetPreferences().GetCustomMessageState(resourceKey);
                // The dialog is shown when no state has been saved yet or the state is false. A
                // true state means the user chose not to see this message again.
                if (state == null || state.State == false)
                {
                    frmCustomMessageBox customMessageBox = new frmCustomMessageBox(resourceKey, profile, buttons, showStopMessage, args);
                    customMessageBox.TopMost = topMost;
                    // A null or empty caption keeps the title the dialog form sets for itself.
                    if (!string.IsNullOrEmpty(caption))
                        customMessageBox.Text = caption;
                    result = customMessageBox.ShowDialog();
                }
            }
            return result;
		}
	}
}
