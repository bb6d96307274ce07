/*
 * Applies the "--" operator: the inherited Evaluate first evaluates the operand, then
 * ComputeMembers lowers an Integer or Double by one and throws InvalidOperatorException naming the
 * type for String, Boolean, Date and Password.
 */
using System;

namespace Mitanor.MelnoRen.SyntaxParser
{
	public class DecreaseExpression : UnaryExpression
	{
		public DecreaseExpression(Mitanor.MelnoRen.SyntaxParser.Expression member) : base(member)
		{
		}

		/// <summary>
		/// Unwraps the computed expression into its raw value, or gives null when ComputeMembers
		/// returned null.
		/// </summary>
		public override object GetValue()
		{
			Mitanor.MelnoRen.SyntaxParser.Expression result = Evaluate();
			return result == null ? null : result.GetValue();
		}

		public override Mitanor.MelnoRen.SyntaxParser.Expression ComputeMembers(ExpressionType castType)
		{
			switch(castType)
			{
				case ExpressionType.Integer: 
				{
					// For example, an operand that evaluates to 5 yields IntegerValue 4.
					return new Mitanor.MelnoRen.SyntaxParser.IntegerValue((int)member - 1);
				}
				case ExpressionType.Double: 
				{
					return new Mitanor.MelnoRen.SyntaxParser.DoubleValue((double)member - 1);
				}
				case ExpressionType.String: 
				{
					throw new Mitanor.MelnoRen.Exceptions.InvalidOperatorException("--", "String");
				}
				case ExpressionType.Boolean:
				{
					throw new Mitanor.MelnoRen.Exceptions.InvalidOperatorException("--", "Boolean");
				}
				case ExpressionType.Date:
				{
					throw new Mitanor.MelnoRen.Exceptions.InvalidOperatorException("--", "Date");
				}
				case ExpressionType.Password:
				{
					throw new Mitanor.MelnoRen.Exceptions.InvalidOperatorException("--", "Password");
				}
			}

			// Reached only for a type not listed in the switch.
			return null;	
		}
	}
}
