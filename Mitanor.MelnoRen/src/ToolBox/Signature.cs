/*
 * Holds one overload of a formula function: its display text, return type, parameter count and
 * help text. ToString lays these out as fixed-width columns.
 */
using System;
using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.ToolBox
{
    public class Signature
    {
        private string text;
        private string helpText;
        private int parametersNumber;
        private PaseoCustomType returnType;

        public PaseoCustomType ReturnType { get { return returnType; } }
        public string Text { get { return text; } }
        public string HelpText { get { return helpText; } set { helpText = value; } }
        public int ParametersNumber { get { return parametersNumber; } }
        
        /// <summary>
        /// The shorter constructors default to a Numeric return type and a placeholder help text.
        /// </summary>
        public Signature(string text) : this(text, PaseoCustomType.Numeric, 0, "Aide contextuelle à définir ...") { }
        public Signature(string text, int paramsNumber) : this(text, PaseoCustomType.Numeric, paramsNumber, "Aide contextuelle à définir ...") { }
        public Signature(string text, PaseoCustomType returnType, int paramsNumber) : this(text, returnType, paramsNumber, "Aide contextuelle à définir ...") { }

        public Signature(string text, PaseoCustomType returnType, int paramsNumber, string helpText)
        {
            // helpText is set to the text here but overwritten three lines below, so the final
            // value is always the helpText argument.
            this.helpText = this.text = text;
            this.returnType = returnType;
            this.parametersNumber = paramsNumber;
            this.helpText = helpText;
        }

        public override string ToString()
        {
            // Pads the type to 8 characters and the text to 65. "Numeric" becomes "Numeric "
            // before the separating space. Longer values are not cut, so they shift the columns.
            return String.Format("{0} {1}", returnType.ToString().PadRight(8), text.PadRight(65));
        }
    }
}
