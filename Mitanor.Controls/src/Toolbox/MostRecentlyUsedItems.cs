/*
 * Most-recently-used list with a capacity: Add moves an item, new or already present, to the
 * front, drops the last one when the count exceeds the capacity, and raises OnItemAdded. The list
 * can be loaded from and saved to the "<ProductName>\MRUFiles" registry subkey, where items are
 * stored as values named by position. Capacity defaults to
 * Preferences.GetDefaultRecentFilesNumber().
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Win32;
using Mitanor.MelnoRen.RegistryOps;
using Mitanor.MelnoRen.SettingsObjects;

namespace Mitanor.Controls.Toolbox
{
	/// <summary>
	/// Methode servant de delegate pour l'évenement OnItemAdded
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	public delegate void MostRecentUsedItemEventHandler(object sender, MostRecentUsedItemEventArgs e);
	public class MostRecentlyUsedItems : ICollection, IEnumerable, ICloneable
	{
		#region Events & delegates
		/// <summary>
		/// Backing delegate for OnItemAdded; add and remove are synchronized on the instance.
		/// </summary>
		private MostRecentUsedItemEventHandler dd;
		public event MostRecentUsedItemEventHandler OnItemAdded
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add{dd += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove{dd -= value;}
		}
		#endregion
		#region Attributes
		private ArrayList items;
		private int capacity;
		private RegistryManager registryMgr;
		#endregion
		#region Constructors and destructors
		public MostRecentlyUsedItems():this(new ArrayList())
		{
		}
		public MostRecentlyUsedItems(ArrayList itemsList):this(itemsList, Preferences.GetDefaultRecentFilesNumber())
		{
		}
		public MostRecentlyUsedItems(ArrayList itemsList, int capacity):base()
		{
			registryMgr = new RegistryManager();
			// Shallow copy, so later changes to the caller's list don't affect this one; the
			// capacity is not applied to these initial items.
			this.items = (ArrayList)itemsList.Clone();
			this.capacity = capacity;
		}
		#endregion
		#region Properties
		public object this [int index] {get {return items[index];}}
		/// <summary>
		/// Returns the first item whose ToString equals name exactly, or null.
		/// </summary>
		public object this [string name] 
		{
			get
			{
				foreach(object o in items)
				{
					if(o.ToString().Equals(name)) return o;
				}
				return null;
			}
		}

		public int Capacity
		{
			get{return capacity;}
			// Lowering Capacity trims nothing; Add removes at most one item, so a list already
			// above capacity stays at its size.
			set{capacity = value;}
		}
		#endregion
		#region Methods

		/// <summary>
		/// Methode surchargée pour gérer les évenements
		/// </summary>
		/// <param name="obj"></param>
		public void Add(object obj)
		{
			// An equal item is removed first so it appears once, now at the front; e.g. with
			// capacity 3 and [A,B,C], Add(D) gives [D,A,B] and Add(B) gives [B,A,C]. The event
			// fires even when an item is only moved.
			if(items.Contains(obj))items.Remove(obj);
			items.Insert(0, obj);
			if(items.Count > capacity) items.RemoveAt(items.Count - 1);
			if(dd != null)dd(this, new MostRecentUsedItemEventArgs(obj));
		}
		public void AddRange(object[] objectArray)
		{
			// Items are added in order, so the last array element ends up first.
			foreach(object o in objectArray)
			{
				this.Add(o);
			}
		}
		public void Clear()
		{
			// Raises no event.
			items.Clear();
		}
		public ArrayList GetIndexedItemList()
		{
			ArrayList lRetVal = new ArrayList();
			for(int i = 0; i < items.Count; i ++)
			{
				object o = items[i];
				// Numbered from 1 in most-recent-first order, as "1 - <item>".
				lRetVal.Add(string.Format("{0} - {1}", i+1, o.ToString()));
			}
			return lRetVal;
		}
		public void Remove(object obj)
		{
			items.Remove(obj);
		}
		public void RemoveAt(int index)
		{
			items.RemoveAt(index);
		}
		public void LoadFromRegistry()
		{
			// Nothing happens if the root key is missing; otherwise the list is cleared and every
			// non-null value under the MRUFiles subkey is appended in GetValueNames order,
			// creating the subkey if absent, with no capacity check and no event.
			RegistryKey productKey = registryMgr.GetKey(PaseoKeys.Root);
			if(productKey != null)
			{
				this.Clear();
				RegistryKey mruKey = productKey.CreateSubKey(string.Format("{0}\\{1}",Application.ProductName,@"MRUFiles"));
				foreach(string key in mruKey.GetValueNames())
				{
					object value = mruKey.GetValue(key);
					if(value != null)
					{
						this.items.Add(value);
					}
				}
			}
		}
		public void SaveToRegistry()
		{
			RegistryKey productKey = registryMgr.GetKey(PaseoKeys.Root);
			if(productKey != null)
			{
				// The whole subkey is deleted, with no error if absent, before being recreated so
				// removed items don't linger; values are named 000, 001 and so on by position.
				productKey.DeleteSubKey(string.Format("{0}\\{1}",Application.ProductName,@"MRUFiles"), false);
				RegistryKey mruKey = productKey.CreateSubKey(string.Format("{0}\\{1}",Application.ProductName,@"MRUFiles"));
				for(int i = 0; i < items.Count; i ++)
				{
					mruKey.SetValue(string.Format("{0:000}", i), items[i]);
				}
			}
		}
		#endregion
		#region ICollection
		public bool IsSynchronized
		{
			get{return items.IsSynchronized;}
		}

		public int Count
		{
			get{return items.Count;}
		}

		public void CopyTo(Array array, int index)
		{
			this.items.CopyTo(array, index);
		}

		public object SyncRoot
		{
			// SyncRoot is the collection itself, while IsSynchronized reports the inner list's
			// flag.
			get {return this;}
		}
		#endregion
		#region IEnumerable
		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}
		#endregion
		#region ICloneable
		public object Clone()
		{
			// Returns a shallow copy of the inner ArrayList, not a MostRecentlyUsedItems.
			return items.Clone();
		}

		#endregion
	}
	/// <summary>
	/// EventArgs pour gérer l'ajout d'un nouvel item à la collection
	/// </summary>
	public class MostRecentUsedItemEventArgs
	{
		#region Properties
		private object addedItem;
		public object AddedItem
		{
			get {return this.addedItem;}
			set {this.addedItem = value;}
		}
		#endregion
		#region Constructors and destructors
		public MostRecentUsedItemEventArgs(object addedItem)
		{
			this.addedItem = addedItem;
		}
		#endregion
	}

}
