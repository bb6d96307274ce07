/*
 * Evaluates the less-or-equal test into a BooleanValue for integer, double and date operands;
 * text, Boolean and password operands have no ordering here and raise InvalidOperatorException.
 */
using System;

namespace Mitanor.MelnoRen.SyntaxParser
{
    public class LowerOrEqualExpression:BinaryExpression
    {
        public LowerOrEqualExpression(Expression left, Expression right)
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
                case ExpressionType.Integer:
                    // Equal operands pass, so 4 and 4 give true, unlike the strict
                    // LowerExpression.
                    return new BooleanValue((int)left <= (int)right);
                case ExpressionType.Double:
                    return new BooleanValue((double)left <= (double)right);
                case ExpressionType.String:
                    throw new Exceptions.InvalidOperatorException("<=", ExpressionType.String.ToString());
                case ExpressionType.Boolean:
                    throw new Exceptions.InvalidOperatorException("<=", ExpressionType.Boolean.ToString());

                case ExpressionType.Date:
                    // A date equal to the right side satisfies the test; both sides are converted
                    // to DateTime through Expression's explicit conversion.
                    return new BooleanValue((DateTime)left <= (DateTime)right);

                case ExpressionType.Password:
                    throw new Exceptions.InvalidOperatorException("<=", ExpressionType.Password.ToString());

                default:
                    return null;
            }
        }

    }
}
