namespace PrinoVex.Web.CustomerManagement.Client.Models
{
    /// <summary>
    /// LicenseValidity
    /// </summary>
    public class LicenseValidity
    {
        /// <summary>
        /// 64-bit identifier of this activation.
        /// </summary>
        public long ActivationID { get; set; }
        public bool ActivationStatus { get; set; }
        /// <summary>
        /// This is an int, unlike the 64-bit quota in LicenseQuota. int.MaxValue in Remaining or
        /// Consumed marks a license that is not consumable, not a real count.
        /// </summary>
        public int Quota { get; set; }

        /// <summary>
        /// This field is populated if the License is Consumable. Else it will have int.MaxValue
        /// </summary>
        public int Remaining { get; set; }

        /// <summary>
        /// This field is populated if the License is Consumable. Else it will have int.MaxValue
        /// </summary>
        public int Consumed { get; set; }
        public string Message { get; set; }


        /// <summary>
        /// If the token sent has valid issuer signature that means the token was issued by the CRM server. Please Validate the Issuer Signature.
        /// </summary>
        public string IssuerSignature { get; set; }
    }
}
