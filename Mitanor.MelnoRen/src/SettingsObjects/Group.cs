/*
 * Models a named user group with an XML-serialized ID, a rights mask and member profiles. Every
 * constructor chains to the four-argument one, which gives the group a fresh GUID ID and an empty
 * list. AddProfile links each profile back to its group so that Profile.ProfileRights can merge
 * the group's rights. The lookup methods scan the members in list order and return the first
 * match, or null when none matches.
 */
using System;
using System.Xml.Serialization;
using System.Collections;

namespace Mitanor.MelnoRen.SettingsObjects{
	[Serializable]
    public class Group
    {
        private string groupID;
        private string groupName;
        private string groupDescription;
        private int groupRights;
        private bool readOnly;
        private ArrayList profiles;


        [XmlAttribute("ID")]
        public string ID
        {
            get { return this.groupID; }
            set { this.groupID = value; }
        }


        [XmlAttribute("Name")]
        public string Name
        {
            get { return this.groupName; }
            set { this.groupName = value; }
        }

        [XmlElement("Description")]
        public string Description
        {
            get { return this.groupDescription; }
            set { this.groupDescription = value; }
        }


        [XmlAttribute("Rights")]
        public int Rights
        {
            get { return this.groupRights; }
            set { this.groupRights = value; }
        }


        [XmlAttribute("ReadOnly")]
        public bool ReadOnly
        {
            get { return this.readOnly; }
            set { this.readOnly = value; }
        }


        [XmlArrayItem("Profile", typeof(Profile))]
        [XmlArray("Members")]
        public ArrayList Profiles
        {
            get { return this.profiles; }
            set { this.profiles = value; }
        }

        /// <summary>
        /// XmlSerializer calls this constructor. A new GUID and the placeholder name are therefore
        /// set first, then replaced by the ID and Name attributes read from the file.
        /// </summary>
        public Group() : this("not set", string.Empty, 0, false) { }

        public Group(string groupName) : this(groupName, string.Empty, 0, false) { }

        public Group(string groupName, string groupDescription) : this(groupName, groupDescription, 0, false) { }

        public Group(string groupName, string groupDescription, int rights) : this(groupName, groupDescription, rights, false) { }

        public Group(string groupName, string groupDescription, int rights, bool readOnly)
        {
            this.groupID = Guid.NewGuid().ToString();
            this.groupName = groupName;
            this.groupDescription = groupDescription;
            this.groupRights = rights;
            this.readOnly = readOnly;
            this.profiles = new ArrayList();
        }

        /// <summary>
        /// Sets the back-reference before adding, because Profile.Group is XmlIgnore and exists
        /// only in memory. Adding the same profile twice stores it twice.
        /// </summary>
        public void AddProfile(Profile p)
        {
            p.Group = this;
            profiles.Add(p);
        }

        public void RemoveProfile(Profile p)
        {
            // Removes only the first occurrence and leaves p.Group pointing at this group.
            profiles.Remove(p);
        }

        public Profile GetProfileByID(string id)
        {
            foreach (Profile p in profiles)
            {
                // Non-Profile items in the untyped list would make the foreach cast throw
                // InvalidCastException.
                if (p.ID == id) return p;
            }
            return null;
        }

        public Profile GetProfileByLogin(string login)
        {
            foreach (Profile p in profiles)
            {
                if (p.Login == login) return p;
            }
            return null;
        }

        public Profile GetProfileByLogin(string login, string password)
        {
            foreach (Profile p in profiles)
            {
                // Compares the given string directly with the stored CryptedPassword. The caller
                // must therefore pass the password in its stored form, not as plain text.
                if (p.Login == login && p.CryptedPassword == password) return p;
            }
            return null;
        }

        public override string ToString()
        {
            return groupName;
        }
    }
}
