/*
 * Provides static helpers for three jobs: Rijndael encryption of strings and files with a 256-bit
 * block and key, salted password encryption built on top of it, and MD5 hashing used to sign files
 * and scenarios. Encrypt and Decrypt derive key and IV the same way and share three text forms for
 * cipher bytes. A value must therefore be decrypted with the same key, vector and display mode it
 * was encrypted with. File methods read a whole file into a string, pass it through Encrypt or
 * Decrypt and write the result back. Signature methods append or check a 47-character hash at the
 * end of a file.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Windows.Forms;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.Cryptography
{
	/// <summary>
	/// Sealed, with a private constructor, so it is used only through its static members.
	/// </summary>
	public sealed class CryptographyManager
	{
		#region Constants
		/// <summary>
		/// Used for both BlockSize and KeySize, so the cipher runs with 256-bit blocks and a
		/// 256-bit key; these need the 32-byte arrays built by InitializeKey and InitializeIV.
		/// </summary>
		private const int BLOCK_SIZE = 256;
		/// <summary>
		/// Length of BitConverter.ToString on a 16-byte MD5 hash: 32 hex digits plus 15 hyphens
		/// gives 47.
		/// </summary>
		private const int MD5_HASH_SIZE = 47;
		#endregion

		/// <summary>
		/// Cipher bytes become text one byte a character, whatever the platform's default code page.
		/// </summary>
		private static readonly Encoding CipherTextEncoding = Encoding.GetEncoding(28591);

		#region Constructors
		private CryptographyManager()
		{
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// This method initializes the default key
		/// </summary>
		/// <returns>the default initialized key (array of bytes)</returns>
		static byte[] InitializeKey()
		{
			// Used whenever Encrypt or Decrypt receives an empty key string.
			return InitializeKey("ENCRYPTION_KEY_PLACEHOLDER");
		}

		/// <summary>
		/// This method initialize a specific key
		/// </summary>
		/// <param name="key">the key (password)</param>
		/// <returns>the initialized key (array of bytes)</returns>
		static byte[] InitializeKey(string key) 
		{
			// Each character becomes one byte in order, and the rest of the 32 bytes stay zero.
			// The key must be at most 32 characters, each with a code below 256; otherwise the
			// loop throws.
			byte[] im = new byte[32];
			for(int i = 0; i < key.Length; i++)
				im[i] = Convert.ToByte(key[i]);

			return im;
		}

		/// <summary>
		/// This method initialize a vector with a string
		/// </summary>
		/// <returns>the initialized byte array by default</returns>
		static byte[] InitializeIV() 
		{
			// Used whenever Encrypt or Decrypt receives an empty vector string.
			return InitializeIV("Version");
		}

		/// <summary>
		/// This method initialize the vector (Initialization Vector) with a byte array
		/// </summary>
		/// <param name="vector">byte array</param>
		/// <returns>the initialized vector</returns>
		static byte[] InitializeIV(string vector) 
		{
			// Built like the key: characters become bytes, zero-filled to 32, which matches the
			// 256-bit block size Rijndael expects for the IV.
			byte[] im = new byte[32];
			for(int i = 0; i < vector.Length; i++)
				im[i] = Convert.ToByte(vector[i]);

			return im;
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Encrypt a string with the default key and Initialization Vector.
		/// </summary>
		/// <param name="source">the string to encrypt</param>
		/// <param name="mode">the display mode (refer to CrypotgraphyDisplayMode</param>
		/// <returns>the encrypted string</returns>
		public static string Encrypt(string source, CryptographyDisplayMode mode)
		{
			// Empty strings for key and vector select both defaults further down.
			return Encrypt(source, mode, string.Empty, string.Empty);
		}

		/// <summary>
		/// Encrypt a string with the specified key and the default Initaliztion Vector
		/// </summary>
		/// <param name="source">the string to encrypt</param>
		/// <param name="mode">the display mode (refer to CryptographyDisplayMode)</param>
		/// <param name="key">the encryption key</param>
		/// <returns>the encrypted string</returns>
		public static string Encrypt(string source, CryptographyDisplayMode mode, string key)
		{
			return Encrypt(source, mode, key, string.Empty);
		}

		/// <summary>
		/// Encrypt a stirng with the specified key and the specfied Initialization Vactor
		/// </summary>
		/// <param name="source">the string to encrypt</param>
		/// <param name="mode">the diplay mode (refer to CryptographyDisplayMode)</param>
		/// <param name="key">the encrypt ion key</param>
		/// <param name="vector">the Initialization Vector</param>
		/// <returns>the encrypted string</returns>
		public static string Encrypt(string source, CryptographyDisplayMode mode, string key, string vector)
		{
			// Decrypt builds the cipher the same way, so any change to block size, key or IV here
			// must be mirrored there, or values already encrypted will no longer decrypt.
			RijndaelManaged rijndael = new RijndaelManaged();
			rijndael.BlockSize = BLOCK_SIZE;
			rijndael.KeySize = BLOCK_SIZE;

			byte[] bytes = null;
			byte[] im = null;

			// Only string.Empty selects the default. A null key is not equal to it, so it reaches
			// InitializeKey(key), where key.Length throws.
			if (key != string.Empty)
				bytes = InitializeKey(key);
			else
				bytes = InitializeKey();

			if (vector != string.Empty)
				im = InitializeIV(vector);
			else
				im = InitializeIV();
			
			//Creating the memory stream
			MemoryStream ms = new MemoryStream();

			ICryptoTransform encryptoTransform = rijndael.CreateEncryptor(bytes, im);
			CryptoStream cs = new CryptoStream(ms, encryptoTransform, CryptoStreamMode.Write);
			// StreamWriter encodes the source as UTF-8 into the crypto stream; Decrypt reads it
			// back with a StreamReader, which also defaults to UTF-8.
			StreamWriter sw = new StreamWriter(cs);
			sw.Write(source);
			sw.Flush();
			// Flush pushes the writer's buffer into the CryptoStream. FlushFinalBlock then pads
			// and encrypts the last partial block; without it the end of the text would be missing
			// from ms.
			cs.FlushFinalBlock();

			// The cipher length is a whole number of 32-byte blocks: 0 to 31 bytes of UTF-8 input
			// give 32 bytes, and 32 to 63 give 64.
			byte[] encrypted = new byte[ms.Length];
			ms.Position = 0;
			ms.Read(encrypted, 0, encrypted.Length);

			string result = "";
			switch (mode)
			{
				// Reads byte pairs as UTF-16 characters, so the string is half as long as the
				// cipher.
				case CryptographyDisplayMode.UnicodeString :
					result = Encoding.Unicode.GetString(encrypted);
					break;
				// Produces decimal byte values joined by ':', so the result holds only digits and
				// colons.
				case CryptographyDisplayMode.NumericString :
					result = ConvertArrayToString(encrypted);
					break;
				case CryptographyDisplayMode.DefaultString :
				default:
					// Maps each byte to one character, so the string length equals the cipher
					// length.
					result = CipherTextEncoding.GetString(encrypted);
					break;
			}
			
			return result;
		}

		/// <summary>
		/// Crypt a file with the default key and without BackUp
		/// </summary>
		/// <param name="filePath">the file to encrypt</param>
		public static void CryptFile(string filePath)
		{
			// Empty key and target select the default key and overwrite the source file.
			CryptFile(filePath, string.Empty, string.Empty);
		}

		/// <summary>
		/// Encrypt a file with the specified key, overwritting the source or not
		/// </summary>
		/// <param name="sourceFilePath">the file to encrypt</param>
		/// <param name="key">the encryption key</param>
		/// <param name="targetFilePath">the file to write, the source file when empty</param>
		public static void CryptFile(string sourceFilePath, string key, string targetFilePath)
		{
			// The file is read, and later written, in the system default code page; the cipher
			// text in between is in DefaultString form.
			StreamReader sr = new StreamReader(sourceFilePath, Encoding.Default);

			//Get the content of the data file to encrypt
			string source = Encrypt(sr.ReadToEnd(), CryptographyDisplayMode.DefaultString, key);

			sr.Close();

			// An empty or null target overwrites the source. This happens only after the reader is
			// closed, so the file can be reopened for writing.
			if (string.IsNullOrEmpty(targetFilePath))
			{
				//write the original file
				StreamWriter sw = new StreamWriter(sourceFilePath, false, Encoding.Default);
				sw.Write(source);
				sw.Close();
			}
			else
			{
				//write the target file
				StreamWriter sw = new StreamWriter(targetFilePath, false, Encoding.Default);
				sw.Write(source);
				sw.Close();
			}
		}

		/// <summary>
		/// Decrypt a file with the default key and without BackUp
		/// </summary>
		/// <param name="filePath">the file to decrypt</param>
		public static string DecryptFile(string filePath)
		{
			//Get the content of the data file to_deEncrypt
			StreamReader sr = new StreamReader(filePath, Encoding.Default);
			string content = sr.ReadToEnd();
			sr.Close();
			// Only returns the plain text; the file itself is left unchanged.
			return Decrypt(content, CryptographyDisplayMode.DefaultString);
		}

		/// <summary>
		/// Decrypt a file with the specified key
		/// </summary>
		/// <param name="sourceFilePath">the file to decrypt</param>
		/// <param name="key">the decrypting key</param>
		/// <param name="targetFilePath">the file to write, the source file when empty</param>
		public static void DecryptFile(string sourceFilePath, string key, string targetFilePath)
		{
			StreamReader sr = new StreamReader(sourceFilePath, Encoding.Default);

			//Get the content of the data file to_deEncrypt
			string content = sr.ReadToEnd();

			string plainText = string.Empty;

			// The finally block closes the reader whether decryption succeeds or throws, and any
			// exception still reaches the caller.
			try
			{
				//DeEncrypt the file
				plainText = Decrypt(content, CryptographyDisplayMode.DefaultString, key);
			}
			catch(Exception exc)
			{
				throw exc;
			}
			finally
			{
				sr.Close();
			}

			// Writing starts only after the reader is closed, so the source path can be
			// overwritten.
			if (string.IsNullOrEmpty(targetFilePath))
			{
				//write the Original file
				StreamWriter sw = new StreamWriter(sourceFilePath, false, Encoding.Default);
				sw.Write(plainText);
				sw.Close();
			}
			else
			{
				//write the target file
				StreamWriter sw = new StreamWriter(targetFilePath, false, Encoding.Default);
				sw.Write(plainText);
				sw.Close();
			}
		}

		/// <summary>
		/// Decrypt a string with the default key and vector
		/// </summary>
		/// <param name="source">the string to decrypt</param>
		/// <param name="mode">the display mode (refer to CryptographyDisplayMode)</param>
		/// <returns>the decrypted string</returns>
		public static string Decrypt(string source, CryptographyDisplayMode mode)
		{
			return Decrypt(source, mode, string.Empty, string.Empty);
		}

		/// <summary>
		/// Decrypt a string with the specified key and a default vector
		/// </summary>
		/// <param name="source">the string to decrypt</param>
		/// <param name="mode">the diplay mode (refer to CryptographyDisplayMode)</param>
		/// <param name="key">the decrypting key</param>
		/// <returns>The decrypted string</returns>
		public static string Decrypt(string source, CryptographyDisplayMode mode, string key)
		{
			return Decrypt(source, mode, key, string.Empty);
		}

		/// <summary>
		/// string decrypt
		/// </summary>
		/// <param name="source">the string to decrypt</param>
		/// <param name="mode">the diplay mode</param>
		/// <param name="key">the key</param>
		/// <param name="vector">the vector</param>
		/// <returns>the decrypted string</returns>
		public static string Decrypt(string source, CryptographyDisplayMode mode, string key, string vector)
		{
			// Must match Encrypt exactly: same block and key size, and the same key and IV
			// derivation.
			RijndaelManaged rijndael = new RijndaelManaged();
			rijndael.BlockSize = BLOCK_SIZE;
			rijndael.KeySize = BLOCK_SIZE;
			byte[] bytes = null;
			byte[] im = null;

		    if (key != string.Empty)
				bytes = InitializeKey(key);
			else
				bytes = InitializeKey();

			if (vector != string.Empty)
				im = InitializeIV(vector);
			else
				im = InitializeIV();

			string plainText = "";
			MemoryStream ms = new MemoryStream();

			// The mode must be the one used to encrypt. A mode outside these three leaves ms as
			// the empty stream created above.
			switch (mode)
			{
				case CryptographyDisplayMode.NumericString :
					// The digits are rebuilt into bytes and then into one-character-per-byte text,
					// which GetBytes turns straight back into the same bytes.
					plainText = ConvertNumericString(source, CryptographyDisplayMode.NumericString);
					ms = new MemoryStream(CipherTextEncoding.GetBytes(plainText));
					break;
				case CryptographyDisplayMode.UnicodeString :
					plainText = source;
					// Reverses Encrypt's Unicode mode: each UTF-16 character gives back its two
					// cipher bytes.
					ms = new MemoryStream(Encoding.Unicode.GetBytes(plainText));
					break;
				case CryptographyDisplayMode.DefaultString :
					plainText = source;
					ms = new MemoryStream(CipherTextEncoding.GetBytes(plainText));
					break;
			}

			ICryptoTransform decrypto = rijndael.CreateDecryptor(bytes, im);
			ms.Position = 0;
			// Reading through the CryptoStream decrypts the data and strips the padding. A wrong
			// key, vector or mode yields garbled text or a CryptographicException when the padding
			// is checked.
			CryptoStream cs = new CryptoStream(ms, decrypto, CryptoStreamMode.Read);
			StreamReader sr = new StreamReader(cs);

			return sr.ReadToEnd();
		}

		/// <summary>
		/// Method to convert an array of bytes to a string (each line is composed of the integer value of a character
		/// </summary>
		/// <param name="bytes">the array of bytes</param>
		/// <returns>the string</returns>
		static string ConvertArrayToString(byte[] bytes)
		{
            // Joins each byte's decimal value with ':', so {12, 0, 255} gives "12:0:255".
            // Substring cuts the trailing colon; for an empty array the length passed is -1, and
            // the call throws.
            string result = "";
			for(int i = 0; i < bytes.Length; i++)
			{
				result += bytes[i].ToString() + ":";
			}

			return result.Substring(0, result.Length - 1);
		}

		/// <summary>
		/// Method to convert a valid numeric string (each line is composed of the integer value of a character)
		/// to an array of byte
		/// </summary>
		/// <param name="source">the numeric string to convert</param>
		/// <param name="mode">the mode of conversion</param>
		static string ConvertNumericString(string source, CryptographyDisplayMode mode)
		{
		    // Splits on ':', so "12:0:255" gives three pieces and three bytes. An empty piece
		    // leaves its byte at 0, and a value above 255 makes Convert.ToByte throw.
		    string[] lines = source.Split(new char[] {':'});
			byte [] bytes = new byte[lines.Length];
			
			for(int i = 0; i < lines.Length; i++)
			{
				if (lines[i] != "")
					bytes[i] = Convert.ToByte(lines[i]);
			}

			// Decrypt, the only caller here, passes NumericString, so this method takes the
			// one-byte-per-character branch.
			switch (mode)
			{
				case CryptographyDisplayMode.UnicodeString :
					return Encoding.Unicode.GetString(bytes);
				case CryptographyDisplayMode.DefaultString :
				case CryptographyDisplayMode.NumericString :
				default :
					return CipherTextEncoding.GetString(bytes);
			}
		}

		/// <summary>
		/// Crypt a password.
		/// </summary>
		/// <param name="source">the source password</param>
		/// <returns>the encrypted password</returns>
		public static string CryptPassword(string source)
		{
			return CryptPassword(source, CryptographyDisplayMode.NumericString);
		}

		public static string CryptPassword(string source, CryptographyDisplayMode mode)
		{
			// A 32-bit value from the cryptographic generator, taken modulo 99999, gives a salt
			// from 0 to 99998.
			byte[] randomBytes = new byte[4];
			using (RandomNumberGenerator numGenerator = RandomNumberGenerator.Create())
				numGenerator.GetBytes(randomBytes);
			int randomNumber = (int)(BitConverter.ToUInt32(randomBytes, 0) % 99999);

			// The salt is zero-padded to five digits and joined to the password with '#': salt 42
			// and "abc" give "00042#abc". Equal passwords therefore encrypt differently each time.
			string toConvert = string.Format("{0:00000}#{1}", randomNumber, source);
			
			// Uses the default key and vector; only the display mode is chosen by the caller.
			return Encrypt(toConvert, mode);
		}

		/// <summary>
		/// Decrypt a password.
		/// </summary>
		/// <param name="password">the password to decrypt</param>
		/// <returns>the decrypted password</returns>
		public static string DecryptPassword(string password)
		{
			return DecryptPassword(password, CryptographyDisplayMode.NumericString);
		}

		public static string DecryptPassword(string password, CryptographyDisplayMode mode)
		{
			// Must use the same mode as CryptPassword; both default overloads use NumericString.
			string result = Decrypt(password, mode);

			string[] changeResult = result.Split(new char[]{'#'});

			// Exactly two parts means salt plus password. Any other count, including a password
			// that itself contains '#', returns the input unchanged instead of decrypted text.
			if (changeResult.Length == 2)
				return changeResult[1];
			else
				return password;
		}

		/// <summary>
		/// Generates a MD5 Signature for specific data passed in parameter.
		/// </summary>
		/// <param name="dataToHash">Data to hash</param>
		/// <returns>MD5 Signature</returns>
		public static string GetMD5Hash(string dataToHash)
		{
			// Hashes the Encoding.Default bytes of the text, so the same string can hash
			// differently on a machine with another default code page.
			MD5CryptoServiceProvider crypt = new MD5CryptoServiceProvider();

			try
			{
				//convert data to byte array
				byte[] bytes = Encoding.Default.GetBytes(dataToHash);
				//generate signature.
				byte[] md5Original = crypt.ComputeHash(bytes);
				//convert bytes to string and return it.
				return BitConverter.ToString(md5Original);
			}
			catch(Exception exc)
			{
				// Errors show a message box and return null instead of throwing, so callers
				// receive null.
				MessageBox.Show(exc.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return null;
			}
		}

		/// <summary>
		/// Appends a md5 signature at the end of a file.
		/// </summary>
		/// <param name="filePath">Path of the file</param>
		public static void AppendMD5Signature(string filePath)
		{
			try
			{
				//read the data.
				StreamReader sr = new StreamReader(filePath, Encoding.Default);
				string dataIn = sr.ReadToEnd();
				sr.Close();

				//if there is no signature already written.
				if (dataIn.IndexOf(">", dataIn.Length - 1, 1) != -1)
				{
					//generate the md5 hash
					string md5Signature = GetMD5Hash(dataIn);
					//write hash at the end of the file.
					StreamWriter sw = new StreamWriter(filePath, true, Encoding.Default);
					// Appended in the default code page, the same one ValidateMD5Signature uses to
					// read the file back.
					sw.Write(md5Signature);
					sw.Close();
				}
			}
			catch(Exception exc)
			{
				Console.WriteLine(exc.Message);
			}
		}

		/// <summary>
		/// Computes the MD5 signature of a PaseoScenario.
		/// </summary>
		/// <param name="scenario">Scenario path to validate</param>
		/// <returns>MD5 Signature</returns>
		public static string GetMD5Signature(Scenario scenario)
		{
			// The scenario is serialized to XML first, so the hash covers whatever
			// SerializationTools.ObjectToXml produces for it.
			string scenarioAsXml = SerializationTools.ObjectToXml(scenario);
			return (GetMD5Hash(scenarioAsXml));
		}

		/// <summary>
		/// Validates md5 signature of an instance of a scenario
		/// </summary>
		/// <param name="scenario">Scenario to validate</param>
		/// <param name="signature">MD5 Signature associated to the scenario</param>
		/// <returns>True is data are valid else false</returns>
		public static bool ValidateMD5Signature(Scenario scenario, string signature)
		{
			string currentSignature = GetMD5Signature(scenario);
			// Plain string comparison, so the signature must be in BitConverter's uppercase,
			// hyphen-separated form.
			if (currentSignature == signature)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Validates md5 signature of a specific file (file must be appended with a md5 signature).
		/// </summary>
		/// <param name="filePath">Path of the file</param>
		/// <returns>The signed data if signature is valid else null</returns>
		public static string ValidateMD5Signature(string filePath)
		{
			//read the scenario.
			StreamReader sr = new StreamReader(filePath, Encoding.Default);
			string dataIn = sr.ReadToEnd();

			sr.Close();

			//retireve data to encrypt
			string dataToHash = dataIn.Substring(0, dataIn.Length - MD5_HASH_SIZE);

			//retreive signature
			string md5Original = dataIn.Substring(dataIn.Length - MD5_HASH_SIZE, MD5_HASH_SIZE);

			MD5CryptoServiceProvider crypt = new MD5CryptoServiceProvider();
			
			//convert data to byte array
			byte[] bytes = Encoding.Default.GetBytes(dataToHash);
			//generate signature.
			byte[] md5New = crypt.ComputeHash(bytes);

			//convert bytes to string.
			string md5Computed = BitConverter.ToString(md5New);

			// Returns the data without its signature on a match, and null on any mismatch.
			if (md5Original == md5Computed)
				return dataToHash;

			return null;
		}
		#endregion
	}
}
