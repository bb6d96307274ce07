using System;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Sorts the rows of the scenario table SelectedTable on the column ColumnToSort, in the order
    /// SortOder (form frmTableOperationsSortRows). Whole rows move; numeric columns compare as
    /// numbers, the others as text.
    /// </summary>
    public class TableOperationsSortRowsTask : TableOperationsBaseTask
    {
        public const string WRAPPER_ID = "c0f1b7c5-bcfb-49ae-9122-4d76d5c092f2";

        private Table table;
        private TableOperationsSortRows settings;

        public override Guid GetComponentID()
        {
            return new Guid(WRAPPER_ID);
        }

        protected override void ReadProperties()
        {
            try
            {
                this.settings = new TableOperationsSortRows(this.Properties);
                this.table = this.scenario.Tables[this.settings.TableID];
                if (this.table == null || this.table.Columns[this.settings.ColumnID] == null)
                    this.AddError("The table or the column to sort on is not set");
            }
            catch (Exception ex)
            {
                this.AddError(ex.Message);
            }
        }

        protected override void Run()
        {
            this.table.SortByColumn(this.settings.ColumnID, this.settings.Order, SortMethod.SelectionSort);
        }
    }
}
