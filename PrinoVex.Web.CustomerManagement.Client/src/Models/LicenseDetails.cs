/*
 * Pairs a license category with an activation code, and the category travels in JSON as its member
 * name under the key ResourceName.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PrinoVex.Web.CustomerManagement.Client.Models
{
    /// <summary>
    /// LicenseDetails
    /// </summary>
    public class LicenseDetails
    {
        [JsonProperty("ResourceName")]
        [JsonConverter(typeof(StringEnumConverter))]
        public Enums.LicenseCategory LicenseCategory { get; set; }
        public String ActivationCode { get; set; }

    }
}
