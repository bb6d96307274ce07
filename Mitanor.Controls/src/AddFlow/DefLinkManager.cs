using System.Collections.Generic;
using System.Xml.Serialization;

using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Controls.AddFlow
{
	/// <summary>
	/// Link model offered for linking treatments: a product model, or a Custom one made by the
	/// user.
	/// </summary>
	public class PaseoDefLink
	{
		private LinkModelType type;
		private bool locked;

		[XmlAttribute("type")]
		public LinkModelType Type
		{
			get { return this.type; }
			set { this.type = value; }
		}

		[XmlAttribute("locked")]
		public bool Locked
		{
			get { return this.locked; }
			set { this.locked = value; }
		}
	}

	/// <summary>
	/// The link models of the designer, saved as XML by ControlTools. Only the custom models are
	/// saved: the product's own models are rebuilt by the designer.
	/// </summary>
	public class DefLinkManager
	{
		private List<PaseoDefLink> defLinks = new List<PaseoDefLink>();

		[XmlArray("DefLinks")]
		[XmlArrayItem("DefLink")]
		public List<PaseoDefLink> DefLinks
		{
			get { return this.defLinks; }
			set { this.defLinks = value; }
		}

		/// <summary>
		/// The first model of the given type, or null.
		/// </summary>
		public PaseoDefLink GetDefLink(LinkModelType type)
		{
			return this.defLinks.Find(delegate(PaseoDefLink link) { return link.Type == type; });
		}

		/// <summary>
		/// Removes the product's models, keeping the Custom ones.
		/// </summary>
		public void RemoveSystemDefLinks()
		{
			this.defLinks.RemoveAll(delegate(PaseoDefLink link) { return link.Type != LinkModelType.Custom; });
		}
	}
}
