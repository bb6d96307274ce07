using System;
using System.Collections.Generic;
using Mitanor.MelnoRen.SyntaxParser;
using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Base of the tasks that work on the rows of a scenario table (forms frmTableOperationsBase,
    /// frmTableOperationsCopyRows, frmTableOperationsRemoveRow, frmTableOperationsSortRows). It
    /// runs like the file tasks and reads the row range and the row condition those forms store.
    /// </summary>
    public abstract class TableOperationsBaseTask : FileBaseTask
    {
        /// <summary>
        /// The row indexes (from 0) a range property lists, written like a print range ("0-2;5").
        /// The stored text is read as a range first; otherwise it is a formula (a variable, or the
        /// "all rows" formula "0-" + $GetTableLastIndex(table)) whose result is the range.
        /// </summary>
        protected List<int> ReadRange(string propertyName)
        {
            string stored = this.Raw(propertyName);
            using (PrintRangeAnalyser analyser = new PrintRangeAnalyser())
            {
                try
                {
                    analyser.Parse(stored);
                }
                catch (FormatException)
                {
                    string range = FormulaComputor.Resolve(stored, this.scenario);
                    if (FormulaComputor.LastError != null)
                        throw new FormatException(string.Format("{0} '{1}': {2}", propertyName, stored, FormulaComputor.LastError.GetErrorMessage()));
                    analyser.Parse(range);
                }
                return analyser.Results;
            }
        }

        /// <summary>
        /// The condition formula when its check box property is on, null otherwise.
        /// </summary>
        protected string ReadCondition(string activatedName, string conditionName)
        {
            if (!this.ReadBoolean(activatedName))
                return null;
            string condition = this.Raw(conditionName);
            if (condition.Trim().Length == 0)
                this.AddError(string.Format("{0}: the condition is empty", conditionName));
            return condition;
        }

        /// <summary>
        /// Evaluates the row condition; the output property naming the current row must already
        /// hold the row tested. A condition that does not resolve to a boolean throws.
        /// </summary>
        protected bool ConditionHolds(string condition)
        {
            string holds = FormulaComputor.Resolve(condition, this.scenario);
            if (FormulaComputor.LastError != null)
                throw new FormatException(string.Format("Condition '{0}': {1}", condition, FormulaComputor.LastError.GetErrorMessage()));
            return Convert.ToBoolean(holds);
        }
    }
}
