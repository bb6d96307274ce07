/*
 * Reads the whole file as text in the chosen encoding, counts its lines and their characters
 * without the breaks, finds the first line break, and writes these as outputs. ReadProperties must
 * run before Run, which relies on the fields it sets.
 */
using System;
using System.IO;
using System.Text;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Counts the lines and/or the characters of FileName read in the encoding FileType
    /// (form frmFileCountLinesAndCharacters). NumberOfLines is written when CountLines is set,
    /// NumberOfCharacters when CountCharacters is set; the line breaks count as characters only
    /// with CountLineBreak. The first line break found is kept in NewLineText/NewLineLength.
    /// </summary>
    public class FileCountLinesAndCharactersTask : FileBaseTask
    {
        public const string WRAPPER_ID = "4ad89a28-df91-4e90-8662-428ff2ccafb5";

        private bool countLines;
        private bool countCharacters;
        private bool countLineBreak;
        private string fileName;
        private Encoding encoding;

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadProperties()
        {
            this.countLines = this.ReadBoolean("CountLines");
            this.countCharacters = this.ReadBoolean("CountCharacters");
            this.countLineBreak = this.ReadBoolean("CountLineBreak");
            this.fileName = this.Resolve("FileName");
            try
            {
                // An unknown FileType is recorded as an error instead of thrown, and encoding then
                // stays null.
                this.encoding = FileEncodings.Get(this.Resolve("FileType"));
            }
            catch (Exception ex)
            {
                this.AddError(ex.Message);
            }
        }

        protected override void Run()
        {
            if (!File.Exists(this.fileName))
                throw new FileNotFoundException(string.Format("File '{0}' not found", this.fileName), this.fileName);
            string text = File.ReadAllText(this.fileName, this.encoding);

            int lines = 0;
            int characters = 0;
            // ReadLine splits at "\r\n", "\r" or "\n" and drops the break. A last line without a
            // break still counts, and a final break adds no empty line. For "ab\r\nc\n" this gives
            // 2 lines, 3 characters and a text.Length of 6.
            using (StringReader reader = new StringReader(text))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    lines++;
                    characters += line.Length;
                }
            }
            string newLine = string.Empty;
            // Only the first break is taken: "\r\n" gives length 2, a lone "\r" or "\n" gives 1,
            // and a file with no break gives "" and 0.
            int breakAt = text.IndexOfAny(new char[] { '\r', '\n' });
            if (breakAt >= 0)
                newLine = text.Substring(breakAt, text[breakAt] == '\r' && breakAt + 1 < text.Length && text[breakAt + 1] == '\n' ? 2 : 1);
            this.SetOutput("NewLineText", newLine);
            this.SetOutput("NewLineLength", newLine.Length.ToString());

            if (this.countLines)
                this.SetOutput("NumberOfLines", lines.ToString());
            if (this.countCharacters)
                this.SetOutput("NumberOfCharacters", (this.countLineBreak ? text.Length : characters).ToString());
        }
    }
}
