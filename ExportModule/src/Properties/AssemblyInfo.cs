using System.Runtime.CompilerServices;

// The settings the export options read are internal; the tests reach them.
[assembly: InternalsVisibleTo("Tests")]
