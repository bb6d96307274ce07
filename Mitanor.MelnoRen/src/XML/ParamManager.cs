using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;

using Mitanor.MelnoRen;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.RegistryOps;


namespace Mitanor.MelnoRen.XML
{
	/// <summary>
	/// Classe de chargement des paramètres globaux du processus métier.
	/// </summary>
	public class ParamManager
	{
		#region Constants
		//***REQUETES XML***
		private const string PARAMETERS_BY_GROUP = "PaseoCommonParams/Group[@id='{0}']/Parameter";
		/// <summary>
		/// Matches groups by the type attribute text, which GetGroupsByType fills with the
		/// GroupType member name. Case must match exactly.
		/// </summary>
		private const string GROUP_BY_TYPE = "PaseoCommonParams/Group[@type='{0}']";
		/// <summary>
		/// Group ids are inserted into the XPath unescaped, so an id containing an apostrophe makes
		/// the query invalid.
		/// </summary>
		private const string GROUP_BY_ID = "PaseoCommonParams/Group[@id='{0}']";
		private const string SELECTED_ROOT = "PaseoCommonParams/SelectedServices";
		private const string SELECTED_SERVICES = "PaseoCommonParams/SelectedServices/Service";
		//***FIN REQUETES***
		//***ATTRIBUTS XML***
		private const string TYPE_SERVICE = "Service";
		private const string TYPE_APPLICATION = "Application";
		private const string ATTR_ID = "id";
		private const string ATTR_RES_KEY = "resourceKey";
		private const string ATTR_KEY = "key";
		private const string ATTR_VALUE = "value";
		private const string ATTR_TYPE = "type";
		private const string ATTR_LABEL = "label";
		private const string ATTR_TEXT_LENGTH = "textlength";
		private const string ATTR_MIN = "min";
		private const string ATTR_MAX = "max";
		private const string ATTR_NAME = "name";
		private const string ATTR_DISPLAY = "display";
		private const string STRING = "string";
		private const string NUMBER = "number";
		//***FIN ATTRIBUTS***
		#endregion

		#region Attributes
		private XmlDocument document;
		/// <summary>
		/// True only after a successful Load. Save and Refresh do nothing while it is false.
		/// </summary>
		private bool documentIsReady;
		private EventLog parametersLog;
		/// <summary>
		/// Stays empty unless the constructor's load succeeded, so a manager whose file failed to
		/// load never writes to disk.
		/// </summary>
		private string savePath;
		#endregion

