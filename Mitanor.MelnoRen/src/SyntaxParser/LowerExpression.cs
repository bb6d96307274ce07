/*
 * Evaluates the strict less-than test into a BooleanValue for integer, double and date operands;
 * text, Boolean and password operands have no ordering here and raise InvalidOperatorException.
 */
using System;

namespace Mitanor.MelnoRen.SyntaxParser
{
    public class LowerExpression : BinaryExpression
    {
        public LowerExpression(Expression left, Expression right)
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
                    return new BooleanValue((int)left < (int)right);
                case ExpressionType.Double:
                    // Any comparison involving NaN is false, so NaN against 1 gives a false
                    // BooleanValue rather than an error.
                    return new BooleanValue((double)left < (double)right);
                case ExpressionType.String:
                    throw new Exceptions.InvalidOperatorException("<", ExpressionType.String.ToString());
                case ExpressionType.Boolean:
                    throw new Exceptions.InvalidOperatorException("<", ExpressionType.Boolean.ToString());

                case ExpressionType.Date:
                    // Earlier dates compare lower; both sides go through Expression's explicit
                    // conversion to DateTime.
                    return new BooleanValue((DateTime)left < (DateTime)right);

                case ExpressionType.Password:
                    throw new Exceptions.InvalidOperatorException("<", ExpressionType.Password.ToString());

                default:
                    return null;
            }
        }
    }
}
