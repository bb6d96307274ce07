using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Text;

using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.Ressources;

namespace Mitanor.MelnoRen.PaseoExecutionEngine
{
  /// <summary>
  /// classe gérant le suivi du traitement d'un scénario
  /// </summary>
  public class StatusReporting
  {
    #region Fields

    /// <summary>
    /// Keyed by "Name|InstanceID"; each value is a Stack of ReportItem whose top is the item's
    /// latest known state.
    /// </summary>
    private Hashtable status = null;

    private int standbyItems = 0;
    private int runningItems = 0;
    private int completeItems = 0;
    private int errorItems = 0;
    private int pauseItems = 0;
    private int disableItems = 0;
    private int unknownItems = 0;
    private string lastTextReport = null;
    private string currentTextReport = null;
    private PaseoStatus currentReport = PaseoStatus.Standby;
    #endregion

    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="items">Scenario's items</param>
    public StatusReporting(ArrayList items)
    {
      status = new Hashtable();
      foreach (ScenarioItem si in items)
      {
        // Items sharing both name and instance ID collapse to one entry; only the first one in the
        // list is tracked.
        string key = string.Format("{0}|{1}", si.Name, si.InstanceID);
        if (!status.ContainsKey(key))
        {
          Stack stack = new Stack();
          ReportItem ri = new ReportItem(si.Name, si.Status);
          stack.Push(ri);
          status.Add(key, stack);
        }
      }
      currentTextReport = string.Empty;
      lastTextReport = string.Empty;
    }
    #endregion

    #region Properties

    /// <summary>
    /// Total items in standby state
    /// </summary>
    public int StandbyItems
    {
      get { return standbyItems; }
    }
    /// <summary>
    /// Total items in running state
    /// </summary>
    public int RunningItems
    {
      get { return runningItems; }
    }
    /// <summary>
    /// Total items in paused state
    /// </summary>
    public int PausedItems
    {
      get { return pauseItems; }
    }
    /// <summary>
    /// Total items in complete state
    /// </summary>
    public int CompleteItems
    {
      get { return completeItems; }
    }
    /// <summary>
    /// Total items in error state
    /// </summary>
    public int ErrorItems
    {
      get { return errorItems; }
    }
    /// <summary>
    /// Total items in disabled state
    /// </summary>
    public int DisableItems
    {
      get { return disableItems; }
    }
    /// <summary>
    /// Scenario status
    /// </summary>
    public PaseoStatus CurrentReport
    {
      get
      {
        return currentReport;
      }
      set
      {
        currentReport = value;
      }
    }
    /// <summary>
    /// Details of the status
    /// </summary>
    public string ReportDetails
    {
      get { return string.Format("{0} => {1}", currentTextReport, currentReport.ToString()); }
    }
    #endregion

    #region Methods

