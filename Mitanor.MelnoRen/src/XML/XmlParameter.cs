/*
 * Describes one editable setting: a key, a value kept as a string, a display label and a
 * ParameterType. Min and Max are set only for numeric parameters and TextLength only for text
 * parameters. The three typed constructors all chain to the four-argument one, which stores the
 * common fields, and then add their type-specific limits.
 */
using System;

namespace Mitanor.MelnoRen.XML
{
    /// <summary>
    /// Class describing a parameter, used by XmlFileManager
    /// </summary>
	public class XmlParameter
	{
		private string key;
		/// <summary>
		/// The value is kept as text for every type; the constructors store it without converting
		/// or checking it.
		/// </summary>
		private string _value;
		private string label;
		private ParameterType type;
		/// <summary>
		/// Left at 0 unless the numeric constructor or the setter assigns it.
		/// </summary>
		private int min;
		private int max;
		/// <summary>
		/// Left at 0 unless the text constructor or the setter assigns it.
		/// </summary>
		private int textLength;

        /// <summary>
        /// Key of the parameter, unique identifier in the Parameter Hashtable
        /// </summary>
		public string Key
		{
			get { return key; }
			set { key = value; }
		}
        /// <summary>
        /// Value of the parameter
        /// </summary>
		public string Value
		{
			get { return _value; }
			set { _value = value; }
		}
        /// <summary>
        /// Label to show at the Graphical User Interface
        /// </summary>
		public string Label
		{
			get { return label; }
			set { label = value; }
		}
        /// <summary>
        /// Type of the parameter
        /// </summary>
		public ParameterType Type
		{
			get { return type; }
			set { type = value; }
		}
        /// <summary>
        /// Minimum value if type is numeric (integer)
        /// </summary>
		public int Min
		{
			get { return min; }
			set { min = value; }
		}
        /// <summary>
        /// Maximum value if type is numeric (integer)
        /// </summary>
		public int Max
		{
			get { return max; }
			set { max = value; }
		}
        /// <summary>
        /// Maximum value length if type is text
        /// </summary>
		public int TextLength
		{
			get { return textLength; }
			set { textLength = value; }
		}
        
        /// <summary>
        /// Default constructor
        /// </summary>
		public XmlParameter()
		{
		}

        /// <summary>
        /// Full constructor with parameters: key, value, label and explicit ParameterType
        /// </summary>
        /// <param name="key">Key of the parameter</param>
        /// <param name="Value">Value of the parameter</param>
        /// <param name="label">Label to show in the GUI</param>
        /// <param name="type">Type of the parameter</param>
		public XmlParameter(string key, string Value, string label, ParameterType type)
		{
			// The shared base constructor: it sets only key, value, label and type, leaving min,
			// max and textLength at 0.
			this.key = key;
			this._value = Value;
			this.label = label;
			this.type = type;
		}

        /// <summary>
        /// Constructor for text type parameter with key, value, label and maximum length
        /// </summary>
        /// <param name="key">Key of the parameter</param>
        /// <param name="Value">Value of the parameter</param>
        /// <param name="label">Label to show at the GUI</param>
        /// <param name="textLength">Maximum length of the text</param>
		public XmlParameter(string key, string Value, string label, int textLength) : this(key,Value,label,ParameterType.Text)
		{
			// The type is fixed to Text by the chained call, so only the length limit is stored
			// here. A plain int argument picks this overload over the ParameterType one because
			// int is an exact match.
			this.textLength = textLength;
		}

        /// <summary>
        /// Constructor for numeric type parameter with key, value, label, minimum and maximum integer values
        /// </summary>
        /// <param name="key">Key of the parameter</param>
        /// <param name="Value">Value of the parameter</param>
        /// <param name="label">Label to show at the GUI</param>
        /// <param name="min">Minimum integer value</param>
        /// <param name="max">Maximum integer value</param>
		public XmlParameter(string key, string Value, string label, int min, int max) : this(key,Value,label,ParameterType.Numeric)
		{
			// Neither the limits nor the value are checked against each other; for example min 10
			// and max 5 are stored as given.
			this.min = min;
			this.max = max;
		}

        /// <summary>
        /// Constructor for Boolean type with key, value and label parameters
        /// </summary>
        /// <param name="key">Key of the parameter</param>
        /// <param name="Value">Value of the parameter (true or false)</param>
        /// <param name="label">Label to show in the GUI</param>
		public XmlParameter(string key, string Value, string label) : this(key,Value,label,ParameterType.Boolean)
		{
		}
	}
}
