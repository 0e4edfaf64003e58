using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;

[assembly: AssemblyTitle("Quanenia Ribbon for WPF")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Quanenia Software LLC")]
[assembly: AssemblyProduct("Quanenia Ribbon for WPF")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("9.1.503.0")]
[assembly: AssemblyFileVersion("9.1.503.0")]
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
