using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("TalraLio.Tests")]
