/*
 * Represents a user account with a GUID-based ID, name, login, stored password and individual
 * rights, and ties each account to its own preferences file. Group holds an in-memory link set by
 * Group.AddProfile, and ProfileRights merges the group's rights into the individual ones.
 * GetPreferencesFilePath derives the file name from the ID. GetPreferences loads that file or
 * creates and saves defaults, SavePreferences writes it and DeletePreferencesFile removes it.
 * Password handling goes through CryptographyManager.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.Cryptography;

namespace Mitanor.MelnoRen.SettingsObjects{
	[Serializable]
	public class Profile : System.ICloneable
	{
		private bool readOnly;
		private bool visible;
        private string profileID;
		private string profileName;
		private string profileForename;
		private string profileLogin;
        private string profilePassword;
		private Group profileGroup;
		private int individualRights;


		#region Public Properties
        [XmlAttribute("id")]
        public string ID
        {
            get { return this.profileID; }
            set { this.profileID = value; }
        }

		[XmlElement("Name")]
		public string Name
		{
			get { return this.profileName; }
			set { this.profileName = value; }
		}

		[XmlElement("Forename")]
		public string Forename
		{
			get { return this.profileForename; }
			set { this.profileForename = value; }
		}

		[XmlElement("Login")]
		public string Login
		{
			get { return this.profileLogin; }
			set { this.profileLogin = value; }
		}

		[XmlElement("Password")]
		public string CryptedPassword
		{
			get { return this.profilePassword; }
			set { this.profilePassword = value; }
		}

		/// <summary>
		/// Not serialized, so the link exists only in memory, and a profile read from XML has a
		/// null Group until it is set again.
		/// </summary>
		[XmlIgnore]
		public Group Group
		{
			get { return this.profileGroup; }
			set { this.profileGroup = value; }
		}

		[XmlElement("ReadOnly")]
		public bool ReadOnly
		{
			get { return this.readOnly; }
			set { this.readOnly = value; }
		}

		[XmlElement("Visible")]
		public bool Visible
		{
			get { return this.visible; }
			set { this.visible = value; }
		}

		[XmlIgnore]
		public int ProfileRights
		{
			get
			{
				// Bitwise OR of the two masks: individual 5 (binary 101) with group 3 (011) gives
				// 7 (111). Without a group, only the individual rights count.
				return profileGroup != null ? 
					this.individualRights | this.profileGroup.Rights : individualRights; 
			}
		}

		[XmlElement("IndividualRights")]
		public int IndividualRights
		{
			get { return this.individualRights; }
			set { this.individualRights = value; }
		}
		#endregion Public Properties

		#region Constructors
        /// <summary>
        /// Each constructor without an id argument draws a new GUID, so two profiles built this way
        /// never share a preferences file.
        /// </summary>
        public Profile() : this(Guid.NewGuid().ToString(), string.Empty, string.Empty, string.Empty, string.Empty, 0) { }

        public Profile(string login) : this(Guid.NewGuid().ToString(), string.Empty, string.Empty, login, string.Empty, 0) { }

        public Profile(string name, string forename, string login, string password) : this(Guid.NewGuid().ToString(), name, forename, login, password, 0) { }

        public Profile(string id, string name, string forename, string login, string password) : this(id, name, forename, login, password, 0) { }

		public Profile(string id, string name, string forename, string login, string password, int rights)
		{
            this.profileID = id;
			this.profileName = name;
			this.profileForename = forename;
			this.profileLogin = login;
			this.profilePassword = password;
			this.profileGroup = null;
			this.individualRights = rights;
			this.readOnly = false;
            // New profiles start editable and visible, with no group.
            this.visible = true;
		}
		#endregion Constructors

		#region Public Methods
		/// <summary>
		/// A failure to delete is written to the console and not rethrown. File.Delete does not
		/// fail for a file that is already absent.
		/// </summary>
		public void DeletePreferencesFile()
		{
			try
			{
				File.Delete(GetPreferencesFilePath());
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// When the file is missing or cannot be read (the error is written to the console), a new
		/// Preferences with default categories is built and saved to that path at once, so the next
		/// call reads it back.
		/// </summary>
		public Preferences GetPreferences()
		{
			string prefsFileName = GetPreferencesFilePath();
			Preferences p = null; 
			if(File.Exists(prefsFileName))
			{
				try
				{
					p = SerializationTools.DeserializePreferences(prefsFileName);
				}
				catch(Exception ex)
				{
					Console.WriteLine(ex.Message);
				}
			}
			// validity test
			if(p == null)
			{
				p = new Preferences(true);
				SerializationTools.SerializePreferences(p, prefsFileName);
			}
			return p;
		}

		/// <summary>
		/// For example, an ID of abc gives preferences.abc.xml inside the folder from
		/// Preferences.GetPreferencesFolderPath, which creates that folder if needed.
		/// </summary>
		public string GetPreferencesFilePath()
		{
			string prefsFileName = 
				string.Format("{0}.{1}.xml", Preferences.PREFERENCES_PREFIX_FILE_NAME, this.profileID);
			return Path.Combine(Preferences.GetPreferencesFolderPath(), prefsFileName);
		}

        /// <summary>
        /// Decrypts the stored value and expects exactly one '#': "x#secret" splits into two parts
        /// and matches "secret". A value with no '#', or with more than one, gives a different part
        /// count and returns false. The part before '#' is not checked.
        /// </summary>
        public bool isPasswordValid(string password)
        {
            string decryptedPassword = CryptographyManager.Decrypt(
                this.CryptedPassword, CryptographyDisplayMode.NumericString);
            string[] decryptedPasswordParts = decryptedPassword.Split('#');
            return decryptedPasswordParts.Length == 2 && decryptedPasswordParts[1] == password;
        }

		/// <summary>
		/// Marked obsolete with the error flag set to true, so any call to it fails to compile.
		/// </summary>
		[Obsolete("A RECABLER DANS CRYPTOGRAPHY", true)]
		public string DecryptPassword(string password)
		{
            string decryptedPassword = CryptographyManager.Decrypt(
                this.CryptedPassword, CryptographyDisplayMode.NumericString);
            string[] decryptedPasswordParts = decryptedPassword.Split('#');
            return decryptedPasswordParts.Length == 2 ? decryptedPasswordParts[1] : password;
		}

		/// <summary>
		/// Stores the result of CryptographyManager.CryptPassword, the form that isPasswordValid
		/// later decrypts and Group.GetProfileByLogin compares against.
		/// </summary>
		public void CryptPassword(string source)
		{
			this.profilePassword = CryptographyManager.CryptPassword(source);
		}

		public void SavePreferences(Preferences prefs)
		{
			SerializationTools.SerializePreferences(prefs, GetPreferencesFilePath());
		}

		#region Overrides Methods
		public override string ToString()
		{
			string s = string.Empty;
			// Both name parts must differ from string.Empty to show "Name, Forename"; otherwise
			// the login is shown.
			if(profileName != string.Empty && profileForename != string.Empty)
			{
				s = string.Format("{0}, {1}", this.profileName, this.profileForename);
			}
			else
			{
				s = this.profileLogin;
			}
			return s;
		}
		#endregion Overrides Methods
		#endregion Public Methods

        #region ICloneable Members

        /// <summary>
        /// The copy gets a new GUID, and so its own preferences file. It shares the same Group
        /// reference without being added to that group's Profiles, and keeps Visible. ReadOnly is
        /// not copied and stays false from the constructor.
        /// </summary>
        public object Clone()
        {
            Profile p = new Profile(Guid.NewGuid().ToString(), this.profileName, this.profileForename, this.profileLogin, 
                this.profilePassword, this.individualRights);
            p.Group = this.profileGroup;
            p.Visible = this.Visible;
            return p;
        }

        #endregion
    }
}
