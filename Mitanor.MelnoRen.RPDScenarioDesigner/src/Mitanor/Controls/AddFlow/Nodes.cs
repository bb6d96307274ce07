using Lassalle.Flow;

using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Controls.AddFlow
{
    /// <summary>
    /// A node that stands for one item of the scenario: a task or a loop. The node's text is the
    /// item's name.
    /// </summary>
    public class UniqueNode : Node
    {
        private ScenarioItem item;

        public UniqueNode()
        {
        }

        public UniqueNode(float x, float y, float width, float height, ScenarioItem item)
            : base(x, y, width, height, item.Name)
        {
            this.item = item;
        }

        /// <summary>
        /// The scenario item the node stands for.
        /// </summary>
        public ScenarioItem Item
        {
            get { return item; }
        }
    }

    /// <summary>
    /// A task of the scenario: one wrapper component.
    /// </summary>
    public class TreatmentNode : UniqueNode
    {
        public TreatmentNode(float x, float y, float width, float height, Treatment treatment)
            : base(x, y, width, height, treatment)
        {
        }

        public Treatment Treatment
        {
            get { return (Treatment)Item; }
        }
    }

    /// <summary>
    /// A loop of the scenario, drawn as an ellipse; the items it repeats are on a flow of their
    /// own. The palette keeps one as the tag of its loop button.
    /// </summary>
    public class LoopNode : UniqueNode
    {
        public LoopNode()
        {
            Shape = ShapeStyle.Ellipse;
        }

        public LoopNode(float x, float y, float width, float height, Loop loop)
            : base(x, y, width, height, loop)
        {
            Shape = ShapeStyle.Ellipse;
        }

        public Loop Loop
        {
            get { return (Loop)Item; }
        }
    }

    /// <summary>
    /// A note attached to a task or a loop; its NoteType is the node's Tag.
    /// </summary>
    public class NoteNode : Node
    {
        private readonly Note note;

        public NoteNode(float x, float y, float width, float height, Note note)
            : base(x, y, width, height, note.Label)
        {
            this.note = note;
            Tag = note.Type;
        }

        /// <summary>
        /// The scenario's note the node shows.
        /// </summary>
        public Note Note
        {
            get { return note; }
        }
    }
}
