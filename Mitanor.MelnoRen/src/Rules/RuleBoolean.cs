using System;

namespace Mitanor.MelnoRen.Rules
{
    /// <summary>
    /// Règle permettant d'appliquer les RuleOperator aux booleens.
    /// </summary>
    public class RuleBoolean : PaseoRule
    {
        #region Membres

        protected bool boolToCompare;

        #endregion
        #region Constructeur

        /// <summary>
        /// Constructeur de classe
        /// </summary>
        /// <param name="Operator">Opérateur de comparaison entre les deux valeurs</param>
        /// <param name="boolToCompare">Valeur Booléenne à utiliser pour les comparaisons</param>
        public RuleBoolean(Interfaces.RuleOperator Operator, bool boolToCompare)
            : base(Operator)
        {
            this.boolToCompare = boolToCompare;
        }

        #endregion
        #region Méthodes
        /// <summary>
        /// Applique la règle sur l'élément et retourne vrai et faux en fonction du résultat
        /// </summary>
        /// <param name="value">L'élément à l'origine de l'application de la règle.</param>
        /// <returns>Valeur de retour indiquant le succès ou non de la règle</returns>
        public override bool Apply(object value)
        {
            try
            {
                // Convert.ToBoolean accepts "True"/"False" and numbers (non-zero is true). null
                // gives false, so a null value equals a false rule value; unparsable input is
                // caught and returns false.
                bool targetValue = Convert.ToBoolean(value);

                //On applique la règle en fonction de l'opérateur transmis au constructeur
                switch (ruleOperator)
                {
                    case Interfaces.RuleOperator.EqualTo:
                        return (targetValue == boolToCompare);
                    case Interfaces.RuleOperator.NotEqualTo:
                        return (targetValue != boolToCompare);
                    // Ordering and containment have no meaning for booleans, so these operators
                    // always fail.
                    case Interfaces.RuleOperator.LowerThan:
                    case Interfaces.RuleOperator.GreaterThan:
                    case Interfaces.RuleOperator.GreaterOrEqualTo:
                    case Interfaces.RuleOperator.Contains:
                    case Interfaces.RuleOperator.NotContains:
                    default:
                        return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
