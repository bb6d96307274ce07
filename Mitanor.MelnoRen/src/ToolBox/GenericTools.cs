using System;
using System.Collections;
using System.IO;
using System.Text;

namespace Mitanor.MelnoRen.ToolBox
{
	/// <summary>
	/// File and list helpers shared by the scenario objects, the SDK and the forms.
	/// </summary>
	public sealed class GenericTools
	{
		private GenericTools()
		{
		}

		/// <summary>
		/// Writes text to a file, creating it (Create) or adding to its end (Append).
		/// </summary>
		public static void WriteTextFile(string path, string text, FileMode mode)
		{
			using (FileStream fs = new FileStream(path, mode == FileMode.Append ? FileMode.Append : mode, FileAccess.Write))
			using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
			{
				sw.Write(text);
			}
		}

		/// <summary>
		/// Reads a file as its byte values joined by the separator ("12:0:255").
		/// </summary>
		public static string BinaryFileToBytes(string path, string separator)
		{
			byte[] bytes = System.IO.File.ReadAllBytes(path);
			StringBuilder sb = new StringBuilder(bytes.Length * 4);
			for (int i = 0; i < bytes.Length; i++)
			{
				if (i > 0)
					sb.Append(separator);
				sb.Append(bytes[i]);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Writes the byte values of data, split on the separators, to outputPath (its directory is
		/// created, the file overwritten).
		/// </summary>
		public static bool BytesToBinaryFile(string data, string outputPath, char[] separators)
		{
			string[] values = data.Split(separators, StringSplitOptions.RemoveEmptyEntries);
			byte[] bytes = new byte[values.Length];
			for (int i = 0; i < values.Length; i++)
				bytes[i] = Convert.ToByte(values[i]);

			string directory = Path.GetDirectoryName(Path.GetFullPath(outputPath));
			Directory.CreateDirectory(directory);
			System.IO.File.WriteAllBytes(outputPath, bytes);
			return true;
		}

		/// <summary>
		/// A new list with the items of the first list, then those of the second.
		/// </summary>
		public static ArrayList MergeArrayLists(ArrayList first, ArrayList second)
		{
			ArrayList result = new ArrayList(first);
			result.AddRange(second);
			return result;
		}
	}
}
