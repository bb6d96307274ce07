// Writes the .resx files of the workstation wrappers' forms whose resources did not ship: the table
// schemas behind the parameter grids of 001 (environment), 059 (INI file) and 060 (registry), as
// the forms' InitializeParameterGrid and RemoveLog/CreateLog read them (column names; the editors,
// captions and defaults are set by the forms), and the blank placeholder image lists of 041 (ping)
// and 061 (XPath). The .resx files are kept in the repository; run this again only to remake them:
//   mcs -r:System.Windows.Forms -r:System.Drawing -r:out/bin/Mitanor.MelnoRen.dll scripts/system-resx.cs -out:/tmp/system-resx.exe
//   MONO_PATH=out/bin mono /tmp/system-resx.exe .
// Mono's ImageListStreamer serializer leaves the image size and the image array of a streamer taken
// from an ImageList empty; both are filled in before the list is written (as scripts/placeholder-resx.cs does).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Mitanor.MelnoRen.PaseoObjects;

static class SystemResx
{
    // The grids' tables are system tables (hidden from the scenario's table manager) of text columns.
    static Table GridTable(string name, params string[] columns)
    {
        Table table = new Table(name);
        table.SystemTable = true;
        foreach (string column in columns)
            table.Columns.Add(new Column(column, ColumnType.Text));
        return table;
    }

    static ImageListStreamer ImageStream(int side, int count)
    {
        Color[] fills = { Color.SteelBlue, Color.SeaGreen, Color.SlateBlue, Color.IndianRed, Color.Goldenrod };
        ImageList il = new ImageList();
        il.ColorDepth = ColorDepth.Depth32Bit;
        il.ImageSize = new Size(side, side);
        for (int i = 0; i < count; i++)
        {
            Bitmap bmp = new Bitmap(side, side, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Transparent);
                using (Brush b = new SolidBrush(fills[i % fills.Length]))
                    g.FillRectangle(b, 1, 1, side - 2, side - 2);
            }
            il.Images.Add(bmp);
        }
        ImageListStreamer streamer = il.ImageStream;
        BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
        typeof(ImageListStreamer).GetField("image_size", flags).SetValue(streamer, il.ImageSize);
        Image[] images = new Image[il.Images.Count];
        for (int i = 0; i < images.Length; i++) images[i] = il.Images[i];
        typeof(ImageListStreamer).GetField("images", flags).SetValue(streamer, images);
        return streamer;
    }

    static void Write(string file, string key, object value)
    {
        using (ResXResourceWriter w = new ResXResourceWriter(file))
            w.AddResource(key, value);
    }

    static void Main(string[] args)
    {
        string root = args.Length > 0 ? args[0] : ".";
        Write(Path.Combine(root, "Mitanor.Wrappers.Design/ReadEnvironmentVariable/src/frmReadEnvironmentVariable.resx"), "pgEnvironment.CurrentTable",
            GridTable("EnvironmentTable", "KeyType", "KeyName", "Action", "PropertyResult"));
        Write(Path.Combine(root, "Mitanor.Wrappers.Design/WriteINIFile/src/frmWriteINIFile.resx"), "pgINI.CurrentTable",
            GridTable("INITable", "Section", "Key", "Value", "Action", "PropertyResult"));
        Write(Path.Combine(root, "Mitanor.Wrappers.Design/WriteRegistry/src/frmWriteRegistry.resx"), "pgRegistry.CurrentTable",
            GridTable("RegistryTable", "BranchType", "BranchPath", "KeyName", "Value", "Action", "PropertyResult"));
        Write(Path.Combine(root, "Mitanor.Wrappers.Design/Ping/src/frmPing.resx"), "imageList.ImageStream", ImageStream(16, 5));
        Write(Path.Combine(root, "Mitanor.Wrappers.Design/XPath/src/frmXPath.resx"), "imageList.ImageStream", ImageStream(16, 5));
    }
}
