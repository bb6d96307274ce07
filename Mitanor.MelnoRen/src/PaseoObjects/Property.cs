/*
 * Holds one named, typed item property on top of PaseoTypedObject, adding a public flag and an
 * integer of option flags. The option constructor adds each option's integer value onto the zero
 * set by the four-argument constructor, and IsDynamic reads the lowest bit of that sum. Clone
 * copies the options; CompareTo orders properties by name.
 */
using System;

using Mitanor.MelnoRen.Ressources;

namespace Mitanor.MelnoRen.PaseoObjects
{
	/// <summary>
	/// Define a Process item property
	/// </summary>
	[Serializable]
	public sealed class Property : PaseoTypedObject, ICloneable, IComparable
	{
		#region Properties
		#region IsPublic
		private bool isPublic;
		[System.Xml.Serialization.XmlAttribute ("isPublic")]
		public bool IsPublic
		{
			get { return isPublic; }
			set { isPublic = value; }
		}
		#endregion

		#region IsDynamic
		[System.Xml.Serialization.XmlIgnore]
		public bool IsDynamic
		{
			// Tests only the lowest bit: options 3 gives 3 & 1 = 1, so true; options 2 gives 0, so
			// false.
			get { return (1 == (options & 1)); }
		}
		#endregion

		#region Options
		private int options;
		[System.Xml.Serialization.XmlAttribute ("options")]
		public int Options
		{
			get { return options; }
			set { options = value; }
		}
		#endregion
		#endregion

		#region Constructor
		public Property ()
			: base ()
		{
			this.isPublic = false;
		}

		public Property (string name, string Value, PaseoCustomType type)
			: this (name, Value, type, false)
		{ }

		public Property (string name, string Value, PaseoCustomType type, bool isPublic)
			: base (name, Value, type)
		{
			this.isPublic = isPublic;
			this.options = 0;
		}

		public Property (string name, string Value, PaseoCustomType type, bool isPublic, params PropertyOptions[] options)
			: this (name, Value, type, isPublic)
		{
			foreach (PropertyOptions option in options)
			{
				// Values are summed, not OR-ed, so passing the same option twice adds it twice; an
				// option worth 1 given twice yields 2, which reads as not dynamic.
				this.options += (int) option;
			}
		}
		#endregion

		#region Methods
		public override string ToString ()
		{
			return string.Format ("{0} = {1}", Name, Value);
		}

		public object Clone ()
		{
			Property clone = new Property (this.Name, this.Value, this.Type, this.IsPublic);
			// Set after construction because the four-argument constructor resets options to zero.
			clone.options = this.options;
			return clone;
		}

		public int CompareTo (object obj)
		{
			Property p2 = (Property) obj;
			// A null argument throws NullReferenceException here; a non-Property argument throws
			// InvalidCastException on the cast above.
			return this.Name.CompareTo (p2.Name);
		}
		#endregion
	}
}
