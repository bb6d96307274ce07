using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Janus.Windows.ButtonBar;

using Mitanor.Controls.AddFlow;
using Mitanor.Controls.CommonForms;
using Mitanor.Controls.Toolbox;
using Mitanor.MelnoRen.Events;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.SettingsObjects;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.MelnoRen.RPDScenarioDesigner.Forms
{
    public delegate void ExecutionMonitorOpenedEventHandler(object sender);

    public delegate void ScenarioSavedEventHandler(object sender, string scenarioFilePath);

    public delegate void ScenarioValidationResultsEventHandler(object sender, DebugResults results);

    /// <summary>
    /// A scenario open for design in the designer: its flow, whether it changed since it was
    /// saved, and saving it.
    /// The flows are the sheet's drawing of the scenario: after each change the scenario is made
    /// from them again (its items and their order, the loops' items, the conditions the links
    /// set, the places of the items, the graphical links and the notes), so undoing a change in a
    /// flow undoes it in the scenario too.
    /// </summary>
    public class frmScenarioDesignView : frmScenarioBaseView
    {
        private const string MODIFIED_SYMBOL = "*";

        private readonly PaseoAddFlow masterView;
        private PaseoAddFlow currentAddFlow;
        /// <summary>
        /// Shown above a loop's flow: goes back to the flow that holds the loop.
        /// </summary>
        private readonly Button btnParentFlow;
        private bool isModified;
        /// <summary>
        /// The user's preferences last applied, which loop flows made afterwards take too.
        /// </summary>
        private Preferences preferences;

        /// <summary>Raised when the scenario changes.</summary>
        public event EventHandler HasChanged;
        // The design commands that raise the check and reset-link events below belong to the flow
        // editor; the Run command (RunScenario) raises OnExecutionMonitorOpened.
        /// <summary>Raised when the user asks to run the scenario.</summary>
        public event ExecutionMonitorOpenedEventHandler OnExecutionMonitorOpened;
        /// <summary>Raised after the scenario was written to its file.</summary>
        public event ScenarioSavedEventHandler OnScenarioSaved;
        /// <summary>Raised with the results of a check of the scenario.</summary>
        public event ScenarioValidationResultsEventHandler OnScenarioValidationResults;
        /// <summary>Raised when the sheet's link model goes back to the default one.</summary>
        public event EventHandler OnResetDefLink;

        public frmScenarioDesignView(PaseoCommand cmd)
        {
            this.scenarioCommand = cmd;
            this.masterView = NewFlow(cmd.Scenario.InstanceID);
            this.currentAddFlow = masterView;
            this.btnParentFlow = new Button();
            this.btnParentFlow.Dock = DockStyle.Top;
            this.btnParentFlow.TextAlign = ContentAlignment.MiddleLeft;
            this.btnParentFlow.Visible = false;
            this.btnParentFlow.Click += new EventHandler(btnParentFlow_Click);
            this.Controls.Add(masterView);
            this.Controls.Add(btnParentFlow);
            cmd.Scenario.OnScenarioNameUpdate += new Scenario.UpdateScenarioName(Scenario_OnScenarioNameUpdate);
            UpdateTitle();
        }

        /// <summary>
        /// The flow of the scenario itself (loops have flows of their own).
        /// </summary>
        public PaseoAddFlow MasterView
        {
            get { return masterView; }
        }

        /// <summary>
        /// The flow being edited: the master flow or a loop's flow.
        /// </summary>
        public PaseoAddFlow CurrentAddFlow
        {
            get { return currentAddFlow; }
        }

        public bool IsModified
        {
            get { return isModified; }
            set
            {
                isModified = value;
                UpdateTitle();
            }
        }

        /// <summary>
        /// Shows the scenario of the command read from the given file: its items where they were
        /// placed, the links between them and the notes.
        /// </summary>
        public override void LoadScenario(string cmdFilePath, PaseoCommand cmd)
        {
            scenarioCommand.Scenario.OnScenarioNameUpdate -= new Scenario.UpdateScenarioName(Scenario_OnScenarioNameUpdate);
            base.LoadScenario(cmdFilePath, cmd);
            cmd.Scenario.OnScenarioNameUpdate += new Scenario.UpdateScenarioName(Scenario_OnScenarioNameUpdate);

            masterView.ID = cmd.Scenario.InstanceID;
            masterView.Scenario = cmd.Scenario;
            masterView.Links.Clear();
            masterView.Nodes.Clear();
            masterView.LoopAddFlows.Clear();
            ShowFlow(masterView);

            Dictionary<Guid, UniqueNode> nodes = new Dictionary<Guid, UniqueNode>();
            LoadItems(masterView, cmd.Scenario, nodes);

            if (cmd.DesignerProperties.Links.Count > 0)
            {
                foreach (GFXLink gfxLink in cmd.DesignerProperties.Links)
                {
                    UniqueNode org, dst;
                    if (nodes.TryGetValue(gfxLink.Origin, out org) && nodes.TryGetValue(gfxLink.Destination, out dst) && org.Flow == dst.Flow)
                    {
                        ((PaseoAddFlow)org.Flow).CreateLink(org, dst, gfxLink.Model, gfxLink.Description);
                    }
                }
            }
            else
            {
                // A scenario written without its drawing: the links are read back from the
                // conditions they set.
                foreach (UniqueNode dst in nodes.Values)
                {
                    foreach (LinkDescriptor descriptor in FormulaComputor.ReverseAnalysis(dst.Item.Condition.Formula).Values)
                    {
                        UniqueNode org;
                        if (nodes.TryGetValue(descriptor.Origin, out org) && org.Flow == dst.Flow)
                        {
                            ((PaseoAddFlow)org.Flow).CreateLink(org, dst, descriptor.Model, null);
                        }
                    }
                }
            }

            foreach (Note note in cmd.Scenario.Notes)
            {
                UniqueNode owner;
                if (nodes.TryGetValue(note.LinkedNodeID, out owner))
                {
                    ((PaseoAddFlow)owner.Flow).CreateNoteNode(owner, note);
                }
            }

            masterView.ResetUndo();
            foreach (PaseoAddFlow loopFlow in masterView.LoopAddFlows.Values)
            {
                loopFlow.ResetUndo();
            }
            IsModified = false;
            RaiseHasChanged();
        }

        /// <summary>
        /// Writes the scenario to its file, asking for one when it has none. False when the user
        /// cancelled or the file could not be written.
        /// </summary>
        public bool SaveScenarioSheet()
        {
            if (scenarioFilePath == null)
            {
                return SaveScenarioSheetAs();
            }
            UpdateScenario();
            try
            {
                SerializationTools.SerializePaseoCommand(scenarioCommand, scenarioFilePath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            IsModified = false;
            if (OnScenarioSaved != null)
            {
                OnScenarioSaved(this, scenarioFilePath);
            }
            return true;
        }

        /// <summary>
        /// Asks for a file and writes the scenario to it.
        /// </summary>
        public bool SaveScenarioSheetAs()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = resMgr.GetRessource("ScenarioDesigner.Filter.Scenario");
                dialog.FileName = scenarioCommand.Scenario.Name;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                scenarioFilePath = dialog.FileName;
            }
            return SaveScenarioSheet();
        }

        /// <summary>
        /// Shows the flows with the user's colours, grid and font.
        /// </summary>
        public void ApplyPreferences(Preferences prefs)
        {
            this.preferences = prefs;
            this.Font = prefs.GetFont();
            ApplyPreferences(masterView, prefs.AddFlowBackColor, prefs);
            foreach (PaseoAddFlow loopFlow in masterView.LoopAddFlows.Values)
            {
                ApplyPreferences(loopFlow, prefs.LoopFlowBackColor, prefs);
            }
        }

        /// <summary>
        /// Leaves the scenario open for reading only (a profile without the right to write).
        /// </summary>
        public void DisableModification()
        {
            masterView.Enabled = false;
            foreach (PaseoAddFlow loopFlow in masterView.LoopAddFlows.Values)
            {
                loopFlow.Enabled = false;
            }
        }

        /// <summary>
        /// Closes the sheet; a user's close of a modified scenario first asks whether to save it,
        /// and cancelling keeps the sheet open.
        /// </summary>
        public void Close(CloseReason reason)
        {
            if (reason == CloseReason.UserClosing && isModified)
            {
                frmCloseScenario question = new frmCloseScenario(new Scenario[] { scenarioCommand.Scenario });
                switch (question.ShowDialog(this))
                {
                    case DialogResult.Yes:
                        if (!SaveScenarioSheet())
                        {
                            return;
                        }
                        break;
                    case DialogResult.No:
                        break;
                    default:
                        return;
                }
            }
            Close();
        }

        /// <summary>
        /// Undoes the last change of the flow being edited.
        /// </summary>
        public void Undo()
        {
            if (currentAddFlow.CanUndo)
            {
                currentAddFlow.Undo();
                SetModified();
            }
        }

        /// <summary>
        /// Does again the last change undone in the flow being edited.
        /// </summary>
        public void Redo()
        {
            if (currentAddFlow.CanRedo)
            {
                currentAddFlow.Redo();
                SetModified();
            }
        }

        public void SelectAll()
        {
            currentAddFlow.SelectAll();
        }

        /// <summary>
        /// Removes the selected items of the flow being edited, with the notes they had.
        /// </summary>
        public void DeleteSelection()
        {
            if (currentAddFlow.SelectedItems.Count == 0)
            {
                return;
            }
            foreach (Lassalle.Flow.Item item in new List<Lassalle.Flow.Item>(currentAddFlow.SelectedItems))
            {
                if (item is UniqueNode)
                {
                    foreach (Lassalle.Flow.Link link in ((UniqueNode)item).Links)
                    {
                        if (link.Dst is NoteNode)
                        {
                            link.Dst.Selected = true;
                        }
                    }
                }
            }
            currentAddFlow.DeleteSel();
            SetModified();
        }

        /// <summary>
        /// Opens the design form of a task's component, showing the task's properties; OK keeps
        /// what the form wrote into the scenario.
        /// </summary>
        private void EditTreatment(TreatmentNode node)
        {
            UpdateScenario();
            Scenario scenario = scenarioCommand.Scenario;
            Treatment treatment = node.Treatment;

            IDesignComponent component = (IDesignComponent)Program.ComponentsManager.GetInstance(scenario.InstanceID, treatment.ComponentID, treatment.InstanceID);
            if (component == null)
            {
                MessageBox.Show(string.Format(resMgr.GetRessource("ScenarioDesigner.Error.CannotLoadWrapper"), treatment.Name), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            component.SetCatalog(Program.ComponentsManager.CatalogManager[treatment.ComponentID]);
            component.SetProperties(treatment.InstanceID, scenario);
            component.ShowComponent(false);
            if (((Form)component).DialogResult == DialogResult.OK)
            {
                SetModified();
            }
        }

        /// <summary>
        /// Gives the scenario the items, order, conditions, places, links and notes of the flows.
        /// </summary>
        private void UpdateScenario()
        {
            ArrayList gfxLinks = new ArrayList();
            NoteCollection notes = new NoteCollection();
            Scenario scenario = scenarioCommand.Scenario;
            scenario.Children = CollectItems(masterView, gfxLinks, notes);
            scenario.UpdateObservers();
            scenarioCommand.DesignerProperties.Links = gfxLinks;
            scenario.Notes = notes;
        }

        /// <summary>
        /// The items of a flow, each after the items it is linked from (in the order of the nodes
        /// where links do not decide). Gathers the flow's links and notes on the way, gives each
        /// item the condition of the links it ends (unless the condition was edited by hand), and
        /// does the same for the flows of its loops.
        /// </summary>
        private ArrayList CollectItems(PaseoAddFlow flow, ArrayList gfxLinks, NoteCollection notes)
        {
            List<UniqueNode> pending = new List<UniqueNode>();
            Dictionary<UniqueNode, Hashtable> incoming = new Dictionary<UniqueNode, Hashtable>();
            foreach (Lassalle.Flow.Node node in flow.Nodes)
            {
                UniqueNode itemNode = node as UniqueNode;
                if (itemNode != null)
                {
                    pending.Add(itemNode);
                    incoming.Add(itemNode, new Hashtable());
                }
                else
                {
                    NoteNode noteNode = (NoteNode)node;
                    foreach (Lassalle.Flow.Link link in noteNode.Links)
                    {
                        noteNode.Note.LinkedNodeID = ((UniqueNode)link.Org).Item.InstanceID;
                    }
                    noteNode.Note.Label = noteNode.Text;
                    noteNode.Note.GFX.Location = new GFXLocation(noteNode.Location);
                    noteNode.Note.GFX.Size = new GFXSize(noteNode.Size);
                    notes.Add(noteNode.Note);
                }
            }

            foreach (Lassalle.Flow.Link link in flow.Links)
            {
                if (link.Tag is LinkModelType)
                {
                    UniqueNode org = (UniqueNode)link.Org;
                    UniqueNode dst = (UniqueNode)link.Dst;
                    LinkModelType model = (LinkModelType)link.Tag;
                    GFXLink gfxLink = new GFXLink(model, org.Item.InstanceID, dst.Item.InstanceID, flow.ID);
                    gfxLink.Description = link.Text;
                    gfxLinks.Add(gfxLink);
                    incoming[dst][org.Item.InstanceID.ToString()] = new LinkDescriptor(model, org.Item.InstanceID);
                }
            }

            ArrayList items = new ArrayList();
            while (pending.Count > 0)
            {
                UniqueNode next = pending[0];
                foreach (UniqueNode candidate in pending)
                {
                    if (!HasPendingOrigin(candidate, pending))
                    {
                        next = candidate;
                        break;
                    }
                }
                pending.Remove(next);

                ScenarioItem item = next.Item;
                next.Text = item.Name;
                item.GFX.Location = new GFXLocation(next.Location);
                item.GFX.Size = new GFXSize(next.Size);
                if (!item.Condition.Edited)
                {
                    item.Condition.Formula = FormulaManipulation.ComputeFormula(item.InstanceID, incoming[next]);
                }
                LoopNode loopNode = next as LoopNode;
                if (loopNode != null)
                {
                    loopNode.Loop.Children = CollectItems(GetLoopFlow(loopNode.Loop), gfxLinks, notes);
                }
                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// True when a link from a node still to be placed ends at this node.
        /// </summary>
        private static bool HasPendingOrigin(UniqueNode node, List<UniqueNode> pending)
        {
            foreach (Lassalle.Flow.Link link in node.Links)
            {
                if (link.Dst == node && link.Tag is LinkModelType && pending.Contains((UniqueNode)link.Org))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Shows the items of a scenario or a loop on a flow, and the items of its loops on flows
        /// of their own.
        /// </summary>
        private void LoadItems(PaseoAddFlow flow, TreatmentCollection parent, Dictionary<Guid, UniqueNode> nodes)
        {
            foreach (ScenarioItem item in parent.Children)
            {
                nodes[item.InstanceID] = flow.CreateNode(item);
                Loop loop = item as Loop;
                if (loop != null)
                {
                    LoadItems(GetLoopFlow(loop), loop, nodes);
                }
            }
        }

        /// <summary>
        /// The flow of a loop's items, made the first time it is asked for.
        /// </summary>
        private PaseoAddFlow GetLoopFlow(Loop loop)
        {
            PaseoAddFlow loopFlow = (PaseoAddFlow)masterView.LoopAddFlows[loop];
            if (loopFlow == null)
            {
                loopFlow = NewFlow(loop.InstanceID);
                loopFlow.Scenario = scenarioCommand.Scenario;
                loopFlow.CurrentDefLink = masterView.CurrentDefLink;
                if (preferences != null)
                {
                    ApplyPreferences(loopFlow, preferences.LoopFlowBackColor, preferences);
                }
                loopFlow.Enabled = masterView.Enabled;
                loopFlow.Visible = false;
                masterView.LoopAddFlows[loop] = loopFlow;
                this.Controls.Add(loopFlow);
                loopFlow.BringToFront();
            }
            return loopFlow;
        }

        /// <summary>
        /// The flow that holds the node of a loop, or null.
        /// </summary>
        private PaseoAddFlow GetParentFlow(PaseoAddFlow loopFlow)
        {
            foreach (PaseoAddFlow flow in AllFlows())
            {
                foreach (Lassalle.Flow.Node node in flow.Nodes)
                {
                    if (node is LoopNode && ((LoopNode)node).Loop.InstanceID == loopFlow.ID)
                    {
                        return flow;
                    }
                }
            }
            return null;
        }

        private List<PaseoAddFlow> AllFlows()
        {
            List<PaseoAddFlow> flows = new List<PaseoAddFlow>();
            flows.Add(masterView);
            foreach (PaseoAddFlow loopFlow in masterView.LoopAddFlows.Values)
            {
                flows.Add(loopFlow);
            }
            return flows;
        }

        private PaseoAddFlow NewFlow(Guid id)
        {
            PaseoAddFlow flow = new PaseoAddFlow();
            flow.ID = id;
            flow.Scenario = scenarioCommand.Scenario;
            flow.Dock = DockStyle.Fill;
            flow.AllowDrop = true;
            flow.HasChanged += new EventHandler(Flow_Changed);
            flow.AfterMove += new EventHandler(Flow_Changed);
            flow.AfterAddLink += delegate { SetModified(); };
            flow.DoubleClick += new EventHandler(Flow_DoubleClick);
            flow.KeyDown += new KeyEventHandler(Flow_KeyDown);
            flow.DragEnter += new DragEventHandler(Flow_DragOver);
            flow.DragOver += new DragEventHandler(Flow_DragOver);
            flow.DragDrop += new DragEventHandler(Flow_DragDrop);
            return flow;
        }

        /// <summary>
        /// Shows one flow of the sheet (the master flow or a loop's), which new items go to.
        /// </summary>
        private void ShowFlow(PaseoAddFlow flow)
        {
            foreach (PaseoAddFlow other in AllFlows())
            {
                other.Visible = other == flow;
            }
            currentAddFlow = flow;
            PaseoAddFlow parentFlow = flow == masterView ? null : GetParentFlow(flow);
            btnParentFlow.Visible = parentFlow != null;
            if (parentFlow != null)
            {
                btnParentFlow.Tag = parentFlow;
                btnParentFlow.Text = string.Format("<< {0}", parentFlow == masterView ? scenarioCommand.Scenario.Name : GetLoop(parentFlow).Name);
            }
            flow.Focus();
        }

        /// <summary>
        /// The loop whose items a flow shows.
        /// </summary>
        private Loop GetLoop(PaseoAddFlow loopFlow)
        {
            foreach (DictionaryEntry entry in masterView.LoopAddFlows)
            {
                if (entry.Value == loopFlow)
                {
                    return (Loop)entry.Key;
                }
            }
            return null;
        }

        private static void ApplyPreferences(PaseoAddFlow flow, Color backColor, Preferences prefs)
        {
            flow.BackColor = backColor;
            flow.Grid.Draw = prefs.AddFlowShowGrid;
            flow.Grid.Style = (Lassalle.Flow.GridStyle)(int)prefs.AddFlowGridStyle;
        }

        private void btnParentFlow_Click(object sender, EventArgs e)
        {
            ShowFlow((PaseoAddFlow)btnParentFlow.Tag);
        }

        private void Flow_Changed(object sender, EventArgs e)
        {
            SetModified();
        }

        /// <summary>
        /// A double click on a task opens its design form; on a loop, shows the loop's items.
        /// </summary>
        private void Flow_DoubleClick(object sender, EventArgs e)
        {
            PaseoAddFlow flow = (PaseoAddFlow)sender;
            if (flow.PointedItem is TreatmentNode)
            {
                EditTreatment((TreatmentNode)flow.PointedItem);
            }
            else if (flow.PointedItem is LoopNode)
            {
                UpdateScenario();
                ShowFlow(GetLoopFlow(((LoopNode)flow.PointedItem).Loop));
            }
        }

        private void Flow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteSelection();
            }
            else if (e.KeyCode == Keys.F5)
            {
                RunScenario();
            }
        }

        /// <summary>
        /// The Run command (F5 on a flow): saves the scenario, then asks for its execution monitor.
        /// </summary>
        public void RunScenario()
        {
            if (IsModified && !SaveScenarioSheet())
            {
                return;
            }
            if (OnExecutionMonitorOpened != null)
            {
                OnExecutionMonitorOpened(this);
            }
        }

        /// <summary>
        /// An item dragged from the palette (component, loop or note) can be dropped on the flow.
        /// </summary>
        private void Flow_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(typeof(ButtonBarItem)) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        /// Adds the dropped component or loop where it is dropped; a note goes to the task or loop
        /// it is dropped on.
        /// </summary>
        private void Flow_DragDrop(object sender, DragEventArgs e)
        {
            PaseoAddFlow flow = (PaseoAddFlow)sender;
            ButtonBarItem item = (ButtonBarItem)e.Data.GetData(typeof(ButtonBarItem));
            if (item == null)
            {
                return;
            }
            Point client = flow.PointToClient(new Point(e.X, e.Y));
            PointF location = new PointF(client.X + flow.ScrollPosition.X, client.Y + flow.ScrollPosition.Y);

            if (item.TagString == PaseoDragItemType.Wrapper.ToString())
            {
                flow.CreateTreatmentNode(item, location);
            }
            else if (item.TagString == PaseoDragItemType.LoopNode.ToString())
            {
                flow.CreateLoopNode(item.Text, location);
            }
            else if (item.TagString == PaseoDragItemType.NoteNode.ToString())
            {
                for (int i = flow.Nodes.Count - 1; i >= 0; i--)
                {
                    UniqueNode owner = flow.Nodes[i] as UniqueNode;
                    if (owner != null && owner.Rect.Contains(location))
                    {
                        flow.CreateNoteNode(owner, (NoteType)item.Tag);
                        break;
                    }
                }
            }
        }

        private void Scenario_OnScenarioNameUpdate(object sender, UpdateScenarioEventArgs e)
        {
            SetModified();
        }

        private void SetModified()
        {
            UpdateScenario();
            IsModified = true;
            RaiseHasChanged();
        }

        private void RaiseHasChanged()
        {
            if (HasChanged != null)
            {
                HasChanged(this, EventArgs.Empty);
            }
        }

        private void UpdateTitle()
        {
            string name = scenarioCommand != null ? scenarioCommand.Scenario.Name : string.Empty;
            this.Text = isModified ? name + MODIFIED_SYMBOL : name;
        }
    }
}
