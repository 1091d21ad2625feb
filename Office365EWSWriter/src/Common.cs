/*
 * Holds process-wide mutable settings in static fields, which stay null or false until other code
 * assigns them.
 */
using Microsoft.Exchange.WebServices.Data;
using Microsoft.Identity.Client;

namespace Office365EWSWriter
{
    internal static class Common
    {
        internal static string UserName;

        internal static string PassWord;

        internal static bool ISOffice365UserImpersonation;

        internal static string SamAccount;

        internal static string TempPath;
    }
}
