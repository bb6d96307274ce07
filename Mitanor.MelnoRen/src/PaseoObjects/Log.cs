/*
 * Collects a run's errors, warnings and informations in separate lists, plus a property snapshot,
 * all under one string key. Every constructor chains to the string one, so all four collections
 * start empty rather than null. A Guid key is stored as its standard hyphenated text.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;

namespace Mitanor.MelnoRen.PaseoObjects
{
	/// <summary>
	/// Summary description for Log.
	/// </summary>
	[Serializable]
	public class Log
	{
		#region Properties
		[XmlAttribute("key")]
		public string Key
		{
			set
			{
				this.key = value;
			}
			get
			{
				return this.key;
			}
		}

		[XmlArray("PropertiesSnapshot")]
		public PropertyCollection PropertiesSnapshot
		{
			set
			{
				this.propertiesSnapshot = value;
			}
			get
			{
				return this.propertiesSnapshot;
			}
		}

		/// <summary>
		/// The item mapping gives each Error entry its own element name. The Warnings and
		/// Informations lists below follow the same pattern for their types.
		/// </summary>
		[XmlArray("Errors")]
		[XmlArrayItem("Error",typeof(Error))]
		public ArrayList Errors
		{
			set
			{
				this.errors = value;
			}
			get
			{
				return this.errors;
			}
		}

		[XmlArray("Warnings")]
		[XmlArrayItem("Warning",typeof(Warning))]
		public ArrayList Warnings
		{
			set
			{
				this.warnings = value;
			}
			get
			{
				return this.warnings;
			}
		}

		[XmlArray("Informations")]
		[XmlArrayItem("Information",typeof(Information))]
		public ArrayList Informations
		{
			set
			{
				this.informations = value;
			}
			get
			{
				return this.informations;
			}
		}
		#endregion
		#region Constructors
		public Log()
			:this(string.Empty)
		{
		}

		public Log(Guid id)
			:this(id.ToString())
		{
		}

		public Log(string key)
		{
			this.propertiesSnapshot = new PropertyCollection();
			this.errors = new ArrayList();
			this.informations = new ArrayList();
			this.warnings = new ArrayList();
			this.key = key;
		}
		#endregion

		private string key;
		private PropertyCollection propertiesSnapshot;
		private ArrayList errors;
		private ArrayList warnings;
		private ArrayList informations;
	}
}
