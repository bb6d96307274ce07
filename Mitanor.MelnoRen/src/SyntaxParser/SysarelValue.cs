/*
 * Adapts a PaseoTypedObject into an expression. The constructor maps the object's custom type to
 * an expression type and compatibility flag. Evaluate then turns the object's text Value into the
 * matching literal leaf, while GetValue and ToString return that text unchanged.
 */
using System;
using System.Globalization;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.MelnoRen.SyntaxParser
{
	public class SysarelValue : Expression
	{
		private DateTimeConvertor dtc;
		protected PaseoTypedObject obj;

		public SysarelValue(PaseoTypedObject obj)
		{
			dtc = new DateTimeConvertor();
			this.obj = obj;
			Initialize();
		}

		private void Initialize()
		{
			// Custom types not listed here leave type and compatibilityFlag unassigned in this
			// class, and Evaluate then returns this.
			switch (obj.Type)
			{
				case PaseoCustomType.All:
				case PaseoCustomType.Text:
				case PaseoCustomType.Status:
					type = ExpressionType.String;
					compatibilityFlag = 62;
					break;
				case PaseoCustomType.Boolean:
					type = ExpressionType.Boolean;
					compatibilityFlag = 24;
					break;
				case PaseoCustomType.Date:
					type = ExpressionType.Date;
					compatibilityFlag = 40;
					break;
				case PaseoCustomType.Numeric:
					type = ExpressionType.Double;
					compatibilityFlag = 14;
					break;
				case PaseoCustomType.Password:
					type = ExpressionType.Password;
					compatibilityFlag = 64;
					break;
			}
		}

		public override string ToString()
		{
			return GetValue().ToString();
		}

		public override object GetValue()
		{
			return obj.Value;
		}

		public override Expression Evaluate()
		{
			switch (type)
			{
				case ExpressionType.Double:
					// Parsing uses the invariant culture, so "3.5" gives 3.5 whatever the current
					// culture is; text that does not parse throws.
					return new DoubleValue(Convert.ToDouble(obj.Value, System.Globalization.CultureInfo.InvariantCulture));
				case ExpressionType.Integer:
					return new IntegerValue(Convert.ToInt32(obj.Value, System.Globalization.CultureInfo.InvariantCulture));
				case ExpressionType.String:
					return new StringValue(obj.Value);
				case ExpressionType.Date:
					DateTime d = dtc.ImportFromPaseoDateFormat(obj.Value);
					return new DateValue(d);
                case ExpressionType.Password:
                    return new PasswordValue(obj.Value);
                case ExpressionType.Boolean:
					// Convert.ToBoolean accepts only "true" or "false" text, so a value such as
					// "1" throws.
					return new BooleanValue(Convert.ToBoolean(obj.Value.ToLower()));
				default:
					break;
			}
			return this;
		}
	}
}
