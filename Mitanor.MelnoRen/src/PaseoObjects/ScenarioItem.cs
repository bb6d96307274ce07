using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;

using Mitanor.MelnoRen.Interfaces;
using Mitanor.MelnoRen.PaseoComponents;

namespace Mitanor.MelnoRen.PaseoObjects
{
  /// <summary>
  /// Base class for items in Sysarel Studio
  /// </summary>
  [Serializable]
  public abstract class ScenarioItem : IPaseoComponent, IStatusObservable, ICloneable
  {
    #region Fields
    /// <summary>Name</summary>
    protected string name;
    /// <summary>Description</summary>
    protected string description;
    /// <summary>Item unique identifier</summary>
    protected Guid instanceID;
    /// <summary>Condition</summary>
    protected Condition condition;
    /// <summary>Status</summary>
    protected PaseoStatus status;
    /// <summary>Graphical object</summary>
    protected GFX gfx;
    /// <summary>Properties collection</summary>
    protected PropertyCollection properties;

    /// <summary>Configured</summary>
    protected bool configured;

    /// <summary>Observer (pattern)</summary>
    private IStatusObserver observer;

    //  Components assembly manager
    private AssemblyManager components;

    /// <summary>External Job ID</summary>
    protected Guid jobID;
    /// <summary>Start running item time</summary>
    protected DateTime startRunning;
    /// <summary>End running item time</summary>
    protected DateTime endRunning;
    /// <summary>Collector list for logging</summary>
    protected ArrayList logCollectors;
    #endregion

    #region Events Declarations
    /// <summary>Event triggered when the item is : configured</summary>
    public event ConfiguredChangedEventHandler OnConfiguratedChanged;

    #endregion

    #region Properties
    /// <summary>Instance ID</summary>
    [XmlElement("InstanceID")]
    public Guid InstanceID
    {
      get { return instanceID; }
      set { instanceID = value; }
    }
    /// <summary>Name</summary>
    [XmlAttribute("name")]
    public virtual string Name
    {
      get { return name; }
      set { name = value; }
    }
    /// <summary>Configured flag</summary>
    [XmlElement("Configured")]
    public bool Configured
    {
      get { return configured; }
      set
      {
        this.configured = value;
        // The event is raised on every set, even when the value does not change.
        if (OnConfiguratedChanged != null)
        {
          OnConfiguratedChanged();
        }
      }
    }
    /// <summary>Description</summary>
    [XmlElement("Description")]
    public string Description
    {
      get { return description; }
      set { description = value; }
    }
    /// <summary>Condition</summary>
    [XmlElement("Condition")]
    public Condition Condition
    {
      get { return condition; }
      set { condition = value; }
    }
    /// <summary>Properties collection</summary>
    [XmlArray("Properties")]
    public PropertyCollection Properties
    {
      get { return properties; }
      set { properties = value; }
    }
    /// <summary>GFX</summary>
    [XmlElement("GFX")]
    public GFX GFX
    {
      get { return gfx; }
      set { gfx = value; }
    }
    /// <summary>Status</summary>
    [XmlAttribute("Status")]
    public PaseoStatus Status
    {
      get { return status; }
      set { status = value; }
    }
    /// <summary>Observer (pattern)</summary>
    [XmlIgnore]
    public IStatusObserver Observer
    {
      get { return observer; }
      set { observer = value; }
    }

    /// <summary>Components assembly manager</summary>
    [XmlIgnore]
    public AssemblyManager Components
    {
      get { return components; }
      set { components = value; }
    }

    /// <summary>Job ID</summary>
    [XmlIgnore]
    public Guid JobID
    {
      // Read-only to callers; SetJobID is the only setter.
      get { return jobID; }
    }

    /// <summary>Collector list for logging</summary>
    [XmlIgnore]
    public virtual ArrayList LogCollectors
    {
      get { return logCollectors; }
      set { logCollectors = value; }
    }
    #endregion

    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    public ScenarioItem()
      : this(string.Empty, Guid.NewGuid())
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="name">Item name</param>
    public ScenarioItem(string name)
      : this(name, Guid.NewGuid())
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="name">Item name</param>
    /// <param name="instanceID">Item Unique ID</param>
    public ScenarioItem(string name, Guid instanceID)
    {
      // Every item starts with an empty log collector list, an empty condition, an empty property
      // collection and a GFX object, so none of these is null after construction.
      logCollectors = new ArrayList();
      components = null;
      condition = new Condition();
      this.instanceID = instanceID;
      this.properties = new PropertyCollection();
      this.name = name;
      this.gfx = new GFX();
    }

    #endregion

    #region Methods
    /// <summary>
    /// Collect all the instance of the item with specified type
    /// </summary>
    /// <param name="type"></param>
    /// <param name="collector"></param>
    public virtual void Collect(ScenarioItemType type, ArrayList collector)
    {
      // Adds itself regardless of the type argument; derived classes can override to filter or
      // walk children.
      collector.Add(this);
      return;
    }

    /// <summary>
    /// Display informations
    /// </summary>
    /// <param name="indentLevel"></param>
    public virtual void Display(int indentLevel)
    {
      Console.WriteLine(string.Format("{0}{1}", new string(' ', indentLevel), this.name));
    }

    /// <summary>
    /// Set Job ID
    /// </summary>
    /// <param name="jobID">Job ID</param>
    public virtual void SetJobID(Guid jobID)
    {
      this.jobID = jobID;
    }

    /// <summary>
    /// Walk the tree to find the item with specified ID
    /// </summary>
    /// <param name="itemID">Item ID</param>
    /// <returns>If it's found returns this else returns null</returns>
    public virtual ScenarioItem GetChildren(Guid itemID)
    {
      // return the found item or null
      return instanceID.Equals(itemID) ? this : null;
    }

    /// <summary>
    /// Set components
    /// </summary>
    /// <param name="components">AssemblyManager object</param>
    public virtual void SetComponents(AssemblyManager components)
    {
      // Only the first manager is kept; later calls leave the existing one in place.
      if (this.components == null)
      {
        this.components = components;
      }
    }

    /// <summary>
    /// Copies the in-memory status into the Status property, as the enum name text. Does nothing
    /// when that property was never created.
    /// </summary>
    public virtual void Synchronize()
    {
      if (properties.ContainsKey(PublicProperties.PARAM_STATUS))
      {
        properties[PublicProperties.PARAM_STATUS].Value = status.ToString();
      }
    }

    #region IStatusObservable Members
    /// <summary>
    /// IStatusObservable Implementation : Register the observer
    /// </summary>
    /// <param name="observer">The observer</param>
    public virtual void Register(IStatusObserver observer)
    {
      // Only one observer is held; registering replaces any previous one.
      this.Observer = observer;
    }

    /// <summary>
    /// IStatusObservable Implementation : Unregister the observer
    /// </summary>
    public void Unregister()
    {
      this.Observer = null;
    }
    #endregion

    #region IPaseoComponent Members

    /// <summary>
    /// IPaseoComponent Implementation: Run the Treatment
    /// </summary>
    public abstract void Run();
    #endregion

    #region ICloneable Members

    /// <summary>
    /// ICloneable Implementation : Clone the item
    /// </summary>
    public abstract object Clone();
    #endregion

    #region Object Members
    /// <summary>
    /// Get item name (Could be overwritten)
    /// </summary>
    /// <returns>The name of the item</returns>
    public override string ToString()
    {
      return string.Format("{0}", this.name);
    }
    #endregion
    #endregion
  }
}
