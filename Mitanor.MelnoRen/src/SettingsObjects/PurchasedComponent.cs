/*
 * Describes one purchased component by name, version, description and purchase date, all
 * serialized as XML attributes of its element.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Mitanor.MelnoRen.SettingsObjects
{
    [Serializable]
    public class PurchasedComponent
    {

        private string name;
        private string version;
        private string description;
        private DateTime purchaseDate;

        [XmlAttribute("name")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [XmlAttribute("version")]
        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        [XmlAttribute("purchaseDate")]
        public DateTime PurchaseDate
        {
            get { return purchaseDate; }
            set { purchaseDate = value; }
        }

        [XmlAttribute("description")]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Leaves every field at its default value, null strings and DateTime.MinValue, for
        /// serializers that need a parameterless constructor.
        /// </summary>
        public PurchasedComponent()
        {
        }

        public PurchasedComponent(string name, string version, string description, DateTime purchaseDate)
        {
            this.name = name;
            this.version = version;
            this.description = description;
            this.purchaseDate = purchaseDate;
        }
    }
}
