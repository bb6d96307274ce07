/*
 * Converts the application's object types to and from XML, as strings and as files, using
 * System.Xml.Serialization. Two private factories choose the XmlSerializer: one from a
 * PaseoObjectType value (for reading), one from the runtime type of an instance (for writing).
 * Files are written and read with the system default encoding. PaseoCommand files get an MD5
 * signature of their Scenario in the Header before being written. ProfileManager, ScenarioInfoFile
 * and CatalogEntry files are passed through CryptographyManager after writing and decrypted to a
 * string before reading. Most read methods log failures to the console and return null instead of
 * throwing.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using Mitanor.MelnoRen.PaseoObjects;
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
		/// <summary>
		/// Private constructor: every member is static, so the sealed class is never instantiated.
		/// </summary>
		private SerializationTools() {}

		#region Serializer Creation
		/// <summary>
		/// Maps a PaseoObjectType to a new XmlSerializer for the matching class. It is used when
		/// reading, where no instance exists yet to inspect.
		/// </summary>
		private static XmlSerializer GetSysarelSerializer (PaseoObjectType type)
		{
			XmlSerializer returnValue = null;

			// Each call builds a new serializer; nothing is cached between calls.
			switch ( type )
			{
				case PaseoObjectType.Header:
                    returnValue = new XmlSerializer(typeof(Header));
					break;
				case PaseoObjectType.Scenario:
                    returnValue = new XmlSerializer(typeof(Scenario));
					break;
				case PaseoObjectType.Treatment:
                    returnValue = new XmlSerializer(typeof(Treatment));
					break;
                case PaseoObjectType.Loop:
					returnValue = new XmlSerializer( typeof( Loop ) );
                    break;
                case PaseoObjectType.Note:
					returnValue = new XmlSerializer( typeof( Note ) );
                    break;
                case PaseoObjectType.Footer:
                    returnValue = new XmlSerializer(typeof(Footer));
					break;
                case PaseoObjectType.PaseoCommand:
					returnValue = new XmlSerializer( typeof( PaseoCommand ) );
                    break;
                case PaseoObjectType.Preferences:
                    returnValue = new XmlSerializer(typeof(Preferences));
                    break;
                case PaseoObjectType.ProfileManager:
                    returnValue = new XmlSerializer(typeof(ProfileManager));
                    break;
                case PaseoObjectType.ScenarioInfoFile:
                    returnValue = new XmlSerializer(typeof(ScenarioInfoFile));
                    break;
				case PaseoObjectType.CatalogEntry:
                    returnValue = new XmlSerializer(typeof(CatalogEntry));
                    break;
				case PaseoObjectType.VariableCollection:
                    returnValue = new XmlSerializer(typeof(VariableCollection));
                    break;
				case PaseoObjectType.TableCollection:
					returnValue = new XmlSerializer( typeof( TableCollection ) );
                    break;
				case PaseoObjectType.Categories:
                    returnValue = new XmlSerializer(typeof(Categories));
                    break;
				case PaseoObjectType.FormLayout:
                    returnValue = new XmlSerializer(typeof(FormLayout));
                    break;
				case PaseoObjectType.LicenseInfo:
					returnValue = new XmlSerializer( typeof( LicenseInfo ) );
                    break;
				// Any other enum value fails here. That includes types the instance-based overload
				// accepts, such as Variable, which therefore can be written but not read through
				// these methods.
				default:
					throw new InvalidTypeException();
			}
			return returnValue;
		}

		/// <summary>
		/// Chooses a serializer from the runtime type of sourceObject. It is used when writing,
		/// where the caller passes only an object.
		/// </summary>
		private static XmlSerializer GetSysarelSerializer(object sourceObject)
		{
			XmlSerializer returnValue = null;

			// The "is" checks run in order and the first match wins. A null sourceObject matches
			// none of them and reaches the InvalidTypeException.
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
			else if ( sourceObject is PaseoCommand )
			{
				returnValue = new XmlSerializer( typeof( PaseoCommand ) );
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
				// Unsupported types fail here, before any file or stream is opened by the callers.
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
				// A StringWriter always reports UTF-16, so the serializer writes an
				// encoding="utf-16" declaration into the string.
				StringBuilder sb = new StringBuilder();
				StringWriter sw = new StringWriter(sb);
				XmlSerializer s = GetSysarelSerializer(target);
				s.Serialize(sw, target);
                // Only the declaration text is rewritten to claim Windows-1252 so that later
                // consumers of the string see that encoding. The characters themselves are not
                // re-encoded, and a declaration written differently would be left unchanged.
                return sb.ToString().Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "<?xml version=\"1.0\" encoding=\"Windows-1252\"?>");
			}
			catch(Exception ex)
			{
				// Any failure, including an unsupported type, is printed and turned into a null
				// result.
				Console.WriteLine(ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Deserialize an XML document into a PaseoCommand object.
		/// </summary>
		/// <param name="xmlCommand">XML document string</param>
		/// <returns>PaseoCommand object</returns>
		public static object XmlToObject(string xmlCommand)
		{
            // Shortcut that assumes the XML is a PaseoCommand document.
            return XmlToObject(xmlCommand, PaseoObjectType.PaseoCommand);
		}

		/// <summary>
		/// Deserialize an XML document into an object typed with outputType parameter
		/// </summary>
		/// <param name="xmlcontent">XML document string</param>
		/// <param name="outputType">Type of object to deserialize into</param>
		/// <returns>Deserialized object</returns>
		public static object XmlToObject(string xmlcontent, PaseoObjectType outputType)
		{
			try
			{
                // A null xmlcontent makes the StringReader constructor throw, which is caught
                // below and returns null.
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
            // Declared outside the try so the catch block can try to close it.
            Stream stream = null;

            try
            {
                XmlSerializer s = GetSysarelSerializer(sysarelElement);
                // FileMode.Create overwrites an existing file of the same name.
                stream = new FileStream(outputFilePath, FileMode.Create);
                // Encoding.Default is the system's ANSI code page; Deserialize reads with the same
                // encoding so the two stay symmetric.
                XmlTextWriter writer = new XmlTextWriter(stream, System.Text.Encoding.Default);
                writer.Formatting = Formatting.Indented;
                s.Serialize(writer, sysarelElement);
                // Closing the writer flushes the buffered XML before the stream is closed.
                writer.Close();
                stream.Close();
                stream.Dispose();
            }
            catch (Exception ex)
			{
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
                // If the failure came before the FileStream existed, stream is still null. The
                // Close call then throws, and the empty catch absorbs that error.
                try
                {
                    stream.Close();
                }
                catch { }
                // Unlike the read methods, write failures are rethrown to the caller after
                // logging, with the original stack trace kept.
                throw;
			}
		}

        /// <summary>
        /// Deserialize an XML file into an object.
        /// </summary>
        /// <param name="fileName">File path with .xml extention</param>
        /// <param name="outputType">Type of object to deserialize into</param>
        /// <returns>Deserialized object</returns>
		public static object Deserialize(string fileName, PaseoObjectType outputType)
		{
            try
            {
                FileInfo f = null;
                f = new FileInfo(fileName);
                // A missing file gives null without any exception.
                if (f.Exists)
                {
                    XmlSerializer s = GetSysarelSerializer(outputType);
                    // Reads with Encoding.Default to match the encoding Serialize writes with.
                    StreamReader sr = new StreamReader(fileName, System.Text.Encoding.Default);
                    object objectreturned = s.Deserialize(sr);
                    sr.Close();

                    // Each cast only checks that the deserialized object has the requested type. A
                    // mismatch raises InvalidCastException, which the outer catch turns into null.
                    switch (outputType)
                    {
                        case PaseoObjectType.CatalogEntry:
                            return (CatalogEntry)objectreturned;
                        case PaseoObjectType.Footer:
                            return (Footer)objectreturned;
                        case PaseoObjectType.Header:
                            return (Header)objectreturned;
                        case PaseoObjectType.Loop:
                            return (Loop)objectreturned;
                        case PaseoObjectType.Note:
                            return (Note)objectreturned;
                        case PaseoObjectType.PaseoCommand:
                            return (PaseoCommand)objectreturned;
                        case PaseoObjectType.Preferences:
                            return (Preferences)objectreturned;
                        case PaseoObjectType.ProfileManager:
                            return (ProfileManager)objectreturned;
                        case PaseoObjectType.Scenario:
                            return (Scenario)objectreturned;
                        case PaseoObjectType.ScenarioInfoFile:
                            return (ScenarioInfoFile)objectreturned;
                        case PaseoObjectType.Treatment:
                            return (Treatment)objectreturned;
                        case PaseoObjectType.VariableCollection:
                            return (VariableCollection)objectreturned;
                        case PaseoObjectType.TableCollection:
                            return (TableCollection)objectreturned;
                        case PaseoObjectType.Categories:
                            return (Categories)objectreturned;
                        case PaseoObjectType.FormLayout:
                            return (FormLayout)objectreturned;
                        case PaseoObjectType.LicenseInfo:
                            return (LicenseInfo)objectreturned;
                        default:
                            // Not reached for unknown types in practice, because
                            // GetSysarelSerializer(outputType) has already thrown for them; either
                            // exception ends in the catch below.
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

		#region PaseoCommand Serialization

		/// <summary>
		/// Serialize a PaseoCommand to an XML File.
		/// </summary>
		/// <param name="pc">PaseoCommand to serialize</param>
		/// <param name="outputFilePath">Output file path with .xml extention</param>
		public static void SerializePaseoCommand(PaseoCommand pc, string outputFilePath)
		{
			// The signature is computed from the Scenario and stored in the Header before writing,
			// so the file carries it. Any change to Scenario after this call would not be
			// reflected in the signature.
			pc.Header.Signature = CryptographyManager.GetMD5Signature ( pc.Scenario );
			Serialize(pc, outputFilePath);
		}
		
		/// <summary>
		/// Deserialize an XML file of type PaseoCommand into a PaseoCommand Object
		/// </summary>
		/// <param name="fileName">File path with .xml extention</param>
		/// <returns>Deserialized PaseoCommand object</returns>
		public static PaseoCommand DeserializePaseoCommand( string fileName )
		{
			try
			{
				// A SignatureException reaching this point is passed on to the caller; any other
				// exception is printed and yields null.
				return (PaseoCommand) Deserialize( fileName, PaseoObjectType.PaseoCommand );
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
				// Deserialize already returns null for a missing or unreadable file, so null here
				// covers both cases.
				return (Categories)Deserialize ( fileName, PaseoObjectType.Categories );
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
				// Returns null when the file is missing or cannot be read as Preferences.
				return (Preferences)Deserialize(fileName, PaseoObjectType.Preferences);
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
            // The target directory is created first because FileStream with FileMode.Create does
            // not create missing folders.
            FileInfo fi = new FileInfo(outputFilePath);
            if (!Directory.Exists(fi.DirectoryName))
            {
                Directory.CreateDirectory(fi.DirectoryName);
            }
            // The XML is written in plain form first. CryptographyManager.CryptFile is then given
            // the same path, so the file must exist before that call.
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
                // Reading reverses the write order: the file is decrypted into a string first,
                // then deserialized from memory.
                string decryptedContent = CryptographyManager.DecryptFile(fileName);

                StringReader sr = new StringReader(decryptedContent);

                XmlSerializer s = GetSysarelSerializer( PaseoObjectType.ProfileManager );
                ProfileManager profileManager = (ProfileManager)s.Deserialize(sr);
                if (profileManager != null)
                {
                    // Runs on every successfully deserialized instance before it is returned, so
                    // callers always get a ProfileManager on which LinkProfilesToGroup has been
                    // called.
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
            // Same write sequence as SerializeProfileManager: create the folder, write plain XML,
            // then hand the path to CryptFile.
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
				// Any failure in decryption or deserialization is printed and yields null.
				string decryptedContent = CryptographyManager.DecryptFile( fileName );

                StringReader sr = new StringReader( decryptedContent );

				XmlSerializer s = GetSysarelSerializer( PaseoObjectType.ScenarioInfoFile );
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
            // Same write sequence as the other encrypted types: create the folder, serialize, then
            // CryptFile on the written path.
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
				// The decrypted text is deserialized directly as a CatalogEntry; errors are
				// printed and yield null.
				string decryptedContent = CryptographyManager.DecryptFile ( fileName );

                StringReader sr = new StringReader( decryptedContent );

				XmlSerializer s = GetSysarelSerializer( PaseoObjectType.CatalogEntry );
				return (CatalogEntry)s.Deserialize( sr );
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
		/// Get the path of the PaseoCommand backup file
		/// </summary>
		/// <param name="execution">PaseoCommand to backup</param>
		/// <returns>Backup file path</returns>
		public static string GetBackupExecutionFilePath( PaseoCommand execution )
		{
			// Backups are grouped in one sub-folder per scenario name under the configured
			// execution backup path.
			string backupDirectoryPath = Path.Combine( Preferences.GetExecutionBackupPath(), execution.Scenario.Name );
			// CreateDirectory does nothing if the folder already exists, so this call is also made
			// on later backups.
			Directory.CreateDirectory( backupDirectoryPath );

			// The file is named after the job ID; for example JobID 42 gives "42.xml" inside the
			// scenario's folder.
			string backupFileName = string.Format( "{0}.xml", execution.Header.JobID );

			return Path.Combine( backupDirectoryPath, backupFileName );
		}

		/// <summary>
		/// Serialize a PaseoCommand to an XML Document
		/// </summary>
		/// <param name="execution">PaseoCommand to backup</param>
		public static void BackupExecution( PaseoCommand execution )
		{
			string backupFilePath = GetBackupExecutionFilePath( execution );

			// Goes through SerializePaseoCommand, so the backup is signed. Backing up the same job
			// again overwrites the earlier file because Serialize uses FileMode.Create.
			SerializePaseoCommand( execution, backupFilePath );
		}

		#endregion
    }
}
