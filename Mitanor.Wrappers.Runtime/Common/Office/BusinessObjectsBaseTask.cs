using System;
using System.Collections.Generic;
using Mitanor.MelnoRen.PaseoComponents;
using Mitanor.MelnoRen.PaseoObjects;
using Mitanor.MelnoRen.ToolBox;
using BO = busobj;

namespace Mitanor.Wrappers.Runtime
{
    /// <summary>
    /// Base of the BusinessObjects tasks (form frmBusinessObjectsBase). Logs in to BusinessObjects
    /// as Login/Password in SecurityDomain (offline with WorkOffline), opens the document
    /// DocumentPath, answers its prompts from the table BoVariablesTableID (TargetVariableID: the
    /// prompt, Expression: a formula), refreshes it when RefreshDocument is set, and hands the
    /// reports to ProcessReports: those listed in ReportSelection (1-based indexes joined by ';')
    /// when ReportSelectionActivated is set, else all. Disposing the task quits BusinessObjects.
    /// </summary>
    public abstract class BusinessObjectsBaseTask : OfficeBaseTask
    {
        protected string documentPath;
        protected bool refreshDocument;
        protected string login;
        protected string password;
        protected string securityDomain;
        protected bool workOffline;
        protected bool reportSelectionActivated;
        protected string reportSelection;
        protected Table variablesTable;

        /// <summary>
        /// Does the task's job on the open document and the chosen reports; throwing ends the run in
        /// Error.
        /// </summary>
        protected abstract void ProcessReports(BO.Document document, List<BO.Report> reports);

        /// <summary>
        /// Reads the subclass's own properties; a failure is logged with AddError.
        /// </summary>
        protected virtual void ReadProperties()
        {
        }

        #region BusinessObjects application
        public override object GetApplicationInstance()
        {
            BO.ApplicationClass application = new BO.ApplicationClass();
            application.Interactive = false;
            application.Visible = false;
            return application;
        }

        public override string GetApplicationName()
        {
            return "BusinessObjects";
        }

        public override string GetApplicationProcessName()
        {
            return "busobj";
        }

        public override void QuitApplication()
        {
            ((BO.ApplicationClass)this.Application).Quit();
        }
        #endregion

        public override void SetProperties(Guid treatmentID, Scenario scenario)
        {
            // A task set up again starts from a clean state.
            this.state = TaskState.Created;
            base.SetProperties(treatmentID, scenario);
            this.documentPath = this.Resolve("DocumentPath");
            this.login = this.Resolve("Login");
            this.password = this.Resolve("Password");
            this.securityDomain = this.Resolve("SecurityDomain");
            this.reportSelection = this.Raw("ReportSelection");
            try
            {
                this.refreshDocument = this.ReadBoolean("RefreshDocument");
                this.workOffline = this.ReadBoolean("WorkOffline");
                this.reportSelectionActivated = this.ReadBoolean("ReportSelectionActivated");
                string tableID = this.Raw("BoVariablesTableID");
                this.variablesTable = tableID.Length == 0 ? null : this.scenario.Tables[new Guid(tableID)];
            }
            catch (Exception ex)
            {
                this.AddError(ex.Message);
            }
            this.ReadProperties();
            if (this.Application == null)
                this.AddError(string.Format("{0} could not be started", this.GetApplicationName()));
            if (this.state != TaskState.ParametersErrors)
                this.state = TaskState.Initialized;
        }

        #region Property helpers
        protected string Resolve(string propertyName)
        {
            string value = this.ResolveProperty(propertyName, propertyName != "Password");
            if (FormulaComputor.LastError != null && this.Raw(propertyName).Length > 0)
                this.AddError(string.Format("{0}: {1}", propertyName, FormulaComputor.LastError.GetErrorMessage()));
            return value;
        }

        protected string Raw(string propertyName)
        {
            Property property = this.Properties[propertyName];
            return property == null ? string.Empty : property.Value;
        }

        protected bool ReadBoolean(string propertyName)
        {
            string value = this.Raw(propertyName).Trim();
            return value.Length > 0 && Convert.ToBoolean(value);
        }
        #endregion

        /// <summary>
        /// Logs in and opens the document.
        /// </summary>
        private BO.Document OpenDocument()
        {
            BO.ApplicationClass application = (BO.ApplicationClass)this.Application;
            application.LoginAs(this.login, this.password, this.workOffline, this.securityDomain);
            return application.Documents.Open(this.documentPath);
        }

        /// <summary>
        /// The reports of the document; a failed login or open throws.
        /// </summary>
        public List<BO.Report> GetInnerReports()
        {
            return this.OpenDocument().Reports;
        }

        protected override void Run()
        {
            BO.Document document = this.OpenDocument();
            if (this.variablesTable != null)
            {
                foreach (Row row in this.variablesTable.Rows)
                {
                    string prompt = row.GetCellValue(PublicTableStructure.KEY_TARGET_VARIABLE_ID);
                    BO.Variable variable = document.Variables.Find(delegate(BO.Variable v) { return v.Name == prompt; });
                    if (variable == null)
                        throw new ArgumentException(string.Format("The prompt '{0}' is not in the document '{1}'", prompt, document.Name));
                    string answer = FormulaComputor.Resolve(row.GetCellValue(PublicTableStructure.KEY_EXPRESSION), this.scenario);
                    if (FormulaComputor.LastError != null)
                        throw new FormatException(string.Format("Prompt '{0}': {1}", prompt, FormulaComputor.LastError.GetErrorMessage()));
                    variable.Value = answer;
                }
            }
            if (this.refreshDocument)
                document.Refresh();

            List<BO.Report> reports = document.Reports;
            if (this.reportSelectionActivated)
            {
                reports = new List<BO.Report>();
                foreach (string index in this.reportSelection.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int number;
                    if (!int.TryParse(index.Trim(), out number) || number < 1 || number > document.Reports.Count)
                        throw new ArgumentException(string.Format("The document '{0}' has no report number {1}", document.Name, index));
                    reports.Add(document.Reports[number - 1]);
                }
            }
            this.ProcessReports(document, reports);
            document.Close();
        }
    }
}
