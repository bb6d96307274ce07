/*
 * Holds a customer's license record as a sealed, XML-serializable data object. It stores the
 * customer ID as an attribute, plus contact details, purchase and last update dates, designer and
 * engine counts, and a list of purchased components written under PurchasedComponents/Component.
 * It has no behavior beyond property access, and the constructor only makes sure the component
 * list exists.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Security.Cryptography;
using Mitanor.MelnoRen.Cryptography;

namespace Mitanor.MelnoRen.SettingsObjects
{
	[System.Serializable]
	public sealed class LicenseInfo
	{
		private string customerID;
        private string organization;
		private string email;
		/// <summary>
		/// Dates left unset stay at DateTime.MinValue, which XmlSerializer still writes out as an
		/// element.
		/// </summary>
		private DateTime purchaseDate;
		private DateTime lastUpdateDate;
		private int designerNumber;
		private int engineNumber;	
		private List<Mitanor.MelnoRen.SettingsObjects.PurchasedComponent> purchasedComponents;

		[XmlAttribute("CustomerID")]
		public string CustomerID
		{
			get { return this.customerID; }
			set { this.customerID = value; }
		}

		
		[XmlElement("Organization")]
		public string Organization
		{
			get { return this.organization; }
			set { this.organization = value; }
		}		

		
		[XmlElement("Email")]
		public string Email
		{
			get { return this.email; }
			set { this.email = value; }
		}
		
		
		[XmlElement("PurchaseDate")]
		public System.DateTime PurchaseDate
		{
			get { return this.purchaseDate; }
			set { this.purchaseDate = value; }
		}
		
		
		[XmlElement("LastUpdateDate")]
		public System.DateTime LastUpdateDate
		{
			get { return this.lastUpdateDate; }
			set { this.lastUpdateDate = value; }
		}

		
		[XmlElement("DesignerNumber")]
		public int DesignerNumber
		{
			get { return this.designerNumber; }
			set { this.designerNumber = value; }
		}

		
		[XmlElement("EngineNumber")]
		public int EngineNumber
		{
			get { return this.engineNumber; }
			set { this.engineNumber = value; }
		}

		
		[XmlArray("PurchasedComponents")]
		[XmlArrayItem("Component")]
		public List<Mitanor.MelnoRen.SettingsObjects.PurchasedComponent> PurchasedComponents
		{
			get { return purchasedComponents; }
			set { purchasedComponents = value; }
		}

		public LicenseInfo()
		{
            // Starting with an empty list means a freshly built or deserialized object has a list,
            // unless the setter is later given null.
            this.purchasedComponents = new List<Mitanor.MelnoRen.SettingsObjects.PurchasedComponent>();
		}
	}
}
