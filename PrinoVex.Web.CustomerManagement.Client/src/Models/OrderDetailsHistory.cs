/*
 * Carries a quota value with a reference id and free-text comments, and serves as the parameter
 * type of UpdateQuotaAsync.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PrinoVex.Web.CustomerManagement.Client.Models
{
    public class OrderDetailsHistory
    {

        public int Quota { get; set; }
        public string ReferenceID { get; set; }
        public string Comments { get; set; }
    }
}
