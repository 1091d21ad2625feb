namespace PrinoVex.Web.CustomerManagement.Client.Models
{
    /// <summary>
    /// Used for Directly Consumable Licenses
    /// </summary>

    public class MachineLicense
    {

        /// <summary>
        /// The only field sent for a machine activation; it has no source or destination.
        /// </summary>
        public string ConsumptionID { get; set; }
    }
}
