using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("XDOP.Tests")]