    /// <summary>
    /// Mise à jour du suivi
    /// </summary>
    /// <param name="item"></param>
    /// <returns>True when the item's state changed</returns>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public bool UpdateReport(ScenarioItem item)
    {
      // Items not present when the tracker was built are ignored, because the key must already
      // exist.
      string key = string.Format("{0}|{1}", item.Name, item.InstanceID);
      if (status.ContainsKey(key))
      {
        Console.WriteLine("\t#(Report) Updating item '{0}' Status history: {1}", item.Name, item.Status);
        Stack itemStatuses = (Stack)status[key];
        // After ResetItem or ResetAllItem the stack is empty, so the new state is pushed directly.
        if (itemStatuses.Count == 0)
        {
          itemStatuses.Push(new ReportItem(item.Name, item.Status));
          return true;
        }
        ReportItem lastStatus = (ReportItem)itemStatuses.Peek();
        ReportItem news = new ReportItem(item.Name, item.Status);
        // A state is pushed only when it differs from the top, so repeated updates with the same
        // state do not grow the history.
        if (!lastStatus.Equals(news))
        {
          itemStatuses.Push(news);
          return true;
        }
      }
      return false;
    }
    /// <summary>
    /// Reset du suivi
    /// </summary>
    /// <param name="item"></param>
    public void ResetItem(ScenarioItem item)
    {
      string key = string.Format("{0}|{1}", item.Name, item.InstanceID);
      if (status.ContainsKey(key))
      {
        Console.WriteLine("\t#(Report) Reset item '{0}'", item.Name);
        Stack itemStatuses = (Stack)status[key];
        // Clearing leaves an empty stack under the key; BuildReport counts it as standby until
        // UpdateReport pushes a new state.
        itemStatuses.Clear();
      }
    }
    /// <summary>
    /// Reset all the status items
    /// </summary>
    public void ResetAllItem()
    {
      Console.WriteLine("\t#(Report) Reset all items");
      foreach (Stack itemStatuses in status.Values)
      {
        itemStatuses.Clear();
      }
      // Only the overall state is reset here; the per-state counters keep their last values until
      // BuildReport runs again.
      currentReport = PaseoStatus.Standby;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void BuildReport()
    {
      // The previous text is kept so the final branch below can tell whether anything changed
      // since the last build.
      lastTextReport = (string)currentTextReport.Clone();
      StringBuilder sb = new StringBuilder();

      runningItems = 0;
      standbyItems = 0;
      completeItems = 0;
      errorItems = 0;
      pauseItems = 0;
      disableItems = 0;
      unknownItems = 0;

      // Counts are taken from the top of each stack, that is, the latest state of each item.
      foreach (Stack itemStatuses in status.Values)
      {
        if (itemStatuses.Count == 0)
        {
          standbyItems++;
          continue;
        }
        ReportItem ri = (ReportItem)itemStatuses.Peek();
        sb.Append(ri.ToString());
        switch (ri.ItemState)
        {
          case PaseoStatus.Standby:
            standbyItems++;
            break;
          case PaseoStatus.Running:
            runningItems++;
            break;
          case PaseoStatus.Complete:
            completeItems++;
            break;
          case PaseoStatus.Error:
            errorItems++;
            break;
          case PaseoStatus.Pause:
            pauseItems++;
            break;
          case PaseoStatus.Disable:
            disableItems++;
            break;
          default:
            unknownItems++;
            break;
        }
      }
      currentTextReport = sb.ToString();

      // Any item in a state outside the six counted ones makes the sum fall short of the entry
      // count, and the whole scenario is reported as Error. Example: 5 entries, 4 counted plus 1
      // unknown gives 4 != 5.
      if (status.Count != standbyItems + runningItems + completeItems + errorItems + pauseItems + disableItems)
      {
        currentReport = PaseoStatus.Error;
      }
      else if (runningItems > 0)
      {
        currentReport = PaseoStatus.Running;
      }
      else if (pauseItems > 0)
      {
        currentReport = PaseoStatus.Pause;
      }
      else if (standbyItems == 0)
      {
        currentReport = PaseoStatus.Complete;
      }
      else if (lastTextReport.Equals(currentTextReport))
      {
        //State remains unchanged
        currentReport = PaseoStatus.Complete;
      }
      
    }

    /// <summary>
    /// Get a summary of the number of items in each status
    /// </summary>
    /// <returns>A summary of the number of items in each status</returns>
    public string GetTotalSummary()
    {
      // Each localized text is used as a format string with the count as argument {0}.
      string total = string.Format(PaseoRessourcesManager.GetLocalizedText("ScenarioDesigner.Info.TreatedCount"), completeItems.ToString());
      total += ", " + string.Format(PaseoRessourcesManager.GetLocalizedText("ScenarioDesigner.Info.InErrorCount"), errorItems.ToString());
      total += ", " + string.Format(PaseoRessourcesManager.GetLocalizedText("ScenarioDesigner.Info.StandbyCount"), standbyItems.ToString());
      return total;
    }

    /// <summary>
    /// Get a summary of the number of items Completed
    /// </summary>
    /// <returns>A summary of the number of items Completed</returns>
    public string GetCompletedSummary()
    {
      return string.Format(PaseoRessourcesManager.GetLocalizedText("ScenarioDesigner.Info.TreatedCount"), completeItems.ToString());
    }

    /// <summary>
    /// Get a summary of the number of items in error
    /// </summary>
    /// <returns>A summary of the number of items in error</returns>
    public string GetErrorSummary()
    {
      return string.Format(PaseoRessourcesManager.GetLocalizedText("ScenarioDesigner.Info.InErrorCount"), errorItems.ToString());
    }

    /// <summary>
    /// Get a summary of the number of items in standby
    /// </summary>
    /// <returns>A summary of the number of items in standby</returns>
    public string GetStandBySummary()
    {
      return string.Format(PaseoRessourcesManager.GetLocalizedText("ScenarioDesigner.Info.StandbyCount"), standbyItems.ToString());
    }

    #endregion
  }
}
