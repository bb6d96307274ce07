/*
 * Builds the fixed internal tables (computing, mapping, rules, publication) as ordered lists of
 * named text or date columns, then checks a mapping table against a target table and applies
 * single mapping rows to it. A mapping table is read row by row: each row holds a target table and
 * column as Guid text plus a mapping type, and ParseRowMappingType writes a computed or empty
 * value into the named column of a target row. Row reads and writes go through its column
 * collection, indexing each column's cells by the row's index. The remaining types are keyed
 * collections searched linearly, plus XML-serialized view data for conditions, notes, graphics,
 * links and navigation trees.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;

using Mitanor.MelnoRen.PaseoComponents.BaseClasses;

namespace Mitanor.MelnoRen.PaseoObjects
{
    /// <summary>
    /// The constants serve both as column names when the tables are built and as the string keys
    /// that the mapping methods below pass to GetCellValue, so a name used to build a table and the
    /// key used to read it must stay identical.
    /// </summary>
    public static class PublicTableStructure
    {
        #region InternalTables
        public const string KEY_COMPUTING_TABLE_NAME = "ComputingTable";
        public const string KEY_MAPPING_TABLE_NAME = "MappingTable";
        public const string KEY_RULES_TABLE_NAME = "RulesTable";
        public const string KEY_PUBLICATION_TABLE_NAME = "PublicationTable";

        /// <summary>
        /// Column names of the computing and mapping tables; KEY_EXPRESSION is used by both tables.
        /// </summary>
        public const string KEY_MAPPING_TYPE = "MappingType";
        public const string KEY_TARGET_TABLE_ID = "TargetTableID";
        public const string KEY_TARGET_COLUMN_ID = "TargetColumnID";
        public const string KEY_TARGET_VARIABLE_ID = "TargetVariableID";
        public const string KEY_EXPRESSION = "Expression";

        public const string KEY_RULE_ATTRIBUTE = "RuleAttribute";
        public const string KEY_RULE_OPERATOR = "RuleOperator";
        public const string KEY_RULE_VALUE = "RuleValue";

        public const string KEY_PUBLICATION_ALIAS = "Alias";
        public const string KEY_PUBLICATION_IP = "IPAdress";
        public const string KEY_PUBLICATION_PORT = "Port";
        /// <summary>
        /// Unlike the other keys, these two column names contain a space.
        /// </summary>
        public const string KEY_PUBLICATION_STATUS = "Publication Status";
        public const string KEY_PUBLICATION_DATE = "Publication Date";
        public const string KEY_PUBLICATION_NETWORKNAME = "NetworkName";

        /// <summary>
        /// Builds a system table with two text columns, target variable id then expression, in that
        /// order; the table starts with no rows.
        /// </summary>
        public static Table CreateComputingTable()
        {
            Table computingTable = new Table(KEY_COMPUTING_TABLE_NAME);
            computingTable.SystemTable = true;
            computingTable.Description = "Internal table to store computing expression for variables";
            Column varCol = new Column(KEY_TARGET_VARIABLE_ID, ColumnType.Text);
            Column expCol = new Column(KEY_EXPRESSION, ColumnType.Text);
            computingTable.Columns.AddRange(new Column[] { varCol, expCol });

            return computingTable;
        }
        /// <summary>
        /// Builds a system table with four text columns; the target table and column cells are
        /// expected to hold Guid text, because the mapping methods below pass them to new Guid.
        /// </summary>
        public static Table CreateMappingTable()
        {
            Table mappingTable = new Table(KEY_MAPPING_TABLE_NAME);
            mappingTable.SystemTable = true;
            mappingTable.Description = "Internal table to store mapping links";
            Column tableCol = new Column(KEY_TARGET_TABLE_ID, ColumnType.Text);
            Column columnCol = new Column(KEY_TARGET_COLUMN_ID, ColumnType.Text);
            Column mappingTypeCol = new Column(KEY_MAPPING_TYPE, ColumnType.Text);
            Column expressionCol = new Column(KEY_EXPRESSION, ColumnType.Text);
            mappingTable.Columns.AddRange(new Column[] { tableCol, columnCol, mappingTypeCol, expressionCol });

            return mappingTable;
        }
        /// <summary>
        /// Builds a non-system table whose columns follow the list order, one per entry, named by
        /// DisplayName and typed by ValueType; an empty list gives a table with no columns.
        /// </summary>
        public static Table CreateReadyToUseTable(ArrayList data, string tableName)
        {
            Table mappedTable = new Table(tableName);
            mappedTable.SystemTable = false;
            mappedTable.Description = "Pre mapped table for component output";
            // The foreach casts each element to HandledData, so any other element type throws
            // InvalidCastException at that point.
            foreach (HandledData objData in data)
            {
                mappedTable.Columns.Add(new Column(objData.DisplayName, objData.ValueType));
            }
            return mappedTable;
        }

        /// <summary>
        /// Builds a system table of three text columns: attribute, operator and value, in that
        /// order.
        /// </summary>
        public static Table CreateRulesTable()
        {
            Table rulesTable = new Table(KEY_RULES_TABLE_NAME);
            rulesTable.SystemTable = true;
            rulesTable.Description = "Internal table to store rules selections";
            Column rulesCol = new Column(KEY_RULE_ATTRIBUTE, ColumnType.Text);
            Column ruleOperatorCol = new Column(KEY_RULE_OPERATOR, ColumnType.Text);
            Column ruleValueCol = new Column(KEY_RULE_VALUE, ColumnType.Text);
            rulesTable.Columns.AddRange(new Column[] { rulesCol, ruleOperatorCol, ruleValueCol });

            return rulesTable;
        }
        /// <summary>
        /// Builds a system table of six columns with fixed display widths; the date column is the
        /// only one that is not text.
        /// </summary>
        public static Table CreatePublicationTable()
        {
            Table publicationTable = new Table(KEY_PUBLICATION_TABLE_NAME);
            publicationTable.SystemTable = true;
            publicationTable.Description = "Internal table to store engines list";
            Column ccAlias = new Column(KEY_PUBLICATION_ALIAS, ColumnType.Text);
            ccAlias.Width = 120;
            Column ccName = new Column(KEY_PUBLICATION_NETWORKNAME, ColumnType.Text);
            ccName.Width = 120;
            Column ccIP = new Column(KEY_PUBLICATION_IP, ColumnType.Text);
            ccIP.Width = 120;
            Column ccPort = new Column(KEY_PUBLICATION_PORT, ColumnType.Text);
            // The port column gets 40, narrower than the 120 of the text columns; the date column
            // gets 80.
            ccPort.Width = 40;
            Column ccStatus = new Column(KEY_PUBLICATION_STATUS, ColumnType.Text);
            ccStatus.Width = 120;
            Column ccDate = new Column(KEY_PUBLICATION_DATE, ColumnType.Date);
            ccDate.Width = 80;
            publicationTable.Columns.AddRange(new Column[] { ccAlias, ccName, ccIP, ccPort, ccStatus, ccDate });

            return publicationTable;
        }

        /// <summary>
        /// Returns true when both tables are null, and also when only mappedTable is null, because
        /// result starts true and neither branch changes it then. With a null mapping table and a
        /// non-null mapped table the answer is false.
        /// </summary>
        public static bool MappingTableMatchMappedTable(Table mappingTable, Table mappedTable)
        {
            bool result = true;
            if ((mappingTable == null) && (mappedTable != null))
                result = false;
            else if ((mappingTable != null) && (mappedTable != null))
            {
                // Each column of the mapped table needs exactly one mapping row; for example, a
                // mapped table of 3 columns with 2 mapping rows fails here before any Guid is
                // read.
                if (mappingTable.Rows.Count != mappedTable.Columns.Count)
                    result = false;
                else
                {
                    // check for each row columndID and tableID
                    foreach (Row row in mappingTable.Rows)
                    {
                        // new Guid throws FormatException when the cell text is not a Guid, so a
                        // malformed mapping row ends the check with an exception rather than
                        // false.
                        Guid tableGUID = new Guid(row.GetCellValue(KEY_TARGET_TABLE_ID));
                        result = (tableGUID.Equals(mappedTable.ID));
                        if (!result)
                            break;
                        else
                        {
                            Guid columnGUID = new Guid(row.GetCellValue(KEY_TARGET_COLUMN_ID));
                            // The row is paired with the mapped column at the row's own Index, not
                            // at its position in the enumeration, so mapping row i describes
                            // mapped column i.
                            result = columnGUID.Equals(mappedTable.Columns[row.Index].ID);
                            if (!result)
                                break;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Applies one mapping row to one target row and reports whether a value was written; the
        /// target column is found by the Guid text stored in the mapping row.
        /// </summary>
        public static bool ParseRowMappingType(Scenario scenario, Row mappingRow, Row targetRow)
        {
            bool result = false;
            // Enum.Parse matches member names case-sensitively and throws ArgumentException when
            // the stored text names no MappingType member.
            MappingType mappingType = (MappingType)Enum.Parse(typeof(MappingType), mappingRow.GetCellValue(KEY_MAPPING_TYPE));
            switch (mappingType)
            {
                case MappingType.Formula:
                    string expression = mappingRow.GetCellValue(KEY_EXPRESSION);
                    string computedValue = ToolBox.FormulaComputor.Resolve(expression, scenario);
                    // Success is judged from LastError after the call; when it is set, nothing is
                    // written and the method returns false.
                    if (ToolBox.FormulaComputor.LastError == null)
                    {
                        // The computed text goes into the target row's cell of the column whose ID
                        // equals the mapping row's target column Guid.
                        targetRow.SetCellValue(new Guid(mappingRow.GetCellValue(KEY_TARGET_COLUMN_ID)), computedValue);
                        result = true;
                    }
                    break;
                case MappingType.Ignore:
                    // Ignore clears the target cell to an empty string and still counts as
                    // success.
                    targetRow.SetCellValue(new Guid(mappingRow.GetCellValue(KEY_TARGET_COLUMN_ID)), string.Empty);
                    result = true;
                    break;
                // HandledData rows write nothing and return false, the same result as a failed
                // formula.
                case MappingType.HandledData:
                    break;
            }
            return result;
        }
        #endregion // InternalTables

    }
    #region Row
    /// <summary>
    /// Collection of rows cast from the base collection's object list.
    /// </summary>
    [Serializable]
    public sealed class RowCollection : PaseoObjectCollection
    {
        public Row this[int index]
        {
            get { return (Row)objects[index]; }
        }
        public RowCollection()
            : base()
        {

        }

        /// <summary>
        /// Deep copy: each row is cloned, so the new collection shares no Row objects with this
        /// one.
        /// </summary>
        public override object Clone()
        {
            RowCollection result = new RowCollection();
            foreach (Row row in objects)
            {
                result.Add((Row)row.Clone());
            }
            return result;
        }

        /// <summary>
        /// Rows carry no name or Guid key in this collection, so both lookups answer false.
        /// </summary>
        public override bool ContainsKey(string keyToFind)
        {
            return false;
        }
        public override bool ContainsKey(Guid keyToFind)
        {
            return false;
        }
        public override string ToString()
        {
            return base.ToString();
        }
    }

    /// <summary>
    /// A row is a view over its column collection: the Index selects the same cell position in
    /// every column.
    /// </summary>
    public sealed class Row : IComparable, ICloneable
    {
        /// <summary>
        /// Position of this row's cell inside each column's cell list; every Get and Set call below
        /// uses it.
        /// </summary>
        private int index;
        private CellCollection cells;
        private ColumnCollection columns;

        #region Fields
        public CellCollection Cells
        {
            get { return cells; }
        }
        public ColumnCollection Columns
        {
            get { return columns; }
            set { this.columns = value; }
        }
        public int Index
        {
            get { return index; }
            set { index = value; }
        }
        #endregion

        #region CTOR
        /// <summary>
        /// Uses index 0 over an empty column collection, so the row starts with no cells.
        /// </summary>
        public Row()
            : this(0, new ColumnCollection())
        {

        }
        /// <summary>
        /// The cell list is filled once here; changing Columns or Index later does not rebuild it.
        /// </summary>
        public Row(int index, ColumnCollection columns)
        {
            cells = new CellCollection();
            this.index = index;
            this.columns = columns;
            ExtractRowData();
        }
        #endregion

        #region Operations
        /// <summary>
        /// Reads go through the column collection and this row's index, not through the Cells list
        /// built by the constructor.
        /// </summary>
        public string GetCellValue(string columnKey)
        {
            return Columns[columnKey].Cells[index].CellValue;
        }
        public string GetCellValue(Guid columnID)
        {
            return Columns[columnID].Cells[index].CellValue;
        }
        public string GetCellValue(int columnIndex)
        {
            return Columns[columnIndex].Cells[index].CellValue;
        }

        /// <summary>
        /// Collects, for each column, its cell at this row's index and inserts it at that column's
        /// position, so Cells follows column order.
        /// </summary>
        private void ExtractRowData()
        {
            if (columns != null)
            {
                Cell c;
                foreach (Column col in columns)
                {
                    c = col.Cells[this.index];
                    // A column with no cell at this index is skipped, which leaves Cells shorter
                    // than Columns.
                    if (c != null)
                        cells.Insert(columns.GetColumnIndex(col.ID), c);
                }
            }
        }
        /// <summary>
        /// Writes go to the column's cell at this row's index, the same cell the matching
        /// GetCellValue overload reads.
        /// </summary>
        public void SetCellValue(string columnKey, string value)
        {
            Columns[columnKey].Cells[index].CellValue = value;
        }
        public void SetCellValue(Guid columnID, string value)
        {
            Columns[columnID].Cells[index].CellValue = value;
        }
        public void SetCellValue(int columnIndex, string value)
        {
            Columns[columnIndex].Cells[index].CellValue = value;
        }
        /// <summary>
        /// Each value is followed by " ; ", so a row at index 2 holding "a" and "b" prints "index :
        /// 2 values : a ; b ; ".
        /// </summary>
        public override string ToString()
        {
            string valuesToPrint = "";
            foreach (Cell cell in cells)
            {
                valuesToPrint += cell.CellValue + " ; ";
            }
            return string.Format("index : {0} values : {1}", index, valuesToPrint);
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Comparison walks the cells of the other row and compares this row's cells to them. If
        /// this row has fewer cells the indexer fails, and if all shared cells are equal the result
        /// is 0.
        /// </summary>
        public int CompareTo(object obj)
        {
            // The cast throws InvalidCastException when obj is not a Row.
            Row comparedRow = (Row)obj;
            for (int i = 0; i < comparedRow.Cells.Count; i++)
            {
                Cell cell1 = comparedRow.Cells[i];
                Cell cell2 = Cells[i];
                // This row's cell is compared to the argument's cell, in the usual a.CompareTo(b)
                // order.
                int cmp = cell2.CompareTo(cell1);
                if (cmp != 0)
                {
                    return cmp;
                }
            }
            return 0;
        }

        /// <summary>
        /// The copy keeps the index and is built over a clone of the column collection, so its
        /// cells are extracted again from the cloned columns.
        /// </summary>
        public object Clone()
        {
            return new Row(index, (ColumnCollection)columns.Clone());
        }
        #endregion
    }
    #endregion

    #region Tables
    /// <summary>
    /// Tables looked up by position, name or ID; both lookups by key scan the list and return the
    /// first match or null.
    /// </summary>
    [Serializable]
    public sealed class TableCollection : PaseoObjectCollection
    {
        public Table this[int index]
        {
            get { return (Table)objects[index]; }
        }
        /// <summary>
        /// Uses string ==, an ordinal, case-sensitive comparison; a name that is not found gives
        /// null rather than an exception.
        /// </summary>
        public Table this[string name]
        {
            get
            {
                foreach (Table p in objects)
                {
                    if (p.Name == name)
                        return p;
                }
                return null;
            }
        }
        public Table this[Guid id]
        {
            get
            {
                foreach (Table p in objects)
                {
                    if (p.ID == id)
                        return p;
                }
                return null;
            }
        }
        public TableCollection()
        {

        }
        /// <summary>
        /// Forwards the call to every table in list order.
        /// </summary>
        public void SynchronizeCellType()
        {
            foreach (Table p in objects)
            {
                p.SynchronizeCellType();
            }
        }

        /// <summary>
        /// Removes only the first table with that ID; an unknown ID does nothing.
        /// </summary>
        public void RemoveByID(Guid id)
        {
            Table toRemove = this[id];
            if (toRemove != null)
                Remove(toRemove);
        }
        /// <summary>
        /// Replaces every entry whose ID matches, keeping its position; when nothing matches the
        /// collection is left unchanged.
        /// </summary>
        public void UpdateByID(Guid id, Table newTable)
        {
            Table current = null;
            for (int i = 0; i < objects.Count; i++)
            {
                current = (Table)objects[i];
                if (current.ID == id)
                {
                    objects[i] = newTable;
                }
            }
        }

        /// <summary>
        /// Both overloads reuse the indexers, so they share their first-match, case-sensitive
        /// rules.
        /// </summary>
        public override bool ContainsKey(string name)
        {
            return (this[name] != null);
        }
        public override bool ContainsKey(Guid keyToFind)
        {
            return (this[keyToFind] != null);
        }
        public override string ToString()
        {
            return base.ToString();
        }

        /// <summary>
        /// Each table is cloned through Table.Clone before it is added.
        /// </summary>
        public override object Clone()
        {
            TableCollection result = new TableCollection();
            foreach (Table p in objects)
            {
                result.Add(p.Clone());
            }
            return result;
        }
    }
    #endregion

    #region NavigationView
    /// <summary>
    /// Navigation nodes looked up by position or by ID, either among direct children only or
    /// through the whole subtree.
    /// </summary>
    [Serializable]
    public class NavigationNodeCollection : PaseoObjectCollection
    {
        public NavigationNode this[int index]
        {
            get { return (NavigationNode)objects[index]; }
        }
        /// <summary>
        /// Searches only this level; nodes nested in Childs are not visited.
        /// </summary>
        public NavigationNode this[Guid ID]
        {
            get
            {
                foreach (NavigationNode p in objects)
                {
                    if (p.ID == ID)
                        return p;
                    else
                        continue;
                }
                return null;
            }
        }
        /// <summary>
        /// Depth-first: a node is compared first, then its whole Childs subtree is searched before
        /// moving on to the next sibling, so the first hit in that order wins.
        /// </summary>
        public NavigationNode this[Guid ID, bool recursively]
        {
            get
            {
                NavigationNode childNode;

                foreach (NavigationNode p in objects)
                {
                    if (p.ID == ID)
                        return p;
                    else
                    {
                        childNode = p.Childs[ID, recursively];
                        if (childNode != null)
                        {
                            return childNode;
                        }
                        else
                            continue;
                    }
                }
                return null;
            }
        }

        public NavigationNodeCollection()
        {

        }

        /// <summary>
        /// Creates a node with the constructor's defaults (Standby status, no children) and appends
        /// it.
        /// </summary>
        public void Add(string name, PaseoObjectType type, Guid id)
        {
            NavigationNode nav = new NavigationNode(name, type, id);
            Add(nav);
        }

        /// <summary>
        /// The new collection holds the same node objects as this one, not copies of them.
        /// </summary>
        public override object Clone()
        {
            NavigationNodeCollection result = new NavigationNodeCollection();
            foreach (NavigationNode node in objects)
                result.Add(node);
            return result;
        }
        /// <summary>
        /// new Guid throws FormatException for text that is not a Guid.
        /// </summary>
        public override bool ContainsKey(string keyToFind)
        {
            return ContainsKey(new Guid(keyToFind));
        }
        /// <summary>
        /// Checks direct children only, through the single-key indexer.
        /// </summary>
        public override bool ContainsKey(Guid keyToFind)
        {
            return (this[keyToFind] != null);
        }
    }
    #endregion

    #region Files
    /// <summary>
    /// Files looked up by position or by their ID compared as text.
    /// </summary>
    [Serializable]
    public class FileCollection : PaseoObjectCollection
    {
        public File this[int index]
        {
            get { return (File)objects[index]; }
        }
        /// <summary>
        /// Compares ID to the given text with ==, so the match is exact and case-sensitive.
        /// </summary>
        public File this[string fileID]
        {
            get
            {
                foreach (File o in objects)
                {
                    if (o.ID == fileID)
                        return o;
                    else
                        continue;
                }
                return null;
            }
        }
        public FileCollection()
        {

        }

        public override bool ContainsKey(string keyToFind)
        {
            return (this[keyToFind] != null);
        }
        /// <summary>
        /// Guid.ToString gives the lowercase hyphenated form, so a file is found only when its ID
        /// text is stored in that same form.
        /// </summary>
        public override bool ContainsKey(Guid keyToFind)
        {
            return (ContainsKey(keyToFind.ToString()));
        }
        /// <summary>
        /// Each file is cloned before it is added.
        /// </summary>
        public override object Clone()
        {
            FileCollection result = new FileCollection();
            foreach (File f in objects)
            {
                result.Add(f.Clone());
            }
            return result;
        }
    }
    #endregion

    #region Logs
    /// <summary>
    /// Logs are keyed by text that starts with a treatment Guid; see GetLogByIteration for the
    /// layout of that text.
    /// </summary>
    [Serializable]
    public sealed class LogCollection : PaseoObjectCollection
    {
        #region Getters

        public Log this[int index]
        {
            get { return (Log)objects[index]; }
        }
        /// <summary>
        /// Returns the first log with exactly this key, or null when there is none.
        /// </summary>
        public Log this[string key]
        {
            get
            {
                foreach (Log o in objects)
                {
                    if (o.Key == key)
                        return o;
                    else
                        continue;
                }
                return null;
            }
        }
        /// <summary>
        /// Returns a new collection of every log whose key begins with the Guid's text, for example
        /// all logs of one treatment across its iterations; the result is empty, never null, when
        /// nothing matches.
        /// </summary>
        public LogCollection this[Guid treatmentID]
        {
            get
            {
                LogCollection subCollection = new LogCollection();
                foreach (Log o in objects)
                {
                    if (o.Key.StartsWith(treatmentID.ToString()))
                    {
                        subCollection.Add(o);
                    }
                    else
                        continue;
                }
                return subCollection;
            }
        }
        #endregion

        #region CTOR
        public LogCollection()
            : base()
        {

        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds the key from the treatment Guid and the iteration number, for example iteration 3
        /// gives "&lt;guid&gt;|iteration3", and looks it up with the exact-match indexer.
        /// </summary>
        public Log GetLogByIteration(Guid treatmentID, int iteration)
        {
            string key = String.Format("{0}|iteration{1}", treatmentID, iteration);
            return this[key];
        }

        /// <summary>
        /// True as soon as any log holds at least one error; an empty collection gives false.
        /// </summary>
        public bool IsErrorDetected()
        {
            foreach (Log log in objects)
            {
                if (log.Errors.Count > 0)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Same test limited to the logs whose key starts with the treatment's Guid.
        /// </summary>
        public bool GetErrorState(Guid treatmentID)
        {
            LogCollection mySubset = this[treatmentID];
            foreach (Log log in mySubset)
            {
                if (log.Errors.Count > 0)
                    return true;
            }
            return false;
        }
        #endregion

        public override bool ContainsKey(string keyToFind)
        {
            return (this[keyToFind] != null);
        }
        public override bool ContainsKey(Guid keyToFind)
        {
            return (this[keyToFind] != null);
        }
        /// <summary>
        /// The copy holds the same Log objects, not clones of them.
        /// </summary>
        public override object Clone()
        {
            LogCollection result = new LogCollection();
            foreach (Log l in objects)
            {
                result.Add(l);
            }
            return result;
        }
    }
    #endregion

    #region Loops
    /// <summary>
    /// Loops looked up by position, by name, or by instance ID.
    /// </summary>
    [Serializable]
    public sealed class LoopCollection : PaseoObjectCollection
    {
        #region Getters
        public Loop this[int index]
        {
            get { return (Loop)objects[index]; }
        }
        public Loop this[string loopName]
        {
            get
            {
                foreach (Loop o in objects)
                {
                    if (o.Name == loopName)
                        return o;
                    else
                        continue;
                }
                return null;
            }
        }
        /// <summary>
        /// Matches on InstanceID and returns the first hit or null.
        /// </summary>
        public Loop this[Guid id]
        {
            get
            {
                foreach (Loop o in objects)
                {
                    if (o.InstanceID == id)
                        return o;
                    else
                        continue;
                }
                return null;
            }
        }
        #endregion

        #region CTOR
        public LoopCollection()
            : base()
        {

        }
        #endregion

        #region Methods
        /// <summary>
        /// Same search as the name indexer: first loop with that exact name, or null.
        /// </summary>
        public Loop GetLoopByName(string name)
        {
            foreach (Loop p in objects)
            {
                if (p.Name == name)
                    return p;
            }
            return null;
        }
        #endregion

        /// <summary>
        /// The text must be a Guid, otherwise new Guid throws FormatException; the lookup is then
        /// by instance ID, not by name.
        /// </summary>
        public override bool ContainsKey(string keyToFind)
        {
            return (ContainsKey(new Guid(keyToFind)));
        }
        public override bool ContainsKey(Guid keyToFind)
        {
            if (this[keyToFind] != null)
                return true;
            return false;
        }
        /// <summary>
        /// Each loop is cloned before it is added.
        /// </summary>
        public override object Clone()
        {
            LoopCollection result = new LoopCollection();
            foreach (Loop loop in objects)
            {
                result.Add(loop.Clone());
            }
            return result;
        }
    }
    #endregion

    #region Notes
    /// <summary>
    /// Notes looked up by position or by the node they are linked to.
    /// </summary>
    [Serializable]
    public sealed class NoteCollection : PaseoObjectCollection
    {
        public Note this[int index]
        {
            get { return (Note)objects[index]; }
        }
        public NoteCollection()
            : base()
        {

        }

        /// <summary>
        /// Retrieve all notes linked to a given ParentID.
        /// </summary>
        /// <param name="parentID"></param>
        /// <returns></returns>
        public NoteCollection GetNotesByTarget(Guid parentID)
        {
            // The result holds the same Note objects as this collection, not copies; it is empty
            // when no note has this link.
            NoteCollection notes = new NoteCollection();
            foreach (Note note in objects)
            {
                // Case of note is linked to a given ParentID
                if (note.LinkedNodeID == parentID)
                {
                    notes.Add(note);
                }
                else
                    continue;
            }
            return notes;
        }

        public override bool ContainsKey(string keyToFind)
        {
            return (ContainsKey(new Guid(keyToFind)));
        }
        /// <summary>
        /// The key is a linked node ID, not a note identity: this is true when at least one note
        /// points at that node.
        /// </summary>
        public override bool ContainsKey(Guid keyToFind)
        {
            if (GetNotesByTarget(keyToFind).Count > 0) return true;
            return false;
        }
        /// <summary>
        /// Each note is cloned, which also gives each copy its own GFX.
        /// </summary>
        public override object Clone()
        {
            NoteCollection result = new NoteCollection();
            foreach (Note o in objects)
            {
                result.Add(o.Clone());
            }
            return result;
        }
    }
    #endregion

    #region Properties
    /// <summary>
    /// Properties looked up by position or by name ignoring case.
    /// </summary>
    [Serializable]
    public sealed class PropertyCollection : PaseoObjectCollection
    {
        #region Getters
        public Property this[int index]
        {
            get { return (Property)objects[index]; }
        }
        /// <summary>
        /// Name comparison ignores case under the current culture; the first match is returned, or
        /// null when none matches.
        /// </summary>
        public Property this[string key]
        {
            get
            {
                foreach (Property p in objects)
                {
                    if (p.Name.Equals(key, StringComparison.CurrentCultureIgnoreCase))
                    {
                        return p;
                    }
                    else
                        continue;
                }
                return null;
            }
        }
        #endregion

        #region CTOR
        public PropertyCollection()
        {

        }
        /// <summary>
        /// Adds the array's items straight into the list in array order; the array must not be
        /// null, because foreach over null throws.
        /// </summary>
        public PropertyCollection(Property[] inputCollection)
            : this()
        {
            foreach (Property o in inputCollection)
                objects.Add(o);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Dynamic properties are gathered first and removed afterwards, because removing from an
        /// ArrayList while enumerating it throws InvalidOperationException.
        /// </summary>
        public void ClearDynamicProperties()
        {
            ArrayList temp = new ArrayList();
            foreach (Property p in objects)
            {
                if (p.IsDynamic)
                    temp.Add(p);
            }
            foreach (Property p in temp)
            {
                objects.Remove(p);
            }
        }
        #endregion

        /// <summary>
        /// One line per property, each ending with "\n".
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder results = new StringBuilder();
            foreach (Property p in objects)
                results.AppendFormat("name: {0}, value: {1}\n", p.Name, p.Value);
            return results.ToString();
        }

        /// <summary>
        /// Compares lowercase forms of the names, so "Alpha" and "ALPHA" are taken as the same key.
        /// </summary>
        public override bool ContainsKey(string keyToFind)
        {
            foreach (Property n in objects)
            {
                if (n.Name.ToLower() == keyToFind.ToLower())
                    return true;
                else
                    continue;
            }
            return false;
        }
        public override bool ContainsKey(Guid keyToFind)
        {
            return (ContainsKey(keyToFind.ToString()));
        }
        /// <summary>
        /// Bubble sort by Property.CompareTo, ascending. Swapping only when the result is above 0
        /// keeps equal items in their order. With order C, A, B the first pass gives A, B, C, and
        /// each pass moves the largest remaining item to the end.
        /// </summary>
        public void Sort()
        {
            for (int i = 0; i < objects.Count - 1; i++)
            {
                for (int j = 0; j < objects.Count - 1 - i; j++)
                {
                    Property p1 = (Property)objects[j];
                    Property p2 = (Property)objects[j + 1];
                    if (p1.CompareTo(p2) > 0)
                    {
                        objects[j] = p2;
                        objects[j + 1] = p1;
                    }
                }
            }
        }
        /// <summary>
        /// Each property is cloned before it is added.
        /// </summary>
        public override object Clone()
        {
            PropertyCollection result = new PropertyCollection();
            foreach (Property p in objects)
            {
                result.Add(p.Clone());
            }
            return result;
        }
    }
    #endregion

    #region Datas

    #region Condition.cs
    /// <summary>
    /// An XML-serialized condition formula with an edited flag.
    /// </summary>
    [Serializable]
    public class Condition : ICloneable
    {
        /// <summary>
        /// Holds the formula with &lt; and &gt; stored as &amp;lt; and &amp;gt;, the form the
        /// Formula setter produces.
        /// </summary>
        private string formula;
        private bool edited;

        #region Properties

        /// <summary>
        /// Setting "a&lt;b" stores "a&amp;lt;b" and reading returns "a&lt;b" again; the serializer
        /// writes the attribute through this property.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("formula")]
        public string Formula
        {
            get
            {
                string outputFormula = formula;
                // Only these two entities are converted. A literal "&lt;" typed by the user also
                // comes back as "<".
                outputFormula = outputFormula.Replace("&lt;", "<");
                outputFormula = outputFormula.Replace("&gt;", ">");
                return outputFormula;
            }
            set
            {
                // value must not be null, because Replace is called on it directly.
                string inputFormula = value;
                inputFormula = inputFormula.Replace("<", "&lt;");
                inputFormula = inputFormula.Replace(">", "&gt;");
                formula = inputFormula;
            }
        }

        [System.Xml.Serialization.XmlAttribute("edited")]
        public bool Edited
        {
            get { return edited; }
            set { edited = value; }
        }

        #endregion

        public Condition()
        {
            formula = string.Empty;
        }

        /// <summary>
        /// Joins members with " &amp;&amp; ": starting empty, "x&gt;1" gives "x&gt;1", then
        /// "y&lt;2" gives "x&gt;1 &amp;&amp; y&lt;2". The member is appended as given, without the
        /// escaping that the setter applies.
        /// </summary>
        public virtual string AppendFormula(string newMember)
        {
            if (formula != null)
                if (formula == String.Empty)
                    formula = newMember;
                else
                    formula += " && " + newMember;
            return formula;
        }

        /// <summary>
        /// Shows the stored text, so escaped entities appear as is; text longer than 128 characters
        /// is cut to its first 128 followed by "...".
        /// </summary>
        public override string ToString()
        {
            if (formula.Length > 128)
                return String.Format("{0}...", formula.Substring(0, 128));
            else
                return formula;
        }

        #region ICloneable Members

        /// <summary>
        /// The fields are copied directly so that the stored text is not passed through the setter
        /// and escaped a second time.
        /// </summary>
        public object Clone()
        {
            Condition result = new Condition();
            result.edited = edited;
            result.formula = formula;
            return result;
        }

        #endregion
    }
    #endregion

    #region Note
    /// <summary>
    /// A labelled note attached to a node by its ID, with its own position and size.
    /// </summary>
    [Serializable]
    public class Note
    {
        private string label;
        private NoteType type;
        private Guid linkedNodeID;
        private GFX gfx;

        #region Properties
        [System.Xml.Serialization.XmlElement("NoteLabel")]
        public string Label
        {
            get { return label; }
            set { label = value; }
        }
        [System.Xml.Serialization.XmlElement("NoteType")]
        public NoteType Type
        {
            get { return type; }
            set { type = value; }
        }
        [System.Xml.Serialization.XmlElement("LinkedNodeID")]
        public Guid LinkedNodeID
        {
            get { return linkedNodeID; }
            set { linkedNodeID = value; }
        }
        [System.Xml.Serialization.XmlElement("NoteGFX")]
        public GFX GFX
        {
            get { return gfx; }
            set { gfx = value; }
        }
        #endregion

        /// <summary>
        /// Leaves gfx null, so GFX must be set before Clone is called on a note built this way.
        /// </summary>
        public Note()
            : base()
        {

        }
        /// <summary>
        /// Gives the note a fresh GFX, so Clone can read its Location and Size.
        /// </summary>
        public Note(string label, NoteType type, Guid linkedNodeID)
        {
            gfx = new GFX();
            this.label = label;
            this.type = type;
            this.linkedNodeID = linkedNodeID;
        }

        /// <summary>
        /// Copies label, type and link, then gives the copy a new GFX carrying the same Location
        /// and Size.
        /// </summary>
        public object Clone()
        {
            Note result = new Note(label, type, linkedNodeID);
            result.GFX = new GFX();
            result.GFX.Location = gfx.Location;
            result.GFX.Size = gfx.Size;
            return result;
        }
    }
    #endregion

    #region Sizes
    /// <summary>
    /// Width and height, serialized as XML attributes.
    /// </summary>
    [Serializable]
    public class GFXSize
    {
        private float height;
        private float width;

        #region Properties
        [System.Xml.Serialization.XmlAttribute("height")]
        public float Height
        {
            get { return height; }
            set { height = value; }
        }

        [System.Xml.Serialization.XmlAttribute("width")]
        public float Width
        {
            get { return width; }
            set { width = value; }
        }
        #endregion

        #region CTOR
        public GFXSize()
            : base()
        {

        }
        /// <summary>
        /// Copies both values from a System.Drawing SizeF.
        /// </summary>
        public GFXSize(SizeF sz)
        {
            height = sz.Height;
            width = sz.Width;
        }
        #endregion

        public override string ToString()
        {
            return string.Format("Width = {0} Height = {1}", width, height);
        }
    }
    #endregion

    #region GFX
    /// <summary>
    /// A link from one object to another, identified by Guids, with a parent, a model and the bend
    /// points of its path.
    /// </summary>
    [Serializable]
    public sealed class GFXLink : ICloneable
    {
        private Guid parent;
        private string description;
        private LinkModelType model;
        private Guid origin;
        private Guid destination;
        private ArrayList points;

        #region Properties
        [System.Xml.Serialization.XmlAttribute("model")]
        public LinkModelType Model
        {
            get { return model; }
            set { model = value; }
        }
        [System.Xml.Serialization.XmlElement("Description")]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        [System.Xml.Serialization.XmlElement("GFXLinkParent")]
        public Guid Parent
        {
            get { return parent; }
            set { parent = value; }
        }
        [System.Xml.Serialization.XmlElement("GFXLinkOrigin")]
        public Guid Origin
        {
            get { return origin; }
            set { origin = value; }
        }
        [System.Xml.Serialization.XmlElement("GFXLinkDestination")]
        public Guid Destination
        {
            get { return destination; }
            set { destination = value; }
        }
        /// <summary>
        /// XmlArrayItem names the point type, so the serializer can write and read the untyped
        /// ArrayList as GFXLinkPoint elements inside a GFXPoints element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem("GFXLinkPoint", typeof(GFXLinkPoint))]
        [System.Xml.Serialization.XmlArray("GFXPoints")]
        public ArrayList Points
        {
            get { return points; }
            set { points = value; }
        }

        #endregion

        #region CTOR
        /// <summary>
        /// Starts with an empty point list so that Points is never null after construction.
        /// </summary>
        public GFXLink()
        {
            points = new ArrayList();
        }
        /// <summary>
        /// The parentAddFlow argument is stored as Parent.
        /// </summary>
        public GFXLink(LinkModelType model, Guid origin, Guid destination, Guid parentAddFlow)
        {
            points = new ArrayList();
            this.model = model;
            this.origin = origin;
            this.destination = destination;
            this.parent = parentAddFlow;
        }
        #endregion

        public object Clone()
        {
            GFXLink result = new GFXLink(model, origin, destination, parent);
            result.description = description;
            // ArrayList.Clone is a shallow copy: the copy has its own list but holds the same
            // point objects.
            result.points = (ArrayList)points.Clone();
            return result;
        }
    }
    #endregion

    #region GFXLinkPoint
    /// <summary>
    /// A bend point of a link: its position in the path, plus coordinates.
    /// </summary>
    [Serializable]
    public sealed class GFXLinkPoint
    {
        private int index;
        private float x;
        private float y;

        #region Properties
        [System.Xml.Serialization.XmlAttribute("index")]
        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        [System.Xml.Serialization.XmlAttribute("X")]
        public float X
        {
            get { return x; }
            set { x = value; }
        }
        [System.Xml.Serialization.XmlAttribute("Y")]
        public float Y
        {
            get { return y; }
            set { y = value; }
        }
        #endregion

        #region CTOR
        public GFXLinkPoint()
            : base()
        {

        }
        public GFXLinkPoint(int index, float x, float y)
        {
            this.index = index;
            this.x = x;
            this.y = y;
        }
        #endregion

        /// <summary>
        /// The index is not part of the printed text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("X = {0} Y = {1}", x, y);
        }
    }
    #endregion

    #region Location
    /// <summary>
    /// A position serialized as x and y XML attributes.
    /// </summary>
    [Serializable]
    public class GFXLocation
    {
        private float x;
        private float y;

        #region Properties
        [System.Xml.Serialization.XmlAttribute("x")]
        public float X
        {
            get { return x; }
            set { x = value; }
        }

        [System.Xml.Serialization.XmlAttribute("y")]
        public float Y
        {
            get { return y; }
            set { y = value; }
        }
        #endregion

        #region CTOR
        public GFXLocation()
            : base()
        {

        }
        /// <summary>
        /// Copies both coordinates from a System.Drawing PointF.
        /// </summary>
        public GFXLocation(PointF pt)
        {
            x = pt.X;
            y = pt.Y;
        }
        public GFXLocation(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
        #endregion

        public override string ToString()
        {
            return string.Format("X = {0} Y = {1}", x, y);
        }
    }
    #endregion

    #region Targets
    /// <summary>
    /// An object ID paired with its object type, written as two XML attributes.
    /// </summary>
    public class LoopTarget
    {
        private Guid id;
        private PaseoObjectType type;

        #region Properties
        [System.Xml.Serialization.XmlAttribute("id")]
        public Guid ID
        {
            get { return id; }
            set { id = value; }
        }
        [System.Xml.Serialization.XmlAttribute("ObjectType")]
        public PaseoObjectType ObjectType
        {
            get { return type; }
            set { type = value; }
        }
        #endregion

        #region CTOR
        public LoopTarget()
        {

        }
        public LoopTarget(Guid ID, PaseoObjectType type)
        {
            id = ID;
            this.type = type;
        }
        #endregion
    }
    #endregion

    #region NavigationView
    /// <summary>
    /// Root of a navigation tree, with display flags that are serialized as attributes.
    /// </summary>
    public class NavigationView : ICloneable
    {
        bool autoHide;
        bool closed;
        NavigationNodeCollection childs;

        #region Properties
        [System.Xml.Serialization.XmlAttribute("autoHide")]
        public bool AutoHide
        {
            get { return autoHide; }
            set { autoHide = value; }
        }
        [System.Xml.Serialization.XmlAttribute("closed")]
        public bool Closed
        {
            get { return closed; }
            set { closed = value; }
        }
        [System.Xml.Serialization.XmlArrayItem("NavigationNode")]
        [System.Xml.Serialization.XmlArray("Childs")]
        public NavigationNodeCollection Childs
        {
            get { return childs; }
            set { childs = value; }
        }
        #endregion

        #region CTOR
        /// <summary>
        /// The view starts visible and open, with an empty child collection.
        /// </summary>
        public NavigationView()
        {
            autoHide = false;
            closed = false;
            childs = new NavigationNodeCollection();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Turns each direct child of the collection into a node named after the item and
        /// identified by its InstanceID; nested collections are walked recursively, so the tree
        /// follows the scenario's nesting.
        /// </summary>
        private static NavigationNodeCollection GetNavigationView(TreatmentCollection scenarioItems)
        {
            NavigationNodeCollection childs = new NavigationNodeCollection();

            NavigationNode node;
            foreach (ScenarioItem item in scenarioItems.Children)
            {
                node = new NavigationNode(item.Name, PaseoObjectType.Treatment, item.InstanceID);
                // A child that is itself a TreatmentCollection becomes a Loop node whose children
                // are built from it; any other item stays a Treatment node. For example, a loop
                // holding two treatments gives one Loop node with two Treatment children.
                if (item is TreatmentCollection)
                {
                    node.Type = PaseoObjectType.Loop;
                    node.Childs = GetNavigationView((TreatmentCollection)item);
                }
                childs.Add(node);
            }

            return childs;
        }
        /// <summary>
        /// The flags keep the constructor's defaults; only the tree is built from the scenario
        /// items.
        /// </summary>
        public static NavigationView GetDefaultNavigationView(TreatmentCollection scenarioItems)
        {
            NavigationView view = new NavigationView();
            view.Childs = GetNavigationView(scenarioItems);
            return view;
        }
        #endregion

        public object Clone()
        {
            NavigationView result = new NavigationView();
            result.autoHide = this.autoHide;
            result.closed = this.closed;
            // The child collection is copied with NavigationNodeCollection.Clone, which keeps the
            // same node objects.
            result.childs = (NavigationNodeCollection)this.childs.Clone();
            return result;
        }
    }
    #endregion

    #region NavigationNode
    /// <summary>
    /// A tree node for one scenario object, with its expanded state and run status.
    /// </summary>
    [Serializable]
    public sealed class NavigationNode : ICloneable
    {
        string name;
        PaseoObjectType type;
        Guid id;
        bool expanded;
        PaseoStatus status;
        NavigationNodeCollection childs;

        #region Properties
        [System.Xml.Serialization.XmlAttribute("name")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        [System.Xml.Serialization.XmlAttribute("type")]
        public PaseoObjectType Type
        {
            get { return type; }
            set { type = value; }
        }
        [System.Xml.Serialization.XmlAttribute("id")]
        public Guid ID
        {
            get { return id; }
            set { id = value; }
        }
        [System.Xml.Serialization.XmlAttribute("expanded")]
        public bool Expanded
        {
            get { return expanded; }
            set { expanded = value; }
        }
        [System.Xml.Serialization.XmlAttribute("status")]
        public PaseoStatus Status
        {
            get { return status; }
            set { status = value; }
        }
        [System.Xml.Serialization.XmlArrayItem("NavigationNode")]
        [System.Xml.Serialization.XmlArray("Childs")]
        public NavigationNodeCollection Childs
        {
            get { return childs; }
            set { childs = value; }
        }
        #endregion

        #region CTOR
        /// <summary>
        /// Defaults to an unnamed UserFolder with an empty Guid.
        /// </summary>
        public NavigationNode()
            : this(string.Empty, PaseoObjectType.UserFolder, Guid.Empty)
        {

        }
        public NavigationNode(string name, PaseoObjectType type)
            : this(name, type, Guid.Empty)
        {

        }
        /// <summary>
        /// Every constructor ends here, so each node starts in Standby status with an empty child
        /// collection.
        /// </summary>
        public NavigationNode(string name, PaseoObjectType type, Guid id)
        {
            this.name = name;
            this.type = type;
            this.id = id;

            status = PaseoStatus.Standby;
            childs = new NavigationNodeCollection();
        }
        #endregion


        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Copies name, type, ID, the expanded flag and status into a node built by the main
        /// constructor.
        /// </summary>
        public object Clone()
        {
            NavigationNode node = new NavigationNode(Name, Type, ID);
            node.Expanded = this.expanded;
            node.status = this.status;
            return node;
        }
    }
    #endregion
    #endregion
}
