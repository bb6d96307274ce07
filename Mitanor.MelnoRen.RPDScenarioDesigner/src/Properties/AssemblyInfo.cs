using System.Reflection;
using System.Runtime.InteropServices;

// Program.LoadAssemblyInfo reads the title; Application.CompanyName and ProductName (message box
// captions and the settings folders) come from the company and product.
[assembly: AssemblyTitle("Paseo Scenario Designer")]
[assembly: AssemblyDescription("Designs and runs automation scenarios")]
[assembly: AssemblyCompany("Mitanor")]
[assembly: AssemblyProduct("Paseo")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
