/*
 * Declares expression kinds, with Invalid at -1, binary at 0, and unary and each value type on its
 * own bit from 0x01 to 0x40, plus an all-or-range choice.
 */
using System;

using Mitanor.MelnoRen.Catalog;
using Mitanor.MelnoRen.Events;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.XML;

namespace Mitanor.MelnoRen.SyntaxParser
{
    #region Enums
    public enum ExpressionType
    {
        Invalid = -1,
        BinaryOperation = 0x00,
        UnaryOperation = 0x01,
        Integer = 0x02,
        Double = 0x04,
        String = 0x08,
        Boolean = 0x10,
        Date = 0x20,
        Password = 0x40
    }

    public enum RangeType
    {
        All,
        Range
    }
    #endregion
}
