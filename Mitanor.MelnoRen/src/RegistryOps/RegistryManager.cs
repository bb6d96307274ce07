using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security;

namespace Mitanor.MelnoRen.RegistryOps
{
    /// <summary>
    /// Opens HKLM\SOFTWARE\PASEO\Configuration once in the constructor and keeps the handles until
    /// Dispose, so every instance method works on keys that are already open. Writing under HKLM
    /// needs administrative rights; without them the constructor throws before any value is read.
    /// </summary>
    public class RegistryManager : IDisposable
    {
        /// <summary>
        /// HKLM is the root hive, HKSoftware is SOFTWARE, PaseoKey is SOFTWARE\PASEO and
        /// ConfigurationKey is its Configuration child. Each handle is opened from the one before
        /// it, and Dispose closes all four.
        /// </summary>
        private RegistryKey HKLM;
        private RegistryKey HKSoftware;
        private RegistryKey PaseoKey;
        private RegistryKey ConfigurationKey;

        /// <summary>
        /// ExtractValue returns this text in place of a value when the subkey is missing. Callers
        /// that convert the result will see this string rather than null.
        /// </summary>
        public const string ERROR_KEY_NOT_FOUND = "Clé de registre non trouvé";

        /// <summary>
        /// Returns the file path of the parameters file
        /// </summary>
        private string paramsFilePath;
        /// <summary>
        /// Stays null when the registry has no PaseoParamsFilePath value. When the value exists,
        /// any %VAR% in it is expanded.
        /// </summary>
        public string PaseoParamsFilePath
        {
            get { return paramsFilePath; }
        }

        /// <summary>
        /// Keeps the default enum value when the PaseoEdition value is absent or empty. It falls
        /// back to Community/VisualPaseo only when the decrypted key does not have exactly two
        /// parts.
        /// </summary>
        private PaseoObjects.PaseoEditions productEdition;
        public PaseoObjects.PaseoEditions ProductEdition
        {
            get { return productEdition; }
        }

        private PaseoObjects.PaseoSubEditions productSubEdition;
        public PaseoObjects.PaseoSubEditions ProductSubEdition
        {
            get { return productSubEdition; }
        }

        /// <summary>
        /// Constructeur de classe
        /// </summary>
        public RegistryManager()
        {
            //Ouverture de la clé de base de registre
            HKLM = Registry.LocalMachine;
            //Selection de la premiere branche
            HKSoftware = HKLM.OpenSubKey("SOFTWARE", true);
            //Selection de la branche Paseo
            PaseoKey = HKSoftware.CreateSubKey("PASEO");
            //Selection de la branche de configuration
            ConfigurationKey = PaseoKey.CreateSubKey("Configuration");

            //On récupère les valeurs globales courantes
            //Chemin et nom du fichier de paramètres courant
            string filepath = (string)GetValue(string.Empty, "PaseoParamsFilePath", PaseoKeys.Configuration);
            // ExtractValue passes on null from RegistryKey.GetValue when the value name is absent.
            // In that case the path is left unset instead of being expanded.
            if (filepath != null)
            {
                paramsFilePath = ConvertEnvironnementVariables(filepath);
            }

            //Récupération du type de la licence
            string cryptedLicenseKey = GetStringValue(string.Empty, "PaseoEdition", PaseoKeys.Configuration);
            //On vérifie que l'on a bien une clé de licence
            if (cryptedLicenseKey != string.Empty)
            {
                //On récupère la clé non cryptée
                string decryptedLicenseKey = Cryptography.CryptographyManager.DecryptPassword(cryptedLicenseKey);

                //On récupère les informations contenues dans la clé de licence (édition et sous-édition)
                string licenseKey = decryptedLicenseKey;

                //On découpe pour récupérer l'édition et la sous-édition
                string[] parameters = licenseKey.Split(new char[] { ':' });

                // The decrypted license has the form "Edition:SubEdition", e.g.
                // "Community:VisualPaseo" splits into 2 parts. Any other part count falls back to
                // the lowest edition.
                if (parameters.Length != 2)
                {
                    productEdition = PaseoObjects.PaseoEditions.Community;
                    productSubEdition = PaseoObjects.PaseoSubEditions.VisualPaseo;
                }
                else
                {
                    // Enum.Parse throws ArgumentException when a part names no member, so a
                    // malformed two-part key makes the constructor fail.
                    productEdition = (PaseoObjects.PaseoEditions)Enum.Parse(typeof(PaseoObjects.PaseoEditions), parameters[0]);
                    productSubEdition = (PaseoObjects.PaseoSubEditions)Enum.Parse(typeof(PaseoObjects.PaseoSubEditions), parameters[1]);
                }

            }
        }

