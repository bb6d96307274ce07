using System;
using System.Xml.Serialization;

namespace Mitanor.MelnoRen.PaseoObjects
{
	/// <summary>
	/// A list of FileExchangeProperty
	/// </summary>
	[Serializable]
	public class FileExchangeList : ICloneable
	{
		public FileExchangeList()
		{
			this.getList = new FileCollection();
		}

		#region Properties
		
		/// <summary>
		/// Define the get policy to retrieve files
		/// List of FileExchangeProperty
		/// </summary>
		[XmlArray("Fi")]
		public FileCollection GetList
		{
			set{this.getList = value;}
			get{return this.getList;}
		}
		#endregion

		#region ICloneable Members

		public object Clone()
		{
			FileExchangeList clone = new FileExchangeList();
			// The copy gets its own collection from FileCollection.Clone, so adding or removing
			// files does not touch the source list.
			clone.GetList = (FileCollection)this.GetList.Clone();
			return clone;
		}

		#endregion

		private FileCollection getList;
	}
}
