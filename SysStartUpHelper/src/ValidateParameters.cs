using System;
using System.Configuration;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Security.Cryptography;
using Microsoft.IdentityModel.Tokens;

namespace SysStartUpHelper
{
    /// <summary>
    /// Checks the licence token that a program is started with.
    /// </summary>
    public static class ValidateParameters
    {
        /// <summary>
        /// Validates p_strToken (a JWT signed with the product's key, for the audience
        /// p_strProductId, not expired) and returns its licence type ("DEMO", "FULL").
        /// A token that does not validate, or no public key in the settings ("Token Public Key",
        /// RSA key XML), gives "".
        /// </summary>
        public static string ValidateJwtToken(string p_strToken, string p_strProductId)
        {
            try
            {
                string l_strPublicKey = ConfigurationManager.AppSettings.Get("Token Public Key");
                if (string.IsNullOrEmpty(l_strPublicKey) || string.IsNullOrEmpty(p_strToken))
                {
                    return "";
                }
                RSA l_Rsa = RSA.Create();
                l_Rsa.FromXmlString(l_strPublicKey);
                TokenValidationParameters l_Params = new TokenValidationParameters();
                l_Params.ValidateIssuer = false;
                l_Params.ValidAudience = p_strProductId;
                l_Params.ValidateLifetime = true;
                l_Params.IssuerSigningKey = new RsaSecurityKey(l_Rsa);
                SecurityToken l_Token;
                ClaimsPrincipal l_Principal = new JwtSecurityTokenHandler().ValidateToken(p_strToken, l_Params, out l_Token);
                Claim l_Claim = l_Principal.FindFirst("LicenseType");
                if (l_Claim != null)
                {
                    return l_Claim.Value;
                }
            }
            catch (Exception)
            {
            }
            return "";
        }
    }
}
