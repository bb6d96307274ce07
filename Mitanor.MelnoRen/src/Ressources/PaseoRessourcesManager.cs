using System;
using System.Text;
using System.Resources;
using System.Reflection;
using System.Globalization;

namespace Mitanor.MelnoRen.Ressources
{
    /// <summary>
    /// Classe permettant de manipuler les textes d'une application de manière globale (français/anglais) 
    /// </summary>
    public class PaseoRessourcesManager
    {
        /// <summary>
        /// Chemin d'accès relatif des textes de la librairie
        /// </summary>
        private const string ROOT_PATH = "Mitanor.MelnoRen.Ressources.PaseoClassLibrary";

        /// <summary>
        /// Gestionnaire de ressources
        /// </summary>
        private static ResourceManager ressources;

        /// <summary>
        /// Langue courrament utilisée par l'utilisateur
        /// </summary>
        private PaseoLanguage selectedLanguage;
        /// <summary>
        /// Langue sélectionné actuellement
        /// </summary>
        public PaseoLanguage SelectedLanguage
        {
            // Reflects the choice made by this instance's constructor only. The resource manager
            // used by GetLocalizedText is static and shared.
            get { return selectedLanguage; }
        }

        #region Constructeurs

        /// <summary>
        /// Personnalise le gestionnaire de ressources en fonction de la culture de l'environement
        /// </summary>
        public PaseoRessourcesManager()
        {
            //On récupère les paramètres linguistiques du poste
            CultureInfo localCultureInfo = CultureInfo.CurrentCulture;

            // Only the exact culture name "fr-FR" selects French. Cultures such as fr-CA or fr-BE
            // fall to English.
            switch (localCultureInfo.ToString().ToLower())
            {
                case "fr-fr":
                    // Each construction replaces the static ResourceManager, so the most recently
                    // built instance decides the language for every caller, including
                    // GetLocalizedText.
                    ressources = new ResourceManager(string.Format("{0}-FR", ROOT_PATH), Assembly.GetExecutingAssembly());
                    selectedLanguage = PaseoLanguage.French;
                    break;
                case "en-gb":
                default:
                    ressources = new ResourceManager(string.Format("{0}-EN", ROOT_PATH), Assembly.GetExecutingAssembly());
                    selectedLanguage = PaseoLanguage.English;
                    break;
            }
        }
        
        /// <summary>
        /// Constructeur de classe
        /// </summary>
        /// <param name="language">PaseoLanguage à utiliser pour les textes</param>
        public PaseoRessourcesManager(PaseoLanguage language)
        {
            switch (language)
            {
                case PaseoLanguage.French:
                    ressources = new ResourceManager(string.Format("{0}-FR", ROOT_PATH), Assembly.GetExecutingAssembly());
                    selectedLanguage = PaseoLanguage.French;
                    break;
                case PaseoLanguage.English:
                default:
                    ressources = new ResourceManager(string.Format("{0}-EN", ROOT_PATH), Assembly.GetExecutingAssembly());
                    selectedLanguage = PaseoLanguage.English;
                    break;
            }
        }

        /// <summary>
        /// Constructeur de classe
        /// </summary>
        /// <param name="language">PaseoLanguage à utiliser pour les textes</param>
        public PaseoRessourcesManager(string language)
        {
            // Matched case-insensitively. Any unknown name selects English, and a null argument
            // throws NullReferenceException.
            switch (language.ToLower())
            {
                case "french":
                case "français":
                    ressources = new ResourceManager(string.Format("{0}-FR", ROOT_PATH), Assembly.GetExecutingAssembly());
                    selectedLanguage = PaseoLanguage.French;
                    break;
                case "english":
                case "anglais":
                default:
                    selectedLanguage = PaseoLanguage.English;
                    ressources = new ResourceManager(string.Format("{0}-EN", ROOT_PATH), Assembly.GetExecutingAssembly());
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Souhaite récupérer une ressource particulière.
        /// </summary>
        /// <param name="Key">Clé pour récupérer la ressource.</param>
        /// <returns>Chaîne </returns>
        public string GetRessource(string Key)
        {
            try
            {
                // A missing key returns the key itself, so untranslated texts appear as their
                // identifiers. A null key returns "".
                if (Key != null)
                {
                    string ret = ressources.GetString(Key);
                    if (ret == null)
                    {   return Key; }
                    else
                    {   return ret; }
                }
                else
                {   return string.Empty; }
            }
            catch (MissingManifestResourceException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Static counterpart of GetRessource that reads the last ResourceManager set by any
        /// constructor. It throws NullReferenceException if no instance has been created yet.
        /// </summary>
        public static string GetLocalizedText(string Key)
        {
            try
            {
                if (Key != null)
                {
                    string ret = ressources.GetString(Key);
                    if (ret == null)
                    {   return Key; }
                    else
                    {   return ret; }
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (MissingManifestResourceException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Retourne le type de langue sélectionné par l'utilisateur (Français/Anglais)
        /// </summary>
        /// <returns>PaseoLanguage du langage sélectionné</returns>
        public static PaseoLanguage GetPaseoLanguage()
        {
            //On récupère les paramètres linguistiques du poste
            CultureInfo localCultureInfo = CultureInfo.CurrentCulture;

            //Si on trouve le français on passe par défaut en français
            switch (localCultureInfo.ToString().ToLower())
            {
                // Uses the same exact "fr-FR" test as the parameterless constructor, so both agree
                // on the language.
                case "fr-fr":
                    return PaseoLanguage.French;
                case "en-gb":
                default:
                    return PaseoLanguage.English;
            }
        }

    }
}
