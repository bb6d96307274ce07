// Stand-in for the Janus WinForms library (namespace Janus.Windows.UI): the shared enums and the
// format-style objects the suite sets. Written from the suite's calls, not from the vendor's code.
using System.Drawing;

namespace Janus.Windows.UI
{
    public enum VisualStyle { Default, Standard, Office2003, Office2007, Office2010, OfficeXP, VS2005, Windows2000 }

    /// <summary>True/False, or Default: take the value from the owner (manager, bar, panel settings).</summary>
    public enum InheritableBoolean { Default, True, False }

    public enum TriState { Empty, True, False }

    public enum BorderStyle { None, Flat }

    public enum BackgroundGradientMode { None, Horizontal, Vertical, Upward, ForwardDiagonal, BackwardDiagonal }

    /// <summary>The colours and font weight of one part of a control; the stand-in keeps the values.</summary>
    public class UIFormatStyle
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColorGradient { get; set; }
        public BackgroundGradientMode BackgroundGradientMode { get; set; }
        public TriState FontBold { get; set; }
        public float Blend { get; set; }
        public int Alpha { get; set; }
    }

    /// <summary>The format styles of a control's states (normal, hot, pressed, selected).</summary>
    public class UIStateStyles
    {
        private readonly UIFormatStyle formatStyle = new UIFormatStyle();
        private readonly UIFormatStyle hotFormatStyle = new UIFormatStyle();
        private readonly UIFormatStyle pressedFormatStyle = new UIFormatStyle();
        private readonly UIFormatStyle selectedFormatStyle = new UIFormatStyle();

        public UIFormatStyle FormatStyle { get { return formatStyle; } }
        public UIFormatStyle HotFormatStyle { get { return hotFormatStyle; } }
        public UIFormatStyle PressedFormatStyle { get { return pressedFormatStyle; } }
        public UIFormatStyle SelectedFormatStyle { get { return selectedFormatStyle; } }
    }

    internal static class Inherit
    {
        /// <summary>Resolves an InheritableBoolean against the value it inherits.</summary>
        public static bool Resolve(InheritableBoolean value, bool inherited)
        {
            if (value == InheritableBoolean.True) return true;
            if (value == InheritableBoolean.False) return false;
            return inherited;
        }
    }
}
