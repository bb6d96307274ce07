// Writes the .resx files that hold the blank placeholder images of the designer's start path (the
// original images did not ship): the image lists and icons of the designer's forms (062), of the
// catalog editor (007) and of the process controller (063), and the image gallery and category
// icons of the core library (010). The .resx files are kept in the repository; run this again only
// to remake them:
//   mcs -r:System.Windows.Forms -r:System.Drawing scripts/placeholder-resx.cs -out:/tmp/placeholder-resx.exe
//   mono /tmp/placeholder-resx.exe .
// Mono's own ImageListStreamer serializer fails on a streamer taken from an ImageList (it leaves the
// image size and the image array empty); both are filled in before the list is written.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

static class PlaceholderResx
{
    /// <summary>
    /// Names checked in this order by ColorOf; the first one found inside a key gives the color, so
    /// a key holding both "Blue" and "Red" comes out blue. Each is also a known color name for
    /// Color.FromName.
    /// </summary>
    static readonly string[] NamedColors = { "Blue", "Green", "Purple", "Red", "Yellow", "Orange" };

    /// <summary>
    /// Picks a key's color in three stages: a color name in the key wins, then a log-level word,
    /// and only then the fixed hue list by index. Contains is a case-sensitive substring search, so
    /// the welcome screen's "Blank" and "Tools" match nothing and take the hue of their position.
    /// </summary>
    static Color ColorOf(string key, int index)
    {
        foreach (string name in NamedColors)
        {
            if (key.Contains(name))
                return Color.FromName(name);
        }
        // Reached only when no color name matched: "Debug.Error" stops at Error and is red, while
        // "Debug.Debug" gets down to the Debug test and is gray.
        if (key.Contains("Error")) return Color.Red;
        if (key.Contains("Warning")) return Color.Orange;
        if (key.Contains("Information")) return Color.RoyalBlue;
        if (key.Contains("Debug")) return Color.Gray;
        if (key.Contains("Success")) return Color.Green;
        // Index modulo eight picks one of these RGB values, so indexes 0, 8 and 16 share a color.
        // The integers carry no alpha byte, so the outer FromArgb sets alpha to 255 to make the
        // color opaque.
        int[] hues = { 0x4F81BD, 0x9BBB59, 0xC0504D, 0x8064A2, 0x4BACC6, 0xF79646, 0x7F7F7F, 0x1F497D };
        return Color.FromArgb(255, Color.FromArgb(hues[Math.Abs(index) % hues.Length]));
    }

    /// <summary>
    /// Draws a 32-bit bitmap with a one-pixel transparent margin, a fill, and a border in a darker
    /// shade of the fill. FillRectangle covers pixels 1 to width-2, and DrawRectangle with width-3
    /// ends on the same pixel because an outline spans one pixel more than its width. A 16-pixel
    /// square therefore has its border on pixels 1 and 14.
    /// </summary>
    static Bitmap Square(int width, int height, Color fill)
    {
        Bitmap bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
        using (Graphics g = Graphics.FromImage(bmp))
        {
            // Clearing to transparent gives the margin left around the rectangles an alpha of
            // zero.
            g.Clear(Color.Transparent);
            using (Brush b = new SolidBrush(fill))
                g.FillRectangle(b, 1, 1, width - 2, height - 2);
            using (Pen p = new Pen(ControlPaint.Dark(fill)))
                g.DrawRectangle(p, 1, 1, width - 3, height - 3);
        }
        return bmp;
    }

