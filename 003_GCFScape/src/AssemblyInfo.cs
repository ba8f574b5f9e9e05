using System.Reflection;

[assembly: AssemblyTitle("GCFScape")]
[assembly: AssemblyProduct("GCFScape")]
[assembly: AssemblyVersion("1.0.0.0")]
