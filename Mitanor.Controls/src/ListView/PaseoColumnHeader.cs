/*
 * Extends a list view column header so each column owns a hidden editor control, which
 * SetupEditingControl builds from EditingControlType and configures from ItemList, VisualStyle and
 * ComboStyle. Setting those properties raises private events that the constructor wires to
 * handlers in this same class. A type change rebuilds the editor, an item list change refills
 * combo items, and a Text change resizes the column when AutoSize is on. Scenario, rename, delete
 * and contains calls are forwarded to the advanced edit box and the advanced combo box when they
 * exist. The style handlers act on their sender, so SetupEditingControl raises the style events
 * with each new control as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Mitanor.Controls.PaseoUserControls;
using Mitanor.Controls.EditBox.Advanced;
using Mitanor.Controls.ComboBox;

namespace Mitanor.Controls.ListView
{
	public class PaseoColumnHeader : System.Windows.Forms.ColumnHeader, Mitanor.MelnoRen.Interfaces.ICommandUser
	{
		/// <summary>
		/// Default value for auto size margin
		/// </summary>
		private const int DEFAULT_MARGIN = 7;

		/// <summary>
		/// Represents the method that handles a property change of the column header.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public delegate void PropertyChangedEventHandler(object sender, System.EventArgs e);

		/// <summary>
		/// Gets or sets the type of <see cref="PaseoEditingControlType"/> that will act as a cell
		/// editor for a cell in a <see cref="System.Windows.Forms.ListView"/> control.
		/// </summary>
		private PaseoEditingControlType editingControlType;

		/// <summary>
		/// Indicates whether the column width is adjusted to the header text.
		/// </summary>
		private bool autoSize;

		/// <summary>
		/// Margin added to the measured header text width when the column is auto sized.
		/// </summary>
		private int autoSizeMarginOffset;

		/// <summary>
		/// Gets or sets the cell control which will be use as the editing control
		/// for a given cell.
		/// </summary>
		private Control editingControl;

		/// <summary>
		/// Get or set an array of <see cref="Janus.Windows.EditControls.UIComboBoxItem"/> items that will
		/// be used by the editing control when the control is a combo box.
		/// </summary>
		private Janus.Windows.EditControls.UIComboBoxItem[] itemList;

		/// <summary>
		/// Gets or sets the style of the <see cref="editingControl"/>.
		/// </summary>
		private PaseoVisualStyle visualStyle;

		/// <summary>
		/// Gets or sets a enumeration to display in which style a control derived from <see cref="Janus.Windows.EditControls.UIComboBase"/>
		/// </summary>
		private PaseoEditingStyle comboStyle;

		/// <summary>
		/// Stored and returned by VariableBoxType only; nothing in this class reads it when
		/// building editors.
		/// </summary>
		private Mitanor.MelnoRen.PaseoObjects.PaseoCustomType variableBoxType;

		/// <summary>
		/// Stores the advance edit box used when <see cref="editingControlType"/> is equal to
		/// <see cref="PaseoEditingControlType.VariableBox"/>.
		/// </summary>
		private Mitanor.Controls.EditBox.Advanced.PaseoAdvancedEditBox advancedEditBox;

		/// <summary>
		/// Stores the actual scenario object for the active listview.
		/// </summary>
		private Mitanor.MelnoRen.PaseoObjects.Scenario scenario;

		#region Event delegates

		/// <summary>
		/// Each of these private events gets one handler in the constructor, so raising one is a
		/// direct call into this class. SetupEditingControl raises OnComboStyleChanged and
		/// OnVisualStyleChanged without null checks and relies on that subscription.
		/// </summary>
		private event PropertyChangedEventHandler OnTextPropertyChanged;
		private event PropertyChangedEventHandler OnEditingControlTypeChanged;
		private event PropertyChangedEventHandler OnItemListChanged;
		private event PropertyChangedEventHandler OnVisualStyleChanged;
		private event PropertyChangedEventHandler OnComboStyleChanged;
		#endregion

		#region Properties

		public Mitanor.MelnoRen.PaseoObjects.PaseoCustomType VariableBoxType
		{
			get {return this.variableBoxType;}
			set {this.variableBoxType = value;}
		}

		/// <summary>
		/// Always raises the change event, even for the same value, so assigning the current type
		/// still replaces the editor with a new instance.
		/// </summary>
		public PaseoEditingControlType EditingControlType
		{
			get {return this.editingControlType;}
			set
			{
				this.editingControlType = value;

				if (this.OnEditingControlTypeChanged != null)
					this.OnEditingControlTypeChanged(this, new EventArgs());
			}
		}

		/// <summary>
		/// Changing this flag does not resize the column; the width is recomputed only when Text is
		/// next assigned through this class.
		/// </summary>
		public bool AutoSize
		{
			get {return this.autoSize;}
			set {this.autoSize = value;}
		}

		public int AutoSizeMarginOffset
		{
			get {return this.autoSizeMarginOffset;}
			set {this.autoSizeMarginOffset = value;}
		}

		/// <summary>
		/// Declared with new rather than override, so code that assigns Text through a ColumnHeader
		/// reference sets the base text without raising the event or auto sizing.
		/// </summary>
		public new string Text
		{
			get {return base.Text;}
			set
			{
				base.Text = value;

				if (this.OnTextPropertyChanged != null)
					this.OnTextPropertyChanged(this, new EventArgs());
			}
		}

		[Browsable(false)]
		public Control EditingControl
		{
			get {return this.editingControl;}
		}

		/// <summary>
		/// Gets or sets the item list.
		/// </summary>
		/// <value>The item list.</value>
		[Browsable(false)]
		public Janus.Windows.EditControls.UIComboBoxItem[] ItemList
		{
			get {return this.itemList;}
			
			// Always raises the event; a null list leaves the current combo items unchanged
			// because the handler skips null.
			set
			{
				this.itemList = value;

				if(this.OnItemListChanged != null)
					this.OnItemListChanged(this, new EventArgs());
			}
		}

		public PaseoVisualStyle VisualStyle
		{
			get {return this.visualStyle;}
			
			set
			{
                // Raises only on an actual change. The handler gets the header as sender, which
                // matches none of the control types it styles, so the new style reaches an editor
                // when SetupEditingControl next builds one.
                if (this.visualStyle != value)
                {
                    this.visualStyle = value;

                    if (this.OnVisualStyleChanged != null)
                        this.OnVisualStyleChanged(this, new EventArgs());
                }
			}
		}

		public PaseoEditingStyle ComboStyle
		{
			get {return this.comboStyle;}
			
			set
			{
				// Like VisualStyle, raises only on change and with the header as sender, so the
				// value takes effect on editors built afterwards.
				if(this.comboStyle != value)
				{
					this.comboStyle = value;

					if (this.OnComboStyleChanged != null)
						this.OnComboStyleChanged(this, new EventArgs());
				}
			}
		}
		#endregion

		#region Constructors

		/// <summary>
		/// The constructors chain to the three-argument one; the defaults are no auto size,
		/// DEFAULT_MARGIN as margin and a TextBox editor.
		/// </summary>
		public PaseoColumnHeader()
			:this(false)
		{
		}

		public PaseoColumnHeader(bool autoSize)
			:this(autoSize, DEFAULT_MARGIN)
		{
		}

		public PaseoColumnHeader(bool autoSize, int margin)
			:this(autoSize, margin, PaseoEditingControlType.TextBox)
		{
		}

		public PaseoColumnHeader(PaseoEditingControlType controlType)
			:this(false, DEFAULT_MARGIN, controlType)
		{
		}

		/// <summary>
		/// Fields are assigned directly rather than through the properties, so no change event
		/// fires before the handlers are attached.
		/// </summary>
		public PaseoColumnHeader(bool autoSize, int margin, PaseoEditingControlType controlType)
		{
			this.editingControlType = controlType;
			this.autoSizeMarginOffset = margin;
			this.autoSize = autoSize;
			this.visualStyle = PaseoVisualStyle.Office2003;
			this.comboStyle = PaseoEditingStyle.Dropdown;

			// The handlers must be attached before SetupEditingControl, which invokes
			// OnComboStyleChanged and OnVisualStyleChanged directly; with no subscriber those
			// calls throw a NullReferenceException.
			OnTextPropertyChanged += new PropertyChangedEventHandler(TextPropertyChanged);
			OnEditingControlTypeChanged += new PropertyChangedEventHandler(EditingControlPropertyChanged);
			OnItemListChanged += new PropertyChangedEventHandler(ItemListPropertyChanged);
			OnVisualStyleChanged += new PropertyChangedEventHandler(VisualStyleChanged);
			OnComboStyleChanged += new PropertyChangedEventHandler(ComboStyleChanged);

			// scenario has not been assigned yet, so advanced editors built here receive null
			// until UpdateScenarioCommand is called.
			SetupEditingControl();
		}

		#endregion

		/// <summary>
		/// This method is used to initialize the type of editing control
		/// that will be used in the listview.
		/// </summary>
		public void SetupEditingControl()
		{
			// Each listed case replaces editingControl with a new instance; a value with no case
			// leaves the previous editor in place.
			switch(this.editingControlType)
			{
				case PaseoEditingControlType.None:
					this.editingControl = null;
					break;

				case PaseoEditingControlType.ColorPicker:
					this.editingControl = new Janus.Windows.EditControls.UIColorPicker();
					break;

				case PaseoEditingControlType.ComboBox:
					Janus.Windows.EditControls.UIComboBox comboEditBox = new Janus.Windows.EditControls.UIComboBox();

					// The style events are raised with the new combo as sender so the handlers
					// style this control rather than the header.
					OnComboStyleChanged(comboEditBox, new EventArgs());

					OnVisualStyleChanged(comboEditBox, new EventArgs());

					this.editingControl = comboEditBox;
					// Called after editingControl is assigned, because the handler reads
					// editingControl to find the combo to fill with the current ItemList.
					ItemListPropertyChanged(this, new EventArgs());
					break;

				case PaseoEditingControlType.AdvancedComboBox:
					Mitanor.Controls.ComboBox.PaseoAdvancedComboBox comboEditBoxDock = new PaseoAdvancedComboBox();

					// Assigning the property raises OnComboStyleChanged with the header as sender,
					// which styles nothing. The header keeps Combo afterwards, so a later rebuild
					// as ComboBox also gets Combo instead of the constructor's Dropdown.
					this.ComboStyle = PaseoEditingStyle.Combo;
					comboEditBoxDock.ShowCaption = false;
					comboEditBoxDock.ShowEllipsisButton = false;

					OnComboStyleChanged(comboEditBoxDock, new EventArgs());

					OnVisualStyleChanged(comboEditBoxDock, new EventArgs());

					// Passes the stored scenario, which is null if UpdateScenarioCommand has not
					// run yet.
					comboEditBoxDock.UpdateScenarioCommand(this.scenario);

					this.editingControl = comboEditBoxDock;
					ItemListPropertyChanged(this, new EventArgs());
					break;

				case PaseoEditingControlType.PaseoVariableType:
					Mitanor.Controls.ComboBox.PaseoVariableTypes paseoVariableTypes = new PaseoVariableTypes();
					paseoVariableTypes.ShowTheAllItem = false;
					paseoVariableTypes.FillCombo();
					// PaseoCustomType has no Array type, so the list never offers arrays and there
					// is nothing to remove after filling.
					// paseoVariableTypes.Remove(Mitanor.MelnoRen.PaseoObjects.PaseoCustomType.Array);

					OnComboStyleChanged(paseoVariableTypes, new EventArgs());

					OnVisualStyleChanged(paseoVariableTypes, new EventArgs());

					this.editingControl = paseoVariableTypes;
					break;


				case PaseoEditingControlType.DateTimePicker:
					Janus.Windows.CalendarCombo.CalendarCombo dateTimePicker = new Janus.Windows.CalendarCombo.CalendarCombo();
					dateTimePicker.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
					// Shows a four-digit year, month and day, then a 24-hour time with seconds.
					dateTimePicker.CustomFormat = "yyyy-MM-dd HH:mm:ss";

					this.editingControl = dateTimePicker;

					break;

				case PaseoEditingControlType.NumericUpDown:
					Janus.Windows.GridEX.EditControls.IntegerUpDown integerUpDown = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
					// Only the upper bound is widened to the largest int; the minimum stays at the
					// control's default.
					integerUpDown.Maximum = System.Int32.MaxValue;

					OnComboStyleChanged(integerUpDown, new EventArgs());

					OnVisualStyleChanged(integerUpDown, new EventArgs());

					this.editingControl = integerUpDown;
					break;

				case PaseoEditingControlType.TextBox:
					Janus.Windows.GridEX.EditControls.EditBox editBox = new Janus.Windows.GridEX.EditControls.EditBox();

					OnVisualStyleChanged(editBox, new EventArgs());

					this.editingControl = editBox;
					break;

				case PaseoEditingControlType.Password:
					Janus.Windows.GridEX.EditControls.EditBox passwordBox = new Janus.Windows.GridEX.EditControls.EditBox();

					passwordBox.PasswordChar = '*';

					OnVisualStyleChanged(passwordBox, new EventArgs());

					this.editingControl = passwordBox;
					break;

				case PaseoEditingControlType.RealEditBox:
					Janus.Windows.GridEX.EditControls.NumericEditBox realEditBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
					realEditBox.EditMode = Janus.Windows.GridEX.NumericEditMode.Masked;
					// In .NET custom format terms this shows at least one integer digit and one or
					// two decimals; for example 3.14159 displays as 3.14 and 5 as 5.0.
					realEditBox.FormatString = "##0.0#";
					realEditBox.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.NumericFormatString;
					realEditBox.DecimalDigits = -1;
					realEditBox.ValueType = Janus.Windows.GridEX.NumericEditValueType.Double;

					OnVisualStyleChanged(realEditBox, new EventArgs());

					this.editingControl = realEditBox;
					break;

				case PaseoEditingControlType.VariableBox:
					// Kept in its own field as well as in editingControl. The field is not cleared
					// when the type later changes, so the forwarding methods below still reach
					// this box after a rebuild.
					this.advancedEditBox = new PaseoAdvancedEditBox();
					this.advancedEditBox.ShowCaption = false;
					this.advancedEditBox.ShowEllipsisButton = false;
					this.advancedEditBox.MultiLine = false;
					this.advancedEditBox.UpdateScenarioCommand(this.scenario);
					this.editingControl = advancedEditBox;
					break;
			}

			// Every new editor starts hidden.
			if (this.editingControl != null)
				this.editingControl.Visible = false;
		}

		/// <summary>
		/// Each check runs on its own, so both editors get the rename when the edit box field is
		/// still set and the current editor is an advanced combo.
		/// </summary>
		public void ApplyRename(Mitanor.MelnoRen.Interfaces.PaseoElement element, string oldName, string newName)
		{
			if (this.advancedEditBox != null)
				this.advancedEditBox.ApplyRename(element, oldName, newName);

			if (this.editingControl is PaseoAdvancedComboBox)
				((PaseoAdvancedComboBox)this.editingControl).ApplyRename(element, oldName, newName);
		}

		public void ApplyDelete(Mitanor.MelnoRen.Interfaces.PaseoElement element, string elementToDelete)
		{
			if (this.advancedEditBox != null)
				this.advancedEditBox.ApplyDelete(element, elementToDelete);

			if (this.editingControl is PaseoAdvancedComboBox)
				((PaseoAdvancedComboBox)this.editingControl).ApplyDelete(element, elementToDelete);
		}

		/// <summary>
		/// Short-circuits: once the edit box finds the element, the combo is not asked. For
		/// example, false from the edit box and true from the combo gives true; with neither editor
		/// the result is false.
		/// </summary>
		public bool Contains(Mitanor.MelnoRen.Interfaces.PaseoElement element, string elementToFind)
		{
			bool result = false;

			if (this.advancedEditBox != null)
				result = this.advancedEditBox.Contains(element, elementToFind);

			if (this.editingControl is PaseoAdvancedComboBox)
				return result || ((PaseoAdvancedComboBox)this.editingControl).Contains(element, elementToFind);

			return result;
		}

		/// <summary>
		/// The scenario is stored first so that editors built later by SetupEditingControl receive
		/// it; existing advanced editors are updated as well.
		/// </summary>
		public void UpdateScenarioCommand(Mitanor.MelnoRen.PaseoObjects.Scenario scenario)
		{
			this.scenario = scenario;

			if (this.advancedEditBox != null)
				this.advancedEditBox.UpdateScenarioCommand(scenario);

			if (this.editingControl is PaseoAdvancedComboBox)
				((PaseoAdvancedComboBox)this.editingControl).UpdateScenarioCommand(scenario);
		}

		/// <summary>
		/// Prefers the edit box, then the advanced combo, and falls back to the stored field, so
		/// the result comes from an editor whenever one exists.
		/// </summary>
		public Mitanor.MelnoRen.PaseoObjects.Scenario GetScenarioCommand()
		{
			if (this.advancedEditBox != null)
				return this.advancedEditBox.GetScenarioCommand();

			if (this.editingControl is PaseoAdvancedComboBox)
				return ((PaseoAdvancedComboBox)this.editingControl).GetScenarioCommand();

			return this.scenario;
		}

		public void HookHasChangedEvent(System.EventHandler e)
		{
		}

		private void TextPropertyChanged(object sender, EventArgs e)
		{
			// Needs the owning list view for its Graphics and Font. For example, text measured
			// 53.8 pixels wide truncates to 53 through ToSize, and with the default margin of 7
			// the width becomes 60.
			if(this.autoSize && this.ListView != null)
			{
				Graphics graphics = this.ListView.CreateGraphics();
				Size size = graphics.MeasureString(this.Text, this.ListView.Font).ToSize();
				this.Width = size.Width + this.autoSizeMarginOffset;

				graphics.Dispose();
			}
		}

		/// <summary>
		/// Fills the editing combo box with the itemList of elements when EditingControlType is of
		/// type PaseoEditingControlType.ComboBox or PaseoEditingControlType.AdvancedComboBox
		/// </summary>
		private void ItemListPropertyChanged(object sender, EventArgs e)
		{
			// Items are cleared before adding, so repeated assignments replace entries instead of
			// duplicating them; a null list or another editor type leaves the items as they are.
			if (this.editingControl != null && this.editingControl is Janus.Windows.EditControls.UIComboBox && this.itemList != null)
			{
				Janus.Windows.EditControls.UIComboBox comboBox = (Janus.Windows.EditControls.UIComboBox)this.editingControl;
				comboBox.Items.Clear();
				comboBox.Items.AddRange(this.itemList);
			}

            // The advanced combo exposes its inner combo through ComboBox, so its items are filled
            // there.
            if (this.editingControl != null && this.editingControl is PaseoAdvancedComboBox && this.itemList != null)
			{
				Mitanor.Controls.ComboBox.PaseoAdvancedComboBox comboBox = (Mitanor.Controls.ComboBox.PaseoAdvancedComboBox)this.editingControl;
				comboBox.ComboBox.Items.Clear();
				comboBox.ComboBox.Items.AddRange(this.itemList);
			}
		}

		/// <summary>
		/// Recreates the Paseo editing control to be use to edit cell
		/// information at runtime when the EditingControlType changes.
		/// </summary>
		private void EditingControlPropertyChanged(object sender, EventArgs e)
		{
			SetupEditingControl();
		}

		/// <summary>
		/// Styles only the sender, and only when it is a UIComboBox, EditBox or IntegerUpDown. The
		/// combo maps to the UI VisualStyle enum and the edit controls to the GridEX one. For a
		/// value with no case, the combo and edit box keep their style, while the up-down falls
		/// back to Standard.
		/// </summary>
		private void VisualStyleChanged(object sender, EventArgs e)
		{
			if(sender is Janus.Windows.EditControls.UIComboBox)
			{
				Janus.Windows.EditControls.UIComboBox comboBox = (Janus.Windows.EditControls.UIComboBox)sender;
				
				switch(this.visualStyle)
				{
					case PaseoVisualStyle.Default:
						comboBox.VisualStyle = Janus.Windows.UI.VisualStyle.Default;
						break;

					case PaseoVisualStyle.Office2003:
						comboBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
						break;

					case PaseoVisualStyle.Standard:
						comboBox.VisualStyle = Janus.Windows.UI.VisualStyle.Standard;
						break;
				}
			}
            if (sender is Janus.Windows.GridEX.EditControls.EditBox)
			{
				Janus.Windows.GridEX.EditControls.EditBox editBox = (Janus.Windows.GridEX.EditControls.EditBox)sender;

				switch(this.visualStyle)
				{
					case PaseoVisualStyle.Default:
						editBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Default;
						break;

					case PaseoVisualStyle.Office2003:
						editBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
						break;

					case PaseoVisualStyle.Standard:
						editBox.VisualStyle = Janus.Windows.GridEX.VisualStyle.Standard;
						break;
				}
			}
            if (sender is Janus.Windows.GridEX.EditControls.IntegerUpDown)
			{
				Janus.Windows.GridEX.EditControls.IntegerUpDown integerUpDown = (Janus.Windows.GridEX.EditControls.IntegerUpDown)sender;
				switch(this.visualStyle)
				{
					case PaseoVisualStyle.Default:
						integerUpDown.VisualStyle = Janus.Windows.GridEX.VisualStyle.Default;
						break;

					case PaseoVisualStyle.Office2003:
						integerUpDown.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
						break;

					case PaseoVisualStyle.Standard:
					default:
						integerUpDown.VisualStyle = Janus.Windows.GridEX.VisualStyle.Standard;
						break;
				}
			}
		}

		/// <summary>
		/// The same setting serves two control kinds. On a UIComboBox, Combo maps to Combo and
		/// Dropdown to DropDownList. On an IntegerUpDown it picks the buttons: Combo gives
		/// SpinButton and Dropdown gives UpDownButton. Other senders are ignored.
		/// </summary>
		private void ComboStyleChanged(object sender, EventArgs e)
		{
			if(sender is Janus.Windows.EditControls.UIComboBox)
			{
				Janus.Windows.EditControls.UIComboBox comboBox = (Janus.Windows.EditControls.UIComboBox)sender;

				switch(this.comboStyle)
				{
					case PaseoEditingStyle.Combo:
						comboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.Combo;
						break;

					case PaseoEditingStyle.Dropdown:
						comboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
						break;
				}
			}
			if(sender is Janus.Windows.GridEX.EditControls.IntegerUpDown)
			{
				Janus.Windows.GridEX.EditControls.IntegerUpDown integerUpDown = (Janus.Windows.GridEX.EditControls.IntegerUpDown)sender;

				switch(this.comboStyle)
				{
					case PaseoEditingStyle.Combo:
						integerUpDown.UpDownStyle = Janus.Windows.GridEX.UpDownStyle.SpinButton;
						break;

					case PaseoEditingStyle.Dropdown:
						integerUpDown.UpDownStyle = Janus.Windows.GridEX.UpDownStyle.UpDownButton;
						break;
				}
			}
		}
	}
}
