/*
 * Handles JWTs for the client. Most methods read a token or activation key without verifying it,
 * either to test expiry or format or to pull out a single claim. ValidateLicenseActivation
 * verifies an issuer signature using an HMAC key made from the activation code plus a salt.
 * GenerateIdentityToken signs a short-lived token that names the caller's user agent. The salt
 * field is the class's only state.
 */
namespace PrinoVex.Web.CustomerManagement.Client.Helpers
{
    using global::PrinoVex.Web.CustomerManagement.Client.Exceptions;
    using System;
    using System.IdentityModel.Tokens.Jwt;
    using System.Linq;
    using System.Security.Claims;
    using System.Text;
    using Microsoft.IdentityModel.Tokens;
    using System.Security.Cryptography.X509Certificates;
    using global::PrinoVex.Web.CustomerManagement.Client.Models;

    internal static class TokenHelper
    {
        public static Boolean IsTokenExpiring(String bearerToken)
        {
            var handler = new JwtSecurityTokenHandler();
            var jwtSecurityToken = handler.ReadToken(bearerToken) as JwtSecurityToken;

            // ValidTo is in UTC. A token 3 minutes from expiry gives 3 < 5 and returns true, and
            // an already expired token gives a negative difference and also returns true.
            var diffInMins = (jwtSecurityToken.ValidTo - DateTime.UtcNow).TotalMinutes;
            if (diffInMins < 5)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Checks format only: null or empty input, input that isn't a JWT, or anything ReadToken
        /// throws on yields false, and signature and lifetime are never checked.
        /// </summary>
        public static Boolean IsValidToken(String token)
        {
            try
            {
                if (String.IsNullOrEmpty(token))
                    return false;

                var handler = new JwtSecurityTokenHandler();
                var readToken = handler.ReadToken(token);
                if (readToken is JwtSecurityToken == false)
                    return false;

                return true;
            }
            catch(Exception ex)
            {
               
                return false;
            }
        }

        public static Boolean IsKeyForProduct(String activationkey , Int64 productId)
        {
            var handler = new JwtSecurityTokenHandler();
            var readToken = handler.ReadToken(activationkey);
            var jwtSecurityToken = readToken as JwtSecurityToken;
            var claims = jwtSecurityToken.Claims;
            
            // A key without a productId claim passes null to Int64.Parse, which throws instead of
            // returning false, and a non-numeric value throws FormatException.
            Int64 productIdinKey = Int64.Parse(claims.FirstOrDefault(claim => claim.Type == "productId")?.Value);

            if (productId != productIdinKey)
                return false;


            return true;
        }

        /// <summary>
        /// Returns the orderId claim as text, or null when the key has no such claim, and the key's
        /// signature is not verified.
        /// </summary>
        public static String GetOrderId(String activationKey)
        {
            var handler = new JwtSecurityTokenHandler();
            var readToken = handler.ReadToken(activationKey);
            var jwtSecurityToken = readToken as JwtSecurityToken;
            var claims = jwtSecurityToken.Claims;

            String orderId = claims.FirstOrDefault(claim => claim.Type == "orderId")?.Value;

            return orderId;
        }

        /// <summary>
        /// Same pattern as GetOrderId, for the orderDetailsId claim.
        /// </summary>
        public static String GetOrderDetailsId(String activationKey)
        {
            var handler = new JwtSecurityTokenHandler();
            var readToken = handler.ReadToken(activationKey);
            var jwtSecurityToken = readToken as JwtSecurityToken;
            var claims = jwtSecurityToken.Claims;

            String orderDetailsId = claims.FirstOrDefault(claim => claim.Type == "orderDetailsId")?.Value;

            return orderDetailsId;
        }

        /// <summary>
        /// Reads the certserialnumber claim and returns null when it is absent.
        /// </summary>
        public static String GetLicenseNumber(String activationKey)
        {
            var handler = new JwtSecurityTokenHandler();
            var readToken = handler.ReadToken(activationKey);
            var jwtSecurityToken = readToken as JwtSecurityToken;
            var claims = jwtSecurityToken.Claims;

            String licenseNumber = claims.FirstOrDefault(claim => claim.Type == "certserialnumber")?.Value;

            return licenseNumber;
        }

        internal static Boolean ValidateLicenseActivation(String IssuerSignature, String activationCode, String productId)
        {
            // The signature verifies only if it was made with this exact activation-code-plus-salt
            // string, taken as UTF-8 bytes.
            String secret = activationCode + encryptionSalt;
            // Issuer, audience (the product id) and signing key are checked but lifetime is not,
            // so an expired yet correctly signed token still passes.
            TokenValidationParameters validationParameters = new TokenValidationParameters
            {
                ValidateIssuer=true,
                ValidIssuer = "PrinoVex Software Pvt. Ltd.",
                ValidateAudience=true,
                ValidAudience=productId,
                ValidateLifetime=false,
                ValidateIssuerSigningKey=true,
                IssuerSigningKey=new SymmetricSecurityKey(Encoding.UTF8.GetBytes(secret))
             

            };


            var handler = new JwtSecurityTokenHandler();
            // ValidateToken throws when any check fails, so a bad signature, issuer or audience
            // reaches the caller as an exception rather than a false result.
            var validatedSecurityToken  = handler.ValidateToken(IssuerSignature, validationParameters, out SecurityToken validatedToken);

            if (validatedToken != null)
                return true;

            return false;


        }
        /// <summary>
        /// Appended to every activation code in ValidateLicenseActivation; changing it changes the
        /// HMAC key.
        /// </summary>
        static String encryptionSalt = "<ENCRYPTION_SALT>";


        internal static String GenerateIdentityToken(String UserAgent)
        {
            String key = "<IDENTITY_TOKEN_SIGNING_KEY>"; //Secret key which will be used later during validation  
            byte[] tokenKey = Encoding.ASCII.GetBytes(key);
            var JWtHandler = new JwtSecurityTokenHandler();

            // Carries a fixed Name claim and the caller's UserAgent, is signed with HMAC-SHA256
            // under the same issuer name that ValidateLicenseActivation expects, and expires 20
            // seconds after creation.
            SecurityTokenDescriptor tokenDescriptor = new SecurityTokenDescriptor()
            {
                Subject = new ClaimsIdentity(new Claim[]
                {
                new Claim(ClaimTypes.Name,"CustomerManagement.Client"),
                new Claim("UserAgent",UserAgent)
                }),
                Expires = DateTime.UtcNow.AddSeconds(20),
                SigningCredentials = new SigningCredentials(
                    new SymmetricSecurityKey(tokenKey),
                    SecurityAlgorithms.HmacSha256Signature ),     
                Issuer="PrinoVex Software Pvt. Ltd.",

            };
          
                var token = JWtHandler.CreateToken(tokenDescriptor);
                return JWtHandler.WriteToken(token);
            

        }
    }
}
