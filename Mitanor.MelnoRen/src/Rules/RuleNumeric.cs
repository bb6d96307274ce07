using System;

namespace Mitanor.MelnoRen.Rules
{
    /// <summary>
    /// Règle permettant d'appliquer les RuleOperator aux nombre(double en interne).
    /// </summary>
    public class RuleNumeric : PaseoRule
    {
        #region Membres

        protected double numberToCompare;

        #endregion
        #region Constructeur

        /// <summary>
        /// Constructeur de classe
        /// </summary>
        /// <param name="Operator">Opérateur de comparaison entre les deux valeurs</param>
        /// <param name="numberToCompare">Valeur numérique à utiliser pour les comparaisons</param>
        public RuleNumeric(Interfaces.RuleOperator Operator, double numberToCompare)
            : base(Operator)
        {
            this.numberToCompare = numberToCompare;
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
                // null converts to 0, and strings are parsed with the current culture. With fr-FR,
                // "1.5" fails to parse and the rule returns false.
                double targetValue = Convert.ToDouble(value);

                //On applique la règle en fonction de l'opérateur transmis au constructeur
                switch (ruleOperator)
                {
                    case Interfaces.RuleOperator.EqualTo:
                        // Exact double equality applies: 0.1 + 0.2 does not equal 0.3. NaN makes
                        // every comparison false except NotEqualTo.
                        return (targetValue == numberToCompare);
                    case Interfaces.RuleOperator.NotEqualTo:
                        return (targetValue != numberToCompare);
                    case Interfaces.RuleOperator.LowerThan:
                        return (targetValue < numberToCompare);
                    case Interfaces.RuleOperator.LowerOrEqualTo:
                        return (targetValue <= numberToCompare);
                    case Interfaces.RuleOperator.GreaterThan:
                        return (targetValue > numberToCompare);
                    case Interfaces.RuleOperator.GreaterOrEqualTo:
                        return (targetValue >= numberToCompare);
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
