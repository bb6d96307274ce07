/*
 * Holds tabular data column by column: each column owns a list of cells, and row i is the i-th
 * cell across all columns. Any operation that adds, removes or reorders rows must therefore touch
 * every column at the same index, or the lists fall out of step. Row objects are rebuilt from the
 * first column's cell count whenever Rows, GetFirstRow, GetLastRow or MoveRow runs. SaveStructure
 * and ApplyStructure carry the table and column Guids by name, so a rebuilt table can take back
 * its earlier identities.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.Events;
using Mitanor.MelnoRen.Exceptions;

namespace Mitanor.MelnoRen.PaseoObjects
{
	/// <summary>
	/// Summary description for Table.
	/// </summary>
	[Serializable]
	public class Table
	{
		#region Properties
		[XmlAttribute("name")]
		public string Name
		{
			set
			{
				this.name = value;
			}
			get
			{
				return this.name;
			}
		}

		[XmlAttribute("id")]
		public Guid ID
		{
			set
			{
				this.id = value;
			}
			get
			{
				return this.id;
			}
		}

		[XmlAttribute("systemTable")]
		public bool SystemTable
		{
			set
			{
				this.systemTable = value;
			}
			get
			{
				return this.systemTable;
			}
		}

		[XmlElement("Description")]
		public string Description
		{
			set
			{
				this.description = value;
			}
			get
			{
				return this.description;
			}
		}

		[XmlElement("ItemsLimit")]
		public int ItemsLimit
		{
			set{
				this.itemsLimit = value;
			}
			get{
				return this.itemsLimit;
			}
		}

		[XmlArray("Columns")]
		public ColumnCollection Columns
		{
			set
			{
				this.columns = value;
			}
			get
			{
				return this.columns;
			}
		}
		/// <summary>
		/// Return a RowCollection generated from the columns
		/// of the table
		/// </summary>
		[XmlIgnore]
		public RowCollection Rows
		{
			// Each read rebuilds the row list when there are columns, so each access yields new
			// Row objects that match the current cells.
			get
			{
				UpdateRows();
				return rows;
			}
		}
		#endregion
		#region Constructors
		/// <summary>
		/// Create a new empty Table
		/// </summary>
		public Table()
			:this(String.Empty)
		{
		}

		/// <summary>
		/// Create a new Table with an unique ID
		/// </summary>
		public Table(string name)
			:this(name, Guid.NewGuid(), false)
		{
		}

		/// <summary>
		/// Create a new Table with defined ID
		/// </summary>
		public Table(string name, Guid id, bool systemTable)
		{
			this.name = name;
			this.id = id;
			this.systemTable = systemTable;
			description = string.Empty;
			columns = new ColumnCollection();
			rows = new RowCollection();
		}
		#endregion
		#region Static Methods
		/// <summary>
		/// Restores identities saved by SaveStructure. The entry keyed by the table's name becomes
		/// the table ID, and any key matching a column name sets that column's ID. Keys matching
		/// nothing are ignored, and every value must be a Guid or the cast throws.
		/// </summary>
		public void ApplyStructure(Hashtable snapshot)
		{
			if(snapshot.ContainsKey(name))
				this.id = (Guid)snapshot[name];

			foreach(string key in snapshot.Keys)
			{
				Guid Value = (Guid)snapshot[key];
				if(this.columns.ContainsKey(key))
				{
					Column column = this.columns[key];
					column.ID = Value;
				}
			}
		}
		#endregion
		#region Methods
		public Row AddNewRow()
		{
			if(this.columns.Count > 0)
			{
				// This is read before appending, so it equals the old row count: with 3 rows, the
				// new row gets index 3.
				int index = this.columns[0].Cells.Count;
				foreach(Column column in this.columns)
				{
					// Each new cell starts with its column's default value and type.
					Cell cell = new Cell(column.DefaultValue);
					cell.Type = column.Type;
					column.Cells.Add(cell);
				}
				return new Row(index, this.columns);
			}
			else
			{
				PaseoException exception = new PaseoException();
				exception.LocalizedMessage = "Cannot add a row in a table that doesn't contains columns";
				exception.DetailedMessage = "Cannot add a row in a table that doesn't contains columns";
				throw exception;	
			}
		}

		public void ClearAllRows()
		{
			foreach(Column column in this.columns)
				column.Cells.Clear();
		}

		/// <summary>
		/// Inserts a clone of row fromIndex at toIndex, shifting rows at or after toIndex down one
		/// place. toIndex may equal the row count, which appends the clone. When toIndex is not
		/// after fromIndex, the original ends up at fromIndex + 1, which MoveRow relies on. An
		/// index past these upper bounds returns null instead of throwing.
		/// </summary>
		public Row CopyRowTo(int fromIndex, int toIndex)
		{
			if(this.columns.Count > 0)
			{
				// The bound is the live cell count of column 0.
				int rowCount = this.columns[0].Cells.Count;
				if(fromIndex < rowCount && toIndex <= rowCount)
				{
					foreach(Column column in this.columns)
					{
						Cell sourceCell = (Cell)column.Cells[fromIndex].Clone();
						column.Cells.Insert(toIndex, sourceCell);			
					}
					return new Row(toIndex, this.columns);
				}else
					return null;	//Cannot copy the row - index error
			}
			else
			{
				PaseoException exception = new PaseoException();
				exception.LocalizedMessage = "Cannot add a row in a table that doesn't contains columns";
				exception.DetailedMessage = "Cannot add a row in a table that doesn't contains columns";
				throw exception;	
			}
		}

		public Row GetFirstRow()
		{
			UpdateRows();
			if(this.rows.Count > 0)
				return this.rows[0];
			else
				return null;
		}

		public Row GetLastRow()
		{
			UpdateRows();
			if(this.rows.Count > 0)
				return this.rows[this.rows.Count - 1];
			else
				return null;
		}

		/// <summary>
		/// Unlike CopyRowTo, this does not check the index; each column's Insert receives it as
		/// given.
		/// </summary>
		public Row InsertRowAt(int index)
		{
			if(this.columns.Count > 0)
			{
				foreach(Column col in this.columns)
				{
					Cell cell = new Cell(col.DefaultValue);
					cell.Type = col.Type;
					col.Cells.Insert(index, cell);
				}
				return new Row(index, this.columns);
			}
			else
			{
				PaseoException exception = new PaseoException();
				exception.LocalizedMessage = "Cannot add a row in a table that doesn't contains columns";
				exception.DetailedMessage = "Cannot add a row in a table that doesn't contains columns";
				throw exception;	
			}
		}

		/// <summary>
		/// Exchanges only the ID and value of the cells at the two positions in every column. The
		/// cell objects stay where they are, so their types are not swapped. The clone keeps the
		/// source's values after they are overwritten.
		/// </summary>
		public void SwapRows(int sourceIndex, int targetIndex)
		{
			foreach(Column col in this.columns)
			{
				Cell sourceCell = (Cell)col.Cells[sourceIndex];
				Cell targetCell = (Cell)col.Cells[targetIndex];
				Cell tempCell = (Cell)col.Cells[sourceIndex].Clone();
				sourceCell.ID = targetCell.ID;
				sourceCell.CellValue = targetCell.CellValue;
				targetCell.ID = tempCell.ID;
				targetCell.CellValue = tempCell.CellValue;
			}
		}

		/// <summary>
		/// Moves a row by copying it to the target position and then removing the original, and
		/// returns the row's new index. The row count used for the Down and End bounds comes from
		/// the UpdateRows call at the start.
		/// </summary>
		public int MoveRow(int index, MoveDirection direction)
		{
			UpdateRows();

			int targetIndex = 0;

			switch(direction)
			{
				case MoveDirection.Start:
					targetIndex = 0;
					CopyRowTo(index, targetIndex);
					// The copy went in before the original, which pushed the original to index +
					// 1.
					RemoveRow(index + 1);
					break;
				case MoveDirection.Up:
					targetIndex = index - 1;
					if(targetIndex < 0)
						targetIndex = 0;
					CopyRowTo(index, targetIndex);
					RemoveRow(index + 1);
					break;
				case MoveDirection.Down:
					// Inserting at index + 2 puts the copy after the next row; once the original
					// at index is removed, the copy shifts back one place. With 5 rows and index
					// 1: the copy goes to 3, row 1 is removed, and the result is 2.
					targetIndex = index + 2;
					if(targetIndex > this.rows.Count)
						targetIndex = this.rows.Count;
					CopyRowTo(index, targetIndex);
					RemoveRow(index);
					targetIndex = targetIndex - 1;
					break;
				case MoveDirection.End:
					// Appending at the count and then removing the original leaves the row last,
					// at count - 1.
					targetIndex = this.rows.Count;
					CopyRowTo(index, targetIndex);
					RemoveRow(index);
					targetIndex = targetIndex - 1;
					break;
			}
			return targetIndex;
		}

		public void RemoveRow(int index)
		{
			if(this.columns.Count > 0)
			{
				foreach (Column column in this.columns)
					column.Cells.RemoveAt(index);
			}
			else
			{
				PaseoException exception = new PaseoException();
				exception.LocalizedMessage = "Cannot remove a row in a table that doesn't contains columns";
				throw exception;
			}
		}

		/// <summary>
		/// Maps the table name and each column name to its Guid for ApplyStructure. Hashtable.Add
		/// throws on a repeated key, so duplicate column names, or a column named like the table,
		/// make this fail.
		/// </summary>
		public Hashtable SaveStructure()
		{
			Hashtable table = new Hashtable();
			table.Add(name, id);
			foreach(Column col in this.columns)
			{
				table.Add(col.Name, col.ID);
			}
			return table;
		}

		public void SortByColumn(Guid columnID, SortOrder order, SortMethod method)
		{
			// A separate list of the column's cells drives the comparisons while rows are moved in
			// the table itself.
			ArrayList cells= new ArrayList(Columns[columnID].Cells);
			switch(method)
			{
				case SortMethod.BubbleSort:
					for(int i = 0; i < cells.Count - 1; i++)
						for(int j = 0; j < cells.Count - 1 - i; j++)
						{
							Cell firstCell = (Cell)cells[j];
							Cell secondCell = (Cell)cells[j+1];
							int compare = 0;
							switch(order)
							{
								case SortOrder.Ascending:
									// The ascending result is negative when the second cell is
									// smaller than the first, meaning the pair is out of order.
									// With SortOrder.None, compare stays 0 and nothing moves.
									compare = secondCell.CompareTo(firstCell);
									break;
								case SortOrder.Descending:
									compare = firstCell.CompareTo(secondCell);
									break;
							}
							if(compare < 0)
							{
								// Moving row j+1 up puts it at j, so the local list is swapped by
								// hand to stay in step with the table.
								MoveRow(j+1, MoveDirection.Up);
								cells[j] = secondCell;
								cells[j+1] = firstCell;
							}
						}
					break;
				case SortMethod.SelectionSort:
					int minIndex = 0;
					for(int i = 0; i < cells.Count - 1; i++)
					{
						minIndex = i;
						for(int j = i+1; j < cells.Count; j++)
						{
							Cell firstCell = (Cell)cells[minIndex];
							Cell secondCell = (Cell)cells[j];
							int compare = 0;
							switch(order)
							{
								case SortOrder.Ascending:
									compare = secondCell.CompareTo(firstCell);
									break;
								case SortOrder.Descending:
									compare = firstCell.CompareTo(secondCell);
									break;
							}							
							if(compare < 0)
								minIndex = j;
						}
						if(minIndex != i)
						{
							Cell tempCell = new Cell();
							switch(order)
							{
								case SortOrder.Ascending:
									// SwapRows exchanges values in place, so either argument order
									// brings the chosen row's values to position i.
									this.SwapRows(i, minIndex);
									break;
								case SortOrder.Descending:
									this.SwapRows(minIndex, i);
									break;
								case SortOrder.None:
									break;
							}
						}
					}

					break;
			}
		}
		/// <summary>
		/// Force all cells to have the same type as its column
		/// </summary>
		public void SynchronizeCellType()
		{
			foreach(Column col in this.columns)
			{
				foreach(Cell cell in col.Cells)
				{
					cell.Type = col.Type;
				}
			}
		}

		#region Private Methods
		/// <summary>
		/// Based on the columns, generate the RowCollection
		/// </summary>
		private void UpdateRows()
		{
			// With no columns, the row list is left as it is; otherwise the row count comes from
			// the first column alone.
			if(this.columns.Count > 0)
			{
				this.rows.Clear();
				int rowCount = this.columns[0].Cells.Count;

				for(int i = 0; i < rowCount; i++)
					rows.Add(new Row(i, this.columns));
			}
		}
		#endregion
		#region Events
		private void columns_OnColumnsChanged(object sender, ColumnsChangedEventArgs e)
		{
			UpdateRows();
		}
		#endregion
		#region PaseoObject Property Methods
		/// <summary>
		/// Return the string representation of this table
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return string.Format("{0}, system = {1}", this.name, this.systemTable);
		}
		#endregion
		#endregion

		#region ICloneable Members

		public object Clone()
		{
			// The clone keeps the same ID and system flag; its row list starts empty and is
			// rebuilt on demand.
			Table clone = new Table(this.name, this.id, this.systemTable);
			clone.description = this.description;
			clone.itemsLimit = this.itemsLimit;
			
			//Cloning requires another memory addressing
			clone.columns = (ColumnCollection)this.columns.Clone();
			return clone;
		}

		#endregion

		private string name;
		private Guid id;
		private string description;
		private int itemsLimit;
		private ColumnCollection columns;
		private RowCollection rows;
		private bool systemTable;
	}
}
