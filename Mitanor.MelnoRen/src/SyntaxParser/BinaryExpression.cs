/*
 * Base class for two-operand expressions. It evaluates both sides, checks that their types agree,
 * and hands the combined result type to the subclass's ComputeMembers.
 */
using System;
using com.calitha.goldparser;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.Interfaces;

namespace Mitanor.MelnoRen.SyntaxParser
{
    public abstract class BinaryExpression : Expression
    {
        protected Expression left;
        protected Expression right;

        public BinaryExpression(Expression left, Expression right)
        {
            type = ExpressionType.BinaryOperation;
            this.left = left;
            this.right = right;
        }

        public abstract Expression ComputeMembers(ExpressionType castType);

        public override Expression Evaluate()
        {
            // The operands are replaced by their evaluated forms, so later calls start from those
            // results. If the types do not agree, TypeMismatchException is thrown.
            left = left.Evaluate();
            right = right.Evaluate();
            if (left.IsCompatible(right.Type))
            {
                ExpressionType resultType = GetOperationResultType(left.Type, right.Type);
                return this.ComputeMembers(resultType);
            }
            throw new TypeMismatchException();
        }

        public override object GetValue()
        {
            // Returns the evaluated Expression itself, not a primitive value.
            return Evaluate();
        }
    }
}
