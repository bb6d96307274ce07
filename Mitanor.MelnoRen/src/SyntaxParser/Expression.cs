/*
 * Abstract node of the expression tree. Subclasses set type and compatibilityFlag and implement
 * Evaluate and GetValue. This class checks type compatibility, picks the result type of a
 * two-operand operation and converts values to CLR types.
 */
using System;
using com.calitha.goldparser;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.Interfaces;

namespace Mitanor.MelnoRen.SyntaxParser
{
    public abstract class Expression : IExpression
    {
        protected ExpressionType type;
        protected int compatibilityFlag;

        public abstract object GetValue();
        public abstract Expression Evaluate();

        public ExpressionType Type
        {
            get { return type; }
        }

        public Expression()
        {
        }

        /// <summary>
        /// True only when every bit of compareType is set in compatibilityFlag. With a flag of 6, a
        /// type valued 2 passes and one valued 1 fails.
        /// </summary>
        public bool IsCompatible(ExpressionType compareType)
        {
            return (compatibilityFlag & (int)compareType) == (int)compareType;
        }

        /// <summary>
        /// Reads only the first two types, and fewer than two throws IndexOutOfRangeException.
        /// Order matters: Date with Integer gives Date, but Integer with Date gives Invalid.
        /// </summary>
        public virtual ExpressionType GetOperationResultType(params ExpressionType[] types)
        {
            ExpressionType type1 = types[0];
            ExpressionType type2 = types[1];
            switch (type1)
            {
                case ExpressionType.Date:
                    if (type2 == ExpressionType.Date)
                        return ExpressionType.Date;
                    else if (type2 == ExpressionType.Integer)
                        return ExpressionType.Date;
                    else if (type2 == ExpressionType.String)
                        return ExpressionType.String;
                    return ExpressionType.Invalid;
                case ExpressionType.Integer:
                    if (type2 == ExpressionType.Integer)
                        return ExpressionType.Integer;
                    else if (type2 == ExpressionType.Double)
                        return ExpressionType.Double;
                    else if (type2 == ExpressionType.String)
                        return ExpressionType.String;
                    return ExpressionType.Invalid;
                case ExpressionType.Double:
                    if (type2 == ExpressionType.Integer)
                        return ExpressionType.Double;
                    else if (type2 == ExpressionType.Double)
                        return ExpressionType.Double;
                    else if (type2 == ExpressionType.String)
                        return ExpressionType.String;
                    return ExpressionType.Invalid;
                // A Password first operand always yields Password, whatever the second type is.
                case ExpressionType.Password:
                    return ExpressionType.Password;
                // A String first operand yields String for any second type except Password.
                case ExpressionType.String:
                    if (type2 == ExpressionType.Password)
                        return ExpressionType.Password;
                    else
                        return ExpressionType.String;
                case ExpressionType.Boolean:
                    if (type2 == ExpressionType.Boolean)
                        return ExpressionType.Boolean;
                    else if (type2 == ExpressionType.String)
                        return ExpressionType.String;
                    return ExpressionType.Invalid;
                default:
                    return ExpressionType.Invalid;
            }

        }
        #region convert operators

        /// <summary>
        /// Each operator calls GetValue and the matching Convert method, so a value that cannot be
        /// converted throws where the conversion happens.
        /// </summary>
        public static implicit operator int(Expression e)
        {
            return Convert.ToInt32(e.GetValue());
        }

        public static implicit operator double(Expression e)
        {
            return Convert.ToDouble(e.GetValue());
        }

        public static implicit operator DateTime(Expression e)
        {
            return Convert.ToDateTime(e.GetValue());
        }

        public static implicit operator bool(Expression e)
        {
            return Convert.ToBoolean(e.GetValue());
        }
        #endregion
    }
}
