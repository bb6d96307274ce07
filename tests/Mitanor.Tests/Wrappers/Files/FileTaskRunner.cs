using System;
using System.Collections.Generic;
using System.IO;
using File = System.IO.File;
using System.Threading;
using Mitanor.MelnoRen.Events;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Xunit;

namespace Mitanor.Tests.Wrappers.Files
{
    /// <summary>
    /// A scenario holding one step with the properties a design form would create, a scratch
    /// folder, and a synchronous run of a runtime task on that step.
    /// </summary>
    internal sealed class FileTaskRunner : IDisposable, ILogCollector
    {
        /// <summary>
        /// The error and warning messages the tasks logged.
        /// </summary>
        public readonly List<string> Messages = new List<string>();

        public readonly Scenario Scenario = new Scenario();
        public readonly Treatment Step;
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "mitanor-files-" + Guid.NewGuid().ToString("N"));

        public FileTaskRunner(string stepName)
        {
            Directory.CreateDirectory(Folder);
            Step = new Treatment(stepName);
            PublicProperties.CreateTreatmentProperties(Step.Properties);
            PublicProperties.CreateReturnProperties(Step.Properties);
            Scenario.Children.Add(Step);
        }

        public FileTaskRunner Set(string name, string value, bool isPublic = false)
        {
            PublicProperties.UpdateProperty(Step.Properties, name, value, PaseoCustomType.Text, isPublic);
            return this;
        }

        public string this[string name]
        {
            get { return Step.Properties[name].Value; }
        }

        public string PathOf(string name)
        {
            return Path.Combine(Folder, name);
        }

        public string Quoted(string name)
        {
            return "\"" + PathOf(name) + "\"";
        }

        /// <summary>
        /// Sets the task up on the step and, when it is Initialized, runs it to its end.
        /// </summary>
        public PaseoStatus Run(Task task)
        {
            ManualResetEvent finished = new ManualResetEvent(false);
            task.OnTaskFinished += delegate { finished.Set(); };
            task.RegisterLogCollector(this);
            task.SetProperties(Step.InstanceID, Scenario);
            if (task.GetState() != TaskState.Initialized)
                return PaseoStatus.Error;
            task.Execute();
            Assert.True(finished.WaitOne(20000), "the task did not finish");
            return task.GetStatus();
        }

        public void Completes(Task task)
        {
            PaseoStatus status = Run(task);
            Assert.True(status == PaseoStatus.Complete, status + ": " + string.Join(" | ", Messages.ToArray()));
        }

        /// <summary>
        /// An output mapping table (as the output mapper saves it) sending handled data keys to
        /// the columns of a new scenario table; returns that table.
        /// </summary>
        public Table MapOutputs(string mappingProperty, params string[] keys)
        {
            Table target = new Table("Out");
            Table mapping = PublicTableStructure.CreateMappingTable();
            foreach (string key in keys)
            {
                Column column = new Column(key, ColumnType.Text);
                target.Columns.Add(column);
                Row row = mapping.AddNewRow();
                row.SetCellValue(PublicTableStructure.KEY_TARGET_TABLE_ID, target.ID.ToString());
                row.SetCellValue(PublicTableStructure.KEY_TARGET_COLUMN_ID, column.ID.ToString());
                row.SetCellValue(PublicTableStructure.KEY_MAPPING_TYPE, MappingType.HandledData.ToString());
                row.SetCellValue(PublicTableStructure.KEY_EXPRESSION, key);
            }
            Scenario.Tables.Add(target);
            Scenario.Tables.Add(mapping);
            Set(mappingProperty, mapping.ID.ToString());
            return target;
        }

        public void WriteLog(ILogProvider provider, LogMessageEventArgs e)
        {
            if (e.Level == LogMessageLevel.Error || e.Level == LogMessageLevel.Warning)
                Messages.Add(e.PaseoMessage);
        }

        public void UpdatePropertiesSnaphot(LogMessageEventArgs e)
        {
        }

        public void Dispose()
        {
            if (Directory.Exists(Folder))
                Directory.Delete(Folder, true);
        }
    }
}
