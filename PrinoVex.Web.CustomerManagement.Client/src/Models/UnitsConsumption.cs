/*
 * Holds a single int count of consumed units, with no other fields.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PrinoVex.Web.CustomerManagement.Client.Models
{
    /// <summary>
    /// Meters.
    /// </summary>
    public class UnitsConsumption
    {
        public int Consumed { get; set; }
    }
}
