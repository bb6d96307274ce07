/*
 * Design form for an ODBC connection check wrapper, built on frmODBCBase. The constructor tags the
 * form with WRAPPER_ID, hides the database outputs tab and the outputs and rules nodes, and starts
 * in the Created state. GetExecutionCommand supplies ODBCConnectionCheckTask as the task to run.
 * SetProperties and UpdateProperties read and write an "Edited" property that decides between
 * rebuilding properties and the Created state.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using Mitanor.MelnoRen;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.Controls.CommonForms;
using Mitanor.Wrappers.Runtime;
using PropertyCollection = Mitanor.MelnoRen.PaseoObjects.PropertyCollection;

namespace Mitanor.Wrappers.Design
{
  /// <summary>
  /// Design form of the ODBC connection check wrapper.
  /// </summary>
  public class frmODBCConnectionCheck : frmODBCBase
  {
    #region const
    public const string WRAPPER_ID = "229dcda0-4e21-4ff9-b10d-ea814621bd7f";
    private const string WRAPPER_VERSION = "1.0";
    #endregion

    private System.ComponentModel.IContainer components;

    public frmODBCConnectionCheck()
    {
      // The component identity is WRAPPER_ID parsed as a Guid.
      this.componentID = new Guid(WRAPPER_ID);
      // Size is read before InitializeComponent runs, so the minimum is the size at that point.
      this.MinimumSize = this.Size;
      InitializeComponent();

      this.tpDatabaseOutputs.TabVisible = false;
      InitializeNavigationTree();
      ShowOutputsNode = false;
      ShowRulesNode = false;

      this.state = TaskState.Created;
    }

    protected override void InitializeNavigationTree()
    {
      // Clears the database outputs node to match the tab hidden in the constructor.
      this.tnDatabaseOutputs = null;
    }

    protected override ODBCBaseTask GetExecutionCommand()
    {
      return new ODBCConnectionCheckTask();
    }

    protected override void InitializeText()
    {
      base.InitializeText();
    }

    public override void ResetToDefault()
    {
      base.ResetToDefault();
    }

    public override void CreateProperties()
    {
      base.CreateProperties();
      // Runs after base creation so the public properties reflect the newly created set.
      PopulatePublicProperties();
    }

    public override void SetProperties(Guid treatmentID, Scenario scenario)
    {
      base.SetProperties(treatmentID, scenario);
      
      // Mandatory to intercept SQLStatement property from other ODBC wrapper
      UpdateScenarioCommand(scenario);

      PropertyCollection properties = base.Properties;
      Property property = properties["Edited"];

      if(property != null)
      {
        // The flag is stored as lowercase "true". Anything else counts as not edited, and the
        // state becomes Created unless it is already Initialized.
        if(property.Value != bool.TrueString.ToLower())
        {
          if(this.state != TaskState.Initialized)
            this.state = TaskState.Created;
        }
        else
        {
          // Calls the base version, not this override, so PopulatePublicProperties is not run on
          // this path.
          base.CreateProperties();
        }
      }

      // Runs on every path, whether or not "Edited" exists.
      base.InitializeText();
    }

    public override void UpdateProperties()
    {
      PropertyCollection properties = base.Properties;
      if(properties.ContainsKey("Edited"))
      {
        Property property = properties["Edited"];
        // Writes lowercase "true", the exact value SetProperties compares against.
        property.Value = bool.TrueString.ToLower();
      }

      // The flag is written before the base update runs.
      base.UpdateProperties();

      PopulatePublicProperties();

      // Initialized is never moved back to Created.
      if(this.state != TaskState.Initialized)
        this.state = TaskState.Created;
    }

    public override void ShowComponent(bool topMost)
    {
      base.ShowComponent(topMost);
      ResetToDefault();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if(disposing)
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      // The base is disposed after this form's own container.
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Text = "Form1";
    }
  }
}
