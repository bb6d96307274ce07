// Writes the .resx files of the file wrappers' forms whose resources did not ship: the table schema
// behind the structure grid of 032 (file to table: the columns InitializeParameterGrid sets up) and
// the blank placeholder image of 013's key button. The .resx files are kept in the repository; run
// this again only to remake them:
//   mcs -r:System.Windows.Forms -r:System.Drawing -r:out/bin/Mitanor.MelnoRen.dll scripts/files-resx.cs -out:/tmp/files-resx.exe
//   MONO_PATH=out/bin mono /tmp/files-resx.exe .
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using Mitanor.MelnoRen.PaseoObjects;

static class FilesResx
{
    static void Write(string file, string key, object value)
    {
        using (ResXResourceWriter w = new ResXResourceWriter(file))
            w.AddResource(key, value);
    }

    static void Main(string[] args)
    {
        string root = args.Length > 0 ? args[0] : ".";
        // A system table of text columns, as the grid edits it (hidden from the scenario's table manager).
        Table structure = new Table("FileToTableStructure");
        structure.SystemTable = true;
        foreach (string column in new string[] { "FileField", "Type", "StartPosition", "Length" })
            structure.Columns.Add(new Column(column, ColumnType.Text));
        Write(Path.Combine(root, "Mitanor.Wrappers.Design/FileToTable/src/frmFileToTable.resx"), "pgStructure.CurrentTable", structure);

        Bitmap key = new Bitmap(16, 16, PixelFormat.Format32bppArgb);
        using (Graphics g = Graphics.FromImage(key))
        {
            g.Clear(Color.Transparent);
            g.FillRectangle(Brushes.Goldenrod, 1, 1, 14, 14);
            g.DrawRectangle(Pens.DarkGoldenrod, 1, 1, 13, 13);
        }
        Write(Path.Combine(root, "Mitanor.Wrappers.Design/CryptographyBase/src/frmCryptographyBase.resx"), "btnChooseKey.Image", key);
    }
}
