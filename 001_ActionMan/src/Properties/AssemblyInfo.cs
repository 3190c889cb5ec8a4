using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ActionMan.Tests")]
