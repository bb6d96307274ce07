/*
 * Evaluates multiplication: ComputeMembers multiplies integer or double operands for the chosen
 * operand type and rejects text, Boolean, date and password operands with
 * InvalidOperatorException, while GetValue hands off to the inherited Evaluate.
 */
using System;

namespace Mitanor.MelnoRen.SyntaxParser
{
    public class MultiplyExpression : BinaryExpression
    {
        public MultiplyExpression(Expression left, Expression right)
            : base(left, right)
        {
        }

        public override Expression ComputeMembers(ExpressionType castType)
        {
            switch (castType)
            {
                case ExpressionType.Integer:
                    // Both operands go through Expression's explicit conversion to int, so 6 and 7
                    // give an IntegerValue of 42.
                    return new IntegerValue((int)left * (int)right);
                case ExpressionType.Double:
                    // Double operands multiply under IEEE rules, so 2.5 and 4 give 10.0.
                    return new DoubleValue((double)left * (double)right);
                case ExpressionType.String:
                    throw new Exceptions.InvalidOperatorException("*", "Text");
                case ExpressionType.Boolean:
                    throw new Exceptions.InvalidOperatorException("*", "Boolean");

                case ExpressionType.Date:
                    throw new Exceptions.InvalidOperatorException("*", "Date");

                case ExpressionType.Password:
                    throw new Exceptions.InvalidOperatorException("*", "Password");

                default:
                    return null;
            }
        }

        public override object GetValue()
        {
            return Evaluate();
        }
    }
}
