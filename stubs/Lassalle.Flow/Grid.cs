// Stand-in for Lassalle.Flow (the commercial AddFlow diagram control): the grid settings.
using System.Drawing;

namespace Lassalle.Flow
{
    /// <summary>How the grid is drawn. Same names and order as Mitanor's AddFlowGridStyle.</summary>
    public enum GridStyle
    {
        Pixels,
        Lines,
        DottedLines
    }

    /// <summary>Node outline.</summary>
    public enum ShapeStyle
    {
        Rectangle,
        Ellipse
    }

    /// <summary>Background grid of an AddFlow.</summary>
    public class Grid
    {
        private readonly AddFlow flow;
        private bool draw;
        private GridStyle style = GridStyle.Pixels;
        private Size size = new Size(16, 16);

        internal Grid(AddFlow flow)
        {
            this.flow = flow;
        }

        public bool Draw
        {
            get { return draw; }
            set { draw = value; flow.Invalidate(); }
        }

        public GridStyle Style
        {
            get { return style; }
            set { style = value; flow.Invalidate(); }
        }

        public Size Size
        {
            get { return size; }
            set { size = value; flow.Invalidate(); }
        }
    }
}
