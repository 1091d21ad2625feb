  /*
   * Coded values shared by the client models and helpers. CategoryType and OrderStatus start at 1
   * and LicenseType at 1000, so a default-initialized field of those types holds a value no member
   * names.
   */
  namespace PrinoVex.Web.CustomerManagement.Client
  {
    public class Enums
    {
        /// <summary>
        /// CRMClientFactory maps Default, v1 and any other value to CRMClient_v1.
        /// </summary>
        public enum Version
        {
            Default=0,
            v1=1
        }
        /// <summary>
        /// UrlHelper turns each member into a base URL, and values outside these three fall back to
        /// the Production URL.
        /// </summary>
        public enum Environment
        {
            Development=0,
            Staging=1,
            Production=2
        }

        public enum DomainType
        {
            Private=0,
            Public=1
        }
        /// <summary>
        /// MigrationSummary tags its four CategorySummary fields with these members.
        /// </summary>
        public enum CategoryType
        {
            Document = 1,
            Email = 2,
            Calendar = 3,
            Contact = 4
        }
        public enum LicenseEvaluation
        {
            OldCRM=0,
            NewCRM=1,
            NewCRM_SkipDomainCheck=2
        }
        public enum OrderStatus
        {
            Order_Received = 1,
            License_Sent = 2,
            License_Activated = 3,
            License_Resent = 4,
            License_Reissued = 5,
            Cancelled = 6,
            Refunded = 7
        }
        /// <summary>
        /// LicenseDetails serializes this enum by member name under the JSON key ResourceName, so
        /// renaming a member changes the text sent and read.
        /// </summary>
        public enum LicenseCategory
        {
            Machine = 0,
            User = 1,
            Size = 2,
            Team = 3,
            Site = 4,
            Units = 5,
            PublicFolder = 6,
        }
        public enum LicenseType
        {
            Personal=1000,
            Business=1001,
            Enterprise=1002,
            Quota=1003
        }
        public enum MigrationProvider
        {
            GSuite=0,
            Office365=1,
            FileSystem=2,
            ExchangeServer=3,
            Outlook=4,
            IMAP=5,
            LotusNotes=6,
            CSV=7,
            MBOX=8,
            GoogleVault=9,
            Office365Archive=10,
            EML=11,
            DownloadMBOX=12,
            MSG=13,
            PDF=14,
            Users = 15,
            Computer = 16,
            Printer = 17,
            SharedFolders = 18,
            Contact = 19,
            Group = 20,
            GroupPolicy = 21,
            Elasticsearch = 22,
            ExchangeArchive = 23,
            Zimbra= 24,
            M365Litigation=25,
            M365ArchiveLitigation=26
        }
    }
}
