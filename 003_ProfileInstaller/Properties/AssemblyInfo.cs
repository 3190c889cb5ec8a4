using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ProfileInstaller.Tests")]
