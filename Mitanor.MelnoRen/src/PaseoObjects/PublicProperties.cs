using System;
namespace Mitanor.MelnoRen.PaseoObjects
{
  /// <summary>
  /// All available properties in Sysarel Studio
  /// </summary>
  public static class PublicProperties
  {
    public const string PARAM_STATUS = "Status";            // Status de l'item
    public const string PARAM_EDITED = "Edited";            // Indique si l'item a été vérifié
    public const string PARAM_EXECUTED = "Executed";        // Indique si l'item a été exécuté
    public const string PARAM_EXECUTION_CONDITION = "ExecutionCondition"; // Conditions d'exécution
    public const string PARAM_EXE_START = "ExecutionStartDate"; // Date début exécution
    public const string PARAM_EXE_END = "ExecutionEndDate"; // Date fin exécution
    public const string PARAM_EXE_DURATION = "ExecutionDuration";   // Durée de l'exécution

    public const string PARAM_ERR_CODE = "ReturnCode";          // Code erreur retourné
    public const string PARAM_ERR_MSG = "ReturnMessage";      // Message d'erreur récupéré
    public const string PARAM_HASRESULT = "HasResult";    // Indique si l'item peut retourner un status particulier (de type erreur)

    public const string PARAM_INDEX = "Index";                // Index de position de l'élément dans RangeItem
    public const string PARAM_ITERATION = "Iteration";        // Nombre d'itération effectuée par la boucle
    public const string PARAM_TIMEOUT = "HasTimedOut";            // Indique si l'item a dépassé son délai

    public const string PARAM_RULES_TABLE_ID = "RulesTableId";    // Guid du composant de stockage des règle
    public const string PARAM_RULES_MAX_ITEMS_TO_PROCESS = "RulesMaxItemsToProcess";    // Nombre maximum d'item à traiter par règle
    public const string PARAM_RULES_MAX_SIZE_TO_PROCESS = "RulesMaxSizeToProcess";    // Taille maximum d'un item à traiter par règle (longueure en octet)

    public const string PARAM_MAPPING_TABLE_ID = "MappingTableId"; // Guid du composant de stockage de mapping
    public const string PARAM_MAPPING_ACTIVATED = "MappingActivated"; // Indique si le mapping doit être utilisé

    public const string PARAM_COMPUTING_TABLE_ID = "ComputingTableId";    // Guid du composant de stockage calcul

    public const string PARAM_SEVENZIP_INCLUDE_FILES_TABLE_ID = "SevenZipIncludeFilesTableId"; // Guid du composant de stockage des masques de fichier d'inclusion dans la compression
    public const string PARAM_SEVENZIP_EXCLUDE_FILES_TABLE_ID = "SevenZipExcludeFilesTableId"; // Guid du composant de stockage des masques de fichier d'exclusion de la compression

    public const string PARAM_SEVENZIP_SOURCE_DIRECTORY = "SevenZipSourceDirectory"; // Répertoire source de la compression
    public const string PARAM_SEVENZIP_FILE_MASK = "SevenZipFileMask"; // Masque de fichier de la compression
    public const string PARAM_SEVENZIP_OPTION_RECURSE = "SevenZipOptionRecurse"; // Option de compression récursive

    public const string PARAM_INPUTS_ACTIVATED = "InputActivated";    // Indique si une condition doit pas faire l'objet d'une proposition de saisie
    public const string PARAM_INPUTS_INDEX = "InputIndex";         // Index de la proposition de saisie
    public const string PARAM_INPUTS_RANGE_INDEX = "InputRangeIndex";     // Liste des index de la proposition de saisie
    public const string PARAM_INPUTS_CONDITION_ACTIVATED = "InputConditionActivated";  // Indique si une condition doit faire l'objet d'une proposition de saisie
    public const string PARAM_INPUTS_CONDITION = "InputCondition";     // Condition à soumettre à saisie

    //Passage du nom de la table de sortie
    public const string PARAM_OUTPUT_TABLE_ID = "OutputTableId";     // ID de la table de sortie
    public const string PARAM_OUTPUT_MAPPED_TABLE_ID = "OutputMappedTableId";     // ID de la table de sortie mappée
    public const string PARAM_OUTPUT_ACTIVATED = "OutputActivated";     // Indique si la sortie est activée

    public const string PARAM_SMTP_ATTACHMENT_FILE_TABLE = "SmtpAttachmentFileTable";     // Table comportant les fichiers de type stocké séparéments (BINARY FILE)
    public const string PARAM_SMTP_ATTACHMENT_FILE_TABLE_ID = "SmtpAttachmentFileTableId";     // ID Table comportant les fichiers de type stocké séparéments (BINARY FILE)

    public const string PARAM_STORED_PROCEDURE_PARAMETERS_TABLE_ID = "StoredProcedureParametersTableId"; // Paramètres d'appel d'une procédure stockée

