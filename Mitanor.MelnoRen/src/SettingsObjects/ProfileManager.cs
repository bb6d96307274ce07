/*
 * Holds the security model as a list of groups, each owning profiles, and serializes it to XML
 * together with a publication table, license data and the last logged profile ID. Built-in groups
 * and profiles carry the fixed ID constants below. SetDefaultGroups seeds an administrator in an
 * Administrators group, and a guest plus a hidden independent profile in a Users group, creating
 * each group the first time it is needed. Every lookup is a linear scan over the groups and then
 * their profiles, returning the first match or null. Group display names come from the resource
 * manager at construction, so lookups by name depend on the current resources.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.IO;
using Mitanor.MelnoRen.RegistryOps;
using Mitanor.MelnoRen.Cryptography;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.SettingsObjects
{
    [Serializable]
    public class ProfileManager
    {
        public const string PROFILEMANAGER_REGISTRY_VALUE_NAME = "ProfileManagerFilePath";
        public const string PROFILEMANAGER_FILENAME = "ProfileManager.xml";
        /// <summary>
        /// Fixed IDs that tie the built-in groups and profiles to their lookups.
        /// CleanOrphanPreferencesFiles also takes the length of ADMINISTRATOR_ID (36 characters) as
        /// the length of every profile ID in preference file names.
        /// </summary>
        public const string ADMINISTRATORS_GROUP_ID = "00000000-0000-0000-0000-000000000000";
        public const string USERS_GROUP_ID = "11111111-1111-1111-1111-111111111111";
        public const string ADMINISTRATOR_ID = "22222222-2222-2222-2222-222222222222";
        public const string GUEST_ID = "33333333-3333-3333-3333-333333333333";
        public const string INDEPENDENTPROFILE_ID = "44444444-4444-4444-4444-444444444444";

        /// <summary>
        /// Localized names read in the constructor. UsersGroup, the indexer and the Is...Present
        /// checks find groups by these names, while AdministratorsGroup finds its group by ID.
        /// </summary>
        private string administratorsGroupName;
        private string usersGroupName;

        private string lastLoggedProfileID;
        /// <summary>
        /// ArrayList of Group; the XmlArrayItem attribute on Groups gives the serializer its
        /// element type.
        /// </summary>
        private ArrayList groups;

        private PaseoRessourcesManager resMgr;

        private Mitanor.MelnoRen.PaseoObjects.Table publicationList;
        private LicenseInfo license;


        private PaseoEditions edition;

        /// <summary>
        /// Matches on Name with ordinal string equality and returns the first group found, or null
        /// when none matches.
        /// </summary>
        public Group this[string name]
        {
            get
            {
                foreach (Group g in groups)
                {
                    if (g.Name == name)
                        return g;
                }
                return null;
            }
        }

        [XmlIgnore]
        public Group AdministratorsGroup
        {
            get { return GetGroupByID(ADMINISTRATORS_GROUP_ID); }
        }

        [XmlIgnore]
        public Profile AdministratorProfile
        {
            get { return GetProfileByID(ADMINISTRATOR_ID); }
        }

        [XmlIgnore]
        public Profile IndependentProfile
        {
            get { return GetProfileByID(INDEPENDENTPROFILE_ID); }
        }

        /// <summary>
        /// Unlike AdministratorsGroup, this looks the group up by its localized name. A stored
        /// group with ID USERS_GROUP_ID whose name differs from the current resource is not found
        /// here.
        /// </summary>
        [XmlIgnore]
        public Group UsersGroup
        {
            get { return this[usersGroupName]; }
        }

        /// <summary>
        /// Resolves to the guest profile (GUEST_ID), whose ID SetDefaultGroups records as the last
        /// logged profile.
        /// </summary>
        [XmlIgnore]
        public Profile UserProfile
        {
            get { return GetProfileByID(GUEST_ID); }
        }

        [XmlAttribute("LastLoggedProfileID")]
        public string LastLoggedProfileID
        {
            get { return lastLoggedProfileID; }
            set { lastLoggedProfileID = value; }
        }

        [XmlArray("Groups")]
        [XmlArrayItem("Group", typeof(Group))]
        public ArrayList Groups
        {
            get { return groups; }
            set { groups = value; }
        }

        [XmlElement("PublicationList")]
        public Table PublicationList
        {
            get { return publicationList; }
            set { publicationList = value; }
        }

        [XmlElement("License")]
        public LicenseInfo License
        {
            get { return license; }
            set { license = value; }
        }

        /// <summary>
        /// This parameterless form adds no default groups, which keeps a fresh default set from
        /// mixing with groups that are filled in afterwards, for example by XmlSerializer, which
        /// needs such a constructor.
        /// </summary>
        public ProfileManager() : this(false)
        {
        }

        /// <summary>
        /// Reads the product edition from the registry and creates an empty group list, publication
        /// table and license. It caches both group names before SetDefaultGroups runs, because the
        /// Add methods rely on those names.
        /// </summary>
        public ProfileManager(bool setDefaultGroups)
        {
            RegistryManager rm = new RegistryManager();
            this.edition = rm.ProductEdition;

            resMgr = new PaseoRessourcesManager();

            groups = new ArrayList();
            publicationList = new Mitanor.MelnoRen.PaseoObjects.Table();
            license = new LicenseInfo();

            administratorsGroupName = resMgr.GetRessource("SecurityManager.Administrators.Name");
            usersGroupName = resMgr.GetRessource("SecurityManager.Users.Name");

            if (setDefaultGroups)
            {
                SetDefaultGroups();
            }
        }

        public void AddAdministratorsGroup()
        {
            // Rights 15 = read 1 + write 2 + execute 4 + list 8. Nothing checks for an existing
            // group, so a second call adds another group with the same ID, and lookups then return
            // the first one.
            Group g = new Group(administratorsGroupName, resMgr.GetRessource("SecurityManager.Administrators.Description"), Rights.ComputeFlag(true, true, true, true), true);
            g.ID = ADMINISTRATORS_GROUP_ID;
            groups.Add(g);
        }

        public void AddAdministratorProfile()
        {
            // The administrator is read-only and has an empty password, stored as CryptPassword of
            // the empty string.
            Profile p = new Profile(ADMINISTRATOR_ID, string.Empty, string.Empty, resMgr.GetRessource("SecurityManager.Administrator.Login"),
                string.Empty);
            p.ReadOnly = true;
            p.CryptedPassword = CryptographyManager.CryptPassword(string.Empty);

            Group administratorsGroup = AdministratorsGroup;
            // Creates the Administrators group on demand, then reads it back by ID so the profile
            // lands in the group just added.
            if (administratorsGroup == null)
            {
                AddAdministratorsGroup();
                administratorsGroup = AdministratorsGroup;
            }

            administratorsGroup.AddProfile(p);
        }

        public void AddGuestProfile()
        {

            Profile p = new Profile(GUEST_ID, string.Empty, string.Empty, resMgr.GetRessource("SecurityManager.Guest.Login"),
                string.Empty);
            p.ReadOnly = true;
            p.CryptedPassword = CryptographyManager.CryptPassword(string.Empty);

            // The guest profile goes into the Users group, found by its localized name and created
            // when missing.
            Group usersGroup = UsersGroup;
            if (usersGroup == null)
            {
                AddUsersGroup();
                usersGroup = UsersGroup;
            }

            usersGroup.AddProfile(p);
        }

        public void AddIndependentProfile()
        {
            Profile p = new Profile(resMgr.GetRessource("SecurityManager.IndependentConnection"));
            p.ReadOnly = true;
            p.Visible = false;
            p.CryptedPassword = CryptographyManager.CryptPassword(string.Empty);
            p.ID = INDEPENDENTPROFILE_ID;
            // Rights 7 means read, write and execute without list. The profile is also hidden, so
            // GetAllUsers leaves it out.
            p.IndividualRights = Rights.ComputeFlag(true, true, true, false);

            Group usersGroup = UsersGroup;
            if (usersGroup == null)
            {
                AddUsersGroup();
                usersGroup = UsersGroup;
            }

            usersGroup.AddProfile(p);
        }

        public void AddUsersGroup()
        {
            // Rights 1: read only.
            Group g = new Group(usersGroupName, resMgr.GetRessource("SecurityManager.Users.Description"), Rights.ComputeFlag(true, false, false, false), true);
            g.ID = USERS_GROUP_ID;
            groups.Add(g);
        }

        /// <summary>
        /// Deletes preference files named preferences.&lt;id&gt;.xml whose ID matches no profile in
        /// any group.
        /// </summary>
        public void CleanOrphanPreferencesFiles()
        {
            string preferenceFolder = Preferences.GetPreferencesFolderPath();
            DirectoryInfo di = new DirectoryInfo(preferenceFolder);
            FileInfo[] fis = di.GetFiles("preferences.*.xml");
            foreach (FileInfo fi in fis)
            {
                // Skips the 11 letters of 'preferences' plus the dot, then takes 36 characters.
                // For preferences.22222222-2222-2222-2222-222222222222.xml this yields
                // ADMINISTRATOR_ID.
                string id = fi.Name.Substring("preferences".Length + 1, ADMINISTRATOR_ID.Length);
                if (GetProfileByID(id) == null)
                {
                    // A file that cannot be deleted stays in place and the loop moves on to the
                    // next file.
                    try
                    {
                        System.IO.File.Delete(fi.FullName);
                    }
                    catch
                    {
                    }
                }

            }
        }

        public Group GetGroupByID(string id)
        {
            foreach (Group g in groups)
            {
                if (g.ID == id)
                    return g;
            }
            return null;
        }

        public Profile GetProfileByID(string id)
        {
            foreach (Group g in groups)
            {
                foreach (Profile p in g.Profiles)
                {
                    if (p.ID == id)
                        return p;
                }
            }
            return null;
        }

        public Profile GetProfileByLogin(string login)
        {
            foreach (Group g in groups)
            {
                foreach (Profile p in g.Profiles)
                {
                    if (p.Login == login)
                        return p;
                }
            }
            return null;
        }

        /// <summary>
        /// Compares the given value directly with the stored CryptedPassword, so it matches only
        /// when the caller passes exactly that stored string.
        /// </summary>
        public Profile GetProfileByLogin(string login, string password)
        {
            foreach (Group g in groups)
            {
                foreach (Profile p in g.Profiles)
                {
                    if (p.Login == login && p.CryptedPassword == password)
                        return p;
                }
            }
            return null;
        }

        public static string GetProfileManagerFilePath()
        {
            RegistryManager rm = new RegistryManager();
            // Reads the path from the configuration key. A null value, or one equal to the literal
            // message text checked below, yields an empty string.
            object value = rm.GetValue(string.Empty, PROFILEMANAGER_REGISTRY_VALUE_NAME, PaseoKeys.Configuration);
            if (value != null && value.ToString() != "Clé de registre non trouvé")
                return value.ToString();
            return string.Empty;

        }

        public bool IsAdministratorsGroupPresent()
        {
            return this[administratorsGroupName] != null;
        }

        public bool IsUsersGroupPresent()
        {
            return this[usersGroupName] != null;
        }

        /// <summary>
        /// Rebuilds each profile's Group back-reference from list membership, so the links reflect
        /// the group lists as they are at the time of the call.
        /// </summary>
        public void LinkProfilesToGroup()
        {
            foreach (Group g in groups)
            {
                foreach (Profile p in g.Profiles)
                {
                    p.Group = g;
                }
            }
        }

        /// <summary>
        /// Order matters here: the guest must be added before UserProfile is read, or that getter
        /// returns null and the last line throws. Afterwards Administrators holds the
        /// administrator, and Users holds the guest and the hidden independent profile.
        /// </summary>
        public void SetDefaultGroups()
        {
            AddAdministratorProfile();
            AddGuestProfile();
            AddIndependentProfile();
            lastLoggedProfileID = UserProfile.ID;
        }

        /// <summary>
        /// Returns the logins, not the Profile objects, of every profile in the Administrators
        /// group, hidden or not. The list is empty when the group is absent.
        /// </summary>
        public ArrayList GetAdministrators()
        {
            ArrayList profiles = new ArrayList();
            Group g = AdministratorsGroup;
            if (g != null)
            {
                foreach (Profile p in g.Profiles)
                {
                    profiles.Add(p.Login);
                }
            }
            return profiles;
        }

        /// <summary>
        /// Only visible profiles count, so the independent profile is excluded. Logins appear in
        /// group order and then in profile order.
        /// </summary>
        public ArrayList GetAllUsers()
        {
            ArrayList profiles = new ArrayList();
            foreach (Group g in Groups)
            {
                foreach (Profile p in g.Profiles)
                {
                    if (p.Visible)
                        profiles.Add(p.Login);
                }
            }
            return profiles;
        }
    }
}
