/*
 * Applies logical negation "!": only a Boolean operand produces a result, its inverse; Integer and
 * Double both report "Numeric", and String, Date and Password each throw InvalidOperatorException.
 */
using System;

namespace Mitanor.MelnoRen.SyntaxParser
{
	public class InvertExpression : UnaryExpression
	{
		public InvertExpression(Mitanor.MelnoRen.SyntaxParser.Expression member) : base(member)
		{
		}

		/// <summary>
		/// Returns the computed expression object itself, not its raw value, unlike the increase
		/// and decrease operators.
		/// </summary>
		public override object GetValue()
		{
			return Evaluate();
		}

		public override Mitanor.MelnoRen.SyntaxParser.Expression ComputeMembers(ExpressionType castType)
		{
			switch(castType)
			{
				case ExpressionType.Integer: 
				{
					throw new Mitanor.MelnoRen.Exceptions.InvalidOperatorException("!", "Numeric");
				}
				case ExpressionType.Double: 
				{
					throw new Mitanor.MelnoRen.Exceptions.InvalidOperatorException("!", "Numeric");
				}
				case ExpressionType.String: 
				{	
					throw new Mitanor.MelnoRen.Exceptions.InvalidOperatorException("!", "String");
				}
				case ExpressionType.Boolean: 
				{
					return new Mitanor.MelnoRen.SyntaxParser.BooleanValue(!(bool)member);
				}
				case ExpressionType.Date: 
				{
					throw new Mitanor.MelnoRen.Exceptions.InvalidOperatorException("!", "Date");
				}
				case ExpressionType.Password: 
				{
					throw new Mitanor.MelnoRen.Exceptions.InvalidOperatorException("!", "Password");
				}
			}

			// A type not listed in the switch gives null.
			return null;	
		}
	}
}
