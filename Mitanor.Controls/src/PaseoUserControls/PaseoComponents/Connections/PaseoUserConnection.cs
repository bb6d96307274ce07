/*
 * Pairs two captioned edit boxes for a login and a password, the second set to password behavior,
 * and exposes their text as string properties. Construction creates the resource manager, then the
 * boxes, then sets localized captions, so that order must hold. The ICommandUser members and
 * HasChanged hooking walk the direct child controls and forward to each one implementing
 * ICommandUser, except GetScenarioCommand, which asks the login box alone.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections
{
	public partial class PaseoUserConnection : System.Windows.Forms.UserControl, ICommandUser
	{
		/// <summary>
		/// Allows access to object, dialogs and control labels or
		/// warning message in the selected language.
		/// </summary>
		protected PaseoRessourcesManager resMgr;
        
		[DefaultValue(120)]
		public int CaptionWidth
		{
			get
            {
                // Reports the login box's width; the setter keeps both boxes equal.
                return this.txtLogin.CaptionWidth;
            }
			set
            {
                txtLogin.CaptionWidth = value;
                txtPassword.CaptionWidth = value;
            }
		}

		/// <summary>
		/// Declared with new, so it hides rather than overrides the base property: code holding
		/// this control as a Control or UserControl sets only base.Enabled and skips the two
		/// explicit child assignments.
		/// </summary>
		public new bool Enabled
		{
            get
            {
                // Returns the base state only, not the children's.
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
                this.txtLogin.Enabled = value;
                this.txtPassword.Enabled = value;
            }
		}

		public string Login
		{
			get	{ return txtLogin.Text; }
			set	{ txtLogin.Text = value; }
		}

		public string Password
		{
			get	{ return txtPassword.Text; }
			set	{ txtPassword.Text = value; }
		}

		public PaseoUserConnection()
		{
			// Needed by InitializeText, which runs after InitializeComponent has created the
			// boxes.
			this.resMgr = new PaseoRessourcesManager();

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Initialize the text of the controls
			this.InitializeText();
			#region Init drawing
			this.SetStyle(ControlStyles.UserPaint, true);

			// Enable transparent background 
			this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
			// Must follow the SupportsTransparentBackColor style, or Windows Forms rejects the
			// transparent color.
			this.BackColor = Color.Transparent;
			#endregion
		}


		#region ICommandUser Membres
		public void ApplyRename(PaseoElement element, String oldName, String newName)
		{
			foreach(Control c in this.Controls)
				if(c is ICommandUser)
                {
                    ICommandUser commandUser = (ICommandUser)c;
					commandUser.ApplyRename(element, oldName, newName);
				}
		}

		public void ApplyDelete(PaseoElement element, String elementToDelete)
		{
			foreach(Control c in this.Controls)
				if(c is ICommandUser)
                {
                    ICommandUser commandUser = (ICommandUser)c;
					commandUser.ApplyDelete(element, elementToDelete);
				}
		}

		public bool Contains(PaseoElement element, String elementToFind)
		{
			// Children are visited in Controls order, and the designer adds the password box
			// first, so it is searched before the login box; the loop stops on the first match and
			// returns false otherwise.
			foreach(Control c in this.Controls)
				if(c is ICommandUser)
                {
                    ICommandUser commandUser = (ICommandUser)c;
					if (commandUser.Contains(element, elementToFind))
						return true;
				}

			return false;
		}

		public void UpdateScenarioCommand(Scenario scenario)
		{
			foreach(Control c in this.Controls)
				if(c is ICommandUser)
                {
                    ICommandUser commandUser = (ICommandUser)c;
					commandUser.UpdateScenarioCommand(scenario);
				}
		}

		public Scenario GetScenarioCommand()
		{
			return txtLogin.GetScenarioCommand();
		}
		#endregion

		#region HasChanged interface
		/// <summary>
		/// Assigned the specified "EventHandler" to the controls inner.
		/// </summary>
		/// <param name="e"></param>
		public void HookHasChangedEvent(EventHandler e)
		{
			foreach(Control c in this.Controls)
				if(c is ICommandUser)
                {
                    ICommandUser commandUser = (ICommandUser)c;
					commandUser.HookHasChangedEvent(e);
				}
		}
		#endregion

		/// <summary>
		/// Allows to initialize the text of the items
		/// </summary>
		private void InitializeText()
		{
			// Wrapper section caption
			txtLogin.Caption = resMgr.GetRessource("Wrappers.Net.Login");
			txtPassword.Caption = resMgr.GetRessource("Wrappers.Net.Password");
		}
	}
}
