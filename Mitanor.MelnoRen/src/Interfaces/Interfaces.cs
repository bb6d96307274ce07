/*
 * Declares the contracts that components, rules, logging, mail access and status reporting are
 * written against; it holds no implementation. Design-time and runtime components both extend
 * ICommonComponent, so each loads its properties from a treatment ID and a scenario, exposes its
 * component and instance IDs and its TaskState, and writes control values back through
 * UpdateProperties. Logging pairs an ILogProvider that registers ILogCollector observers with
 * collectors that get the provider and a LogMessageEventArgs on each WriteLog. Status reporting
 * pairs IStatusObservable with IStatusObserver in a similar way. Entry validation rules extend
 * IPaseoRule, adding a message to its boolean Apply check.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Mitanor.MelnoRen.Catalog;
using Mitanor.MelnoRen.Events;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.SyntaxParser;

namespace Mitanor.MelnoRen.Interfaces
{
    public interface ICommandUser
    {
        #region Methods
        /// <summary>
        /// The PaseoElement argument scopes each rename, delete or lookup to a variable, table,
        /// column or property, so equal names of different kinds stay apart.
        /// </summary>
        void ApplyRename(PaseoElement element, string oldName, string newName);
        void ApplyDelete(PaseoElement element, string elementToDelete);
        bool Contains(PaseoElement element, string elementToFind);
        Scenario GetScenarioCommand();
        void UpdateScenarioCommand(Scenario scenario);
        void HookHasChangedEvent(EventHandler e);
        #endregion
    }

    public interface ICommonComponent
	{

        #region Methods
        /// <summary>
        /// Cette méthode charge les propriétés du composants et donc leur affectation aux contrôles.
        /// </summary>
        void SetProperties(Guid treatmentID, Scenario scenario);
        TaskState GetState();
        Guid GetComponentID();
        Guid GetInstanceID();
        /// <summary>
        /// Méthode permettant d'assigner les contrôles à leurs propriétés.
        /// </summary>
        void UpdateProperties();
        #endregion
    }

    public interface IDataHandler
    {
        #region Methods
        ArrayList GenerateHandledDataCollection();
        #endregion
    }

	/// <summary>
	/// Adds design-time work on top of ICommonComponent: building, correcting and resetting
	/// properties, attaching a catalog entry and showing the component.
	/// </summary>
	public interface IDesignComponent : ICommonComponent
	{
        #region Methods
        void CorrectProperties();
        void CreateProperties();
        void DeleteSpecificResources();
        void ResetToDefault();
        void SetCatalog(CatalogEntry catalog);
        void ShowComponent(bool TopMost);
        #endregion
	}

    public interface IEntryValidable
    {
        #region Methods
        object GetValueToValidate();
        #endregion
    }

    /// <summary>
    /// A rule that answers Apply like any IPaseoRule and also supplies an EntryValidationMessage to
    /// go with that result.
    /// </summary>
    public interface IEntryValidationRule : IPaseoRule
    {
        #region Methods
        PaseoComponents.BaseClasses.EntryValidation.EntryValidationMessage GetMessage();
        #endregion
    }

    public interface IExpression
    {
        #region Methods
        Expression Evaluate();
        #endregion
    }

    public interface IHtmlReport
    {
        #region Methods
        void BuildReport();
        #endregion
    }

    public interface ILogCollector
    {
        #region Methods
        void UpdatePropertiesSnaphot(LogMessageEventArgs e);
        void WriteLog(ILogProvider provider, LogMessageEventArgs e);
        #endregion
    }

    public interface ILogProvider
    {
        #region Methods
        void RegisterLogCollector(ILogCollector observer);
        void UnregisterLogCollector(ILogCollector observer);
        #endregion
    }

    public interface IMailClient 
    {
        #region Methods
        void Connect();
        int Count();
        bool Delete(uint id);
        void Disconnect();
        object Header(uint id);
        /// <summary>
        /// The uint keys of the returned dictionary are the same ids that Delete, Header and
        /// Retrieve take.
        /// </summary>
        Dictionary<uint, ulong> List();
        object Retrieve(uint id);
        #endregion

        #region Properties
        string Host { get; set; }
        bool IsConnected { get; }  // Cannot set property from extern
        string Password { get; set; }
        int Port { get; set; }
        string User { get; set; }
        bool UseSSL { get; set; }
        #endregion        
    }

    /// <summary>
    /// Internal, so it is visible only inside this assembly; LoadParams hands parameters back as an
    /// untyped Hashtable.
    /// </summary>
    internal interface IParameters
    {
        Hashtable LoadParams();
        void SaveParams();
    }

    public interface IPaseoComponent
    {
        void Run();
    }

    public interface IPaseoConnection
    {
        #region Methods
        void Connect();
        void Disconnect();
        bool IsConnected();
        #endregion
    }

    public interface IPaseoRule
    {
        #region Methods
        /// <summary>
        /// The value comes in as an untyped object, so each rule must check or cast its type
        /// itself.
        /// </summary>
        bool Apply(object value);
        #endregion
    }

	/// <summary>
	/// Adds execution control to ICommonComponent; SetStatus lets outside code change the
	/// component's PaseoStatus, not just read it.
	/// </summary>
	public interface IRuntimeComponent : ICommonComponent
	{
        #region Methods
        void Execute();
        PaseoStatus GetStatus();
        void SetStatus(PaseoStatus newStatus);
        void Stop();
        #endregion
	}

    public interface IServiceControl
    {
        void Start();
        void Stop();
        void ShutDown();
    }

    public interface IStatusObservable
    {
        void Register(IStatusObserver observer);
        /// <summary>
        /// Takes no observer argument, unlike ILogProvider.UnregisterLogCollector, so which
        /// observer is dropped is left to the implementer.
        /// </summary>
        void Unregister();
    }

    /// <summary>
    /// Receives runtime components' status changes through Update and their timeouts through
    /// BreakForTimeOut, resolves Conditions, and exposes a scenario and an instance ID.
    /// </summary>
    public interface IStatusObserver 
    {
        #region Methods
        void UpdateReport(ScenarioItem si);
        Guid GetInstanceID();
        Scenario GetScenario();
        bool ResolveCondition(Condition item);
        void BreakForTimeOut(IRuntimeComponent item);
        void SetRunDone();
        void Update(IRuntimeComponent item, PaseoStatus newStatus);
        #endregion
    }

    public interface IUpdatableNode
    {
        #region Properties
        bool Hidden { get; set; }
        #endregion

        #region Methods
        float GetDefaultHeight();
        float GetDefaultWidth();
        void UpdateInnerObject();
        #endregion
    }
}
