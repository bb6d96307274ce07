/*
 * Checks that the process controller and its service selector write what the user changes into the
 * parameter file. The constructor copies the real parameter file to a unique temp path and points
 * the machine registry value PaseoParamsFilePath at the copy; Dispose points it back and deletes
 * the copy. Because xUnit creates a new instance for each test, every test starts from an
 * untouched copy. The forms' private controls are reached with Field<T>, and SavedValue reloads
 * the copy from disk on every call, so it sees only what was really written.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Mitanor.MelnoRen.RegistryOps;
using Xunit;
using ZalreVan;

namespace Mitanor.Tests.ProcessController
{
    /// <summary>
    /// The process controller and its selector work on a copy of the parameter file, named in the
    /// registry for the time of a test.
    /// </summary>
    public class ProcessControllerTests : IDisposable
    {
        private const string CONFIGURATION = @"SOFTWARE\PASEO\Configuration";
        /// <summary>
        /// Read before the constructor changes the registry, so it holds the real path that Dispose
        /// writes back.
        /// </summary>
        private readonly string original = RegistryManager.GetParameterFilePath();
        private readonly string copy = Path.Combine(Path.GetTempPath(), "process-controller-" + Guid.NewGuid() + ".xml");

        public ProcessControllerTests()
        {
            File.Copy(original, copy);
            // CreateSubKey opens the key for writing, creating it if needed.
            Registry.LocalMachine.CreateSubKey(CONFIGURATION).SetValue("PaseoParamsFilePath", copy);
        }

        public void Dispose()
        {
            Registry.LocalMachine.CreateSubKey(CONFIGURATION).SetValue("PaseoParamsFilePath", original);
            File.Delete(copy);
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private string SavedValue(string xpath)
        {
            XmlDocument saved = new XmlDocument();
            saved.Load(copy);
            XmlNode node = saved.SelectSingleNode(xpath);
            // Returns null when the node is missing, which is how a removed service shows up.
            return node == null ? null : node.Value;
        }

        // Services tree > the engine's service > Parameters tab: a port typed there and saved is in the file.
        [Fact]
        public void ParameterSavedOnTheParametersTabIsInTheParameterFile()
        {
            using (global::ZalreVan.ZalreVan controller = new global::ZalreVan.ZalreVan())
            {
                controller.Show();
                TreeView services = Field<TreeView>(controller, "tvServices");
                // The engine's node is found by its Tag among the children of the first root node.
                services.SelectedNode = services.Nodes[0].Nodes.Cast<TreeNode>().Single(n => (string)n.Tag == "PaseoExecutionEngine");
                TabControl details = Field<TabControl>(controller, "tcInfo");
                details.SelectedTab = Field<TabPage>(controller, "tpParameters");

                Control groupBox = Field<Control>(controller, "grpParams");
                // The box for a parameter is looked up by the name "dynListenPort" inside the
                // parameters group.
                groupBox.Controls["dynListenPort"].Text = "8877";
                ((Button)groupBox.Controls["btnSaveParameters"]).PerformClick();

                // The value is read from the saved copy, not from the form.
                Assert.Equal("8877", SavedValue("PaseoCommonParams/Group[@id='PaseoExecutionEngine']/Parameter[@key='ListenPort']/@value"));
            }
        }

        // Services > Configure: a service taken out of the selection is out of the file once the dialog is accepted.
        [Fact]
        public void AcceptInTheSelectorSavesTheSelectedServices()
        {
            const string engine = "PaseoCommonParams/SelectedServices/Service[@name='PaseoExecutionEngine']/@display";
            using (SysarelProcessSelect selector = new SysarelProcessSelect())
            {
                selector.Show();
                ListView selected = Field<ListView>(selector, "lvSelectedServices");
                selected.Items.Cast<ListViewItem>().Single(i => (string)i.Tag == "PaseoExecutionEngine").Selected = true;
                // The remove handler is called directly, with the selector as sender.
                typeof(SysarelProcessSelect).GetMethod("BtnRemove_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(selector, new object[] { selector, EventArgs.Empty });
                // The service is still in the file after the removal: nothing is written until
                // Accept.
                Assert.Equal("Paseo Execution Engine", SavedValue(engine));

                selector.Accept();

                Assert.Equal(DialogResult.OK, selector.DialogResult);
                Assert.Null(SavedValue(engine));
            }
        }

        // Services > Configure with a service installed in the current control set only: the
        // selector opens and lists it.
        [Fact]
        public void SelectorListsAServiceOfTheCurrentControlSet()
        {
            const string service = @"SYSTEM\CurrentControlSet\Services\MitanorSpooler";
            // Writes the service entry under the current control set only.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(service))
            {
                key.SetValue("ServiceName", "MitanorSpooler");
                key.SetValue("DisplayName", "Mitanor Spooler");
                key.SetValue("ImagePath", "/usr/sbin/cupsd");
            }
            try
            {
                // The selector is not shown, so its list of services must already be filled once
                // it is constructed.
                using (SysarelProcessSelect selector = new SysarelProcessSelect())
                {
                    ListView available = Field<ListView>(selector, "lvServices");
                    Assert.Contains(available.Items.Cast<ListViewItem>(), i => (string)i.Tag == "MitanorSpooler");
                }
            }
            finally
            {
                // Deletes the service key even when the assertion fails.
                Registry.LocalMachine.DeleteSubKeyTree(service);
            }
        }
    }
}
