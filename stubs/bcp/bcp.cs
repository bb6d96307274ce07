// Stand-in for SQL Server's bulk copy program (bcp.exe), which cannot run here. It takes bcp's
// command line and does the copy through ODBC with the driver named "SQL Server" (the SQL Server
// stand-in of stubs/SQLServer, which hands on to the PostgreSQL server):
//   bcp {table|view|"query"} {in|out|queryout|format} datafile [options]
//   in        reads the data file into the table (one INSERT with parameters per row)
//   out       writes the rows of the table or view to the data file
//   queryout  writes the rows of the query to the data file
//   format    writes the format file (-f, -x for XML) of the table; the data file is "nul"
// Options: -c character data (code page -C ACP|OEM|RAW|number, OEM by default), -w Unicode data,
// -t field and -r row terminator (\t \n \r \0 \\ escapes; "\n" is CR LF, as for bcp), -f format
// file (non-XML or XML: per-field terminators and target columns), -F first and -L last row,
// -m maximum errors (10 by default), -e error file (rows refused), -o output file (messages),
// -S server[,port], -U login, -P password, -T integrated security, -d database, -n native data
// and -N native data with Unicode text, in this stand-in's own layout: no terminators (-t, -r),
// each value as its length in bytes (4 bytes, little-endian; -1 for NULL) then its text, in the
// code page of -c, or UTF-16 as with -w for text columns with -N. Accepted and without effect
// here: -a -b -E -h -k -q -R -V. The interactive prompts of bcp (no -c, -w, -n, -N or -f) are not
// supported. Exit code 0 when the copy succeeded, 1 when not. In every data file, a binary value is
// written as hexadecimal digits (00FF10) and a date and time with its whole fraction of a second
// (yyyy-MM-dd HH:mm:ss.fffffff). In character data files (-c, -w), as with bcp, a NULL is written
// as an empty field and an empty value (text or binary) as one NUL character (0x00); on import an
// empty field is NULL and a field holding one NUL character is the empty value.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Globalization;
using System.IO;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace Mitanor.Stubs.Bcp
{
    public static class Program
    {
        private sealed class Options
        {
            public string Source;
            public string Command;
            public string DataFile;
            public Dictionary<string, string> Values = new Dictionary<string, string>();
            public HashSet<string> Flags = new HashSet<string>();

            public string this[string option]
            {
                get { string value; return this.Values.TryGetValue(option, out value) ? value : null; }
            }

            public bool Native
            {
                get { return this.Flags.Contains("-n") || this.Flags.Contains("-N"); }
            }
        }

        /// <summary>
        /// One field of the data file: its terminator and the table column it goes to (null: not
        /// copied).
        /// </summary>
        private sealed class Field
        {
            public string Terminator;
            public string Column;
        }

        private static TextWriter messages = Console.Out;

        public static int Main(string[] args)
        {
            Options options;
            try
            {
                options = Parse(args);
            }
            catch (ArgumentException ex)
            {
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine("usage: bcp {table|view|\"query\"} {in|out|queryout|format} datafile [options]");
                return 1;
            }
            StreamWriter outputFile = null;
            try
            {
                if (options["-o"] != null)
                {
                    outputFile = new StreamWriter(options["-o"], false, new UTF8Encoding(false));
                    messages = outputFile;
                }
                return Run(options);
            }
            catch (Exception ex)
            {
                messages.WriteLine("Error = " + ex.Message);
                if (messages != Console.Out)
                    Console.Error.WriteLine("Error = " + ex.Message);
                return 1;
            }
            finally
            {
                if (outputFile != null)
                    outputFile.Dispose();
            }
        }

        private static readonly string[] ValueOptions = { "-m", "-f", "-e", "-F", "-L", "-b", "-V", "-C", "-t", "-r", "-i", "-o", "-a", "-S", "-U", "-P", "-d", "-h" };

        private static Options Parse(string[] args)
        {
            Options options = new Options();
            List<string> positional = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                string arg = args[i];
                if (arg.Length >= 2 && arg[0] == '-' && positional.Count >= 3)
                {
                    string option = arg.Substring(0, 2);
                    if (Array.IndexOf(ValueOptions, option) >= 0)
                    {
                        if (arg.Length > 2)
                            options.Values[option] = arg.Substring(2);
                        else if (i + 1 < args.Length)
                            options.Values[option] = args[++i];
                        else
                            throw new ArgumentException("bcp: option " + option + " needs a value");
                    }
                    else
                    {
                        options.Flags.Add(arg);
                    }
                }
                else
                {
                    positional.Add(arg);
                }
            }
            if (positional.Count != 3)
                throw new ArgumentException("bcp: the object, the command and the data file are needed");
            options.Source = positional[0];
            options.Command = positional[1].ToLowerInvariant();
            options.DataFile = positional[2];
            if (options.Command != "in" && options.Command != "out" && options.Command != "queryout" && options.Command != "format")
                throw new ArgumentException("bcp: unknown command '" + positional[1] + "'");
            return options;
        }

        private static int Run(Options options)
        {
            bool unicode = options.Flags.Contains("-w");
            if (!unicode && !options.Flags.Contains("-c") && options["-f"] == null && !options.Native)
                throw new NotSupportedException("no data format given (-c, -w, -n, -N or -f): the prompts of bcp are not supported by this stand-in");

            using (OdbcConnection connection = new OdbcConnection(ConnectionString(options)))
            {
                connection.Open();
                switch (options.Command)
                {
                    case "in":
                        return Import(connection, options, unicode);
                    case "format":
                        WriteFormatFile(connection, options, unicode);
                        messages.WriteLine("Format file written: " + options["-f"]);
                        return 0;
                    default:
                        return Export(connection, options, unicode);
                }
            }
        }

        private static string ConnectionString(Options options)
        {
            OdbcConnectionStringBuilder builder = new OdbcConnectionStringBuilder();
            builder.Driver = "SQL Server";
            string server = options["-S"] ?? "localhost";
            int comma = server.IndexOf(',');
            builder["Server"] = comma < 0 ? server : server.Substring(0, comma);
            if (comma >= 0)
                builder["Port"] = server.Substring(comma + 1);
            if (options["-d"] != null)
                builder["Database"] = options["-d"];
            if (options.Flags.Contains("-T"))
            {
                builder["Trusted_Connection"] = "Yes";
            }
            else
            {
                builder["Uid"] = options["-U"] ?? string.Empty;
                builder["Pwd"] = options["-P"] ?? string.Empty;
            }
            return builder.ConnectionString;
        }

        private static Encoding DataEncoding(Options options, bool unicode)
        {
            if (unicode)
                return new UnicodeEncoding(false, false);
            string codePage = (options["-C"] ?? "OEM").Trim('"').ToUpperInvariant();
            switch (codePage)
            {
                case "ACP":
                    return Encoding.GetEncoding(1252);
                case "OEM":
                    return Encoding.GetEncoding(850);
                case "RAW":
                    return Encoding.GetEncoding(28591);
                case "65001":
                    return new UTF8Encoding(false);
                default:
                    return Encoding.GetEncoding(int.Parse(codePage, CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Native data files (-n, -N) are read and written one character per byte.
        /// </summary>
        private static readonly Encoding Bytes = Encoding.GetEncoding(28591);

        /// <summary>
        /// The encoding of a value of a native data file: UTF-16 for text with -N, else the code page.
        /// </summary>
        private static Encoding NativeEncoding(Options options, Type type)
        {
            return DataEncoding(options, options.Flags.Contains("-N") && type == typeof(string));
        }

        /// <summary>
        /// One value of a native data file: its length in bytes (-1 for NULL), then its text.
        /// </summary>
        private static string ToNative(string text, Encoding encoding)
        {
            byte[] bytes = text == null ? new byte[0] : encoding.GetBytes(text);
            return Bytes.GetString(BitConverter.GetBytes(text == null ? -1 : bytes.Length)) + Bytes.GetString(bytes);
        }

        /// <summary>
        /// The value of a native data file at position (null for NULL); position goes past it.
        /// </summary>
        private static string FromNative(string data, ref int position, Encoding encoding)
        {
            int length = BitConverter.ToInt32(Bytes.GetBytes(data.Substring(position, 4)), 0);
            position += 4 + Math.Max(length, 0);
            return length < 0 ? null : encoding.GetString(Bytes.GetBytes(data.Substring(position - length, length)));
        }

        /// <summary>
        /// A terminator as written on the command line or in a format file, its escapes replaced.
        /// </summary>
        private static string Unescape(string text, bool isRowTerminator)
        {
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c != '\\' || i + 1 == text.Length)
                {
                    result.Append(c);
                    continue;
                }
                char next = text[++i];
                switch (next)
                {
                    case 't': result.Append('\t'); break;
                    case 'n': result.Append(isRowTerminator && result.Length == 0 && i == text.Length - 1 ? "\r\n" : "\n"); break;
                    case 'r': result.Append('\r'); break;
                    case '0': result.Append('\0'); break;
                    default: result.Append(next); break;
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// The table's columns, in order, with their types.
        /// </summary>
        private static DataTable Columns(OdbcConnection connection, string table)
        {
            using (OdbcCommand command = new OdbcCommand("SELECT * FROM " + table + " WHERE 1=0", connection))
            using (OdbcDataReader reader = command.ExecuteReader(CommandBehavior.SchemaOnly))
            {
                DataTable columns = new DataTable();
                columns.Load(reader);
                return columns;
            }
        }

        /// <summary>
        /// The fields of a data file: from the format file (-f) when there is one, else one field
        /// per column of the table, separated by -t (tab by default) and ended by -r (new line).
        /// </summary>
        private static List<Field> Fields(Options options, DataTable columns)
        {
            List<Field> fields = new List<Field>();
            if (options["-f"] != null)
            {
                string format = File.ReadAllText(options["-f"]);
                if (format.TrimStart().StartsWith("<"))
                    ReadXmlFormat(format, fields);
                else
                    ReadFormat(format, fields);
                return fields;
            }
            string fieldTerminator = Unescape(options["-t"] ?? "\\t", false);
            string rowTerminator = Unescape(options["-r"] ?? "\\n", true);
            for (int i = 0; i < columns.Columns.Count; i++)
            {
                Field field = new Field();
                field.Column = columns.Columns[i].ColumnName;
                field.Terminator = i == columns.Columns.Count - 1 ? rowTerminator : fieldTerminator;
                fields.Add(field);
            }
            return fields;
        }

        private static readonly Regex FormatLine = new Regex("^\\s*(\\d+)\\s+(\\S+)\\s+(\\d+)\\s+(\\d+)\\s+\"((?:[^\"\\\\]|\\\\.)*)\"\\s+(\\d+)\\s+(\\S+)");

        private static void ReadFormat(string format, List<Field> fields)
        {
            string[] lines = format.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 2; i < lines.Length; i++)
            {
                Match match = FormatLine.Match(lines[i]);
                if (!match.Success)
                    throw new FormatException("format file line " + (i + 1) + " is not understood: " + lines[i]);
                Field field = new Field();
                field.Terminator = Unescape(match.Groups[5].Value, i == lines.Length - 1);
                field.Column = match.Groups[6].Value == "0" ? null : match.Groups[7].Value;
                fields.Add(field);
            }
        }

        private static void ReadXmlFormat(string format, List<Field> fields)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(format);
            XmlNamespaceManager ns = new XmlNamespaceManager(document.NameTable);
            ns.AddNamespace("b", "http://schemas.microsoft.com/sqlserver/2004/bulkload/format");
            XmlNodeList fieldNodes = document.SelectNodes("/b:BCPFORMAT/b:RECORD/b:FIELD", ns);
            for (int i = 0; i < fieldNodes.Count; i++)
            {
                XmlElement node = (XmlElement)fieldNodes[i];
                Field field = new Field();
                field.Terminator = Unescape(node.GetAttribute("TERMINATOR"), i == fieldNodes.Count - 1);
                XmlElement column = (XmlElement)document.SelectSingleNode("/b:BCPFORMAT/b:ROW/b:COLUMN[@SOURCE='" + node.GetAttribute("ID") + "']", ns);
                field.Column = column == null ? null : column.GetAttribute("NAME");
                fields.Add(field);
            }
        }

        private static int ReadNumber(Options options, string option, int byDefault)
        {
            return options[option] == null ? byDefault : int.Parse(options[option], CultureInfo.InvariantCulture);
        }

        private static int Import(OdbcConnection connection, Options options, bool unicode)
        {
            DataTable columns = Columns(connection, options.Source);
            List<Field> fields = Fields(options, columns);
            List<Field> copied = fields.FindAll(f => f.Column != null);
            List<string> names = copied.ConvertAll(f => "\"" + f.Column.Replace("\"", "\"\"") + "\"");
            string insert = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", options.Source,
                string.Join(", ", names.ToArray()), string.Join(", ", copied.ConvertAll(f => "?").ToArray()));

            string data = options.Native ? Bytes.GetString(File.ReadAllBytes(options.DataFile)) : File.ReadAllText(options.DataFile, DataEncoding(options, unicode));
            int firstRow = ReadNumber(options, "-F", 1);
            int lastRow = ReadNumber(options, "-L", 0);
            int maxErrors = ReadNumber(options, "-m", 10);
            StreamWriter errorFile = options["-e"] == null ? null : new StreamWriter(options["-e"], false, new UTF8Encoding(false));
            messages.WriteLine();
            messages.WriteLine("Starting copy...");
            int position = 0;
            int rowNumber = 0;
            int copiedRows = 0;
            int errors = 0;
            try
            {
                while (position < data.Length && (lastRow == 0 || rowNumber < lastRow))
                {
                    int start = position;
                    string[] values = new string[fields.Count];
                    for (int i = 0; i < fields.Count; i++)
                    {
                        if (options.Native)
                        {
                            values[i] = FromNative(data, ref position, NativeEncoding(options, fields[i].Column == null ? null : columns.Columns[fields[i].Column].DataType));
                            continue;
                        }
                        int end = data.IndexOf(fields[i].Terminator, position, StringComparison.Ordinal);
                        if (end < 0 && fields[i].Terminator == "\r\n")
                        {
                            end = data.IndexOf('\n', position);
                            if (end >= 0)
                                fields[i].Terminator = "\n";
                        }
                        if (end < 0)
                            end = data.Length;
                        values[i] = end == position ? null : end == position + 1 && data[position] == '\0' ? string.Empty : data.Substring(position, end - position);
                        position = Math.Min(data.Length, end + fields[i].Terminator.Length);
                    }
                    rowNumber++;
                    if (rowNumber < firstRow)
                        continue;
                    try
                    {
                        using (OdbcCommand command = new OdbcCommand(insert, connection))
                        {
                            for (int i = 0, c = 0; i < fields.Count; i++)
                            {
                                if (fields[i].Column == null)
                                    continue;
                                Type type = columns.Columns[fields[i].Column].DataType;
                                command.Parameters.AddWithValue("p" + c++, values[i] == null ? DBNull.Value : ToValue(values[i], type));
                            }
                            command.ExecuteNonQuery();
                        }
                        copiedRows++;
                    }
                    catch (Exception ex)
                    {
                        errors++;
                        string message = string.Format("Row {0}: {1}", rowNumber, ex.Message);
                        messages.WriteLine(message);
                        if (errorFile != null)
                        {
                            errorFile.WriteLine("#@ " + message);
                            errorFile.WriteLine(data.Substring(start, position - start).TrimEnd('\r', '\n'));
                        }
                        if (errors > maxErrors)
                            break;
                    }
                }
            }
            finally
            {
                if (errorFile != null)
                    errorFile.Dispose();
            }
            messages.WriteLine();
            messages.WriteLine("{0} rows copied.", copiedRows);
            if (errors > maxErrors)
            {
                messages.WriteLine("Error = more than {0} rows refused; the copy stopped.", maxErrors);
                return 1;
            }
            return 0;
        }

        private static object ToValue(string text, Type type)
        {
            if (text.Length == 0 && type != typeof(string) && type != typeof(byte[]))
                return DBNull.Value;
            CultureInfo invariant = CultureInfo.InvariantCulture;
            if (type == typeof(bool))
                return text == "1" || bool.Parse(text);
            if (type == typeof(DateTime)) // as text: Mono binds a DateTime parameter to the millisecond only
                return DateTime.Parse(text, invariant).ToString("yyyy-MM-dd HH:mm:ss.fffffff", invariant);
            if (type == typeof(Guid))
                return new Guid(text);
            if (type == typeof(byte[]))
                return SoapHexBinary.Parse(text).Value;
            if (type == typeof(string) || type == typeof(object) || type == typeof(TimeSpan))
                return text;
            return Convert.ChangeType(text, type, invariant);
        }

        private static string ToText(object value)
        {
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fffffff", CultureInfo.InvariantCulture);
            if (value is byte[])
                return new SoapHexBinary((byte[])value).ToString();
            if (value is bool)
                return (bool)value ? "1" : "0";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static int Export(OdbcConnection connection, Options options, bool unicode)
        {
            string query = options.Command == "queryout" ? options.Source : "SELECT * FROM " + options.Source;
            int firstRow = ReadNumber(options, "-F", 1);
            int lastRow = ReadNumber(options, "-L", 0);
            messages.WriteLine();
            messages.WriteLine("Starting copy...");
            int rowNumber = 0;
            int copiedRows = 0;
            using (OdbcCommand command = new OdbcCommand(query, connection))
            using (OdbcDataReader reader = command.ExecuteReader())
            using (StreamWriter writer = new StreamWriter(options.DataFile, false, options.Native ? Bytes : DataEncoding(options, unicode)))
            {
                DataTable schema = new DataTable();
                for (int i = 0; i < reader.FieldCount; i++)
                    schema.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                List<Field> fields = Fields(options, schema);
                while (reader.Read() && (lastRow == 0 || rowNumber < lastRow))
                {
                    rowNumber++;
                    if (rowNumber < firstRow)
                        continue;
                    for (int i = 0; i < fields.Count; i++)
                    {
                        int column = fields[i].Column == null ? -1 : reader.GetOrdinal(fields[i].Column);
                        string text = column < 0 || reader.IsDBNull(column) ? null : ToText(reader.GetValue(column));
                        if (options.Native)
                        {
                            writer.Write(ToNative(column < 0 ? string.Empty : text, NativeEncoding(options, column < 0 ? null : reader.GetFieldType(column))));
                            continue;
                        }
                        writer.Write(text == null ? string.Empty : text.Length == 0 ? "\0" : text);
                        writer.Write(fields[i].Terminator);
                    }
                    copiedRows++;
                }
            }
            messages.WriteLine();
            messages.WriteLine("{0} rows copied.", copiedRows);
            return 0;
        }

        private static void WriteFormatFile(OdbcConnection connection, Options options, bool unicode)
        {
            if (options["-f"] == null)
                throw new ArgumentException("the format command needs the format file (-f)");
            DataTable columns = Columns(connection, options.Source);
            string fieldTerminator = options["-t"] ?? "\\t";
            string rowTerminator = options["-r"] ?? "\\n";
            StringBuilder text = new StringBuilder();
            int count = columns.Columns.Count;
            if (options.Flags.Contains("-x"))
            {
                text.AppendLine("<?xml version=\"1.0\"?>");
                text.AppendLine("<BCPFORMAT xmlns=\"http://schemas.microsoft.com/sqlserver/2004/bulkload/format\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">");
                text.AppendLine(" <RECORD>");
                for (int i = 0; i < count; i++)
                    text.AppendFormat("  <FIELD ID=\"{0}\" xsi:type=\"{1}\" TERMINATOR=\"{2}\"/>\r\n", i + 1, unicode ? "NCharTerm" : "CharTerm",
                        SecurityElementEscape(i == count - 1 ? rowTerminator : fieldTerminator));
                text.AppendLine(" </RECORD>");
                text.AppendLine(" <ROW>");
                for (int i = 0; i < count; i++)
                    text.AppendFormat("  <COLUMN SOURCE=\"{0}\" NAME=\"{1}\" xsi:type=\"{2}\"/>\r\n", i + 1,
                        SecurityElementEscape(columns.Columns[i].ColumnName), unicode ? "SQLNVARCHAR" : "SQLVARYCHAR");
                text.AppendLine(" </ROW>");
                text.AppendLine("</BCPFORMAT>");
            }
            else
            {
                text.AppendLine("14.0");
                text.AppendLine(count.ToString(CultureInfo.InvariantCulture));
                for (int i = 0; i < count; i++)
                    text.AppendFormat("{0}\t{1}\t0\t0\t\"{2}\"\t{0}\t{3}\t\"\"\r\n", i + 1, unicode ? "SQLNCHAR" : "SQLCHAR",
                        i == count - 1 ? rowTerminator : fieldTerminator, columns.Columns[i].ColumnName);
            }
            File.WriteAllText(options["-f"], text.ToString());
        }

        private static string SecurityElementEscape(string text)
        {
            return System.Security.SecurityElement.Escape(text);
        }
    }
}
