using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using Mitanor.MelnoRen.SysarelObjects;
using Mitanor.MelnoRen.SettingsObjects;
using Mitanor.MelnoRen.Catalog;

using Mitanor.MelnoRen.Cryptography;
using Mitanor.MelnoRen.Exceptions;


namespace Mitanor.MelnoRen.ToolBox
{
	/// <summary>
	/// Tools for serialization / deserialization object 
	/// It exands System.XML.Serialization functionalities
	/// </summary>
	public sealed class SerializationTools
	{
		private SerializationTools() {}

		#region Serializer Creation
		private static XmlSerializer GetSysarelSerializer (SysarelObjectType type)
		{
			XmlSerializer returnValue = null;

			switch ( type )
			{
				case SysarelObjectType.Header:
                    returnValue = new XmlSerializer(typeof(Header));
					break;
				case SysarelObjectType.Scenario:
                    returnValue = new XmlSerializer(typeof(Scenario));
					break;
				case SysarelObjectType.Treatment:
                    returnValue = new XmlSerializer(typeof(Treatment));
					break;
                case SysarelObjectType.Loop:
					returnValue = new XmlSerializer( typeof( Loop ) );
                    break;
                case SysarelObjectType.Note:
					returnValue = new XmlSerializer( typeof( Note ) );
                    break;
                case SysarelObjectType.Footer:
                    returnValue = new XmlSerializer(typeof(Footer));
					break;
                case SysarelObjectType.SysarelCommand:
					returnValue = new XmlSerializer( typeof( SysarelCommand ) );
                    break;
                case SysarelObjectType.Preferences:
                    returnValue = new XmlSerializer(typeof(Preferences));
                    break;
                case SysarelObjectType.ProfileManager:
                    returnValue = new XmlSerializer(typeof(ProfileManager));
                    break;
                case SysarelObjectType.ScenarioInfoFile:
                    returnValue = new XmlSerializer(typeof(ScenarioInfoFile));
                    break;
				case SysarelObjectType.CatalogEntry:
                    returnValue = new XmlSerializer(typeof(CatalogEntry));
                    break;
				case SysarelObjectType.VariableCollection:
                    returnValue = new XmlSerializer(typeof(VariableCollection));
                    break;
				case SysarelObjectType.TableCollection:
					returnValue = new XmlSerializer( typeof( TableCollection ) );
                    break;
				case SysarelObjectType.Categories:
                    returnValue = new XmlSerializer(typeof(Categories));
                    break;
				case SysarelObjectType.FormLayout:
                    returnValue = new XmlSerializer(typeof(FormLayout));
                    break;
				case SysarelObjectType.LicenseInfo:
					returnValue = new XmlSerializer( typeof( LicenseInfo ) );
                    break;
				default:
					throw new InvalidTypeException();
			}
			return returnValue;
		}

		private static XmlSerializer GetSysarelSerializer(object sourceObject)
		{
			XmlSerializer returnValue = null;

			if ( sourceObject is Header )
			{
				returnValue = new XmlSerializer( typeof( Header ) );
			}
			else if ( sourceObject is Scenario )
			{
				returnValue = new XmlSerializer( typeof( Scenario ) );
			}
			else if ( sourceObject is Treatment )
			{
				returnValue = new XmlSerializer( typeof( Treatment ) );
			}
			else if ( sourceObject is Variable )
			{
				returnValue = new XmlSerializer( typeof( Variable ) );
			}
			else if ( sourceObject is Loop )
			{
				returnValue = new XmlSerializer( typeof( Loop ) );
			}
			else if ( sourceObject is Note )
			{
				returnValue = new XmlSerializer( typeof( Note ) );
			}
			else if ( sourceObject is Footer )
			{
				returnValue = new XmlSerializer( typeof( Footer ) );
			}
			else if ( sourceObject is SysarelCommand )
			{
				returnValue = new XmlSerializer( typeof( SysarelCommand ) );
			}
			else if ( sourceObject is Preferences )
			{
				returnValue = new XmlSerializer( typeof( Preferences ) );
			}
			else if ( sourceObject is ProfileManager )
			{
				returnValue = new XmlSerializer( typeof( ProfileManager ) );
			}
			else if ( sourceObject is ScenarioInfoFile )
			{
				returnValue = new XmlSerializer( typeof( ScenarioInfoFile ) );
			}
			else if ( sourceObject is CatalogEntry )
			{
				returnValue = new XmlSerializer( typeof( CatalogEntry ) );
			}
			else if ( sourceObject is VariableCollection )
			{
				returnValue = new XmlSerializer( typeof( VariableCollection ) );
			}
			else if ( sourceObject is TableCollection )
			{
				returnValue = new XmlSerializer( typeof( TableCollection ) );
			}
			else if ( sourceObject is Categories )
			{
				returnValue = new XmlSerializer( typeof( Categories ) );
			}
			else if ( sourceObject is FormLayout )
			{
				returnValue = new XmlSerializer( typeof( FormLayout ) );
			}
            else if (sourceObject is LicenseInfo )
			{
				returnValue = new XmlSerializer( typeof( LicenseInfo ) );
			}
			else
			{
				throw new InvalidTypeException();
			}
			return returnValue;
		}
		#endregion

