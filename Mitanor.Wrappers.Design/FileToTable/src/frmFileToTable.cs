/*
 * Configures a step that takes a text file, described by name, encoding, row range, delimiters and
 * a field structure, and maps its fields onto the columns of a scenario table. A mapping is built
 * against a chosen table in btnSetMapping_Click or against a table generated from the grid in
 * ptmTableMapper_OnCustomMappingRequest, and both run CreateTable, InitialiseTable and
 * ConfigPaseoOutputMapper in that order. The grid event handlers keep the grid, the field-number
 * box and the mapper's output list in step through lastFieldNumber, lastTableName and the
 * saveTable snapshot. UpdateProperties writes controls and table IDs to step properties, and
 * SetProperties reads them back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mitanor.Controls.CommonForms;
using Mitanor.Controls.ListView;
using Mitanor.Controls.PaseoUserControls;
using Janus.Windows.UI;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.EditControls;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.SyntaxParser;
using Mitanor.Wrappers.Runtime;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;
using Mitanor.MelnoRen.Interfaces;

namespace Mitanor.Wrappers.Design
{
	/// <summary>
	/// Designer form for the file-to-table step. It keeps the structure grid, the number box and
	/// the mapper's output list in step, and saves everything as step properties and scenario
	/// tables.
	/// </summary>
	public class frmFileToTable : frmNewWrapperBase
	{
		#region Constants.
	    /// <summary>
	    /// Parsed into componentID by the constructor, so it must remain a well-formed GUID string
	    /// or construction fails.
	    /// </summary>
	    public const string WRAPPER_ID = "d29c4089-38f5-4c37-a6fc-1cd6ac0d74c0";
		/// <summary>
		/// Used as the Name key of the navigation node added by InitializeNavigationTree.
		/// </summary>
		public const string TREE_NODE_FILE = "File";
        public const string TREE_NODE_STRUCTURE = "Structure";
        /// <summary>
        /// CheckEntries looks the Mapping node up by this key, so the key and the node's Name must
        /// stay equal.
        /// </summary>
        public const string TREE_NODE_MAPPING = "Mapping";
		#endregion

		#region Variable declarations.
		/// <summary>
		/// The three nodes are created only when a Configuration root node is found. InitializeText
		/// sets their Text without a null check.
		/// </summary>
		protected TreeNode tnFile;
		protected TreeNode tnStructure;
        protected TreeNode tnMapping;
        
        /// <summary>
        /// ID of the scenario table that holds one mapping row per target column. It is Guid.Empty
        /// until the first mapping and again after a clear, and CreateTable reuses the table while
        /// this ID is still present in the scenario.
        /// </summary>
        private Guid mappingTableId;
        /// <summary>
        /// ID of the table the file fields are mapped onto. InitialiseTable writes it into every
        /// mapping row, RefreshTableSelector looks it up, and CheckEntries compares the selector
        /// against it.
        /// </summary>
        private Guid sourceTableId;
        /// <summary>
        /// ID of the system table that CreateTable rebuilds on each mapping. Its column count is
        /// compared with sourceTableColumnNumber when the step is reopened.
        /// </summary>
        private Guid workingTableId;

        /// <summary>
        /// Name of the table last used for a mapping. An empty value means no mapping has been set,
        /// which turns off the table check in CheckEntries.
        /// </summary>
        private string lastTableName;
        /// <summary>
        /// Field count last synced between the number box and the grid. btnRefresh_Click only acts
        /// when the box differs from it, and btnSetMapping_Click asks for confirmation when they
        /// differ.
        /// </summary>
        private int lastFieldNumber;

        /// <summary>
        /// Number of output entries from the last mapping. It is saved as sourceTableColumnNumber
        /// and reset to 0 by a clear.
        /// </summary>
        private int outputNumber;
        /// <summary>
        /// Clone of the structure table taken by SaveTableStructure. While it is null,
        /// SetTableStructure does nothing, so a cancelled change cannot be undone before the first
        /// snapshot.
        /// </summary>
        private Table saveTable;

        private System.ComponentModel.IContainer components;
        private Janus.Windows.UI.Tab.UITabPage tpFile;
        private Janus.Windows.UI.Tab.UITabPage tpStructure;
        private Janus.Windows.UI.Tab.UITabPage tpMapping;
        private Mitanor.Controls.ComboBox.PaseoEncodingChooser uctEncodingChooser;
        private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox txtFileName;
        private Mitanor.Controls.PaseoUserControls.PaseoRangeSelector uctRangeSelector;
        private Janus.Windows.EditControls.UIRadioButton rdbFixed;
        private Janus.Windows.EditControls.UIRadioButton rdbDelimited;
        private Mitanor.Controls.ComboBox.PaseoAdvancedComboBox cbxTextQualifier;
        private Mitanor.Controls.ComboBox.PaseoAdvancedComboBox cbxFieldDelimiter;
        private System.Windows.Forms.Label lblField;
        private Janus.Windows.GridEX.EditControls.IntegerUpDown iupFieldNumber;
        private Mitanor.Controls.PaseoUserControls.PaseoParametersGrid pgStructure;
        private System.Windows.Forms.Label lblTable;
        private Mitanor.Controls.ComboBox.PaseoTableSelector uctTableSelector;
        private Mitanor.Controls.PaseoUserControls.PaseoTableMapper ptmTableMapper;
        private Janus.Windows.EditControls.UIButton btnRefresh;
        private Mitanor.Controls.ComboBox.PaseoAdvancedComboBox cbxDateFormat;
        private Janus.Windows.EditControls.UIButton btnSetMapping;
        private Mitanor.Controls.ComboBox.PaseoAdvancedComboBox cbxRowDelimiter;
        private Janus.Windows.EditControls.UIGroupBox gbxMapping;
		#endregion

		#region Constructor
		/// <summary>
		/// InitializeNavigationTree must run before InitializeText, which uses the nodes it
		/// creates.
		/// </summary>
		public frmFileToTable()
		{
			// The component ID must be set before anything else uses it.
			componentID = new Guid(WRAPPER_ID);

			// Taken before InitializeComponent changes ClientSize, so the minimum is the size the
			// base form left.
			MinimumSize = Size;

			// Creates the controls that every later call in this constructor configures, so it
			// must come first.
			InitializeComponent();

			InitializeNavigationTree();

			// Wires the grid and mapper events. Grid changes made before this call reach none of
			// the handlers.
			InitializeDefaultValue();

			// Runs after the defaults are set, and sets up the column headers of the table the
			// designer loaded into the grid.
			InitializeParameterGrid();

			RegisterICommandUser(txtFileName, uctRangeSelector, uctTableSelector, cbxRowDelimiter, 
                                   cbxFieldDelimiter, cbxTextQualifier, pgStructure, ptmTableMapper, cbxDateFormat);

			// A new step starts as Created. SetProperties and UpdateProperties move it to
			// Initialized.
			state = TaskState.Created;

            // Zero means no mapping has been built. Saved as is, it makes SetProperties skip
            // rebuilding the mapper.
            outputNumber = 0;
        }

        private void InitializeDefaultValue()
        {
            // An empty file name is rejected by CheckEntries until the user enters one.
            txtFileName.Text = string.Empty;
            
            // Items[0] is read twice on purpose. The first removal shifts the list, so this drops
            // the first two entries of the chooser.
            uctEncodingChooser.ComboBox.Items.Remove(uctEncodingChooser.ComboBox.Items[0]);
            // Assumes the chooser holds at least two items. With fewer, the second read of
            // Items[0] fails.
            uctEncodingChooser.ComboBox.Items.Remove(uctEncodingChooser.ComboBox.Items[0]);
            // The combo text is a formula, so the default encoding is written as a quoted literal.
            uctEncodingChooser.ComboBox.Text = "\"Windows-1252\"";

            // With All selected, CheckEntries does not validate the empty range text, so the
            // default passes.
            uctRangeSelector.SelectionType = RangeType.All;
            uctRangeSelector.RangeText = string.Empty;

            lastTableName = string.Empty;
            // -1 never equals a real row count, so the first Refresh always applies the number in
            // the box.
            lastFieldNumber = -1;

            // rdbDelimited_CheckedChanged is wired in InitializeComponent, so this assignment can
            // already run that handler on the grid.
            rdbDelimited.Checked = true;
            rdbFixed.Checked     = false;

            // Sets the same enabled state the handler sets, so the combos match the format even
            // when no change event fires.
            cbxFieldDelimiter.Enabled = rdbDelimited.Checked;
            cbxTextQualifier.Enabled  = rdbDelimited.Checked;

            // Combo style lets the user type a value that is not in the list, which is why
            // CheckEntries also accepts formulas.
            cbxRowDelimiter.ComboBox.ComboStyle = ComboStyle.Combo;
            cbxRowDelimiter.ComboBox.Items.Clear();
            // Each item uses the same string as text and value. The chosen text is what
            // UpdateProperties saves as rowDelimiter.
            cbxRowDelimiter.ComboBox.Items.Add(new UIComboBoxItem("{CR}{LF}", "{CR}{LF}"));
            cbxRowDelimiter.ComboBox.Items.Add(new UIComboBoxItem("{CR}", "{CR}"));
            cbxRowDelimiter.ComboBox.Items.Add(new UIComboBoxItem("{LF}", "{LF}"));
            // The default row delimiter is the first item, {CR}{LF}. The text is set too, since
            // the saved value is read from Text.
            cbxRowDelimiter.ComboBox.SelectedIndex = 0;
            cbxRowDelimiter.ComboBox.Text = cbxRowDelimiter.ComboBox.Items[0].Text;

            cbxFieldDelimiter.ComboBox.ComboStyle = ComboStyle.Combo;
            cbxFieldDelimiter.ComboBox.Items.Clear();
            // These localized names are the ones CheckEntries compares against, through the same
            // resource keys, so the keys must stay in step with that check.
            cbxFieldDelimiter.ComboBox.Items.Add(new UIComboBoxItem(resMgr.GetRessource("Wrappers.FileToTable.None"),      resMgr.GetRessource("Wrappers.FileToTable.None")));
            cbxFieldDelimiter.ComboBox.Items.Add(new UIComboBoxItem(resMgr.GetRessource("Wrappers.FileToTable.PointComma"), resMgr.GetRessource("Wrappers.FileToTable.PointComma")));
            cbxFieldDelimiter.ComboBox.Items.Add(new UIComboBoxItem(resMgr.GetRessource("Wrappers.FileToTable.Comma"),      resMgr.GetRessource("Wrappers.FileToTable.Comma")));
            cbxFieldDelimiter.ComboBox.Items.Add(new UIComboBoxItem(resMgr.GetRessource("Wrappers.FileToTable.Tabulation"), resMgr.GetRessource("Wrappers.FileToTable.Tabulation")));
            cbxFieldDelimiter.ComboBox.Items.Add(new UIComboBoxItem(resMgr.GetRessource("Wrappers.FileToTable.VerticalBar"),resMgr.GetRessource("Wrappers.FileToTable.VerticalBar")));
            // The default is the second item, the PointComma name. Text is set from that same
            // item.
            cbxFieldDelimiter.ComboBox.SelectedIndex = 1;
            cbxFieldDelimiter.ComboBox.Text = cbxFieldDelimiter.ComboBox.Items[1].Text;

            cbxTextQualifier.ComboBox.ComboStyle = ComboStyle.Combo;
            cbxTextQualifier.ComboBox.Items.Clear();
            // Qualifier items are localized names as well. Only the combo text is saved, as
            // textQualifier.
            cbxTextQualifier.ComboBox.Items.Add(new UIComboBoxItem(resMgr.GetRessource("Wrappers.FileToTable.QuotationMark"), resMgr.GetRessource("Wrappers.FileToTable.QuotationMark")));
            cbxTextQualifier.ComboBox.Items.Add(new UIComboBoxItem(resMgr.GetRessource("Wrappers.FileToTable.Quote"), resMgr.GetRessource("Wrappers.FileToTable.Quote")));
            cbxTextQualifier.ComboBox.Items.Add(new UIComboBoxItem(resMgr.GetRessource("Wrappers.FileToTable.None"), resMgr.GetRessource("Wrappers.FileToTable.None")));
            cbxTextQualifier.ComboBox.SelectedIndex = 0;
            cbxTextQualifier.ComboBox.Text = cbxTextQualifier.ComboBox.Items[2].Text;

            cbxDateFormat.ComboBox.ComboStyle = ComboStyle.Combo;
            cbxDateFormat.ComboBox.Items.Clear();
            // Each culture adds all its patterns. A culture whose patterns cannot be read adds
            // nothing and the rest still load.
            SetFormatDateItem(PaseoCulture.None);
            SetFormatDateItem(PaseoCulture.American);
            SetFormatDateItem(PaseoCulture.English);
            SetFormatDateItem(PaseoCulture.French);
            // Several cultures can yield the same pattern, so duplicates are removed before the
            // final sort.
            DeleteFormatDateDoublon();
            // The list is sorted by DeleteFormatDateDoublon and then once more here.
            cbxDateFormat.ComboBox.Items.Sort();
            // Quoted because the field holds a formula that CheckEntries resolves before parsing
            // it as a date format.
            cbxDateFormat.ComboBox.Text = "\"yyyy-mm-dd\"";

            // Zero fields is the starting point. Both mapping paths refuse to build a mapping
            // while the box is 0.
            iupFieldNumber.Value   = 0;
            // At most 200 file fields can be declared. Start and length values each go up to 500.
            iupFieldNumber.Maximum = 200;
            // The minimum of 0 lets the grid be emptied through Refresh.
            iupFieldNumber.Minimum = 0;

            // With Empty IDs, the ContainsKey checks in CreateTable and the clear handler find
            // nothing, so no table is removed or reused.
            mappingTableId = Guid.Empty;
            workingTableId = Guid.Empty;
            sourceTableId  = Guid.Empty;

            // Table selection stays off because the target table comes from uctTableSelector or
            // from the grid, not from the mapper.
            ptmTableMapper.AllowTableSelection = false;
            // These captions are replaced by InitialiseTable when a mapping is built.
            ptmTableMapper.SetTargetColumnCaption("File Field");
            ptmTableMapper.SetMappingTypeCaption("Association Type");
            ptmTableMapper.SetExpressionCaption("Output");
            // Turns on the buttons the designer left off, so both the new-table request and
            // ignore-all are shown.
            ptmTableMapper.ShowNewTableButton = true;
            ptmTableMapper.ShowIgnoreAllButton = true;
            ptmTableMapper.ShowActivateOption = false;
            ptmTableMapper.AllowTableSelection = false;
            ptmTableMapper.MappingBehavior = ComponentBehavior.Relative;
            ptmTableMapper.ClearBehavior = ComponentBehavior.Relative;
            // The mapper's own new-table and clear buttons are routed to the two handlers at the
            // end of the class.
            ptmTableMapper.OnCustomMappingRequest += new CustomMappingEventHandler(ptmTableMapper_OnCustomMappingRequest);
            ptmTableMapper.OnClearRequest += new ClearEventHandler(ptmTableMapper_OnClearRequest);

            // Add, remove and insert each resync the number box and the field names and then
            // recheck the mapping.
            pgStructure.AfterAddRow             += new AfterAddRowEventHandler(pgStructure_AfterAddRow);
            pgStructure.AfterRemoveRow          += new AfterRemoveRowEventHandler(pgStructure_AfterRemoveRow);
            pgStructure.AfterInsertRow          += new AfterAddRowEventHandler(pgStructure_AfterInsertRow);
            // A cell edit recolours the row if it was the Type cell and then re-takes the
            // snapshot.
            pgStructure.OnUpdateCell            += new Mitanor.Controls.ListView.UpdateCellEventHandler(pgStructure_OnUpdateCell);
            pgStructure.SelectedRowChanged      += new SelectedRowChangedEventHandler(pgStructure_SelectedRowChanged);
            // Reapplies colours and editors after each grid refresh. It also re-takes the
            // snapshot.
            pgStructure.AfterRefresh            += new EventHandler(rdbDelimited_CheckedChanged);

            // The tooltips are localized while the captions above are fixed strings.
            ptmTableMapper.SetClearToolTip(resMgr.GetRessource("Wrappers.FileToTable.Reset"));
            ptmTableMapper.SetWizardToolTip(resMgr.GetRessource("Wrappers.FileToTable.Wizard"));
        }

        /// <summary>
        /// A culture whose patterns cannot be read is logged and skipped.
        /// </summary>
        private void SetFormatDateItem(PaseoCulture culture)
        {
            try
            {
                // Without this guard, a call made before InitializeComponent would fail on the
                // null control.
                if (cbxDateFormat != null && cbxDateFormat.ComboBox != null)
                {
                    DateTimeConvertor dtc = new DateTimeConvertor();
                    // A fresh converter is made for each culture. A failure in it is caught below
                    // and only this culture is lost.
                    string[]          culturePatterns = dtc.GetCulturePatterns(culture);

                    foreach (string culturePattern in culturePatterns)
                    {
                        // The list shows the quoted form, which is what ends up in the formula
                        // text. The raw pattern is kept as the item value.
                        cbxDateFormat.ComboBox.Items.Add(new UIComboBoxItem(FormulaConvertor.QuoteValue(culturePattern), culturePattern));
                    }
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
            }
        }

        private void DeleteFormatDateDoublon()
        {
            // An empty or missing list has nothing to deduplicate, so the method returns without
            // sorting.
            if (cbxDateFormat != null && cbxDateFormat.ComboBox != null && cbxDateFormat.ComboBox.Items != null && cbxDateFormat.ComboBox.Items.Count > 0)
            {
               // Sorting first is what puts equal texts side by side for the scan below.
               cbxDateFormat.ComboBox.Items.Sort();
               int i = 0;
               // Relies on the sort placing items with equal Text next to each other. The index is
               // not advanced after a removal, so runs of three or more collapse to one. For
               // example, [a, a, a, b] becomes [a, b].
               while (i < cbxDateFormat.ComboBox.Items.Count - 1)
               {
                 if (cbxDateFormat.ComboBox.Items[i].Text == cbxDateFormat.ComboBox.Items[i+1].Text)
                 {
                     cbxDateFormat.ComboBox.Items.RemoveAt(i);
                 }
                 else
                 {
                     // Moves on only when the neighbours differ, so the loop stops when i reaches
                     // the last item.
                     i++;
                 }
               }
            }
        }

        private void InitializeNavigationTree()
		{
            // The string indexer returns null for a missing key, so a tree without a Configuration
            // node fails here rather than at the guarded Find below.
            tvNavigation.Nodes.Remove(tvNavigation.Nodes["Configuration"].Nodes["Settings"]);

			// Passing false searches only the root nodes, so a Configuration node nested deeper is
			// not found.
			TreeNode[] tn = tvNavigation.Nodes.Find("Configuration", false);

            if (tn.Length > 0)
            {
                // Only Name is set here. The visible text comes from InitializeText once the
                // resources are available.
                tnFile      = new TreeNode();
                tnFile.Name = TREE_NODE_FILE;
                tn[0].Nodes.Add(tnFile);
                // The selection is reset to the first child after each addition, so the File node
                // ends up selected.
                tvNavigation.SelectedNode = tn[0].Nodes[0];

                // Each node is appended after any children Configuration already has, in the order
                // File, Structure, Mapping.
                tnStructure = new TreeNode();
                tnStructure.Name = TREE_NODE_STRUCTURE;
                tn[0].Nodes.Add(tnStructure);
                tvNavigation.SelectedNode = tn[0].Nodes[0];

                tnMapping = new TreeNode();
                tnMapping.Name = TREE_NODE_MAPPING;
                tn[0].Nodes.Add(tnMapping);
                tvNavigation.SelectedNode = tn[0].Nodes[0];
            }
		}

        private void InitializeParameterGrid()
        {
            // The same locals are reused for the StartPosition and Length headers.
            PaseoColumnHeader      ph;
            PaseoColumnHeader      phStart;
            PaseoColumnHeader      phLength;
            IntegerUpDown          ibox;

            // FileField
            ph = (PaseoColumnHeader)pgStructure.ColumnHeaders["FileField"];
            // Columns are found by name here, while rows are written by position 0 to 3 elsewhere.
            // The table must keep FileField, Type, StartPosition and Length in that order.
            ph.EditingControlType = PaseoEditingControlType.TextBox;
            ph.Text = resMgr.GetRessource("Wrappers.FileToTable.FileField");

            // Type
            PaseoColumnHeader ph2 = (PaseoColumnHeader)pgStructure.ColumnHeaders["Type"];
            ph2.EditingControlType = PaseoEditingControlType.ComboBox;
            ph2.ComboStyle = PaseoEditingStyle.Dropdown;

            // Text and value are the same string, which is what the grid stores in the Type cell.
            UIComboBoxItem itString = new UIComboBoxItem("Text", "Text");
            UIComboBoxItem itNumeric = new UIComboBoxItem("Numeric", "Numeric");
            UIComboBoxItem itDate = new UIComboBoxItem("Date", "Date");

            // Order matters: the first entry becomes the default type of new rows.
            UIComboBoxItem[] itemList1 = new UIComboBoxItem[3] { itString, itNumeric, itDate };
            ph2.ItemList = itemList1;

            // A new row's Type defaults to the first item, Text.
            pgStructure.CurrentTable.Columns["Type"].DefaultValue = itemList1[0].Text;

            ph2.Text = resMgr.GetRessource("Wrappers.FileToTable.Type");


            // StartPosition
            phStart = (PaseoColumnHeader)pgStructure.ColumnHeaders["StartPosition"];
            // This fixed caption is overwritten a few lines below by the localized one.
            phStart.Text          = "Start Position";
            phStart.ComboStyle    = PaseoEditingStyle.Combo;
            phStart.EditingControlType = PaseoEditingControlType.NumericUpDown;
            // The cast works because NumericUpDown was selected on the line before. With another
            // editor type it would fail.
            ibox                  = (IntegerUpDown) phStart.EditingControl;
            // Start positions range from 0 to 500. UpdateColorAndFormatCell reapplies the same
            // range.
            ibox.Maximum          = 500;
            ibox.Minimum          = 0;
            phStart.Text          = resMgr.GetRessource("Wrappers.FileToTable.StartPosition");

            // Length
            phLength            = (PaseoColumnHeader)pgStructure.ColumnHeaders["Length"];
            phLength.ComboStyle = PaseoEditingStyle.Combo;
            phLength.EditingControlType = PaseoEditingControlType.NumericUpDown;
            ibox                  = (IntegerUpDown) phLength.EditingControl;
            ibox.Maximum          = 500;
            ibox.Minimum          = 0;
            phLength.Text         = resMgr.GetRessource("Wrappers.FileToTable.Length");
        }

        private void AddRow()
        {
            try
            {
                // Does nothing when the grid has no table.
                if (pgStructure != null && pgStructure.CurrentTable != null)
                {
                    // The new row goes at the end, so its index equals the old row count.
                    Row r = pgStructure.CurrentTable.AddNewRow();

                    // The default name comes from the row index, so a row added at index 2 is
                    // called "Field #2". Type is Text and start and length are "0".
                    pgStructure.SetCellValue(r.Index, 0, string.Format("Field #{0}", r.Index));
                    pgStructure.SetCellValue(r.Index, 1, "Text");
                    pgStructure.SetCellValue(r.Index, 2, "0");
                    pgStructure.SetCellValue(r.Index, 3, "0");
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
            }
        }

        private void RemoveRow(int rowIndex)
        {
            try
            {
                // An index past the last row is ignored.
                if (pgStructure != null && pgStructure.CurrentTable != null && pgStructure.CurrentTable.Rows.Count > rowIndex)
                {
                    // Later rows move down one index. The callers rename every row afterwards.
                    pgStructure.CurrentTable.RemoveRow(rowIndex);
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
            }
        }

        /// <summary>
        /// subItemIndex is the Type column. The next two cells are StartPosition and Length, greyed
        /// out in delimited format.
        /// </summary>
        private void UpdateColorAndFormatCell(int itemIndex, int subItemIndex)
        {
            try
            {
                // The guard needs two cells after subItemIndex, for StartPosition and Length.
                if (pgStructure != null && pgStructure.Items != null && itemIndex < pgStructure.Items.Count && pgStructure.Items[itemIndex].SubItems != null && subItemIndex + 2 < pgStructure.Items[itemIndex].SubItems.Count)
                {
                    // In a list view, subitems use the row's colours while this is true, so it has
                    // to be false for the BackColor below to show.
                    pgStructure.Items[itemIndex].UseItemStyleForSubItems = false;
                    if (rdbDelimited.Checked == true)
                    {
                        // Colours apply to one row, but the editor type is set on the column
                        // header. Every row's StartPosition and Length editors switch together.
                        pgStructure.Items[itemIndex].SubItems[subItemIndex + 1].BackColor = Color.Silver;
                        pgStructure.Items[itemIndex].SubItems[subItemIndex + 2].BackColor = Color.Silver;
                        PaseoColumnHeader ph1;
                        PaseoColumnHeader ph2;
                        ph1 = (PaseoColumnHeader)pgStructure.ColumnHeaders["StartPosition"];
                        // Delimited mode uses plain text editors, so the 0 to 500 numeric limits
                        // do not apply while it is on.
                        ph1.EditingControlType = PaseoEditingControlType.TextBox;
                        ph2 = (PaseoColumnHeader)pgStructure.ColumnHeaders["Length"];
                        ph2.EditingControlType = PaseoEditingControlType.TextBox;
                    }
                    else
                    {
                        // Fixed mode restores the normal window colour, so start and length look
                        // editable again.
                        pgStructure.Items[itemIndex].SubItems[subItemIndex + 1].BackColor = SystemColors.Window;
                        pgStructure.Items[itemIndex].SubItems[subItemIndex + 2].BackColor = SystemColors.Window;
                        PaseoColumnHeader ph1;
                        PaseoColumnHeader ph2;
                        IntegerUpDown ibox;
                        ph1 = (PaseoColumnHeader)pgStructure.ColumnHeaders["StartPosition"];
                        // The 0..500 limits are applied again each time the editor switches back
                        // to IntegerUpDown, matching InitializeParameterGrid.
                        ph1.EditingControlType = PaseoEditingControlType.NumericUpDown;
                        // Switching the editor type can create a new editor, which is why the
                        // limits are set again on the control just obtained.
                        ibox = (IntegerUpDown)ph1.EditingControl;
                        ibox.Maximum         = 500;
                        ibox.Minimum         = 0;
                        ph2 = (PaseoColumnHeader)pgStructure.ColumnHeaders["Length"];
                        ph2.EditingControlType = PaseoEditingControlType.NumericUpDown;
                        ibox = (IntegerUpDown)ph2.EditingControl;
                        ibox.Maximum = 500;
                        ibox.Minimum = 0;
                    }
                }
            }
            catch(Exception exc)
            {
                Console.WriteLine(exc.ToString());
            }
        }

        private void PerformFileFieldCellValue()
        {
            try
            {
                // Does nothing when the grid has no table or rows.
                if (pgStructure != null && pgStructure.CurrentTable != null && pgStructure.CurrentTable.Rows != null)
                {
                    // The loop runs over a copy of the row collection, so changes made through the
                    // grid do not disturb the enumeration.
                    RowCollection rowCol = (RowCollection)pgStructure.CurrentTable.Rows.Clone();
                    foreach (Row r in rowCol)
                    {
                        // Names always follow the row index. After an insert or removal every row
                        // is renamed, for example to "Field #0", "Field #1", and so on.
                        pgStructure.SetCellValue(r.Index, 0, string.Format("Field #{0}", r.Index));
                    }
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
            }
        }

        private void PerformColorAndFormatCell()
        {
            try
            {
                if (pgStructure != null && pgStructure.CurrentTable != null && pgStructure.CurrentTable.Rows != null)
                {
                    RowCollection rowCol = (RowCollection)pgStructure.CurrentTable.Rows.Clone();
                    foreach (Row r in rowCol)
                    {
                        // Column 1 is Type, so StartPosition and Length are columns 2 and 3, which
                        // the method recolours.
                        UpdateColorAndFormatCell(r.Index, 1);
                    }
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
            }
        }

        /// <summary>
        /// Replaces the working table and reuses or creates the mapping table, storing their IDs in
        /// the fields.
        /// </summary>
        private void CreateTable(out Table workingTable, out Table mappingTable)
        {
            // The mapper is cleared before its tables are replaced.
            ptmTableMapper.Clear();

            // Both out parameters are assigned before the try. The method still returns valid
            // tables when the catch swallows an exception.
            workingTable = new Table();
            mappingTable = new Table();

            try
            {
                // Any working table from an earlier mapping is dropped before a new one is made.
                // Each call therefore leaves only one working table in the scenario.
                if (scenario.Tables.ContainsKey(workingTableId))
                {
                    // Removed by ID, so a renamed working table from an earlier mapping is still
                    // found.
                    scenario.Tables.RemoveByID(workingTableId);
                }

                workingTable = new Table();
                DuplicateFileNamesManager newName = new DuplicateFileNamesManager(DuplicateMode.Index);
                // Every table name is declared, including the mapping table, so the new name
                // cannot clash with any of them.
                foreach (Table t in scenario.Tables)
                {
                    newName.DeclareFileName(t.Name);
                }
                // The name starts from "FileToTableMapping" and is made unique against every table
                // name already in the scenario.
                workingTable.Name        = newName.GetNewFileName("FileToTableMapping");
                // Marked as a system table, which btnSetMapping_Click refuses as a mapping target.
                workingTable.SystemTable = true;
                scenario.Tables.Add(workingTable);
                // The new ID is stored right away so that the next CreateTable or a clear can find
                // and remove this table.
                workingTableId = workingTable.ID;

                // An existing mapping table is reused with its rows cleared, so mappingTableId
                // stays the same across remappings.
                if (scenario.Tables.ContainsKey(mappingTableId))
                {
                    mappingTable = scenario.Tables[mappingTableId];
                    // The old rows are cleared because InitialiseTable adds a full new set of
                    // rows.
                    mappingTable.ClearAllRows();
                }
                else
                {
                    mappingTable = PublicTableStructure.CreateMappingTable();
                    // The ID is recorded before the table is added, and UpdateProperties later
                    // saves it as mappingTableId.
                    mappingTableId = mappingTable.ID;
                    scenario.Tables.Add(mappingTable);
                }

                // The mapper gets the scenario again after the table list changed.
                ptmTableMapper.UpdateScenarioCommand(scenario);
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
            }
        }

        /// <summary>
        /// Fills the mapping table, working table and output list from the selected table and the
        /// first fieldNumber grid rows. With fieldNumber 0, all three stay empty.
        /// </summary>
        private void InitialiseTable(int fieldNumber, out ArrayList outputList, out ColumnCollection fileFieldList, ref Table sourceTable, ref Table mappingTable, ref Table workingTable)
        {
            // Assigned before the try for the same reason as in CreateTable.
            outputList = new ArrayList();
            fileFieldList = new ColumnCollection();
            try
            {
                ptmTableMapper.SetTargetColumnCaption("Column");
                ptmTableMapper.SetMappingTypeCaption("Association Type");
                ptmTableMapper.SetExpressionCaption("Output");

                // With 0 fields, the loop below does not run and the mapper receives empty lists.
                if (fieldNumber != 0)
                {
                    // Init from scenario table
                    for (int i = 0; i < sourceTable.Columns.Count; i++)
                    {
                        Row r = mappingTable.AddNewRow();

                        // The row index is set to the column position so that mapping rows line up
                        // with target columns.
                        r.Index = i;

                        // The working column reuses the source column's name and ID. The same
                        // Column object goes into both fileFieldList and the working table.
                        Column col = new Column(sourceTable.Columns[i].Name, 
                                    ColumnType.Text, sourceTable.Columns[i].ID);

                        // This uses the sourceTableId field, not sourceTable.ID, so both callers
                        // set the field before calling in.
                        r.SetCellValue("TargetTableID", sourceTableId.ToString());
                        // Each row records which column of the target table it fills.
                        r.SetCellValue("TargetColumnID", sourceTable.Columns[i].ID.ToString());

                        fileFieldList.Add(col);
                        workingTable.Columns.Add(col);

                        // The first fieldNumber columns are mapped by expression to the file field
                        // of the same position. Any remaining columns fall back to Ignore with an
                        // empty expression. For example, with 3 table columns and fieldNumber 2,
                        // columns 0 and 1 get HandledData and column 2 gets Ignore.
                        if (i < fieldNumber)
                        {
                            r.SetCellValue("MappingType", MappingType.HandledData.ToString());
                            // Reads grid rows by position, so the grid must hold at least
                            // min(fieldNumber, column count) rows. Callers check that the row
                            // count equals the field number first.
                            r.SetCellValue("Expression" , pgStructure.Items[i].SubItems[0].Text);
                            // The entry's name matches the Expression above, so AddOuputListMember
                            // can later find it by name.
                            outputList.Add(new HandledData(pgStructure.Items[i].SubItems[0].Text, pgStructure.Items[i].SubItems[0].Text, PaseoCustomType.Text));
                        }
                        else
                        {
                            r.SetCellValue("MappingType", MappingType.Ignore.ToString());
                            r.SetCellValue("Expression" , "");
                        }
                    }


                    // Manage the case when user as few columns
                    if (fieldNumber > sourceTable.Columns.Count)
                    {
                        // Extra fields beyond the table's columns get output entries named by
                        // index but no mapping row. With 2 columns and 4 fields, entries "Field
                        // #2" and "Field #3" are added, and the list holds 4 entries.
                        for (int i = sourceTable.Columns.Count; i < fieldNumber; i++)
                        {
                            string title = string.Format("Field #{0}", i);
                            outputList.Add(new HandledData(title, title, PaseoCustomType.Text));
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
            }
        }

        private void ConfigPaseoOutputMapper(ArrayList outputList, ColumnCollection fileFieldList, Table mappingTable)
        {
            // The handled data list and mapping table are given to the mapper before its column
            // list.
            ptmTableMapper.SetHandledDataList(outputList);
            ptmTableMapper.SetMappingTable(mappingTable);
            // Mapping control is off and column selection on, so the user can change which column
            // each field fills.
            ptmTableMapper.ControlMapping = false;
            ptmTableMapper.AllowColumnSelection = true;
            // The column list is a plain copy of fileFieldList, holding the same Column objects.
            ptmTableMapper.SetColumnList(new ArrayList(fileFieldList));
            // Activating the mapper is what makes GetMappingTable return this table, and
            // UpdateProperties then saves the mapping as activated.
            ptmTableMapper.IsActive = true;
            ptmTableMapper.AutoAdjustColumns();

            // Tables were added or removed in the scenario, so the table manager reloads from it.
            paseoTableMgr.RefreshManager();
            paseoTableMgr.LoadObjects(scenario.Tables);

            // Called after the table manager reload so the selector again shows the mapped table.
            RefreshTableSelector();
        }

        private void RefreshTableSelector()
        {
            try
            {
                // With an Empty or missing ID, a null result or an exception both leave the
                // selector as it was.
                Table t = scenario.Tables[sourceTableId];
                
                if (t != null)
                {
                    // The selector gets a clone, not the scenario's own table object.
                    uctTableSelector.SelectedValue = t.Clone();
                    // The text is set too, so the selector shows the table's name as well as
                    // holding it.
                    uctTableSelector.Text = t.Name;
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
            }
        }

        private bool CheckFileFieldNumber()
        {
            try
            {
                // The number box and grid row count must match before any mapping is built.
                if (iupFieldNumber.Value != pgStructure.CurrentTable.Rows.Count)
                {
                    MessageBox.Show(resMgr.GetRessource("Wrappers.FileToTable.FieldNumberError"), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
                // Any error, such as a grid without a table, counts as a mismatch.
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the mapper's output list after the field list changed, but only if a mapping
        /// already exists.
        /// </summary>
        private void AddOuputListMember()
        {
            try
            {
                Table currentMappingTable = ptmTableMapper.GetMappingTable();
                // A missing or empty mapping table means there is nothing to recheck, so the grid
                // change is kept without a prompt.
                if (currentMappingTable != null && currentMappingTable.Rows.Count > 0)
                {
                    // The prompt is shown after the grid has already changed, which is why a
                    // cancel has to restore the snapshot.
                    DialogResult dr = MessageBox.Show(resMgr.GetRessource("Wrappers.TableToFile.ChangedMapping"), ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

                    // Cancelling undoes the grid edit that triggered this call by restoring the
                    // last snapshot. Row count and lastFieldNumber return to the snapshot as well.
                    if (dr != DialogResult.OK)
                    {
                        SetTableStructure();
                        return;
                    }

                    // The snapshot is taken only after the user confirms. A later cancel then
                    // returns to this state.
                    SaveTableStructure();

                    // Unlike InitialiseTable, every grid row becomes an entry, not just the first
                    // fieldNumber rows. The grid handlers have already made the box equal the row
                    // count.
                    ArrayList outputList = new ArrayList();
                    RowCollection rowCol = (RowCollection)pgStructure.CurrentTable.Rows.Clone();

                    foreach (Row r in rowCol)
                    {
                        // GetCellValue(0) is the FileField cell, which holds the index-based name
                        // given by PerformFileFieldCellValue.
                        outputList.Add(new HandledData(r.GetCellValue(0), r.GetCellValue(0), PaseoCustomType.Text));
                    }

                    // The new list replaces the old one before the mapping rows are checked
                    // against it.
                    ptmTableMapper.SetHandledDataList(outputList);

                    // Any mapping row whose expression no longer names a current file field
                    // (compared case-insensitively) is turned back into an Ignore. For example, with
                    // fields "Field #0" and "Field #1", removing row 0 renumbers the survivor to
                    // "Field #0". A mapping to "Field #1" then becomes Ignore, while a mapping to
                    // "Field #0" is kept.
                    for (int index = 0; index < currentMappingTable.Rows.Count; index++)
                    {
                        Row mappingRow = currentMappingTable.Rows[index];
                        bool isPresent = false;
                        if (outputList.Count > 0)
                        {
                            foreach( HandledData a  in outputList )
                            {
                                if (a.DisplayName.ToLower() == mappingRow.GetCellValue("Expression").ToLower())
                                {
                                    isPresent = true;
                                    break;
                                }
                            }
                            if (isPresent == false)
                            {
                                mappingRow.SetCellValue("MappingType", MappingType.Ignore.ToString());
                            }
                        }
                        else
                        {
                            mappingRow.SetCellValue("MappingType", MappingType.Ignore.ToString());
                        }
                    }

                    // The mapper is handed the same table again so that it shows the types changed
                    // to Ignore.
                    ptmTableMapper.SetMappingTable(currentMappingTable);
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
            }
        } 

        private void SaveTableStructure()
        {
            // Names and colours are refreshed first, so the snapshot holds index-based names.
            PerformFileFieldCellValue();
            PerformColorAndFormatCell();
            // This snapshot is what SetTableStructure restores when the user cancels a change.
            saveTable = (Table)pgStructure.CurrentTable.Clone();
        }

        private void SetTableStructure()
        {
            // Without a snapshot, a cancel leaves the grid as the user changed it.
            if (saveTable != null)
            {
                // Cloned again so that the snapshot survives repeated restores.
                pgStructure.CurrentTable = (Table)saveTable.Clone();
                // The column headers are set up again because the grid now holds a different table
                // object.
                InitializeParameterGrid();

                // The restored table is a clone of saveTable, so both have the same rows and index
                // stays in range for both.
                for (int index = 0; index < pgStructure.CurrentTable.Rows.Count; index++)
                {
                    // Types are matched case-insensitively, and anything unknown becomes Text.
                    switch (saveTable.Rows[index].GetCellValue("Type").ToLower())
                    {
                        case "text":
                            // The matched type is set as the DefaultValue of the row's Type
                            // column.
                            pgStructure.CurrentTable.Rows[index].Columns["Type"].DefaultValue = "Text";
                            break;

                        case "numeric":
                            pgStructure.CurrentTable.Rows[index].Columns["Type"].DefaultValue = "Numeric";
                            break;

                        case "date":
                            pgStructure.CurrentTable.Rows[index].Columns["Type"].DefaultValue = "Date";
                            break;

                        default:
                            pgStructure.CurrentTable.Rows[index].Columns["Type"].DefaultValue = "Text";
                            break;
                    }
                }

                // Names and colours are reapplied, since the restored rows have not been through
                // the grid handlers.
                PerformFileFieldCellValue();
                PerformColorAndFormatCell();

                // The number box and lastFieldNumber follow the restored row count.
                iupFieldNumber.Value = pgStructure.CurrentTable.Rows.Count;
                lastFieldNumber = iupFieldNumber.Value;
            }
        }
		#endregion

		#region Overridden methods
		/// <summary>
		/// Collects one message line per invalid entry and returns false if any entry failed.
		/// </summary>
		protected override bool CheckEntries(ref string msg)
		{
			// Every check runs even after one fails, so msg collects all the problems at once.
			bool retVal = true;

            // A name whose syntax the box rejects fails here, as does an empty one.
            if (txtFileName.HasValidSyntax == false || txtFileName.Text == string.Empty)
			{
                msg += string.Format("{0}: {1}", resMgr.GetRessource("Wrappers.Messages.InvalidParameters"), resMgr.GetRessource("Wrappers.FileToTable.FileName"));
				msg += Environment.NewLine;
				retVal = false;
			}

			// The range formula is only validated when explicit row indexes are selected. With all
			// rows selected, the range text is ignored here.
			if (uctRangeSelector.SelectionType == RangeType.Range && !FormulaComputor.IsValidFormula(uctRangeSelector.RangeText, scenario))
			{
                msg += string.Format("{0}: {1}", resMgr.GetRessource("Wrappers.Messages.InvalidParameters"), resMgr.GetRessource("Wrappers.FileToTable.RangeSelection"));
				msg += Environment.NewLine;
				retVal = false;
			}

            // The combo's own items (the named delimiters) are not formulas: they pass as they are,
            // and the task reads them by name.
            bool namedFieldDelimiter = cbxFieldDelimiter.ComboBox.Items[cbxFieldDelimiter.ComboBox.Text] != null;
            // Only typed text is checked as a formula. A named delimiter skips this check.
            if (!namedFieldDelimiter && !FormulaComputor.IsValidFormula(cbxFieldDelimiter.ComboBox.Text, scenario))
            {
                msg += string.Format("{0}: {1}", resMgr.GetRessource("Wrappers.Messages.InvalidParameters"), resMgr.GetRessource("Wrappers.FileToTable.FieldDelimiter"));
                msg += Environment.NewLine;
                retVal = false;
            }
            // The value is lowercased here because the resource names below are lowercased before
            // comparison.
            string fieldDelimiter = (namedFieldDelimiter ? cbxFieldDelimiter.ComboBox.Text : FormulaComputor.Resolve(cbxFieldDelimiter.ComboBox.Text, scenario)).ToLower();
            // A delimiter is accepted if it resolves to one of the localized names or is at most
            // one character long. For example, "|" passes, while "ab" fails unless it equals one
            // of the names.
            if (fieldDelimiter != resMgr.GetRessource("Wrappers.FileToTable.PointComma").ToLower() &&
                fieldDelimiter != resMgr.GetRessource("Wrappers.FileToTable.Comma").ToLower() &&
                fieldDelimiter != resMgr.GetRessource("Wrappers.FileToTable.VerticalBar").ToLower() &&
                fieldDelimiter != resMgr.GetRessource("Wrappers.FileToTable.Tabulation").ToLower() &&
                fieldDelimiter != resMgr.GetRessource("Wrappers.FileToTable.None").ToLower()       && 
                fieldDelimiter.Length > 1)
            {
                // An empty delimiter also passes the check above, since its length of 0 is not
                // more than 1.
                msg += string.Format(resMgr.GetRessource("Wrappers.FileToTable.InvalidFieldDelimiter"));
                msg += Environment.NewLine;
                retVal = false;
            }

            // An invalid formula is not resolved, so the date format is parsed only when the
            // formula is valid.
            if (!FormulaComputor.IsValidFormula(cbxDateFormat.ComboBox.Text, scenario))
            {
                msg += string.Format("{0}: {1}", resMgr.GetRessource("Wrappers.Messages.InvalidParameters"), resMgr.GetRessource("Wrappers.FileToTable.DateFormat"));
                msg += Environment.NewLine;
                retVal = false;
            }
            else
            {
                // The formula is resolved against the scenario first, so the quoted default
                // "yyyy-mm-dd" reaches the analyser as the pattern inside the quotes.
                string            dateFormat = FormulaComputor.Resolve(cbxDateFormat.ComboBox.Text, scenario);
                DateFormatAnalyser dfa = new DateFormatAnalyser();
                // The format must both be a valid formula and, once resolved, be understood by
                // DateFormatAnalyser.
                if (dfa.Parse(dateFormat) == false)
                {
                    msg +=  string.Format("{0}: invalid format", resMgr.GetRessource("Wrappers.FileToTable.DateFormat"));
                    retVal = false;
                }
            }

            // The selector can be empty, in which case the table check below is skipped.
            Table sourceTable = (Table)uctTableSelector.SelectedValue;
            // Only checked once a mapping has been set, which is when lastTableName is not empty.
            // The comparison is by ID, as the selector may hold a clone of the scenario's table
            // (see RefreshTableSelector).
            if (sourceTable != null && sourceTableId != System.Guid.Empty && lastTableName != string.Empty && sourceTable.ID != sourceTableId)
            {
                msg += string.Format("Your actual select SYSAREL table seams to be wrong with the mapping table{0}", Environment.NewLine);
                retVal = false;
                // Navigates by name under the first root node. This assumes the Configuration node
                // is first and holds the Mapping node added by InitializeNavigationTree.
                tvNavigation.SelectedNode = tvNavigation.Nodes[0].Nodes[TREE_NODE_MAPPING];
            }
            
            return retVal;
		}

		public override void DeleteSpecificResources()
		{
			// Adds nothing to the base cleanup.
			base.DeleteSpecificResources();
		}

		protected override void DoExecutionTest()
		{
			// A new task is created for each test run. It only executes if it reports
			// Initialized after reading the scenario.
			localTask = new FileToTableTask();

			if (localTask != null)
			{
				// Both handlers are attached. The form's own handler refreshes managers and public
				// properties after the run.
				localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(executionTester_OnTaskFinished);
                localTask.OnTaskFinished += new TaskExecutionFinishedEventHandler(OnTaskFinished);
				// The form receives the task's log lines.
				localTask.RegisterLogCollector(this);
				// The new task reads its settings from the scenario for this treatment.
				localTask.SetProperties(treatmentID, scenario);

				if (localTask.GetState() == TaskState.Initialized)
				{
					// Execute runs only in the Initialized state, so a task that could not read
					// its settings does not run.
					localTask.Execute();
				}
			}
		}

		/// <summary>
		/// Only adds properties that are missing, so existing values are never overwritten here.
		/// </summary>
		public override void CreateProperties()
		{
			// The base properties are added first, and the step's own are added only when missing.
			base.CreateProperties();

			// All the properties below are added to this one collection, which the return-property
			// helper reads at the end.
			PropertyCollection props = Properties;

            if (pgStructure != null && pgStructure.CurrentTable != null)
            {
                // Gives the structure table a fresh ID. The next UpdateProperties then stores it
                // under an ID of its own.
                pgStructure.CurrentTable.ID = System.Guid.NewGuid();
            }

            /*** Input Editor ***/

			Property prop = props["fileName"];

			if (prop == null)
			{
				// Defaults are empty strings for text settings and the empty GUID for table IDs,
				// so a fresh step refers to no table.
				prop = new Property("fileName", string.Empty, PaseoCustomType.Text, false);
				props.Add(prop);
			}

            prop = props["encoding"];

            if (prop == null)
            {
                prop = new Property("encoding", string.Empty, PaseoCustomType.Text, false);
                props.Add(prop);
            }

            prop = props["allRows"];

			if (prop == null)
			{
				// allRows starts as "false" and delimitedFormat as "true", both lowercased like
				// the values UpdateProperties writes.
				prop = new Property("allRows", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false);
				props.Add(prop);
			}

            prop = props["indexRows"];

            if (prop == null)
            {
                prop = new Property("indexRows", string.Empty, PaseoCustomType.Text, false);
                props.Add(prop);
            }

            prop = props["fieldNumber"];

			if (prop == null)
			{
                prop = new Property("fieldNumber", "0", PaseoCustomType.Text, false);
				props.Add(prop);
			}

			prop = props["rowDelimiter"];

			if (prop == null)
			{
				prop = new Property("rowDelimiter", string.Empty, PaseoCustomType.Text, false);
				props.Add(prop);
			}

            prop = props["fieldDelimiter"];

            if (prop == null)
            {
                prop = new Property("fieldDelimiter", string.Empty, PaseoCustomType.Text, false);
                props.Add(prop);
            }

			prop = props["delimitedFormat"];

			if (prop == null)
			{
				prop = new Property("delimitedFormat", bool.TrueString.ToLower(), PaseoCustomType.Boolean, false);
				props.Add(prop);
			}

			prop = props["textQualifier"];

			if (prop == null)
			{
				prop = new Property("textQualifier", string.Empty, PaseoCustomType.Text, false);
				props.Add(prop);
			}

            prop = props["dateFormat"];

            if (prop == null)
            {
                prop = new Property("dateFormat", string.Empty, PaseoCustomType.Text, false);
                props.Add(prop);
            }

            prop = props["structureTableId"];

            if (prop == null)
            {
                // Saved as an empty GUID, the ID finds no table in SetProperties, so the grid
                // keeps the table the designer loaded.
                prop = new Property("structureTableId", System.Guid.Empty.ToString(), PaseoCustomType.Text, false);
                props.Add(prop);
            }

            /*** Mapping ***/
            prop = props["mappingTableId"];

            if (prop == null)
            {
                prop = new Property("mappingTableId", System.Guid.Empty.ToString(), PaseoCustomType.Text, false);
                props.Add(prop);
            }

            prop = props["mappingTableActivated"];

            if (prop == null)
            {
                prop = new Property("mappingTableActivated", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false);
                props.Add(prop);
            }

            /* Working */

            prop = props["workingTableId"];

            if (prop == null)
            {
                prop = new Property("workingTableId", System.Guid.Empty.ToString(), PaseoCustomType.Text, false);
                props.Add(prop);
            }

			prop = props["sourceTableId"];

			if (prop == null)
			{
                prop = new Property("sourceTableId", System.Guid.Empty.ToString(), PaseoCustomType.Text, false);
				props.Add(prop);
			}

            prop = props["sourceTableColumnNumber"];

			if (prop == null)
			{
                // Starts at "0". SetProperties rebuilds the mapper only for a count above zero.
                prop = new Property("sourceTableColumnNumber", "0", PaseoCustomType.Numeric, false);
				props.Add(prop);
			}

            prop = props["decimalSeparator"];

            if (prop == null)
            {
                prop = new Property("decimalSeparator", string.Empty, PaseoCustomType.Text, false);
                props.Add(prop);
            }

            prop = props["dateFormat"];

            if (prop == null)
            {
                prop = new Property("dateFormat", string.Empty, PaseoCustomType.Text, false);
                props.Add(prop);
            }

            /*** Return properties ***/

			prop = props["CurrentIndex"];

			if (prop == null)
			{
				// The two return properties pass true as the last argument, where every input
				// property passes false.
				prop = new Property("CurrentIndex", "0", PaseoCustomType.Numeric, true);
				props.Add(prop);
			}

			prop = props["NumbersOfRow"];

			if (prop == null)
			{
				prop = new Property("NumbersOfRow", "0", PaseoCustomType.Numeric, true);
				props.Add(prop);
			}

			// The return properties are created in the collection before the public properties are
			// filled from it.
			PublicProperties.CreateReturnProperties(props);
			PopulatePublicProperties();
		}

		protected override void InitializeText()
		{
			// The base texts are set before the step's own.
			base.InitializeText();

			// tnFile and the other nodes exist only if InitializeNavigationTree found the
			// Configuration node.
			tnFile.Text = resMgr.GetRessource("Wrappers.FileToTable.TabFile");
			tpFile.Text = resMgr.GetRessource("Wrappers.FileToTable.TabTable");

            tnStructure.Text = resMgr.GetRessource("Wrappers.FileToTable.TabStructure");
			tpStructure.Text = resMgr.GetRessource("Wrappers.FileToTable.TabStructure");

            tnMapping.Text = resMgr.GetRessource("Wrappers.FileToTable.TabMapping");
            tpMapping.Text = resMgr.GetRessource("Wrappers.FileToTable.TabMapping");

            // TabPage File
			txtFileName.Caption          = resMgr.GetRessource("Wrappers.FileToTable.FileName");
			uctEncodingChooser.Caption    = resMgr.GetRessource("Wrappers.FileToTable.FileEncoding");
			uctRangeSelector.Caption     = resMgr.GetRessource("Wrappers.FileToTable.RangeSelection");

            // TabPage Structure
            rdbDelimited.Text            = resMgr.GetRessource("Wrappers.FileToTable.DelimitedFormat");
            rdbFixed.Text                = resMgr.GetRessource("Wrappers.FileToTable.FixedFormat");
            cbxRowDelimiter.Caption     = resMgr.GetRessource("Wrappers.FileToTable.RowDelimiter");
            cbxFieldDelimiter.Caption   = resMgr.GetRessource("Wrappers.FileToTable.FieldDelimiter");
            cbxDateFormat.Caption       = resMgr.GetRessource("Wrappers.FileToTable.DateFormat");
            cbxTextQualifier.Caption    = resMgr.GetRessource("Wrappers.FileToTable.TextQualifier");
            lblField.Text               = resMgr.GetRessource("Wrappers.FileToTable.FieldNumber");
            btnRefresh.Text             = resMgr.GetRessource("Wrappers.FileToTable.Refresh");
 
            // TabPage Mapping
            gbxMapping.Text             = resMgr.GetRessource("Wrappers.FileToTable.Mapping");
			lblTable.Text               = resMgr.GetRessource("Wrappers.FileToTable.SysarelTable");
            btnSetMapping.Text          = resMgr.GetRessource("Wrappers.FileToTable.SetMappingTable");
        }

		/// <summary>
		/// Loads a saved step into the controls. Each property is loaded in its own try, so one bad
		/// value does not stop the rest.
		/// </summary>
		public override void SetProperties(Guid treatmentID, Scenario scenario)
		{
			// The base call comes first, since the rest reads Properties and the scenario it sets
			// up.
			base.SetProperties(treatmentID, scenario);
            // Gives the registered controls the scenario before any formula text is converted
            // against it.
            UpdateScenarioCommand(scenario);

			// A null collection skips the loading, but InitializeText still runs below.
			PropertyCollection props = Properties;

			if (props != null)
			{
                // Input properties

                Property prop = props["Edited"];

				if (prop != null)
				{
                    // Only a step saved at least once through UpdateProperties has "Edited" set to
                    // "true". Booleans are stored as lower-case strings.
                    if (prop.Value.ToLower() == "true")
                    {
                        prop = props["fileName"];
                        if (prop != null)
                        {
                            try
                            {
                                // Stored text is converted in ToFormula mode before it is shown in
                                // the box.
                                txtFileName.Text = FormulaConvertor.ConvertTo(prop.Value, scenario, ConvertMode.ToFormula);
                            }
                            catch (PaseoException pexc)
                            {
                                // A failing property is reported in a dialog and loading carries
                                // on with the next property.
                                ExceptionBox.Show(pexc);
                            }
                            catch (Exception exc)
                            {
                                ExceptionBox.Show(new PaseoException(exc));
                            }
                        }

                        prop = props["encoding"];
                        if (prop != null)
                        {
                            try
                            {
                                uctEncodingChooser.ComboBox.Text          = FormulaConvertor.ConvertTo(prop.Value, scenario, ConvertMode.ToFormula);
                            }
                            catch (PaseoException pexc)
                            {
                                ExceptionBox.Show(pexc);
                            }
                            catch (Exception exc)
                            {
                                ExceptionBox.Show(new PaseoException(exc));
                            }
                        }

                        prop = props["allRows"];
                        if (prop != null)
                        {
                            try
                            {
                                // Convert.ToBoolean accepts "true" and "false" in either case.
                                bool allRows = Convert.ToBoolean(prop.Value);
                                if (allRows)
                                {
                                    uctRangeSelector.SelectionType = RangeType.All;
                                }
                                else
                                {
                                    // "false" selects an explicit range, whose text is restored
                                    // just below.
                                    uctRangeSelector.SelectionType = RangeType.Range;
                                }
                            }
                            catch (PaseoException pexc)
                            {
                                ExceptionBox.Show(pexc);
                            }
                            catch (Exception exc)
                            {
                                ExceptionBox.Show(new PaseoException(exc));
                            }
                        }

                        prop = props["indexRows"];
                        if (prop != null)
                        {
                            try
                            {
                                uctRangeSelector.RangeText = FormulaConvertor.ConvertTo(prop.Value, scenario, ConvertMode.ToFormula);
                            }
                            catch (PaseoException pexc)
                            {
                                ExceptionBox.Show(pexc);
                            }
                            catch (Exception exc)
                            {
                                ExceptionBox.Show(new PaseoException(exc));
                            }
                        }

                        prop = props["delimitedFormat"];
                        if (prop != null)
                        {
                            try
                            {
                                // Only the delimited button is set. Its CheckedChanged handler
                                // runs when the value changes, and the direct call further down
                                // covers the case where it does not.
                                rdbDelimited.Checked = Convert.ToBoolean(prop.Value);
                            }
                            catch (PaseoException pexc)
                            {
                                ExceptionBox.Show(pexc);
                            }
                            catch (Exception exc)
                            {
                                ExceptionBox.Show(new PaseoException(exc));
                            }
                        }

                        prop = props["rowDelimiter"];

                        if (prop != null)
                        {
                            try
                            {
                                // The row, field and date settings are converted the same way as
                                // the file name before reaching their combos.
                                cbxRowDelimiter.ComboBox.Text = FormulaConvertor.ConvertTo(prop.Value, scenario, ConvertMode.ToFormula);
                            }
                            catch (PaseoException pexc)
                            {
                                ExceptionBox.Show(pexc);
                            }
                            catch (Exception exc)
                            {
                                ExceptionBox.Show(new PaseoException(exc));
                            }
                        }

                        prop = props["fieldDelimiter"];

                        if (prop != null)
                        {
                            try
                            {
                                cbxFieldDelimiter.ComboBox.Text = FormulaConvertor.ConvertTo(prop.Value, scenario, ConvertMode.ToFormula);
                            }
                            catch (PaseoException pexc)
                            {
                                ExceptionBox.Show(pexc);
                            }
                            catch (Exception exc)
                            {
                                ExceptionBox.Show(new PaseoException(exc));
                            }
                        }

                        prop = props["dateFormat"];

                        if (prop != null)
                        {
                            try
                            {
                                cbxDateFormat.ComboBox.Text = FormulaConvertor.ConvertTo(prop.Value, scenario, ConvertMode.ToFormula);
                            }
                            catch (PaseoException pexc)
                            {
                                ExceptionBox.Show(pexc);
                            }
                            catch (Exception exc)
                            {
                                ExceptionBox.Show(new PaseoException(exc));
                            }
                        }

                        prop = props["textQualifier"];

                        if (prop != null)
                        {
                            try
                            {
                                cbxTextQualifier.ComboBox.Text = FormulaConvertor.ConvertTo(prop.Value, scenario, ConvertMode.ToFormula);
                            }
                            catch (PaseoException pexc)
                            {
                                ExceptionBox.Show(pexc);
                            }
                            catch (Exception exc)
                            {
                                ExceptionBox.Show(new PaseoException(exc));
                            }
                        }

                        prop = props["fieldNumber"];
                        if (prop != null)
                        {
                            try
                            {
                                // Must come before the structure table below, whose rows are
                                // filtered by this value.
                                iupFieldNumber.Value = Convert.ToInt32(prop.Value);
                            }
                            catch (PaseoException pexc)
                            {
                                ExceptionBox.Show(pexc);
                            }
                            catch (Exception exc)
                            {
                                ExceptionBox.Show(new PaseoException(exc));
                            }
                        }

                        // Filled from the structure table below. The mapper is rebuilt only if it
                        // ends up non-empty.
                        ArrayList outputList = new ArrayList();
                        prop = props["structureTableId"];
                        if (prop != null)
                        {
                            try
                            {
                                // A malformed GUID throws here and the general catch reports it,
                                // leaving the grid's table unchanged.
                                Table t = scenario.Tables[new Guid(prop.Value)];
                                if (t != null)
                                {
                                    // The grid edits a clone, so the stored table is untouched
                                    // until UpdateProperties.
                                    pgStructure.CurrentTable = (Table)t.Clone();
                                    if (pgStructure.CurrentTable != null)
                                    {
                                        // The column headers are set up again because the grid now
                                        // holds a different table object.
                                        InitializeParameterGrid();
                                        foreach (Row r in pgStructure.CurrentTable.Rows)
                                        {
                                            // These values are read before the Edit-mode
                                            // conversion below. The output entries built from
                                            // fileField therefore carry the stored form of the
                                            // name.
                                            string fileField = r.GetCellValue(0);
                                            string type      = r.GetCellValue(1);
                                            string startpos  = r.GetCellValue(2);
                                            string length    = r.GetCellValue(3);

                                            // The grid cells receive the ToFormula form, while the
                                            // locals keep the stored form.
                                            r.SetCellValue(0, FormulaConvertor.ConvertTo(fileField, scenario, ConvertMode.ToFormula));
                                            r.SetCellValue(1, FormulaConvertor.ConvertTo(type, scenario, ConvertMode.ToFormula));
                                            r.SetCellValue(2, FormulaConvertor.ConvertTo(startpos, scenario, ConvertMode.ToFormula));
                                            r.SetCellValue(3, FormulaConvertor.ConvertTo(length, scenario, ConvertMode.ToFormula));

                                            // Only rows below the stored field count become output
                                            // entries. This is why fieldNumber must be read into
                                            // iupFieldNumber before the structure table is loaded.
                                            if (r.Index < iupFieldNumber.Value)
                                            {
                                                outputList.Add(new HandledData(fileField, fileField, PaseoCustomType.Text));
                                            }
                                        }

                                        // The grid is redrawn after the cells were rewritten on
                                        // the table.
                                        pgStructure.RefreshManager();
                                        // Snapshot of the loaded structure, so the first cancelled
                                        // change restores the saved state.
                                        SaveTableStructure();
                                    }
                                }
                            }
                            catch (PaseoException pexc)
                            {
                                ExceptionBox.Show(pexc);
                            }
                            catch (Exception exc)
                            {
                                ExceptionBox.Show(new PaseoException(exc));
                            }
                        }

                        // Current Table Selection Information
                        ColumnCollection sourceFieldsCol = new ColumnCollection();

                        // Starts as an empty table and is replaced only when mappingTableId is
                        // found in the scenario.
                        Table sourceTable = new Table();
                        int sourceNumberOfFields = 0;

                        prop = props["mappingTableId"];
                        if (prop != null)
                        {
                            try
                            {
                                // The ID is kept in the field even when the table is missing, so a
                                // later CreateTable can look it up again.
                                mappingTableId = new Guid(prop.Value);
                                // Despite its name, this local holds the table stored under
                                // mappingTableId. It is passed on as the mapping table.
                                sourceTable = scenario.Tables[mappingTableId];
                            }
                            catch (PaseoException pexc)
                            {
                                ExceptionBox.Show(pexc);
                            }
                            catch (Exception exc)
                            {
                                ExceptionBox.Show(new PaseoException(exc));
                            }
                        }

                        prop = props["workingTableId"];
                        if (prop != null)
                        {
                            try
                            {
                                // The working table's columns become the column list passed to the
                                // mapper.
                                workingTableId = new Guid(prop.Value);

                                Table t = scenario.Tables[workingTableId];

                                if (t != null)
                                {
                                    // Columns are taken from a clone of the working table's
                                    // collection.
                                    ColumnCollection cc = (ColumnCollection)t.Columns.Clone();

                                    foreach (Column c in cc)
                                    {
                                        // Columns are copied one by one into the new collection.
                                        sourceFieldsCol.Add(c);
                                    }
                                }
                            }
                            catch (PaseoException pexc)
                            {
                                ExceptionBox.Show(pexc);
                            }
                            catch (Exception exc)
                            {
                                ExceptionBox.Show(new PaseoException(exc));
                            }
                        }

                        prop = props["sourceTableId"];
                        if (prop != null)
                        {
                            try
                            {
                                // The field is set before RefreshTableSelector, which reads it to
                                // pick the table to show.
                                this.sourceTableId = new Guid(prop.Value);
                                // Shows the saved target table in the selector, or leaves it
                                // unchanged when the table is gone.
                                RefreshTableSelector();
                            }
                            catch (PaseoException pexc)
                            {
                                ExceptionBox.Show(pexc);
                            }
                            catch (Exception exc)
                            {
                                ExceptionBox.Show(new PaseoException(exc));
                            }
                        }

                        prop = props["sourceTableColumnNumber"];
                        if (prop != null)
                        {
                            try
                            {
                                sourceNumberOfFields = Convert.ToInt32(prop.Value);
                                // An unreadable value leaves outputNumber unchanged and zeroes the
                                // local count. The mapper is then not rebuilt.
                                outputNumber         = sourceNumberOfFields;
                            }
                            catch
                            {
                                // The bare catch covers a value that is not a number, and the
                                // count then stays 0.
                                sourceNumberOfFields = 0;
                            }
                        }

                        // The mapper is rebuilt only when the stored count matches the working
                        // table's column count. That count is saved from outputNumber, which
                        // equals the file field count, while the working table holds one column
                        // per column of the selected table. So a reload restores the mapping view
                        // only when those two numbers were equal.
                        if (outputList.Count > 0 && sourceFieldsCol.Count > 0 && sourceNumberOfFields > 0 && sourceFieldsCol.Count == sourceNumberOfFields)
                        {
                            // The table found under mappingTableId becomes the mapper's mapping
                            // table, and the working table's columns become its column list.
                            ConfigPaseoOutputMapper(outputList, sourceFieldsCol, sourceTable);
                        }

                        // Called directly rather than relying on the Checked setter, because
                        // CheckedChanged fires only when the value changes. The structure grid
                        // loaded above still has to get the colours and editors that match the
                        // stored format.
                        rdbDelimited_CheckedChanged(rdbDelimited, new EventArgs());

                        // As in UpdateProperties, a succeeded test is kept.
                        if (state != TaskState.Done)
                        {
                            // Only a step saved as edited is moved to Initialized here, while
                            // CreateProperties leaves the state as it was.
                            state = TaskState.Initialized;
                        }
                    }
                }
				else
				{
					// A step never edited gets its default properties instead of being loaded.
					CreateProperties();
				}
			}

            // Runs on both paths. It relies on the tree nodes created in the constructor.
            InitializeText();
		}

		/// <summary>
		/// Saves every control into properties, adding any that are missing, and stores the
		/// structure table in the scenario.
		/// </summary>
		public override void UpdateProperties()
		{
			// Each property below is updated in place, or created with the same value when
			// missing.
			PropertyCollection props = Properties;

			if (props != null)
			{
                // Input properties
				Property prop = props["fileName"];

				if (prop == null)
				{
					// Control texts are saved as they are, without conversion. Only the structure
					// table is converted below.
					prop = new Property("fileName", txtFileName.Text, PaseoCustomType.Text, false);
					props.Add(prop);
				}
				else
				{
					prop.Value = txtFileName.Text;
				}

                prop = props["encoding"];

                if (prop == null)
                {
                    prop = new Property("encoding", uctEncodingChooser.ComboBox.Text, PaseoCustomType.Text, false);
                    props.Add(prop);
                }
                else
                {
                    prop.Value = uctEncodingChooser.ComboBox.Text;
                }

                bool allRows;

                // Any selection other than explicit indexes is saved as all rows.
                switch (uctRangeSelector.SelectionType)
                {
                    case RangeType.All:
                        allRows = true;
                        break;
                    case RangeType.Range:
                        allRows = false;
                        break;
                    default:
                        allRows = true;
                        break;
                }

                prop = props["allRows"];

				if (prop == null)
				{
                    // Written as lowercase "true" or "false", the form SetProperties and
                    // CreateProperties use.
                    prop = new Property("allRows", allRows.ToString().ToLower(), PaseoCustomType.Boolean, false);
					props.Add(prop);
				}
				else
				{
                    prop.Value = allRows.ToString().ToLower();
				}

                prop = props["indexRows"];

                if (prop == null)
                {
                    prop = new Property("indexRows", uctRangeSelector.RangeText, PaseoCustomType.Text, false);
                    props.Add(prop);
                }
                else
                {
                    prop.Value = uctRangeSelector.RangeText;
                }

                prop = props["delimitedFormat"];

				if (prop == null)
				{
                    // The delimited button alone records the format, and fixed is its false value.
                    prop = new Property("delimitedFormat", rdbDelimited.Checked.ToString().ToLower(), PaseoCustomType.Boolean, false);
					props.Add(prop);
				}
				else
				{
                    prop.Value = rdbDelimited.Checked.ToString().ToLower();
				}

                prop = props["rowDelimiter"];

                if (prop == null)
                {
                    prop = new Property("rowDelimiter", cbxRowDelimiter.ComboBox.Text, PaseoCustomType.Text, false);
                    props.Add(prop);
                }
                else
                {
                    prop.Value = cbxRowDelimiter.ComboBox.Text;
                }

                prop = props["fieldDelimiter"];

                if (prop == null)
                {
                    prop = new Property("fieldDelimiter", cbxFieldDelimiter.ComboBox.Text, PaseoCustomType.Text, false);
                    props.Add(prop);
                }
                else
                {
                    prop.Value = cbxFieldDelimiter.ComboBox.Text;
                }

                prop = props["dateFormat"];

                if (prop == null)
                {
                    prop = new Property("dateFormat", cbxDateFormat.ComboBox.Text, PaseoCustomType.Text, false);
                    props.Add(prop);
                }
                else
                {
                    prop.Value = cbxDateFormat.ComboBox.Text;
                }

                prop = props["textQualifier"];

                if (prop == null)
                {
                    prop = new Property("textQualifier", cbxTextQualifier.ComboBox.Text, PaseoCustomType.Text, false);
                    props.Add(prop);
                }
                else
                {
                    prop.Value = cbxTextQualifier.ComboBox.Text;
                }

                prop = props["fieldNumber"];

                if (prop == null)
                {
                    // The box value is saved as a string, and SetProperties reads it back with
                    // Convert.ToInt32.
                    prop = new Property("fieldNumber", iupFieldNumber.Value.ToString(), PaseoCustomType.Numeric, false);
                    props.Add(prop);
                }
                else
                {
                    prop.Value = iupFieldNumber.Value.ToString();
                }


                // Save Table Structure
                if (pgStructure != null && pgStructure.CurrentTable != null)
                {
                    prop = props["structureTableId"];

                    if (prop == null)
                    {
                        // The saved ID is the grid table's ID, which CreateProperties replaces
                        // with a fresh one.
                        prop = new Property("structureTableId", pgStructure.CurrentTable.ID.ToString(), PaseoCustomType.Text, false);
                        props.Add(prop);
                    }
                    else
                    {
                        prop.Value = pgStructure.CurrentTable.ID.ToString();
                    }

                    // Remove-then-add keeps exactly one scenario entry for the structure table's
                    // ID.
                    if (scenario.Tables.ContainsKey(pgStructure.CurrentTable.ID))
                    {
                        scenario.Tables.RemoveByID(pgStructure.CurrentTable.ID);
                    }

                    // The table added to the scenario is the grid's own table object. The
                    // conversion loop below therefore runs on the same rows the grid shows.
                    scenario.Tables.Add(pgStructure.CurrentTable);

                    foreach (Row r in pgStructure.CurrentTable.Rows)
                    {
                        // Values are read before the cell is overwritten, so each cell is
                        // converted from its own current text.
                        string fileField = r.GetCellValue(0);
                        string type      = r.GetCellValue(1);
                        string startpos  = r.GetCellValue(2);
                        string length    = r.GetCellValue(3);

                        // Cell values go into the scenario in ToGuid form. SetProperties converts
                        // a clone of this table back with ToFormula mode when the step is reopened.
                        r.SetCellValue(0, FormulaConvertor.ConvertTo(fileField, scenario, ConvertMode.ToGuid));
                        r.SetCellValue(1, FormulaConvertor.ConvertTo(type, scenario, ConvertMode.ToGuid));
                        r.SetCellValue(2, FormulaConvertor.ConvertTo(startpos, scenario, ConvertMode.ToGuid));
                        r.SetCellValue(3, FormulaConvertor.ConvertTo(length, scenario, ConvertMode.ToGuid));
                    }
                }

                // Save Mapping Table Content
                prop = props["mappingTableId"];

                if (prop == null)
                {
                    // The ID is saved even when it is Guid.Empty, as it is after a clear.
                    prop = new Property("mappingTableId", mappingTableId.ToString(), PaseoCustomType.Text, false);
                    props.Add(prop);
                }
                else
                {
                    prop.Value = mappingTableId.ToString();
                }

                bool isMappingTable = true;

                if (ptmTableMapper.GetMappingTable() == null)
                {
                    // The mapping counts as active whenever the mapper returns a mapping table,
                    // even an empty one.
                    isMappingTable = false;
                }

                prop = props["mappingTableActivated"];

                if (prop == null)
                {
                    // True or false is lowercased like the other booleans.
                    prop = new Property("mappingTableActivated", isMappingTable.ToString().ToLower(), PaseoCustomType.Text, false);
                    props.Add(prop);
                }
                else
                {
                    prop.Value = isMappingTable.ToString().ToLower();
                }

                // Save current (temporary) table information (working)
                prop = props["workingTableId"];

                if (prop == null)
                {
                    // Saved so SetProperties can find the working table and compare its columns
                    // with the stored count.
                    prop = new Property("workingTableId", workingTableId.ToString(), PaseoCustomType.Text, false);
                    props.Add(prop);
                }
                else
                {
                    prop.Value = workingTableId.ToString();
                }

                // Save current scenario table information (source)

                prop = props["sourceTableId"];

                if (prop == null)
                {
                    // Empty after a clear, in which case RefreshTableSelector on reload leaves the
                    // selector unchanged.
                    prop = new Property("sourceTableId", sourceTableId.ToString(), PaseoCustomType.Text, false);
                    props.Add(prop);
                }
                else
                {
                    prop.Value = sourceTableId.ToString();
                }

                prop = props["sourceTableColumnNumber"];

                if (prop == null)
                {
                    // Saved from outputNumber, which equals the field count of the last mapping,
                    // or 0 after a clear.
                    prop = new Property("sourceTableColumnNumber", outputNumber.ToString(), PaseoCustomType.Text, false);
                    props.Add(prop);
                }
                else
                {
                    prop.Value = outputNumber.ToString();
                }

                prop = props["decimalSeparator"];

                if (prop == null)
                {
                    // The decimal separator is always saved as a comma, whatever was stored
                    // before.
                    prop = new Property("decimalSeparator", ",", PaseoCustomType.Text, false);
                    props.Add(prop);
                }
                else
                {
                    prop.Value = ",";
                }

                prop = props["dateFormat"];
                if (prop == null)
                {
                    prop = new Property("dateFormat", cbxDateFormat.ComboBox.Text, PaseoCustomType.Text, false);
                    props.Add(prop);
                }
                else
                {
                    prop.Value = cbxDateFormat.ComboBox.Text;
                }

                // Return Properties
				prop = props["CurrentIndex"];

				if (prop == null)
				{
					// Both return values are reset to "0" on every save, whatever a test run left
					// in them.
					prop = new Property("CurrentIndex", "0", PaseoCustomType.Numeric, true);
					props.Add(prop);
				}
				else
				{
					prop.Value = "0";
				}

				prop = props["NumbersOfRow"];

				if (prop == null)
				{
					prop = new Property("NumbersOfRow", "0", PaseoCustomType.Numeric, true);
					props.Add(prop);
				}
				else
				{
					prop.Value = "0";
				}

                // Shows the target table again after the properties were written.
                RefreshTableSelector();
			}

			// Marking the step as edited makes the next SetProperties load the values saved here,
			// instead of calling CreateProperties.
			if (props.ContainsKey("Edited"))
			{
				props["Edited"].Value = bool.TrueString.ToLower();
			}

			// Runs after Edited has been set.
			base.UpdateProperties();
			PopulatePublicProperties();
            // Called again after the base save and the public properties refresh.
            RefreshTableSelector();

			// A step whose test already succeeded keeps that state. Any other state becomes
			// Initialized.
			if (state != TaskState.Done)
			{
				state = TaskState.Initialized;
			}
		}

        private void OnTaskFinished(object sender, EventArgs e)
        {
            try
            {
                // A sender that is not a Task throws here, and the catch below prints the error.
                Task t = (Task)sender;
                // The task's status is reset once the run has ended.
                t.ResetStatus();
                // Public properties, tables and variables are refreshed so the form shows what the
                // run changed.
                PopulatePublicProperties();
                paseoTableMgr.RefreshManager();
                paseoVarMgr.RefreshManager();
                // Reselects the target table after the table manager reload.
                RefreshTableSelector();
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
            }
        }


        private void pgStructure_AfterAddRow(object sender, Row row, ListViewItem item)
        {
            try
            {
                // Nothing is updated when the grid has no table or rows.
                if (pgStructure != null && pgStructure.CurrentTable != null && pgStructure.CurrentTable.Rows != null)
                {
                    // The number box and lastFieldNumber track the grid, so a row added in the
                    // grid counts as a sync.
                    iupFieldNumber.Value = pgStructure.CurrentTable.Rows.Count;
                    lastFieldNumber = iupFieldNumber.Value;

                    // A new row defaults to Text with a start and length of 0. It is then renamed
                    // with the rest so names stay index-based.
                    pgStructure.SetCellValue(row.Index, 0, string.Format("Field #{0}", row.Index));
                    pgStructure.SetCellValue(row.Index, 1, "Text");
                    pgStructure.SetCellValue(row.Index, 2, "0");
                    pgStructure.SetCellValue(row.Index, 3, "0");

                    // All rows are renamed, because an added row can shift the indexes the names
                    // come from.
                    PerformFileFieldCellValue();
                    PerformColorAndFormatCell();

                    // Called last, after renaming. The mapping check then compares against the
                    // final field names.
                    AddOuputListMember();
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
            }
        }

        private void pgStructure_AfterRemoveRow(object sender, int index)
        {
            try
            {
                if (pgStructure != null && pgStructure.CurrentTable != null && pgStructure.CurrentTable.Rows != null)
                {
                    // After a removal the box drops to the new row count and counts as synced, so
                    // Refresh does nothing.
                    iupFieldNumber.Value = pgStructure.CurrentTable.Rows.Count;
                    lastFieldNumber = iupFieldNumber.Value;

                    // Colours come before names here, the reverse of the add handler. Both passes
                    // cover every row.
                    PerformColorAndFormatCell();
                    PerformFileFieldCellValue();

                    // Removal renumbers the names above it. With three fields, removing row 1
                    // leaves "Field #0" and "Field #1", so a mapping to "Field #2" becomes Ignore.
                    AddOuputListMember();
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
            }
        }

        private void pgStructure_OnUpdateCell(object sender, Mitanor.Controls.ListView.UpdateCellEventArgs e)
        {
            try
            {
                // Only the Type column uses a combo editor, so only a type change needs a
                // recolour.
                if(e.ColumHeaderType == PaseoEditingControlType.ComboBox)
                {
                    // SubItemIndex is the Type cell, and the two cells after it are the ones
                    // recoloured.
                    UpdateColorAndFormatCell(e.ItemIndex, e.SubItemIndex);
                }
                // Every cell edit refreshes the snapshot, so a later cancel returns to the last
                // edited state.
                SaveTableStructure();
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());    
            }
        }

        private void pgStructure_SelectedRowChanged(object sender, Row row, ListViewItem item)
        {
            try
            {
                // Passes column 1, the Type column, so this row's start and length cells get the
                // colours of the current format.
                UpdateColorAndFormatCell(row.Index, 1);
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
            }
        }

        private void rdbDelimited_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The field delimiter and text qualifier only apply to the delimited format.
                cbxFieldDelimiter.Enabled = rdbDelimited.Checked;
                cbxTextQualifier.Enabled  = rdbDelimited.Checked;

                // The enabled state above is set even when the grid has no table.
                if (pgStructure != null && pgStructure.CurrentTable != null && pgStructure.CurrentTable.Rows != null)
                {
                    // The rows are walked through a copy, as in PerformColorAndFormatCell.
                    RowCollection rowCol = (RowCollection)pgStructure.CurrentTable.Rows.Clone();
                    foreach (Row r in rowCol)
                    {
                        UpdateColorAndFormatCell(r.Index, 1);
                    }

                    // A format switch thus also becomes the state that a cancelled mapping change
                    // returns to.
                    SaveTableStructure();
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
            }
        }

        private void pgStructure_AfterInsertRow(object sender, Row row, ListViewItem item)
        {
            try
            {
                // Same steps as the add handler, applied to the inserted row's index.
                if (pgStructure != null && pgStructure.CurrentTable != null && pgStructure.CurrentTable.Rows != null)
                {
                    iupFieldNumber.Value = pgStructure.CurrentTable.Rows.Count;
                    lastFieldNumber = iupFieldNumber.Value;

                    // Renaming all rows afterwards shifts the names below the insert. Inserting at
                    // index 1 among three rows names the new row "Field #1" and turns the old
                    // "Field #1" into "Field #2".
                    pgStructure.SetCellValue(row.Index, 0, string.Format("Field #{0}", row.Index));
                    pgStructure.SetCellValue(row.Index, 1, "Text");
                    pgStructure.SetCellValue(row.Index, 2, "0");
                    pgStructure.SetCellValue(row.Index, 3, "0");

                    PerformFileFieldCellValue();
                    PerformColorAndFormatCell();

                    AddOuputListMember();
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
            }
        }

        /// <summary>
        /// Adds or removes grid rows until the row count equals the number box.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Does nothing unless the box differs from the last synced count.
                if (pgStructure != null && pgStructure.CurrentTable != null && lastFieldNumber != iupFieldNumber.Value)
                {
                    int i = 0;
                    // The current grid row count, compared with the box to get the number of rows
                    // to add or remove.
                    int nbField = pgStructure.CurrentTable.Rows.Count;
                    // The difference between the requested count and the current rows. For
                    // example, 3 rows and a value of 5 add two rows, while 3 rows and a value of 1
                    // remove two rows.
                    int delta = iupFieldNumber.Value - nbField;

                    // Runs once for each row to add or remove, so a delta of 0 does nothing.
                    while(i < Math.Abs(delta))
                    {
                        i++;
                        if (delta > 0)
                        {
                            // Each added row is named by its index and defaults to Text with start
                            // and length 0.
                            AddRow();
                        }
                        else
                        {
                            // Always removes at the index equal to the target count. Each removal
                            // shifts the later rows down, so repeating this trims the tail. For
                            // example, a target of 1 with 3 rows removes index 1 twice.
                            RemoveRow(iupFieldNumber.Value);
                        }
                    }

                    // The grid is redrawn once after all the table changes, not after each row.
                    pgStructure.RefreshManager();

                    // Colours and names are refreshed for the whole grid after the rows change.
                    PerformColorAndFormatCell();
                    PerformFileFieldCellValue();

                    // Updated before the mapping check. A cancel there resets it again from the
                    // snapshot.
                    lastFieldNumber = iupFieldNumber.Value;

                    // Runs after the resize so a cancel can restore the snapshot, which also
                    // resets the box and lastFieldNumber.
                    AddOuputListMember();
                }
            }
            catch(Exception exc)
            {
                Console.WriteLine(exc.ToString());
            }
        }
		#endregion

		#region Control event handlers.
        /// <summary>
        /// Builds the mapping against the selected scenario table.
        /// </summary>
        private void btnSetMapping_Click(object sender, EventArgs e)
        {
            try
            {
                // With an empty selector, an error is shown and nothing changes.
                if (uctTableSelector.Items.Count > 0)
                {
                    // Mapping needs the number box to agree with the grid's row count.
                    if (CheckFileFieldNumber() == false)
                    {
                        return;
                    }

                    // Read after the row-count check, so it equals the grid's row count.
                    int fieldNumber = iupFieldNumber.Value;
                    // The selected value may be a clone from RefreshTableSelector. Only its name,
                    // ID and columns are used.
                    Table sourceTable = (Table)uctTableSelector.SelectedValue;

                    // System tables, such as the working and mapping tables this screen creates,
                    // cannot be mapping targets.
                    if (sourceTable != null && sourceTable.SystemTable == false)
                    {
                        // The table is compared by name, case-insensitively. Picking a table with
                        // a different name asks before the mapping is rebuilt.
                        if (sourceTable.Name.ToLower() != lastTableName.ToLower())
                        {
                            DialogResult msgResult = MessageBox.Show("Your settings Mapping will be reseted. Do you want to continue ?", ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);

                            if (msgResult != DialogResult.OK)
                            {
                                return;
                            }
                        }

                        // The name is recorded before the zero-field check. A rejected attempt
                        // with no fields still counts as having chosen this table.
                        lastTableName = sourceTable.Name;

                        // A zero count stops here after the name was already recorded, so a later
                        // attempt with the same table skips the reset prompt.
                        if (fieldNumber == 0)
                        {
                            MessageBox.Show(resMgr.GetRessource("Wrappers.FileToTable.FieldNumberValue"), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        else
                        {
                            // A field count that changed since the last sync also needs
                            // confirmation, because the mapping is rebuilt from scratch.
                            if(lastFieldNumber != fieldNumber)
                            {
                                DialogResult msgResult = MessageBox.Show(resMgr.GetRessource("Wrappers.TableToFile.ChangedMapping"), ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                                if (msgResult != DialogResult.OK)
                                {
                                    return;
                                }
                            }

                            // Recorded once the user has confirmed, or when the count was already
                            // in sync.
                            lastFieldNumber = fieldNumber;
                        }

                        // Set before CreateTable and InitialiseTable, because InitialiseTable
                        // writes this field into every mapping row.
                        sourceTableId = sourceTable.ID;
                        Table mappingTable, workingTable;

                        // The old working table is dropped and a new one made, while the mapping
                        // table is reused with its rows cleared.
                        CreateTable(out workingTable, out mappingTable);

                        ArrayList outputList;
                        ColumnCollection fileFieldList;

                        // Builds one mapping row per column of the selected table, mapping the
                        // first fieldNumber columns to the fields in the same positions.
                        InitialiseTable(fieldNumber, out outputList, out fileFieldList, ref sourceTable, ref mappingTable, ref workingTable);

                        // The mapper shows the new mapping and the table manager reloads.
                        ConfigPaseoOutputMapper(outputList, fileFieldList, mappingTable);

                        // Saved as sourceTableColumnNumber and compared with the working table's
                        // column count when the step is reopened.
                        outputNumber = outputList.Count;
                    }
                    else
                    {
                        MessageBox.Show(string.Format(resMgr.GetRessource("Wrappers.TableToFile.UnkonwTable"), sourceTable.Name), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show(resMgr.GetRessource("Wrappers.TableToFile.SelectTable"), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch(Exception exc)
            {
                Console.WriteLine(exc.ToString());
            }
        }

        private void ptmTableMapper_OnCustomMappingRequest()
        {
            try
            {
                // Same row-count check as Set Mapping, so the box must match the grid first.
                if (CheckFileFieldNumber() == false)
                {
                    return;
                }

                // An empty structure has no fields to build columns from, so the request stops
                // here.
                if (iupFieldNumber.Value == 0)
                {
                    MessageBox.Show(resMgr.GetRessource("Wrappers.FileToTable.FieldNumberValue"), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // This confirmation is asked every time, since the request always replaces the
                // current mapping.
                DialogResult msgResult = MessageBox.Show(resMgr.GetRessource("Wrappers.TableToFile.ChangedMapping"), ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (msgResult != DialogResult.OK)
                {
                    return;
                }

                // The target table is built here from the structure grid instead of being chosen
                // in the selector.
                Table sourceTable = new Table();
                sourceTable.SystemTable = false;

                if (sourceTable != null && sourceTable.SystemTable == false)
                {
                    // Overwritten below with the grid's row count.
                    int fieldNumber = iupFieldNumber.Value;

                    lastTableName   = sourceTable.Name;
                    lastFieldNumber = iupFieldNumber.Value;

                    // The field count is forced to the grid's row count. Every grid row then gets
                    // a column, and all of them are mapped by expression.
                    iupFieldNumber.Value = pgStructure.CurrentTable.Rows.Count;
                    fieldNumber = iupFieldNumber.Value;
                    lastFieldNumber = fieldNumber;

                    lastTableName = sourceTable.Name;
                    // Set again below once the table has been added to the scenario.
                    sourceTableId = sourceTable.ID;

                    ArrayList outputList;
                    ColumnCollection fileFieldList;

                    DuplicateFileNamesManager newName = new DuplicateFileNamesManager(DuplicateMode.Index);
                    foreach (Table t in scenario.Tables)
                    {
                        newName.DeclareFileName(t.Name);
                    }
                    // The name starts from "FileToTable" and is made unique against the scenario's
                    // current table names.
                    sourceTable.Name = newName.GetNewFileName("FileToTable");
                    // Added as a non-system table, so it also passes the SystemTable check in
                    // btnSetMapping_Click and can be chosen later.
                    scenario.Tables.Add(sourceTable);
                    // Recorded before CreateTable and InitialiseTable, which write it into every
                    // mapping row.
                    sourceTableId = sourceTable.ID;

                    // One column is added per grid row, so the column count equals the field
                    // count.
                    foreach (Row r in pgStructure.CurrentTable.Rows)
                    {
                        string rowType = r.GetCellValue("Type");
                        ColumnType cType;
                        // Type names are matched case-insensitively. Text and any unknown value
                        // become Other, Numeric becomes Number, and Date becomes Date.
                        switch (rowType.ToLower())
                        {
                            case "text":
                                cType = ColumnType.Text;
                                break;

                            case "numeric":
                                cType = ColumnType.Numeric;
                                break;

                            case "date":
                                cType = ColumnType.Date;
                                break;

                            default:
                                cType = ColumnType.Text;
                                break;
                        }
                        // Columns are named by row index, for example "Column #0" and "Column #1",
                        // in grid order.
                        sourceTable.Columns.Add(new Mitanor.MelnoRen.PaseoObjects.Column(string.Format("Column #{0}", r.Index), cType));
                    }

                    Table mappingTable, workingTable;

                    // Replaces the working table and reuses or creates the mapping table, as for
                    // Set Mapping.
                    CreateTable(out workingTable, out mappingTable);

                    // With as many columns as fields, every column is mapped and none is ignored.
                    // Three rows give columns "Column #0" to "Column #2" mapped to "Field #0" to
                    // "Field #2".
                    InitialiseTable(fieldNumber, out outputList, out fileFieldList, ref sourceTable, ref mappingTable, ref workingTable);

                    ConfigPaseoOutputMapper(outputList, fileFieldList, mappingTable);

                    // The box is set back to the field count used, which still equals the grid's
                    // row count.
                    iupFieldNumber.Value = fieldNumber;
                    // Equals the field count, which is also the new table's column count, so a
                    // save and reload can rebuild the mapper.
                    outputNumber = outputList.Count;
                }
                else
                {
                    MessageBox.Show(string.Format(resMgr.GetRessource("Wrappers.TableToFile.UnknowTable"), sourceTable.Name), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
            }
        }

        /// <summary>
        /// After confirmation, clears the mapping and removes the working and mapping tables from
        /// the scenario.
        /// </summary>
        private void ptmTableMapper_OnClearRequest()
        {
            try
            {
                // Nothing is cleared unless the user confirms.
                DialogResult msgResult = MessageBox.Show(resMgr.GetRessource("Wrappers.TableToFile.CancelMapping"), ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (msgResult != DialogResult.OK)
                {
                    return;
                }

                lastTableName = string.Empty;
                // Zero, not -1. A later Refresh with the box at 0 is then not treated as a change.
                lastFieldNumber = 0;

                // When the mapper holds no mapping table, only lastTableName and lastFieldNumber
                // are reset.
                Table mappingTable = ptmTableMapper.GetMappingTable();

                lastTableName = string.Empty;
                lastFieldNumber = 0;

                if (mappingTable != null)
                {
                    // Only runs when the mapper holds a mapping table. Otherwise the IDs and
                    // tables are left as they are.
                    mappingTable.ClearAllRows();

                    // Empty field and column lists leave the mapper with nothing to map.
                    ptmTableMapper.SetHandledDataList(new ArrayList());
                    ptmTableMapper.SetColumnList(new ArrayList());
                    ptmTableMapper.SetMappingTable(mappingTable);
                    // The mapper is cleared after its lists and table have been emptied.
                    ptmTableMapper.Clear();

                    // The working and mapping tables are removed from the scenario by ID.
                    if (scenario.Tables.ContainsKey(workingTableId))
                    {
                        scenario.Tables.RemoveByID(workingTableId);
                    }

                    if (scenario.Tables.ContainsKey(mappingTableId))
                    {
                        scenario.Tables.RemoveByID(mappingTableId);
                    }

                    // With the IDs cleared, the next save stores empty GUIDs. A reload then finds
                    // no working or mapping table.
                    sourceTableId  = Guid.Empty;
                    mappingTableId = Guid.Empty;
                    workingTableId = Guid.Empty;

                    // With outputNumber 0, the next save stores a count of 0, and SetProperties
                    // then skips rebuilding the mapper.
                    outputNumber = 0;
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
            }
        }
		#endregion

		#region Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container is disposed only when called from Dispose, not from a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base form disposes its own controls after the container.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFileToTable));
            this.tpFile = new Janus.Windows.UI.Tab.UITabPage();
            this.uctRangeSelector = new Mitanor.Controls.PaseoUserControls.PaseoRangeSelector();
            this.uctEncodingChooser = new Mitanor.Controls.ComboBox.PaseoEncodingChooser();
            this.txtFileName = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.tpStructure = new Janus.Windows.UI.Tab.UITabPage();
            this.cbxRowDelimiter = new Mitanor.Controls.ComboBox.PaseoAdvancedComboBox();
            this.pgStructure = new Mitanor.Controls.PaseoUserControls.PaseoParametersGrid();
            this.cbxDateFormat = new Mitanor.Controls.ComboBox.PaseoAdvancedComboBox();
            this.btnRefresh = new Janus.Windows.EditControls.UIButton();
            this.lblField = new System.Windows.Forms.Label();
            this.iupFieldNumber = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.cbxTextQualifier = new Mitanor.Controls.ComboBox.PaseoAdvancedComboBox();
            this.cbxFieldDelimiter = new Mitanor.Controls.ComboBox.PaseoAdvancedComboBox();
            this.rdbFixed = new Janus.Windows.EditControls.UIRadioButton();
            this.rdbDelimited = new Janus.Windows.EditControls.UIRadioButton();
            this.tpMapping = new Janus.Windows.UI.Tab.UITabPage();
            this.gbxMapping = new Janus.Windows.EditControls.UIGroupBox();
            this.lblTable = new System.Windows.Forms.Label();
            this.uctTableSelector = new Mitanor.Controls.ComboBox.PaseoTableSelector(this.components);
            this.btnSetMapping = new Janus.Windows.EditControls.UIButton();
            this.ptmTableMapper = new Mitanor.Controls.PaseoUserControls.PaseoTableMapper();
            this.uiPanelMenuContainer.SuspendLayout();
            this.uiPanelParametersContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelVariables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiTabWrapper)).BeginInit();
            this.uiTabWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelTables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelMgr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelMenu)).BeginInit();
            this.uiPanelMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelParameters)).BeginInit();
            this.uiPanelParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelHeadband)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelGroupManagers)).BeginInit();
            this.uiPanelGroupManagers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).BeginInit();
            this.uiBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).BeginInit();
            this.tpFile.SuspendLayout();
            this.tpStructure.SuspendLayout();
            this.tpMapping.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxMapping)).BeginInit();
            this.gbxMapping.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiPanelVariables
            // 
            this.uiPanelVariables.Location = new System.Drawing.Point(0, 4);
            this.uiPanelVariables.Size = new System.Drawing.Size(726, 135);
            this.uiPanelVariables.Text = "Variable Manager";
            // 
            // uiTabWrapper
            // 
            this.uiTabWrapper.Controls.Add(this.tpFile);
            this.uiTabWrapper.Controls.Add(this.tpStructure);
            this.uiTabWrapper.Controls.Add(this.tpMapping);
            this.uiTabWrapper.TabIndex = 0;
            this.uiTabWrapper.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpFile,
            this.tpStructure,
            this.tpMapping});
            this.uiTabWrapper.Controls.SetChildIndex(this.tpMapping, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpStructure, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpFile, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpPublicProperties, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpSettings, 0);
            // 
            // paseoVarMgr
            // 
            this.paseoVarMgr.ChangedVariableColor = System.Drawing.Color.Blue;
            this.paseoVarMgr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paseoVarMgr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.paseoVarMgr.ListViewBackColor = System.Drawing.SystemColors.Window;
            this.paseoVarMgr.Location = new System.Drawing.Point(0, 0);
            this.paseoVarMgr.Name = "paseoVarMgr";
            this.paseoVarMgr.ShowMenuCommandBar = false;
            this.paseoVarMgr.ShowNavigationTreeview = false;
            this.paseoVarMgr.ShowStatusBar = false;
            this.paseoVarMgr.Size = new System.Drawing.Size(724, 134);
            this.paseoVarMgr.TabIndex = 0;
            // 
            // uiPanelTables
            // 
            this.uiPanelTables.Location = new System.Drawing.Point(0, 4);
            this.uiPanelTables.Size = new System.Drawing.Size(726, 135);
            this.uiPanelTables.Text = "Tables manager";
            // 
            // paseoTableMgr
            // 
            this.paseoTableMgr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paseoTableMgr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.paseoTableMgr.ListViewBackColor = System.Drawing.SystemColors.Window;
            this.paseoTableMgr.Location = new System.Drawing.Point(0, 0);
            this.paseoTableMgr.Name = "paseoTableMgr";
            this.paseoTableMgr.ShowMenuCommandBar = false;
            this.paseoTableMgr.Size = new System.Drawing.Size(724, 134);
            this.paseoTableMgr.TabIndex = 0;
            // 
            // chPropertyName
            // 
            this.chPropertyName.Text = "Property name";
            // 
            // chPropertyType
            // 
            this.chPropertyType.Text = "Property type";
            // 
            // uiPanelMgr
            // 
            this.uiPanelMgr.DefaultPanelSettings.CaptionVisible = false;
            this.uiPanelMgr.DefaultPanelSettings.CloseButtonVisible = false;
            this.uiPanelHeadband.Id = new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079");
            this.uiPanelMgr.Panels.Add(this.uiPanelHeadband);
            this.uiPanelGroupManagers.Id = new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c");
            this.uiPanelVariables.Id = new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b");
            this.uiPanelGroupManagers.Panels.Add(this.uiPanelVariables);
            this.uiPanelTables.Id = new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce");
            this.uiPanelGroupManagers.Panels.Add(this.uiPanelTables);
            this.uiPanelMgr.Panels.Add(this.uiPanelGroupManagers);
            this.uiPanelMenu.Id = new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff");
            this.uiPanelMgr.Panels.Add(this.uiPanelMenu);
            this.uiPanelParameters.Id = new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a");
            this.uiPanelMgr.Panels.Add(this.uiPanelParameters);
            this.uiPanelMgr.BeginPanelInfo();
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), Janus.Windows.UI.Dock.PanelDockStyle.Top, new System.Drawing.Size(726, 85), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, Janus.Windows.UI.Dock.PanelDockStyle.Bottom, false, new System.Drawing.Size(726, 160), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), 56, true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), Janus.Windows.UI.Dock.PanelDockStyle.Left, new System.Drawing.Size(200, 376), true);
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), Janus.Windows.UI.Dock.PanelDockStyle.Fill, new System.Drawing.Size(526, 376), true);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("b7356eb2-d21d-4e8d-9357-bda0277a162b"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("76f8f463-d48e-4892-ab55-60e0ba8417ff"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("1215d7c5-11e7-48bb-a66e-695666b6a33a"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("59104275-9bee-4fbd-8bf2-59faaefba079"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.AddFloatingPanelInfo(new System.Guid("d9f8358f-d2ac-41e2-85b6-3e51e59742ce"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelMgr.EndPanelInfo();
            // 
            // chkIncludeTreatmentResultsInLog
            // 
            this.chkIncludeTreatmentResultsInLog.Text = "Add to Sysarel log";
            // 
            // chkAppendFile
            // 
            this.chkAppendFile.Text = "Add at the end of existing log file";
            // 
            // txtSaveLogInFilePath
            // 
            this.txtSaveLogInFilePath.Caption = "Log filename";
            // 
            // executionTester
            // 
            this.executionTester.Lines = new string[0];
            this.executionTester.Title = "Execution test";
            // 
            // paseoOutputMapper
            // 
            this.paseoOutputMapper.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paseoOutputMapper.BackColor = System.Drawing.Color.Transparent;
            this.paseoOutputMapper.DefaultMappingType = Mitanor.MelnoRen.PaseoObjects.MappingType.Ignore;
            this.paseoOutputMapper.IsActive = false;
            this.paseoOutputMapper.Location = new System.Drawing.Point(5, 10);
            this.paseoOutputMapper.Name = "paseoOutputMapper";
            this.paseoOutputMapper.Size = new System.Drawing.Size(512, 300);
            this.paseoOutputMapper.TabIndex = 0;
            // 
            // txtMaxItemsToProcess
            // 
            this.txtMaxItemsToProcess.Caption = "Maximum number of items to process";
            // 
            // uiBackground
            // 
            this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelGroupManagers, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelMenu, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelParameters, 0);
            // 
            // tpFile
            // 
            this.tpFile.Controls.Add(this.uctRangeSelector);
            this.tpFile.Controls.Add(this.uctEncodingChooser);
            this.tpFile.Controls.Add(this.txtFileName);
            this.tpFile.Key = "tpFile";
            this.tpFile.Location = new System.Drawing.Point(1, 22);
            this.tpFile.Name = "tpFile";
            this.tpFile.Size = new System.Drawing.Size(522, 317);
            this.tpFile.TabIndex = 9;
            this.tpFile.Text = "<File>";
            // 
            // uctRangeSelector
            // 
            this.uctRangeSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uctRangeSelector.BackColor = System.Drawing.Color.Transparent;
            this.uctRangeSelector.Caption = "<Range Selector>";
            this.uctRangeSelector.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uctRangeSelector.Location = new System.Drawing.Point(4, 78);
            this.uctRangeSelector.MinimumSize = new System.Drawing.Size(0, 94);
            this.uctRangeSelector.Name = "uctRangeSelector";
            this.uctRangeSelector.Size = new System.Drawing.Size(510, 104);
            this.uctRangeSelector.TabIndex = 2;
            // 
            // uctEncodingChooser
            // 
            this.uctEncodingChooser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uctEncodingChooser.BackColor = System.Drawing.Color.Transparent;
            this.uctEncodingChooser.Caption = "Character encoding";
            this.uctEncodingChooser.CaptionWidth = 150;
            this.uctEncodingChooser.CommonDialogTitleRessourceKey = null;
            this.uctEncodingChooser.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.uctEncodingChooser.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.uctEncodingChooser.InitialDirectory = null;
            this.uctEncodingChooser.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.uctEncodingChooser.Location = new System.Drawing.Point(4, 37);
            this.uctEncodingChooser.MinimumSize = new System.Drawing.Size(100, 21);
            this.uctEncodingChooser.Name = "uctEncodingChooser";
            this.uctEncodingChooser.Size = new System.Drawing.Size(510, 24);
            this.uctEncodingChooser.TabIndex = 1;
            // 
            // txtFileName
            // 
            this.txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileName.BackColor = System.Drawing.Color.Transparent;
            this.txtFileName.Caption = "<File Name>";
            this.txtFileName.CaptionWidth = 150;
            this.txtFileName.CommonDialogTitleRessourceKey = null;
            this.txtFileName.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtFileName.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtFileName.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtFileName.InitialDirectory = null;
            this.txtFileName.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtFileName.Location = new System.Drawing.Point(4, 10);
            this.txtFileName.MaxLength = 32767;
            this.txtFileName.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtFileName.MultiLine = false;
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.PasswordChar = '\0';
            this.txtFileName.SelectedText = "";
            this.txtFileName.SelectionLength = 0;
            this.txtFileName.SelectionStart = 0;
            this.txtFileName.Size = new System.Drawing.Size(510, 21);
            this.txtFileName.TabIndex = 0;
            // 
            // tpStructure
            // 
            this.tpStructure.Controls.Add(this.cbxRowDelimiter);
            this.tpStructure.Controls.Add(this.pgStructure);
            this.tpStructure.Controls.Add(this.cbxDateFormat);
            this.tpStructure.Controls.Add(this.btnRefresh);
            this.tpStructure.Controls.Add(this.lblField);
            this.tpStructure.Controls.Add(this.iupFieldNumber);
            this.tpStructure.Controls.Add(this.cbxTextQualifier);
            this.tpStructure.Controls.Add(this.cbxFieldDelimiter);
            this.tpStructure.Controls.Add(this.rdbFixed);
            this.tpStructure.Controls.Add(this.rdbDelimited);
            this.tpStructure.Key = "tpStructure";
            this.tpStructure.Location = new System.Drawing.Point(1, 22);
            this.tpStructure.Name = "tpStructure";
            this.tpStructure.Size = new System.Drawing.Size(522, 317);
            this.tpStructure.TabIndex = 10;
            this.tpStructure.Text = "<Structure>";
            // 
            // cbxRowDelimiter
            // 
            this.cbxRowDelimiter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxRowDelimiter.BackColor = System.Drawing.Color.Transparent;
            this.cbxRowDelimiter.Caption = "<Row Delimiter>";
            this.cbxRowDelimiter.CaptionWidth = 150;
            this.cbxRowDelimiter.CommonDialogTitleRessourceKey = null;
            this.cbxRowDelimiter.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.cbxRowDelimiter.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.cbxRowDelimiter.InitialDirectory = null;
            this.cbxRowDelimiter.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.cbxRowDelimiter.Location = new System.Drawing.Point(4, 33);
            this.cbxRowDelimiter.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxRowDelimiter.Name = "cbxRowDelimiter";
            this.cbxRowDelimiter.ShowEllipsisButton = false;
            this.cbxRowDelimiter.Size = new System.Drawing.Size(511, 21);
            this.cbxRowDelimiter.TabIndex = 8;
            // 
            // pgStructure
            // 
            this.pgStructure.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pgStructure.CopiedTable = null;
            this.pgStructure.CurrentTable = ((Mitanor.MelnoRen.PaseoObjects.Table)(resources.GetObject("pgStructure.CurrentTable")));
            this.pgStructure.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pgStructure.ListViewBackColor = System.Drawing.SystemColors.Window;
            this.pgStructure.Location = new System.Drawing.Point(4, 167);
            this.pgStructure.Name = "SysarelParametersGrid";
            this.pgStructure.ShowNavigationTreeview = false;
            this.pgStructure.Size = new System.Drawing.Size(511, 146);
            this.pgStructure.TabIndex = 7;
            // 
            // cbxDateFormat
            // 
            this.cbxDateFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxDateFormat.BackColor = System.Drawing.Color.Transparent;
            this.cbxDateFormat.Caption = "<Date Format>";
            this.cbxDateFormat.CaptionWidth = 150;
            this.cbxDateFormat.CommonDialogTitleRessourceKey = null;
            this.cbxDateFormat.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.cbxDateFormat.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.cbxDateFormat.InitialDirectory = null;
            this.cbxDateFormat.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.cbxDateFormat.Location = new System.Drawing.Point(4, 113);
            this.cbxDateFormat.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxDateFormat.Name = "cbxDateFormat";
            this.cbxDateFormat.ShowEllipsisButton = false;
            this.cbxDateFormat.Size = new System.Drawing.Size(511, 21);
            this.cbxDateFormat.TabIndex = 4;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(245, 140);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 21);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "<Refresh>";
            this.btnRefresh.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblField
            // 
            this.lblField.AutoSize = true;
            this.lblField.BackColor = System.Drawing.Color.Transparent;
            this.lblField.Location = new System.Drawing.Point(4, 143);
            this.lblField.Name = "lblField";
            this.lblField.Size = new System.Drawing.Size(100, 13);
            this.lblField.TabIndex = 5;
            this.lblField.Text = "<Field Number>";
            // 
            // iupFieldNumber
            // 
            this.iupFieldNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.iupFieldNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.iupFieldNumber.Location = new System.Drawing.Point(158, 140);
            this.iupFieldNumber.Name = "iupFieldNumber";
            this.iupFieldNumber.Size = new System.Drawing.Size(65, 21);
            this.iupFieldNumber.TabIndex = 5;
            this.iupFieldNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.iupFieldNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            // 
            // cbxTextQualifier
            // 
            this.cbxTextQualifier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxTextQualifier.BackColor = System.Drawing.Color.Transparent;
            this.cbxTextQualifier.Caption = "<Text Qualifier>";
            this.cbxTextQualifier.CaptionWidth = 150;
            this.cbxTextQualifier.CommonDialogTitleRessourceKey = null;
            this.cbxTextQualifier.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.cbxTextQualifier.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.cbxTextQualifier.InitialDirectory = null;
            this.cbxTextQualifier.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.cbxTextQualifier.Location = new System.Drawing.Point(4, 86);
            this.cbxTextQualifier.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxTextQualifier.Name = "cbxTextQualifier";
            this.cbxTextQualifier.ShowEllipsisButton = false;
            this.cbxTextQualifier.Size = new System.Drawing.Size(511, 21);
            this.cbxTextQualifier.TabIndex = 3;
            // 
            // cbxFieldDelimiter
            // 
            this.cbxFieldDelimiter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxFieldDelimiter.BackColor = System.Drawing.Color.Transparent;
            this.cbxFieldDelimiter.Caption = "<Field Delimiter>";
            this.cbxFieldDelimiter.CaptionWidth = 150;
            this.cbxFieldDelimiter.CommonDialogTitleRessourceKey = null;
            this.cbxFieldDelimiter.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.cbxFieldDelimiter.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.cbxFieldDelimiter.InitialDirectory = null;
            this.cbxFieldDelimiter.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.cbxFieldDelimiter.Location = new System.Drawing.Point(4, 60);
            this.cbxFieldDelimiter.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxFieldDelimiter.Name = "cbxFieldDelimiter";
            this.cbxFieldDelimiter.ShowEllipsisButton = false;
            this.cbxFieldDelimiter.Size = new System.Drawing.Size(511, 21);
            this.cbxFieldDelimiter.TabIndex = 2;
            // 
            // rdbFixed
            // 
            this.rdbFixed.BackColor = System.Drawing.Color.Transparent;
            this.rdbFixed.Location = new System.Drawing.Point(165, 4);
            this.rdbFixed.Name = "rdbFixed";
            this.rdbFixed.Size = new System.Drawing.Size(121, 23);
            this.rdbFixed.TabIndex = 1;
            this.rdbFixed.Text = "<Fixed Format>";
            this.rdbFixed.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // rdbDelimited
            // 
            this.rdbDelimited.BackColor = System.Drawing.Color.Transparent;
            this.rdbDelimited.Location = new System.Drawing.Point(4, 4);
            this.rdbDelimited.Name = "rdbDelimited";
            this.rdbDelimited.Size = new System.Drawing.Size(155, 23);
            this.rdbDelimited.TabIndex = 0;
            this.rdbDelimited.Text = "<Delimited Format>";
            this.rdbDelimited.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.rdbDelimited.CheckedChanged += new System.EventHandler(this.rdbDelimited_CheckedChanged);
            // 
            // tpMapping
            // 
            this.tpMapping.Controls.Add(this.gbxMapping);
            this.tpMapping.Controls.Add(this.ptmTableMapper);
            this.tpMapping.Key = "tpMapping";
            this.tpMapping.Location = new System.Drawing.Point(1, 22);
            this.tpMapping.Name = "tpMapping";
            this.tpMapping.Size = new System.Drawing.Size(522, 317);
            this.tpMapping.TabIndex = 11;
            this.tpMapping.Text = "<Mapping>";
            // 
            // gbxMapping
            // 
            this.gbxMapping.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxMapping.BackColor = System.Drawing.Color.Transparent;
            this.gbxMapping.Controls.Add(this.lblTable);
            this.gbxMapping.Controls.Add(this.uctTableSelector);
            this.gbxMapping.Controls.Add(this.btnSetMapping);
            this.gbxMapping.Location = new System.Drawing.Point(8, 3);
            this.gbxMapping.Name = "gbxMapping";
            this.gbxMapping.Size = new System.Drawing.Size(507, 49);
            this.gbxMapping.TabIndex = 8;
            this.gbxMapping.Text = "<mapping>";
            // 
            // lblTable
            // 
            this.lblTable.AutoSize = true;
            this.lblTable.BackColor = System.Drawing.Color.Transparent;
            this.lblTable.Location = new System.Drawing.Point(6, 25);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new System.Drawing.Size(93, 13);
            this.lblTable.TabIndex = 6;
            this.lblTable.Text = "<Table Name>";
            // 
            // uctTableSelector
            // 
            this.uctTableSelector.Location = new System.Drawing.Point(104, 22);
            this.uctTableSelector.Name = "uctTableSelector";
            this.uctTableSelector.Size = new System.Drawing.Size(128, 21);
            this.uctTableSelector.TabIndex = 0;
            // 
            // btnSetMapping
            // 
            this.btnSetMapping.Location = new System.Drawing.Point(238, 22);
            this.btnSetMapping.Name = "btnSetMapping";
            this.btnSetMapping.Size = new System.Drawing.Size(97, 21);
            this.btnSetMapping.TabIndex = 1;
            this.btnSetMapping.Text = "<Set Mapping>";
            this.btnSetMapping.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSetMapping.Click += new System.EventHandler(this.btnSetMapping_Click);
            // 
            // ptmTableMapper
            // 
            this.ptmTableMapper.AllowTableSelection = false;
            this.ptmTableMapper.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ptmTableMapper.BackColor = System.Drawing.Color.Transparent;
            this.ptmTableMapper.DefaultMappingType = Mitanor.MelnoRen.PaseoObjects.MappingType.HandledData;
            this.ptmTableMapper.Location = new System.Drawing.Point(8, 58);
            this.ptmTableMapper.Name = "ptmTableMapper";
            this.ptmTableMapper.ShowActivateOption = false;
            this.ptmTableMapper.ShowIgnoreAllButton = false;
            this.ptmTableMapper.ShowNewTableButton = false;
            this.ptmTableMapper.ShowSystemTables = true;
            this.ptmTableMapper.Size = new System.Drawing.Size(507, 254);
            this.ptmTableMapper.TabIndex = 7;
            // 
            // frmFileToTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 666);
            this.Name = "frmFileToTable";
            this.Text = "Form1";
            this.uiPanelMenuContainer.ResumeLayout(false);
            this.uiPanelParametersContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelVariables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiTabWrapper)).EndInit();
            this.uiTabWrapper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelTables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelMgr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelMenu)).EndInit();
            this.uiPanelMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelParameters)).EndInit();
            this.uiPanelParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelHeadband)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelGroupManagers)).EndInit();
            this.uiPanelGroupManagers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiBackground)).EndInit();
            this.uiBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiButtonsPanel)).EndInit();
            this.tpFile.ResumeLayout(false);
            this.tpStructure.ResumeLayout(false);
            this.tpStructure.PerformLayout();
            this.tpMapping.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxMapping)).EndInit();
            this.gbxMapping.ResumeLayout(false);
            this.gbxMapping.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
