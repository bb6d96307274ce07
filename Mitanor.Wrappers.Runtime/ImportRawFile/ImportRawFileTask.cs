/*
 * Reads a text file's lines and emits the selected ones as output rows. ReadProperties resolves
 * the file name, encoding and optional line selection, recording failures as step errors. Run
 * reads all lines at once, walks them with a 1-based number, and counts and outputs each line the
 * selection keeps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;
using Mitanor.MelnoRen.SyntaxParser;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Imports the lines of FileName read in the encoding FileType (form frmImportRawFile): all of
    /// them, or with any other SelectionType (Range) the line numbers (from 1) listed by RangeText. Each
    /// imported line is one output row (LineNumber, LineText); NumberOfLines is the number of lines
    /// imported.
    /// </summary>
    public class ImportRawFileTask : FileBaseTask
    {
        public const string WRAPPER_ID = "e2a9116b-54db-4f5b-b617-8c2e6ac49831";

        private string fileName;
        private Encoding encoding;
        private List<int> selectedLines;

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        /// <summary>
        /// The outputs this task gives to the output mapper.
        /// </summary>
        public static ArrayList GetOutputList()
        {
            // Line number first, then line text; Run fills each row under these same two keys.
            HandledDataBuilder builder = HandledDataBuilder.GetInstance();
            ArrayList outputs = new ArrayList();
            outputs.Add(builder.GetHandledData(HandledDataBuilder.OUTPUT_SEARCH_LINE_NUMBER));
            outputs.Add(builder.GetHandledData(HandledDataBuilder.OUTPUT_SEARCH_LINE_TEXT));
            return outputs;
        }

        protected override void ReadProperties()
        {
            this.fileName = this.Resolve("FileName");
            // The encoding and the range each have their own try, so a bad encoding and a bad
            // range are both reported in one pass.
            try
            {
                this.encoding = FileEncodings.Get(this.Resolve("FileType"));
            }
            catch (Exception ex)
            {
                this.AddError(ex.Message);
            }
            this.selectedLines = null;
            // Only the exact text of RangeType.All selects every line; any other SelectionType,
            // empty included, parses RangeText.
            if (this.Raw("SelectionType") != RangeType.All.ToString())
            {
                try
                {
                    using (PrintRangeAnalyser analyser = new PrintRangeAnalyser())
                    {
                        analyser.Parse(this.Resolve("RangeText"));
                        this.selectedLines = analyser.Results;
                    }
                }
                catch (Exception ex)
                {
                    this.AddError(ex.Message);
                }
            }
        }

        protected override void Run()
        {
            if (!File.Exists(this.fileName))
                throw new FileNotFoundException(string.Format("File '{0}' not found", this.fileName), this.fileName);
            // ReadAllLines splits on CR, LF or CRLF, so the line numbers follow the file's lines.
            string[] lines = File.ReadAllLines(this.fileName, this.encoding);
            int imported = 0;
            for (int number = 1; number <= lines.Length; number++)
            {
                if (this.selectedLines != null && !this.selectedLines.Contains(number))
                    continue;
                // Counted even when the output table is off, so NumberOfLines does not depend on
                // it.
                imported++;
                if (this.outputActivated && this.outputTable != null)
                {
                    Hashtable values = new Hashtable();
                    values[HandledDataBuilder.OUTPUT_SEARCH_LINE_NUMBER] = number.ToString();
                    values[HandledDataBuilder.OUTPUT_SEARCH_LINE_TEXT] = lines[number - 1];
                    OutputRows.Add(this.scenario, this.outputTable, values);
                }
            }
            this.SetOutput("NumberOfLines", imported.ToString());
        }
    }
}
