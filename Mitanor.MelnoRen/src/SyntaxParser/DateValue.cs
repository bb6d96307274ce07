/*
 * Holds a DateTime as a Date expression leaf that evaluates to itself; GetValue and ToString both
 * return the text produced by DateTimeConvertor.FormatDate, not the DateTime.
 */
using System;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.MelnoRen.SyntaxParser
{
	public class DateValue : Expression
	{
		private DateTime value;
		private DateTimeConvertor convertor;

		public DateValue(DateTime value)
		{
			convertor = new DateTimeConvertor();
			this.value = value;
			this.type = ExpressionType.Date;
			this.compatibilityFlag = 0x2a;
		}

		public override string ToString()
		{
			return convertor.FormatDate(value);
		}

		public override object GetValue()
		{
			return convertor.FormatDate(value);
		}

		public override Expression Evaluate()
		{
			return this;
		}
	}
}
