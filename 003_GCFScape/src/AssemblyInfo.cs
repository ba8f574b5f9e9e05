using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("GCFScape")]
[assembly: AssemblyProduct("GCFScape")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("tests")]
