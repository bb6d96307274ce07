using System;
using System.Xml.Serialization;

namespace Mitanor.MelnoRen.PaseoObjects
{
	/// <summary>
	/// Summarize property that is send on end process
	/// </summary>
	[Serializable]
	public sealed class Footer : ICloneable
	{
		public Footer()
		{
			this.fileList = new FileCollection();
		}
		#region Properties

		/// <summary>
		/// Define a list a of file need by the CalibraeExport
		/// </summary>
		[XmlElement("File")]
		public FileCollection FileExchangeList
		{
			set{this.fileList = value;}
			get{return this.fileList;}
		}
		#endregion

		#region ICloneable Members

		public object Clone()
		{
			Footer clone = new Footer();
			// The copy gets its own file collection.
			clone.FileExchangeList = (FileCollection)this.FileExchangeList.Clone();
			return clone;
		}

		#endregion

		private FileCollection fileList;
	}
}
