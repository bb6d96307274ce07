/*
 * Groups a host/port sub-control, a login/password sub-control and a proxy type drop-down into one
 * proxy settings panel. Its string properties read and write straight through to the two child
 * controls, so the values live only in their edit boxes. The ICommandUser members and
 * HookHasChangedEvent walk the direct child controls and forward each call to every child that
 * implements ICommandUser. InitializeComponent must run before any property is touched, since the
 * children are created there.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Controls.PaseoUserControls.PaseoComponents.Connections
{
	public partial class PaseoProxyConnection : System.Windows.Forms.UserControl, ICommandUser
	{
		/// <summary>
		/// Held only in this field; ProxyType never reads or writes the combo box. It starts as
		/// SOCKS, the enum's zero value.
		/// </summary>
		private EProxyType proxyType;
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// DefaultValue only tells the designer which value to leave out of generated code; it does
		/// not set the width to 120.
		/// </summary>
		[DefaultValue(120)]
		public int CaptionWidth
		{
			get
            {
                // Only the server child's width is reported; the setter keeps both children equal.
                return uctServerConnection.CaptionWidth;
            }
			set
            {
                uctServerConnection.CaptionWidth = value;
                uctUserConnection.CaptionWidth = value;
            }
		}

        public string Hostname
        {
            get { return uctServerConnection.Hostname; }
            set { uctServerConnection.Hostname = value; }
        }

        public string Port
        {
            get { return uctServerConnection.Port; }
            set { uctServerConnection.Port = value; }
        }

        public string Login
        {
            get { return uctUserConnection.Login; }
            set { uctUserConnection.Login = value; }
        }

        public string Password
        {
            get { return uctUserConnection.Password; }
            set { uctUserConnection.Password = value; }
        }

		public EProxyType ProxyType
		{
			get	{ return this.proxyType; }
			set	{ this.proxyType = value; }
		}

        public enum EProxyType
        {
            SOCKS = 0,
        }

		public PaseoProxyConnection()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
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

		/// <summary>
		/// Stops at the first child that reports a match; with no matching child, or no
		/// ICommandUser child at all, it returns false.
		/// </summary>
		public bool Contains(PaseoElement element, String elementToFind)
		{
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
		}

		/// <summary>
		/// Returns null without asking the children.
		/// </summary>
		public Scenario GetScenarioCommand()
		{
			return null;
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
	}
}
