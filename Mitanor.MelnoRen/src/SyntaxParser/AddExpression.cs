/*
 * Evaluates the binary plus operator: the operand type passed to ComputeMembers picks integer or
 * double addition, text concatenation or a date shifted by whole days, while Boolean and Password
 * operands raise InvalidOperatorException. GetValue hands off to the inherited Evaluate.
 */
using System;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.MelnoRen.SyntaxParser
{
    public class AddExpression : BinaryExpression
    {
        public AddExpression(Expression left, Expression right)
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
                    // The (int) casts go through Expression's explicit conversions, so 2 and 3
                    // give an IntegerValue of 5.
                    return new IntegerValue((int)left + (int)right);
                case ExpressionType.Double:
                    return new DoubleValue((double)left + (double)right);
                case ExpressionType.String:
                    // Concatenates the operands' values as text, so "ab" and 3 give "ab3".
                    return new StringValue(left.GetValue() + "" + right.GetValue());
                case ExpressionType.Boolean:
                    throw new Exceptions.InvalidOperatorException("+", ExpressionType.Boolean.ToString());

                case ExpressionType.Date:
                    // A date may only be added to an Integer: the left value is read back as text
                    // and parsed, then moved forward by the right value in days, so plus 5 moves
                    // it five days ahead; any other right-hand type is rejected.
                    if(right.Type==ExpressionType.Integer)
                    {
                        DateTimeConvertor converter = new DateTimeConvertor();
                        DateTime dt = converter.GetDateFromString(left.GetValue().ToString());
                        int days = Convert.ToInt32(right.GetValue());
                        return new DateValue(dt.AddDays(days));
                    }
                    else
                        throw new Exceptions.InvalidOperatorException("+", ExpressionType.Date.ToString());
                

                case ExpressionType.Password:
                    throw new Exceptions.InvalidOperatorException("+", ExpressionType.Password.ToString());

                default:
                    return null;
            }
        }
    }
}