    public const string PARAM_HTTP_REQUEST_PARAMETERS_TABLE_ID = "HttpRequestParametersTableId"; // Paramètres de requêtage d'une url par méthode HTTP

    public const string PARAM_FOLDER_SELECTION_TABLE_ID = "FolderSelectionTableId"; // Table de sélection des folders

    public const string PARAM_MACHINE_NAME = "MachineName";     // Paramètre d'acces distant à une machine (smtp, etc.)

    public const string PARAM_LOGIN = "Login";         // Paramètre d'acces d'accès à une base de données distante
    public const string PARAM_PASSWORD = "Password";     // Paramètre de mot de passe d'accès à une base de données

    public const string PARAM_LOCAL = "Local";         // Paramètre pour indiquer si la base de données est locale ou non
    public const string PARAM_NUMBER_OF_RESULTS = "NumberOfResults";     // Paramètre pour préciser le nombre de resultats de la requête que l'on veut récupérer

    public const string PARAM_VERSION = "Version"; // Version de SysarelStudio en fonction de la configuration de la connexion

    /// <summary>
    /// Public exposure of Create property for customProperty dynamic attributes
    /// </summary>
    /// <param name="properties">properties collection associated with the current object</param>
    /// <param name="key">Name of parameter to create</param>
    /// <param name="value">Value of parameter</param>
    /// <param name="type">Type of parameter</param>
    /// <param name="isPublic">Hide or View parameter in Designer view</param>
    public static void CreateProperty(PropertyCollection properties, string key, string value, PaseoCustomType type, bool isPublic)
    {
      // Existing properties are never overwritten; calling a Create method twice keeps the first
      // value, type and visibility.
      if (!properties.ContainsKey(key))
      {
        Property p = new Property(key, value, type, isPublic);
        properties.Add(p);
      }
    }

    /// <summary>
    /// Create mandatory HasResult property
    /// </summary>
    /// <param name="properties"></param>
    public static void CreateHasResultProperty(PropertyCollection properties)
    {
      // Boolean values are stored as lowercase text, so "false" rather than "False".
      CreateProperty(properties, PublicProperties.PARAM_HASRESULT, Boolean.FalseString.ToLower(), PaseoCustomType.Boolean, true);
    }

    /// <summary>
    /// Create mandatory Edited property
    /// </summary>
    /// <param name="properties"></param>
    public static void CreateEditedProperty(PropertyCollection properties)
    {
      // Created hidden from the designer view.
      CreateProperty(properties, PublicProperties.PARAM_EDITED, Boolean.FalseString.ToLower(), PaseoCustomType.Boolean, false);
    }

    /// <summary>
    /// Create mandatory Executed property
    /// </summary>
    /// <param name="properties"></param>
    public static void CreateExecutedProperty(PropertyCollection properties)
    {
      CreateProperty(properties, PublicProperties.PARAM_EXECUTED, Boolean.FalseString.ToLower(), PaseoCustomType.Boolean, false);
    }

    /// <summary>
    /// Create mandatory ExecutionCondition property
    /// </summary>
    /// <param name="properties"></param>
    public static void CreateExecutionConditionProperty(PropertyCollection properties)
    {
      // Empty text means no condition has been entered yet.
      CreateProperty(properties, PublicProperties.PARAM_EXECUTION_CONDITION, string.Empty, PaseoCustomType.Text, false);
    }

    /// <summary>
    /// Create mandatory Execution date properties
    /// </summary>
    /// <param name="properties">Properties collection</param>
    public static void CreateExecutionDateProperties(PropertyCollection properties)
    {
      // Both dates start empty and are public; a later Update call fills them.
      CreateProperty(properties, PublicProperties.PARAM_EXE_START, string.Empty, PaseoCustomType.Date, true);
      CreateProperty(properties, PublicProperties.PARAM_EXE_END, string.Empty, PaseoCustomType.Date, true);
    }

    /// <summary>
    /// Create Iteration properties
    /// </summary>
    /// <param name="properties">Properties collection</param>
    public static void CreateIterationProperty(PropertyCollection properties)
    {
      // Numeric values are stored as strings; the loop counter starts at "0".
      CreateProperty(properties, PublicProperties.PARAM_ITERATION, "0", PaseoCustomType.Numeric, true);
    }

    /// <summary>
    /// Create ReturnCode and ReturnMessage properties
    /// </summary>
    /// <param name="properties">Properties collection</param>
    public static void CreateReturnProperties(PropertyCollection properties)
    {
      // Return code starts at "0" with an empty message.
      CreateProperty(properties, PublicProperties.PARAM_ERR_CODE, "0", PaseoCustomType.Numeric, true);
      CreateProperty(properties, PublicProperties.PARAM_ERR_MSG, string.Empty, PaseoCustomType.Text, true);
    }

