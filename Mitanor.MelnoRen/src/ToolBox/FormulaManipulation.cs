/*
 * Provides string helpers that build the condition formulas deciding when a treatment may run
 * after the ones linked to it. Each link descriptor's model picks one of the constant patterns.
 * The "$PRV_TRT$" placeholder in that pattern is replaced by the origin treatment's Guid. The
 * resulting terms are joined with " && ", so every linked condition must hold at once.
 */
using System;
using System.Collections;
using System.Drawing.Design;
using System.Windows.Forms;

using Mitanor.MelnoRen.PaseoObjects;

namespace Mitanor.MelnoRen.ToolBox
{
    /// <summary>
    /// Useful tools for Formula manipulation
    /// </summary>
	public class FormulaManipulation
	{
        /// <summary>
        /// Pattern of the PrevioustTreatment variable
        /// </summary>
        public const string PREVIOUS_TREATMENT_PATTERN = "$PRV_TRT$";

        /// <summary>
        /// Previous treatment variable
        /// </summary>
		public const string PREVIOUS_TREATMENT = "{$PRV_TRT$";

        /// <summary>
        /// Pattern of the Status variable
        /// </summary>
        public const string STATUS_PATTERN = "$STATUS$";

        /// <summary>
        /// Old Pattern of the Formula "Previous treatment is Status is <status>"
        /// </summary>
		public const string FORMULA_STATUS_PATTERN = "{$PRV_TRT$.Status} = $STATUS$";

        /// <summary>
        /// Pattern of the Formula "Previous treatment is Success"
        /// </summary>
		public const string FORMULA_SUCCESS_PATTERN = "{$PRV_TRT$.Status} =  \"Complete\"";
        
        /// <summary>
        /// Pattern of the Formula "Previous treatment is Error"
        /// </summary>
		public const string FORMULA_ERROR_PATTERN = "{$PRV_TRT$.Status} = \"Error\"";

        /// <summary>
        /// Pattern of the Formula "Previous treatment is Finished"
        /// </summary>
		public const string FORMULA_FINISH_PATTERN = "({$PRV_TRT$.Status} =  \"Complete\" || {$PRV_TRT$.Status} = \"Error\")";

		/// <summary>
		/// Formula pattern getting all index of a table with the TableCollection.GetLastTableIndex function
		/// </summary>
		public const string GET_ALL_TABLE_INDEX_PATTERN = "\"0-\" + $GetTableLastIndex(\"{0}\")";
		
        #region Constructor

        /// <summary>
        /// Private constructor: the class only exposes constants and static methods, so it is never
        /// instantiated.
        /// </summary>
        private FormulaManipulation(){}

        #endregion

        #region Tools

        /// <summary>
        /// Append a new member to a formula
        /// </summary>
        /// <param name="formula">Formula</param>
        /// <param name="newMember">New member formula</param>
        /// <returns>New formula</returns>
		public static string AppendFormula(string formula, string newMember)
		{
			// A null formula is returned unchanged as null, and newMember is then dropped rather
			// than starting a new formula.
			if (formula != null)
			{
				// The first member becomes the whole formula, so no leading " && " appears; for
				// example "" plus "A" gives "A".
				if (formula == string.Empty)
				{
					formula = newMember;
				}
				else
				{
					// Later members are chained with a logical AND; for example "A" plus "B" gives
					// "A && B".
					formula += " && " + newMember;
				}
			}

			return formula;
		}

        /// <summary>
        /// Compute a formula with true Treatment identifier
        /// </summary>
        /// <param name="patternFormula">Pattern formula</param>
        /// <param name="sourceTreatmentID">Source treatment ID</param>
        /// <returns>Formula computed</returns>
        public static string ComputeFormula(string patternFormula, Guid sourceTreatmentID)
		{
			// Only the "$PRV_TRT$" token is replaced, so the surrounding braces stay. For example
			// FORMULA_ERROR_PATTERN with Guid g becomes "{g.Status} = \"Error\"", with g in the
			// default Guid string format. A null patternFormula throws NullReferenceException.
			return patternFormula.Replace( PREVIOUS_TREATMENT_PATTERN, sourceTreatmentID.ToString() );
		}

        /// <summary>
        /// Compute a global formula with all link informations
        /// </summary>
        /// <param name="sourceTreatmentID">Source treatment ID</param>
        /// <param name="linkDescriptors">Collection of LinkDescriptor</param>
        /// <returns>Global formula</returns>
        public static string ComputeFormula(Guid sourceTreatmentID, Hashtable linkDescriptors)
		{
			// Starting from the empty string, not null, lets AppendFormula treat the first term as
			// the whole formula.
			string globalFormula = string.Empty;
			string formula;
			
			foreach( LinkDescriptor LD in linkDescriptors.Values )
			{
				formula = string.Empty;
				// Any model other than Success, Finish or Error leaves formula empty, so that link
				// adds nothing to the result.
				switch (LD.Model)
				{
					case LinkModelType.Success:
						formula = FORMULA_SUCCESS_PATTERN;
						break;
					case LinkModelType.Finish:
						formula = FORMULA_FINISH_PATTERN;
						break;
					case LinkModelType.Error:
						formula = FORMULA_ERROR_PATTERN;
						break;
				}
				if (formula != string.Empty)
				{
					// Terms follow the Hashtable's enumeration order, which is unspecified, so the
					// order of the && terms may vary while the meaning does not.
					globalFormula = AppendFormula( globalFormula, ComputeFormula( formula, LD.Origin ) );
				}
			}
			// An empty table, or one with no Success/Finish/Error links, yields the empty string.
			return globalFormula;
        }

        #endregion
    }
}
