// Writes the .resx files of the 7-Zip and BusinessObjects wrappers' forms whose resources did not ship:
// the empty grid tables of 050 (include and exclude files; CreateProperties adds their columns) and 011
// (prompts: the computing table the form replaces it with), and the blank placeholder image list of 012
// (one image per export format). The .resx files are kept in the repository; run this again only to
// remake them:
//   mcs -r:System.Windows.Forms -r:System.Drawing -r:out/bin/Mitanor.MelnoRen.dll scripts/office-archives-resx.cs -out:/tmp/office-archives-resx.exe
//   MONO_PATH=out/bin mono /tmp/office-archives-resx.exe .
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

static class OfficeArchivesResx
{
    static Table GridTable(string name)
    {
        Table table = new Table(name);
        table.SystemTable = true;
        return table;
    }

    static ImageListStreamer ImageStream(int side, int count)
    {
        Color[] fills = { Color.SeaGreen, Color.SteelBlue, Color.IndianRed, Color.SlateBlue, Color.Goldenrod, Color.Gray };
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

    static void Main(string[] args)
    {
        string root = args.Length > 0 ? args[0] : ".";
        using (ResXResourceWriter w = new ResXResourceWriter(Path.Combine(root, "Mitanor.Wrappers.Design/SevenZipBase/src/frmSevenZipBase.resx")))
        {
            w.AddResource("pgIncludeFiles.CurrentTable", GridTable("SevenZipIncludeFiles"));
            w.AddResource("pgExcludeFiles.CurrentTable", GridTable("SevenZipExcludeFiles"));
        }
        using (ResXResourceWriter w = new ResXResourceWriter(Path.Combine(root, "Mitanor.Wrappers.Design/BusinessObjectsBase/src/frmBusinessObjectsBase.resx")))
            w.AddResource("pgVariables.CurrentTable", PublicTableStructure.CreateComputingTable());
        using (ResXResourceWriter w = new ResXResourceWriter(Path.Combine(root, "Mitanor.Wrappers.Design/BusinessObjectsExport/src/frmBusinessObjectsExport.resx")))
            w.AddResource("ilFileTypes.ImageStream", ImageStream(16, 6));
    }
}
