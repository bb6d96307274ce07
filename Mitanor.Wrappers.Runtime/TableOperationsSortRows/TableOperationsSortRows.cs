using System;
using System.Windows.Forms;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// The settings of a sort-rows step, read from the step's properties (SelectedTable,
    /// ColumnToSort, SortOder) as frmTableOperationsSortRows stores them. Without properties (a new
    /// step) the table and column are empty and the order is ascending.
    /// </summary>
    public class TableOperationsSortRows
    {
        public readonly Guid TableID;
        public readonly Guid ColumnID;
        public readonly SortOrder Order = SortOrder.Ascending;

        /// <summary>
        /// A table or column ID or an order that cannot be read throws FormatException.
        /// </summary>
        public TableOperationsSortRows(PropertyCollection properties)
        {
            if (properties == null)
                return;
            this.TableID = ReadGuid(properties, "SelectedTable");
            this.ColumnID = ReadGuid(properties, "ColumnToSort");
            Property order = properties["SortOder"];
            if (order != null && order.Value.Trim().Length > 0)
            {
                if (!Enum.IsDefined(typeof(SortOrder), order.Value.Trim()))
                    throw new FormatException(string.Format("SortOder: '{0}' is not Ascending or Descending", order.Value));
                this.Order = (SortOrder)Enum.Parse(typeof(SortOrder), order.Value.Trim());
            }
        }

        private static Guid ReadGuid(PropertyCollection properties, string name)
        {
            Property property = properties[name];
            if (property == null || property.Value.Trim().Length == 0)
                return Guid.Empty;
            return new Guid(property.Value.Trim());
        }
    }
}
