/*
 * A plain data holder: every property has a public getter and setter with no checks, so each value
 * is whatever the code that fills it assigned.
 */
using System;

namespace SysLicensGeneration
{
    /// <summary>
    /// The values read from a licence file by LicenseDetails.
    /// </summary>
    public class LicenseInfo
    {
        public string LicenseGuid { get; set; }
        public string productName { get; set; }
        public string DemoPeriod { get; set; }
        public string Version { get; set; }
        public string LicenseType { get; set; }
        public string machineID { get; set; }
        public DateTime InstalledDate { get; set; }
        public DateTime ExpiryDate { get; set; }
        /// <summary>
        /// Stored, not computed: nothing here derives it from InstalledDate or ExpiryDate.
        /// </summary>
        public int RemainingDays { get; set; }
    }
}
