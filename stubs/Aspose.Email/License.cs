// Stand-in for Aspose.Email (License): the library is not served by any registry. The class only
// exists so that callers can create it; it holds no key and passes no licence check.
namespace Aspose.Email
{
    /// <summary>
    /// Licence object of the mail library. Creating it does nothing.
    /// </summary>
    public class License
    {
    }
}