    /// <summary>
    /// Create mandatory Status property
    /// </summary>
    /// <param name="properties"></param>
    public static void CreateStatusProperty(PropertyCollection properties)
    {
      // Stored as the enum name text, matching what Synchronize writes.
      CreateProperty(properties, PublicProperties.PARAM_STATUS, PaseoStatus.Standby.ToString(), PaseoCustomType.Status, true);
    }

    /// <summary>
    /// Create mandatory TimedOut property
    /// </summary>
    /// <param name="properties"></param>
    public static void CreateTimedOutProperty(PropertyCollection properties)
    {
      CreateProperty(properties, PublicProperties.PARAM_TIMEOUT, Boolean.FalseString.ToLower(), PaseoCustomType.Boolean, true);
    }

    /// <summary>
    /// Create all mandatory properties for ScenarioItem
    /// </summary>
    /// <param name="properties"></param>
    public static void CreateTreatmentProperties(PropertyCollection properties)
    {
      // Creation des propriétés communes des ScenarioItem
      CreateStatusProperty(properties);
      // Unlike loops, scenario items also carry Edited, Executed, ExecutionCondition and
      // HasTimedOut.
      CreateEditedProperty(properties);
      CreateExecutedProperty(properties);
      CreateExecutionConditionProperty(properties);
      CreateExecutionDateProperties(properties);
      CreateTimedOutProperty(properties);
    }

    /// <summary>
    /// Create all mandatory properties for Loop
    /// </summary>
    /// <param name="properties"></param>
    public static void CreateLoopProperties(PropertyCollection properties)
    {
      // Loops get only Status, the two execution dates and Iteration.
      CreateStatusProperty(properties);
      CreateExecutionDateProperties(properties);
      CreateIterationProperty(properties);
    }

    /// <summary>
    /// Create all mandatory properties for Snapshot
    /// </summary>
    /// <param name="properties"></param>
    public static void CreateSnapshotProperties(PropertyCollection properties)
    {
      // A snapshot has every treatment property plus ReturnCode and ReturnMessage.
      CreateTreatmentProperties(properties);
      CreateReturnProperties(properties);
    }

    /// <summary>
    /// Supprime une propriété d'une collection
    /// </summary>
    /// <param name="properties">Collection de propriétés</param>
    /// <param name="propertyName">Nom de la propriété à supprimer</param>
    public static void RemoveProperty(PropertyCollection properties, string propertyName)
    {
      Property toBeRemoved = null;

      foreach (Property property in properties)
      {
        // Names are compared exactly, case included; only the first match is removed.
        if (property.Name.Equals(propertyName))
        {
          toBeRemoved = property;
          break;
        }
      }

      if (toBeRemoved != null)
      {
        properties.Remove(toBeRemoved);
      }
    }

    /// <summary>
    /// Reset ReturnCode and ReturnMessage properties
    /// </summary>
    /// <param name="properties">Properties collection</param>
    public static void UpdateReturnProperties(PropertyCollection properties)
    {
      // Unlike CreateReturnProperties, this overwrites existing values back to "0" and empty.
      UpdateProperty(properties, PARAM_ERR_CODE, "0", PaseoCustomType.Numeric, true);
      UpdateProperty(properties, PARAM_ERR_MSG, string.Empty, PaseoCustomType.Text, true);
    }

    /// <summary>
    /// Met à jour une propriété d'une collection
    /// </summary>
    /// <param name="properties">Collection de propriété</param>
    /// <param name="propertyName">Nom de la propriété à mettre à jour</param>
    /// <param name="propertyValue">Valeur de la propriété à mettre à jour</param>
    public static void UpdateProperty(PropertyCollection properties, string propertyName, string propertyValue, PaseoCustomType type, bool isPublic)
    {
      // If the property exists, value, type and visibility are all replaced; otherwise it is
      // added.
      if (properties.ContainsKey(propertyName))
      {
        Property p = properties[propertyName];
        p.Value = propertyValue;
        p.Type = type;
        p.IsPublic = isPublic;
        return;
      }
      Property np = new Property(propertyName, propertyValue, type, isPublic);
      properties.Add(np);
    }

    /// <summary>
    /// Met à jour uniquement la valeur d'une propriété d'une collection
    /// </summary>
    /// <param name="properties">Collection de propriété</param>
    /// <param name="propertyName">Nom de la propriété à mettre à jour</param>
    /// <param name="propertyValue">Valeur de la propriété à mettre à jour</param>
    public static void UpdatePropertyValue(PropertyCollection properties, string propertyName, string propertyValue)
    {
      // Does nothing when the property is absent; type and visibility stay as they were.
      if (properties.ContainsKey(propertyName))
      {
        Property p = properties[propertyName];
        p.Value = propertyValue;
        return;
      }
    }
  }
}
