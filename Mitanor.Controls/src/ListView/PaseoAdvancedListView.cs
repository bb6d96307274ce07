using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Mitanor.Controls.ComboBox;

namespace Mitanor.Controls.ListView
{
	/// <summary>
	/// List view whose cells can be edited in place: a click (or a double-click when
	/// DoubleClickActivation is set) on a cell of a PaseoColumnHeader column shows that column's
	/// editing control over the cell. Enter or leaving the editor ends the edit and raises
	/// OnUpdateCell; the cell takes the new text unless a handler sets CancelEdit. Escape drops
	/// the edit.
	/// </summary>
	public class PaseoAdvancedListView : System.Windows.Forms.ListView
	{
		private bool enableItemEdition = true;
		private bool doubleClickActivation;
		private bool useSubItemsImages;
		private ImageList comboBoxItemsImageList;

		private Control editor;
		private ListViewItem editedItem;
		private int editedSubItem = -1;

		/// <summary>
		/// Raised when a cell edit ends.
		/// </summary>
		public event UpdateCellEventHandler OnUpdateCell;

		public PaseoAdvancedListView()
		{
			this.View = View.Details;
			this.FullRowSelect = true;
		}

		[DefaultValue(true)]
		public bool EnableItemEdition
		{
			get { return this.enableItemEdition; }
			set { this.enableItemEdition = value; }
		}

		[DefaultValue(false)]
		public bool DoubleClickActivation
		{
			get { return this.doubleClickActivation; }
			set { this.doubleClickActivation = value; }
		}

		/// <summary>
		/// Kept for the designer: cells show text only.
		/// </summary>
		[DefaultValue(false)]
		public bool UseSubItemsImages
		{
			get { return this.useSubItemsImages; }
			set { this.useSubItemsImages = value; }
		}

		/// <summary>
		/// Images given to the combo editors of the columns.
		/// </summary>
		[DefaultValue(null)]
		public ImageList ComboBoxItemsImageList
		{
			get { return this.comboBoxItemsImageList; }
			set { this.comboBoxItemsImageList = value; }
		}

		/// <summary>
		/// Sizes every column to the wider of its header and its cells.
		/// </summary>
		public void AutoAdjustColumns()
		{
			using (Graphics graphics = this.CreateGraphics())
			{
				foreach (ColumnHeader column in this.Columns)
				{
					float width = graphics.MeasureString(column.Text, this.Font).Width;
					foreach (ListViewItem item in this.Items)
					{
						if (column.Index < item.SubItems.Count)
							width = Math.Max(width, graphics.MeasureString(item.SubItems[column.Index].Text, this.Font).Width);
					}
					column.Width = (int)width + 12;
				}
			}
		}

		/// <summary>
		/// Clears the selection.
		/// </summary>
		public void DeselectAll()
		{
			foreach (ListViewItem item in this.SelectedItems)
				item.Selected = false;
		}

		/// <summary>
		/// Starts editing a cell with its column's editing control; columns without one are not
		/// editable.
		/// </summary>
		public void EditCell(ListViewItem item, int subItem)
		{
			this.EndEdit(true);
			if (!this.enableItemEdition || item == null || subItem < 0 || subItem >= this.Columns.Count)
				return;
			PaseoColumnHeader column = this.Columns[subItem] as PaseoColumnHeader;
			if (column == null || column.EditingControl == null)
				return;

			this.editor = column.EditingControl;
			this.editedItem = item;
			this.editedSubItem = subItem;

			if (this.editor is Janus.Windows.EditControls.UIComboBox && this.comboBoxItemsImageList != null)
				((Janus.Windows.EditControls.UIComboBox)this.editor).ImageList = this.comboBoxItemsImageList;

			// The editor lies over the cell on the list's parent: a control inside the list view is
			// never drawn by Mono's ListView.
			Control host = this.Parent != null ? this.Parent : this;
			if (this.editor.Parent != host)
				host.Controls.Add(this.editor);
			Rectangle bounds = this.GetCellBounds(item, subItem);
			if (host != this)
				bounds.Location = host.PointToClient(this.PointToScreen(bounds.Location));
			this.editor.Bounds = bounds;
			// A drop-down list keeps its selection for a text it does not list, such as an empty one.
			if (this.editor is Janus.Windows.EditControls.UIComboBox)
				((Janus.Windows.EditControls.UIComboBox)this.editor).SelectedIndex = -1;
			this.editor.Text = subItem < item.SubItems.Count ? item.SubItems[subItem].Text : string.Empty;
			this.HookKeys(this.editor, true);
			this.editor.Leave += new EventHandler(this.editor_Leave);
			this.editor.Visible = true;
			this.editor.BringToFront();
			this.editor.Focus();
		}

