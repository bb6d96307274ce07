using System;
using System.Collections;
using System.Drawing;

using Janus.Windows.ButtonBar;

using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;

namespace Mitanor.Controls.AddFlow
{
    /// <summary>
    /// The flow of a scenario sheet: its tasks, loops and notes, and the link model that new links
    /// take. A sheet's master flow also keeps the flows of its loops.
    /// </summary>
    public class PaseoAddFlow : Lassalle.Flow.AddFlow
    {
        private const float NODE_WIDTH = 140;
        private const float NODE_HEIGHT = 40;
        private const float MARGIN = 20;

        private readonly Guid id = Guid.NewGuid();
        private PaseoDefLink currentDefLink;
        private readonly DefLinkManager defaultLinks = new DefLinkManager();
        private readonly Hashtable loopAddFlows = new Hashtable();
        private readonly PaseoRessourcesManager resMgr = new PaseoRessourcesManager();

        /// <summary>
        /// The flow starts with the product's link models, one per model type; the custom models
        /// are the user's.
        /// </summary>
        public PaseoAddFlow()
        {
            foreach (LinkModelType type in Enum.GetValues(typeof(LinkModelType)))
            {
                if (type != LinkModelType.Custom)
                {
                    PaseoDefLink defLink = new PaseoDefLink();
                    defLink.Type = type;
                    defaultLinks.DefLinks.Add(defLink);
                }
            }
        }

        public Guid ID
        {
            get { return id; }
        }

        /// <summary>
        /// The link model that links drawn on this flow take.
        /// </summary>
        public PaseoDefLink CurrentDefLink
        {
            get { return currentDefLink; }
            set { currentDefLink = value; }
        }

        public DefLinkManager DefaultLinks
        {
            get { return defaultLinks; }
        }

        /// <summary>
        /// The flows of the loops, by loop.
        /// </summary>
        public IDictionary LoopAddFlows
        {
            get { return loopAddFlows; }
        }

        /// <summary>
        /// Adds a task for the palette's component (its ID is the item's key) below the other
        /// nodes.
        /// </summary>
        public TreatmentNode CreateTreatmentNode(ButtonBarItem item)
        {
            PointF location = NextLocation();
            TreatmentNode node = new TreatmentNode(location.X, location.Y, NODE_WIDTH, NODE_HEIGHT, item.Text);
            node.Tag = item.Key;
            Nodes.Add(node);
            return node;
        }

        public LoopNode CreateLoopNode(string text)
        {
            PointF location = NextLocation();
            LoopNode node = new LoopNode(location.X, location.Y, NODE_WIDTH, NODE_HEIGHT, text);
            Nodes.Add(node);
            return node;
        }

        /// <summary>
        /// Adds a note of the given type at the right of a task or loop, linked to it.
        /// </summary>
        public NoteNode CreateNoteNode(UniqueNode owner, NoteType type)
        {
            NoteNode note = new NoteNode(owner.Rect.Right + MARGIN, owner.Rect.Top, NODE_WIDTH, NODE_HEIGHT,
                resMgr.GetRessource(string.Format("ScenarioDesigner.NoteType.{0}", type)));
            note.Tag = type;
            Nodes.Add(note);
            Lassalle.Flow.Link link = new Lassalle.Flow.Link();
            link.Org = owner;
            link.Dst = note;
            Links.Add(link);
            return note;
        }

        private PointF NextLocation()
        {
            float bottom = 0;
            foreach (Lassalle.Flow.Node node in Nodes)
            {
                bottom = Math.Max(bottom, node.Rect.Bottom);
            }
            return new PointF(MARGIN, bottom + MARGIN);
        }
    }
}
