/*
 * Pairs two captioned edit boxes for a host name and a port and exposes their text as string
 * properties. The constructor creates the resource manager, builds the boxes, then replaces the
 * designer's placeholder captions with localized ones, so that order must hold. Rename, delete,
 * search and scenario updates are forwarded to both boxes by name, while HasChanged hooking walks
 * the child controls.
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
	public partial class PaseoServerConnection : System.Windows.Forms.UserControl, ICommandUser
	{
		/// <summary>
		/// Allows access to object, dialogs and control labels or
		/// warning message in the selected language.
		/// </summary>
		protected PaseoRessourcesManager resMgr;
        private System.ComponentModel.IContainer components = null;
        
		[DefaultValue(120)]
		public int CaptionWidth
		{
			get
            {
                return this.txtHostname.CaptionWidth;
            }
			set
            {
                txtHostname.CaptionWidth = value;
                txtPort.CaptionWidth = value;
            }
		}

		[Description("Hostname")]
		[Category("PaseoServerConnection Parameters")]
		public string Hostname
		{
			get	{ return txtHostname.Text; }
			set	{ txtHostname.Text = value; }
		}

		[Description("Port")]
		[Category("PaseoServerConnection Parameters")]
		public string Port
		{
			// Raw text of the box; no parsing or range check is done here, so callers get whatever
			// was typed.
			get	{ return txtPort.Text; }
			set	{ txtPort.Text = value; }
		}

		public PaseoServerConnection()
		{
			// Must exist before InitializeText runs below, which reads the captions through it.
			this.resMgr = new PaseoRessourcesManager();

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Initialize the text of the controls
			this.InitializeText();

			#region Init drawing
			this.SetStyle(ControlStyles.UserPaint, true);

			// Enable transparent background 
			this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
			// Windows Forms rejects a transparent BackColor unless SupportsTransparentBackColor
			// was set first, so this must stay after the SetStyle call.
			this.BackColor = Color.Transparent;
			#endregion
		}

		/// <summary>
		/// Allows to initialize the text of the items
		/// </summary>
		private void InitializeText()
		{
			// Wrapper section caption
			txtHostname.Caption = resMgr.GetRessource("Wrappers.Net.Host");
			// Like the line above, this replaces a designer placeholder caption, so it needs the
			// boxes created by InitializeComponent.
			txtPort.Caption = resMgr.GetRessource("Wrappers.Net.Port");

		}

		#region ICommandUser Membres
		public void ApplyRename(PaseoElement element, String oldName, String newName)
		{
			this.txtHostname.ApplyRename(element, oldName, newName);
			this.txtPort.ApplyRename(element, oldName, newName);
		}

		public void ApplyDelete(PaseoElement element, String elementToDelete)
		{
			this.txtHostname.ApplyDelete(element, elementToDelete);
			this.txtPort.ApplyDelete(element, elementToDelete);
		}

		public bool Contains(PaseoElement element, String elementToFind)
		{
			// Short-circuits: the port box is not searched when the host box already matches.
			return (this.txtHostname.Contains(element, elementToFind) || 
					this.txtPort.Contains(element, elementToFind));
		}

		public void UpdateScenarioCommand(Scenario scenario)
		{
			txtHostname.UpdateScenarioCommand(scenario);
			txtPort.UpdateScenarioCommand(scenario);
		}

		public Scenario GetScenarioCommand()
		{
			// Only the host box's scenario command is returned; the port box is updated but not
			// read here.
			return txtHostname.GetScenarioCommand();
		}
		#endregion

		#region HasChanged interface
		/// <summary>
		/// Assigned the specified "EventHandler" to the controls inner.
		/// </summary>
		/// <param name="e"></param>
		public void HookHasChangedEvent(EventHandler e)
		{
			// Unlike the members above, which name both boxes, this reaches only children that
			// implement ICommandUser.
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
