// Writes the .resx file of the remote command base form (026) whose resources did not ship: the image
// list of its group boxes, as blank placeholder images. The .resx file is kept in the repository; run
// this again only to remake it:
//   mcs -r:System.Windows.Forms -r:System.Drawing scripts/remote-resx.cs -out:/tmp/remote-resx.exe
//   mono /tmp/remote-resx.exe .
// Mono's own ImageListStreamer serializer fails on a streamer taken from an ImageList (it leaves the
// image size and the image array empty); both are filled in before the list is written.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

static class RemoteResx
{
    static void Main(string[] args)
    {
        string root = args.Length > 0 ? args[0] : ".";
        // options, organigramme hiérarchique, view, erase, eclipse_play
        Color[] colors = { Color.SteelBlue, Color.SeaGreen, Color.Goldenrod, Color.IndianRed, Color.MediumPurple };
        ImageList il = new ImageList();
        il.ColorDepth = ColorDepth.Depth32Bit;
        il.ImageSize = new Size(16, 16);
        foreach (Color color in colors)
        {
            Bitmap bmp = new Bitmap(16, 16, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Brush b = new SolidBrush(color))
                g.FillRectangle(b, 2, 2, 12, 12);
            il.Images.Add(bmp);
        }
        ImageListStreamer streamer = il.ImageStream;
        BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
        typeof(ImageListStreamer).GetField("image_size", flags).SetValue(streamer, il.ImageSize);
        Image[] images = new Image[il.Images.Count];
        for (int i = 0; i < images.Length; i++) images[i] = il.Images[i];
        typeof(ImageListStreamer).GetField("images", flags).SetValue(streamer, images);

        using (ResXResourceWriter w = new ResXResourceWriter(Path.Combine(root, "Mitanor.Wrappers.Design/ExecutionCommandBase/src/frmExecutionCommandBase.resx")))
            w.AddResource("imageList.ImageStream", streamer);
    }
}
