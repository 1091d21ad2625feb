using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using static PrinoVex.Web.CustomerManagement.Client.Enums;

namespace PrinoVex.Web.CustomerManagement.Client.Models
{
    /// <summary>
    /// Class to hold Order Details.
    /// Eg. No.Of Users whom the application is to be licenesed to , Quota , 
    /// </summary>
    public class OrderDetails
    {
        public int Quota { get; set; }
        /// <summary>
        /// With no string converter, these enums travel as numbers. Unset, LicenseCategory is
        /// Machine and LicenseEvaluation is OldCRM, while LicenseType and Status (0) match no
        /// member.
        /// </summary>
        public LicenseType LicenseType { get; set; }

        public LicenseCategory LicenseCategory { get; set; }

        public OrderStatus Status { get; set; }

        public Int64 ProductID { get; set; }

        public LicenseEvaluation LicenseEvaluation { get; set; }

    }
}
