using System.Reflection;
using System.Runtime.CompilerServices;
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyProduct("Interfaces")]
[assembly: AssemblyCompany("Example Company")]
[assembly: AssemblyCopyright("Copyright © Example Company 2013, 2016")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyTitle("Interfaces")]
