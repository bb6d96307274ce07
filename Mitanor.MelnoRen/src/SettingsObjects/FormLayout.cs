/*
 * Captures a window form's name, position, size and window state as a serializable record.
 * Preferences stores these records in FormLayouts and finds one by Name through GetFormLayout. The
 * Form constructor takes the snapshot, and Clone gives Preferences.Clone an independent copy.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;

namespace Mitanor.MelnoRen.SettingsObjects
{
	[Serializable]
	public class FormLayout : ICloneable
	{		
		private string name;
		private Size size;
		private Point location;
		private FormWindowState windowState;

		[XmlAttribute("name")]
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		[XmlElement("Size", typeof(Size))]
		public Size Size
		{
			get { return this.size; }
			set { this.size = value; }
		}

		[XmlElement("Location", typeof(Point))]
		public Point Location
		{
			get { return this.location; }
			set { this.location = value; }
		}

		[XmlElement("WindowState", typeof(FormWindowState))]
		public FormWindowState WindowState
		{
			get { return this.windowState; }
			set { this.windowState = value; }
		}

		/// <summary>
		/// XmlSerializer and Clone use this constructor. With a null form every field keeps its
		/// default, so Name is null and Size and Location are empty.
		/// </summary>
		public FormLayout() : this(null) {}

		public FormLayout(Form f)
		{
			if(f != null)
			{
				name = f.Name;
				location = f.Location;
				size = f.Size;
				windowState = f.WindowState;
			}
		}

        #region ICloneable Members

        public object Clone()
        {
            FormLayout fl = new FormLayout();
            // Point and Size are structs, so plain assignment would already copy them; the copy
            // holds no link to the source either way.
            fl.location = new Point(location.X, location.Y);
            fl.name = this.name;
            fl.size = new Size(this.size.Width, this.size.Height);
            fl.windowState = this.windowState;
            return fl;
        }

        #endregion
}
}
