using System;
using System.Collections.Generic;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Removes rows of the scenario table SelectedTable (form frmTableOperationsRemoveRow): the
    /// indexes listed by SelectionValue, and with ConditionActivated only those for which Condition
    /// holds (CurrentIndex is the row being tested). Every row is tested before any is removed, so
    /// the indexes and the condition see the table as it was. ProcessedRowsNumber is the number of
    /// rows removed.
    /// </summary>
    public class TableOperationsRemoveRowTask : TableOperationsBaseTask
    {
        public const string WRAPPER_ID = "b190a9e2-9eee-440e-81db-09650c58c5b9";

        private Table table;
        private List<int> selectedRows;
        private string condition;

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadProperties()
        {
            try
            {
                this.table = this.ReadTable("SelectedTable");
                if (this.table == null)
                    this.AddError("The table is not set");
                this.selectedRows = this.ReadRange("SelectionValue");
                this.condition = this.ReadCondition("ConditionActivated", "Condition");
            }
            catch (Exception ex)
            {
                this.AddError(ex.Message);
            }
        }

        protected override void Run()
        {
            List<int> toRemove = new List<int>();
            int rows = this.table.Rows.Count;
            for (int index = 0; index < rows; index++)
            {
                if (!this.selectedRows.Contains(index))
                    continue;
                this.SetOutput("CurrentIndex", index.ToString());
                if (this.condition == null || this.ConditionHolds(this.condition))
                    toRemove.Add(index);
            }

            // From the last row up, so the indexes still to remove do not move.
            for (int i = toRemove.Count - 1; i >= 0; i--)
                this.table.RemoveRow(toRemove[i]);
            this.SetOutput("ProcessedRowsNumber", toRemove.Count.ToString());
        }
    }
}
