/*
 * Loads icons and images into WinForms ImageLists from folders, embedded resource sets, resource
 * readers and an XML format, and writes images back out as resource files or XML. In the XML
 * format each Icon element has a numeric name attribute and a Data child. The Data child holds PNG
 * or icon file bytes written as decimal numbers, each followed by a colon. ConvertImageListToXml
 * and ConvertIconeToXml produce that text; ConvertXmlToImageList and ConvertStringToBitmap decode
 * it through a temporary PNG file. Most load errors are shown in a message box and end as null or
 * a shorter list rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Xml;

namespace Mitanor.MelnoRen.ToolBox
{
	public class IconsToolbox
	{
		/// <summary>
		/// Two of these constants hold "ClassName" and the other four all hold "Key", so their
		/// values cannot tell the fields apart.
		/// </summary>
		public const string CHAMP_CLASS_NAME = "ClassName";

		public const string CHAMP_INST_ID = "Key";

		public const string CHAMP_FUNC_CLASS = "ClassName";

		public const string CHAMP_FUNC_ID = "Key";

		public const string CHAMP_ATTRIB_ID = "Key";

		public const string CHAMP_PARAM_ID = "Key";

		/// <summary>
		/// Result of CheckImageParameters; None is also returned when an unexpected exception was
		/// only reported.
		/// </summary>
		public enum ImageErrors
		{
			FileNotFound,
			SizeError,
			PixelFormatError,
			None
		}

		/// <summary>
		/// Private so the class cannot be instantiated; every member is static.
		/// </summary>
		private IconsToolbox()
		{
		}

		/// <summary>
		/// The numeric value of size becomes both the pixel side and part of each resource name
		/// looked up by the ResourceManager overload of LoadIcones.
		/// </summary>
		public static ImageList LoadCategoriesImages(ImageSize size)
		{
			System.Resources.ResourceManager resMgr = new System.Resources.ResourceManager("Mitanor.MelnoRen.Toolbox.Icons.CategoriesImages", System.Reflection.Assembly.GetExecutingAssembly());
			return LoadIcones(resMgr, (int)size);
		}

		/// <summary>
		/// Returns null both when the name is missing and when the lookup or the Icon cast throws,
		/// which is caught after a message box.
		/// </summary>
		public static Icon LoadIcon(ResourceManager resMgr, string name)
		{
			try
			{
				object icon = resMgr.GetObject(name);
				if (icon != null)
				{
					return (Icon)icon;
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return null;
		}

		/// <summary>
		/// A null directory gives an empty list. Only .ico files are validated, and only those with
		/// ImageErrors.None are added; .png and .gif are added unchecked, and any other extension
		/// is ignored.
		/// </summary>
		public static ImageList LoadIcones(DirectoryInfo iconesDirectory, int side)
		{
			ImageList list = new ImageList();
			list.ColorDepth = ColorDepth.Depth16Bit;
			list.ImageSize = new Size(side, side);
			if (iconesDirectory != null)
			{
				foreach (FileInfo file in iconesDirectory.GetFiles())
				{
					switch (file.Extension.ToLower())
					{
						case ".ico":
							switch (CheckImageParameters(file.FullName, ImageFormat.Icon))
							{
								case ImageErrors.FileNotFound:
									MessageBox.Show("Erreur de lecture d'un fichier icone : " + file.FullName, "Erreur bibliothèque d'images", MessageBoxButtons.OK, MessageBoxIcon.Hand);
									break;
								case ImageErrors.SizeError:
									MessageBox.Show("L'icone : " + file.FullName + " ne correspond pas aux paramètres de largeur/hauteur (32x32)", "Erreur bibliothèque d'images", MessageBoxButtons.OK, MessageBoxIcon.Hand);
									break;
								case ImageErrors.PixelFormatError:
									MessageBox.Show("L'icone : " + file.FullName + " ne correspond pas aux paramètres de nombres de couleurs (256 couleurs max.)", "Erreur bibliothèque d'images", MessageBoxButtons.OK, MessageBoxIcon.Hand);
									break;
								case ImageErrors.None:
									list.Images.Add(new Icon(file.FullName));
									break;
							}
							break;
						case ".png":
							list.Images.Add(new Bitmap(file.FullName));
							break;
						case ".gif":
							list.Images.Add(new Bitmap(file.FullName));
							break;
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Each resource key must parse to an integer from 0 to 999, which becomes the icon's slot.
		/// The list therefore follows numeric key order, not reader order, and empty slots are
		/// skipped: keys "002" and "000" give the list [000, 002].
		/// </summary>
		public static ImageList LoadIcones(ResourceReader resourcesFile)
		{
			ImageList list = new ImageList();
			list.ColorDepth = ColorDepth.Depth16Bit;
			list.ImageSize = new Size(32, 32);
			System.Collections.IDictionaryEnumerator enumerator = resourcesFile.GetEnumerator();
			System.Drawing.Icon[] icones = new System.Drawing.Icon[1000];
			while (enumerator.MoveNext())
			{
				icones[System.Convert.ToInt32(enumerator.Key)] = (System.Drawing.Icon)enumerator.Value;
			}
			for (int i = 0; i < (icones.Length); i++)
			{
				if (icones[i] != null)
				{
					list.Images.Add(icones[i]);
				}
			}
			return list;
		}

		public static ImageList LoadIcones(ResourceManager resMgr, int size)
		{
			ImageList list = new ImageList();
			list.ColorDepth = ColorDepth.Depth16Bit;
			list.ImageSize = new Size(size, size);
			int index = 1;
			while (true)
			{
				// Names run "{size}x{size}.{index:000}", so size 32 asks for "32x32.001", then
				// "32x32.002", and so on. The loop stops at the first missing name, so the
				// numbering must be contiguous from 001.
				string name = string.Format("{0}x{0}.{1:000}", size, index);
				try
				{
					object icon = resMgr.GetObject(name);
					if (icon == null)
					{
						break;
					}
					// Each image is stored under its resource name as its key in the list.
					list.Images.Add(name, (Icon)icon);
					index++;
				}
				catch (Exception exception)
				{
					// On failure the icons already loaded are kept and returned.
					MessageBox.Show(exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					break;
				}
			}
			return list;
		}

		/// <summary>
		/// Passes false, so the temporary PNG files are deleted after decoding.
		/// </summary>
		public static ImageList LoadIcones(string xmlFilePath, string iconTempDirectory)
		{
			return ConvertXmlToImageList(xmlFilePath, iconTempDirectory, false);
		}

		public static Image LoadImage(ResourceManager resMgr, string name)
		{
			try
			{
				object image = resMgr.GetObject(name);
				if (image != null)
				{
					return (Image)image;
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return null;
		}

		/// <summary>
		/// Each call builds a new ResourceManager over the ImagesGallery resource set; a missing
		/// name or a failed cast yields null.
		/// </summary>
		public static Icon LoadIconFromGallery(string name)
		{
			ResourceManager resMgr = new ResourceManager("Mitanor.MelnoRen.Toolbox.Icons.ImagesGallery", Assembly.GetExecutingAssembly());
			try
			{
				object image = resMgr.GetObject(name);
				if (image != null)
				{
					return (Icon)image;
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return null;
		}

		public static Image LoadImageFromGallery(string name)
		{
			ResourceManager resMgr = new ResourceManager("Mitanor.MelnoRen.Toolbox.Icons.ImagesGallery", Assembly.GetExecutingAssembly());
			try
			{
				object image = resMgr.GetObject(name);
				if (image != null)
				{
					return (Image)image;
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return null;
		}

		/// <summary>
		/// Any side under 32 pixels is a SizeError, and larger images pass. More than 256 palette
		/// entries is a PixelFormatError. A format value other than Bitmap or Icon skips every
		/// check and returns None.
		/// </summary>
		public static ImageErrors CheckImageParameters(string filePath, ImageFormat format)
		{
			try
			{
				switch (format)
				{
					case ImageFormat.Bitmap:
						{
							Bitmap image = new Bitmap(filePath);
							if ((image.Height < 32) || (image.Width < 32))
							{
								return ImageErrors.SizeError;
							}
							if (image.Palette.Entries.GetLength(0) > 256)
							{
								return ImageErrors.PixelFormatError;
							}
							break;
						}
					case ImageFormat.Icon:
						{
							Icon image = new Icon(filePath);
							if ((image.Height < 32) || (image.Width < 32))
							{
								return ImageErrors.SizeError;
							}
							if (image.ToBitmap().Palette.Entries.GetLength(0) > 256)
							{
								return ImageErrors.PixelFormatError;
							}
							break;
						}
				}
			}
			catch (FileNotFoundException exception)
			{
				// A missing file is only written to the console; the caller gets FileNotFound.
				Console.WriteLine(exception.Message);
				return ImageErrors.FileNotFound;
			}
			catch (Exception exception)
			{
				// Any other failure is shown and then falls through to None, so the caller treats
				// the file as valid.
				MessageBox.Show(exception.ToString());
			}
			return ImageErrors.None;
		}

		/// <summary>
		/// Writes the bitmap to a fixed temp file named icon.png, replacing any earlier one, then
		/// reads it back. Each byte becomes its decimal value followed by ':', so bytes 137 and 80
		/// give "137:80:".
		/// </summary>
		public static string ConvertBitmapToString(Bitmap bmp)
		{
			string path = Path.Combine(Path.GetTempPath(), "icon.png");
			bmp.Save(path, System.Drawing.Imaging.ImageFormat.Png);
			FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
			int length = System.Convert.ToInt32(fs.Length);
			byte[] buffer = new byte[length];
			fs.Read(buffer, 0, length);
			string s = "";
			for (int i = 0; i < (buffer.Length); i++)
			{
				s += buffer[i].ToString() + ":";
			}
			fs.Close();
			return s;
		}

		public static void CreateResourcesFileWithIcones(string iconesDirectoryPath, string modelName)
		{
			DirectoryInfo iconesDirectory = new DirectoryInfo(iconesDirectoryPath);
			ResourceWriter resFile = new ResourceWriter(iconesDirectoryPath + "\\" + modelName + ".resx");
			if (iconesDirectory != null)
			{
				FileInfo[] list = iconesDirectory.GetFiles();
				foreach (FileInfo file in list)
				{
					switch (file.Extension.ToLower())
					{
						// Bitmap files are skipped silently, with no message.
						case ".bmp":
							break;
						case ".ico":
							// The resource name is the file name minus its four-character
							// extension, so "007.ico" is stored as "007".
							string Icone_Name = string.Format("{0:D3}", file.Name.Remove(file.Name.Length - 4, 4));
							Icon currentIcon = new Icon(file.FullName);
							resFile.AddResource(Icone_Name, (object)currentIcon);
							break;
						default:
							MessageBox.Show("Format d'image non reconnu: " + file.Extension.ToLower());
							break;
					}
				}
			}
			resFile.Close();
		}

		public static void CreateResourcesFileWithImageList(ImageList list, string modelName, string outputDirectory)
		{
			Directory.CreateDirectory(outputDirectory);
			ResourceWriter resFile = new ResourceWriter(outputDirectory + "\\" + modelName + ".resx");
			if (resFile != null)
			{
				int num = 0;
				foreach (Image currentImage in list.Images)
				{
					// Names follow list order, zero-padded to three digits: image 0 is "000" and
					// image 12 is "012".
					string imageName = string.Format("{0:D3}", num++);
					resFile.AddResource(imageName, (object)currentImage);
				}
			}
			resFile.Close();
		}

		/// <summary>
		/// Nothing is written unless both the list and the document are non-null, and the document
		/// must already have a root element. Each image is saved as a PNG under
		/// StartupPath\res\Icones\Temp, read back and encoded as colon-separated bytes. The PNG
		/// files are left in place afterwards.
		/// </summary>
		public static void ConvertImageListToXml(ImageList sourceList, string outputXmlFileName, XmlDocument doc)
		{
			if ((sourceList != null) && (doc != null))
			{
				for (int i = 0; i < (sourceList.Images.Count); i++)
				{
					string imageName = string.Format("{0:D3}", i);
					Directory.CreateDirectory(Application.StartupPath + "\\res\\Icones\\Temp");
					string fileName = Application.StartupPath + "\\res\\Icones\\Temp\\" + imageName + ".png";
					XmlElement element = doc.CreateElement("Icon");
					XmlAttribute nameAtt = doc.CreateAttribute("name");
					nameAtt.Value = imageName;
					element.Attributes.Append(nameAtt);
					XmlElement dataElement = doc.CreateElement("Data");
					sourceList.Images[i].Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
					FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
					int length = System.Convert.ToInt32(fs.Length);
					byte[] buffer = new byte[length];
					fs.Read(buffer, 0, length);
					fs.Close();
					string s = "";
					for (int j = 0; j < (buffer.Length); j++)
					{
						s += buffer[j].ToString() + ":";
					}
					dataElement.InnerText = s;
					element.AppendChild(dataElement);
					doc.DocumentElement.AppendChild(element);
					// The whole document is rewritten to the output file after every image, so the
					// file holds all images only once the loop ends.
					XmlTextWriter writer = new XmlTextWriter(outputXmlFileName, System.Text.Encoding.Default);
					writer.Formatting = Formatting.Indented;
					doc.Save(writer);
					writer.Close();
				}
			}
		}

		/// <summary>
		/// Encodes the file's bytes as they are, without converting to PNG, and names the element
		/// with shortName; the document must already have a root element.
		/// </summary>
		public static void ConvertIconeToXml(string shortName, string iconFilePath, string outputXmlFileName, XmlDocument doc)
		{
			XmlElement element = doc.CreateElement("Icon");
			XmlAttribute nameAtt = doc.CreateAttribute("name");
			nameAtt.Value = shortName;
			element.Attributes.Append(nameAtt);
			XmlElement dataElement = doc.CreateElement("Data");
			FileStream fs = new FileStream(iconFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
			int length = System.Convert.ToInt32(fs.Length);
			byte[] buffer = new byte[length];
			fs.Read(buffer, 0, length);
			fs.Close();
			string s = "";
			for (int j = 0; j < (buffer.Length); j++)
			{
				s += buffer[j].ToString() + ":";
			}
			dataElement.InnerText = s;
			element.AppendChild(dataElement);
			doc.DocumentElement.AppendChild(element);
			XmlTextWriter writer = new XmlTextWriter(outputXmlFileName, System.Text.Encoding.Default);
			writer.Formatting = Formatting.Indented;
			doc.Save(writer);
			writer.Close();
		}

		public static Bitmap ConvertStringToBitmap(string data, string key)
		{
			string path = data;
			char[] delimiters = new char[] { ':' };
			string[] keyParts = path.Split(delimiters);
			string fileName = Path.Combine(Path.GetTempPath(), key + ".png");
			FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
			BinaryWriter fileWriter = new BinaryWriter(fs);
			// The encoder ends every byte with ':', so Split yields one trailing empty entry,
			// which makes the array one shorter than the parts.
			byte[] b = new byte[keyParts.Length - 1];
			for (int i = 0; i < (keyParts.Length); i++)
			{
				if (keyParts[i] != "")
				{
					b[i] = System.Convert.ToByte(keyParts[i]);
				}
			}
			fileWriter.Write(b);
			fileWriter.Close();
			fs.Close();
			FileStream f = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
			Bitmap src = new Bitmap(f);
			// Copying into a new Bitmap frees it from the stream, so the stream can be closed and
			// the temp file deleted.
			Bitmap bmp = new Bitmap(src);
			src.Dispose();
			f.Close();
			File.Delete(fileName);
			return bmp;
		}

		public static ImageList ConvertXmlToImageList(string xmlFilePath, string iconTempDirectory, bool KeepBitmapAfterConversion)
		{
			ImageList list = new ImageList();
			list.ColorDepth = ColorDepth.Depth16Bit;
			list.ImageSize = new Size(32, 32);
			var doc = new System.Xml.XmlDocument();
			doc.Load(xmlFilePath);
			// Only Icon elements directly under a root named Model are read.
			XmlNodeList nodeList = doc.SelectNodes("Model/Icon");
			if (nodeList != null)
			{
				// The name attribute is parsed as the slot index. With three icons named 000 to
				// 002 the array has four slots, and empty slots are skipped when building the
				// list.
				Bitmap[] imagesList = new Bitmap[nodeList.Count + 1];
				foreach (XmlNode node in nodeList)
				{
					int i = System.Convert.ToInt32(node.Attributes["name"].Value);
					// The Data node is found again by name, so if two icons share a name both take
					// the first one's data.
					string query = "Model/Icon[@name='" + node.Attributes["name"].Value + "']/Data";
					XmlNode dataNode = doc.SelectSingleNode(query);
					char[] delimiters = new char[] { ':' };
					var keyParts = dataNode.InnerText.Split(delimiters);
					string iconPath = iconTempDirectory + "\\" + node.Attributes["name"].Value;
					Directory.CreateDirectory(iconTempDirectory);
					FileStream fs = new FileStream(iconPath + ".png", FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
					BinaryWriter fileWriter = new BinaryWriter(fs);
					byte[] b = new byte[keyParts.Length - 1];
					for (int j = 0; j < (keyParts.Length); j++)
					{
						if (keyParts[j] != "")
						{
							b[j] = System.Convert.ToByte(keyParts[j]);
						}
					}
					fileWriter.Write(b);
					fileWriter.Close();
					fs.Close();
					FileStream f = new FileStream(iconPath + ".png", FileMode.Open, FileAccess.Read, FileShare.Read);
					Bitmap src = new Bitmap(f);
					Bitmap bmp = new Bitmap(src);
					src.Dispose();
					f.Close();
					// The decoded PNG stays in iconTempDirectory only when the caller asks to keep
					// it.
					if (!KeepBitmapAfterConversion)
					{
						File.Delete(iconPath + ".png");
					}
					imagesList[i] = bmp;
				}
				for (int i = 0; i < (imagesList.Length); i++)
				{
					if (imagesList[i] != null)
					{
						list.Images.Add(imagesList[i]);
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Compares only red, green and blue, so opaque red and fully transparent red count as the
		/// same color.
		/// </summary>
		public static bool IsSameColor(Color first, Color second)
		{
			return (((first.R == second.R) && (first.G == second.G)) && (first.B == second.B));
		}
	}
}
