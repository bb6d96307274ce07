using System;
using System.Xml.Serialization;

namespace Mitanor.MelnoRen.PaseoObjects
{
	/// <summary>
	/// Abstract class of typed objects
	/// </summary>
	public abstract class PaseoTypedObject
	{
		#region Properties
		/// <summary>
		/// Name of the typed object
		/// </summary>
		[XmlAttribute("name")]
		public string Name
		{
			set
			{
				this.name = value;
			}
			get
			{
				return this.name;
			}
		}

		/// <summary>
		/// Type of the typed object
		/// </summary>
		[XmlAttribute("type")]
		public PaseoCustomType Type
		{
			set
			{
				this.type = value;
			}
			get
			{
				return this.type;
			}
		}

		/// <summary>
		/// String Value of the typed object
		/// </summary>
		[XmlAttribute("value")]
		public string Value
		{
			set
			{
				this.paseoValue = value;
			}
			get
			{
				return this.paseoValue;
			}
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Create a new typed object with null type
		/// </summary>
		public PaseoTypedObject()
		{
			
		}

		/// <summary>
		/// Create a new typed object with specified name, value and type
		/// </summary>
		/// <param name="name"></param>
		/// <param name="Value"></param>
		/// <param name="type"></param>
		public PaseoTypedObject(string name, string Value, PaseoCustomType type)
		{
			// Goes through the property setters, so any logic later added to them also runs here.
			Name = name;
			Type = type;
			this.Value = Value;
		}
		#endregion

		private string name;
		private PaseoCustomType type;
		private string paseoValue;
	}
}
