/*
 * Finds component wrapper DLLs in the "components" folder under the Paseo home directory, loads
 * them by reflection and keeps one PaseoComponentFactory per accepted component ID. The
 * constructor fixes the mode, Design or Runtime, which selects both the file mask and the
 * interface a class must implement. Load must run before any lookup, since the factory table
 * starts empty. Load calls GenerateFactory for each file, registers every factory with a non-empty
 * ID and raises OnDllLoaded. GetInstance, ContainsInstance and ReleaseInstance route by component
 * ID to the matching factory, which caches instances per scenario and treatment.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.IO;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.Exceptions;
using Mitanor.MelnoRen.Events;
using Mitanor.MelnoRen.Ressources;
using Mitanor.MelnoRen.Catalog;
using Mitanor.MelnoRen.RegistryOps;

namespace Mitanor.MelnoRen.PaseoComponents
{
	public class AssemblyManager : ICloneable
	{
		public const string RUNTIME_MASK = @"Mitanor.Wrappers.Runtime.*.dll";
		public const string DESIGN_MASK = @"Mitanor.Wrappers.Design.*.dll";

		public delegate void DllLoaded(object sender, DllLoadedEventArgs e);
		public event DllLoaded OnDllLoaded;

		/// <summary>
		/// Keyed by component Guid, with PaseoComponentFactory values; only IDs found in the
		/// catalog are ever added, which IsWrapperAvailable relies on when it indexes catalogs.
		/// </summary>
		Hashtable factories;
		ArrayList loadErrors;
		CatalogManager catalogs;
		/// <summary>
		/// Total counts matching files, loaded counts registered factories and excluded counts
		/// rejected classes, so the three need not add up; none is reset between Load calls.
		/// </summary>
		int totalComponents;
		int loadedComponents;
		int excludedComponents;

		string assembliesDirectory;
		string mask;
		
		PaseoAssemblyType assemblyType;

		/// <summary>
		/// Installed edition read from the registry once; GenerateFactory excludes catalog entries
		/// whose edition ranks above it.
		/// </summary>
		PaseoEditions runtimeEdition;
		PaseoSubEditions runtimeSubEdition;
		LogManager logManager;

		public Hashtable Factories
		{
			get { return factories; }
		}
		public ArrayList Errors
		{
			get { return loadErrors; }
		}
		public CatalogManager CatalogManager
		{
			get { return catalogs; }
		}

		public int LoadedComponents
		{
			get { return loadedComponents; }
			set { loadedComponents = value; }
		}

		public int ExcludedComponents
		{
			get { return excludedComponents; }
			set { excludedComponents = value; }
		}

		public int TotalComponents
		{
			get { return totalComponents; }
			set { totalComponents = value; }
		}

		public string AssembliesDirectory
		{
			get { return assembliesDirectory; }
			set { assembliesDirectory = value; }
		}

		public AssemblyManager(PaseoAssemblyType type)
		{
			logManager = LogManager.GetInstance();
			factories = new Hashtable();
			loadErrors = new ArrayList();
			catalogs = new CatalogManager();
			
			RegistryManager reg = new RegistryManager();
			runtimeEdition = reg.ProductEdition;
			runtimeSubEdition = reg.ProductSubEdition;

			string paseoConfigRoot = RegistryManager.GetPaseoHome();

			string modulesDirName = Path.Combine(paseoConfigRoot, "components");
			// CreateDirectory does nothing when the folder exists, and on first run Load then
			// finds an empty folder.
			Directory.CreateDirectory(modulesDirName);

			assembliesDirectory = modulesDirName;

			assemblyType = type;
			
			// Only Design and Runtime set a mask; any other value leaves mask null.
			switch(assemblyType)
			{
				case PaseoAssemblyType.Design:
					mask = DESIGN_MASK;
					break;
				case PaseoAssemblyType.Runtime:
					mask = RUNTIME_MASK;
					break;
			}
		}

		/// <summary>
		/// Vérifie qu'une instance d'un composant existe dans le chargeur d'assemblies
		/// </summary>
		/// <param name="scenarioID">GUID du scénario</param>
		/// <param name="componentID">Identifiant du composant</param>
		/// <param name="treatmentID">GUID du traitement</param>
		/// <returns>True si l'instance existe, false sinon</returns>
		public bool ContainsInstance(Guid scenarioID, Guid componentID, Guid treatmentID)
		{
			// The Hashtable indexer yields null for an unknown ID, so unregistered components
			// report false.
			PaseoComponentFactory factory = (PaseoComponentFactory)factories[componentID];

			if(factory != null)
				return factory.ContainsInstance(scenarioID, treatmentID);
			else
				return false;
		}

		/// <summary>
		/// Retourne une instance d'un composant grâce à son identifiant
		/// </summary>
		/// <param name="componentID">Identifiant du composant</param>
		/// <returns>L'instance du composant</returns>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public object GetInstance(Guid componentID)
		{
			// Empty scenario and treatment IDs make the factory build a new, uncached instance on
			// every call.
			return GetInstance(Guid.Empty, componentID, Guid.Empty);
		}

		/// <summary>
		/// Récupère une instance depuis le GUID associé + le scénario + le traitement qui le desserve (pour la création de DLL)
		/// </summary>
		/// <param name="context">Contexte contenant le GUID associé, le scénario et le traitement</param>
		/// <returns>Instance du GUID associé</returns>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public object GetInstance(FactoryContext context)
		{
			return GetInstance(context.JobID, context.ComponentID, context.TreatmentID);
		}

		/// <summary>
		/// Retourne une instance d'un composant grâce à son identifiant
		/// </summary>
		/// <param name="scenarioID">GUID du scénario</param>
		/// <param name="componentID">Identifiant du composant</param>
		/// <param name="treatmentID">GUID du traitement</param>
		/// <returns>L'instance du composant</returns>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public object GetInstance(Guid scenarioID, Guid componentID, Guid treatmentID)
		{
			PaseoComponentFactory factory = (PaseoComponentFactory)factories[componentID];

			if(factory != null)
			{
				switch(assemblyType)
				{
					case PaseoAssemblyType.Design:
						// The cast requires the mode's interface; a null from an abstract type
						// passes the cast and is returned as null.
						IDesignComponent designInstance =  (IDesignComponent)factory.GetInstance(scenarioID, treatmentID);						
						return designInstance;

					case PaseoAssemblyType.Runtime:
						IRuntimeComponent runtimeInstance = (IRuntimeComponent)factory.GetInstance(scenarioID, treatmentID);				
						return runtimeInstance;
				}
			}
			// Reached for unknown component IDs and for any mode other than Design or Runtime.
			return null;
		}

		/// <summary>
		/// One factory serves a whole DLL: each class implementing the mode's interface overwrites
		/// ComponentID and ComponentType, so with several matching classes the last in GetTypes
		/// order wins, and if none matches the ID stays Guid.Empty.
		/// </summary>
		private PaseoComponentFactory GenerateFactory(string dllFilePath)
		{
			PaseoComponentFactory factory = new PaseoComponentFactory();
			// Exceptions from LoadFrom or GetTypes propagate to Load, which logs them and skips
			// the file.
			factory.LoadedAssembly = Assembly.LoadFrom(dllFilePath);
			System.Type[] types = factory.LoadedAssembly.GetTypes();

			System.Type foundType = null;

			foreach(System.Type type in types)
			{
				foundType = null;

				if(type.IsClass)
				{
					switch(assemblyType)
					{
						case PaseoAssemblyType.Design:
							// GetInterface matches the full name ignoring case and returns null
							// when the class does not implement it.
							foundType = type.GetInterface(typeof(IDesignComponent).FullName, true);
							break;

						case PaseoAssemblyType.Runtime:
							foundType = type.GetInterface(typeof(IRuntimeComponent).FullName, true);
							break;

						// Reached for each class when the mode is neither Design nor Runtime, so
						// every class in the DLL counts as excluded.
						default:
							string errMsg = string.Format(@"Component {0} has been excluded because it doesn't match Paseo Interface {1}.", type.Name, (assemblyType).ToString());
							logManager.WriteLine(errMsg, System.Diagnostics.EventLogEntryType.Warning, LogMedia.Console);
							excludedComponents++;
							break;
					}

					if(foundType != null)
					{
						FieldInfo idFieldInfo = type.GetField("WRAPPER_ID");

						if(idFieldInfo != null)
						{
							// GetValue(null) requires a static WRAPPER_ID whose text parses as a
							// Guid; otherwise the exception reaches Load's catch.
							Guid id = new Guid(idFieldInfo.GetValue(null).ToString());
							if(catalogs.Catalog.ContainsKey(id))
							{
								CatalogEntry entry = catalogs[id];
								// Editions compare in enum order: the component is kept only if
								// its catalog edition ranks at or below the installed one; an
								// entry ranking above it leaves an empty ID that Load will not
								// register.
								if(entry.Edition <= runtimeEdition)
								{
									factory.ComponentID = id;
								}
								else  // composant exclu pour cette édition
								{
									factory.ComponentID = Guid.Empty;
									string errMsg = string.Format(@"Component '{0}' excluded because of PASEO EDITION purpose", type.Name);
									logManager.WriteLine(errMsg, System.Diagnostics.EventLogEntryType.Warning, LogMedia.Console);
									excludedComponents++;
								}
							}
							else // composant non identifié
							{
								factory.ComponentID = Guid.Empty;
								string errMsg = string.Format(@"Component '{0}' cannot be itentified inside CatalogManager collection, excluded", type.Name, Guid.Empty.ToString());
								logManager.WriteLine(errMsg, System.Diagnostics.EventLogEntryType.Warning, LogMedia.Console);
								excludedComponents++;
							}
						}
						else
						{
							factory.ComponentID = Guid.Empty;
							string errMsg = string.Format(@"Component '{0}' doesn't contains field 'WRAPPER_ID', ComponentID set to {1}", type.Name, Guid.Empty.ToString());
							logManager.WriteLine(errMsg, System.Diagnostics.EventLogEntryType.Warning, LogMedia.Console);
							excludedComponents++;
						}

						// Set even for excluded classes, so the factory still names the type; Load
						// ignores it because the ID is empty.
						factory.ComponentType = type;
						factory.Technology = Technology.DotNet;
					}
				}
			}
			return factory;
		}

		/// <summary>
		/// Methode de chargement des composants du répertoire des assemblies
		/// </summary>
		public virtual void Load()
		{
			DirectoryInfo dirInfo = new DirectoryInfo(assembliesDirectory);
			FileInfo[] fileInfos =  dirInfo.GetFiles(mask);
			// Counts files, not classes.
			TotalComponents = fileInfos.Length;

			foreach(FileInfo fileInfo in fileInfos)
			{
				PaseoComponentFactory factory = null;

				try
				{
					factory = this.GenerateFactory(fileInfo.FullName);
				}
				catch(Exception ex)
				{
					string msg = string.Format(PaseoRessourcesManager.GetLocalizedText("ScenarioDesigner.Error.ComponentLoadingFailed"), fileInfo.FullName, ex.Message);
					logManager.WriteLine(msg, System.Diagnostics.EventLogEntryType.Error, LogMedia.Debugger, LogMedia.Console);
				}

				// Null only when GenerateFactory threw for this file.
				if(factory != null)
				{
					Guid id = factory.ComponentID;
					// Hashtable.Add throws if two DLLs carry the same ID; that call sits outside
					// the try, so the exception leaves Load and the remaining files are not
					// processed.
					if(id != Guid.Empty)
					{
						// Ajout à la liste des ID chargés
						this.Factories.Add(id, factory);
						loadedComponents++;

						// Evènement de chargement d'un composant
						if(this.OnDllLoaded != null && this.CatalogManager.Catalog.ContainsKey(id))
						{
							// Passes the running count, so with three qualifying files handlers
							// see 1, 2 and 3; the catalog check holds for every registered ID
							// because GenerateFactory keeps only catalogued ones.
							this.OnDllLoaded(this, new DllLoadedEventArgs(this.CatalogManager[id].GetLocalizedTitle(), LoadedComponents));
						}
					}
				}
			}
		}

		/// <summary>
		/// Vérifie si un wrapper est disponible sur cette édition de PASEO
		/// </summary>
		/// <param name="code">Code du composant</param>
		/// <returns>True si le wrapper est disponible sur cette édition</returns>
		public bool IsWrapperAvailable(Guid code, PaseoEditions edition)
		{
			// Registered codes are always in the catalog, so the indexer finds an entry; the rule
			// matches GenerateFactory's, applied to the given edition.
			if(this.factories.ContainsKey(code))
			{
				if(edition >= this.catalogs[code].Edition)
					return true;
				else
					return false;
			}
			else
				return false;
		}

		public void ReleaseInstance(PaseoCommand command)
		{
			// Visits only direct Treatment children of the scenario, releasing each by the job ID
			// and its instance ID; nested items are not visited.
			foreach(ScenarioItem item in command.Scenario.Children)
			{
				if(item is Treatment)
				{
					Treatment treatmentToDelete = (Treatment)item;
					this.ReleaseInstance(command.Header.JobID, treatmentToDelete.ComponentID, treatmentToDelete.InstanceID);
				}
			}
		}

		public void ReleaseInstance(Guid scenarioID, Guid componentID, Guid treatmentID)
		{
			PaseoComponentFactory factory = (PaseoComponentFactory)factories[componentID];
			// Unknown component IDs are ignored.
			if(factory != null)
				factory.ReleaseInstance(scenarioID, treatmentID);
		}

		#region ICloneable Members

		public object Clone()
		{
			// Rebuilds from disk for the same mode, so the copy has its own factories, instance
			// caches and counters and no OnDllLoaded handlers.
			AssemblyManager manager = new AssemblyManager(this.assemblyType);
			manager.Load();

			return manager;
		}

		#endregion
	}
}
