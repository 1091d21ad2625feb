using System.Runtime.CompilerServices;

// PFCReader is internal and no factory in this part creates it; the tests reach it.
[assembly: InternalsVisibleTo("Tests")]
