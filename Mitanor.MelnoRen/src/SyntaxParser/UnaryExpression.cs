/*
 * Base for single-operand operators; it holds the operand and marks the node as a UnaryOperation.
 */
using System;

namespace Mitanor.MelnoRen.SyntaxParser
{
	public abstract class UnaryExpression : Mitanor.MelnoRen.SyntaxParser.Expression
	{
		protected Mitanor.MelnoRen.SyntaxParser.Expression member;
		public UnaryExpression(Mitanor.MelnoRen.SyntaxParser.Expression member)
		{
			type = Mitanor.MelnoRen.SyntaxParser.ExpressionType.UnaryOperation;
			this.member = member;
		}
		
		public override Mitanor.MelnoRen.SyntaxParser.Expression Evaluate()
		{
			// Replaces the stored operand with its evaluated form, so ComputeMembers casts a value
			// of known Type rather than the raw subexpression.
			member	= member.Evaluate();
			return ComputeMembers(member.Type);
		}
		
		public override object GetValue()
		{
			return Evaluate();
		}
		
		public abstract Mitanor.MelnoRen.SyntaxParser.Expression ComputeMembers(Mitanor.MelnoRen.SyntaxParser.ExpressionType castType);
	}
}
