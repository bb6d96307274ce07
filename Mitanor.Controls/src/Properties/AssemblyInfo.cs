using System.Reflection;
using System.Runtime.InteropServices;

// frmAbout shows the copyright of this assembly.
[assembly: AssemblyTitle("Mitanor Controls")]
[assembly: AssemblyDescription("Shared forms and controls of the Paseo suite")]
[assembly: AssemblyCompany("Mitanor")]
[assembly: AssemblyProduct("Paseo")]
[assembly: AssemblyCopyright("Copyright © Mitanor")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
