/*
 * Holds three Int64 counts: the total quota, the amount consumed and the amount remaining.
 */
using System;

namespace PrinoVex.Web.CustomerManagement.Client.Models
{
    /// <summary>
    /// LicenseQuota
    /// </summary>
    public class LicenseQuota
    {
        public Int64 Quota { get; set; }
        public Int64 Consumed { get; set; }
        public Int64 Remaining { get; set; }
    }
}
