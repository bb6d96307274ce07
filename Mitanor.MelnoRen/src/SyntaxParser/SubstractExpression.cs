/*
 * Evaluates the minus operator: the operand type passed to ComputeMembers selects integer or
 * double subtraction, removal of text, or a date moved back by whole days, while Boolean and
 * Password operands raise InvalidOperatorException. GetValue hands off to the inherited Evaluate.
 */
using System;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.MelnoRen.SyntaxParser
{
    public class SubstractExpression : BinaryExpression
    {
        public SubstractExpression(Expression left, Expression right)
            : base(left, right) { }

        public override Expression ComputeMembers(ExpressionType castType)
        {
            switch (castType)
            {
                case ExpressionType.Integer:
                    return new IntegerValue((int)left - (int)right);
                case ExpressionType.Double:
                    return new DoubleValue((double)left - (double)right);
                case ExpressionType.String:
                    // Removes every occurrence of the right text from the left, so "banana" minus
                    // "an" gives "ba"; an empty right side returns the left unchanged, because
                    // string.Replace rejects an empty search string.
                    return new StringValue(right.ToString().Length == 0 ? left.ToString() : left.ToString().Replace(right.ToString(), String.Empty));
                case ExpressionType.Boolean:
                    throw new Exceptions.InvalidOperatorException("-", ExpressionType.Boolean.ToString());

                case ExpressionType.Date:
                    // A date may only be reduced by an Integer; the left value is read back as
                    // text and parsed before the shift, and any other right-hand type is rejected.
                    if(right.Type==ExpressionType.Integer)
                    {
                        DateTimeConvertor converter = new DateTimeConvertor();
                        DateTime dt = converter.GetDateFromString(left.GetValue().ToString());
                        // The day count is negated: 3 becomes -3, so
                        // the date moves three days back.
                        int days = -Convert.ToInt32(right.GetValue());
                        return new DateValue(dt.AddDays(days));
                    }
                    else
                    throw new Exceptions.InvalidOperatorException("-", ExpressionType.Date.ToString());

                case ExpressionType.Password:
                    throw new Exceptions.InvalidOperatorException("-", ExpressionType.Password.ToString());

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
