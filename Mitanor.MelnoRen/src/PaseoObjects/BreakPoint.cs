namespace Mitanor.MelnoRen.PaseoObjects {

    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Breakpoint generic object
    /// </summary>
    [Serializable]
    public sealed class BreakPoint : ICloneable {

        private bool enabled;
        private bool triggered;
        private bool visible;

        /// <summary>
        /// These attribute names are what saved projects contain; renaming one stops older files
        /// from restoring that flag.
        /// </summary>
        [XmlAttribute("enabled")]
        public bool Enabled {
            get { return enabled; }
            set { enabled = value; }
        }

        [XmlAttribute("triggered")]
        public bool Triggered {
            get { return triggered; }
            set { triggered = value; }
        }

        [XmlAttribute("visible")]
        public bool Visible {
            get { return visible; }
            set { visible = value; }
        }

        /// <summary>
        /// Create a default (Non visible) defined Breakpoint Object
        /// </summary>
        public BreakPoint()
            : this(false, false) {
            visible = false;
        }

        /// <summary>
        /// Create a visible Breakpoint object, enabled or not
        /// </summary>        
        public BreakPoint(bool enabled)
            : this(enabled, true) {
        }

        /// <summary>
        /// Create a custom visible or not Breakpoint object, enabled or not
        /// </summary>
        public BreakPoint(bool enabled, bool visible) {
            this.enabled = enabled;
            this.visible = visible;
            // A new breakpoint never starts triggered, whatever the other arguments.
            triggered = false;
        }

        /// <summary>
        /// CLone Breakpoint Object
        /// </summary>
        public object Clone() {
            // The one-argument constructor always makes the copy visible, so the source's
            // visibility must be copied afterwards or hidden breakpoints would reappear.
            BreakPoint b = new BreakPoint(this.enabled);
            b.triggered = this.triggered;
            b.visible = this.visible;
            return b;
        }
    }

    public class LogItem {

        private string message;

        [XmlAttribute("message")]
        public string Message {
            get { return message; }
            set { message = value; }
        }

        /// <summary>
        /// XmlSerializer needs this constructor; Message stays null until set.
        /// </summary>
        public LogItem() {
        }

        public LogItem(string message) {
            this.message = message;
        }
    }
}
