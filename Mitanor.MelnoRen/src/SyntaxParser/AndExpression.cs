/*
 * Evaluates logical AND: ComputeMembers accepts only the Boolean operand type and rejects numeric,
 * text, date and password operands with InvalidOperatorException, while GetValue hands off to the
 * inherited Evaluate.
 */
using System;

namespace Mitanor.MelnoRen.SyntaxParser
{
    public class AndExpression:BinaryExpression
    {
        public AndExpression(Expression left, Expression right)
            : base(left, right)
        {
        }

        public override object GetValue()
        {
            return Evaluate();
        }

        public override Expression ComputeMembers(ExpressionType castType)
        {
            switch (castType)
            {
                // Integer and Double fall through to one throw, so both are reported under the
                // single label Numeric.
                case ExpressionType.Integer:
                case ExpressionType.Double:
                    throw new Exceptions.InvalidOperatorException("&&", "Numeric");
                case ExpressionType.String:
                    throw new Exceptions.InvalidOperatorException("&&", ExpressionType.String.ToString());
                case ExpressionType.Boolean:
                    // && short-circuits, so the right operand is only converted to bool when the
                    // left one converts to true.
                    return new BooleanValue((bool)left && (bool)right);

                case ExpressionType.Date:
                    throw new Exceptions.InvalidOperatorException("&&", ExpressionType.Date.ToString());

                case ExpressionType.Password:
                    throw new Exceptions.InvalidOperatorException("&&", ExpressionType.Password.ToString());

                default:
                    return null;
            }
        }
    }
}
