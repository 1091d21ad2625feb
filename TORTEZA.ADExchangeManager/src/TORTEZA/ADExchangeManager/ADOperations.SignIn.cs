// Stand-in: the Office 365 sign-in service members the EWS/Graph writer reads. The sign-in
// service is not rebuilt here: no token is ever issued, so the maps stay empty, a refresh never
// succeeds and the expiry stays at its default value.
using System;
using System.Collections.Generic;
using Microsoft.Identity.Client;

namespace TORTEZA.ADExchangeManager
{
    public partial class ADOperations
    {
        /// <summary>
        /// Access tokens by account name.
        /// </summary>
        public static Dictionary<string, string> tokenMapping = new Dictionary<string, string>();

        /// <summary>
        /// Sign-in results by account name.
        /// </summary>
        public static Dictionary<string, AuthenticationResult> accountMapping = new Dictionary<string, AuthenticationResult>();

        /// <summary>
        /// Expiry of the Graph token; default while no token was issued.
        /// </summary>
        public static DateTime TokenExpiryTime;

        /// <summary>
        /// Stand-in: renews the EWS token of the account; no token is issued, so it never succeeds.
        /// </summary>
        public static bool RefreshToken(string p_strAccount)
        {
            return false;
        }

        /// <summary>
        /// Stand-in: renews the Graph token of the account; no token is issued, so it never succeeds.
        /// </summary>
        public static bool RefreshTokenGraph(string p_strAccount)
        {
            return false;
        }
    }
}