        #region Méthodes de classe

        /// <summary>
        /// Retourne le chemin du fichier de paramètres
        /// </summary>
        /// <returns>Chemin sous forme de chaîne</returns>
        public static string GetParameterFilePath()
        {
            // This static variant reopens the key chain on every call and never closes the
            // handles. Like the constructor, it needs write access to HKLM\SOFTWARE because of the
            // CreateSubKey calls.
            string paseoParamsFilePath;
            RegistryKey HKLM = Registry.LocalMachine;
            RegistryKey HKSoftware = HKLM.OpenSubKey("SOFTWARE", true);
            RegistryKey PaseoKey = HKSoftware.CreateSubKey("PASEO");
            RegistryKey ConfigurationKey = PaseoKey.CreateSubKey("Configuration");
            object pParamsFilePath = ConfigurationKey.GetValue("PaseoParamsFilePath");
            if (pParamsFilePath != null)
            {   paseoParamsFilePath = pParamsFilePath.ToString();   }
            else
            {   paseoParamsFilePath = string.Empty; }

            // Returns the raw value with no environment expansion, unlike PaseoParamsFilePath on
            // an instance. A missing value gives an empty string.
            return paseoParamsFilePath;
        }

        /// <summary>
        /// Retourne le chemin du dossier PASEO
        /// </summary>
        /// <returns>Chemin sous forme de chaîne</returns>
        public static string GetPaseoHome()
        {
            // Returns an empty string when the value is absent, never null.
            return GetConfigurationValue("PaseoHome");
        }

        /// <summary>
        /// Retourne le chemin du dossier MITANOR
        /// </summary>
        /// <returns>Chemin sous forme de chaîne</returns>
        public static string GetMitanorHome()
        {
            return GetConfigurationValue("MitanorHome");
        }

        /// <summary>
        /// Retourne le chemin du dossier PaseoTools
        /// </summary>
        /// <returns>Chemin sous forme de chaîne</returns>
        public static string GetPaseoTools()
        {
            return GetConfigurationValue("PaseoTools");
        }

        /// <summary>
        /// Retourne le chemin du fichier de configuration des bornes de supervision
        /// </summary>
        /// <returns></returns>
        public static string GetSupervisionConfigPath()
        {
            return GetConfigurationValue("PaseoSupervisionConfigPath");
        }



        /// <summary>
        /// Retourne la valeur dont la clé est donnés en paramètre sous forme de String.
        /// </summary>
        /// <param name="key">Nom de la valeur dans la clé de configuration</param>
        /// <returns>Valeur de la clé</returns>
        public static string GetConfigurationValue(string key)
        {
            // General form of GetParameterFilePath for any value name under Configuration. A
            // missing value gives an empty string, and any other value goes through ToString.
            string paseoParamsFilePath;
            RegistryKey HKLM = Registry.LocalMachine;
            RegistryKey HKSoftware = HKLM.OpenSubKey("SOFTWARE", true);
            RegistryKey PaseoKey = HKSoftware.CreateSubKey("PASEO");
            RegistryKey ConfigurationKey = PaseoKey.CreateSubKey("Configuration");
            object pParamsFilePath = ConfigurationKey.GetValue(key);
            if (pParamsFilePath != null)
            { paseoParamsFilePath = pParamsFilePath.ToString(); }
            else
            { paseoParamsFilePath = string.Empty; }

            return paseoParamsFilePath;
        }

        /// <summary>
        /// Retourne le type Paseo d'un type connu de .Net
        /// </summary>
        /// <param name="obj">Objet dont on veut le type</param>
        /// <returns>Type de l'objet</returns>
        private PaseoObjects.PaseoCustomType GetPaseoType(object obj)
        {
            // Only int counts as Numeric. Every other type, including long, double and string, is
            // treated as Text.
            if (obj.GetType() == typeof(int))
            {
                return PaseoObjects.PaseoCustomType.Numeric;
            }
            return PaseoObjects.PaseoCustomType.Text;
        }

