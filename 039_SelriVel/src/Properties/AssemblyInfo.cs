using System.Runtime.CompilerServices;

// The query builder and the search strategies are internal; the tests reach them.
[assembly: InternalsVisibleTo("Tests")]
