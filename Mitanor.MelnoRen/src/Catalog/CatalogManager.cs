/*
 * Loads every catalog file from the catalogs folder under the install directory named in the
 * registry, and keeps the entries in a list sorted by wrapper id. From that list it serves single
 * entries, their bitmaps and whole image lists. All loading happens in the constructor, so the
 * list reflects the folder as it was then. GetNewCatalogs downloads a catalog list from an address
 * in the configuration parameters, and GenerateCatalogFiles writes the in-memory entries back out,
 * one file each.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net;
using System.Windows.Forms;
using Mitanor.MelnoRen.RegistryOps;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.XML;

namespace Mitanor.MelnoRen.Catalog
{
	/// <summary>
	/// Manager for entries (PaseoCatalogEntry) in the paseo catalog.
	/// </summary>
	public class CatalogManager
	{
		#region Public Constants
		/// <summary>
		/// Side lengths in pixels for the two ImageList sizes; LoadImages matches its size argument
		/// against these to choose which bitmap to take.
		/// </summary>
		public const int LARGE_IMAGE_SIDE = 64;
		public const int SMALL_IMAGE_SIDE = 32;
		/// <summary>
		/// Catalog files are found with "*." plus this value, giving the pattern "*.pcc".
		/// </summary>
		public const string CATALOG_FILE_EXTENSION = "pcc";
		#endregion

		#region Private Properties
		/// <summary>
		/// Maps WrapperID to CatalogEntry. SortedList keeps its keys ordered, so Values are
		/// returned in Guid order.
		/// </summary>
		private SortedList catalog;														//catalog
		private string paseoHome;														//installation directory
		private string catalogPath;														//catalog path
		#endregion

		#region Public Properties
		/// <summary>
		/// Return Catalog entries indexed by Id
		/// </summary>
		public CatalogEntry this[Guid id]
		{
			get
			{
				// An unknown id gives null instead of an exception; GetSmallImage and
				// GetLargeImage depend on this.
				if (catalog.ContainsKey(id))
				{
					return (CatalogEntry)catalog[id];
				}

				return null;
			}
		}

		public SortedList Catalog
		{
			get { return catalog; }
			// Replacing the list changes what the indexer and the image methods read; nothing is
			// reloaded from disk.
			set { catalog = value; }
		}

		public string CatalogPath
		{
			get { return catalogPath;  }
		}
		#endregion
		
		#region Constructors
		public CatalogManager()
		{
			catalog = new SortedList();

			RegistryManager reg = new RegistryManager();
			// If this value comes back null, Path.Combine throws ArgumentNullException. If the
			// folder does not exist, GetFiles throws DirectoryNotFoundException. Either way
			// construction fails.
			paseoHome = reg.GetStringValue("", "PaseoHome", PaseoKeys.Configuration);
		    catalogPath = Path.Combine(paseoHome, "catalogs");

			DirectoryInfo dir = new DirectoryInfo(catalogPath);
			FileInfo[] fileInfos = dir.GetFiles("*." + CATALOG_FILE_EXTENSION);

			foreach(FileInfo f in fileInfos)
			{
				CatalogEntry entry = SerializationTools.DeserializeCatalogEntry(f.FullName);
				// Files that fail to deserialize come back null and are skipped. When several
				// files share a WrapperID, only the first one found is kept, along with its file
				// name.
				if (entry != null)
				{
					entry.FileName = f.Name;
					if (!catalog.ContainsKey(entry.WrapperID))
						catalog.Add(entry.WrapperID, entry);
				}
			}
		}
		#endregion

		#region public Methods
		/// <summary>
		/// Retourne l'image d'un wrapper de petite taille.
		/// </summary>
		/// <param name="id">id du wrapper</param>
		/// <returns>Image du wrapper</returns>
		public Bitmap GetSmallImage(Guid id)
		{
			CatalogEntry entry = this[id];
			
			if (entry != null)
				return entry.GetSmallBitmap();
			
			return null;
		}

		/// <summary>
		/// Retourne l'image d'un wrapper de grande taille.
		/// </summary>
		/// <param name="id">id du wrapper</param>
		/// <returns>Image du wrapper</returns>
		public Bitmap GetLargeImage(Guid id)
		{
			CatalogEntry entry = this[id];
			
			if (entry != null)
				return entry.GetLargeBitmap();
			
			return null;
		}

		/// <summary>
		/// Retourne une image list de toutes les images des wrappers d'un
		/// certain type
		/// </summary>
		/// <returns>Image List correspondante au type demand?.</returns>
		public ImageList GetSmallImages()
		{
			return LoadImages(SMALL_IMAGE_SIDE);
		}

		/// <summary>
		/// Retourne une image list de toutes les images des wrappers d'un
		/// certain type
		/// </summary>
		/// <returns>Image List correspondante au type demand?.</returns>
		public ImageList GetLargeImages()
		{
			return LoadImages(LARGE_IMAGE_SIDE);
		}

		/// <summary>
		/// Cette m?thode cr?e une image List à partir des images du catalogues.
		/// Cette m?thode permet de fixer les image size.
		/// </summary>
		/// <param name="size">image size</param>
		/// <returns>image List correspondante</returns>
		private ImageList LoadImages(int size)
		{
			// Depth and size are set before any image is added. ImageList stores every added image
			// at ImageSize, so a 64-pixel bitmap in a 32-pixel list is scaled down.
			ImageList images = new ImageList();
			images.ColorDepth = ColorDepth.Depth32Bit;	//technologie 32 bits pour les couleurs
			images.ImageSize = new Size(size, size);	//image size
			string key;
			Image img;

			foreach(CatalogEntry entry in catalog.Values)
			{
				// The key joins size and id: size 32 and an entry's id give "32x32." followed by
				// that id, so keys from the small and large lists never clash.
				key = string.Format("{0}x{0}.{1}", size, entry.WrapperID.ToString());
				img = null;

				switch(size)
				{
					case SMALL_IMAGE_SIDE :
						//small image
						img = entry.GetSmallBitmap();
						break;
					case LARGE_IMAGE_SIDE :
						//large image
						img = entry.GetLargeBitmap();
						break;
					// Any size other than 32 or 64 still takes the small bitmap, scaled by the
					// ImageList to the requested size.
					default:
						//default take small
						img = entry.GetSmallBitmap();
						break;
				}
				
				images.Images.Add(key, img);
			}

			return(images);
		}

		/// <summary>
		/// Get new versions of catalogs
		/// </summary>
		public void GetNewCatalogs()
		{
			ParamManager paramManager = new ParamManager();
			// Reads the PaseoScenarioDesigner parameter group; its CatalogUpdateFileAddress value
			// is the download source.
			Hashtable xmlParams = paramManager.GetParameters(new string[]{"PaseoScenarioDesigner"});
			XmlGroup paseoScenarioDesigner = (XmlGroup)xmlParams["PaseoScenarioDesigner"];

			WebClient fileClient = new WebClient();
			// DownloadFile blocks until the transfer ends and overwrites the local file; network
			// or path errors reach the caller as exceptions.
			fileClient.DownloadFile(paseoScenarioDesigner["CatalogUpdateFileAddress"].Value, Path.Combine(paseoHome, "catalog\\catalogList.xml"));
		}

		/// <summary>
		/// Generates catalog files from the catalog list
		/// </summary>
		public string GenerateCatalogFiles(string outputFolder)
		{
			string result;
			
			// Nothing is thrown from here: the caller gets the exception message in place of the
			// success text, and the message is also written to the console.
			try
			{
				//first deletes the directory.
				if (Directory.Exists(outputFolder))
					Directory.Delete(outputFolder, true);
				//then recreate it.
				Directory.CreateDirectory(outputFolder);

				// Every entry is written under its FileName inside the freshly emptied folder, so
				// after a run the folder holds only these files.
				foreach(CatalogEntry entry in catalog.Values)
				{
					SerializationTools.SerializeCatalogEntry(entry, Path.Combine(outputFolder, entry.FileName));
				}

				result = "Operation succeeded.";
			}
			catch(Exception exc)
			{
				Console.WriteLine(exc.Message);
				result = exc.Message;
			}

			return result;
		}
		#endregion
	}
}
