/*
 * Design form for a wrapper that writes a scenario table out to a delimited text file. The
 * constructor builds the controls, fills them with defaults and adds five parameter nodes under
 * the Configuration node of the navigation tree. SetProperties loads the saved property strings
 * into the controls, and UpdateProperties writes the control values back. CreateProperties adds
 * any missing property with a default value. The Apply button and the mapper's auto-mapping
 * request build a working table and a mapping table, then fill the table mapper control. Those
 * steps share sourceTableId, workingTableId, mappingTableId, lastTableName and lastFieldNumber.
 * DoExecutionTest runs a TableToFileTask against the same treatment and scenario.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using Mitanor.Controls.CommonForms;
using Mitanor.MelnoRen.SyntaxParser;
using Mitanor.Controls.EditBox.Advanced;
using Janus.Windows.EditControls;
using Mitanor.Controls.PaseoUserControls;
using Mitanor.Controls.PaseoUserControls.PaseoTypesFormat;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.Controls.ComboBox;
using Mitanor.MelnoRen;
using Mitanor.Controls.Buttons;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoComponents.BaseClasses;
using Mitanor.MelnoRen.Exceptions;
using Janus.Windows.GridEX.EditControls;
using Mitanor.MelnoRen.Interfaces;

namespace Mitanor.Wrappers.Design
{
	/// <summary>
	/// Design form of the table to file wrapper.
	/// </summary>
	public class frmTableToFile : frmNewWrapperBase
	{
		#region "Constants"

		/// <summary>
		/// Uniqe identifiant of the wrapper
		/// </summary>
		public const string WRAPPER_ID = "cb60024f-c410-4be5-a2f4-3f6423598ffd";

		/// <summary>
		/// Wrapper node used in navigation tree that contains the "Table" parameter
		/// </summary>
		public const string TREE_NODE_TABLE = "Table";

		/// <summary>
		/// Wrapper node used in navigation tree that contains the "File" parameter
		/// </summary>
		public const string TREE_NODE_FILE = "File";

		/// <summary>
		/// Wrapper node used in navigation tree that contains the "Structure" parameter
		/// </summary>
		public const string TREE_NODE_STRUCTURE = "Structure";

		/// <summary>
		/// Wrapper node used in navigation tree that contains the "DatasFormat" parameter
		/// </summary>
		public const string TREE_NODE_DATASFORMAT = "DatasFormat";

		/// <summary>
		/// Wrapper node used in navigation tree that contains the "Mapping" parameter
		/// </summary>
		public const string TREE_NODE_MAPPING = "Mapping";

		#endregion

		#region "Controles pour le stockage"

		#region "Navigation tree nodes"

		/// <summary>
		/// Node object that represent to "Table" parameter in navigationtree
		/// </summary>
		protected System.Windows.Forms.TreeNode	tnTable;

		/// <summary>
		/// Node object that represent to "File" parameter in navigationtree
		/// </summary>
		protected System.Windows.Forms.TreeNode	tnFile;

		/// <summary>
		/// Node object that represent to "Structure" parameter in navigationtree
		/// </summary>
		protected System.Windows.Forms.TreeNode	tnStructure;

		/// <summary>
		/// Node object that represent to "DatasFormat" parameter in navigationtree
		/// </summary>
		protected System.Windows.Forms.TreeNode	tnDatasFormat;

		/// <summary>
		/// Node object that represent to "Mapping" parameter in navigationtree
		/// </summary>
		protected System.Windows.Forms.TreeNode	tnMapping;

		#endregion

		/// <summary>
		/// Identifant of 'field mapping' PASEO table
		/// </summary>
		private Guid			mappingTableId		= Guid.Empty;

		/// <summary>
		/// Identifiant of source PASEO table
		/// </summary>
		private Guid			sourceTableId		= Guid.Empty;
		
		/// <summary>
		/// Identifant of 'working' PASEO table
		/// </summary>
		private Guid			workingTableId		= Guid.Empty;

		/// <summary>
		/// Used to store last table name selected
		/// </summary>
		private string			lastTableName		= string.Empty;

		/// <summary>
		/// Used to store last field number value
		/// </summary>
		private int				lastFieldNumber		= -1;
		#endregion

		
		#region "Design controls variables"

		/// <summary>
		/// Component list
		/// </summary>
		private System.ComponentModel.IContainer components				= null;

		/// <summary>
		/// UI Tab page that contais "table" parameter
		/// </summary>
		private Janus.Windows.UI.Tab.UITabPage tpTable					= null;

		/// <summary>
		/// UI Tab page that contais "file" parameter
		/// </summary>
		private Janus.Windows.UI.Tab.UITabPage tpFile					= null;

		/// <summary>
		/// UI Tab page that contais "structure" parameter
		/// </summary>
		private Janus.Windows.UI.Tab.UITabPage tpStructure				= null;

		/// <summary>
		/// UI Tab page that contais "datasFormat" parameter
		/// </summary>
		private Janus.Windows.UI.Tab.UITabPage tpDatasFormat			= null;

		/// <summary>
		/// UI Tab page that contais "mapping" parameter
		/// </summary>
		private Janus.Windows.UI.Tab.UITabPage tpMapping				= null;

		/// <summary>
		/// Paseo range selector user control
		/// </summary>
		private PaseoRangeSelector uctRangeSelector						= null;

		/// <summary>
		/// Condition check box object
		/// </summary>
		private Janus.Windows.EditControls.UICheckBox chkCondition		= null;

		/// <summary>
		/// Condition text box object
		/// </summary>
		private PaseoAdvancedEditBox txtCondition						= null;

		/// <summary>
		/// File name text box
		/// </summary>
		private PaseoAdvancedEditBox txtFileName						= null;

		/// <summary>
		/// Append character encoding check box
		/// </summary>
		private Janus.Windows.EditControls.UIRadioButton rdbAppend		= null;
		
		/// <summary>
		/// Overwrite character encoding check box
		/// </summary>
		private Janus.Windows.EditControls.UIRadioButton rdbOverwrite	= null;

		/// <summary>
		/// PASEO Encoding chooser user control
		/// </summary>
		private PaseoEncodingChooser uctEncodingChooser					= null;

		/// <summary>
		/// Output check box
		/// </summary>
		private Janus.Windows.EditControls.UICheckBox chkOutputName		= null;

		/// <summary>
		/// Row delimiter text box
		/// </summary>
		private PaseoAdvancedComboBox cbxRowDelimiter					= null;

		/// <summary>
		/// Field delimiter text box
		/// </summary>
		private PaseoAdvancedComboBox cbxFieldDelimiter					= null;

		/// <summary>
		/// Text qualifier text box
		/// </summary>
		private PaseoAdvancedComboBox cbxTextQualifier					= null;

		/// <summary>
		/// Paseo table mapper user control 
		/// </summary>
		private PaseoTableMapper ptmTableMapper							= null;

		/// <summary>
		/// Paseo table selector user control
		/// </summary>
		private PaseoTableSelector uctTableSelector						= null;

		/// <summary>
		/// Set mapping table button
		/// </summary>
		private Janus.Windows.EditControls.UIButton btnSetMappingTable	= null;

		/// <summary>
		/// Integer up down textbox (for field number parameter)
		/// </summary>
		private Janus.Windows.GridEX.EditControls.IntegerUpDown iupFieldNumber	= null; 

		/// <summary>
		/// Field number label
		/// </summary>
		private System.Windows.Forms.Label lblFieldNumber				= null;

		/// <summary>
		/// Paseo table label
		/// </summary>
		private System.Windows.Forms.Label lblPaseoTable				= null;

		/// <summary>
		/// Decimal separator combo box
		/// </summary>
		private PaseoAdvancedComboBox cbxDecimalSeparator				= null;

		/// <summary>
		/// Paseo data time format user control
		/// </summary>
		private DateTimeFormatSelector uctDateFormat					= null;

		/// <summary>
		/// Grid box to contain output mapping parameters
		/// </summary>
		private Janus.Windows.EditControls.UIGroupBox gbxMapping		= null;

		/// <summary>
		/// Grid box to contains numeric format parametrs
		/// </summary>
		private Janus.Windows.EditControls.UIGroupBox gbxNumericFormat	= null;
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public frmTableToFile()
		{		
			// Wrapper id
			componentID = new Guid(WRAPPER_ID);

			// minimum size
			this.MinimumSize = this.Size;

			// automatic initializations
			this.InitializeComponent();

			// default values
			this.InitializeDefaultValue();
				
			// Registers ten controls with the base form: the range selector, the condition, file
			// name and encoding controls, the table selector, the date format selector, the three
			// structure combos and the table mapper. The check boxes, radio buttons, decimal
			// separator combo and field number box are not in the list. This runs after
			// InitializeDefaultValue has filled the combos and before the navigation tree is
			// built.
			base.RegisterICommandUser(new ICommandUser[]
				{
					uctRangeSelector,
					txtCondition,
					txtFileName,
					uctTableSelector,
					uctDateFormat,
					uctEncodingChooser,
					cbxRowDelimiter,
					cbxFieldDelimiter,
					cbxTextQualifier,
					ptmTableMapper
				}
			);	

			// Navigation tree initializations
			this.InitializeNavigationTree();

			// state of wrapper
			this.state = Mitanor.MelnoRen.PaseoComponents.TaskState.Created;
		}
		
		#region "Default initializations"

		/// <summary>
		/// Default initializations
		/// </summary>
		private void InitializeDefaultValue()
		{
			// Range selector
			uctRangeSelector.SelectionType	= Mitanor.MelnoRen.SyntaxParser.RangeType.All;
			// With the selection type set to All, the range text is left empty. CheckEntries only
			// validates the range text when the type is Range.
			uctRangeSelector.RangeText		= string.Empty;

			// condition
			chkCondition.Checked			= false;
			// The condition starts empty and unchecked.
			txtCondition.Text				= string.Empty;
			// The condition box is enabled only while the check box is ticked.
			// condition_CheckedChange and SetProperties keep this link afterwards.
			txtCondition.Enabled			= chkCondition.Checked;

			// table selector
			this.lastTableName				= string.Empty;
			// -1 lies outside the field number range of 0 to 200, so the first Apply always
			// differs from the current field number and always shows the "changed mapping"
			// confirmation.
			this.lastFieldNumber			= -1;

			// file name
			txtFileName.Text				= string.Empty;

			// append/overwrite
			rdbOverwrite.Checked			= true;

			// Character encoding
			PaseoEncodingChooser oEncoding	= uctEncodingChooser;
			
			// Items[0] is taken again after each removal, so these two calls drop the first two
			// entries of the encoding list. The list must hold at least two entries at this point.
			oEncoding.ComboBox.Items.Remove(oEncoding.ComboBox.Items[0]);
			oEncoding.ComboBox.Items.Remove(oEncoding.ComboBox.Items[0]);

			// selection de la valeur par defaut
			oEncoding.ComboBox.Text			= "\"Windows-1252\"";

			// output 
			chkOutputName.Checked			= false;
 
			// row delimiter
			cbxRowDelimiter.ComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.Combo;
			// ComboStyle.Combo lets the user type a value that is not in the list. CheckEntries
			// accepts such text only if it is a valid formula, while the listed items pass by
			// name.
			cbxRowDelimiter.ComboBox.Items.Clear();
			cbxRowDelimiter.ComboBox.Items.Add(new UIComboBoxItem("{CR}{LF}", "{CR}{LF}"));
			cbxRowDelimiter.ComboBox.Items.Add(new UIComboBoxItem("{CR}", "{CR}"));
			cbxRowDelimiter.ComboBox.Items.Add(new UIComboBoxItem("{LF}", "{LF}"));

			// The first item, the {CR}{LF} token, is the default. Text is copied from the item so
			// the edit part shows it too.
			cbxRowDelimiter.ComboBox.SelectedIndex	= 0;
			cbxRowDelimiter.ComboBox.Text			= cbxRowDelimiter.ComboBox.Items[0].Text;


			// field delimiter
			cbxFieldDelimiter.ComboBox.ComboStyle	= Janus.Windows.EditControls.ComboStyle.Combo;
			cbxFieldDelimiter.ComboBox.Items.Clear();
			// Every field delimiter item uses the same resource string for both of its values.
			// CheckEntries compares the chosen delimiter, in lower case, against these same
			// Wrappers.FileToTable keys.
			cbxFieldDelimiter.ComboBox.Items.Add(new UIComboBoxItem(resMgr.GetRessource("Wrappers.FileToTable.None"), resMgr.GetRessource("Wrappers.FileToTable.None")));
			cbxFieldDelimiter.ComboBox.Items.Add(new UIComboBoxItem(resMgr.GetRessource("Wrappers.FileToTable.PointComma"), resMgr.GetRessource("Wrappers.FileToTable.PointComma")));
			cbxFieldDelimiter.ComboBox.Items.Add(new UIComboBoxItem(resMgr.GetRessource("Wrappers.FileToTable.Comma"), resMgr.GetRessource("Wrappers.FileToTable.Comma")));
			cbxFieldDelimiter.ComboBox.Items.Add(new UIComboBoxItem(resMgr.GetRessource("Wrappers.FileToTable.Tabulation"), resMgr.GetRessource("Wrappers.FileToTable.Tabulation")));
			cbxFieldDelimiter.ComboBox.Items.Add(new UIComboBoxItem(resMgr.GetRessource("Wrappers.FileToTable.VerticalBar"), resMgr.GetRessource("Wrappers.FileToTable.VerticalBar")));

			// Index 1 is the PointComma entry: the list order is None, PointComma, Comma,
			// Tabulation, VerticalBar.
			cbxFieldDelimiter.ComboBox.SelectedIndex	= 1;
			cbxFieldDelimiter.ComboBox.Text				= cbxFieldDelimiter.ComboBox.Items[1].Text;


			// text qualifier
			cbxTextQualifier.ComboBox.ComboStyle		= Janus.Windows.EditControls.ComboStyle.Combo;
			cbxTextQualifier.ComboBox.Items.Clear();
			cbxTextQualifier.ComboBox.Items.Add(new UIComboBoxItem(resMgr.GetRessource("Wrappers.FileToTable.QuotationMark"), resMgr.GetRessource("Wrappers.FileToTable.QuotationMark")));
			cbxTextQualifier.ComboBox.Items.Add(new UIComboBoxItem(resMgr.GetRessource("Wrappers.FileToTable.Quote"), resMgr.GetRessource("Wrappers.FileToTable.Quote")));
			cbxTextQualifier.ComboBox.Items.Add(new UIComboBoxItem(resMgr.GetRessource("Wrappers.FileToTable.None"), resMgr.GetRessource("Wrappers.FileToTable.None")));

			// The text qualifier list is ordered QuotationMark (0), Quote (1), None (2). The index
			// is set to 0, and the Text assignment on the next line names the third item.
			cbxTextQualifier.ComboBox.SelectedIndex		= 0;
			cbxTextQualifier.ComboBox.Text				= cbxTextQualifier.ComboBox.Items[2].Text;
		
			//decimal separator
			cbxDecimalSeparator.ComboBox.ComboStyle		= Janus.Windows.EditControls.ComboStyle.DropDownList;
			// DropDownList style allows only the two listed entries. UpdateProperties stores
			// ComboBox.Text, and SetProperties puts the saved text back into it.
			cbxDecimalSeparator.ComboBox.Items.Clear();
			cbxDecimalSeparator.ComboBox.Items.Add(new UIComboBoxItem(".", resMgr.GetRessource("Wrappers.FileToTable.Dot")));
			cbxDecimalSeparator.ComboBox.Items.Add(new UIComboBoxItem(",", resMgr.GetRessource("Wrappers.FileToTable.Comma")));
			
			cbxDecimalSeparator.ComboBox.SelectedIndex	= 0;
			cbxDecimalSeparator.ComboBox.Text			= cbxDecimalSeparator.ComboBox.Items[0].Text;
	

			// output table id
			this.mappingTableId			= Guid.Empty;
			// Both table ids start empty. CreateTable replaces them with the ids of the tables it
			// creates, and SetProperties restores them from saved properties.
			this.workingTableId			= Guid.Empty;

			// Parametres du paseoOutputMapper
			// (pas de modif possible sur les colonnes)

			ptmTableMapper.AllowTableSelection					= false;
			// The mapper's three column headers are set here and again in InitialiseTable each
			// time the mapping is rebuilt.
			ptmTableMapper.SetTargetColumnCaption("File Field");
			ptmTableMapper.SetMappingTypeCaption("Association Type");
			ptmTableMapper.SetExpressionCaption("Output");
			// The field number is the count of file fields, and so the count of mapping rows that
			// InitialiseTable creates. It is limited to 0 through 200.
			iupFieldNumber.Maximum								= 200;
			iupFieldNumber.Minimum								= 0;

			// Options pour la table de sortie en édition
			ptmTableMapper.ShowNewTableButton					= true;
			// The mapper shows its new-table and ignore-all buttons but hides the activate option.
			// Table selection stays off, so the mapping table is always supplied by this form
			// through SetMappingTable.
			ptmTableMapper.ShowIgnoreAllButton					= true;
			ptmTableMapper.ShowActivateOption					= false;
			ptmTableMapper.AllowTableSelection					= false;

			// AssignateTable.MappingBehavior = SYSTEM
			// Entre le parametre "MappingTable" du wrapper et le contrôle mappingControl
			ptmTableMapper.MappingBehavior						= ComponentBehavior.System;

			// AssignateTable.ClearBehavior = SYSTEM
			ptmTableMapper.ClearBehavior						= ComponentBehavior.System;

			// Gestion des events.
			ptmTableMapper.OnCustomMappingRequest += new CustomMappingEventHandler(this.ptmTableMapper_OnCustomMappingRequest);
			// The mapper raises OnCustomMappingRequest for auto-mapping and OnClearRequest for a
			// reset. Both handlers ask for confirmation before they change anything.
			ptmTableMapper.OnClearRequest += new ClearEventHandler(this.ptmTableMapper_OnClearRequest);
			
			#region "Tool Tips"

			// Tooltips for the mapper's reset and wizard buttons come from the TableToFile
			// resources.
			ptmTableMapper.SetClearToolTip(resMgr.GetRessource("Wrappers.TableToFile.Reset"));
			ptmTableMapper.SetWizardToolTip(resMgr.GetRessource("Wrappers.TableToFile.Wizard"));
			#endregion
		}

		/// <summary>
		/// Navigation tree initializations
		/// </summary>
		private void InitializeNavigationTree()
		{
			// removes the Settings node (unused wrapper but exist into file base)
			this.tvNavigation.Nodes.Remove(tvNavigation.Nodes["Configuration"].Nodes["Settings"]);
				
			// Adds wrapper specified settings nodes
			System.Windows.Forms.TreeNode[] curTreeNodes	= this.tvNavigation.Nodes.Find("Configuration", false);
				
			// if parent node exists
			if (curTreeNodes.Length > 0)	
			{
				// Table node
				tnTable									= new System.Windows.Forms.TreeNode();
				// The node Name is the constant that CheckEntries uses to look the node up, while
				// the visible Text is set later in InitializeText. The nodes are appended in the
				// order Table, File, Structure, DatasFormat, Mapping, after any children already
				// under Configuration.
				tnTable.Name							= TREE_NODE_TABLE;
				curTreeNodes[0].Nodes.Add(tnTable);
				// After each addition the first child of Configuration is selected again, so the
				// selection does not move to the newly added node.
				tvNavigation.SelectedNode				= curTreeNodes[0].Nodes[0];

				// File node
				tnFile									= new System.Windows.Forms.TreeNode();
				tnFile.Name								= TREE_NODE_FILE;
				curTreeNodes[0].Nodes.Add(tnFile);
				tvNavigation.SelectedNode				= curTreeNodes[0].Nodes[0];
	
				// structure node
				tnStructure								= new System.Windows.Forms.TreeNode();
				tnStructure.Name						= TREE_NODE_STRUCTURE;
				curTreeNodes[0].Nodes.Add(tnStructure);
				tvNavigation.SelectedNode				= curTreeNodes[0].Nodes[0];
	
				// datasFormat node
				tnDatasFormat							= new System.Windows.Forms.TreeNode();
				tnDatasFormat.Name						= TREE_NODE_DATASFORMAT;
				curTreeNodes[0].Nodes.Add(tnDatasFormat);
				tvNavigation.SelectedNode				= curTreeNodes[0].Nodes[0];

				// mapping node
				tnMapping								= new System.Windows.Forms.TreeNode();
				tnMapping.Name							= TREE_NODE_MAPPING;
				curTreeNodes[0].Nodes.Add(tnMapping);
				tvNavigation.SelectedNode				= curTreeNodes[0].Nodes[0];
			}
		}
		#endregion

		#region "misc fonctions"

		/// <summary>
		/// Prépare le scenario pour l'exécution en créant une table de travail, et en mettant toutes les valeurs
		/// nécessaire dans la table associée
		/// </summary>
		/// <param name="workingTable"></param>
		/// <param name="mappingTable"></param>
		private void CreateTable(out Table workingTable, out Table mappingTable)
		{
			#region "Creation de la table de travail"

			// Supression d'une ancienne(éventuelle) table de travail du scenario
			if (this.scenario.Tables.ContainsKey(this.workingTableId))
			{
				// Suppression par la collection pour éviter un conflit entre
				// l'effacement de la table et le thread d'exécution.
				this.scenario.Tables.RemoveByID(this.workingTableId);
			}

			// Creation d'une nouvelle table pour le scenario.
			// Le scenario joue le rôle de container.
			workingTable			= new Table();

			// Formatage su nom de la table
			Mitanor.MelnoRen.ToolBox.DuplicateFileNamesManager newName = new Mitanor.MelnoRen.ToolBox.DuplicateFileNamesManager(MelnoRen.ToolBox.DuplicateMode.Index);
			
			// Declaration du nom des tables systemes
			foreach(Table table in this.scenario.Tables)
			{
				// Every existing table name is declared first, so the generated name below cannot
				// match the name of any table in the scenario.
				newName.DeclareFileName(table.Name);
			}

			// In Index mode, the generator returns a name not among those declared above.
			workingTable.Name		= newName.GetNewFileName("TableToFile");

			// Marking the working table as a system table keeps it from being used as the source:
			// TableName_SetMappingTable and the auto-mapping handler both reject system tables.
			workingTable.SystemTable	= true;

			// The scenario owns the new working table, and its id is kept so that the next rebuild
			// can remove it by id.
			this.scenario.Tables.Add(workingTable);

			// Memorisation de l'id de la table de travail
			this.workingTableId		= workingTable.ID;

			#endregion
			
			#region "Creation de la table cible"

			// Suppression de l'ancienne(éventuelle) table d'association
			if (this.scenario.Tables.ContainsKey(mappingTableId))
			{
				// An existing mapping table is reused with all of its rows cleared.
				// InitialiseTable then adds one fresh row per file field, so old rows never mix
				// with new ones.
				mappingTable		= this.scenario.Tables[mappingTableId];
				mappingTable.ClearAllRows();
			}
			else
			{
				// Creation d'une nouvelle table.
				mappingTable				= PublicTableStructure.CreateMappingTable();
				// A newly created mapping table gets its id stored before it is added, so
				// UpdateProperties can save it and the next rebuild finds it and reuses it.
				this.mappingTableId			= mappingTable.ID;
				
				this.scenario.Tables.Add(mappingTable);
			}
			// The mapper is given the updated scenario, which now holds the new working table and
			// the mapping table.
			this.ptmTableMapper.UpdateScenarioCommand(this.scenario);

			#endregion
		}

		/// <summary>
		/// Intialise une table en fonction du nombre de colonne(s)
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <param name="outputList"></param>
		/// <param name="fileFieldList"></param>
		/// <param name="sourceTable"></param>
		/// <param name="mappingTable"></param>
		/// <param name="workingTable"></param>
		private void InitialiseTable(int fieldNumber, out ArrayList outputList, out ColumnCollection fileFieldList, 
			ref Table sourceTable , ref Table mappingTable, ref Table workingTable)
		{
			// Both output collections are created fresh on every call, so entries from an earlier
			// mapping never carry over.
			outputList							= new ArrayList();

			// Mapping de l'entrée en sortie
			fileFieldList						= new ColumnCollection();

			// Configuration du paseoOutputMapper
			ptmTableMapper.SetTargetColumnCaption("File Field");
			ptmTableMapper.SetMappingTypeCaption("Association Type");
			ptmTableMapper.SetExpressionCaption("Output");

			// i is both the mapping row index and the number in the generated field name "Field
			// #i".
			int i = 0;

			// Remplissage des champs du paseoOutputMapper
			if (sourceTable != null && sourceTable.Columns != null)
			{
				// Each source column becomes a Text-typed HandledData entry keyed by its column id
				// string. The mapper offers these entries as sources for the file fields.
				foreach(Column column in sourceTable.Columns)
				{
					// The id written here matches the Expression value stored in a HandledData row
					// below, which links a file field to its source column.
					outputList.Add(new HandledData(column.ID.ToString(), column.Name, PaseoCustomType.Text));
				}
			}

			// Remplissage des lignes de la table cible
			while (i < fieldNumber)
			{ 
				// Each file field gets one mapping row. Its Index equals its position in the file,
				// starting at 0.
				Row aRow							= mappingTable.AddNewRow();
				aRow.Index							= i;

				// Creation d'une colonne à 1 ligne dans la table de sortie
				Column tmpCol						= new Column(string.Format("Field #{0}", i), ColumnType.Text);

				// Sortie dans la table d'association
				aRow.SetCellValue("TargetTableID", workingTableId.ToString());
				// The target is the new column in the working table. The mapping row refers to
				// both the table and the column by their id strings.
				aRow.SetCellValue("TargetColumnID", tmpCol.ID.ToString());

				// The same Column object goes both into the list shown by the mapper and into the
				// working table's columns.
				fileFieldList.Add(tmpCol);
				workingTable.Columns.Add(tmpCol);

				// Callers pass a non-null source table. Fields that have a source column at the
				// same position are mapped to it, and the rest are ignored. Example: fieldNumber 5
				// with a 3-column source gives rows 0–2 as HandledData with the ids of columns
				// 0–2, and rows 3–4 as Ignore with an empty expression. With fieldNumber 2, the
				// third source column is not mapped.
				if (i < sourceTable.Columns.Count)
				{
					// Type de l'association["HandledData"]
					aRow.SetCellValue("MappingType", MappingType.HandledData.ToString());

					// Copie dans le champ expression la relation d'association
					aRow.SetCellValue("Expression", sourceTable.Columns[i].ID.ToString());
				}
				else
				{
					// Fields beyond the source's column count are marked Ignore and have an empty
					// expression.
					aRow.SetCellValue("MappingType", MappingType.Ignore.ToString());

					// Copie dans le champ expression la relation d'association
					aRow.SetCellValue("Expression", "");
				}

				// The loop runs exactly fieldNumber times, and a field number of 0 adds no rows at
				// all.
				i++;
			}
			
		}

		/// <summary>
		/// Configure and fill the PASEO output mapper user control
		/// </summary>
		/// <param name="outputList"></param>
		/// <param name="fileFieldList"></param>
		/// <param name="mappingTable"></param>
		private void ConfigPaseoOutputMapper(ref ArrayList outputList, ref ColumnCollection fileFieldList, ref Table mappingTable)
		{
			//Populates paseo table mapper
			ptmTableMapper.UpdateScenarioCommand(this.scenario);
			// The handled-data list, the mapping table and the column list are all set before
			// IsActive is switched on, so the mapper fills itself from complete data.
			ptmTableMapper.SetHandledDataList(outputList);
			ptmTableMapper.SetMappingTable(mappingTable);
			
			// control options
			ptmTableMapper.ControlMapping			= false;
			// ControlMapping is turned off, and the target column can be chosen from the file
			// field columns built by InitialiseTable.
			ptmTableMapper.AllowColumnSelection		= true;
			// A new ArrayList is built from the column collection, so the mapper gets its own list
			// of the same Column objects.
			ptmTableMapper.SetColumnList(new ArrayList(fileFieldList));

			// activate for populates mapping table object
			ptmTableMapper.IsActive					= true;

			// adjust column size to control content
			ptmTableMapper.AutoAdjustColumns();

			// Populates table manager
			(this.paseoTableMgr as PaseoTableManager).RefreshManager();
			(this.paseoTableMgr as PaseoTableManager).LoadObjects(this.scenario.Tables);
			
			// Update the associated scenario
			this.RefreshTableSelector();
		}

		/// <summary>
		/// Refresh table selector object
		/// </summary>
		private void RefreshTableSelector()
		{
			// The source table is looked up by its stored id. Any exception from the lookup or
			// from the selector is written to the console, and the selector is left unchanged.
			try
			{
                // This depends on sourceTableId having been set by an Apply, an auto-mapping or a
                // load of saved properties.
                Table sourceTable = scenario.Tables[this.sourceTableId];
                if (sourceTable != null)
                {
                    // The selector receives a clone of the source table and shows the table's
                    // name.
                    this.uctTableSelector.SelectedValue =  sourceTable.Clone();
                    this.uctTableSelector.Text = sourceTable.Name;
                }
			}
			catch(Exception ex)
			{
				// Failures here are not shown to the user. Only the console gets the exception
				// text.
				Console.WriteLine(ex.ToString());
			}
		}

		#endregion

		#region "misc wrapper feature overridings"

		/// <summary>
		/// Checks if all parameters’ entries is valid 
		/// </summary>
		/// <param name="msg"></param>
		/// <returns>a boolean value that indicate the result of the checking</returns>
		protected override bool CheckEntries(ref string msg)
		{
			// Every check below runs even after an earlier one fails. Each failure adds its own
			// line to msg, so the caller receives all the problems at once.
			bool isValid = true;

			// The range text is checked only when a range is selected. With All rows, whatever the
			// range text holds is ignored.
			if (this.uctRangeSelector.SelectionType == RangeType.Range)
			{
				// Range text must parse as a formula against the current scenario's variables and
				// tables.
				if (!FormulaComputor.IsValidFormula(this.uctRangeSelector.RangeText, this.scenario))
				{
					msg += string.Format("{0}: {1}", resMgr.GetRessource("Wrappers.Messages.InvalidParameters"), resMgr.GetRessource("Wrappers.TableToFile.RangeSelection"));
					msg += Environment.NewLine;
					isValid = false;
				}
			}

			// An unchecked condition is never validated, even if the box still holds text.
			if (this.chkCondition.Checked)
			{
				if (!FormulaComputor.IsValidFormula(this.txtCondition.Text, this.scenario))
				{
					msg += string.Format("{0}: {1}", resMgr.GetRessource("Wrappers.Messages.InvalidParameters"), resMgr.GetRessource("Wrappers.TableToFile.Condition"));
					msg += Environment.NewLine;
					isValid = false;
				}
			}

			// The file name must pass the edit box's own syntax check and must not be empty.
			if (!this.txtFileName.HasValidSyntax || this.txtFileName.Text == string.Empty)
			{
				msg += string.Format("{0}: {1}", resMgr.GetRessource("Wrappers.Messages.InvalidParameters"), resMgr.GetRessource("Wrappers.TableToFile.FileName"));
				msg += Environment.NewLine;
				isValid = false;
			}
			
			// If the row delimiter cbxRowDelimiter.ComboBox can be resolved as a number or a constant
			// The combos' own items ({CR}/{LF} tokens, named delimiters) are not formulas: they pass
			// as they are, and the task reads them by name.
			if (this.cbxRowDelimiter.ComboBox.Items[this.cbxRowDelimiter.ComboBox.Text] == null && !FormulaComputor.IsValidFormula(this.cbxRowDelimiter.ComboBox.Text, this.scenario))
			{
				// The row delimiter is rejected only when its text is neither one of the combo's
				// items nor a valid formula.
				msg += string.Format("{0}: {1}", resMgr.GetRessource("Wrappers.Messages.InvalidParameters"), resMgr.GetRessource("Wrappers.TableToFile.RowDelimiter"));
				msg += Environment.NewLine;
				isValid = false;
			}
			
			// If the column delimiter cbxFieldDelimiter.ComboBox can be resolved as a number or a constant
			bool namedFieldDelimiter = this.cbxFieldDelimiter.ComboBox.Items[this.cbxFieldDelimiter.ComboBox.Text] != null;
			// The field delimiter follows the same rule as the row delimiter. The
			// namedFieldDelimiter flag is kept because the check below reuses it.
			if (!namedFieldDelimiter && !FormulaComputor.IsValidFormula(this.cbxFieldDelimiter.ComboBox.Text, this.scenario))
			{
				msg += string.Format("{0}: {1}", resMgr.GetRessource("Wrappers.Messages.InvalidParameters"), resMgr.GetRessource("Wrappers.TableToFile.FieldDelimiter"));
				msg += Environment.NewLine;
				isValid = false;
			}

			// verify field delimiter content
			string separator = (namedFieldDelimiter ? cbxFieldDelimiter.ComboBox.Text : Mitanor.MelnoRen.ToolBox.FormulaComputor.Resolve(cbxFieldDelimiter.ComboBox.Text, this.scenario)).ToLower(); 
			// A listed delimiter is compared by its own text, while free text is first resolved as
			// a formula. All comparisons are done in lower case. A value is rejected only when it
			// matches none of the five names and is longer than one character. Example: typed text
			// that resolves to ";" has length 1 and passes, text that resolves to "ab" fails, and
			// text that resolves to the lower-cased Comma resource passes.
			if (separator != resMgr.GetRessource("Wrappers.FileToTable.PointComma").ToLower() 
				&& separator != resMgr.GetRessource("Wrappers.FileToTable.Comma").ToLower()
				&& separator != resMgr.GetRessource("Wrappers.FileToTable.VerticalBar").ToLower()
				&& separator != resMgr.GetRessource("Wrappers.FileToTable.Tabulation").ToLower()
				&& separator != resMgr.GetRessource("Wrappers.FileToTable.None").ToLower()
				&& separator.Length > 1)
			{
				// This message has no "InvalidParameters" prefix, unlike the other checks.
				msg += string.Format(resMgr.GetRessource("Wrappers.FileToTable.InvalidFieldDelimiter")); 
				msg += Environment.NewLine;
				isValid = false;
			}
		
			// verify date format is a valid formula
			if (!Mitanor.MelnoRen.ToolBox.FormulaComputor.IsValidFormula(this.uctDateFormat.SelectedFormat, this.scenario))
			{
				// The date format must first be a valid formula, and only then is its resolved
				// value parsed.
				msg += string.Format("{0}: {1}", resMgr.GetRessource("Wrappers.Messages.InvalidParameters"), resMgr.GetRessource("Wrappers.FileToTable.DateFormat"));
				msg += Environment.NewLine;
				isValid = false;
			}
			else
			{
				// The format is resolved against the scenario, so a formula that produces a format
				// string is checked by its result.
				string dateFormat = Mitanor.MelnoRen.ToolBox.FormulaComputor.Resolve(this.uctDateFormat.SelectedFormat, this.scenario);
				DateFormatAnalyser dateFormatTest	= new DateFormatAnalyser();
				if (!dateFormatTest.Parse(dateFormat))
				{
					// The format string is rejected when DateFormatAnalyser cannot parse it.
					msg += string.Format("{0}: invalid format", resMgr.GetRessource("Wrappers.FileToTable.DateFormat"));
					isValid = false;
				}
			}

			// verify the table name selected verifier actual Paseo table is the source table
			Table testTable = (Table)this.uctTableSelector.SelectedValue;
            // This check runs only once a source table has been applied, that is when
            // sourceTableId is set and the selector holds a value.
            if (testTable != null && (sourceTableId != Guid.Empty))
            {
                // lastTableName is cleared by ptmTableMapper_OnClearRequest, so after a reset this
                // comparison is skipped.
                if ((lastTableName != string.Empty) && (testTable != scenario.Tables[sourceTableId]))
                {
                    msg += string.Format("Your actual select PASEO table seams to be wrong with the mapping table{0}", Environment.NewLine);
                    isValid = false;
                    // The Table node is looked up under the first root node of the tree, where
                    // InitializeNavigationTree added it when Configuration is that root.
                    this.tvNavigation.SelectedNode = this.tvNavigation.Nodes[0].Nodes[TREE_NODE_TABLE]; //selecting table parameter
                }
            }
			// Returns false if any check failed. msg then holds one line per failed check, except
			// where noted above.
			return isValid;
		}

		/// <summary>
		/// Supprime les éléments du wrapper créés dans le scenario.
		/// Supprimer tous les objets créés ici. (autre que les tables systemes)
		/// </summary>
		public override void DeleteSpecificResources()
		{
			// No other resources are released here. The working and mapping tables are system
			// tables left to the base class.
			base.DeleteSpecificResources();
		}
	
		/// <summary>
		/// Prepare and do the execution of the wrapper
		/// </summary>
		protected override void DoExecutionTest()
		{
			// Création de la tache d'éxecution
			localTask			= new Mitanor.Wrappers.Runtime.TableToFileTask();

			// Both handlers are attached before the task is configured or run, so the finish event
			// is not missed.
			if (this.localTask != null)
			{
				// Handlers run in subscription order: first the base execution tester, then
				// OnTaskFinished, which refreshes this form.
				this.localTask.OnTaskFinished		+= new TaskExecutionFinishedEventHandler(this.executionTester_OnTaskFinished);
				this.localTask.OnTaskFinished		+= new TaskExecutionFinishedEventHandler(this.OnTaskFinished);

				// Collecteur d'erreur pour les ressources runtime
				this.localTask.RegisterLogCollector(this);

				// The task reads the same treatment and scenario as the dialog; it is only
				// executed if it reports Initialized afterwards.
				this.localTask.SetProperties(this.treatmentID, this.scenario);
			
				// SetProperties on the task decides whether it can run. Any state other than
				// Initialized skips execution without a message from this method.
				if (this.localTask.GetState() == Mitanor.MelnoRen.PaseoComponents.TaskState.Initialized)
				{
					this.localTask.Execute();
				}
			}
		}
		#endregion

		#region "Generic functions (Log, Export, properties, etc...)"

		/// <summary>
		/// Creates properties
		/// </summary>
		/// <remarks>Creates wrapper properties and concatenates it with thoses of the base clas</remarks>
		///<see cref="Mitanor.Controls.CommonForms.frmPaseoBase"/>
		public override void CreateProperties()
		{
			// The base properties are created first, and this wrapper's properties are added to
			// the same collection.
			base.CreateProperties();
			PropertyCollection curProperties	= base.Properties;
			Property curProperty;
		
			// sourceTableId
			curProperty	= curProperties["sourceTableId"];
			// Each property is added only when it is missing, so an existing value is never
			// overwritten. Calling this method again is harmless.
			if (curProperty == null)
			{
				// An empty Guid string means "no source table". SetProperties still parses it, and
				// UpdateProperties then writes the current id back.
				curProperty	= new Property("sourceTableId", System.Guid.Empty.ToString(), PaseoCustomType.Text, false);
				curProperties.Add(curProperty);
			}

			// sourceColumnNumber
			curProperty	= curProperties["sourceTableColumnNumber"];
			if (curProperty == null)
			{
				// The stored column count starts at 0. SetProperties rebuilds the mapper only when
				// this value is above 0 and equals the source table's current column count.
				curProperty	= new Property("sourceTableColumnNumber", "0", PaseoCustomType.Numeric, false);
				curProperties.Add(curProperty);
			}

			// allRows
			curProperty	= curProperties["allRows"];
			if (curProperty == null)
			{
				// Boolean properties are stored as lower-case "true" or "false", which
				// SetProperties reads back with Convert.ToBoolean.
				curProperty	= new Property("allRows", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false);
				curProperties.Add(curProperty);
			}

			// indexRows
			curProperty	= curProperties["indexRows"];
			if (curProperty == null)
			{
				curProperty	= new Property("indexRows", string.Empty, PaseoCustomType.Text, false);
				curProperties.Add(curProperty);
			}

			// useCondition
			curProperty	= curProperties["useCondition"];
			if (curProperty == null)
			{
				curProperty			= new Property("useCondition", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false);
				curProperties.Add(curProperty);
			}

			// condition
			curProperty	= curProperties["condition"];
			if (curProperty == null)
			{
				curProperty	= new Property("condition", string.Empty, PaseoCustomType.Text, false);
				curProperties.Add(curProperty);
			}

			// fileName
			curProperty	= curProperties["fileName"];
			if (curProperty == null)
			{
				curProperty	= new Property("fileName", string.Empty, PaseoCustomType.Text, false);
				curProperties.Add(curProperty);
			}

			// overwrite
			curProperty	= curProperties["overwrite"];
			if (curProperty == null)
			{
				curProperty	= new Property("overwrite", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false);
				curProperties.Add(curProperty);
			}

			// encoding
			curProperty	= curProperties["encoding"];
			if (curProperty == null)
			{
				curProperty	= new Property("encoding", string.Empty, PaseoCustomType.Text, false);
				curProperties.Add(curProperty);
			}

			// outputName
			curProperty	= curProperties["outputName"];
			if (curProperty == null)
			{
				curProperty	= new Property("outputName", string.Empty, PaseoCustomType.Text, false);
				curProperties.Add(curProperty);
			}

			// rowDelimiter
			curProperty	= curProperties["rowDelimiter"];
			if (curProperty == null)
			{
				curProperty	= new Property("rowDelimiter", string.Empty, PaseoCustomType.Text, false);
				curProperties.Add(curProperty);
			}

			// fieldDelimiter
			curProperty	= curProperties["fieldDelimiter"];
			if (curProperty == null)
			{
				curProperty	= new Property("fieldDelimiter", string.Empty, PaseoCustomType.Text, false);
				curProperties.Add(curProperty);
			}

			// textQualifier
			curProperty	= curProperties["textQualifier"];
			if (curProperty == null)
			{
				curProperty	= new Property("textQualifier", string.Empty, PaseoCustomType.Text, false);
				curProperties.Add(curProperty);
			}

			// decimalSeparator
			curProperty	= curProperties["decimalSeparator"];
			if (curProperty == null)
			{
				curProperty	= new Property("decimalSeparator", string.Empty, PaseoCustomType.Text, false);
				curProperties.Add(curProperty);
			}

			// defaultDateFormat
			curProperty	= curProperties["defaultDateFormat"];
			if (curProperty == null)
			{
				// The default date format flag starts true, matching the date selector's initial
				// IsDefaultFormat.
				curProperty	= new Property("defaultDateFormat", bool.TrueString.ToLower(), PaseoCustomType.Boolean, false);
				curProperties.Add(curProperty);
			}

			// dateFormat
			curProperty	= curProperties["dateFormat"];
			if (curProperty == null)
			{
				curProperty	= new Property("dateFormat", string.Empty, PaseoCustomType.Text, false);
				curProperties.Add(curProperty);
			}

			// dateCulture
			curProperty	= curProperties["dateCulture"];
			if (curProperty == null)
			{
				curProperty	= new Property("dateCulture", string.Empty, PaseoCustomType.Text, false);
				curProperties.Add(curProperty);
			}

			// fieldNumber
			curProperty	= curProperties["fieldNumber"];
			if (curProperty == null)
			{
				// The field number is stored as Text, while sourceTableColumnNumber is stored as
				// Numeric. Both are read back with Convert.ToInt32.
				curProperty	= new Property("fieldNumber", "0", PaseoCustomType.Text, false);
				curProperties.Add(curProperty);
			}

			// mappingTableId
			curProperty	= curProperties["mappingTableId"];
			if (curProperty == null)
			{
                // The mapping table id starts as an empty Guid string until CreateTable stores a
                // real id.
                curProperty = new Property("mappingTableId", System.Guid.Empty.ToString(), PaseoCustomType.Text, false);
				curProperties.Add(curProperty);
			}

			// mappingTableActivated
			curProperty	= curProperties["mappingTableActivated"];
			if (curProperty == null)
			{
				// UpdateProperties overwrites this value with "true" or "false", depending on
				// whether the mapper holds a mapping table.
				curProperty	= new Property("mappingTableActivated", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false);
				curProperties.Add(curProperty);
			}

			// workingTableId
			curProperty	= curProperties["workingTableId"];
			if (curProperty == null)
			{
                // The working table id starts as an empty Guid string until CreateTable stores a
                // real id.
                curProperty = new Property("workingTableId", System.Guid.Empty.ToString(), PaseoCustomType.Text, false);
				curProperties.Add(curProperty);
			}

			#region "R.3.0 Changement du mode de sauvegarde" 
			// Indicateur de début d'écriture
			curProperty	= curProperties["CurrentIndex"];
			if (curProperty == null)
			{
				// CurrentIndex and NumbersOfRow are the only properties created with the last
				// constructor argument set to true. UpdateProperties resets both to "0".
				curProperty	= new Property("CurrentIndex", "0", PaseoCustomType.Numeric, true);
				curProperties.Add(curProperty);
			}

			// Nombre de lignes total à écrire
			curProperty			= curProperties["NumbersOfRow"];
			if (curProperty == null)
			{
				// Starts at "0" and is reset to "0" again by every UpdateProperties.
				curProperty	= new Property("NumbersOfRow", "0", PaseoCustomType.Numeric, true);
				curProperties.Add(curProperty);
			}
			#endregion

			// Return properties are added after all the wrapper's own properties exist, and then
			// the public property view is filled.
			PublicProperties.CreateReturnProperties(curProperties);
			this.PopulatePublicProperties();
		}

		/// <summary>
		/// Initializes object texts according localization 
		/// </summary>
		protected override void InitializeText()
		{
			// The base texts are set first. Each navigation node below shares a resource key with
			// its tab page, so both show the same label.
			base.InitializeText();
		
			#region "Navigation tree"
			// The nodes created in InitializeNavigationTree get their visible text only here, so
			// this method must run after that one.
			this.tnTable.Text				= resMgr.GetRessource("Wrappers.TableToFile.TabTable");
			this.tpTable.Text				= resMgr.GetRessource("Wrappers.TableToFile.TabTable");

			this.tnFile.Text				= resMgr.GetRessource("Wrappers.TableToFile.TabFile");
			this.tpFile.Text				= resMgr.GetRessource("Wrappers.TableToFile.TabFile");
			
			this.tnStructure.Text			= resMgr.GetRessource("Wrappers.TableToFile.TabStructure");
			this.tpStructure.Text			= resMgr.GetRessource("Wrappers.TableToFile.TabStructure");

			this.tnDatasFormat.Text			= resMgr.GetRessource("Wrappers.TableToFile.TabDatasFormat");
			// The text qualifier caption is set in this region, although the control sits on the
			// Structure page.
			this.cbxTextQualifier.Caption	= resMgr.GetRessource("Wrappers.TableToFile.TextQualifier");
			this.tpDatasFormat.Text			= resMgr.GetRessource("Wrappers.TableToFile.TabDatasFormat");

			this.tnMapping.Text				= resMgr.GetRessource("Wrappers.TableToFile.TabMapping");
			this.tpMapping.Text				= resMgr.GetRessource("Wrappers.TableToFile.TabMapping");
			#endregion

			#region "Table"
			// The placeholder texts assigned in InitializeComponent are replaced here by localized
			// resources.
			this.lblPaseoTable.Text			= resMgr.GetRessource("Wrappers.TableToFile.PaseoTable");
			this.uctRangeSelector.Caption	= resMgr.GetRessource("Wrappers.TableToFile.RangeSelection");

			this.chkCondition.Text			= resMgr.GetRessource("Wrappers.TableToFile.WithCondition");
			this.txtCondition.Caption		= resMgr.GetRessource("Wrappers.TableToFile.Condition");
			#endregion

			#region "file"
			// File page captions and radio button texts come from the TableToFile resources.
			this.txtFileName.Caption		= resMgr.GetRessource("Wrappers.TableToFile.FileName");
			this.uctEncodingChooser.Caption	= resMgr.GetRessource("Wrappers.TableToFile.FileEncoding");
			
			this.rdbAppend.Text				= resMgr.GetRessource("Wrappers.TableToFile.Append");
			this.rdbOverwrite.Text			= resMgr.GetRessource("Wrappers.TableToFile.Overwrite");
			#endregion

			#region "data format"
			// The structure and numeric format captions are localized here.
			this.chkOutputName.Text			= resMgr.GetRessource("Wrappers.TableToFile.WriteColumnNamesOnFirstRow");
			this.cbxRowDelimiter.Caption	= resMgr.GetRessource("Wrappers.TableToFile.RowDelimiter");
			this.cbxFieldDelimiter.Caption	= resMgr.GetRessource("Wrappers.TableToFile.FieldDelimiter");

			this.gbxNumericFormat.Text		= resMgr.GetRessource("Wrappers.TableToFile.NumericFormat");
			this.cbxDecimalSeparator.Caption= resMgr.GetRessource("Wrappers.TableToFile.DecimalSeparator");
			#endregion

			#region "table mapping"
			// The mapping group, Apply button and field number label are localized here.
			this.gbxMapping.Text			= resMgr.GetRessource("Wrappers.TableToFile.Mapping");
			this.btnSetMappingTable.Text	= resMgr.GetRessource("Wrappers.TableToFile.SetMappingTable");
			this.lblFieldNumber.Text		= resMgr.GetRessource("Wrappers.TableToFile.FieldNumber");
			#endregion
		}

		/// <summary>
		/// Initializes the wrapper parameters with the given values
		/// </summary>
		/// <param name="treatmentID">The treatment id associated to the wrapper</param>
		/// <param name="scenario">The associated scenario</param>
		public override void SetProperties(System.Guid treatmentID, Scenario scenario)
		{
			// The base call stores the treatment id and scenario used by every lookup below. The
			// mapper's command context is then refreshed for the same scenario.
			base.SetProperties (treatmentID,scenario);
			this.UpdateScenarioCommand(scenario);
			PropertyCollection curProperties = base.Properties;

			// Without an "Edited" property neither branch runs, and only the texts are
			// initialized.
			Mitanor.MelnoRen.PaseoObjects.Property curProp = curProperties["Edited"];
			if (curProp != null)
			{
				// "Edited" is compared without regard to case. UpdateProperties sets it to "true",
				// so once a design has been saved it is loaded from its values, and before that
				// its defaults are created.
				if (curProp.Value.ToLower() == "true")
				{
					// table containing PASEO fields
					ArrayList OutputList			= new ArrayList();

					#region "source table"
					// source table
					curProp	= curProperties["sourceTableId"];
					if (curProp != null)
					{
						try
						{
							// An invalid Guid string throws, and the exception is shown in the
							// box. sourceTableId then keeps its earlier value.
							this.sourceTableId		= new System.Guid(curProp.Value);
							// The selector shows the saved source table, if that table still
							// exists in the scenario.
							this.RefreshTableSelector();	

							Table sourceTable		= this.scenario.Tables[this.sourceTableId];
							if (sourceTable != null)
							{

								// The columns are cloned, and the list handed to the mapper is
								// built from the clone, one Text-typed entry per column.
								ColumnCollection sourceColumns = (ColumnCollection) sourceTable.Columns.Clone();

								foreach(Column column in sourceColumns)
								{
									OutputList.Add(new HandledData(column.ID.ToString(), column.Name, PaseoCustomType.Text));
								}
							}
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (System.Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}

					// source table column number
					int sourceColumnNumber			= 0;
					// An unreadable column count falls back to 0, which stops the mapper from
					// being rebuilt below.
					curProp							= curProperties["sourceTableColumnNumber"];
					if (curProp != null)
					{
						try
						{
							// This is the column count saved at the last update. It is compared
							// with OutputList.Count below to tell whether the source table's
							// structure has changed since then.
							sourceColumnNumber		= System.Convert.ToInt32(curProp.Value);
						}
						catch
						{
							sourceColumnNumber		= 0;
						}
					}

					#endregion
					#region "range selector"

					// all rows
					curProp							= curProperties["allRows"];
					if (curProp != null)
					{
						try
						{
							// "true" selects All rows, and any other value that parses as a
							// Boolean selects Range.
							bool bAllRows			= System.Convert.ToBoolean(curProp.Value.ToLower());
							if (bAllRows)
							{
								this.uctRangeSelector.SelectionType	= Mitanor.MelnoRen.SyntaxParser.RangeType.All;
							}
							else
							{
								this.uctRangeSelector.SelectionType = Mitanor.MelnoRen.SyntaxParser.RangeType.Range;
							}
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (System.Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}

					// index rows
					curProp							= curProperties["indexRows"];
					if (curProp != null)
					{
						try
						{
							// Stored formulas go through ConvertTo with ConvertMode.ToFormula
							// before they are shown, as do the other text properties below.
							this.uctRangeSelector.RangeText	= FormulaConvertor.ConvertTo(curProp.Value, this.scenario, ConvertMode.ToFormula);
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (System.Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}
					#endregion
					#region "condition"

					// condition
					curProp							= curProperties["useCondition"];
					if (curProp != null)
					{
						try
						{
							// The condition box's enabled state follows the loaded check box
							// value.
							this.chkCondition.Checked	= System.Convert.ToBoolean(curProp.Value.ToLower());
							this.txtCondition.Enabled	= this.chkCondition.Checked;
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (System.Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}

					curProp							= curProperties["condition"];
					if (curProp != null)
					{
						try
						{
							// The saved condition text is converted back to formula form before it
							// is shown.
							this.txtCondition.Text	= FormulaConvertor.ConvertTo(curProp.Value, this.scenario, ConvertMode.ToFormula);
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (System.Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}
					#endregion
					#region "file parameters"

					// file name
					curProp							= curProperties["fileName"];
					if (curProp != null)
					{
						try
						{
							// The file name is converted with ConvertMode.ToFormula, as the
							// condition and range texts are.
							this.txtFileName.Text	= FormulaConvertor.ConvertTo(curProp.Value, this.scenario, ConvertMode.ToFormula);
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (System.Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}

					// overwrite
					curProp							= curProperties["overwrite"];
					if (curProp != null)
					{
						try
						{
							// The two radio buttons are set as opposites. overwrite_CheckedChange
							// does the same whenever rdbOverwrite changes.
							this.rdbOverwrite.Checked	= System.Convert.ToBoolean(curProp.Value.ToLower());
							this.rdbAppend.Checked		= !this.rdbOverwrite.Checked;
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (System.Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}

					// encoding
					curProp							= curProperties["encoding"];
					if (curProp != null)
					{
						try
						{
							// The encoding text is converted like the other formula texts and put
							// into the chooser's combo.
							this.uctEncodingChooser.ComboBox.Text	= FormulaConvertor.ConvertTo(curProp.Value, this.scenario, ConvertMode.ToFormula);
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (System.Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}
					#endregion
					#region "output structure"

					// output name
					curProp							= curProperties["outputName"];
					if (curProp != null)
					{
						try
						{
							// outputName is read as a Boolean. Any value that cannot be parsed
							// ends in the catch blocks, which show it as an exception.
							this.chkOutputName.Checked	= System.Convert.ToBoolean(curProp.Value.ToLower());
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (System.Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}

					// row delimiter
					curProp							= curProperties["rowDelimiter"];
					if (curProp != null)
					{
						try
						{
							// A saved delimiter that matches no list item stays as free text, and
							// CheckEntries later validates it as a formula.
							this.cbxRowDelimiter.ComboBox.Text	= FormulaConvertor.ConvertTo(curProp.Value, this.scenario, ConvertMode.ToFormula);
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (System.Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}

					// field delimiter
					curProp							= curProperties["fieldDelimiter"];
					if (curProp != null)
					{
						try
						{
							this.cbxFieldDelimiter.ComboBox.Text	= FormulaConvertor.ConvertTo(curProp.Value, this.scenario, ConvertMode.ToFormula);
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (System.Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}

					// text qualifier
					curProp							= curProperties["textQualifier"];
					if (curProp != null)
					{
						try
						{
							this.cbxTextQualifier.ComboBox.Text	= FormulaConvertor.ConvertTo(curProp.Value, this.scenario, ConvertMode.ToFormula);
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (System.Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}
					#endregion
					#region "data format"

					// decimal separator
					curProp							= curProperties["decimalSeparator"];
					if (curProp != null)
					{
						try
						{
							// The saved decimal separator text is put back into the drop-down
							// list's combo.
							this.cbxDecimalSeparator.ComboBox.Text	= FormulaConvertor.ConvertTo(curProp.Value, this.scenario, ConvertMode.ToFormula);
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (System.Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}

					// defaultDateFormat
					curProp							= curProperties["defaultDateFormat"];
					if (curProp != null)
					{
						try
						{
							this.uctDateFormat.IsDefaultFormat	= System.Convert.ToBoolean(curProp.Value.ToLower());
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (System.Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}

					// dateCulture
					curProp							= curProperties["dateCulture"];
					if (curProp != null)
					{
						try
						{
							try
							{
								// The saved culture name is parsed as a PaseoCulture. An unknown
								// name falls back to None instead of reaching the outer catch
								// blocks.
								this.uctDateFormat.SelectedCulture = (PaseoCulture)Enum.Parse(typeof(PaseoCulture), curProp.Value);
							}
							catch
							{
								this.uctDateFormat.SelectedCulture = PaseoCulture.None;
							}
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (System.Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}

					// dateFormat
					curProp							= curProperties["dateFormat"];
					if (curProp != null)
					{
						try
						{
							// The date format is assigned as stored, without the formula
							// conversion used for the other text properties.
							this.uctDateFormat.SelectedFormat	= curProp.Value;
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (System.Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}
					#endregion
					#region "mapping"

					// Creation d'une table pour PaseoOutputMapper
					Table mappingTable				= new Table();
					// Starts empty and is filled from the saved working table's columns below.
					ColumnCollection outputColumns	= new ColumnCollection();

					// field number
					curProp							= curProperties["fieldNumber"];
					if (curProp != null)
					{
						try
						{
							// The saved field number goes straight into the up-down box, whose
							// range is 0 to 200.
							this.iupFieldNumber.Value	= System.Convert.ToInt32(curProp.Value);
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (System.Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}

					// output mapping table id
					curProp							= curProperties["mappingTableId"];
					if (curProp != null)
					{
						#region "note"

						// Entite Mapping table
						// Ceci permet de contenir les champ crée en colonne dans la table de sortie : sauvegarde
						// des informations.
						#endregion

						try
						{
							// The local mappingTable is replaced by the scenario's table with the
							// saved id. If the lookup fails, the blank table created above is
							// kept.
							this.mappingTableId	= new System.Guid(curProp.Value);
							mappingTable		= this.scenario.Tables[this.mappingTableId];
						}
						catch (PaseoException ex)
						{
							ExceptionBox.Show(ex);
						}
						catch (System.Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}
					
					// working table id (id of PASEO table to export )
					curProp							= curProperties["workingTableId"];
					if (curProp != null)
					{
						#region "note"

						// Entite Working Table
						// Table de travail associé au scenario
						#endregion

						try
						{
							// The working table holds the file field columns created by
							// InitialiseTable, and the mapper shows clones of them.
							this.workingTableId		= new System.Guid(curProp.Value);
							Table workingTable		= this.scenario.Tables[this.workingTableId];

							if (workingTable != null)
							{

								ColumnCollection targetColumns = (ColumnCollection) workingTable.Columns.Clone();

								foreach(Column column in targetColumns)
								{
									// outputColumns ends up with one column per file field of the
									// saved mapping.
									outputColumns.Add(column);
								}
							}
						}
						catch (PaseoException ex)
						{
							// Affiche la nature exact de l'Exception.
							ExceptionBox.Show(ex);
						}
						catch (System.Exception ex)
						{
							ExceptionBox.Show(new PaseoException(ex));
						}
					}

					// The mapper is rebuilt only if the saved source still has exactly the column
					// count recorded at the last update. Example: saved count 4 with 4 current
					// columns rebuilds the mapper, but a source table now holding 5 columns gives
					// 4 ≠ 5, so the mapper stays empty until the user presses Apply again.
					if (OutputList.Count > 0 && outputColumns.Count > 0 && mappingTable != null && sourceColumnNumber > 0 && sourceColumnNumber == OutputList.Count)
					{
						// Populates paseo table mapper
						this.ConfigPaseoOutputMapper(ref OutputList, ref outputColumns, ref mappingTable);
					}
					#endregion

					// A step already Done keeps that state; any other state becomes Initialized once
					// saved values are loaded.
					if (this.state != Mitanor.MelnoRen.PaseoComponents.TaskState.Done)
					{
						// Loading saved values moves any state other than Done to Initialized. A
						// Done state is kept.
						this.state = Mitanor.MelnoRen.PaseoComponents.TaskState.Initialized;
					}
				}
				else
				{
					// A design that has never been saved gets its default properties instead.
					this.CreateProperties();
				}
			}

			this.InitializeText();
		}

		/// <summary>
		/// Updates wrapper properties with the given values
		/// </summary>
		public override void UpdateProperties()
		{
			// Every property below is created when missing and overwritten otherwise, so after
			// this method runs the collection holds the current control values.
			PropertyCollection curProperties = base.Properties;
			if (curProperties != null)
			{
				Property curProp;

				#region "source table"

				// sourceTableId
				curProp	= curProperties["sourceTableId"];
				if (curProp == null)
				{
					curProp	= new Property("sourceTableId", this.sourceTableId.ToString(), PaseoCustomType.Text, false);
					curProperties.Add(curProp);
				}
				else
				{
					curProp.Value	= this.sourceTableId.ToString();
				}

				// sourceTableColumnNumber
				int columnNumber	= 0;

				// The column count is saved with the id. SetProperties compares it with the
				// source's current count to detect a changed table structure.
				if (this.sourceTableId != System.Guid.Empty)
				{
					Table sourceTable	= this.scenario.Tables[this.sourceTableId];
					if (sourceTable != null && sourceTable.Columns != null)
					{
						// With no source table, or no table found for the id, the count stays 0.
						columnNumber	= sourceTable.Columns.Count;
					}
				}

				curProp	= curProperties["sourceTableColumnNumber"];
				if (curProp == null)
				{
					curProp	= new Property("sourceTableColumnNumber", columnNumber.ToString(), PaseoCustomType.Numeric, false);
					curProperties.Add(curProp);
				}
				else
				{
					curProp.Value	= columnNumber.ToString();
				}
				#endregion

				#region "range selector"
							
				bool bAllRows;

				// Any selection type other than Range is stored as all rows.
				switch (this.uctRangeSelector.SelectionType)
				{
					case MelnoRen.SyntaxParser.RangeType.All:
						{
							bAllRows	= true;
							break;
						}
					case MelnoRen.SyntaxParser.RangeType.Range:
						{
							bAllRows	= false;
							break;
						}
					default:
						{
							bAllRows	= true;
							break;
						}
				}

				// allRows
				curProp	= curProperties["allRows"];
				if (curProp == null)
				{
					curProp	= new Property("allRows", bAllRows.ToString().ToLower(), PaseoCustomType.Boolean, false);
					curProperties.Add(curProp);
				}
				else
				{
					curProp.Value	= bAllRows.ToString().ToLower();
				}

				// indexRows
				curProp	= curProperties["indexRows"];
				if (curProp == null)
				{
					// The range text is stored as typed, and SetProperties converts it back to
					// formula form when loading.
					curProp	= new Property("indexRows", this.uctRangeSelector.RangeText, PaseoCustomType.Text, false);
					curProperties.Add(curProp);
				}
				else
				{
					curProp.Value	= this.uctRangeSelector.RangeText;
				}
				#endregion

				#region "condition"
							
				// useCondition
				curProp	= curProperties["useCondition"];
				if (curProp == null)
				{
					curProp	= new Property("useCondition", this.chkCondition.Checked.ToString().ToLower(), PaseoCustomType.Boolean, false);
					curProperties.Add(curProp);
				}
				else
				{
					curProp.Value	= this.chkCondition.Checked.ToString().ToLower();
				}

				// condition
				curProp	= curProperties["condition"];
				if (curProp == null)
				{
					// The condition text is stored even when the check box is off, and
					// useCondition decides whether it is used.
					curProp	= new Property("condition", this.txtCondition.Text, PaseoCustomType.Text, false);
					curProperties.Add(curProp);
				}
				else
				{
					curProp.Value	= this.txtCondition.Text;
				}
				#endregion

				#region "file parameters"

				// fileName
				curProp	= curProperties["fileName"];
				if (curProp == null)
				{
					// The file name is stored as typed, and CheckEntries has already required it
					// to be non-empty.
					curProp	= new Property("fileName", this.txtFileName.Text, PaseoCustomType.Text, false);
					curProperties.Add(curProp);
				}
				else
				{
					curProp.Value	= this.txtFileName.Text;
				}

				// overwrite
				curProp	= curProperties["overwrite"];
				if (curProp == null)
				{
					curProp	= new Property("overwrite", this.rdbOverwrite.Checked.ToString().ToLower(), PaseoCustomType.Boolean, false);
					curProperties.Add(curProp);
				}
				else
				{
					curProp.Value	= this.rdbOverwrite.Checked.ToString().ToLower();
				}

				// encoding
				curProp	= curProperties["encoding"];
				if (curProp == null)
				{
					curProp	= new Property("encoding", this.uctEncodingChooser.ComboBox.Text, PaseoCustomType.Text, false);
					curProperties.Add(curProp);
				}
				else
				{
					curProp.Value	= this.uctEncodingChooser.ComboBox.Text;
				}
				#endregion
						
				#region "output structure"

				// outputName
				curProp	= curProperties["outputName"];
				if (curProp == null)
				{
					// A missing outputName property is created as "false" whatever the check box
					// shows. An existing property takes the check box value.
					curProp	= new Property("outputName", bool.FalseString.ToLower(), PaseoCustomType.Boolean, false);
					curProperties.Add(curProp);
				}
				else
				{
					curProp.Value	= this.chkOutputName.Checked.ToString().ToLower();
				}

				// rowDelimiter
				curProp	= curProperties["rowDelimiter"];
				if (curProp == null)
				{
					curProp	= new Property("rowDelimiter", this.cbxRowDelimiter.ComboBox.Text, PaseoCustomType.Text, false);
					curProperties.Add(curProp);
				}
				else
				{
					curProp.Value	= this.cbxRowDelimiter.ComboBox.Text;
				}

				// fieldDelimiter
				curProp	= curProperties["fieldDelimiter"];
				if (curProp == null)
				{
					curProp	= new Property("fieldDelimiter", this.cbxFieldDelimiter.ComboBox.Text, PaseoCustomType.Text, false);
					curProperties.Add(curProp);
				}
				else
				{
					curProp.Value	= this.cbxFieldDelimiter.ComboBox.Text;
				}

				// textQualifier
				curProp	= curProperties["textQualifier"];
				if (curProp == null)
				{
					curProp	= new Property("textQualifier", this.cbxTextQualifier.ComboBox.Text, PaseoCustomType.Text, false);
					curProperties.Add(curProp);
				}
				else
				{
					curProp.Value	= this.cbxTextQualifier.ComboBox.Text;
				}
				#endregion

				#region "data format"
				// decimalSeparator
				curProp	= curProperties["decimalSeparator"];
				if (curProp == null)
				{
					curProp	= new Property("decimalSeparator", this.cbxDecimalSeparator.ComboBox.Text, PaseoCustomType.Text, false);
					curProperties.Add(curProp);
				}
				else
				{
					curProp.Value	= this.cbxDecimalSeparator.ComboBox.Text;
				}

				// defaultDateFormat
				bool bUseCustomDateFormat	= this.uctDateFormat.IsDefaultFormat;
				// The value written here is the selector's IsDefaultFormat flag, as lower-case
				// text.
				curProp	= curProperties["defaultDateFormat"];
				if (curProp == null)
				{
					curProp	= new Property("defaultDateFormat", bUseCustomDateFormat.ToString().ToLower(), PaseoCustomType.Boolean, false);
					curProperties.Add(curProp);
				}
				else
				{
					curProp.Value	= bUseCustomDateFormat.ToString().ToLower();
				}

				// dateFormat
				curProp	= curProperties["dateFormat"];
				if (curProp == null)
				{
					curProp	= new Property("dateFormat", this.uctDateFormat.SelectedFormat, PaseoCustomType.Text, false);
					curProperties.Add(curProp);
				}
				else
				{
					curProp.Value	= this.uctDateFormat.SelectedFormat;
				}

				// dateCulture
				curProp	= curProperties["dateCulture"];
				if (curProp == null)
				{
					curProp	= new Property("dateCulture", this.uctDateFormat.SelectedCulture.ToString(), PaseoCustomType.Text, false);
					curProperties.Add(curProp);
				}
				else
				{
					curProp.Value	= this.uctDateFormat.SelectedCulture.ToString();
				}
				#endregion

				#region "mapping"

				// fieldNumber
				curProp	= curProperties["fieldNumber"];
				if (curProp == null)
				{
					// The field number is written from the up-down box. It can differ from the row
					// count of the mapping if the number was changed without pressing Apply.
					curProp	= new Property("fieldNumber", this.iupFieldNumber.Value.ToString(), PaseoCustomType.Text, false);
					curProperties.Add(curProp);
				}
				else
				{
					curProp.Value	= this.iupFieldNumber.Value.ToString();
				}

				// mappingTableId
				curProp	= curProperties["mappingTableId"];
				if (curProp == null)
				{
					curProp	= new Property("mappingTableId", this.mappingTableId.ToString(), PaseoCustomType.Text, false);
					curProperties.Add(curProp);
				}
				else
				{
					curProp.Value	= this.mappingTableId.ToString();
				}

				// mappingTableActivated
				// Par defaut , la table de sortie est déjà configurer comme at active
				bool bMappingTableActivated	= true;

				// The mapping table is reported as activated unless the mapper currently holds no
				// mapping table.
				if (this.ptmTableMapper.GetMappingTable() == null)
				{
					bMappingTableActivated	= false;
				}

				curProp	= curProperties["mappingTableActivated"];
				if (curProp == null)
				{
					// This property is created as Text here, while CreateProperties creates it as
					// Boolean.
					curProp	= new Property("mappingTableActivated", bMappingTableActivated.ToString().ToLower(), PaseoCustomType.Text, false);
					curProperties.Add(curProp);
				}
				else
				{
					curProp.Value	= bMappingTableActivated.ToString().ToLower();
				}

				// workingTableId
				curProp	= curProperties["workingTableId"];
				if (curProp == null)
				{
					curProp	= new Property("workingTableId", this.workingTableId.ToString(), PaseoCustomType.Text, false);
					curProperties.Add(curProp);
				}
				else
				{
					curProp.Value	= this.workingTableId.ToString();
				}

				#region "R.3.0 Changement du mode de sauvegarde" 

				// CurrentIndex : Permet de noter l'index du lecture dans l'entité
				curProp	= curProperties["CurrentIndex"];
				// The write position and the row count are reset to "0" on every update.
				if (curProp == null)
				{
					curProp	= new Property("CurrentIndex", "0", PaseoCustomType.Numeric, true);
					curProperties.Add(curProp);
				}
				else
				{
					curProp.Value	= "0";
				}

				// NumberOfFields : Permet de noter le nombre de lignes écrite
				curProp	= curProperties["NumbersOfRow"];
				if (curProp == null)
				{
					curProp	= new Property("NumbersOfRow", "0", PaseoCustomType.Numeric, true);
					curProperties.Add(curProp);
				}
				else
				{
					curProp.Value	= "0";
				}
				#endregion
				#endregion

				// The selector is refreshed from sourceTableId, which was saved above.
				RefreshTableSelector();
			}

			if (curProperties.ContainsKey("Edited"))
			{
				// Setting "Edited" to "true" makes the next SetProperties load these saved values
				// instead of creating defaults.
				curProperties["Edited"].Value	= bool.TrueString.ToLower();
			}
			// Appel de la methode parente seulement quand le scenario à ete mis a jour
			base.UpdateProperties();
			
			// The public properties are filled only after the base update, so they reflect the
			// saved values.
			this.PopulatePublicProperties();
			this.RefreshTableSelector();

			// As in SetProperties, a Done state is kept and any other state becomes Initialized.
			if ((this.state != Mitanor.MelnoRen.PaseoComponents.TaskState.Done))
			{
				// Same rule as in SetProperties: any state other than Done becomes Initialized.
				this.state = Mitanor.MelnoRen.PaseoComponents.TaskState.Initialized;
			}
		}
		#endregion

		#region "Event handlers"

		/// <summary>
		/// Executed when the execution of the wrapper is finished
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnTaskFinished(object sender, EventArgs e)
		{
			// The sender is cast to Task, and its status is reset before the views are refreshed
			// with the run's output.
			Task oTask		= (Task) sender;
			oTask.ResetStatus();
			
			// populates parameters with output values
			this.PopulatePublicProperties();

			// Refresh table manager
			(this.paseoTableMgr as PaseoTableManager).RefreshManager();

			// Refresh variable manager
			(this.paseoVarMgr as PaseoVariableManager).RefreshManager();

			// refresh table selector
			this.RefreshTableSelector();
		}

		/// <summary>
		/// Fired for all overwrite check box events
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void overwrite_CheckedChange(object sender, EventArgs e)
		{
			// Only rdbOverwrite's CheckedChanged event is wired to this handler, so rdbAppend is
			// always set to the opposite of rdbOverwrite.
			if (sender == this.rdbOverwrite)
			{
				this.rdbAppend.Checked = !this.rdbOverwrite.Checked;
			}
		}

		/// <summary>
		/// Fired for all condition check box events
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void condition_CheckedChange(object sender, EventArgs e)
		{
			// Only chkCondition is wired to this handler. The condition box is enabled exactly
			// while the box is checked.
			if (sender == this.chkCondition)
			{
				this.txtCondition.Enabled	= this.chkCondition.Checked;
			}
		}

		/// <summary>
		/// Fired for all "set mapping table" button events
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TableName_SetMappingTable(object sender, EventArgs e)
		{
			// Click handler of the Apply button. Any exception is only written to the console.
			try
			{
				// An empty table selector shows the "select a table" message and leaves everything
				// unchanged.
				if (this.uctTableSelector.Items.Count > 0)
				{
					// field number
					int curFieldNbr	= this.iupFieldNumber.Value;

					// source table
					Table sourceTable	= (Table)this.uctTableSelector.SelectedValue;

					if (sourceTable != null)
					{
						// System tables, including the working tables this form creates, are
						// refused with an error message.
						if (!sourceTable.SystemTable)
						{
							// A table name that differs from the last applied one, compared
							// without regard to case, asks before the mapping is reset. Cancel
							// leaves everything unchanged.
							if (sourceTable.Name.ToLower() != this.lastTableName.ToLower())
							{
								// confirmation de l'utilisateur
								// "Si vous confirmez le mapping sera reinitialiser"
								DialogResult confirmationMB	= MessageBox.Show(resMgr.GetRessource("Wrappers.TableToFile.ResetMapping"), this.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
								if (confirmationMB != DialogResult.OK)
								{
									return;
								}
							}

							// A changed field number asks a second time. If neither the number nor
							// the name changed, nothing is rebuilt. Example: first Apply on table
							// "Sales" with 3 fields shows both prompts, because lastTableName is
							// empty and lastFieldNumber is -1. A second Apply with no change
							// returns early. Changing only the number to 4 shows only the second
							// prompt.
							if (curFieldNbr != this.lastFieldNumber)
							{
								// confirmation de l'utilisateur
								// "Si vous confirmez.. ça sera reinitialiser."
								DialogResult confirmationMB	= MessageBox.Show(resMgr.GetRessource("Wrappers.TableToFile.ChangedMapping"), this.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
								if (confirmationMB != DialogResult.OK)
								{
									return;
								}
							}
							else if (sourceTable.Name.ToLower() == this.lastTableName.ToLower())
							{
								// Same table and same field number: the existing mapping is kept
								// as it is.
								return;
							}

							// field number
							this.lastFieldNumber				= curFieldNbr;

							// last table name
							this.lastTableName					= sourceTable.Name;
							// The last values are updated only after both confirmations, so
							// cancelling keeps the previous state.
							this.sourceTableId					= sourceTable.ID;

							// creation de la table de travail
							Table workingTable, mappingTable;
							// CreateTable must run first, because InitialiseTable writes the new
							// workingTableId into every mapping row.
							this.CreateTable(out workingTable, out mappingTable);

							// initialise la table de travail
							ArrayList OutputList;
							ColumnCollection fileFieldList;
							// Builds curFieldNbr mapping rows and file field columns, and pairs
							// them with source columns by position.
							this.InitialiseTable(curFieldNbr, out OutputList, out fileFieldList, ref sourceTable, ref mappingTable, ref workingTable);

							// Configure and populates PASEO output mapper control
							this.ConfigPaseoOutputMapper(ref OutputList, ref fileFieldList, ref mappingTable);
						}
						else
						{
							// The error message names the rejected system table.
							MessageBox.Show(string.Format(resMgr.GetRessource("Wrappers.TableToFile.UnkonwTable"), sourceTable.Name), this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);	
						}
					}

				}
				else
				{
					// "Invalide paramètre: Il faut selectionner la table a exporter."
					MessageBox.Show(resMgr.GetRessource("Wrappers.TableToFile.SelectTable"), this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch (Exception ex)
			{
				// Failures are not shown to the user. Only the console gets the exception text.
				Console.WriteLine(ex.ToString());
			}
		}

		/// <summary>
		/// Fired for all PaseoTableMapper control custom mapping events
		/// </summary>
		private void ptmTableMapper_OnCustomMappingRequest()
		{
			#region "auto mapping"
			// quand on utilise la fonction Auto-mapping
			// on relance la procedure d'initialisation de la table.

			try
			{
				// Auto-mapping asks for confirmation before it even reads the selected table.
				if (this.uctTableSelector.Items.Count > 0)
				{
					// confirmation de l'utilisateur
					DialogResult confirmationMB	= MessageBox.Show(resMgr.GetRessource("Wrappers.TableToFile.ChangedMapping"), this.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
					if (confirmationMB != DialogResult.OK)
					{
						return;
					}

					// source table
					Table sourceTable	= (Table)this.uctTableSelector.SelectedValue;

					if (sourceTable != null)
					{
						if (!sourceTable.SystemTable)
						{
							// When the mapper's mapping table already has one row per source
							// column and its name matches the last applied table, only the field
							// number and the last values are updated, and nothing is rebuilt.
							if ((this.ptmTableMapper.GetMappingTable() != null) && (this.ptmTableMapper.GetMappingTable().Rows.Count == sourceTable.Columns.Count) && (this.ptmTableMapper.GetMappingTable().Name.ToLower() == this.lastTableName.ToLower()))
							{
								// The field number box is set to the source column count, which
								// also becomes the last applied number.
								this.iupFieldNumber.Value	= sourceTable.Columns.Count;
								this.lastFieldNumber		= sourceTable.Columns.Count;
								this.lastTableName			= sourceTable.Name;
								return;
							}
							// field number
							int curFieldNbr						= sourceTable.Columns.Count;
							this.lastTableName					= sourceTable.Name;
							this.lastFieldNumber				= sourceTable.Columns.Count;
							// The last values are set before the rebuild, and no second
							// confirmation is asked here.
							this.sourceTableId					= sourceTable.ID;

							// creation de la table de travail
							Table workingTable, mappingTable;
							// The same order as in the Apply handler: the tables first, then the
							// rows that refer to the new working table id.
							this.CreateTable(out workingTable, out mappingTable);

							// initialise la table de travail
							ArrayList OutputList;
							ColumnCollection fileFieldList;
							this.InitialiseTable(curFieldNbr, out OutputList, out fileFieldList, ref sourceTable, ref mappingTable, ref workingTable);

							// Configure and populates PASEO output mapper control
							this.ConfigPaseoOutputMapper(ref OutputList, ref fileFieldList, ref mappingTable);

							// Met a jour le nombre de champ à exporter
							this.iupFieldNumber.Value	= curFieldNbr;
						}
						else
						{
							// The error message names the rejected system table.
							MessageBox.Show(string.Format(resMgr.GetRessource("Wrappers.TableToFile.UnknowTable"), sourceTable.Name), this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);	
						}
					}
				}
				else
				{
					// "Invalide paramètre: Il faut selectionner la table a exporter."
					MessageBox.Show(resMgr.GetRessource("Wrappers.TableToFile.SelectTable"), this.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch
			{
			}
			#endregion
		}

		/// <summary>
		/// Fired for all PaseoTableMapper control clear events
		/// </summary>
		private void ptmTableMapper_OnClearRequest()
		{
			// The user must confirm before the mapping is cleared. Cancel leaves everything
			// unchanged.
			try
			{
				// confirmation de l'utilisateur
				DialogResult confirmationMB	= MessageBox.Show(resMgr.GetRessource("Wrappers.TableToFile.CancelMapping"), this.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
				if (confirmationMB != DialogResult.OK)
				{
					return;
				}

				// clear last table name
				this.lastTableName		= string.Empty;
				// The last field number becomes 0, not -1, and the last name becomes empty.
				// Example: a later Apply on table "Sales" with field number 0 shows only the table
				// name prompt, while field number 3 shows both.
				this.lastFieldNumber	= 0;

				// mapping table
				Table mappingTable	= this.ptmTableMapper.GetMappingTable();
				if (mappingTable != null)
				{
					// The mapping rows are cleared but the table is kept. mappingTableId and
					// workingTableId are unchanged, and the working table stays in the scenario.
					mappingTable.ClearAllRows();
					this.ptmTableMapper.SetHandledDataList(new ArrayList());
					this.ptmTableMapper.SetColumnList(new ArrayList());
					this.ptmTableMapper.SetMappingTable(mappingTable);

					// The empty lists and the emptied table are handed to the mapper before it
					// clears its display.
					this.ptmTableMapper.Clear();
				}
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.ToString());
			}
		}
		#endregion	

		#region "GUI Code generation"
		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base form is always disposed, whether or not disposing is true.
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();

            this.tpTable = new Janus.Windows.UI.Tab.UITabPage();
            this.lblPaseoTable = new System.Windows.Forms.Label();
            this.uctTableSelector = new Mitanor.Controls.ComboBox.PaseoTableSelector(this.components);
            this.txtCondition = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.chkCondition = new Janus.Windows.EditControls.UICheckBox();
            this.uctRangeSelector = new Mitanor.Controls.PaseoUserControls.PaseoRangeSelector();
            this.tpFile = new Janus.Windows.UI.Tab.UITabPage();
            this.uctEncodingChooser = new Mitanor.Controls.ComboBox.PaseoEncodingChooser();
            this.rdbAppend = new Janus.Windows.EditControls.UIRadioButton();
            this.rdbOverwrite = new Janus.Windows.EditControls.UIRadioButton();
            this.txtFileName = new Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox();
            this.tpStructure = new Janus.Windows.UI.Tab.UITabPage();
            this.cbxTextQualifier = new Mitanor.Controls.ComboBox.PaseoAdvancedComboBox();
            this.cbxFieldDelimiter = new Mitanor.Controls.ComboBox.PaseoAdvancedComboBox();
            this.cbxRowDelimiter = new Mitanor.Controls.ComboBox.PaseoAdvancedComboBox();
            this.chkOutputName = new Janus.Windows.EditControls.UICheckBox();
            this.tpDatasFormat = new Janus.Windows.UI.Tab.UITabPage();
            this.gbxNumericFormat = new Janus.Windows.EditControls.UIGroupBox();
            this.cbxDecimalSeparator = new Mitanor.Controls.ComboBox.PaseoAdvancedComboBox();
            this.uctDateFormat = new Mitanor.Controls.PaseoUserControls.PaseoTypesFormat.DateTimeFormatSelector();
            this.tpMapping = new Janus.Windows.UI.Tab.UITabPage();
            this.gbxMapping = new Janus.Windows.EditControls.UIGroupBox();
            this.iupFieldNumber = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.lblFieldNumber = new System.Windows.Forms.Label();
            this.btnSetMappingTable = new Janus.Windows.EditControls.UIButton();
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
            this.tpTable.SuspendLayout();
            this.tpFile.SuspendLayout();
            this.tpStructure.SuspendLayout();
            this.tpDatasFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbxNumericFormat)).BeginInit();
            this.gbxNumericFormat.SuspendLayout();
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
            this.uiTabWrapper.Controls.Add(this.tpTable);
            this.uiTabWrapper.Controls.Add(this.tpFile);
            this.uiTabWrapper.Controls.Add(this.tpStructure);
            this.uiTabWrapper.Controls.Add(this.tpDatasFormat);
            this.uiTabWrapper.Controls.Add(this.tpMapping);
            this.uiTabWrapper.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpTable,
            this.tpFile,
            this.tpStructure,
            this.tpDatasFormat,
            this.tpMapping});
            this.uiTabWrapper.Controls.SetChildIndex(this.tpMapping, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpDatasFormat, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpStructure, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpFile, 0);
            this.uiTabWrapper.Controls.SetChildIndex(this.tpTable, 0);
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
            this.uiPanelMgr.AddDockPanelInfo(new System.Guid("ab5c1753-8e12-492e-95ae-7d54265a754c"), Janus.Windows.UI.Dock.PanelGroupStyle.Tabs, Janus.Windows.UI.Dock.PanelDockStyle.Bottom, false, new System.Drawing.Size(726, 160), true);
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
            this.chkIncludeTreatmentResultsInLog.Text = "Add to Paseo log";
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
            this.paseoOutputMapper.Location = new System.Drawing.Point(5, 3);
            this.paseoOutputMapper.Name = "paseoOutputMapper";
            this.paseoOutputMapper.Size = new System.Drawing.Size(512, 307);
            this.paseoOutputMapper.TabIndex = 0;
            // 
            // txtMaxItemsToProcess
            // 
            this.txtMaxItemsToProcess.Caption = "Maximum number of items to process";
            // 
            // frmTableToFile
            // 
            this.uiBackground.Controls.SetChildIndex(this.uiButtonsPanel, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelHeadband, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelGroupManagers, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelMenu, 0);
            this.uiBackground.Controls.SetChildIndex(this.uiPanelParameters, 0);
            this.tpTable.Controls.Add(this.lblPaseoTable);
            this.tpTable.Controls.Add(this.uctTableSelector);
            this.tpTable.Controls.Add(this.txtCondition);
            this.tpTable.Controls.Add(this.chkCondition);
            this.tpTable.Controls.Add(this.uctRangeSelector);
            this.tpTable.Key = "tpTable";
            this.tpTable.Location = new System.Drawing.Point(1, 22);
            this.tpTable.Name = "tpTable";
            this.tpTable.Size = new System.Drawing.Size(522, 317);
            this.tpTable.TabIndex = 9;
            this.tpTable.Text = "<Table>";
            // 
            // lblPaseoTable
            // 
            this.lblPaseoTable.AutoSize = true;
            this.lblPaseoTable.BackColor = System.Drawing.Color.Transparent;
            this.lblPaseoTable.Location = new System.Drawing.Point(4, 21);
            this.lblPaseoTable.Name = "lblPaseoTable";
            this.lblPaseoTable.Size = new System.Drawing.Size(94, 13);
            this.lblPaseoTable.TabIndex = 7;
            this.lblPaseoTable.Text = "<Paseo Table>";
            // 
            // uctTableSelector
            // 
            this.uctTableSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uctTableSelector.Location = new System.Drawing.Point(110, 18);
            this.uctTableSelector.Name = "uctTableSelector";
            this.uctTableSelector.Size = new System.Drawing.Size(405, 21);
            this.uctTableSelector.TabIndex = 0;
            this.uctTableSelector.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // txtCondition
            // 
            this.txtCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCondition.BackColor = System.Drawing.Color.Transparent;
            this.txtCondition.Behavior = Mitanor.Controls.PaseoUserControls.FormulaBehavior.Validate;
            this.txtCondition.Caption = "<Condition>";
            this.txtCondition.CaptionWidth = 80;
            this.txtCondition.CommonDialogTitleRessourceKey = null;
            this.txtCondition.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.txtCondition.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtCondition.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtCondition.InitialDirectory = null;
            this.txtCondition.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtCondition.Location = new System.Drawing.Point(26, 218);
            this.txtCondition.MaxLength = 32767;
            this.txtCondition.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtCondition.MultiLine = false;
            this.txtCondition.Name = "txtCondition";
            this.txtCondition.PasswordChar = '\0';
            this.txtCondition.SelectedText = "";
            this.txtCondition.SelectionLength = 0;
            this.txtCondition.SelectionStart = 0;
            this.txtCondition.ShowEllipsisButton = false;
            this.txtCondition.Size = new System.Drawing.Size(489, 21);
            this.txtCondition.TabIndex = 3;
            // 
            // chkCondition
            // 
            this.chkCondition.BackColor = System.Drawing.Color.Transparent;
            this.chkCondition.Location = new System.Drawing.Point(7, 185);
            this.chkCondition.Name = "chkCondition";
            this.chkCondition.Size = new System.Drawing.Size(157, 27);
            this.chkCondition.TabIndex = 2;
            this.chkCondition.Text = "<With Condition>";
            this.chkCondition.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.chkCondition.CheckedChanged += new System.EventHandler(this.condition_CheckedChange);
            // 
            // uctRangeSelector
            // 
            this.uctRangeSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uctRangeSelector.BackColor = System.Drawing.Color.Transparent;
            this.uctRangeSelector.Caption = "<Range Selector>";
            this.uctRangeSelector.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uctRangeSelector.Location = new System.Drawing.Point(7, 56);
            this.uctRangeSelector.MinimumSize = new System.Drawing.Size(0, 94);
            this.uctRangeSelector.Name = "uctRangeSelector";
            this.uctRangeSelector.Size = new System.Drawing.Size(508, 105);
            this.uctRangeSelector.TabIndex = 1;
            // 
            // tpFile
            // 
            this.tpFile.Controls.Add(this.uctEncodingChooser);
            this.tpFile.Controls.Add(this.rdbAppend);
            this.tpFile.Controls.Add(this.rdbOverwrite);
            this.tpFile.Controls.Add(this.txtFileName);
            this.tpFile.Key = "tpFile";
            this.tpFile.Location = new System.Drawing.Point(1, 22);
            this.tpFile.Name = "tpFile";
            this.tpFile.Size = new System.Drawing.Size(522, 317);
            this.tpFile.TabIndex = 10;
            this.tpFile.Text = "<File>";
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
            this.uctEncodingChooser.Location = new System.Drawing.Point(8, 119);
            this.uctEncodingChooser.MinimumSize = new System.Drawing.Size(100, 21);
            this.uctEncodingChooser.Name = "uctEncodingChooser";
            this.uctEncodingChooser.Size = new System.Drawing.Size(512, 21);
            this.uctEncodingChooser.TabIndex = 3;
            // 
            // rdbAppend
            // 
            this.rdbAppend.BackColor = System.Drawing.Color.Transparent;
            this.rdbAppend.Location = new System.Drawing.Point(7, 77);
            this.rdbAppend.Name = "rdbAppend";
            this.rdbAppend.Size = new System.Drawing.Size(128, 18);
            this.rdbAppend.TabIndex = 2;
            this.rdbAppend.Text = "<Append>";
            this.rdbAppend.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // rdbOverwrite
            // 
            this.rdbOverwrite.BackColor = System.Drawing.Color.Transparent;
            this.rdbOverwrite.Location = new System.Drawing.Point(7, 53);
            this.rdbOverwrite.Name = "rdbOverwrite";
            this.rdbOverwrite.Size = new System.Drawing.Size(128, 18);
            this.rdbOverwrite.TabIndex = 1;
            this.rdbOverwrite.Text = "<Overwrite>";
            this.rdbOverwrite.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.rdbOverwrite.CheckedChanged += new System.EventHandler(this.overwrite_CheckedChange);
            // 
            // txtFileName
            // 
            this.txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileName.BackColor = System.Drawing.Color.Transparent;
            this.txtFileName.Caption = "<File Name>";
            this.txtFileName.CaptionWidth = 150;
            this.txtFileName.CommonDialogTitleRessourceKey = null;
            this.txtFileName.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.SaveFile;
            this.txtFileName.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.txtFileName.EditBoxForeColor = System.Drawing.Color.Green;
            this.txtFileName.InitialDirectory = null;
            this.txtFileName.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.txtFileName.Location = new System.Drawing.Point(7, 15);
            this.txtFileName.MaxLength = 32767;
            this.txtFileName.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtFileName.MultiLine = false;
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.PasswordChar = '\0';
            this.txtFileName.SelectedText = "";
            this.txtFileName.SelectionLength = 0;
            this.txtFileName.SelectionStart = 0;
            this.txtFileName.Size = new System.Drawing.Size(512, 21);
            this.txtFileName.TabIndex = 0;
            // 
            // tpStructure
            // 
            this.tpStructure.Controls.Add(this.cbxTextQualifier);
            this.tpStructure.Controls.Add(this.cbxFieldDelimiter);
            this.tpStructure.Controls.Add(this.cbxRowDelimiter);
            this.tpStructure.Controls.Add(this.chkOutputName);
            this.tpStructure.Key = "tpStructure";
            this.tpStructure.Location = new System.Drawing.Point(1, 22);
            this.tpStructure.Name = "tpStructure";
            this.tpStructure.Size = new System.Drawing.Size(522, 317);
            this.tpStructure.TabIndex = 11;
            this.tpStructure.Text = "<Structure>";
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
            this.cbxTextQualifier.Location = new System.Drawing.Point(2, 110);
            this.cbxTextQualifier.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxTextQualifier.Name = "cbxTextQualifier";
            this.cbxTextQualifier.ShowEllipsisButton = false;
            this.cbxTextQualifier.Size = new System.Drawing.Size(513, 21);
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
            this.cbxFieldDelimiter.Location = new System.Drawing.Point(2, 83);
            this.cbxFieldDelimiter.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxFieldDelimiter.Name = "cbxFieldDelimiter";
            this.cbxFieldDelimiter.ShowEllipsisButton = false;
            this.cbxFieldDelimiter.Size = new System.Drawing.Size(513, 21);
            this.cbxFieldDelimiter.TabIndex = 2;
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
            this.cbxRowDelimiter.Location = new System.Drawing.Point(2, 56);
            this.cbxRowDelimiter.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxRowDelimiter.Name = "cbxRowDelimiter";
            this.cbxRowDelimiter.ShowEllipsisButton = false;
            this.cbxRowDelimiter.Size = new System.Drawing.Size(513, 21);
            this.cbxRowDelimiter.TabIndex = 1;
            // 
            // chkOutputName
            // 
            this.chkOutputName.BackColor = System.Drawing.Color.Transparent;
            this.chkOutputName.Location = new System.Drawing.Point(4, 16);
            this.chkOutputName.Name = "chkOutputName";
            this.chkOutputName.Size = new System.Drawing.Size(511, 24);
            this.chkOutputName.TabIndex = 0;
            this.chkOutputName.Text = "<Output Name>";
            this.chkOutputName.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // tpDatasFormat
            // 
            this.tpDatasFormat.Controls.Add(this.gbxNumericFormat);
            this.tpDatasFormat.Controls.Add(this.uctDateFormat);
            this.tpDatasFormat.Key = "tpDatasFormat";
            this.tpDatasFormat.Location = new System.Drawing.Point(1, 22);
            this.tpDatasFormat.Name = "tpDatasFormat";
            this.tpDatasFormat.Size = new System.Drawing.Size(522, 317);
            this.tpDatasFormat.TabIndex = 12;
            this.tpDatasFormat.Text = "<Datas Format>";
            // 
            // gbxNumericFormat
            // 
            this.gbxNumericFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxNumericFormat.BackColor = System.Drawing.Color.Transparent;
            this.gbxNumericFormat.Controls.Add(this.cbxDecimalSeparator);
            this.gbxNumericFormat.Location = new System.Drawing.Point(7, 152);
            this.gbxNumericFormat.Name = "gbxNumericFormat";
            this.gbxNumericFormat.Size = new System.Drawing.Size(504, 55);
            this.gbxNumericFormat.TabIndex = 2;
            this.gbxNumericFormat.Text = "<Numeric format>";
            this.gbxNumericFormat.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // cbxDecimalSeparator
            // 
            this.cbxDecimalSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxDecimalSeparator.BackColor = System.Drawing.Color.Transparent;
            this.cbxDecimalSeparator.Caption = "<Decimal Separator>";
            this.cbxDecimalSeparator.CaptionWidth = 150;
            this.cbxDecimalSeparator.CommonDialogTitleRessourceKey = null;
            this.cbxDecimalSeparator.CommonDialogType = Mitanor.Controls.Buttons.CommonDialogSelection.OpenFile;
            this.cbxDecimalSeparator.DialogFilters = new string[] {
        "ScenarioDesigner.Filter.All"};
            this.cbxDecimalSeparator.InitialDirectory = null;
            this.cbxDecimalSeparator.IntelliSensePadding = new System.Drawing.Point(5, 1);
            this.cbxDecimalSeparator.Location = new System.Drawing.Point(6, 24);
            this.cbxDecimalSeparator.MinimumSize = new System.Drawing.Size(100, 21);
            this.cbxDecimalSeparator.Name = "cbxDecimalSeparator";
            this.cbxDecimalSeparator.ShowEllipsisButton = false;
            this.cbxDecimalSeparator.Size = new System.Drawing.Size(490, 21);
            this.cbxDecimalSeparator.TabIndex = 1;
            // 
            // uctDateFormat
            // 
            this.uctDateFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uctDateFormat.BackColor = System.Drawing.Color.Transparent;
            this.uctDateFormat.IsDefaultFormat = true;
            this.uctDateFormat.Location = new System.Drawing.Point(4, 2);
            this.uctDateFormat.Name = "uctDateFormat";
            this.uctDateFormat.SelectedCulture = Mitanor.MelnoRen.ToolBox.PaseoCulture.English;
            this.uctDateFormat.SelectedFormat = "\"yyyy-MM-dd HH:mm:ss\"";
            this.uctDateFormat.Size = new System.Drawing.Size(515, 144);
            this.uctDateFormat.TabIndex = 0;
            // 
            // tpMapping
            // 
            this.tpMapping.Controls.Add(this.gbxMapping);
            this.tpMapping.Controls.Add(this.ptmTableMapper);
            this.tpMapping.Key = "tpMapping";
            this.tpMapping.Location = new System.Drawing.Point(1, 22);
            this.tpMapping.Name = "tpMapping";
            this.tpMapping.Size = new System.Drawing.Size(522, 317);
            this.tpMapping.TabIndex = 13;
            this.tpMapping.Text = "<Mapping>";
            // 
            // gbxMapping
            // 
            this.gbxMapping.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxMapping.BackColor = System.Drawing.Color.Transparent;
            this.gbxMapping.Controls.Add(this.iupFieldNumber);
            this.gbxMapping.Controls.Add(this.lblFieldNumber);
            this.gbxMapping.Controls.Add(this.btnSetMappingTable);
            this.gbxMapping.Location = new System.Drawing.Point(9, 0);
            this.gbxMapping.Name = "gbxMapping";
            this.gbxMapping.Size = new System.Drawing.Size(505, 51);
            this.gbxMapping.TabIndex = 20;
            this.gbxMapping.Text = "<mapping>";
            this.gbxMapping.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // iupFieldNumber
            // 
            this.iupFieldNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.iupFieldNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.iupFieldNumber.Location = new System.Drawing.Point(122, 24);
            this.iupFieldNumber.Name = "iupFieldNumber";
            this.iupFieldNumber.Size = new System.Drawing.Size(90, 21);
            this.iupFieldNumber.TabIndex = 0;
            this.iupFieldNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.iupFieldNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // lblFieldNumber
            // 
            this.lblFieldNumber.AutoSize = true;
            this.lblFieldNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblFieldNumber.Location = new System.Drawing.Point(7, 27);
            this.lblFieldNumber.Name = "lblFieldNumber";
            this.lblFieldNumber.Size = new System.Drawing.Size(100, 13);
            this.lblFieldNumber.TabIndex = 19;
            this.lblFieldNumber.Text = "<Field Number>";
            // 
            // btnSetMappingTable
            // 
            this.btnSetMappingTable.Location = new System.Drawing.Point(224, 23);
            this.btnSetMappingTable.Name = "btnSetMappingTable";
            this.btnSetMappingTable.Size = new System.Drawing.Size(75, 23);
            this.btnSetMappingTable.TabIndex = 1;
            this.btnSetMappingTable.Text = "< Apply >";
            this.btnSetMappingTable.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnSetMappingTable.Click += new System.EventHandler(this.TableName_SetMappingTable);
            // 
            // ptmTableMapper
            // 
            this.ptmTableMapper.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ptmTableMapper.BackColor = System.Drawing.Color.Transparent;
            this.ptmTableMapper.DefaultMappingType = Mitanor.MelnoRen.PaseoObjects.MappingType.Ignore;
            this.ptmTableMapper.Location = new System.Drawing.Point(2, 57);
            this.ptmTableMapper.Name = "ptmTableMapper";
            this.ptmTableMapper.ShowActivateOption = false;
            this.ptmTableMapper.ShowSystemTables = true;
            this.ptmTableMapper.Size = new System.Drawing.Size(512, 247);
            this.ptmTableMapper.TabIndex = 16;
            // 
            // frmTableToFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 666);
            this.Name = "frmTableToFile";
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
            this.tpTable.ResumeLayout(false);
            this.tpTable.PerformLayout();
            this.tpFile.ResumeLayout(false);
            this.tpStructure.ResumeLayout(false);
            this.tpDatasFormat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbxNumericFormat)).EndInit();
            this.gbxNumericFormat.ResumeLayout(false);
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
