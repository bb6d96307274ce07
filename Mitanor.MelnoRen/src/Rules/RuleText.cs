using System;
using Mitanor.MelnoRen.ToolBox;
using System.Text.RegularExpressions;

namespace Mitanor.MelnoRen.Rules
{
    /// <summary>
    /// Règle permettant d'appliquer les RuleOperator au texte(string).
    /// </summary>
    public class RuleText : PaseoRule
    {
        #region Membre

        protected string textToCompare;

        #endregion
        #region Constructeur

        /// <summary>
        /// Constructeur de classe
        /// </summary>
        /// <param name="textOperator">Opérateur de comparaison entre les deux valeurs</param>
        /// <param name="textToCompare">Texte à utiliser pour les comparaisons</param>
        public RuleText(Interfaces.RuleOperator textOperator, string textToCompare) : base(textOperator)
        {
            this.textToCompare = textToCompare;
        }

        /// <summary>
        /// Calcule le resultat a partir du Rule Operator
        /// </summary>
        /// <param name="target">Resultat a comparer</param>
        /// <returns>Valeur de retour de l'opération</returns>
        private bool ComputeInOperators(string target)
        {
            // This helper reassigns textToCompare each time it runs, so the rule's comparison text
            // is un-quoted in place. It matches the target as a literal against each lower-cased
            // item.
            bool result = false;

            //On enlève les quotes
            textToCompare = FormulaConvertor.UnQuoteValue(textToCompare);

            string[] sousValeurs = RegExpTools.SplitTabularData(textToCompare, ";", "\"");

            foreach (string s in sousValeurs)
            {
                if (ruleOperator == Interfaces.RuleOperator.In)
                {
                    if ((Regex.IsMatch(s.ToLower(), Regex.Escape(target))) == true)
                    { result = true; }
                }
                else if (ruleOperator == Interfaces.RuleOperator.NotIn)
                {
                    if ((Regex.IsMatch(s.ToLower(), Regex.Escape(target))) == false)
                    { result = true; }
                }
            }

            return result;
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
            if (value == null)
            {
                return false;
            }

            // EqualTo and NotEqualTo are case-sensitive ordinal comparisons of ToString().
            // Contains and NotContains escape the rule text, so it is matched literally.
            string targetValue = value.ToString();
            string[] sousValeurs = new string[10];
            bool valeurTrouve = false;

            //On applique la règle en fonction de l'opérateur transmis au constructeur
            switch (ruleOperator)
            {
                case Interfaces.RuleOperator.EqualTo :
                    return (targetValue == textToCompare);
                case Interfaces.RuleOperator.NotEqualTo :
                    return (targetValue != textToCompare);
                case Interfaces.RuleOperator.Contains :
                    return (Regex.IsMatch(targetValue, Regex.Escape(textToCompare)));
                case Interfaces.RuleOperator.NotContains :
                    return (!Regex.IsMatch(targetValue, Regex.Escape(textToCompare)));

                #region Rules in/notin

                // Removing the quotes rewrites textToCompare permanently, so later calls on this
                // rule see the un-quoted text.
                case Interfaces.RuleOperator.In :
                    //on enleve les quotes
                    textToCompare = FormulaConvertor.UnQuoteValue(textToCompare);

                    // on rempli le tableau avec les valeurs séparés par ;
                    sousValeurs = RegExpTools.SplitTabularData(textToCompare, ";", "\"");
                    valeurTrouve = false;

                    foreach (string s in sousValeurs)
                    {
                        // The lower-cased list item is compared literally with the lower-cased
                        // target.
                        if (s.ToLower() == targetValue.ToLower())
                        { valeurTrouve = true; }
                    }

                    return valeurTrouve;
                case Interfaces.RuleOperator.NotIn :
                    //On enleve les quotes
                    textToCompare = FormulaConvertor.UnQuoteValue(textToCompare);
                    
                    //on remplit le tableau avec les valeurs séparées par des \";\"
                    sousValeurs = RegExpTools.SplitTabularData(textToCompare, ";", "\"");
                    // Starts as true and becomes false at the first list item matching the target,
                    // so an empty list means "not in".
                    valeurTrouve = true;

                    foreach (string s in sousValeurs)
                    {
                        if (s.ToLower() == targetValue.ToLower())
                        {
                            valeurTrouve = false;
                            break;
                        }
                    }

                    return valeurTrouve;
                default:
                    return false;

                #endregion
            }

        }
        #endregion
    }
}
