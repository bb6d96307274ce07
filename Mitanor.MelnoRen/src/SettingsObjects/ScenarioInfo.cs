/*
 * Metadata record for one scenario file, holding its display name, path, owning profile and group
 * IDs, and creation and modification times. It serializes to XML and can be cloned.
 */
using System;
using System.Xml.Serialization;

namespace Mitanor.MelnoRen.SettingsObjects
{
    [Serializable]
    public class ScenarioInfo : ICloneable
    {
        private string scenarioName;
        private DateTime creationDate;
        private DateTime modificationDate;
        private string ownerProfileID;
        private string ownerGroupID;
        private string scenarioFilePath;

        [XmlAttribute("scenarioName")]
        public string ScenarioName
        {
            get { return scenarioName; }
            set { scenarioName = value; }
        }

        [XmlElement("CreationDate")]
        public DateTime CreationDate
        {
            get { return creationDate; }
            set { creationDate = value; }
        }

        [XmlElement("ModificationDate")]
        public DateTime ModificationDate
        {
            get { return modificationDate; }
            set { modificationDate = value; }
        }

        [XmlElement("OwnerProfileID")]
        public string OwnerProfileID
        {
            get { return ownerProfileID; }
            set { ownerProfileID = value; }
        }

        [XmlElement("OwnerGroupID")]
        public string OwnerGroupID
        {
            get { return ownerGroupID; }
            set { ownerGroupID = value; }
        }

        [XmlElement("ScenarioFilePath")]
        public string ScenarioFilePath
        {
            get { return scenarioFilePath; }
            set { scenarioFilePath = value; }
        }

        public ScenarioInfo()
        {
            // Both dates start at the current local time, so a record never filled from a file
            // reports when it was created in memory.
            creationDate = DateTime.Now;
            modificationDate = DateTime.Now;
        }

        #region ICloneable Members

        /// <summary>
        /// Copies all six properties into a new instance, overwriting the timestamps the
        /// constructor set. Every property is a string or a DateTime value, so the copy shares
        /// nothing changeable with the original.
        /// </summary>
        public object Clone()
        {
            ScenarioInfo si = new ScenarioInfo();
            si.CreationDate = CreationDate;
            si.ModificationDate = ModificationDate;
            si.OwnerGroupID = OwnerGroupID;
            si.OwnerProfileID = OwnerProfileID;
            si.ScenarioFilePath = ScenarioFilePath;
            si.ScenarioName = ScenarioName;
            return si;
        }

        #endregion
    }
}
