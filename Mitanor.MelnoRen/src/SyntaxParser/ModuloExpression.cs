/*
 * Evaluates the remainder operator: ComputeMembers takes an integer or double remainder for the
 * chosen operand type and rejects text, Boolean, date and password operands, while
 * GetOperationResultType decides which numeric type a pair of operand types is treated as.
 * GetValue hands off to the inherited Evaluate.
 */
using System;

namespace Mitanor.MelnoRen.SyntaxParser
{
    public class ModuloExpression:BinaryExpression
    {
        public ModuloExpression(Expression left, Expression right)
            : base(left, right)
        {
        }

        public override Expression ComputeMembers(ExpressionType castType)
        {
            switch (castType)
            {
                case ExpressionType.Integer:
                    // The integer remainder keeps the sign of the left operand, so -7 and 3 give
                    // -1.
                    return new IntegerValue((int)left % (int)right);
                case ExpressionType.Double:
                    // A zero divisor is refused explicitly, since the double remainder would
                    // otherwise produce NaN instead of failing.
                    if ((double)right == 0)
                        throw new DivideByZeroException(String.Format("Impossible to have modulo of {0} by {1}", left, right));
                    else
                        return new DoubleValue((double)left % (double)right);
                case ExpressionType.String:
                    throw new Exceptions.InvalidOperatorException("%", "Text");
                case ExpressionType.Boolean:
                    throw new Exceptions.InvalidOperatorException("%", "Boolean");

                case ExpressionType.Date:
                    throw new Exceptions.InvalidOperatorException("%", "Date");

                case ExpressionType.Password:
                    throw new Exceptions.InvalidOperatorException("%", "Password");

                default:
                    return null;
            }
        }

        /// <summary>
        /// If either operand is Double, the operation is typed as Double; otherwise, if either is
        /// Integer, it is typed as Integer; other pairs go to the base rule. types needs at least two entries.
        /// </summary>
        public override ExpressionType GetOperationResultType(ExpressionType[] types)
        {
            // Double is tested first, so Integer with Double is typed Double, while Integer with
            // String falls to the next test and is typed Integer.
            if (types[0] == ExpressionType.Double || types[1] == ExpressionType.Double)
                return ExpressionType.Double;
            if (types[0]==ExpressionType.Integer || types[0] == ExpressionType.Double || types[1]==ExpressionType.Integer || types[1] == ExpressionType.Double)
                return ExpressionType.Integer;

            return base.GetOperationResultType(types);
        }

        public override object GetValue()
        {
            return Evaluate();
        }

    }
}
