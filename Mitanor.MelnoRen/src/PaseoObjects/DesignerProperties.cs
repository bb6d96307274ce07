using System;
using System.Collections;
using System.Xml.Serialization;

namespace Mitanor.MelnoRen.PaseoObjects
{
  /// <summary>
  /// Scenario Designer properties
  /// </summary>
  [Serializable]
  public class DesignerProperties : ICloneable
  {
    #region Fields

    /// <summary>
    /// Links are laid out as Bezier unless set otherwise, both here and in the constructor.
    /// </summary>
    private LinkGraphicalType linksStyle = LinkGraphicalType.Bezier;

    /// <summary>
    /// Holds GFXLink objects only; the loops below cast every element to GFXLink.
    /// </summary>
    private ArrayList links;

    private NavigationView navigationView = null;
    #endregion

    #region Properties

    /// <summary>Scenario Links Graphical Style</summary>
    [XmlElement("ScenarioLinksStyle")]
    public LinkGraphicalType LinksStyle
    {
      get { return linksStyle; }
      set { linksStyle = value; }
    }

    /// <summary>Links definition</summary>
    [XmlArrayItem("GFXLink", typeof(GFXLink))]
    [XmlArray("GraphicalLinks")]
    public ArrayList Links
    {
      get { return links; }
      set { links = value; }
    }

    /// <summary>Navigation View</summary>
    [XmlElement("NavigationView")]
    public NavigationView NavigationView
    {
      get { return navigationView; }
      set { navigationView = value; }
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    public DesignerProperties()
    {
      links = new ArrayList();
      linksStyle = LinkGraphicalType.Bezier;
      navigationView = new NavigationView();
    }

    #endregion

    #region Methods

    /// <summary>
    /// Retrieve a graphical link
    /// </summary>
    /// <param name="parent">GUID of the parent node</param>
    /// <param name="child">GUID of the child node</param>
    /// <returns>Graphical link object</returns>
    public GFXLink GetGFXLink(Guid parent, Guid child)
    {
      // Linear search; returns the first link matching the parent and child in that direction, or
      // null.
      foreach (GFXLink grl in links)
      {
        Guid x = grl.Origin;
        if (x.Equals(parent) && grl.Destination.Equals(child))
        {
          return grl;
        }
      }
      return null;
    }

    /// <summary>
    /// Remove every link starting or ending at the given item
    /// </summary>
    public void RemoveGFXLink(Guid scenarioItemID)
    {
      // Matches are gathered first because removing from the ArrayList while enumerating it would
      // throw.
      System.Collections.Generic.List<GFXLink> toRemove = new System.Collections.Generic.List<GFXLink>();
      foreach (GFXLink grl in links)
      {
        Guid origin = grl.Origin;
        if (origin.Equals(scenarioItemID) || grl.Destination.Equals(scenarioItemID))
        {
          toRemove.Add(grl);
        }
      }
      RemoveGFXLinks(toRemove);
    }

    /// <summary>
    /// Remove links from a list
    /// </summary>
    /// <param name="list">a list of links</param>
    private void RemoveGFXLinks(System.Collections.Generic.List<GFXLink> list)
    {
      foreach (GFXLink grl in list)
      {
        links.Remove(grl);
      }
    }

    #region ICloneable Members

    /// <summary>
    /// ICloneable implementation
    /// </summary>
    public object Clone()
    {
      // The new instance's default link list and navigation view are replaced below with copies of
      // this one's.
      DesignerProperties dp = new DesignerProperties();
      // Deep copy => Link implement ICloneable interface
      dp.links = new ArrayList();
      foreach (GFXLink link in links)
      {
        // Each link is cloned so edits to the copy do not change this instance's links.
        dp.links.Add((GFXLink)link.Clone());
      }

      dp.linksStyle = linksStyle;
      // Throws if NavigationView was set to null, for instance by deserialization or by the
      // setter.
      dp.navigationView = (NavigationView)navigationView.Clone();
      return dp;
    }

    #endregion
    #endregion
  }
}
