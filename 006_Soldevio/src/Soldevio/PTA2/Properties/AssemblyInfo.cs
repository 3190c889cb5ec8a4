using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("Soldevio Translation Agent")]
[assembly: AssemblyProduct("Soldevio")]
[assembly: AssemblyVersion("2.0.0.0")]
[assembly: InternalsVisibleTo("PTA2.Tests")]
