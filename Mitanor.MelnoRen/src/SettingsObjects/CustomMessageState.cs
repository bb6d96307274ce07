/*
 * Holds one key/boolean pair that Preferences keeps in CustomMessagesList, stored as the XML
 * attributes key and state. Preferences.SetCustomMessageState updates a matching entry or appends
 * a new one, and Preferences.Clone copies each entry through Clone.
 */
using System;
using System.Xml.Serialization;

namespace Mitanor.MelnoRen.SettingsObjects
{
    [Serializable]
    public class CustomMessageState : System.ICloneable
    {
        string key;
        bool state;

        [XmlAttribute("key")]
        public string Key
        {
            get { return this.key; }
            set { this.key = value; }
        }

        [XmlAttribute("state")]
        public bool State
        {
            get { return this.state; }
            set { this.state = value; }
        }

        public CustomMessageState()
        {
        }

        public CustomMessageState(string key, bool state)
        {
            this.key = key;
            this.state = state;
        }

        #region IToString Members

        public override string ToString()
        {
            // Renders as the key, a spaced colon, then the bool as True or False, e.g. "k1 :
            // True".
            return string.Format("{0} : {1}", key, state);
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Returns a new instance with the same key and state, so changing State on the copy leaves
        /// the original unchanged.
        /// </summary>
        public object Clone()
        {
            return new CustomMessageState(this.key, this.state);
        }

        #endregion
    }
}
