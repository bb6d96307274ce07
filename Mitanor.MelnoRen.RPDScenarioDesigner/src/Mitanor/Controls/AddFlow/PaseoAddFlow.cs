using System;
using System.Collections;
using System.Drawing;

using Janus.Windows.ButtonBar;

using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Controls.AddFlow
{
    /// <summary>
    /// The flow of a scenario sheet: its tasks, loops and notes, and the link model that new links
    /// take. A sheet's master flow also keeps the flows of its loops. Each link keeps its model
    /// (LinkModelType) in its Tag; the link that attaches a note has none.
    /// </summary>
    public class PaseoAddFlow : Lassalle.Flow.AddFlow
    {
        private const float NODE_WIDTH = 140;
        private const float NODE_HEIGHT = 40;
        private const float MARGIN = 20;

        private Guid id = Guid.NewGuid();
        private Scenario scenario;
        private PaseoDefLink currentDefLink;
        private readonly DefLinkManager defaultLinks = new DefLinkManager();
        private readonly Hashtable loopAddFlows = new Hashtable();
        private readonly PaseoRessourcesManager resMgr = new PaseoRessourcesManager();

        /// <summary>
        /// Raised when a task, loop or note was added by code (the palette), as the flow's own
        /// AfterAddLink and AfterMove are for the mouse.
        /// </summary>
        public event EventHandler HasChanged;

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

        /// <summary>
        /// The ID of the item the flow shows: the scenario for the master flow, the loop for a
        /// loop's flow. The graphical links of the scenario name their flow by it.
        /// </summary>
        public Guid ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// The scenario the flow's items belong to; new items are named within it.
        /// </summary>
        public Scenario Scenario
        {
            get { return scenario; }
            set { scenario = value; }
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
            return CreateTreatmentNode(item, NextLocation());
        }

        /// <summary>
        /// Adds a task for the palette's component at the given place. The task is named after
        /// the component, with an index when the scenario already has that name.
        /// </summary>
        public TreatmentNode CreateTreatmentNode(ButtonBarItem item, PointF location)
        {
            Treatment treatment = new Treatment(GetNewItemName(item.Text));
            treatment.ComponentID = new Guid(item.Key);
            PublicProperties.CreateTreatmentProperties(treatment.Properties);
            treatment.GFX.Location = new GFXLocation(location);
            treatment.GFX.Size = new GFXSize(new SizeF(NODE_WIDTH, NODE_HEIGHT));
            TreatmentNode node = (TreatmentNode)CreateNode(treatment);
            RaiseHasChanged();
            return node;
        }

        public LoopNode CreateLoopNode(string text)
        {
            return CreateLoopNode(text, NextLocation());
        }

        /// <summary>
        /// Adds a loop at the given place; it starts empty and runs once.
        /// </summary>
        public LoopNode CreateLoopNode(string text, PointF location)
        {
            Loop loop = new Loop();
            loop.Name = GetNewItemName(text);
            loop.Status = PaseoStatus.Standby;
            loop.RepeatCondition.Formula = "true == false";
            PublicProperties.CreateLoopProperties(loop.Properties);
            loop.GFX.Location = new GFXLocation(location);
            loop.GFX.Size = new GFXSize(new SizeF(NODE_WIDTH, NODE_HEIGHT));
            LoopNode node = (LoopNode)CreateNode(loop);
            RaiseHasChanged();
            return node;
        }

        /// <summary>
        /// Adds a note of the given type at the right of a task or loop, linked to it.
        /// </summary>
        public NoteNode CreateNoteNode(UniqueNode owner, NoteType type)
        {
            Note note = new Note(resMgr.GetRessource(string.Format("ScenarioDesigner.NoteType.{0}", type)), type, owner.Item.InstanceID);
            note.GFX.Location = new GFXLocation(owner.Rect.Right + MARGIN, owner.Rect.Top);
            note.GFX.Size = new GFXSize(new SizeF(NODE_WIDTH, NODE_HEIGHT));
            NoteNode node = CreateNoteNode(owner, note);
            RaiseHasChanged();
            return node;
        }

        /// <summary>
        /// Shows a note of the scenario next to the node it is attached to.
        /// </summary>
        public NoteNode CreateNoteNode(UniqueNode owner, Note note)
        {
            NoteNode node = new NoteNode(note.GFX.Location.X, note.GFX.Location.Y, note.GFX.Size.Width, note.GFX.Size.Height, note);
            node.FillColor = Color.LightYellow;
            Nodes.Add(node);
            Lassalle.Flow.Link link = new Lassalle.Flow.Link();
            link.Org = owner;
            link.Dst = node;
            link.DrawColor = Color.DarkGray;
            Links.Add(link);
            return node;
        }

        /// <summary>
        /// Shows an item of the scenario (a task or a loop) where its GFX places it; an item
        /// without a size (made elsewhere) goes below the other nodes.
        /// </summary>
        public UniqueNode CreateNode(ScenarioItem item)
        {
            RectangleF rect = new RectangleF(item.GFX.Location.X, item.GFX.Location.Y, item.GFX.Size.Width, item.GFX.Size.Height);
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                rect = new RectangleF(NextLocation(), new SizeF(NODE_WIDTH, NODE_HEIGHT));
            }

            UniqueNode node;
            if (item is Loop)
            {
                node = new LoopNode(rect.X, rect.Y, rect.Width, rect.Height, (Loop)item);
                node.FillColor = Color.LightCyan;
            }
            else
            {
                node = new TreatmentNode(rect.X, rect.Y, rect.Width, rect.Height, (Treatment)item);
                node.FillColor = Color.AliceBlue;
            }
            Nodes.Add(node);
            return node;
        }

        /// <summary>
        /// Joins two items with a link of the given model.
        /// </summary>
        public Lassalle.Flow.Link CreateLink(UniqueNode org, UniqueNode dst, LinkModelType model, string text)
        {
            Lassalle.Flow.Link link = NewLink(model);
            link.Org = org;
            link.Dst = dst;
            if (!string.IsNullOrEmpty(text))
            {
                link.Text = text;
            }
            Links.Add(link);
            return link;
        }

        /// <summary>
        /// A link drawn with the mouse joins two items (notes keep the link they came with) that
        /// are not joined that way yet, with the current link model.
        /// </summary>
        protected override Lassalle.Flow.Link CreateLink(Lassalle.Flow.Node org, Lassalle.Flow.Node dst)
        {
            if (!(org is UniqueNode) || !(dst is UniqueNode))
            {
                return null;
            }
            foreach (Lassalle.Flow.Link existing in org.Links)
            {
                if (existing.Org == org && existing.Dst == dst)
                {
                    return null;
                }
            }
            return NewLink(currentDefLink != null ? currentDefLink.Type : LinkModelType.LinearMonoOutput);
        }

        /// <summary>
        /// A link of the given model: the models that set a condition (success, completion,
        /// error) show their name and colour.
        /// </summary>
        private Lassalle.Flow.Link NewLink(LinkModelType model)
        {
            Lassalle.Flow.Link link = new Lassalle.Flow.Link();
            link.Tag = model;
            switch (model)
            {
                case LinkModelType.Success:
                    link.DrawColor = Color.Green;
                    break;
                case LinkModelType.Finish:
                    link.DrawColor = Color.RoyalBlue;
                    break;
                case LinkModelType.Error:
                    link.DrawColor = Color.Red;
                    break;
                case LinkModelType.None:
                case LinkModelType.Unknown:
                    link.DrawColor = Color.Gray;
                    break;
                default:
                    link.DrawColor = Color.Black;
                    break;
            }
            if (model == LinkModelType.Success || model == LinkModelType.Finish || model == LinkModelType.Error)
            {
                link.Text = resMgr.GetRessource(string.Format("ScenarioDesigner.LinkModelType.{0}", model));
            }
            return link;
        }

        /// <summary>
        /// The name itself, or the name followed by the first free index ("Ping", "Ping1", ...)
        /// among the items of the scenario.
        /// </summary>
        private string GetNewItemName(string name)
        {
            DuplicateFileNamesManager names = new DuplicateFileNamesManager(DuplicateMode.Index);
            foreach (ScenarioItem item in scenario.CollectScenarioItems())
            {
                names.DeclareFileName(item.Name);
            }
            return names.GetNewFileName(name);
        }

        private void RaiseHasChanged()
        {
            if (HasChanged != null)
            {
                HasChanged(this, EventArgs.Empty);
            }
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
