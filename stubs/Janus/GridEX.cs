// Stand-in for the Janus WinForms library (namespaces Janus.Windows.GridEX and
// Janus.Windows.GridEX.EditControls): the GridEX enums the suite uses and the edit box, integer
// up-down and numeric edit box, on TextBox and NumericUpDown. Written from the suite's calls, not
// from the vendor's code.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public enum VisualStyle { Default, Standard, Office2003, Office2007, VS2005 }

    public enum TextAlignment { Near, Center, Far }

    public enum BorderStyle { None, Flat, Etched }

    public enum NumericEditValueType { Double, UInt16 }

    public enum NumericEditFormatMask { Integer, NumericFormatString }

    public enum NumericEditMode { Masked }

    public enum UpDownStyle { SpinButton, UpDownButton }

    public enum ImageVerticalAlignment { Middle }

    internal static class Align
    {
        public static HorizontalAlignment ToHorizontal(TextAlignment alignment)
        {
            return alignment == TextAlignment.Center ? HorizontalAlignment.Center
                : alignment == TextAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
        }
    }
}

namespace Janus.Windows.GridEX.EditControls
{
    public class EditBox : TextBox
    {
        private BorderStyle borderStyle = BorderStyle.Etched;
        private TextAlignment textAlignment;

        public VisualStyle VisualStyle { get; set; }

        public new BorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyle.None ? System.Windows.Forms.BorderStyle.None
                    : value == BorderStyle.Flat ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.Fixed3D;
            }
        }

        public TextAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; TextAlign = Align.ToHorizontal(value); }
        }

        public Size AutoScrollMargin { get; set; }
        public Size AutoScrollMinSize { get; set; }
        public ImageList ImageList { get; set; }
        public int ImageIndex { get; set; }
        public ImageVerticalAlignment ImageVerticalAlignment { get; set; }
    }

    /// <summary>An up-down box of whole numbers.</summary>
    public class IntegerUpDown : NumericUpDown
    {
        private TextAlignment textAlignment;

        public IntegerUpDown()
        {
            DecimalPlaces = 0;
        }

        public new int Value { get { return (int)base.Value; } set { base.Value = value; } }

        /// <summary>
        /// The text is the number shown: a number set as text becomes the Value (the range widens to
        /// hold it, as callers may set Minimum and Maximum after the text).
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                // Cleared as .NET does: Mono leaves it set when the text was unchanged, and the next typed text was no edit.
                ChangingText = false;
                int number;
                if (int.TryParse(value, NumberStyles.Integer, CultureInfo.CurrentCulture, out number) && number != base.Value)
                {
                    if (number > base.Maximum) base.Maximum = number;
                    if (number < base.Minimum) base.Minimum = number;
                    base.Value = number;
                }
            }
        }

        public new int Minimum { get { return (int)base.Minimum; } set { base.Minimum = value; } }
        public new int Maximum { get { return (int)base.Maximum; } set { base.Maximum = value; } }

        public VisualStyle VisualStyle { get; set; }
        public UpDownStyle UpDownStyle { get; set; }

        public TextAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; TextAlign = Align.ToHorizontal(value); }
        }
    }

    /// <summary>A text box for a number of the ValueType; Value reads and writes the text.</summary>
    public class NumericEditBox : TextBox
    {
        private TextAlignment textAlignment;
        private NumericEditValueType valueType;

        public NumericEditValueType ValueType { get { return valueType; } set { valueType = value; } }
        public NumericEditFormatMask FormatMask { get; set; }
        public NumericEditMode EditMode { get; set; }
        public string FormatString { get; set; }
        public int DecimalDigits { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public Size AutoScrollMargin { get; set; }
        public Size AutoScrollMinSize { get; set; }

        public TextAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; TextAlign = Align.ToHorizontal(value); }
        }

        /// <summary>The number in the text, as the ValueType (null when the text is not one).</summary>
        public object Value
        {
            get
            {
                if (valueType == NumericEditValueType.UInt16)
                {
                    ushort number;
                    return ushort.TryParse(Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out number) ? (object)number : null;
                }
                double real;
                return double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out real) ? (object)real : null;
            }
            set
            {
                IFormattable number = value as IFormattable;
                if (number == null)
                {
                    Text = value == null ? string.Empty : value.ToString();
                }
                else
                {
                    string format = FormatMask == NumericEditFormatMask.NumericFormatString ? FormatString : null;
                    Text = number.ToString(format, CultureInfo.CurrentCulture);
                }
            }
        }

        /// <summary>Only digits (and, for reals, a sign and the decimal separator) can be typed.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) return;
            if (valueType == NumericEditValueType.Double)
            {
                NumberFormatInfo info = CultureInfo.CurrentCulture.NumberFormat;
                string typed = e.KeyChar.ToString();
                if (typed == info.NegativeSign || typed == info.NumberDecimalSeparator) return;
            }
            e.Handled = true;
        }
    }
}
