using Mitanor.MelnoRen.ToolBox;

namespace Mitanor.MelnoRen.Rules
{
    /// <summary>
    /// Règle permettant aux composants d'une même catégorie de communiquer entre eux.
    /// </summary>
    public abstract class PaseoRule : Interfaces.IPaseoRule
    {
        /// <summary>
        /// Set once in the constructor. Each subclass maps it to a comparison, and operators a
        /// subclass does not handle yield false.
        /// </summary>
        protected Interfaces.RuleOperator ruleOperator;

        /// <summary>
        /// Constructeur de classe
        /// </summary>
        /// <param name="Operator">Opérateur de comparaison entre les deux valeurs</param>
        public PaseoRule(Interfaces.RuleOperator Operator)
        {
            ruleOperator = Operator;
        }

        /// <summary>
        /// Applique la règle sur l'élément et retourne vrai et faux en fonction du résultat
        /// </summary>
        /// <param name="value">L'élément à l'origine de l'application de la règle.</param>
        /// <returns>Valeur de retour indiquant le succès ou non de la règle</returns>
        public virtual bool Apply(object value)
        {
            // The base rule never matches. Subclasses override this to compare the value.
            return false;
        }

    }
}
