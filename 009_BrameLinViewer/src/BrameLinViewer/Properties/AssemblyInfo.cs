using System.Runtime.CompilerServices;

// The viewer's data sources and forms are internal; the shared test project runs the jobs through them.
[assembly: InternalsVisibleTo("Tests")]
