using System.IO;

namespace Mitanor.MelnoRen.Rules
{
    /// <summary>
    /// Règle permettant d'appliquer les RuleOperator aux FileSystemInfo.
    /// </summary>
    public class RuleFileAttributes : PaseoRule
    {
        #region Membres

        /// <summary>
        /// Treated as a set of flags. EqualTo means every one of these flags is present on the
        /// file, not exact equality of the attributes.
        /// </summary>
        protected FileAttributes fileAttributesToCompare;

        #endregion
        #region Constructeur

        /// <summary>
        /// Constructeur de classe
        /// </summary>
        /// <param name="Operator">Opérateur de comparaison entre les deux valeurs</param>
        /// <param name="fileAttributesToCompare">FileAttributes à utiliser pour la comparaison</param>
        public RuleFileAttributes(Interfaces.RuleOperator Operator, FileAttributes fileAttributesToCompare)
            : base(Operator)
        {
            this.fileAttributesToCompare = fileAttributesToCompare;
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

            // A non-FileSystemInfo value would become null through "as", so it is rejected here
            // before the comparison below.
            if (!(value is FileSystemInfo))
            {
                return false;
            }

            //on applique que pour les file system info
            FileSystemInfo fileSysInfo = value as System.IO.FileSystemInfo;

            //On applique la règle en fonction de l'opérateur transmis au constructeur
            switch (ruleOperator)
            {
                // For example, with compare = Hidden|ReadOnly, a file marked
                // Hidden|ReadOnly|Archive matches. A compare value of 0 (no flags) matches every
                // file.
                case Interfaces.RuleOperator.EqualTo:
                    //si il n'y a aucune restriction ou un filtre qui correspond 
                    if ((fileSysInfo.Attributes & fileAttributesToCompare) == fileAttributesToCompare)
                    {
                        return true;
                    }
                    else
                    {   return false;}
                case Interfaces.RuleOperator.NotEqualTo :
                    if ((fileSysInfo.Attributes & fileAttributesToCompare) != fileAttributesToCompare)
                    {
                        return true;
                    }
                    else
                    {   return false; }
                case Interfaces.RuleOperator.LowerThan:
                case Interfaces.RuleOperator.GreaterThan:
                case Interfaces.RuleOperator.GreaterOrEqualTo:
                case Interfaces.RuleOperator.Contains:
                case Interfaces.RuleOperator.NotContains:
                default:
                    return false;
            }
        }

        #endregion
    }
}
