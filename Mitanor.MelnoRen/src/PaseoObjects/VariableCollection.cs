using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

using Mitanor.MelnoRen.Events;
using Mitanor.MelnoRen.PaseoObjects;


namespace Mitanor.MelnoRen.PaseoObjects
{
	/// <summary>
	/// Define a collection of Variable
	/// </summary>
	[Serializable]
	public sealed class VariableCollection : PaseoObjectCollection
	{
		#region Properties
		/// <summary>
		/// Gets the Variable at the specified index
		/// </summary>
		public new Variable this[int index]
		{
			get{return (Variable)this.objects[index];}
		}

		/// <summary>
		/// Gets the Variable with the specified name
		/// </summary>
		public Variable this[string name]
		{
			// Case-sensitive search. Returns the first match, or null when no variable has this
			// name.
			get
			{
				foreach(Variable obj in objects)
				{
					if(obj.Name == name)
						return obj;
				}
				return null;
			}
		}
		
		/// <summary>
		/// Gets the Variable with the specified ID
		/// </summary>
		public Variable this[Guid id]
		{
			// Returns the first match, or null when no variable has this ID.
			get
			{
				foreach(Variable obj in objects)
				{
					if(obj.ID == id)
						return obj;
				}
				return null;
			}
		}
		#endregion
		#region Constructors
		public VariableCollection():base()
		{
			//Events
			base.OnObjectAdded += new ObjectAddedEventHandler(VariableCollection_OnObjectAdded);
			base.OnObjectRemoved += new ObjectRemovedEventHandler(VariableCollection_OnObjectRemoved);
		}
		#endregion

		#region PaseoObjectsCollection Overrides
		/// <summary>
		/// Rename all Variable (for copy - replace actions in inserted name)
		/// </summary>
		public void RenameAll(string oldRootName, string newRootName)
		{
			foreach(object obj in objects)
			{
				Variable variable = (Variable)obj;
			}
		}

		/// <summary>
		/// Retrieve the number of variables that have the same name
		/// </summary>
		public int GetVariablesCount(string variableName)
		{
			ArrayList vars = new ArrayList();
			foreach(Variable var in this.objects)
			{
				if(var.Name.ToLower() == variableName.ToLower())
				{
					vars.Add(var);
				}
			}
			return vars.Count;
		}

		/// <summary>
		/// Sort the collection by alphabetically ascending
		/// </summary>
		public void Sort()
		{
			// Bubble sort ordered by Variable.CompareTo. It swaps only on a strictly greater
			// result, so equal variables keep their relative order.
			for(int i = 0; i < objects.Count - 1; i++)
				for(int j = 0; j < objects.Count - 1 - i; j++)
				{
					Variable firstVariable = (Variable)objects[j];
					Variable secondVariable = (Variable)objects[j+1];
					if(firstVariable.CompareTo(secondVariable) > 0)
					{
						objects[j] = secondVariable;
						objects[j+1] = firstVariable;						
					}
				}
		}

		/// <summary>
		/// Check if there is a handler on OnVariableRenamed event
		/// </summary>
		public bool IsVariableRenamedEventHooked()
		{
			if(OnVariableRenamed != null)
				return true;
			else
				return false;
		}
		#region Public Methods

		/// <summary>
		/// Define if a collection contains the specified key
		/// </summary>
		/// <param name="keyToFind"></param>
		/// <returns></returns>
		public override bool ContainsKey(string keyToFind)
		{
			// Relies on the indexer returning null when there is no match.
			if(this[keyToFind] != null)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Define if a collection contains the specified key
		/// </summary>
		/// <param name="keyToFind"></param>
		/// <returns></returns>
		public override bool ContainsKey(Guid keyToFind)
		{
			if(this[keyToFind] != null)
				return true;
			else
				return false;
		}
		#endregion
		#region PaseoObject Property
		/// <summary>
		/// Return the string reprsentation of this collection
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			if(this.Count > 0)
				builder.AppendFormat("{0} Variables : ", this.Count);
			else
				builder.Append("Collection is empty");
			foreach(Variable var in objects)
				builder.AppendFormat("{0} = {1};",var.Name, var.Value);
			return builder.ToString();
		}
		#endregion
		#region PaseoCollection Events
		public event VariableRenamedEventHandler OnVariableRenamed;
		public delegate void VariableRenamedEventHandler(string oldVariableName, string newVariableName);
		#endregion
		#endregion
		#region Events
		public void VariableCollection_OnObjectAdded(ObjectAddedEventArgs e){}
		public void VariableCollection_OnObjectRemoved(ObjectRemovedEventArgs e){}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// Each variable is cloned, so the copy shares no Variable objects with this collection.
		/// Its constructor wires its own event handlers.
		/// </summary>
		public override object Clone()
		{
			VariableCollection clone = new VariableCollection();
			foreach(Variable var in this.objects)
				clone.Add((Variable)var.Clone());
			return clone;
		}

		#endregion
	}
}
