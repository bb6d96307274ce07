using System.Reflection;
using System.Runtime.InteropServices;

// Application.ProductName (the window title and message box captions) comes from the product.
[assembly: AssemblyTitle("Catalog Creator")]
[assembly: AssemblyCompany("Mitanor")]
[assembly: AssemblyProduct("Catalog Creator")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
