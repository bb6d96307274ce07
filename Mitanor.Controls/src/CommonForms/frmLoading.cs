/*
 * A login dialog that, once a profile is chosen, loads the design wrapper assemblies with a
 * progress bar and then brings that profile's saved component preferences in line with the loaded
 * catalog. The constructor reads the profile file. When the file exists and the edition is known,
 * it fills the login combo; otherwise it hides the login controls, and the Shown handler connects
 * the independent profile by itself. The OK button and the independent button both go through
 * ToggleToLawfulConnection, which calls LoadComponents and, only when the assembly manager was
 * built, synchronises preferences and sets DialogResult to OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Catalog;
using Mitanor.MelnoRen.Events;
using Mitanor.MelnoRen.SettingsObjects;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Controls.CommonForms
{
	/// <summary>
	/// Summary description for frmLoading.
	/// </summary>
	public class frmLoading : frmAuthenticate
	{
		/// <summary>
		/// Pattern servant à définir les dll utilisées par Routines
		/// </summary>
		public const string DOTNET_MASK = "Mitanor.Wrappers.Design.*.dll";
		/// <summary>
		/// Pattern servant à définir les interop utilisées par Routines. 
		/// </summary>
		public const string INTEROP_MASK = "interop.*.dll";
		#region " Attributs "
		/// <summary>
		/// Null until LoadComponents succeeds, and set back to null when loading throws, which is
		/// how ToggleToLawfulConnection detects a failed load.
		/// </summary>
		private AssemblyManager componentsManager;
		private Profile connectedProfile;
		private ProfileManager loadedUsers;
		private bool securityFileExists;

		private UIProgressBar progressBarLoading;
		private TextBox lblInfos;
		private UIButton btnIndependentConnection;
		#endregion
		#region " Propriétés "
		public AssemblyManager ComponentsManager
		{
			get { return componentsManager;}
		}

		/// <summary>
		/// Set by ToggleToLawfulConnection before loading starts, so it holds the chosen profile
		/// even when loading fails.
		/// </summary>
		public Profile ConnectedProfile
		{
			get { return connectedProfile;}
		}

		public ProfileManager LoadedUsers
		{
			get { return loadedUsers;}
		}

		/// <summary>
		/// Recorded by LoadProfiles from a File.Exists check on the profile file path, before any
		/// deserialisation is tried.
		/// </summary>
		public bool SecurityFileExists
		{
			get { return securityFileExists;}
		}
		#endregion
		public frmLoading()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
      // Runs after InitializeComponent, because the base form's product name and link controls
      // must already exist.
      SetProductName(this.resMgr.GetRessource("ScenarioDesigner.Application.DisplayName"));
      this.ShowWebSiteUrl();
			lblInfos.Text = string.Empty;
			
			progressBarLoading.Value =0;
			progressBarLoading.Visible = false;

			btnIndependentConnection.BringToFront();
			this.ActiveControl = cbLogin;
			// Called last, because it may hide the controls set up above and move focus to the
			// password box.
			LoadProfiles();
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLoading));
			this.lblInfos = new System.Windows.Forms.TextBox();
			this.progressBarLoading = new Janus.Windows.EditControls.UIProgressBar();
			this.btnIndependentConnection = new Janus.Windows.EditControls.UIButton();
			((System.ComponentModel.ISupportInitialize)(this.gbxLogin)).BeginInit();
			this.gbxLogin.SuspendLayout();
			this.SuspendLayout();
			// 
			// cbLogin
			// 
			this.cbLogin.TabIndex = 0;
			// 
			// lblPassword
			// 
			this.lblPassword.Size = new System.Drawing.Size(82, 13);
			this.lblPassword.Text = "Mot de Passe";
			// 
			// lblLogin
			// 
			this.lblLogin.Size = new System.Drawing.Size(64, 13);
			this.lblLogin.Text = "Utilisateur";
			// 
			// btnCancel
			// 
			this.btnCancel.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
			this.btnCancel.StateStyles.HotFormatStyle.FontBold = Janus.Windows.UI.TriState.True;
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "&Annuler";
			// 
			// btnOk
			// 
			this.btnOk.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
			this.btnOk.StateStyles.HotFormatStyle.FontBold = Janus.Windows.UI.TriState.True;
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "Ok";
			// 
			// ilUsers
			// 
			this.ilUsers.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilUsers.ImageStream")));
			this.ilUsers.Images.SetKeyName(0, "");
			// 
			// ilInfoBallon
			// 
			this.ilInfoBallon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilInfoBallon.ImageStream")));
			this.ilInfoBallon.Images.SetKeyName(0, "");
			this.ilInfoBallon.Images.SetKeyName(1, "");
			this.ilInfoBallon.Images.SetKeyName(2, "");
			// 
			// lblInfos
			// 
			this.lblInfos.BackColor = System.Drawing.Color.White;
			this.lblInfos.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblInfos.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.lblInfos.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblInfos.Enabled = false;
			this.lblInfos.Location = new System.Drawing.Point(0, 258);
			this.lblInfos.Name = "lblInfos";
			this.lblInfos.Size = new System.Drawing.Size(474, 14);
			this.lblInfos.TabIndex = 5;
			this.lblInfos.Text = "<Informations...>";
			// 
			// progressBarLoading
			// 
			this.progressBarLoading.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
			this.progressBarLoading.BorderStyle = Janus.Windows.UI.BorderStyle.None;
			this.progressBarLoading.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.progressBarLoading.Location = new System.Drawing.Point(0, 272);
			this.progressBarLoading.Name = "progressBarLoading";
			this.progressBarLoading.ProgressFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(52)))));
			this.progressBarLoading.ProgressFormatStyle.BackColorGradient = System.Drawing.Color.Honeydew;
			this.progressBarLoading.ProgressFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
			this.progressBarLoading.ProgressFormatStyle.ForeColor = System.Drawing.Color.Black;
			this.progressBarLoading.Size = new System.Drawing.Size(474, 22);
			this.progressBarLoading.TabIndex = 6;
			this.progressBarLoading.UseThemes = false;
			this.progressBarLoading.Value = 100;
			// 
			// btnIndependentConnection
			// 
			this.btnIndependentConnection.HighlightActiveButton = false;
			this.btnIndependentConnection.Location = new System.Drawing.Point(295, 239);
			this.btnIndependentConnection.Name = "btnIndependentConnection";
			this.btnIndependentConnection.ShowFocusRectangle = false;
			this.btnIndependentConnection.Size = new System.Drawing.Size(177, 18);
			this.btnIndependentConnection.TabIndex = 2;
			this.btnIndependentConnection.Text = "<Independent Connection>";
			this.btnIndependentConnection.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnIndependentConnection.Click += new System.EventHandler(this.btnIndependentConnection_Click);
			// 
			// frmLoading
			// 
			this.ClientSize = new System.Drawing.Size(474, 294);
			this.Controls.Add(this.lblInfos);
			this.Controls.Add(this.btnIndependentConnection);
			this.Controls.Add(this.progressBarLoading);
			this.Name = "frmLoading";
			this.TopMost = false;
			this.Shown += new System.EventHandler(this.frmLoading_Shown);
			this.Controls.SetChildIndex(this.progressBarLoading, 0);
			this.Controls.SetChildIndex(this.gbxLogin, 0);
			this.Controls.SetChildIndex(this.btnIndependentConnection, 0);
			this.Controls.SetChildIndex(this.lblInfos, 0);
			this.Controls.SetChildIndex(this.btnOk, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			((System.ComponentModel.ISupportInitialize)(this.gbxLogin)).EndInit();
			this.gbxLogin.ResumeLayout(false);
			this.gbxLogin.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#region " Méthodes "
		
		/// <summary>
		/// Initialisation des différents libellés du formulaire suivant la culture courante
		/// </summary>
		protected override void InitializeText()
		{
			base.InitializeText();
			// These resource texts replace the designer's placeholder captions, such as
			// "<Independent Connection>".
			this.btnIndependentConnection.Text = this.resMgr.GetRessource("SecurityManager.IndependentConnection");
			this.btnOk.Text = this.resMgr.GetRessource("Controls.ExceptionBox.Accept");
			this.btnCancel.Text = this.resMgr.GetRessource("ScenarioDesigner.Buttons.Cancel");	
			this.lblLogin.Text = this.resMgr.GetRessource("ScenarioDesigner.Info.Login");
			this.lblPassword.Text= this.resMgr.GetRessource("ScenarioDesigner.Info.Password");			
		}

		private void LoadProfiles()
		{
			string fileName = ProfileManager.GetProfileManagerFilePath();
			this.securityFileExists = System.IO.File.Exists(fileName);
			// A missing file or an Unknown edition both lead to the else branch, which creates a
			// new ProfileManager and hides the login UI.
			if (this.securityFileExists && this.ProductEdition != PaseoEditions.Unknown)
			{
				try
				{
					this.loadedUsers = SerializationTools.DeserializeProfileManager(fileName);
					// A null result leaves loadedUsers null, so the OK and independent buttons
					// return early from their handlers, and the Shown handler does not
					// auto-connect because the independent button stays visible.
					if (this.loadedUsers == null)	// Le fichier PaseoUsers.pap est corrompu
					{
						MessageBox.Show(string.Format("{0} {1}", this.resMgr.GetRessource("ScenarioDesigner.CannotStart"), string.Format(this.resMgr.GetRessource("SecurityManager.Messages.SecurityFileCorrupted"), fileName)), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else
					{
						this.PopulateLoginCombo();
					}
				}
				catch (Exception eX)
				{
					MessageBox.Show(eX.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				this.loadedUsers = new ProfileManager(true);
				this.gbxLogin.Visible = false;
				this.btnOk.Visible = false;
				this.btnCancel.Visible = false;
				this.btnIndependentConnection.Visible = false;
				// Enter now triggers the hidden independent button, and frmLoading_Shown connects
				// automatically because this button is hidden.
				this.AcceptButton = this.btnIndependentConnection;
			}
		}

		private void LoadComponents()
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				// Chargement des Wrappers
				this.componentsManager = new AssemblyManager(PaseoAssemblyType.Design);
				DirectoryInfo directoryInfo = new DirectoryInfo(this.componentsManager.AssembliesDirectory);
                // Maximum is the count of files matching both masks: for example, 3 interop files
                // and 5 wrapper files give a Maximum of 8.
                int interopCount =  directoryInfo.GetFiles(INTEROP_MASK).Length;
				int dotnetCount =  directoryInfo.GetFiles(DOTNET_MASK).Length;
				this.progressBarLoading.Maximum = interopCount + dotnetCount;
				this.componentsManager.OnDllLoaded +=new AssemblyManager.DllLoaded(wrappersMgr_OnDllLoaded);
				this.componentsManager.Load();
			}
			catch(Exception eX)
			{
				Console.WriteLine(eX.Message);
				this.componentsManager = null;
				MessageBox.Show(this.resMgr.GetRessource("ScenarioDesigner.Error.LoadWrappers"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
				this.progressBarLoading.Value = progressBarLoading.Maximum;
				// Processes pending paint messages so the full bar is drawn before the window
				// closes.
				Application.DoEvents();
				Refresh();
				// The window closes in every case, even when loading the wrappers failed. On
				// failure componentsManager is null and ToggleToLawfulConnection stops before
				// SynchronizeComponentsLists and the OK result.
				this.Close();
			}
		}

		private void PopulateLoginCombo()
		{
			if (this.loadedUsers != null)
			{
				this.users = this.loadedUsers.GetAllUsers();
				this.LoadAllUsers();
				// Preselects the last logged-in user, which btnOk_Click records, and puts focus on
				// the password box.
				Profile lastProfile = this.loadedUsers.GetProfileByID(this.loadedUsers.LastLoggedProfileID);
				if (lastProfile != null)
				{
					cbLogin.SelectedValue = lastProfile.Login;
					this.ActiveControl = this.txtPassword;
				}
			}
		}
		/// <summary>
		/// Mise à jour de la liste des composants de Preferences du Profile selon les Wrappers disponibles 
		/// </summary>
		private void SynchronizeComponentsLists()
		{
			Preferences profilePreferences = this.connectedProfile.GetPreferences();
			// Ajoute les nouveaux composants aux Preferences
			foreach(CatalogEntry catalog in this.componentsManager.CatalogManager.Catalog.Values)
			{
				// Adds each catalog entry that the preferences lack under its catalog category and
				// group.
				if (!profilePreferences.ContainsComponent(catalog.WrapperID, catalog.CategoryID, catalog.CategoryGroupID))
				{
					profilePreferences.AddComponentID(catalog.CategoryID, catalog.CategoryGroupID, catalog.WrapperID);
				}
			}
			ArrayList componentsToRemove;
			CatalogEntry entry;
			// On supprime tous les composants des Preferences n'existant pas dans le Catalogue ou n'étant pas placés dans le bon groupe de catégorie
			foreach(Category category in profilePreferences.Categories)
			{
				// The category with ID 100 is skipped by the removal pass, so its IDs are kept
				// whatever the catalog holds.
				if (category.ID != 100)
				{
					foreach(CategoryGroup group in category.Groups)
					{
						// IDs are collected first and removed afterwards, so IDList is not changed
						// while it is being enumerated.
						componentsToRemove = new ArrayList();
						foreach(Guid componentID in group.IDList)
						{
							entry = this.componentsManager.CatalogManager[componentID];
							if (entry == null)	// Le wrapper n'est pas référencé dans le catalogue, on le supprime
							{
								componentsToRemove.Add(componentID);
							}
							else if (entry.CategoryID != category.ID || entry.CategoryGroupID != group.ID) // Le wrapper est référencé dans le catalogue mais il n'est pas placé correctement dans les Preferences, on le supprime.
							{
								componentsToRemove.Add(componentID);
							}
						}
						foreach(Guid componentID in componentsToRemove)
						{
							group.IDList.Remove(componentID);
						}
					}
				}
			}
			// The reconciled preferences are written back to the profile's own preferences file on
			// every connection.
			SerializationTools.SerializePreferences(profilePreferences, this.connectedProfile.GetPreferencesFilePath());
		}

		#endregion
		#region " Evénements "
		/// <summary>
		/// Connexion du profil indépendant pour lancer Routines
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnIndependentConnection_Click(object sender, EventArgs e)
		{
			if (this.loadedUsers == null)
			{
				return;
			}
			this.ToggleToLawfulConnection(this.loadedUsers.IndependentProfile);
		}

		private void ToggleToLawfulConnection(Profile lawfulProfile)
		{
			this.connectedProfile = lawfulProfile;
			this.lblPassword.ForeColor = System.Drawing.Color.DarkGreen;
			this.lblPassword.Text = this.resMgr.GetRessource("ScenarioDesigner.LoadingPleaseWait");
			// Moves the reused password label to the middle of the group box to show the wait
			// message.
			this.lblPassword.Top = this.gbxLogin.Height/2;
			this.lblLogin.Visible = false;
			this.cbLogin.Visible = false;
			this.txtPassword.Visible = false;
			this.gbxLogin.Visible = true;
			this.btnOk.Visible = false;
			this.btnCancel.Visible = false;
			// Clearing these stops Enter and Escape from firing the hidden buttons while loading
			// runs.
			this.AcceptButton = null;
			this.CancelButton = null;
			this.progressBarLoading.Visible = true;
			this.progressBarLoading.Select();
			this.progressBarLoading.BringToFront();
			this.lblInfos.BringToFront();
			this.btnIndependentConnection.Visible = false;
			// Paints the loading layout before LoadComponents blocks the UI thread.
			Refresh();
			this.LoadComponents();
			// A null manager means loading failed, so no preferences are touched and DialogResult
			// is left unset.
			if (this.componentsManager == null)
			{
				return;
			}
			this.SynchronizeComponentsLists();
			this.DialogResult = DialogResult.OK;
		}
		protected override void Dispose( bool disposing )
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// Connexion du profil sélectionné suivant le choix de l'utilisateur
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void btnOk_Click(object sender, System.EventArgs e)
		{
			// Also refuses to connect when the profile file could not be read, since loadedUsers
			// is then null.
			if (this.loadedUsers == null || this.cbLogin.Text.Trim() == string.Empty) 
			{
				this.cbLogin.Select();
				return;
			}
			// Recherche de l'utilisateur
			Profile connectProfile = this.loadedUsers.GetProfileByLogin(this.cbLogin.Text);
			if (connectProfile == null)
			{
				MessageBox.Show(string.Format(this.resMgr.GetRessource("SecurityManager.Profile.UnknownUser"), cbLogin.Text), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.cbLogin.Text = string.Empty;
				this.txtPassword.Text = string.Empty;
				this.cbLogin.Select();
				return;
			}
			if (!connectProfile.isPasswordValid(this.txtPassword.Text)) 
			{
				// Mot de Passe incorrect
				MessageBox.Show(string.Format(this.resMgr.GetRessource("SecurityManager.Profile.WrongPassword"), connectProfile.Login), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.txtPassword.Text = string.Empty;
				this.txtPassword.Select();
				return;
			}
			
			#region Connexion Acceptée
			
			// Mémorise le dernier utilisateur connecté
			loadedUsers.LastLoggedProfileID = connectProfile.ID;
			// On serialise le profileManager
			try
			{
				SerializationTools.SerializeProfileManager(this.loadedUsers, ProfileManager.GetProfileManagerFilePath());
			}
			catch(Exception eX)
			{
				// A failed save is only written to the console, and the connection still goes
				// ahead.
				Console.WriteLine(eX.Message);
			}

			ToggleToLawfulConnection(connectProfile);		
			#endregion
		}
		#endregion
		#region Events assemblyManager
		private void wrappersMgr_OnDllLoaded(object sender, DllLoadedEventArgs e)
		{
			this.lblInfos.Text = string.Format(" {0}", string.Format(this.resMgr.GetRessource("ScenarioDesigner.Messages.OnDllLoaded"), e.DllName));
			// The file count is only an estimate, so the maximum grows when the reported index
			// goes past it, which keeps Value within range.
			if (e.CurrentIndex > this.progressBarLoading.Maximum)
			{
				this.progressBarLoading.Maximum = e.CurrentIndex;
			}

			this.progressBarLoading.Value = e.CurrentIndex;
			this.Refresh();
		}
		#endregion
		private void frmLoading_Shown(object sender, EventArgs e)
		{
			// The button is hidden only by the LoadProfiles fallback, so this connects the
			// independent profile at once when there is no usable profile file.
			if (!this.btnIndependentConnection.Visible)
			{
				ToggleToLawfulConnection(this.loadedUsers.IndependentProfile);		
			}
		}
	}
}
