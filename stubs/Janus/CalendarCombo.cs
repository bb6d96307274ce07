// Stand-in for the Janus WinForms library (namespace Janus.Windows.CalendarCombo): a date picker
// on DateTimePicker. Written from the suite's calls, not from the vendor's code.
using System.Windows.Forms;

namespace Janus.Windows.CalendarCombo
{
    public enum DateFormat { Short, Custom }

    public class CalendarCombo : DateTimePicker
    {
        private DateFormat dateFormat;

        /// <summary>Custom shows the date with CustomFormat.</summary>
        public DateFormat DateFormat
        {
            get { return dateFormat; }
            set { dateFormat = value; Format = value == DateFormat.Custom ? DateTimePickerFormat.Custom : DateTimePickerFormat.Short; }
        }
    }
}
