// Writes the .resx file of the HTTP base form (033) whose resources did not ship: the table schema
// behind its request parameters grid (pgParameters.CurrentTable), as the form's CreateNewParametersTable
// builds it (a system table of the ParameterName and ParameterValue text columns; the form replaces
// it with the step's own table). The .resx file is kept in the repository; run this again only to
// remake it:
//   mcs -r:System.Windows.Forms -r:out/bin/Mitanor.MelnoRen.dll scripts/network-resx.cs -out:/tmp/network-resx.exe
//   MONO_PATH=out/bin mono /tmp/network-resx.exe .
using System.IO;
using System.Resources;
using Mitanor.MelnoRen.PaseoObjects;

static class NetworkResx
{
    static void Main(string[] args)
    {
        string root = args.Length > 0 ? args[0] : ".";
        Table table = new Table("httpRequestParametersTable");
        table.SystemTable = true;
        table.Columns.Add(new Column("ParameterName", ColumnType.Text));
        table.Columns.Add(new Column("ParameterValue", ColumnType.Text));
        using (ResXResourceWriter w = new ResXResourceWriter(Path.Combine(root, "Mitanor.Wrappers.Design/HTTPBase/src/frmHTTPBase.resx")))
            w.AddResource("pgParameters.CurrentTable", table);
    }
}