		/// <summary>
		/// Ends the running edit, keeping the new text when accept is true.
		/// </summary>
		public void EndEdit(bool accept)
		{
			if (this.editor == null)
				return;

			Control control = this.editor;
			ListViewItem item = this.editedItem;
			int subItem = this.editedSubItem;
			this.editor = null;
			this.editedItem = null;
			this.editedSubItem = -1;
			this.HookKeys(control, false);
			control.Leave -= new EventHandler(this.editor_Leave);
			control.Visible = false;

			if (!accept || item.ListView != this)
				return;

			PaseoColumnHeader column = (PaseoColumnHeader)this.Columns[subItem];
			UpdateCellEventArgs args = new UpdateCellEventArgs(item.Index, subItem, column.EditingControlType, control.Text, GetSelectedIndex(control));
			if (this.OnUpdateCell != null)
				this.OnUpdateCell(this, args);
			if (!args.CancelEdit)
			{
				while (item.SubItems.Count <= subItem)
					item.SubItems.Add(string.Empty);
				item.SubItems[subItem].Text = args.NewText;
			}
		}

		private static int GetSelectedIndex(Control control)
		{
			if (control is Janus.Windows.EditControls.UIComboBox)
				return ((Janus.Windows.EditControls.UIComboBox)control).SelectedIndex;
			if (control is PaseoAdvancedComboBox)
				return ((PaseoAdvancedComboBox)control).ComboBox.SelectedIndex;
			return -1;
		}

		private Rectangle GetCellBounds(ListViewItem item, int subItem)
		{
			Rectangle row = item.Bounds;
			int left = row.Left;
			for (int i = 0; i < subItem; i++)
				left += this.Columns[i].Width;
			return new Rectangle(left, row.Top, this.Columns[subItem].Width, Math.Max(row.Height, 20));
		}

		private int GetSubItemAt(ListViewItem item, int x)
		{
			int left = item.Bounds.Left;
			for (int i = 0; i < this.Columns.Count; i++)
			{
				if (x >= left && x < left + this.Columns[i].Width)
					return i;
				left += this.Columns[i].Width;
			}
			return -1;
		}

		private void StartEditAt(Point location)
		{
			ListViewItem item = this.GetItemAt(location.X, location.Y);
			if (item != null)
				this.EditCell(item, this.GetSubItemAt(item, location.X));
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (!this.doubleClickActivation && e.Button == MouseButtons.Left)
				this.StartEditAt(e.Location);
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			if (this.doubleClickActivation && e.Button == MouseButtons.Left)
				this.StartEditAt(e.Location);
		}

		/// <summary>
		/// Enter and Escape are taken before the form's key handling (its cancel button), on the
		/// editor and on the controls inside it, which get the keys of a user control editor.
		/// </summary>
		private void HookKeys(Control control, bool hook)
		{
			control.PreviewKeyDown -= new PreviewKeyDownEventHandler(this.editor_PreviewKeyDown);
			if (hook)
				control.PreviewKeyDown += new PreviewKeyDownEventHandler(this.editor_PreviewKeyDown);
			foreach (Control child in control.Controls)
				this.HookKeys(child, hook);
		}

		private void editor_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
			{
				e.IsInputKey = true;
				this.EndEdit(e.KeyCode == Keys.Enter);
				this.Focus();
			}
		}

		private void editor_Leave(object sender, EventArgs e)
		{
			this.EndEdit(true);
		}
	}
}
