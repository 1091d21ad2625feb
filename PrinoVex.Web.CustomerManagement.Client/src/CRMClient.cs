/*
 * Wraps the customer-management server's licence, summary, quota and order endpoints in typed
 * async calls. Most public methods first run CheckActivationKey, then go through SendAsync, which
 * builds the request with its headers, serialises the body to JSON, sends it on the one shared
 * HttpClient and deserialises the answer into the requested type. The activation calls also pass
 * the answer through CheckIssuer before returning it. The identity token is cached in a field
 * across calls and renewed by GetIdentityToken when needed. SetBaseUrl must have set a base
 * address before any call, because every request path is relative.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using PrinoVex.Web.CustomerManagement.Client.Exceptions;
using PrinoVex.Web.CustomerManagement.Client.Helpers;
using PrinoVex.Web.CustomerManagement.Client.Models;

namespace PrinoVex.Web.CustomerManagement.Client
{
    /// <summary>
    /// Talks to the customer-management (licence) server through HttpClient, with JSON bodies.
    /// Every request carries the identity token, the AppToken and the ActivationKey headers.
    /// A 401 or 403 answer throws ServerAuthenticationException, any other failure ApiException.
    /// </summary>
    public class CRMClient : ICRMClient
    {
        /// <summary>
        /// One HttpClient for the life of this object, so a base address set once applies to every
        /// later request.
        /// </summary>
        private readonly HttpClient m_HttpClient;
        /// <summary>
        /// Used in the local key check and sent in some bodies and queries, so a key issued for
        /// another product fails before any request is made.
        /// </summary>
        private readonly long m_ProductId;
        /// <summary>
        /// Cached between calls and replaced whenever TokenHelper judges it invalid or expiring;
        /// left null after a failed generation, so the next request tries again.
        /// </summary>
        private string m_IdentityToken;

        public string AppToken { get; set; }

        public string ActivationKey { get; set; }

        public string UserAgent { get; set; }

        public CRMClient(long productId)
        {
            m_ProductId = productId;
            m_HttpClient = new HttpClient();
        }

        /// <summary>
        /// Sets the server address, e.g. UrlHelper.GetBaseUrl(environment). Request paths are relative to it.
        /// </summary>
        protected void SetBaseUrl(string p_BaseUrl)
        {
            m_HttpClient.BaseAddress = new Uri(p_BaseUrl);
        }

        public async Task<bool> ValidateActivationKeyAsync()
        {
            // The method is async, so a failed key check comes back as a faulted Task rather than
            // a throw at the call.
            CheckActivationKey();
            // The anonymous object serialises to a body like {"ProductID":7}.
            return await SendAsync<bool>(HttpMethod.Post, "license/validate", new { ProductID = m_ProductId });
        }

        public async Task<LicenseValidity> ActivateLicenseAsync(MachineLicense machineLicense)
        {
            CheckActivationKey();
            LicenseValidity l_Validity = await SendAsync<LicenseValidity>(HttpMethod.Post, "license/activate/machine", machineLicense);
            // Runs after the server has accepted the activation. A validity without a matching
            // signature still throws, so the caller never receives it.
            CheckIssuer(l_Validity);
            return l_Validity;
        }

        public async Task<LicenseValidity> ActivateLicenseAsync(MigrationLicense migrationLicense)
        {
            CheckActivationKey();
            LicenseValidity l_Validity = await SendAsync<LicenseValidity>(HttpMethod.Post, "license/activate/migration", migrationLicense);
            CheckIssuer(l_Validity);
            return l_Validity;
        }

        public Task<MigrationSummary> GetSummary(long licenseId)
        {
            // Unlike the licence calls, summary calls skip CheckActivationKey.
            return GetSummaryAsync<MigrationSummary>(licenseId);
        }

        public Task<T> GetSummaryAsync<T>(long licenseId) where T : class, new()
        {
            // For licenseId 42 the path is summary/42; a null body means the request has no
            // Content.
            return SendAsync<T>(HttpMethod.Get, "summary/" + licenseId, null);
        }

        public Task<MigrationSummary> UpdateSummaryAsync(MigrationSummary summary, long licenseId)
        {
            // A null comparer makes the PUT unconditional.
            return UpdateSummaryAsync<MigrationSummary>(licenseId, summary, null);
        }

        /// <summary>
        /// With a Comparator, the summary on the server is read first and left as it is when the
        /// Comparator finds it equal (0) to the given one.
        /// </summary>
        public async Task<T> UpdateSummaryAsync<T>(long licenseID, T summary, IComparer<T> Comparator) where T : class, new()
        {
            if (Comparator != null)
            {
                // This costs an extra GET, and if that GET fails the PUT is never sent.
                T l_Current = await GetSummaryAsync<T>(licenseID);
                if (Comparator.Compare(l_Current, summary) == 0)
                    return l_Current;
            }
            // Returns the server's answer, not the summary that was passed in.
            return await SendAsync<T>(HttpMethod.Put, "summary/" + licenseID, summary);
        }

        public async Task<LicenseQuota> GetQuotaAsync()
        {
            CheckActivationKey();
            return await SendAsync<LicenseQuota>(HttpMethod.Get, "license/quota", null);
        }

        public async Task<long> GetRemainingQuota(long requestForSize = 1048576)
        {
            CheckActivationKey();
            // The default of 1048576 bytes is 1 MiB, giving
            // license/quota/remaining?requestForSize=1048576.
            return await SendAsync<long>(HttpMethod.Get, "license/quota/remaining?requestForSize=" + requestForSize, null);
        }

        public async Task<bool> SetDomainType(Enums.DomainType domainType)
        {
            CheckActivationKey();
            return await SendAsync<bool>(HttpMethod.Put, "license/domaintype", new { DomainType = domainType });
        }

        public async Task<string> GetLicensePlan()
        {
            CheckActivationKey();
            return await SendAsync<string>(HttpMethod.Get, "license/plan", null);
        }

        public async Task<OrderDetails> AddOrderDetails(OrderDetails OrderDetails)
        {
            CheckActivationKey();
            // The order id is read out of the activation key itself, which is why the key is
            // checked first.
            return await SendAsync<OrderDetails>(HttpMethod.Post, "orders/" + TokenHelper.GetOrderId(ActivationKey) + "/details", OrderDetails);
        }

        public async Task<List<OrderDetails>> GetOrderDetails()
        {
            CheckActivationKey();
            return await SendAsync<List<OrderDetails>>(HttpMethod.Get, "orders/" + TokenHelper.GetOrderId(ActivationKey) + "/details?productId=" + m_ProductId, null);
        }

        public async Task<List<LicenseDetails>> ConsolidateActivations()
        {
            CheckActivationKey();
            return await SendAsync<List<LicenseDetails>>(HttpMethod.Get, "license/" + TokenHelper.GetLicenseNumber(ActivationKey) + "/consolidate", null);
        }

        public async Task<bool> UpdateQuotaAsync(OrderDetailsHistory OrderDetailsHistory)
        {
            CheckActivationKey();
            // Both the order id and the order-details id come from the activation key.
            return await SendAsync<bool>(HttpMethod.Put, "orders/" + TokenHelper.GetOrderId(ActivationKey) + "/details/" + TokenHelper.GetOrderDetailsId(ActivationKey) + "/quota", OrderDetailsHistory);
        }

        public Task UpdateConsumedUnitsAsync(long licenseID, int UnitsConsumed)
        {
            // The answer is deserialised as object and discarded; no key check is made here.
            return SendAsync<object>(HttpMethod.Put, "license/" + licenseID + "/units", new UnitsConsumption() { Consumed = UnitsConsumed });
        }

        /// <summary>
        /// The activation key must be a well-formed token issued for this product.
        /// </summary>
        private void CheckActivationKey()
        {
            // A malformed key is rejected before the product test, which could not read it.
            if (!TokenHelper.IsValidToken(ActivationKey))
                throw new TokenMalformedException("The activation key is not a well-formed token.");

            bool l_ForProduct;
            try
            {
                l_ForProduct = TokenHelper.IsKeyForProduct(ActivationKey, m_ProductId);
            }
            catch (Exception ex)
            {
                // Any failure while reading the product from the key reaches callers only as
                // KeyValidationException, with the cause as inner exception.
                throw new KeyValidationException("The activation key has no valid product id.", ex);
            }
            if (!l_ForProduct)
                throw new KeyValidationException("The activation key is not for product " + m_ProductId + ".");
        }

        /// <summary>
        /// An activation is only taken when its IssuerSignature was signed by the CRM server for this key and product.
        /// </summary>
        private void CheckIssuer(LicenseValidity p_Validity)
        {
            // Starts false, so a null validity or any exception during validation ends in
            // InvalidIssuerException.
            bool l_Valid = false;
            try
            {
                if (p_Validity != null)
                    l_Valid = TokenHelper.ValidateLicenseActivation(p_Validity.IssuerSignature, ActivationKey, m_ProductId.ToString());
            }
            catch (Exception)
            {
                l_Valid = false;
            }
            if (!l_Valid)
                throw new InvalidIssuerException("The activation was not signed by the CRM server.");
        }

        /// <summary>
        /// A short-lived identity token, made again when it is near expiry. When it cannot be signed
        /// (the signing key in TokenHelper is a placeholder), the request goes without it.
        /// </summary>
        private string GetIdentityToken()
        {
            if (!TokenHelper.IsValidToken(m_IdentityToken) || TokenHelper.IsTokenExpiring(m_IdentityToken))
            {
                try
                {
                    // A null UserAgent is signed as an empty string.
                    m_IdentityToken = TokenHelper.GenerateIdentityToken(UserAgent ?? String.Empty);
                }
                catch (Exception)
                {
                    // With a null token, SendAsync sends no Authorization header.
                    m_IdentityToken = null;
                }
            }
            return m_IdentityToken;
        }

        private async Task<T> SendAsync<T>(HttpMethod p_Method, string p_Url, object p_Body)
        {
            // The relative path is resolved against the HttpClient's BaseAddress.
            HttpRequestMessage l_Request = new HttpRequestMessage(p_Method, p_Url);
            string l_Token = GetIdentityToken();
            // Each header is added only when it has a value, so a missing token or key sends no
            // header rather than an empty one.
            if (!String.IsNullOrEmpty(l_Token))
                l_Request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", l_Token);
            if (!String.IsNullOrEmpty(AppToken))
                l_Request.Headers.Add("AppToken", AppToken);
            if (!String.IsNullOrEmpty(ActivationKey))
                l_Request.Headers.Add("ActivationKey", ActivationKey);
            if (!String.IsNullOrEmpty(UserAgent))
                l_Request.Headers.TryAddWithoutValidation("User-Agent", UserAgent);
            if (p_Body != null)
                l_Request.Content = new StringContent(JsonConvert.SerializeObject(p_Body), Encoding.UTF8, "application/json");

            HttpResponseMessage l_Response;
            string l_Content;
            try
            {
                // Only HttpRequestException is wrapped; a timeout or cancellation surfaces as the
                // HttpClient's own exception.
                l_Response = await m_HttpClient.SendAsync(l_Request);
                // The body is read even for failed statuses so that it can go into the exception
                // message.
                l_Content = await l_Response.Content.ReadAsStringAsync();
            }
            catch (HttpRequestException ex)
            {
                throw new ApiException("The CRM server could not be reached: " + ex.Message, ex);
            }

            // Checked before the general success test so that 401 and 403 get their own exception
            // type.
            if (l_Response.StatusCode == HttpStatusCode.Unauthorized || l_Response.StatusCode == HttpStatusCode.Forbidden)
                throw new ServerAuthenticationException("The CRM server refused the request (" + (int)l_Response.StatusCode + "): " + l_Content);
            if (!l_Response.IsSuccessStatusCode)
                throw new ApiException("The CRM server answered " + (int)l_Response.StatusCode + ": " + l_Content);

            try
            {
                // A body of true yields a bool; for T = string the body must be a quoted JSON
                // string.
                return JsonConvert.DeserializeObject<T>(l_Content);
            }
            catch (JsonException ex)
            {
                // Malformed JSON is reported as ApiException, with the parser's exception kept as
                // inner exception.
                throw new ApiException("The CRM server answer could not be read.", ex);
            }
        }
    }
}