		#region Properties
		public bool DocumentIsReady
		{
			get { return documentIsReady; }
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Loads the parameter file whose path comes from RegistryManager.
		/// </summary>
		public ParamManager() : this(RegistryManager.GetParameterFilePath()){}

		public ParamManager(string paramFilePath)
		{
			// instanciation des attributs
			document = new XmlDocument();
			// Every query is refused until LoadParameterFile succeeds.
			documentIsReady = false;
			savePath = string.Empty;
			// EventLog de l'Application, un seul exemplaire dans l'application
			parametersLog = EventLogToolBox.InitializeLog("PaseoExecutionEngine", TYPE_APPLICATION);
			// chargement du fichier XML SPECIFIE
			// ce fichier XML est partagé...donc on ne peut pas toucher sauvegarder ici...!
			LoadParameterFile(paramFilePath);
			// si le chargement a réussi alors on initialise le chemin de sauvegarde du fichier
			// CECI INTERDIT L'UTILISATION DE LA CLASSE POUR LE CHARGEMENT DE FICHIERS XML
			// AUTRES !
			if (documentIsReady)
				savePath = paramFilePath;
		}

		#endregion

		#region Public methods
		/// <summary>
		/// <para>Charge réellement le fichier spécifié dans le constructeur</para>
		/// <para>Il est possible de spécifier tout autre fichier pour valider sa structure</para>
		/// <note>Ne sauvegarde pas ce fichier chargé</note>
		/// </summary>
		/// <param name="docFileToLoad"></param>
		public void LoadParameterFile(string docFileToLoad) 
		{
			// Only the parameter file replaces the shared content; other files are loaded apart.
			// Any file can be loaded here to check its structure, but savePath is not changed.
			try 
			{
				// chargement du document
				XmlDocument loaded = new XmlDocument();
				loaded.Load(docFileToLoad);
				if (savePath == string.Empty || docFileToLoad == savePath)
					document = loaded;
				documentIsReady = true;
			}
			catch (XmlException e) 
			{
				// An unreadable or malformed file is logged and the document is marked not ready,
				// so GetParameters then throws.
				EventLogToolBox.WriteToLog (parametersLog, EventLogEntryType.Error,
					String.Format("Le fichier XML de paramètrage global ({0}) n'est pas valide ou absent. Message système: {1}", docFileToLoad, e.Message));
				documentIsReady = false;
			} 
			catch (Exception ex) 
			{
				// Other failures, such as a bad path or denied access, are logged too, but
				// documentIsReady keeps its previous value.
				EventLogToolBox.WriteToLog (parametersLog, EventLogEntryType.Error,
					String.Format("Exception dans ParamLoader.Load({0}). Message système: {1}", docFileToLoad, ex.Message));
			}
		}

		/// <summary>
		/// Méthode de récupération des paramètres du fichier XML de paramètrage global depuis le noeud XML
		/// spécifié en paramètre de constructeur (mais pas sauvegardé).
		/// Toute exception remontée à l'exécution
		/// </summary>
		/// <returns>une hashtable des tous les paramètres par groupe</returns>
		public Hashtable GetParameters(params string[] groupsID)
		{
			// Callers get an XmlException rather than an empty table when the file never loaded.
			if (!this.DocumentIsReady)
				throw new XmlException("Tentative d'appel de paramètres avant initialisation du fichier de paramètrage global.");

			// déclaration et initialisation de la hashtable de retour
			Hashtable paramHashtable = new Hashtable();

			// pour chaque ID de Groupe
			for (int i=0; i < groupsID.Length; i++)
			{
				// construction du XmlGroup résultant
				XmlGroup group = new XmlGroup();

				// Ids with no matching group are skipped, so the result can hold fewer entries
				// than groupsID. Passing the same id twice makes Hashtable.Add throw.
				XmlNode xmlnGroup = document.SelectSingleNode(String.Format(GROUP_BY_ID, groupsID[i]));
				if (xmlnGroup != null) 
				{
					// The id, resourceKey and type attributes are required. If one is missing,
					// reading Value throws NullReferenceException.
					group.ID = xmlnGroup.Attributes[ATTR_ID].Value;
					group.ResourceKey = xmlnGroup.Attributes[ATTR_RES_KEY].Value;
					// Enum.Parse is case-sensitive, so the type text must spell a GroupType member
					// exactly.
					group.Type = (GroupType)Enum.Parse(typeof(GroupType), xmlnGroup.Attributes[ATTR_TYPE].Value);

					// peuplement de la collection de paramètres par requête XPath
					XmlNodeList listParam = document.SelectNodes(String.Format(PARAMETERS_BY_GROUP, groupsID[i]));
					if (listParam != null) 
					{
						foreach (XmlNode nodeParam in listParam) 
						{
							// pour chaque paramètre du groupe
							XmlParameter p = new XmlParameter();
							// Attribute names are lower-cased before matching, so "TextLength" and
							// "textlength" are both read. Unknown attributes are ignored.
							foreach (XmlAttribute a in nodeParam.Attributes) 
							{
								// on décode tous les attributs des paramètres
								// cette affectation dépend de la structure XML
								switch (a.Name.ToLower()) 
								{
									case ATTR_KEY:
										// An empty key is rejected, because parameters are stored
										// and updated by key.
										if (a.Value != string.Empty)
											p.Key = a.Value;
										else
											throw new XmlException("Le nom de l'attribut (key=...) dans le fichier XML de paramètrage est vide, c'est interdit.\nACTION: vérifier les tags XML key=\"\".");
										break;
									case ATTR_VALUE:
										// Unlike the other attributes, an empty value aborts the
										// whole load.
										if (a.Value != string.Empty)
											p.Value = a.Value;
										else
											throw new XmlException("Le nom de l'attribut (value=...) dans le fichier XML de paramètrage ne doit pas être vide.\nACTION: vérifier les tags XML.");
										break;
									// Optional attribute; when it is empty the property keeps its
									// default.
									case ATTR_LABEL : 
										if (a.Value != string.Empty)
											p.Label = a.Value;
										break;
									// Convert.ToInt32 throws FormatException on non-numeric text,
									// and that exception is not caught here.
									case ATTR_TEXT_LENGTH:
										if (a.Value != string.Empty)
											p.TextLength = Convert.ToInt32(a.Value);
										break;
									case ATTR_MAX:
										if (a.Value != string.Empty)
											p.Max = Convert.ToInt32(a.Value);
										break;
									case ATTR_MIN:
										if (a.Value != string.Empty)
											p.Min = Convert.ToInt32(a.Value);
										break;
									case ATTR_TYPE:
										// Case-sensitive parse, for example "string" versus
										// "String"; a mismatch throws ArgumentException.
										if (a.Value != string.Empty)
											p.Type = (ParameterType)Enum.Parse(typeof(ParameterType), a.Value);
										break;
								}
							}
							// une fois les paramètres chargés on les ajoute
							group.AddParameter(p);
						}
					}
					// on met a jour la hashtable de retour
					paramHashtable.Add(group.ID, group);
				}
			}
			// Keyed by group id, with one XmlGroup per group found.
			return paramHashtable;
		}

		/// <summary>
		/// Récupère la liste des services sélectionnés précédemment (configuration)
		/// </summary>
		/// <returns></returns>
		public SortedList GetSelectedServices() 
		{
			// Sorted by service name. A duplicate name in the file makes Add throw
			// ArgumentException.
			SortedList list = new SortedList();
			XmlNodeList xmlnList;

			xmlnList = document.SelectNodes(SELECTED_SERVICES);
			foreach (XmlNode xmln in xmlnList) 
			{
				// Both the name and the display attributes must be present on every Service node.
				list.Add(xmln.Attributes[ATTR_NAME].Value, xmln.Attributes[ATTR_DISPLAY].Value);
			}
			return list;
		}

		/// <summary>
		/// Ajoute les services sélectionnés depuis la page des services
		/// </summary>
		/// <param name="list"></param>
		public void SetSelectedServices(SortedList list) 
		{
			// selectionne le noeud root des services sélectionnés
			XmlNode serviceRoot = document.SelectSingleNode(SELECTED_ROOT);
			// supprime tous les enfants du noeud root
			serviceRoot.RemoveAll();
			// parcours de la liste, et création des noeuds “services”
			foreach(string name in list.Keys) 
			{
				// The changes stay in memory only until SaveDocument or Update writes the file.
				XmlNode serviceNode = document.CreateElement(TYPE_SERVICE);
				XmlAttribute attr1 = document.CreateAttribute(ATTR_NAME);
				attr1.Value = name;
				XmlAttribute attr2 = document.CreateAttribute(ATTR_DISPLAY);
				attr2.Value = list[name].ToString();
				// ajout des attributs
				serviceNode.Attributes.Append(attr1);
				serviceNode.Attributes.Append(attr2);
				// insertion du nouvel enfant dans le document
				serviceRoot.AppendChild(serviceNode);
			}
		}

		/// <summary>
		/// Méthode de récupération d'un groupe et de ses paramètres depuis le noeud XML
		/// spécifié en paramètre de constructeur.
		/// </summary>
		/// <returns></returns>
		public XmlGroup GetGroupByID(string groupID) 
		{
			// déclaration et initialisation de la hashtable de retour
			Hashtable paramHashtable = GetParameters(groupID);
			// récupération du groupe par l'ID unique
			XmlGroup group = (XmlGroup)paramHashtable[groupID];
			// Null when the id matches no group.
			return group;
		}

		/// <summary>
		/// Récupère une collection de groupes pour le type de groupe spécifié
		/// </summary>
		/// <param name="groupType">type des groupes à récupérer</param>
		/// <returns>collection de groupes sous la forme d'une hashtable</returns>
		public Hashtable GetGroupsByType(GroupType groupType) 
		{
			Hashtable htbResult = new Hashtable();
			// Groups are found by their type attribute, then each one is reloaded through
			// GetParameters by id.
			XmlNodeList groups = document.SelectNodes(String.Format(GROUP_BY_TYPE, groupType.ToString()));
			if (groups != null) 
			{
				// parcours de tous les groupes
				foreach (XmlNode group in groups) 
				{
					// décryptage des paramètres de ce groupe
					Hashtable paramHashtable = GetParameters(group.Attributes[ATTR_ID].Value);
					XmlGroup xmlg = (XmlGroup)paramHashtable[group.Attributes[ATTR_ID].Value];
					// Null only if GetParameters skipped the group, for example when its id
					// attribute differs from the one queried.
					if (xmlg != null)
						htbResult.Add(xmlg.ID, xmlg);
				}
			}
			return htbResult;
		}

		/// <summary>
		/// Fonction de mise à jour des paramètres.
		/// Cette mise à jour met à jour le fichier XML de paramètrage et le sauvegarde
		/// immédiatement.
		/// </summary>
		/// <param name="groups">groupe de paramètres à mettre à jour</param>
		public void Update(params XmlGroup[] groups) 
		{
			// Only the value attribute of parameters already in the file is rewritten. Keys absent
			// from the file are not added.
			for (int i=0; i < groups.Length; i++) 
			{
				XmlNodeList xmlnList = document.SelectNodes(String.Format(PARAMETERS_BY_GROUP, groups[i].ID));
				if (xmlnList != null) 
				{
					foreach (XmlNode xmln in xmlnList) 
					{
						XmlAttribute attKey = xmln.Attributes[ATTR_KEY];
						// The parameter is looked up in the group's collection by the key
						// attribute from the file. Each Parameter node needs a key attribute.
						XmlParameter p = (XmlParameter)groups[i].Parameters[attKey.Value];
						if (p != null) 
						{
							XmlAttribute attValue = xmln.Attributes[ATTR_VALUE];
							// Each matched Parameter node must already have a value attribute.
							attValue.Value = p.Value;
						}
					}
				}
			}
			// sauvegarde du fichier XML ssi les paramètres ont été chargés
			// dans le doc
			if (documentIsReady && savePath != string.Empty)
				document.Save(savePath);
		}

		/// <summary>
		/// Writes back to the path loaded by the constructor.
		/// </summary>
		public void SaveDocument()
		{
			SaveDocument(savePath);
		}
		
		/// <summary>
		/// Allows saving a copy elsewhere, but only when the constructor's load succeeded.
		/// </summary>
		public void SaveDocument(string path)
		{
			// Errors are shown to the user in a message box instead of being thrown, unlike the
			// save done in Update.
			try
			{
				if (documentIsReady && savePath != string.Empty)
					document.Save(path);
			}
			catch (Exception exc) 
			{
				MessageBox.Show(exc.Message,"ParamManager",MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Discards unsaved in-memory changes by reloading the saved file.
		/// </summary>
		public void RefreshDocument()
		{
			if (documentIsReady)
				LoadParameterFile(savePath);
		}
		#endregion
	}
}
