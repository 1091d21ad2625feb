using System.Runtime.CompilerServices;

// The query builder and the search strategies are internal; the tests reach them.
[assembly: InternalsVisibleTo("Tests")]
// 045's main window hosts the search view: it answers the view's text check and runs its query.
[assembly: InternalsVisibleTo("RalneLio.Tools.OutlookComponent")]
