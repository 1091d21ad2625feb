namespace PrinoVex.Web.CustomerManagement.Client.Models
{
    using static PrinoVex.Web.CustomerManagement.Client.Enums;

    /// <summary>
    ///  Used for Consumable Licenses Eg. GSuiteToPST, Office365ToPST , PSTToOffice365 etc.
    /// </summary>
    public class MigrationLicense
    {
        /// <summary>
        /// Acitvation ID 
        /// </summary>
        public string ConsumptionID { get; set; }

        /// <summary>
        /// Can be usefull if you want to track MigrationMailboxes
        /// </summary>
        public string SourceEmailID { get; set; }

        /// <summary>
        /// Source
        /// </summary>
        public MigrationProvider Source { get; set; }

        /// <summary>
        /// Destination
        /// </summary>
        public MigrationProvider Destination { get; set; }

        /// <summary>
        /// Machine Name
        /// </summary>
        public string MachineName { get; set; }


        /// <summary>
        /// Left null when not tracked. Source and Destination default to GSuite (0) when unset, so
        /// set them explicitly.
        /// </summary>
        public string DestinationEmailID { get; set; }

    }
}
