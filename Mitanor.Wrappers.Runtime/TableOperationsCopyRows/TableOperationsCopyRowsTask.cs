using System;
using System.Collections.Generic;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Copies rows of the scenario table SourceTableID to the end of the table the mapping table
    /// MappingTableId targets (form frmTableOperationsCopyRows). The rows copied are the indexes
    /// listed by Index, and with ConditionActivated only those for which Condition holds
    /// (CurrentSourceIndex is the row being tested). Each mapping row fills one target column: with
    /// a source column (handled data: the column's ID or its name), a formula, or nothing.
    /// CurrentTargetIndex is the last row added and ProcessedRowsNumber the number of rows copied.
    /// </summary>
    public class TableOperationsCopyRowsTask : TableOperationsBaseTask
    {
        public const string WRAPPER_ID = "ed5931f6-f7f6-47a3-ad5f-bdc1c0614b6b";

        private Table sourceTable;
        private Table mappingTable;
        private Table targetTable;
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
                this.sourceTable = this.ReadTable("SourceTableID");
                this.mappingTable = this.ReadTable("MappingTableId");
                this.targetTable = null;
                if (this.mappingTable != null && this.mappingTable.Rows.Count > 0)
                    this.targetTable = this.scenario.Tables[new Guid(this.mappingTable.Rows[0].GetCellValue(PublicTableStructure.KEY_TARGET_TABLE_ID))];
                if (this.sourceTable == null || this.targetTable == null)
                    this.AddError("The source table or the mapping to the target table is not set");
                this.selectedRows = this.ReadRange("Index");
                this.condition = this.ReadCondition("ConditionActivated", "Condition");
            }
            catch (Exception ex)
            {
                this.AddError(ex.Message);
            }
        }

        protected override void Run()
        {
            int copied = 0;
            // Taken before copying, so a table copied onto itself does not copy its new rows.
            int sourceRows = this.sourceTable.Rows.Count;
            for (int index = 0; index < sourceRows; index++)
            {
                if (!this.selectedRows.Contains(index))
                    continue;
                this.SetOutput("CurrentSourceIndex", index.ToString());
                if (this.condition != null && !this.ConditionHolds(this.condition))
                    continue;

                Row target = this.targetTable.AddNewRow();
                this.SetOutput("CurrentTargetIndex", target.Index.ToString());
                foreach (Row mapping in this.mappingTable.Rows)
                {
                    if (new Guid(mapping.GetCellValue(PublicTableStructure.KEY_TARGET_TABLE_ID)) != this.targetTable.ID)
                        continue;
                    Guid targetColumn = new Guid(mapping.GetCellValue(PublicTableStructure.KEY_TARGET_COLUMN_ID));
                    string expression = mapping.GetCellValue(PublicTableStructure.KEY_EXPRESSION);
                    if ((MappingType)Enum.Parse(typeof(MappingType), mapping.GetCellValue(PublicTableStructure.KEY_MAPPING_TYPE)) == MappingType.HandledData)
                    {
                        Guid columnID;
                        Column source = Guid.TryParse(expression, out columnID) ? this.sourceTable.Columns[columnID] : this.sourceTable.Columns[expression];
                        if (source == null)
                            throw new InvalidOperationException(string.Format("The column '{0}' is not in the table '{1}'", expression, this.sourceTable.Name));
                        target.SetCellValue(targetColumn, source.Cells[index].CellValue);
                    }
                    else if (!PublicTableStructure.ParseRowMappingType(this.scenario, mapping, target))
                    {
                        throw new FormatException(string.Format("Formula '{0}': {1}", expression, FormulaComputor.LastError.GetErrorMessage()));
                    }
                }
                copied++;
            }
            this.SetOutput("ProcessedRowsNumber", copied.ToString());
        }
    }
}
