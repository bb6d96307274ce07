/*
 * A list view row for a debug log that shows the message in the first column, prefixed by a
 * timestamp by default, and the scenario name in a second sub-item. The entry type chooses the
 * text colour and the image index. The message is kept apart from Text so the timestamp can be
 * switched on and off. Clone copies the DebugItem fields that the base ListViewItem clone does not
 * cover.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

namespace Mitanor.Controls.Toolbox {
    public class DebugItem : ListViewItem, ICloneable {
        private DebugItemType type;
        private Image image;
        private string scenarioID;
        private string scenarioName;
        private bool showDateInMessage;
        private string message;

        #region PROPERTIES

        public bool ShowDateInMessage {
            get { return showDateInMessage; }
            set { 
                // Turning the date on stamps the current time, not the time the entry was created,
                // because that time is not stored.
                showDateInMessage = value;
                if (value)
                    Text = string.Format("{0} - {1}", DateTime.Now.ToString(), message);
                else
                    Text = message;
            }
        }

        public Image Image {
            get { return image; }
            set { image = value; }
        }

        public string ScenarioID {
            get { return scenarioID; }
            set { scenarioID = value; }
        }

        public string ScenarioName {
            get { return scenarioName; }
            // Writes into SubItems[1], which exists because the constructor adds it.
            set { scenarioName = value; SubItems[1].Text = value; }
        }

        public DebugItemType Type {
            get { return type; }
            set { type = value; SetColor(); }
        }
        #endregion

        public DebugItem()
            : this(DebugItemType.Information, string.Empty) {
        }

        public DebugItem(DebugItemType type, string message) {
            //Init object
            this.showDateInMessage = true;
            this.type = type;
            // The image index is the numeric value of the type, so the list view's image list must
            // be ordered to match the DebugItemType values.
            this.ImageIndex = Convert.ToInt32(type);
            this.message = message;
            this.Text = string.Format("{0} - {1}", System.DateTime.Now.ToString(), message);
            this.SetColor();

            //Init subitems
            this.scenarioID = string.Empty;
            this.scenarioName = string.Empty;
            this.SubItems.Add(this.scenarioName);
        }

        private void SetColor() {
            switch (type) { 
                case DebugItemType.Error:
                    this.ForeColor = Color.Red; return;
                case DebugItemType.Warning:
                    this.ForeColor = Color.Orange; return;
                case DebugItemType.Debug:
                    this.ForeColor = Color.Gray; return;
                default:
                    this.ForeColor = SystemColors.WindowText; return;
            }
        }
        #region Object

        public object Clone() {
            DebugItem clone = (DebugItem)base.Clone();

            clone.Image = this.image;
            clone.message = this.message;
            // Assigned through the property so that SetColor runs again for the clone.
            clone.Type = this.type;
            clone.ScenarioID = this.scenarioID;
            clone.ScenarioName = this.scenarioName;

            return clone;
        }

        #endregion
    }
}
