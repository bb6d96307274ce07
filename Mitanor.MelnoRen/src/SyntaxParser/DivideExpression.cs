/*
 * Evaluates division: ComputeMembers divides integer or double operands for the chosen operand
 * type and rejects text, Boolean, date and password operands, while GetOperationResultType widens
 * any pair with a numeric side to Double.
 */
using System;


namespace Mitanor.MelnoRen.SyntaxParser
{
    public class DivideExpression : BinaryExpression
    {
        public DivideExpression(Expression left, Expression right)
            : base(left, right)
        {
        }

        public override Expression ComputeMembers(ExpressionType castType)
        {
            switch (castType)
            {
                case ExpressionType.Integer:
                    // Integer division truncates toward zero, so 7 and 2 give 3.
                    return new IntegerValue((int)left / (int)right);
                case ExpressionType.Double:
                    // A zero divisor is refused explicitly, because double division would
                    // otherwise yield Infinity or NaN instead of failing.
                    if((double)right==0)
                        throw new DivideByZeroException(String.Format("Impossible to divide {0} by {1}",left,right));
                    else
                        return new DoubleValue((double)left / (double)right);
                case ExpressionType.String:
                    throw new Exceptions.InvalidOperatorException("/", "Text");
                case ExpressionType.Boolean:
                    throw new Exceptions.InvalidOperatorException("/", "Boolean");

                case ExpressionType.Date:
                    throw new Exceptions.InvalidOperatorException("/", "Date");

                case ExpressionType.Password:
                    throw new Exceptions.InvalidOperatorException("/", "Password");

                default:
                    return null;
            }
        }

        public override ExpressionType GetOperationResultType(ExpressionType[] types)
        {
            // A single Integer or Double on either side makes the result Double, so Integer 7 over
            // Integer 2 is typed Double; every other pair uses the base rule.
            if (types[0] == ExpressionType.Integer || types[0]==ExpressionType.Double || types[1]==ExpressionType.Integer || types[1]==ExpressionType.Double)
                return ExpressionType.Double;

            return base.GetOperationResultType(types);
        }

        public override object GetValue()
        {
            return Evaluate();
        }
    }
}
