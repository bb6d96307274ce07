using System;

namespace Mitanor.MelnoRen.PaseoObjects
{
	/// <summary>
	/// Summary description for FileExchangeProperty.
	/// </summary>
	[Serializable]
	public class File : ICloneable
	{
		#region Properties
		/// <summary>
		/// Allow to implement or not the parent OnFilesRequest
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("Command")]
		public PaseoFooterCommand Command
		{
			set
			{
				this.command = value;
			}
			get
			{
				return this.command;
			}
		}
		/// <summary>
		/// Specify the distant path from where to obtains the PaseoScenario file
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("sourcePath")]
		public string SourcePath
		{
			set
			{
				this.sourcePath = value;
			}
			get
			{
				return this.sourcePath;
			}
		}

		/// <summary>
		/// Specify the local path where the scenario file will be downloaded
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("targetPath")]
		public string TargetPath
		{
			set
			{
				this.targetPath = value;
			}
			get
			{
				return this.targetPath;
			}
		}

		/// <summary>
		/// File's ID to distinct files
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("id")]
		public string ID
		{
			set
			{
				this.id = value;
			}
			get
			{
				return this.id;
			}
		}
		/// <summary>
		/// File's type (Text or Xml)
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("fileType")]
		public PaseoFileType Type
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

		[System.Xml.Serialization.XmlAttribute("deleteAfterGet")]
		public bool DeleteAfterGet
		{
			set
			{
				this.deleteAfterGet = value;
			}
			get
			{
				return this.deleteAfterGet;
			}
		}

		[System.Xml.Serialization.XmlAttribute("separator")]
		public string Separator
		{
			set
			{
				this.separator = value;
			}
			get
			{
				return this.separator;
			}
		}

		[System.Xml.Serialization.XmlAttribute("errorText")]
		public string ErrorText
		{
			set
			{
				this.errorText = value;
			}
			get
			{
				return this.errorText;
			}
		}

		/// <summary>
		/// Serialized as an element rather than an attribute, so it can hold multi-line content.
		/// </summary>
		[System.Xml.Serialization.XmlElement("Data")]
		public string Data
		{
			set
			{
				this.data = value;
			}
			get
			{
				return this.data;
			}
		}
		#endregion
		#region Constructors
		/// <summary>
		/// Create a new FileExchageProperty 
		/// </summary>
		public File()
			:this("DEFAULT", string.Empty, string.Empty, PaseoFileType.Text, ":", false)
		{
		}
		/// <summary>
		/// Create a new FileExchageProperty with source path and id specified
		/// </summary>
		/// <param name="id">ID of the file</param>
		/// <param name="sourcePath"></param>
		public File(string id, string sourcePath)
			:this(id, sourcePath, sourcePath, PaseoFileType.Text, ":", false)
		{

		}
		/// <summary>
		/// Create a new FileExchageProperty with specified parameters
		/// </summary>
		/// <param name="id"></param>
		/// <param name="sourcePath"></param>
		/// <param name="targetPath"></param>
		/// <param name="type"></param>
		public File(string id, string sourcePath, string targetPath, PaseoFileType type, string separator, bool DeleteAfterGet)
			:this(PaseoFooterCommand.Download, id, sourcePath, targetPath, type, separator, DeleteAfterGet)
		{
		}

		public File(PaseoFooterCommand command, string id, string sourcePath, string targetPath, PaseoFileType type, string separator, bool DeleteAfterGet)
		{
			this.command = command;
			this.id = id;
			this.sourcePath = sourcePath;
			this.targetPath = targetPath;
			this.type = type;
			this.separator = separator;
			this.deleteAfterGet = DeleteAfterGet;
		}
		#endregion

		#region ICloneable Members

		public object Clone()
		{
			// Starts from the defaults, then overwrites the listed fields.
			File clone = new File();
			clone.command = this.command;
			clone.id = this.id;
			clone.sourcePath = this.sourcePath;
			clone.targetPath = this.targetPath;
			clone.type = this.type;
			clone.separator = this.separator;
			clone.deleteAfterGet = this.deleteAfterGet;
			clone.data = this.data;
			clone.errorText = this.errorText;
			return clone;
		}

		#endregion

		private PaseoFooterCommand command;
		private string sourcePath;
		private string targetPath;
		private string id;
		private PaseoFileType type;
		private string data;
		private string separator;
		private string errorText;
		private bool deleteAfterGet;
	}
}