        /// <summary>
        /// Retourne la chaîne débarrassée de l'arborescence Windows (Utile pour obtenir les chemins relatifs).
        /// </summary>
        /// <param name="root">RegistryKey du scénario à traiter</param>
        /// <param name="ScenarioName">Nom du scénario à traiter</param>
        /// <param name="ValueToClean">Chaîne à traiter</param>
        /// <returns>Chaîne sans l'arborescence du scénario</returns>
        private string ClearKeyFromRoot(RegistryKey root, string ScenarioName, string ValueToClean)
        {
            // Removes every occurrence of "<root path>\<scenario>\" from the string. For example,
            // "HKEY_LOCAL_MACHINE\SOFTWARE\PASEO\S1\Step" with scenario "S1" becomes "Step".
            return ValueToClean.Replace(root.Name + "\\" + ScenarioName + "\\", string.Empty);
        }

        /// <summary>
        /// Converti les variables d'environnement présentes dans une chaîne de caractère
        /// </summary>
        /// <param name="data">chaîne de caractère a convertir</param>
        /// <returns>chaîne avec les variables d'environement convertis</returns>
        public string ConvertEnvironnementVariables(string data)
        {
            // Expands one variable only, taking the span from the first % to the last %. "%A%\x"
            // becomes the value of A, but "%A%\%B%" looks up the single name "A%\%B".
            string result = data;

            try
            {
                // With a single % the first and last positions are equal, so the variable name is
                // empty.
                int beginSymbolPosition = data.IndexOf("%");
                int endSymbolPosition = data.LastIndexOf("%");

                // Any failure, such as an empty variable name rejected by GetEnvironmentVariable,
                // is caught below, and the input string is returned unchanged.
                if ((beginSymbolPosition != -1) && (endSymbolPosition != -1))
                {
                    //On récupère toute la chaîne qui doit être remplacée (%XXX%) 
                    string targetString = data.Substring(beginSymbolPosition, endSymbolPosition - beginSymbolPosition + 1);

                    //On récupère la variable recherchée
                    string variableName = data.Substring(beginSymbolPosition + 1, endSymbolPosition - beginSymbolPosition - 1);

                    //On récupère la variable d'environnement dans le système
                    string environnementValue = Environment.GetEnvironmentVariable(variableName);

                    //On remplace dans la chaîne originale
                    result = data.Replace(targetString, environnementValue);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception dans ConvertEnvironnementVariables(): {0}", ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Crée une clé de registre dans Paseo
        /// </summary>
        /// <param name="NewKey">Nom de la clé à créer</param>
        /// <param name="ParentKey">Clé parent de la clé à créer</param>
        /// <returns>RegistryKey fraîchement créé</returns>
        public RegistryKey CreateKey(string NewKey, PaseoKeys ParentKey)
        {
            // Only Root and Configuration are valid parents. Any other PaseoKeys value throws.
            switch (ParentKey)
            {
                case PaseoKeys.Root:
                    return PaseoKey.CreateSubKey(NewKey);
                case PaseoKeys.Configuration:
                    return ConfigurationKey.CreateSubKey(NewKey);
                default:
                    throw new Exception("La clé paseo fournie n'existe pas : " + ParentKey.ToString());
            }
        }


        /// <summary>
        /// Ouvre la clé de registre spécifiée dans la clé parente et l'ouvre en écriture
        /// </summary>
        /// <param name="wantedKey">Clé de registre à rechercher</param>
        /// <param name="ParentKey">Clé Paseo parent</param>
        /// <returns>RegistryKey correspondant à la clé de registre recherchée</returns>
        public RegistryKey OpenKey(string wantedKey, PaseoKeys ParentKey)
        {
            // Defaults to opening the key for writing. Returns null when the subkey does not
            // exist.
            return OpenKey(wantedKey, ParentKey, true);
        }

        /// <summary>
        /// Ouvre la clé de registre spécifiée dans la clé parente
        /// </summary>
        /// <param name="wantedKey">Clé de registre à rechercher</param>
        /// <param name="ParentKey">Clé Paseo parent</param>
        /// <param name="writable">la clé doit elle être ouverte en écriture</param>
        /// <returns>RegistryKey correspondant à la clé de registre recherchée</returns>
        public RegistryKey OpenKey(string wantedKey, PaseoKeys ParentKey, bool writable)
        {
            switch (ParentKey)
            {
                case PaseoKeys.Root:
                    return PaseoKey.OpenSubKey(wantedKey, writable);
                case PaseoKeys.Configuration:
                    return ConfigurationKey.OpenSubKey(wantedKey, writable);
                default:
                    throw new Exception("La clé paseo fournie n'existe pas : " + ParentKey.ToString());
            }
        }

        /// <summary>
        /// Retourne la clé racine PASEO en écriture
        /// </summary>
        /// <returns>RegistryKey représentant la clé PASEO</returns>
        public RegistryKey GetKey(PaseoKeys ParentKey)
        {
            // Returns the shared handle owned by this instance. Callers must not close it, because
            // Dispose closes it.
            switch (ParentKey)
            {
                case PaseoKeys.Root:
                    return PaseoKey;
                case PaseoKeys.Configuration:
                    return ConfigurationKey;
                default:
                    throw new Exception("La clé parent paseo fournie n'existe pas : " + ParentKey.ToString());
            }
        }


        #region GetValues

        /// <summary>
        /// Retourne la valeur dont la clé est donnés en paramètre.
        /// </summary>
        /// <param name="SubKey">Clé de registre CreateSubKey</param>
        /// <param name="Value">Valeur à retourner</param>
        /// <returns>Valeur de la clé, retourne une Exception si la clé ou la valeur n'a pas été trouvée.</returns>
        public object GetValue(string SubKey, string Value, PaseoKeys ParentKey)
        {
            // Can return null when the value is missing, or ERROR_KEY_NOT_FOUND when the subkey is
            // missing.
            return ExtractValue(SubKey, Value, ParentKey);
        }

        /// <summary>
        /// Retourne la valeur dont la clé est donnés en paramètre sous forme de String.
        /// </summary>
        /// <param name="SubKey">Clé de registre CreateSubKey</param>
        /// <returns>Valeur de la clé</returns>
        public string GetStringValue(string SubKey, string Value, PaseoKeys ParentKey)
        {
            // Convert.ToString turns null into an empty string, so a missing value reads as "". A
            // missing subkey reads as the ERROR_KEY_NOT_FOUND text.
            return Convert.ToString(ExtractValue(SubKey, Value, ParentKey));
        }

        /// <summary>
        /// Retourne la valeur dont la clé est donnés en paramètre sous forme de DateTime.
        /// </summary>
        /// <param name="SubKey">Clé de registre CreateSubKey</param>
        /// <returns>Valeur de la clé</returns>
        public DateTime GetDateValue(string SubKey, string Value, PaseoKeys ParentKey)
        {
            // Convert.ToDateTime(null) gives DateTime.MinValue. The ERROR_KEY_NOT_FOUND text
            // throws FormatException, which is not caught here.
            return Convert.ToDateTime(ExtractValue(SubKey, Value, ParentKey));
        }

        /// <summary>
        /// Retourne la valeur dont la clé est donnés en paramètre sous forme de Int32.
        /// </summary>
        /// <param name="SubKey">Clé de registre CreateSubKey</param>
        /// <returns>Valeur de la clé</returns>
        public int GetIntValue(string SubKey, string Value, PaseoKeys ParentKey)
        {
            // A missing value converts to 0. Only a FormatException, which includes a missing
            // subkey, maps to -1; an OverflowException is passed on to the caller.
            try
            {
                return Convert.ToInt32(ExtractValue(SubKey, Value, ParentKey));
            }
            catch (FormatException)
            {
                return -1;
            }
        }

        /// <summary>
        /// Retourne la valeur dont la clé est donnés en paramètre sous forme de Double.
        /// </summary>
        /// <param name="SubKey">Clé de registre CreateSubKey</param>
        /// <returns>Valeur de la clé</returns>
        public double GetDoubleValue(string SubKey, string Value, PaseoKeys ParentKey)
        {
            // A missing value converts to 0.0. The ERROR_KEY_NOT_FOUND text throws
            // FormatException.
            return Convert.ToDouble(ExtractValue(SubKey, Value, ParentKey));
        }

        /// <summary>
        /// Retourne la valeur dont la clé est donnés en paramètre.
        /// </summary>
        /// <param name="SubKey">Clé de registre CreateSubKey</param>
        /// <param name="ValueToCheck">Valeur à retourner</param>
        /// <returns>Valeur de la clé, retourne une Exception si la clé ou la valeur n'a pas été trouvée.</returns>
        private object ExtractValue(string SubKey, string ValueToCheck, PaseoKeys ParentKey)
        {
            // The initial object is always overwritten or replaced by an exception. An empty
            // SubKey opens the parent key itself, which lets the constructor read values directly
            // from Configuration.
            object ValueToReturn = new object();
            RegistryKey CurrentKey;
            switch (ParentKey)
            {
                case PaseoKeys.Root:
                    // Opened read-only and never closed by this method.
                    CurrentKey = PaseoKey.OpenSubKey(SubKey);
                    if (CurrentKey != null)
                    {
                        ValueToReturn = CurrentKey.GetValue(ValueToCheck);
                    }
                    else
                    {
                        ValueToReturn = ERROR_KEY_NOT_FOUND;
                    }
                    break;
                case PaseoKeys.Configuration:
                    CurrentKey = ConfigurationKey.OpenSubKey(SubKey);
                    if (CurrentKey != null)
                    {
                        ValueToReturn = CurrentKey.GetValue(ValueToCheck);
                    }
                    else
                    {
                        ValueToReturn = ERROR_KEY_NOT_FOUND;
                    }
                    break;
                default:
                    throw new Exception("La clé parent paseo fournie n'existe pas : " + ParentKey.ToString());
            }

            return ValueToReturn;
        }

        #endregion


        #region SetValues

        /// <summary>
        /// Ajoute une valeur dans la clé de registre Paseo
        /// </summary>
        /// <param name="SubKey">Nom de la sous clé à créer</param>
        /// <param name="ValueName">Nom de la valeur à créer</param>
        /// <param name="ValueContent">Valeur à créer</param>
        /// <returns>True si l'opération s'est bien passée</returns>
        public bool SetValue(PaseoKeys ParentKey, string SubKey, string ValueName, object ValueContent)
        {
            // The subkey is created if it is missing, so writing a value also builds the key path.
            // Both cases report true whether or not the write took place.
            RegistryKey tmpKey;
            switch (ParentKey)
            {
                case PaseoKeys.Root:
                    tmpKey = PaseoKey.CreateSubKey(SubKey);
                    if (tmpKey != null)
                    {   tmpKey.SetValue(ValueName, ValueContent); }
                    return true;
                case PaseoKeys.Configuration:
                    tmpKey = ConfigurationKey.CreateSubKey(SubKey);
                    if (tmpKey != null)
                    {   tmpKey.SetValue(ValueName, ValueContent); }
                    return true;
                default:
                    throw new Exception("La clé parent paseo fournie n'existe pas : " + ParentKey.ToString());
            }
        }

        /// <summary>
        /// Ajoute une valeur dans la clé de registre Paseo
        /// </summary>
        /// <param name="SubKey">Nom de la sous clé à créer</param>
        /// <param name="ValueName">Nom de la valeur à créer</param>
        /// <param name="ValueContent">Valeur à créer</param>
        /// <returns>True si l'opération s'est bien passée</returns>
        public bool SetHKLMValue(string SubKey, string ValueName, object ValueContent)
        {
            // SubKey is relative to HKLM itself, not to PASEO. The created key is created if
            // missing and is not closed.
            RegistryKey HKLM = Registry.LocalMachine;
            RegistryKey tmpKey = HKLM.CreateSubKey(SubKey);
            if (tmpKey != null)
            {   
                tmpKey.SetValue(ValueName, ValueContent);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Retourne la valeur se trouvant dans la sous clé et représenté par son nom.
        /// </summary>
        /// <param name="SubKey">Nom de la sous clé</param>
        /// <param name="ValueName">Nom de la valeur</param>
        /// <returns>Object représentant la valeur du registre</returns>
        public object GetHKLMValue(string SubKey, string ValueName)
        {
            object ItemValue = new object();
            RegistryKey HKLM = Registry.LocalMachine;
            // OpenSubKey returns null when the subkey is missing. The result is then null.
            using (RegistryKey RegItem = HKLM.OpenSubKey(SubKey))
            {
                ItemValue = RegItem != null ? RegItem.GetValue(ValueName) : null;
            }

            return ItemValue;
        }

        #endregion

        #region GetKeyNames

        /// <summary>
        /// Retourne la liste des noms de scénarios
        /// </summary>
        /// <returns>Tableau de chaînes de scénarios</returns>
        public string[] GetKeyNames(PaseoKeys ParentKey)
        {
            // Lists the direct children only.
            switch (ParentKey)
            {
                case PaseoKeys.Root:
                    return PaseoKey.GetSubKeyNames();
                case PaseoKeys.Configuration:
                    return ConfigurationKey.GetSubKeyNames();
                default:
                    throw new Exception("La clé parent paseo fournie n'existe pas : " + ParentKey.ToString());
            }
        }

        /// <summary>
        /// Retourne la liste des noms de scénarios
        /// </summary>
        /// <returns>Tableau de chaînes de scénarios</returns>
        public string[] GetKeyNames(PaseoKeys ParentKey, string subKey)
        {
            // Opens the key for writing even though it is only enumerated. A missing subkey yields
            // a one-element array holding "", not an empty array.
            RegistryKey cle = OpenKey(subKey, ParentKey);
            if (cle != null)
            {   return cle.GetSubKeyNames(); }
            else
            {
                string[] retour = new string[1];
                retour[0] = string.Empty;
                return retour;
            }
        }

        /// <summary>
        /// Renvoie la liste des valeurs d'une sous clé
        /// </summary>
        /// <param name="ParentKey">Type de la clé PASEO parent</param>
        /// <param name="SubKey">Nom de la sous clé</param>
        /// <returns>Tableau des noms de clés</returns>
        public string[] GetValues(PaseoKeys ParentKey, string SubKey)
        {
            // A missing subkey gives null here, whereas GetKeyNames returns a one-element array in
            // the same case.
            RegistryKey tmpKey;
            switch (ParentKey)
            {
                case PaseoKeys.Root:
                    tmpKey = PaseoKey.OpenSubKey(SubKey, false);
                    if (tmpKey != null)
                    {   return tmpKey.GetValueNames(); }
                    break;
                case PaseoKeys.Configuration:
                    tmpKey = ConfigurationKey.OpenSubKey(SubKey, false);
                    if (tmpKey != null)
                    {   return tmpKey.GetValueNames(); }
                    break;
                default:
                    throw new Exception("La clé parent paseo fournie n'existe pas : " + ParentKey.ToString());
            }
            return null;
        }

        #endregion
        

        #region DeleteKey

        /// <summary>
        /// Supprime une sous clé à partir de Paseo.
        /// </summary>
        /// <param name="SubKeyToDelete">Nom de la sous clé à supprimer</param>
        /// <param name="Recursively">Mode recursif ou Non ?</param>
        public void DeleteSubKey(PaseoKeys ParentKey, string SubKeyToDelete, bool Recursively)
        {
            // Every error, including a missing subkey, an invalid parent, or a non-recursive
            // delete of a key that has children, is only logged to the console.
            try
            {
                switch (ParentKey)
                {
                    case PaseoKeys.Root:
                        if (!Recursively) { PaseoKey.DeleteSubKey(SubKeyToDelete, true); }
                        else { PaseoKey.DeleteSubKeyTree(SubKeyToDelete); }
                        break;
                    case PaseoKeys.Configuration:
                        if (!Recursively) { ConfigurationKey.DeleteSubKey(SubKeyToDelete, true); }
                        else { ConfigurationKey.DeleteSubKeyTree(SubKeyToDelete); }
                        break;
                    default:
                        throw new Exception("La clé parent paseo fournie n'existe pas : " + ParentKey.ToString());
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(String.Format("Clé de registre manquante ({0})dans une opération de suppression.\nMessage système:{1}", SubKeyToDelete, ex.Message));
            }
        }

        /// <summary>
        /// Supprime une valeur dans la clé de registre PASEO
        /// </summary>
        /// <param name="ParentKey">Clé Paseo parent</param>
        /// <param name="SubKey">Chemin relatif de la clé où se situe la valeur</param>
        /// <param name="ValueToDelete">Valeur que l'on souhaite supprimer</param>
        public void DeleteValue(PaseoKeys ParentKey, string SubKey, string ValueToDelete)
        {
            try
            {
                // A missing subkey makes tmp null. The resulting exception is logged and the call
                // does nothing; a missing value name alone is ignored because of the false
                // argument.
                RegistryKey tmp = OpenKey(SubKey, ParentKey, true);
                tmp.DeleteValue(ValueToDelete, false);
            }
            catch (Exception ex)
            {
                Console.WriteLine(String.Format("Clé de registre manquante ({0})dans une opération de suppression de valeur ({2}).\nMessage système:{1}", SubKey, ex.Message, ValueToDelete));
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Permet de fermer l'objet
        /// </summary>
        public void Dispose()
        {
            // HKLM is the shared Registry.LocalMachine handle. Calling any method on this instance
            // after Dispose fails on the closed keys.
            HKLM.Close();
            HKSoftware.Close();
            PaseoKey.Close();
            ConfigurationKey.Close();
        }

        #endregion

        #endregion

    }
}
