using System;

namespace Mitanor.MelnoRen.Rules
{
    /// <summary>
    /// Règle permettant d'appliquer les RuleOperator aux dates(DateTime)
    /// </summary>
    public class RuleDate : PaseoRule
    {
        #region Membre

        /// <summary>
        /// Date à utiliser pour la comparaison
        /// </summary>
        protected DateTime dateToCompare;

        #endregion
        #region Constructeur

        /// <summary>
        /// Constructeur de classe
        /// </summary>
        /// <param name="Operator">Opérateur de comparaison entre les deux valeurs</param>
        /// <param name="dateToCompare">Date à utiliser pour les comparaisons</param>
        public RuleDate(Interfaces.RuleOperator Operator, DateTime dateToCompare)
            : base(Operator)
        {
            this.dateToCompare = dateToCompare;
        }

        #endregion
        #region Methodes

        /// <summary>
        /// Applique la règle sur l'élément et retourne vrai et faux en fonction du résultat
        /// </summary>
        /// <param name="value">L'élément à l'origine de l'application de la règle.</param>
        /// <returns>Valeur de retour indiquant le succès ou non de la règle</returns>
        public override bool Apply(object value)
        {
            try
            {
                // null converts to DateTime.MinValue. Strings are parsed with the current culture,
                // and any conversion failure returns false.
                DateTime targetValue = Convert.ToDateTime(value);

                //On applique la règle en fonction de l'opérateur transmis au constructeur
                switch (ruleOperator)
                {
                    case Interfaces.RuleOperator.EqualTo:
                        // DateTime comparison uses Ticks only and ignores Kind, so a UTC date and
                        // a local date with the same ticks are equal.
                        return (targetValue == dateToCompare);
                    case Interfaces.RuleOperator.NotEqualTo:
                        return (targetValue != dateToCompare);
                    case Interfaces.RuleOperator.LowerThan:
                        return (targetValue < dateToCompare);
                    case Interfaces.RuleOperator.LowerOrEqualTo:
                        return (targetValue <= dateToCompare);
                    case Interfaces.RuleOperator.GreaterThan:
                        return (targetValue > dateToCompare);
                    case Interfaces.RuleOperator.GreaterOrEqualTo:
                        return (targetValue >= dateToCompare);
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
