using System;
using System.Collections;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Writes one output row through a step's output mapping table (the table of OutputTableId:
    /// TargetTableID, TargetColumnID, MappingType, Expression). Each target table named by the
    /// mapping gets one new row. A HandledData mapping takes the value the task gives for the key
    /// held in Expression (the output mapper may hold its display name instead); Formula and
    /// Ignore mappings are resolved as the scenario does.
    /// </summary>
    public static class OutputRows
    {
        private static string HandledDataKey(string expression)
        {
            foreach (HandledData data in HandledDataBuilder.GetInstance().FullHandledDataList.Values)
            {
                if (data.DisplayName == expression)
                    return data.Key;
            }
            return expression;
        }

        public static void Add(Scenario scenario, Table mappingTable, IDictionary values)
        {
            Hashtable newRows = new Hashtable();
            foreach (Row mapping in mappingTable.Rows)
            {
                Guid tableID = new Guid(mapping.GetCellValue(PublicTableStructure.KEY_TARGET_TABLE_ID));
                Table target = scenario.Tables[tableID];
                if (target == null)
                    continue;
                Row row = (Row)newRows[tableID];
                if (row == null)
                {
                    row = target.AddNewRow();
                    newRows[tableID] = row;
                }
                MappingType type = (MappingType)Enum.Parse(typeof(MappingType), mapping.GetCellValue(PublicTableStructure.KEY_MAPPING_TYPE));
                if (type == MappingType.HandledData)
                {
                    object value = values[HandledDataKey(mapping.GetCellValue(PublicTableStructure.KEY_EXPRESSION))];
                    row.SetCellValue(new Guid(mapping.GetCellValue(PublicTableStructure.KEY_TARGET_COLUMN_ID)),
                        value == null ? string.Empty : value.ToString());
                }
                else
                {
                    PublicTableStructure.ParseRowMappingType(scenario, mapping, row);
                }
            }
        }
    }
}
