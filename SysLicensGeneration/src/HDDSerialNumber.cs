using System.Management;

namespace SysLicensGeneration
{
    /// <summary>
    /// Reads the serial number of this machine's disk.
    /// </summary>
    public class HDDSerialNumber
    {
        /// <summary>
        /// The first disk serial number that WMI reports, or null.
        /// </summary>
        public string getSerialNumber()
        {
            using (ManagementObjectSearcher objSearcher = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_PhysicalMedia"))
            {
                foreach (ManagementObject objDisk in objSearcher.Get())
                {
                    object objSerial = objDisk["SerialNumber"];
                    if (objSerial != null && objSerial.ToString().Trim().Length > 0)
                        return objSerial.ToString().Trim();
                }
            }
            return null;
        }
    }
}
