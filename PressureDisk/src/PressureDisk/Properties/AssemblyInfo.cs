using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("PressureDisk")]
[assembly: AssemblyDescription("Pressure/temperature data logger for steam steriliser tests (UNI EN 13060)")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("PressureDisk")]
[assembly: AssemblyCopyright("")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("2.0.0.0")]
[assembly: AssemblyFileVersion("2.0.0.0")]