    // A 4 bits per pixel icon: a filled square with a dark border on a transparent ground.
    static Icon IconSquare(int side, Color fill)
    {
        // Builds an ICO file in memory and loads it. The file holds a 6-byte header, one 16-byte
        // directory entry, a 40-byte bitmap header, a 16-color palette, the 4-bit color rows and
        // the 1-bit mask rows.
        MemoryStream ms = new MemoryStream();
        BinaryWriter w = new BinaryWriter(ms);
        // Row sizes are padded to whole 32-bit words. For side 16, a color row is (64+31)/32*4 = 8
        // bytes and a mask row is padded to 4 bytes.
        int xorStride = ((side * 4 + 31) / 32) * 4;
        int andStride = ((side + 31) / 32) * 4;
        // Byte count of the image after the directory: header, palette, color rows and mask rows.
        // Side 16 gives 40 + 64 + 8*16 + 4*16 = 296.
        int imageSize = 40 + 16 * 4 + xorStride * side + andStride * side;
        // Icon directory: reserved 0, type 1 for an icon, one image.
        w.Write((short)0); w.Write((short)1); w.Write((short)1);
        // Directory entry: width and height as single bytes (the callers pass 16, 32 and 64), 16
        // palette colors and a reserved byte.
        w.Write((byte)side); w.Write((byte)side); w.Write((byte)16); w.Write((byte)0);
        // One plane, 4 bits per pixel, the image's byte count, and its offset 22, which is the
        // 6-byte header plus this 16-byte entry.
        w.Write((short)1); w.Write((short)4); w.Write(imageSize); w.Write(22);
        // Bitmap header: its own size 40 and the width, then twice the height because the color
        // rows and mask rows are stacked in one bitmap. Then one plane and 4 bits per pixel.
        w.Write(40); w.Write(side); w.Write(side * 2); w.Write((short)1); w.Write((short)4);
        w.Write(0); w.Write(0); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
        Color dark = ControlPaint.Dark(fill);
        Color[] palette = new Color[16];
        // Index 0 lies only under the mask, 1 is the border shade and 2 the fill. Entries 3 to 15
        // fill the palette out to the 16 entries the headers declare.
        palette[0] = Color.Black; palette[1] = dark; palette[2] = fill;
        for (int i = 3; i < 16; i++) palette[i] = Color.Black;
        foreach (Color c in palette) { w.Write(c.B); w.Write(c.G); w.Write(c.R); w.Write((byte)0); }
        // Color rows, one palette index per pixel. Bitmaps store rows bottom up, but the figure is
        // symmetric top to bottom, so starting at y = 0 draws the same picture.
        for (int y = 0; y < side; y++)
        {
            byte[] row = new byte[xorStride];
            for (int x = 0; x < side; x++)
            {
                int idx = 0;
                // The outer ring stays 0 and the next ring (x or y equal to 1 or side-2) takes the
                // border index 1. Everything inside takes the fill index 2, so for side 16 the
                // border lies on pixels 1 and 14, as in Square.
                if (x >= 1 && y >= 1 && x < side - 1 && y < side - 1)
                    idx = (x == 1 || y == 1 || x == side - 2 || y == side - 2) ? 1 : 2;
                // Two pixels per byte, with the even x in the high nibble. For example, x = 4 with
                // index 2 sets byte 2 to 0x20, then x = 5 with index 1 makes it 0x21.
                row[x / 2] |= (byte)((x % 2 == 0) ? idx << 4 : idx);
            }
            w.Write(row);
        }
        // Mask rows, one bit per pixel, most significant bit first. A set bit makes the pixel
        // transparent, so only the outer ring is set and its index 0 never shows.
        for (int y = 0; y < side; y++)
        {
            byte[] row = new byte[andStride];
            for (int x = 0; x < side; x++)
            {
                bool inside = x >= 1 && y >= 1 && x < side - 1 && y < side - 1;
                if (!inside) row[x / 8] |= (byte)(0x80 >> (x % 8));
            }
            w.Write(row);
        }
        w.Flush();
        // Rewound so that Icon starts reading at the ICO header.
        ms.Position = 0;
        return new Icon(ms);
    }

    /// <summary>
    /// Builds a list of side-by-side squares, one per key, where the key chooses the color and its
    /// position the fallback hue. The streamer's private fields are then filled from the list's own
    /// size and images.
    /// </summary>
    static ImageListStreamer ImageStream(int side, IList<string> keys)
    {
        ImageList il = new ImageList();
        il.ColorDepth = ColorDepth.Depth32Bit;
        // Set before any image is added, and equal to the size the squares are drawn at, so the
        // list keeps them at their drawn size.
        il.ImageSize = new Size(side, side);
        for (int i = 0; i < keys.Count; i++)
            il.Images.Add(Square(side, side, ColorOf(keys[i], i)));
        ImageListStreamer streamer = il.ImageStream;
        BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
        typeof(ImageListStreamer).GetField("image_size", flags).SetValue(streamer, il.ImageSize);
        Image[] images = new Image[il.Images.Count];
        for (int i = 0; i < images.Length; i++) images[i] = il.Images[i];
        typeof(ImageListStreamer).GetField("images", flags).SetValue(streamer, images);
        return streamer;
    }

    /// <summary>
    /// Keys "0" to count-1 contain no color or log word, so each color comes from its position,
    /// cycling every eight.
    /// </summary>
    static string[] Numbered(int count)
    {
        string[] keys = new string[count];
        for (int i = 0; i < count; i++) keys[i] = i.ToString();
        return keys;
    }

