/*
 * Evaluates inequality into a BooleanValue, comparing the operands in the form the chosen operand
 * type dictates; Password operands cannot be compared and raise InvalidOperatorException.
 */
using System;

namespace Mitanor.MelnoRen.SyntaxParser
{
    public class NotEqualExpression:BinaryExpression
    {
        public NotEqualExpression(Expression left, Expression right)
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
                    // Computed as the negated equality test, so 3 and 3 give false.
                    return new BooleanValue(! ((int)left == (int)right));
                case ExpressionType.Double:
                    return new BooleanValue( ! ((double)left == (double)right));
                case ExpressionType.String:
                    // Text compares ordinal, case-sensitive ToString results, so "A" and "a" count
                    // as different.
                    return new BooleanValue( left.ToString() != right.ToString() );
                case ExpressionType.Boolean:
                    // Boolean operands are lower-cased before comparing, so True and true count as
                    // equal and yield false.
                    return new BooleanValue(left.ToString().ToLower() != right.ToString().ToLower());

                case ExpressionType.Date:
                    return new BooleanValue((DateTime)left != (DateTime)right);

                case ExpressionType.Password:
                    throw new Exceptions.InvalidOperatorException("!=", ExpressionType.Password.ToString());

                default:
                    return null;
            }
        }
    }
}
