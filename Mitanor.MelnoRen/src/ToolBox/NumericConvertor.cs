/*
 * Converts numbers between user-typed text, invariant text and display text.
 * ConvertToSysarelNumber guesses the decimal separator, parses with it and reformats through
 * FormatNumber using the instance's format and PaseoCulture. ParseSysarelNumber and
 * ChangeDecimalSeparator read invariant text back.
 */
using System;
using System.Globalization;

namespace Mitanor.MelnoRen.ToolBox
{
	public class NumericConvertor
	{
		/// <summary>
		/// Gives at least one integer digit and one or two decimals, so 1234.567 formats as
		/// "1234.57" and 5 as "5.0".
		/// </summary>
		public const string DEFAULT_FORMAT = "##0.0#";

		private string format;
		private PaseoCulture culture;
		private string decimalSeparator;

		public string FormatString
		{
			get { return format; }
			set { format = value; }
		}
		public PaseoCulture Culture
		{
			get { return culture; }
			set { culture = value; }
		}
		public string DecimalSeparator
		{
			get { return decimalSeparator; }
			set { decimalSeparator = value; }
		}
		public string[] Patterns
		{
			get { return BuildPatternsList();  }
		}

		public NumericConvertor()
			:this(DEFAULT_FORMAT)
		{
		}

		public NumericConvertor(string numericFormat)
		{
			this.format = numericFormat;
			this.culture = PaseoCulture.None;
			this.decimalSeparator = ".";
		}

		/// <summary>
		/// Rebuilt on every Patterns read with the placeholder replaced by DecimalSeparator, so
		/// with "," entry 2 becomes "0,00".
		/// </summary>
		private string[] BuildPatternsList()
		{
			string ps = "¤separator¤";
			string[] patterns = { 	DEFAULT_FORMAT,														// 0
									"0" + ps + "0",														// 1
									"0" + ps + "00",													// 2
									"#" + ps + "#",														// 3
									"#" + ps + "##",													// 4
									"0" + ps + "###",													// 5
									"0" + ps + "####",													// 6
									"#" + ps + "00", 													// 7
									"00",																// 8
									"0" + ps + "##",													// 9
									"# ##0" + ps + "##",												// 10
									"0,000" + ps + "0"};												// 11
			for (int i = 0; i < patterns.Length; i++) { 
				patterns[i] = patterns[i].Replace(ps, decimalSeparator);
			}
			return patterns;
		}

		public bool ConvertToSysarelNumber(string inputNumber, out string sysarelNumber)
		{
			CultureInfo ci = (CultureInfo)CultureInfo.CurrentCulture.Clone();
			// Any '.' wins over ',', so "1,234.5" is parsed with '.' as the decimal point.
			string separator = GetDecimalSeparator(inputNumber);
			double d = 0;
			// Text with neither '.' nor ',' is returned unchanged and only checked for parsing
			// with the current culture.
			if (string.IsNullOrEmpty(separator))
			{
				sysarelNumber = inputNumber;
				return Double.TryParse(inputNumber, NumberStyles.Number, ci, out d);
			}
			ci.NumberFormat.NumberDecimalSeparator = separator;
			bool resultat = Double.TryParse(inputNumber, NumberStyles.Number, ci, out d);
			if (resultat)
			{
				// The parsed value is reformatted, so with the default format and no culture
				// "2.718" becomes "2.72".
				sysarelNumber = FormatNumber(d);
			}
			else
				sysarelNumber = string.Empty;
			return resultat;
		}

		public string ChangeDecimalSeparator(string inputNumber, string decimalSeparator)
		{
			CultureInfo ci = (CultureInfo)CultureInfo.InvariantCulture.Clone();
			ci.NumberFormat.NumberDecimalSeparator = decimalSeparator;
			// Input is read as invariant text and unparseable input counts as 0, giving "0.0"
			// written with the requested separator.
			return ParseSysarelNumber(inputNumber).ToString(format, ci.NumberFormat);
		}

		public string GetDecimalSeparator(string inputNumber)
		{
			if(! string.IsNullOrEmpty(inputNumber) )
			{
				if (inputNumber.Contains("."))
					return ".";
				else if (inputNumber.Contains(","))
					return ",";
				else
					return string.Empty;
			}
			return string.Empty;
		}

		public double ParseSysarelNumber(string sysarelNumber)
		{
			double d = 0;
			Double.TryParse(sysarelNumber, NumberStyles.Number, CultureInfo.InvariantCulture, out d);
			return d;
		}

		public double ApplyCulture(string invariantNumber, CultureInfo culture)
		{
			double d = 0;
			// Reads the text with the given culture, so "1,5" under fr-FR gives 1.5; on a failed
			// parse it returns 0.
			Double.TryParse(invariantNumber, NumberStyles.Number, culture, out d);
			return d;
		}

		public double ApplyCulture(string invariantNumber)
		{
			return ApplyCulture(invariantNumber, CultureInfo.CurrentCulture);
		}

		public string FormatNumber(double numberToFormat)
		{
			return FormatNumber(numberToFormat, culture);
		}

		public string FormatNumber(double numberToFormat, PaseoCulture culture)
		{
			// PaseoCulture.None and any unlisted value fall back to the invariant culture.
			switch (culture)
			{
				case PaseoCulture.French:
					return numberToFormat.ToString(format,CultureInfo.GetCultureInfo("fr-FR"));
				case PaseoCulture.English:
					return numberToFormat.ToString(format, CultureInfo.GetCultureInfo("en-GB"));
				case PaseoCulture.American:
					return numberToFormat.ToString(format, CultureInfo.GetCultureInfo("en-US"));
				default:
					break;
			}
			return numberToFormat.ToString(format, CultureInfo.InvariantCulture);
		}
	}
}
