/*
 * Drives the scenario designer's forms in process and checks six things: a sheet survives a save
 * and reload, a file that is not a scenario is refused, the properties dialog keeps the units
 * picked, the right sheet stays active after one closes, closing the designer frees an open
 * report's listener port, and copying an imported scenario writes a new file. User actions are
 * replayed by calling the forms' non-public handlers, fields and methods through reflection (Call,
 * Field, Mouse, SetProgram), so renaming one of those members fails a test at run time, not at
 * build time. OpenDesigner must run before any designer test, because it runs the loading dialog
 * and fills the program's static fields before the designer is built. Every file a test writes
 * goes under the temp folder and is removed in a finally block.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.ButtonBar;
using Janus.Windows.UI.CommandBars;
using Mitanor.Controls.CommonForms;
using Mitanor.Controls.EditBox.Timeout;
using Mitanor.Controls.AddFlow;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.SettingsObjects;
using Mitanor.MelnoRen.RPDScenarioDesigner.Forms;
using Mitanor.MelnoRen.ToolBox;
using Xunit;
using File = System.IO.File;

namespace Mitanor.Tests.Designer
{
    public class ScenarioSheetTests
    {
        // A sheet's scenario built as the designer builds it (two tasks from the palette, a link
        // drawn with the mouse in the "on success" model, a property the task's form would write),
        // saved, read back and shown again: the flow, the condition the link sets and the task's
        // property are all back.
        [Fact]
        public void SavedSheetReopensWithItsFlowAndTaskProperties()
        {
            // GetTempFileName creates an empty file at a unique path. The sheet is bound to that
            // path, so SaveScenarioSheet writes there and the reload reads it back.
            string file = Path.GetTempFileName();
            try
            {
                frmScenarioDesignView sheet = new frmScenarioDesignView(new PaseoCommand());
                // Passing a fresh PaseoCommand gives an empty sheet bound to the temp file,
                // without reading the empty file.
                sheet.LoadScenario(file, new PaseoCommand());
                PaseoAddFlow flow = sheet.CurrentAddFlow;
                // The palette button both tasks come from. Its Key must parse as a Guid, because
                // the last check compares the task's ComponentID with new Guid(ping.Key).
                ButtonBarItem ping = new ButtonBarItem("Ping");
                ping.Key = Guid.NewGuid().ToString();
                // Both nodes come from the same button. The checks below expect them back as
                // "Ping" and "Ping1", in creation order.
                TreatmentNode first = flow.CreateTreatmentNode(ping);
                TreatmentNode second = flow.CreateTreatmentNode(ping);
                // The current link model is set before the drag because the link drawn takes it
                // on. The reopened link's Tag must be LinkModelType.Success.
                flow.CurrentDefLink = flow.DefaultLinks.GetDefLink(LinkModelType.Success);
                // Centre to centre, so the press lands on the first node and the release lands on
                // the second.
                Drag(flow, Center(first), Center(second));
                // The value is kept as formula text with its quotes, and it must come back with
                // them.
                first.Treatment.Properties.Add(new Property("Hostname", "\"localhost\"", PaseoCustomType.Text, false));
                Assert.True(sheet.IsModified);
                Assert.True(sheet.SaveScenarioSheet());

                frmScenarioDesignView reopened = new frmScenarioDesignView(new PaseoCommand());
                // This time the sheet is loaded with the command parsed from the file, not with a
                // new one.
                reopened.LoadScenario(file, frmScenarioBaseView.ReadScenarioFile(file));

                // Loading what was saved must not mark the sheet as changed, unlike the edits
                // above.
                Assert.False(reopened.IsModified);
                Assert.Equal(2, reopened.MasterView.Nodes.Count);
                TreatmentNode pingNode = (TreatmentNode)reopened.MasterView.Nodes[0];
                TreatmentNode ping1Node = (TreatmentNode)reopened.MasterView.Nodes[1];
                Assert.Equal("Ping", pingNode.Text);
                Assert.Equal("Ping1", ping1Node.Text);
                // The node's position and size are saved too: the second node's rectangle must be
                // unchanged.
                Assert.Equal(second.Rect, ping1Node.Rect);
                Lassalle.Flow.Link link = Assert.Single(reopened.MasterView.Links);
                Assert.Same(pingNode, link.Org);
                Assert.Same(ping1Node, link.Dst);
                Assert.Equal(LinkModelType.Success, link.Tag);
                // Drawing the link also writes the target task's condition: the success formula
                // built from the source task's InstanceID.
                Assert.Equal(FormulaManipulation.ComputeFormula(FormulaManipulation.FORMULA_SUCCESS_PATTERN, pingNode.Treatment.InstanceID),
                    ping1Node.Treatment.Condition.Formula);
                Assert.Equal("\"localhost\"", pingNode.Treatment.Properties["Hostname"].Value);
                Assert.Equal(new Guid(ping.Key), pingNode.Treatment.ComponentID);
            }
            finally
            {
                File.Delete(file);
            }
        }

        // A file that holds no scenario is refused with the designer's message naming it.
        [Fact]
        public void FileWithoutScenarioGivesTheDesignersMessage()
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, "not a scenario");
                // Plain text is not a scenario, so ReadScenarioFile throws InvalidDataException
                // instead of returning a command.
                InvalidDataException error = Assert.Throws<InvalidDataException>(() => frmScenarioBaseView.ReadScenarioFile(file));
                // The message is read from the resource manager by key, so the test follows
                // whatever the resource text says.
                string text = new PaseoRessourcesManager().GetRessource("ScenarioDesigner.Messages.DeserializeError");
                Assert.Equal(string.Format(text, file), error.Message);
                // The Equal above would also pass for a resource text with no {0} placeholder.
                // This check makes sure the message really names the file.
                Assert.Contains(file, error.Message);
            }
            finally
            {
                File.Delete(file);
            }
        }

        // The execution tab's units as the user picks them (a 2-hour lifetime, an auto-refresh
        // every 5 seconds), accepted, saved and read back.
        [Fact]
        public void PropertiesKeepThePickedUnits()
        {
            string file = Path.GetTempFileName();
            try
            {
                frmScenarioDesignView sheet = new frmScenarioDesignView(new PaseoCommand());
                sheet.LoadScenario(file, new PaseoCommand());
                // Show creates the dialog's controls before they are searched for. Dispose at the
                // end of the using block comes after Accept.
                using (frmScenarioProperties properties = new frmScenarioProperties(sheet))
                {
                    properties.Show();
                    // Find with searchAllChildren true looks inside nested containers as well.
                    // Indexing [0] throws if the control name is not found.
                    PaseoTimeoutBox lifeTime = (PaseoTimeoutBox)properties.Controls.Find("ptbHeaderTimeout", true)[0];
                    PaseoTimeoutBox refresh = (PaseoTimeoutBox)properties.Controls.Find("ptbAutoRefreshDelay", true)[0];
                    lifeTime.Value = 2;
                    // Unit is set as the enum's name. After the save it must come back as the enum
                    // value TimeUnit.Hours.
                    lifeTime.Unit = TimeUnit.Hours.ToString();
                    refresh.Value = 5;
                    refresh.Unit = TimeUnit.Seconds.ToString();
                    // Accept is what copies the dialog's values to the sheet; the save follows
                    // only after that.
                    properties.Accept();
                }
                Assert.True(sheet.SaveScenarioSheet());

                // The units are read straight from the file, not from the sheet that is still
                // open.
                Scenario saved = frmScenarioBaseView.ReadScenarioFile(file).Scenario;
                Assert.Equal(2, saved.LifeTime.DelayValue);
                Assert.Equal(TimeUnit.Hours, saved.LifeTime.DelayUnit);
                Assert.Equal(5, saved.AutoRefresh.DelayValue);
                Assert.Equal(TimeUnit.Seconds, saved.AutoRefresh.DelayUnit);
            }
            finally
            {
                File.Delete(file);
            }
        }

        // Three sheets open, File > Close on the last: the commands (and palette clicks) act on
        // the sheet the window shows.
        [Fact]
        public void ClosingASheetLeavesTheShownOneActive()
        {
            using (frmDesigner designer = OpenDesigner())
            {
                UICommandManager commands = designer.uiCommandMgr;
                // Loops until three sheets are open, whatever number the designer opened on its
                // own. The command is sent through its private click handler, with the command
                // manager as sender.
                while (designer.MdiChildren.Length < 3)
                    Call(designer, "uiCommandMgr_CommandClick", commands, new CommandEventArgs(commands.Commands["mnuNew"]));
                Form first = designer.MdiChildren[0];
                Call(designer, "uiCommandMgr_CommandClick", commands, new CommandEventArgs(commands.Commands["mnuClose"]));
                // Lets the messages queued by the close run before the active child is checked.
                Application.DoEvents();

                Assert.Equal(2, designer.MdiChildren.Length);
                Assert.NotSame(first, designer.ActiveMdiChild);
                // The designer's private activeScenarioSheet must be the same form the MDI window
                // reports as active.
                Assert.Same(designer.ActiveMdiChild, Field(designer, "activeScenarioSheet"));
            }
        }

        // Three sheets open, the last closed with the tab strip's "x": a palette click puts its
        // task on the sheet the window shows.
        [Fact]
        public void PaletteClickAfterTabCloseGoesToTheShownSheet()
        {
            using (frmDesigner designer = OpenDesigner())
            {
                UICommandManager commands = designer.uiCommandMgr;
                while (designer.MdiChildren.Length < 3)
                    Call(designer, "uiCommandMgr_CommandClick", commands, new CommandEventArgs(commands.Commands["mnuNew"]));
                // Processes the pending activation so ActiveMdiChild is the last sheet opened
                // before it is recorded.
                Application.DoEvents();
                Form closed = designer.ActiveMdiChild;
                // The tab strip is a private field of the panel manager. Single fails unless
                // exactly one item reads "x".
                ToolStrip tabs = (ToolStrip)Field(designer.uiPanelMgr, "mdiTabStrip");
                tabs.Items.Cast<ToolStripItem>().Single(item => item.Text == "x").PerformClick();
                Application.DoEvents();
                ButtonBar palette = (ButtonBar)Field(designer, "wrappersButtonBar");
                // Walks down the palette's vertical middle line, one pixel at a time, to the first
                // point over an enabled item. First throws if there is none.
                Point at = Enumerable.Range(0, palette.Height).Select(y => new Point(palette.Width / 2, y))
                    .First(p => palette.GetItemFromPoint(p.X, p.Y) != null && palette.GetItemFromPoint(p.X, p.Y).Enabled);
                // Replays a single left click at that point through the designer's private handler
                // for the palette.
                Call(designer, "btbWrappers_MouseClick", palette, new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));

                frmScenarioDesignView shown = (frmScenarioDesignView)designer.ActiveMdiChild;
                Assert.NotSame(closed, shown);
                // Exactly one node: the new sheet was empty, and the task went to no other sheet.
                Assert.Single(shown.MasterView.Nodes);
            }
        }

        // A run's report left open when the designer closes (File > Exit): its listener stops, so
        // its port can be bound again. The engine here only takes the command.
        [Fact]
        public void ClosingTheDesignerStopsTheListenerOfAnOpenReport()
        {
            // Port 0 lets the system pick a free port. The listener only needs to accept
            // connections; nothing is ever read from them.
            TcpListener engine = new TcpListener(IPAddress.Loopback, 0);
            engine.Start();
            try
            {
                PaseoCommand command = new PaseoCommand();
                // The engine address uses the port the system chose for the listener.
                command.Header.ExecutionEngine = new ExecutionEngine("127.0.0.1", (ushort)((IPEndPoint)engine.LocalEndpoint).Port);
                using (frmDesigner designer = OpenDesigner())
                {
                    // Opens the report sheet through the designer's private method, with a null
                    // sender, and gets back the form it created.
                    frmScenarioExecutionView report = (frmScenarioExecutionView)Call(designer, "LoadScenarioExecutionSheet", null, command);
                    // No execution error means the command was sent and the report's listener is
                    // running.
                    Assert.Null(report.ExecutionError);
                    designer.Close();
                }
                // Start throws SocketException if the report's listener still holds the port,
                // which fails the test.
                TcpListener again = new TcpListener(IPAddress.Loopback, command.Header.ScenarioEmitter.Port);
                again.Start();
                again.Stop();
            }
            finally
            {
                engine.Stop();
            }
        }

        // File > Open: a scenario imported, then copied at once. The copy is a new file and the
        // imported one keeps its name.
        [Fact]
        public void CopyOfAnImportedScenarioIsANewFile()
        {
            // A unique folder, so the copy is the only other file that can appear in it.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string file = Path.Combine(folder, "Ping.xml");
            // The scenario list file is shared by the whole user setup. Its bytes are kept so the
            // finally block can restore it, or delete it if it did not exist before.
            string list = ScenarioInfoFile.GetScenarioInfoFilePath();
            byte[] listBefore = File.Exists(list) ? File.ReadAllBytes(list) : null;
            Directory.CreateDirectory(folder);
            try
            {
                PaseoCommand command = new PaseoCommand();
                command.Scenario.Name = "Ping";
                // Writes the scenario the dialog will import, named "Ping", to Ping.xml.
                SerializationTools.SerializePaseoCommand(command, file);
                ProfileManager profiles = new ProfileManager(true);
                // The dialog runs with the administrator's preferences in the program's static
                // field, the same way OpenDesigner sets up a logged-in user.
                SetProgram("DesignerPreferences", profiles.AdministratorProfile.GetPreferences());
                using (frmOpenScenario dialog = new frmOpenScenario(new ScenarioInfoFile(), profiles.AdministratorProfile, profiles))
                {
                    dialog.Show();
                    // The lookup names the string[] parameter list, so only the import method with
                    // that signature matches.
                    MethodInfo import = typeof(frmOpenScenario).GetMethod("ImportScenarioFiles", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string[]) }, null);
                    // Any message box the import shows is closed by the timer so the call can
                    // return.
                    ClosingMessageBoxes(() => import.Invoke(dialog, new object[] { new[] { file } }));
                    Call(dialog, "CopyScenario");
                }

                // The imported file still holds the scenario name "Ping".
                Assert.Equal("Ping", SerializationTools.DeserializePaseoCommand(file).Scenario.Name);
                // Two files: Ping.xml and the copy.
                Assert.Equal(2, Directory.GetFiles(folder).Length);
            }
            finally
            {
                Directory.Delete(folder, true);
                if (listBefore != null)
                    File.WriteAllBytes(list, listBefore);
                else
                    File.Delete(list);
            }
        }

        // Runs the action with every message box it opens answered at once.
        private static void ClosingMessageBoxes(Action action)
        {
            // This Timer is the Windows Forms one. Its Tick runs on the UI thread and fires while
            // a modal box pumps its own message loop, so it can close a box that action() is
            // blocked on. Disposing it when action returns stops the ticks.
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    // Boxes are matched by runtime type name. ToArray takes a snapshot because
                    // closing a form changes Application.OpenForms during the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                        box.Close();
                };
                timer.Start();
                action();
            }
        }

        // The designer as the user meets it after the login, without the welcome screen.
        private static frmDesigner OpenDesigner()
        {
            using (frmLoading loading = new frmLoading())
            {
                // The login must end with OK; its components manager and profile are then copied
                // into the program's static fields.
                Assert.Equal(DialogResult.OK, loading.ShowDialog());
                SetProgram("ComponentsManager", loading.ComponentsManager);
                SetProgram("ConnectedProfile", loading.ConnectedProfile);
                SetProgram("DesignerPreferences", loading.ConnectedProfile.GetPreferences());
            }
            frmDesigner designer = new frmDesigner();
            // The private showWelcomeScreen field is cleared before Show, so no welcome screen
            // opens on load.
            designer.GetType().GetField("showWelcomeScreen", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(designer, false);
            designer.Show();
            // Runs the load and show handlers before the designer is handed to the test.
            Application.DoEvents();
            return designer;
        }

        private static void SetProgram(string name, object value)
        {
            // The Program type is found by its full name in the designer's assembly. Passing a
            // null target only works because the named field is a public static one.
            typeof(frmDesigner).Assembly.GetType("Mitanor.MelnoRen.RPDScenarioDesigner.Program").GetField(name).SetValue(null, value);
        }

        private static object Field(object target, string name)
        {
            // Only finds non-public instance fields the runtime type itself declares or can see.
            // For a missing name GetField returns null, and GetValue then throws
            // NullReferenceException.
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        private static object Call(object target, string name, params object[] args)
        {
            // Returns what the method returns, null for void. Exceptions thrown inside arrive
            // wrapped in TargetInvocationException.
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        private static Point Center(Lassalle.Flow.Node node)
        {
            // Point.Round turns the centre of the node's rectangle into the whole-pixel point that
            // mouse events take.
            return Point.Round(new PointF(node.Rect.X + node.Rect.Width / 2, node.Rect.Y + node.Rect.Height / 2));
        }

        // The user's gesture: press on a node, move to another one, release.
        private static void Drag(Control flow, Point from, Point to)
        {
            // Press, move, release, in the order a real drag sends them. The release position
            // decides the link's target.
            Mouse(flow, "OnMouseDown", from);
            Mouse(flow, "OnMouseMove", to);
            Mouse(flow, "OnMouseUp", to);
        }

        private static void Mouse(Control control, string handler, Point at)
        {
            // The protected OnMouse handlers are looked up on Control. Invoke dispatches through
            // the virtual method, so the flow control's own override runs.
            MethodInfo method = typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            method.Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
        }
    }
}
