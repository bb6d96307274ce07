/*
 * Models a named, typed scenario variable with a GUID identity and a description. Each constructor
 * path generates a new GUID, while Clone copies the original ID across so that a clone keeps the
 * same identity. SurroundedName gives the @-wrapped form of the name, and CompareTo orders
 * variables by name.
 */
using System;

namespace Mitanor.MelnoRen.PaseoObjects
{
	[Serializable]
	public sealed class Variable : PaseoTypedObject, IComparable
	{
		#region Properties
		#region ID
		private Guid id;
		[System.Xml.Serialization.XmlAttribute ("VariableID")]
		public Guid ID
		{
			get { return id; }
			set { id = value; }
		}
		#endregion

		#region SurroundedName
		[System.Xml.Serialization.XmlIgnore]
		public string SurroundedName
		{
			// For a variable named Total this returns "@Total@".
			get { return string.Format ("@{0}@", this.Name); }
		}
		#endregion

		#region Description
		private string description;
		[System.Xml.Serialization.XmlAttribute ("Description")]
		public string Description
		{
			get { return description; }
			set { description = value; }
		}
		#endregion
		#endregion

		#region Constructors
		public Variable ()
			: this (string.Empty, string.Empty)
		{ }

		public Variable (string name, string Value)
			: this (name, Value, PaseoCustomType.Text)
		{ }

		public Variable (string name, string Value, PaseoCustomType type)
			: base (name, Value, type) 
		{
			// Every construction, including the parameterless one used for deserialization, draws
			// a new GUID; the serialized VariableID attribute can then replace it.
			this.id = Guid.NewGuid ();
			this.description = string.Empty;
		}
		#endregion

		#region Methods
		public override string ToString ()
		{
			return string.Format ("{0} = {1}", Name, Value);
		}

		public object Clone ()
		{
			Variable clone = new Variable (this.Name, this.Value, this.Type);
			// The ID is overwritten after construction so that the clone keeps the source's
			// identity instead of the new GUID.
			clone.id = this.id;
			clone.description = this.description;
			return clone;
		}

		public int CompareTo (object obj)
		{
			Variable v2 = (Variable) obj;
			// A null argument throws NullReferenceException here, and an argument that is not a
			// Variable throws InvalidCastException on the cast.
			return this.Name.CompareTo (v2.Name);
		}
		#endregion
	}
}
