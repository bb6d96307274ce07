using Lassalle.Flow;

namespace Mitanor.Controls.AddFlow
{
    /// <summary>
    /// A node that stands for one item of the scenario: a task or a loop.
    /// </summary>
    public class UniqueNode : Node
    {
        public UniqueNode()
        {
        }

        public UniqueNode(float x, float y, float width, float height, string text)
            : base(x, y, width, height, text)
        {
        }
    }

    /// <summary>
    /// A task of the scenario: one wrapper component, whose ID is the node's Tag.
    /// </summary>
    public class TreatmentNode : UniqueNode
    {
        public TreatmentNode(float x, float y, float width, float height, string text)
            : base(x, y, width, height, text)
        {
        }
    }

    /// <summary>
    /// A loop of the scenario, drawn as an ellipse. The palette keeps one as the tag of its loop
    /// button.
    /// </summary>
    public class LoopNode : UniqueNode
    {
        public LoopNode()
        {
            Shape = ShapeStyle.Ellipse;
        }

        public LoopNode(float x, float y, float width, float height, string text)
            : base(x, y, width, height, text)
        {
            Shape = ShapeStyle.Ellipse;
        }
    }

    /// <summary>
    /// A note attached to a task or a loop; its NoteType is the node's Tag.
    /// </summary>
    public class NoteNode : Node
    {
        public NoteNode(float x, float y, float width, float height, string text)
            : base(x, y, width, height, text)
        {
        }
    }
}
