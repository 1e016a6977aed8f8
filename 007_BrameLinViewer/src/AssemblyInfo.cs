// The shared test project reaches the manager's internal classes (session, main window).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