		/// <summary>
		/// Serialize an object into an XML string.
		/// </summary>
		/// <param name="target">Object to serialize</param>
		/// <returns>XML string</returns>
		public static string ObjectToXml(object target)
		{
			try
			{
				StringBuilder sb = new StringBuilder();
				StringWriter sw = new StringWriter(sb);
				XmlSerializer s = GetSysarelSerializer(target);
				s.Serialize(sw, target);
                return sb.ToString().Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "<?xml version=\"1.0\" encoding=\"Windows-1252\"?>");
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Deserialize an XML document into a SysarelCommand object.
		/// </summary>
		/// <param name="xmlCommand">XML document string</param>
		/// <returns>SysarelCommand object</returns>
		public static object XmlToObject(string xmlCommand)
		{
            return XmlToObject(xmlCommand, SysarelObjectType.SysarelCommand);
		}

		/// <summary>
		/// Deserialize an XML document into an object typed with outputType parameter
		/// </summary>
		/// <param name="xmlcontent">XML document string</param>
		/// <param name="outputType">Type of object to deserialize into</param>
		/// <returns>Deserialized object</returns>
		public static object XmlToObject(string xmlcontent, SysarelObjectType outputType)
		{
			try
			{
                StringReader sr = new StringReader(xmlcontent);
                XmlSerializer s = GetSysarelSerializer(outputType);
                return s.Deserialize(sr);
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Serialize an object to an XML File.
		/// </summary>
		/// <param name="sysarelElement">Object to serialize.</param>
		/// <param name="outputFilePath">Output file path with .XML extention</param>
		public static void Serialize(object sysarelElement, string outputFilePath)
		{
            Stream stream = null;

            try
            {
                XmlSerializer s = GetSysarelSerializer(sysarelElement);
                stream = new FileStream(outputFilePath, FileMode.Create);
                XmlTextWriter writer = new XmlTextWriter(stream, System.Text.Encoding.Default);
                writer.Formatting = Formatting.Indented;
                s.Serialize(writer, sysarelElement);
                writer.Close();
                stream.Close();
                stream.Dispose();
            }
            catch (Exception ex)
			{
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
                try
                {
                    stream.Close();
                }
                catch { }
			}
		}

        /// <summary>
        /// Deserialize an XML file into an object.
        /// </summary>
        /// <param name="fileName">File path with .xml extention</param>
        /// <param name="outputType">Type of object to deserialize into</param>
        /// <returns>Deserialized object</returns>
		public static object Deserialize(string fileName, SysarelObjectType outputType)
		{
            try
            {
                FileInfo f = null;
                f = new FileInfo(fileName);
                if (f.Exists)
                {
                    XmlSerializer s = GetSysarelSerializer(outputType);
                    StreamReader sr = new StreamReader(fileName, System.Text.Encoding.Default);
                    object objectreturned = s.Deserialize(sr);
                    sr.Close();

                    switch (outputType)
                    {
                        case SysarelObjectType.CatalogEntry:
                            return (CatalogEntry)objectreturned;
                        case SysarelObjectType.Footer:
                            return (Footer)objectreturned;
                        case SysarelObjectType.Header:
                            return (Header)objectreturned;
                        case SysarelObjectType.Loop:
                            return (Loop)objectreturned;
                        case SysarelObjectType.Note:
                            return (Note)objectreturned;
                        case SysarelObjectType.SysarelCommand:
                            return (SysarelCommand)objectreturned;
                        case SysarelObjectType.Preferences:
                            return (Preferences)objectreturned;
                        case SysarelObjectType.ProfileManager:
                            return (ProfileManager)objectreturned;
                        case SysarelObjectType.Scenario:
                            return (Scenario)objectreturned;
                        case SysarelObjectType.ScenarioInfoFile:
                            return (ScenarioInfoFile)objectreturned;
                        case SysarelObjectType.Treatment:
                            return (Treatment)objectreturned;
                        case SysarelObjectType.VariableCollection:
                            return (VariableCollection)objectreturned;
                        case SysarelObjectType.TableCollection:
                            return (TableCollection)objectreturned;
                        case SysarelObjectType.Categories:
                            return (Categories)objectreturned;
                        case SysarelObjectType.FormLayout:
                            return (FormLayout)objectreturned;
                        case SysarelObjectType.LicenseInfo:
                            return (LicenseInfo)objectreturned;
                        default:
                            throw new InvalidTypeException();
                    }
                }
                else
                    return null;
            }
            catch (Exception ex)
			{
                Console.WriteLine(ex.Message);
                return null;
			}
		}

		#region SysarelCommand Serialization

		/// <summary>
		/// Serialize a SysarelCommand to an XML File.
		/// </summary>
		/// <param name="pc">SysarelCommand to serialize</param>
		/// <param name="outputFilePath">Output file path with .xml extention</param>
		public static void SerializeSysarelCommand(SysarelCommand pc, string outputFilePath)
		{
			pc.Header.Signature = CryptographyManager.GetMD5Signature ( pc.Scenario );
			Serialize(pc, outputFilePath);
		}
		
		/// <summary>
		/// Deserialize an XML file of type SysarelCommand into a SysarelCommand Object
		/// </summary>
		/// <param name="fileName">File path with .xml extention</param>
		/// <returns>Deserialized SysarelCommand object</returns>
		public static SysarelCommand DeserializeSysarelCommand( string fileName )
		{
			try
			{
				return (SysarelCommand) Deserialize( fileName, SysarelObjectType.SysarelCommand );
			}
			catch( SignatureException ex )
			{
				throw ex;
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
				return null;
			}
		}

		#endregion

		#region Categories Serialization

		/// <summary>
		/// Serialize a Categories object to an XML File.
		/// </summary>
		/// <param name="categories">Categories to serialize</param>
		/// <param name="outputFilePath">Output file path with .xml extention</param>
		public static void SerializeCategories(Categories categories, string outputFilePath)
		{
			Serialize(categories, outputFilePath);
		}
		
        /// <summary>
        /// Deserialize an XML file of type Categories into a Categories Object.
        /// </summary>
        /// <param name="fileName">File path with .xml extention</param>
        /// <returns>Deserialized Categories object</returns>
		public static Categories DeserializeCategories (string fileName)
		{
			try
			{
				return (Categories)Deserialize ( fileName, SysarelObjectType.Categories );
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
				return null;
			}
		}

		#endregion

		#region Preferences Serialization

		/// <summary>
		/// Serialize a Preferences object to an XML File.
		/// </summary>
		/// <param name="p">Preferences object to Serialize.</param>
		/// <param name="outputFilePath">Output file path with .XML extention</param>
		public static void SerializePreferences(Preferences p, string outputFilePath)
		{
			Serialize(p, outputFilePath);
		}
		
        /// <summary>
        /// Deserialize an XML file of type Preferences into a Preferences Object.
        /// </summary>
        /// <param name="fileName">File path with .XML extention</param>
        /// <returns>Deserialized Preferences object</returns>
		public static Preferences DeserializePreferences(string fileName)
		{
			try
			{
				return (Preferences)Deserialize(fileName, SysarelObjectType.Preferences);
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
				return null;
			}
		}

		#endregion

		#region ProfileManager Serialization

		/// <summary>
		/// Serialize a ProfileManager object to an XML File.
		/// </summary>
		/// <param name="p">ProfileManager object to serialize</param>
		/// <param name="outputFilePath">Output file path with .xml extention</param>
		public static void SerializeProfileManager(ProfileManager p, string outputFilePath)
		{
            FileInfo fi = new FileInfo(outputFilePath);
            if (!Directory.Exists(fi.DirectoryName))
            {
                Directory.CreateDirectory(fi.DirectoryName);
            }
            Serialize(p, outputFilePath);

			CryptographyManager.CryptFile( outputFilePath );
		}
		
        /// <summary>
        /// Deserialize an XML file of type ProfileManager into a ProfieManager Object.
        /// </summary>
        /// <param name="fileName">File path with .xml extention</param>
        /// <returns>Deserialized ProfileManager object</returns>
		public static ProfileManager DeserializeProfileManager ( string fileName )
		{
			try
			{
                string decryptedContent = CryptographyManager.DecryptFile(fileName);

                StringReader sr = new StringReader(decryptedContent);

                XmlSerializer s = GetSysarelSerializer( SysarelObjectType.ProfileManager );
                ProfileManager profileManager = (ProfileManager)s.Deserialize(sr);
                if (profileManager != null)
                {
                    profileManager.LinkProfilesToGroup();
                }

                return profileManager;
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
				return null;
			}
		}

		#endregion

		#region ScenarioInfoFile Serialization

		/// <summary>
		/// Serialize a ScenarioInfoFile object to an XML File.
		/// </summary>
		/// <param name="sif">ScenarioInfoFile object to serialize</param>
		/// <param name="outputFilePath">Output file path with .xml extention</param>
		public static void SerializeScenarioInfoFile(ScenarioInfoFile sif, string outputFilePath)
		{
            FileInfo fi = new FileInfo(outputFilePath);
            if( ! Directory.Exists( fi.DirectoryName ) )
            {
                Directory.CreateDirectory(fi.DirectoryName);
            }
            Serialize( sif, outputFilePath );

			CryptographyManager.CryptFile( outputFilePath );
		}
		
        /// <summary>
        /// Deserialize an XML file of type ScenarioInfoFile into a ScenarioInfoFile Object.
        /// </summary>
        /// <param name="fileName">File path with .xml extention</param>
        /// <returns>Deserialized ScenarioInfoFile object</returns>
		public static ScenarioInfoFile DeserializeScenarioInfoFile( string fileName )
		{
			try
			{
				string decryptedContent = CryptographyManager.DecryptFile( fileName );

                StringReader sr = new StringReader( decryptedContent );

				XmlSerializer s = GetSysarelSerializer( SysarelObjectType.ScenarioInfoFile );
				ScenarioInfoFile sif = (ScenarioInfoFile) s.Deserialize(sr);
				sr.Close();

				return sif;
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
				return null;
			}
		}

		#endregion

		#region CatalogEntry Serialization

		/// <summary>
		/// Serialize a CatalogEntry object to an XML File.
		/// </summary>
		/// <param name="catalog">CatalogEntry to serialize</param>
		/// <param name="outputFilePath">Output file path with .xml extention</param>
		public static void SerializeCatalogEntry(CatalogEntry catalog, string outputFilePath)
		{
            FileInfo fi = new FileInfo(outputFilePath);
            if (!Directory.Exists(fi.DirectoryName))
            {
                Directory.CreateDirectory(fi.DirectoryName);
            }
            Serialize(catalog, outputFilePath);

			CryptographyManager.CryptFile( outputFilePath );
		}
		
        /// <summary>
        /// Deserialize an XML file of type CatalogEntry into a CatalogEntry Object
        /// </summary>
        /// <param name="fileName">File path with .xml extention</param>
        /// <returns>Deserialized CatalogEntry object</returns>
		public static CatalogEntry DeserializeCatalogEntry(string fileName)
		{
			try
			{
				string decryptedContent = CryptographyManager.DecryptFile ( fileName );

                StringReader sr = new StringReader( decryptedContent );

				XmlSerializer s = GetSysarelSerializer( SysarelObjectType.CatalogEntry );
				CatalogEntry c = (CatalogEntry)s.Deserialize( sr );

				return c;
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
				return null;
			}
		}

		#endregion

		#region BackUp

		/// <summary>
		/// Get the path of the SysarelCommand backup file
		/// </summary>
		/// <param name="execution">SysarelCommand to backup</param>
		/// <returns>Backup file path</returns>
		public static string GetBackupExecutionFilePath( SysarelCommand execution )
		{
			string backupDirectoryPath = Path.Combine( Preferences.GetExecutionBackupPath(), execution.Scenario.Name );
			Directory.CreateDirectory( backupDirectoryPath );

			string backupFileName = string.Format( "{0}.xml", execution.Header.JobID );

			return Path.Combine( backupDirectoryPath, backupFileName );
		}

		/// <summary>
		/// Serialize a SysarelCommand to an XML Document
		/// </summary>
		/// <param name="execution">SysarelCommand to backup</param>
		public static void BackupExecution( SysarelCommand execution )
		{
			string backupFilePath = GetBackupExecutionFilePath( execution );

			SerializeSysarelCommand( execution, backupFilePath );
		}

		#endregion
    }
}
