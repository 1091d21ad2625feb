using System;
 

namespace SysLicensGeneration
{
    /// <summary>
    /// All calls share one LicenseDetails instance and therefore one objLicenseInfo. Calls are not
    /// synchronized.
    /// </summary>
    public static class SysLicenseUtil
    {

        private static LicenseDetails objLiceDetail;

            static SysLicenseUtil()
        {
            objLiceDetail = new LicenseDetails();
        }

        /// <summary>
            /// Get License Status
            /// </summary>
            /// <returns></returns>
        public static LicenseStatus GetLicenseStatus()
        {
            return objLiceDetail.IsFullVersion();
        }


        /// <summary>
        /// Get Product Installed Data
        /// </summary>
        /// <returns></returns>
        public static DateTime GetActivationDate()
        {
            return objLiceDetail.GetProductInstalledDate();
        }


        /// <summary>
        /// Get Remaining Day For expiration
        /// </summary>
        /// <returns></returns>
        public static int GetRemainingDays()
        {
           return objLiceDetail.GetRemainingDayForExpiration();
        }

        /// <summary>
        /// Get AppId
        /// </summary>
        /// <returns></returns>
        public static string GetAppId()
        {
            return objLiceDetail.GetAppId();
        }


        /// <summary>
        /// Returns Product name
        /// </summary>
        /// <param name="p_FileName">License File Name</param>
        /// <returns>Product Name</returns>
        public static string GetProductName(string p_FileName)
        {
            return objLiceDetail.GetProductName(p_FileName);
           
        }

        /// <summary>
        /// Returns Maximum User Allowed by a License Product
        /// </summary>
        /// <returns>Maximum Users</returns>
        public static string GetMaxUserAllowed()
        {
            // Returns a string. "0" means the value could not be read.
            return objLiceDetail.GetMaxUsersAllowed();

        }

     }
}