    static void Main(string[] args)
    {
        // Every output path is relative to the repository root, taken from the first argument or
        // else the current folder.
        string root = args.Length > 0 ? args[0] : ".";
        string designer = Path.Combine(root, "Mitanor.MelnoRen.RPDScenarioDesigner/src");
        string core = Path.Combine(root, "Mitanor.MelnoRen/src/ToolBox");
        // This one icon object becomes the window icon of every form below and the tray icon.
        Icon appIcon = IconSquare(32, Color.SteelBlue);

        // Each writer writes its .resx when the using block disposes it. Names follow the forms
        // designer's scheme: <control>.ImageStream for an image list, <control>.Image or .Icon for
        // a control property, and $this.Icon for the form's own icon.
        using (ResXResourceWriter w = new ResXResourceWriter(Path.Combine(designer, "frmDesigner.resx")))
        {
            // 49 numbered toolbar squares in the eight fallback hues.
            w.AddResource("ilToolbar.ImageStream", ImageStream(16, Numbered(49)));
            w.AddResource("$this.Icon", appIcon);
        }

        string[] fiveColors = { "Blue", "Green", "Purple", "Red", "Yellow" };
        using (ResXResourceWriter w = new ResXResourceWriter(Path.Combine(designer, "frmWelcomeScreen.resx")))
        {
            w.AddResource("ilCubes.ImageStream", ImageStream(16, fiveColors));
            w.AddResource("ilActions.ImageStream", ImageStream(16, new string[] { "Blue", "Green", "Orange", "Red", "Yellow", "Blank", "Tools" }));
            w.AddResource("ilStars.ImageStream", ImageStream(16, fiveColors));
            w.AddResource("ilPins.ImageStream", ImageStream(16, fiveColors));
            w.AddResource("$this.Icon", appIcon);
        }

        using (ResXResourceWriter w = new ResXResourceWriter(Path.Combine(designer, "frmPreferences.resx")))
        {
            // The .Image names get bitmaps, while the .Icon names further down get Icon objects
            // built by IconSquare.
            foreach (string key in new string[] { "uiTabCategories.Image", "uiTabDisplay.Image", "uiTabCommunication.Image", "uiTabAdvanced.Image", "mnuSortAlphabetically.Image" })
                w.AddResource(key, Square(16, 16, Color.SteelBlue));
            w.AddResource("pbWarning.Image", Square(32, 32, Color.Orange));
            foreach (string key in new string[] { "btnDown.Icon", "btnUp.Icon", "btnRemove.Icon", "btnAdd.Icon", "mnuAddToCategory.Icon", "mnuRemoveFromCategory.Icon", "mnuMoveUp.Icon", "mnuMoveDown.Icon" })
                w.AddResource(key, IconSquare(16, Color.SteelBlue));
        }

        using (ResXResourceWriter w = new ResXResourceWriter(Path.Combine(designer, "frmOpenScenario.resx")))
        {
            // None of these eleven names holds a color word, so hues follow position: "Close" at 9
            // and "PaseoOld" at 10 wrap to the second and third hues.
            w.AddResource("ilScenario.ImageStream", ImageStream(16, new string[] { "New", "Paseo", "Copy In", "Copy", "Delete", "Rename", "Open", "Boolean", "Export To", "Close", "PaseoOld" }));
            w.AddResource("$this.Icon", appIcon);
        }

        using (ResXResourceWriter w = new ResXResourceWriter(Path.Combine(designer, "frmParameters.resx")))
        {
            w.AddResource("uiTabPageGeneral.Image", Square(16, 16, Color.SteelBlue));
            w.AddResource("pbWarning.Image", Square(32, 32, Color.Orange));
        }

        using (ResXResourceWriter w = new ResXResourceWriter(Path.Combine(designer, "frmCategoryEditor.resx")))
        {
            w.AddResource("$this.Icon", appIcon);
        }

        using (ResXResourceWriter w = new ResXResourceWriter(Path.Combine(designer, "frmScenarioProperties.resx")))
        {
            foreach (string key in new string[] { "uiTabPageGeneral.Image", "uiTabPageExecution.Image", "uiTabPageAdvanced.Image", "uiTabPageDebug.Image", "optTechnologyJava.Image", "optTechnologyDotNet.Image" })
                w.AddResource(key, Square(16, 16, Color.SteelBlue));
            w.AddResource("$this.Icon", appIcon);
        }

        // The catalog editor (007): its toolbar image list and window icon.
        using (ResXResourceWriter w = new ResXResourceWriter(Path.Combine(root, "NormeTix/src/frmCatalogEditor.resx")))
        {
            w.AddResource("ilToolbar.ImageStream", ImageStream(16, new string[] { "Close", "Delete", "New", "Open", "Save" }));
            w.AddResource("$this.Icon", appIcon);
        }

        // The process controller (063): start / stop / pause images (green, red, yellow) of its buttons,
        // tree and status, its menu images, the selector's arrows, the window and tray icons.
        string[] statusFamilies = { "Green", "Red", "Yellow", "Green", "Red", "Yellow", "Green", "Red", "Yellow" };
        // Nine entries in three green, red, yellow groups, written once at 16 and once at 64
        // pixels.
        using (ResXResourceWriter w = new ResXResourceWriter(Path.Combine(root, "ZalreVan/src/ZalreVan.resx")))
        {
            w.AddResource("ilControlsButtons.ImageStream", ImageStream(16, new string[] { "Green", "Red", "Yellow", "Blue", "Purple", "Orange" }));
            w.AddResource("ilMenus.ImageStream", ImageStream(16, Numbered(5)));
            w.AddResource("ilSmallServicesIcons.ImageStream", ImageStream(16, statusFamilies));
            w.AddResource("ilServicesIcons.ImageStream", ImageStream(64, statusFamilies));
            w.AddResource("trayIcon.Icon", appIcon);
            w.AddResource("$this.Icon", appIcon);
        }
        using (ResXResourceWriter w = new ResXResourceWriter(Path.Combine(root, "ZalreVan/src/SysarelProcessSelect.resx")))
        {
            // Four images, the first two both blue.
            w.AddResource("ilGUI.ImageStream", ImageStream(16, new string[] { "Blue", "Blue", "Green", "Red" }));
            w.AddResource("$this.Icon", appIcon);
        }

        // Mitanor.MelnoRen.Toolbox.Icons.ImagesGallery: the images the start path asks for by name.
        using (ResXResourceWriter w = new ResXResourceWriter(Path.Combine(core, "ImagesGallery.resx")))
        {
            // A plain 474 by 294 bitmap for the splash; the next entry reuses the application
            // icon.
            w.AddResource("Splash.Default", Square(474, 294, Color.SteelBlue));
            w.AddResource("Mitanor", appIcon);
            // All get index 0: Error, Information, Warning and Debug give red, royal blue, orange
            // and gray. The two PaseoObjects keys hold no such word and both take the first hue.
            foreach (string key in new string[] { "Debug.Error", "Debug.Information", "Debug.Warning", "Debug.Debug", "PaseoObjects.Table", "PaseoObjects.SystemTable" })
                w.AddResource(key, Square(16, 16, ColorOf(key, 0)));
            // Only "Success" (green) and "Error" (red) match words; the rest take the hue of their
            // position. "None" at 0 and "LinearMonoOutput" at 8 therefore share the first hue.
            string[] linkModels = { "None", "Success", "Finish", "Error", "TextLink", "TrafficLink", "Unknown", "Custom", "LinearMonoOutput" };
            for (int i = 0; i < linkModels.Length; i++)
                w.AddResource("LinkModelType." + linkModels[i], Square(32, 32, ColorOf(linkModels[i], i)));
            string[] noteTypes = { "Information", "Warning", "Error", "Tip" };
            for (int i = 0; i < noteTypes.Length; i++)
                w.AddResource("NoteType." + noteTypes[i], Square(32, 32, ColorOf(noteTypes[i], i + 3)));
            w.AddResource("LoopNode.Default", Square(32, 32, Color.Teal));
        }

        // Mitanor.MelnoRen.Toolbox.Icons.CategoriesImages: icons "16x16.001", "32x32.001", "64x64.001",
        // ... (the sizes of ImageSize the callers ask for) as many as the default categories' icon
        // indexes reach.
        using (ResXResourceWriter w = new ResXResourceWriter(Path.Combine(core, "CategoriesImages.resx")))
        {
            // Three sizes times 72 numbers make 216 icons. {1:000} pads the number to three
            // digits, so side 32 and i = 7 give "32x32.007". With no word in the key, the color
            // cycles through the hues by i.
            foreach (int side in new int[] { 16, 32, 64 })
                for (int i = 1; i <= 72; i++)
                    w.AddResource(string.Format("{0}x{0}.{1:000}", side, i), IconSquare(side, ColorOf(string.Empty, i)));
        }
    }
}
