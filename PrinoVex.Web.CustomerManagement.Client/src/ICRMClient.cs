using System.Threading.Tasks;
using PrinoVex.Web.CustomerManagement.Client.Helpers;
using PrinoVex.Web.CustomerManagement.Client.Models;

namespace PrinoVex.Web.CustomerManagement.Client
{
    /// <summary>
    /// Client contract for activation, quota, summary and order calls. There are two
    /// ActivateLicenseAsync overloads: MachineLicense for directly consumed licenses and
    /// MigrationLicense for migrations with source and destination. The generic summary methods
    /// need a class with a parameterless constructor. The generic UpdateSummaryAsync takes the
    /// license id first, while the non-generic one takes the summary first, so check the argument
    /// order when switching between them. GetRemainingQuota's default request size is 1048576
    /// bytes, that is 1024 × 1024, or 1 MB. UpdateConsumedUnitsAsync adds to the consumed total
    /// instead of replacing it, so sending the same units twice counts them twice. GetOrderDetails
    /// is scoped to the current product id.
    /// </summary>
    public interface ICRMClient
    {
        /// <summary>
        /// AppToken Variable is a token to identify the front end. Ex. Eg. CLI, GUI, Front End Name.
        ///<remarks>
        /// This is used for internal purpose. Setting the value is optional.
        ///</remarks>       
        /// </summary>
        string AppToken { get; set; }

        /// <summary>
        /// Activation Key provided by PrinoVex after license purchase.
        /// </summary>
        string ActivationKey { get; set; }

        /// <summary>
        /// UserAgent variable to identify the client requesting configuration. EG. CLI, GUI, Event, Configuration , Mobile App & Tablets .
        /// </summary>
        string UserAgent { get; set; }

        /// <summary>
        /// This Method validate the Activation Key Provided.
        /// </summary>
        /// <returns></returns>
        Task<bool> ValidateActivationKeyAsync();

        /// <summary>
        /// This method consume license of the service.
        /// </summary>
        /// <param name="machineLicense"></param>
        /// <returns></returns>
        Task<LicenseValidity> ActivateLicenseAsync(MachineLicense machineLicense);

        /// <summary>
        /// This method consume license of the service.
        /// </summary>
        /// <param name="migrationLicense"></param>
        /// <returns></returns>
        Task<LicenseValidity> ActivateLicenseAsync(MigrationLicense migrationLicense);

        /// <summary>
        /// Get the migration summary statistics given the unique licenseID.
        /// </summary>
        /// <param name="licenseId"></param>
        /// <returns></returns>
        Task<MigrationSummary> GetSummary(long licenseId);

        /// <summary>
        /// Gets the Custom/Extended version of the migration summary the given the uniqueLicenseId as MigrationSummary extende <see cref="Client.Models.MigrationSummary"/>
        /// </summary>
        /// <typeparam name="T">Any Custom Class</typeparam>
        /// <param name="licenseId"> Primary LicenseID</param>
        /// <returns></returns>
        Task <T> GetSummaryAsync<T>(long licenseId) where T : class,new();

        /// <summary>
        /// Updates the statistics of the migration (Read Count, Processed Count, Process Start Time, Process Completed Time, Item Count) given the Instance of MigrationSummary and License ID.
        ///<example>
        /// <code>
        ///<![CDATA[
        ///MigrationSummary summary = new MigrationSummary();
        ///summary.Email.ReadCount = 100;
        ///summary.Email.ProcessedCount = 80;
        ///CRMClient CRM = new CRMClient();
        ///CRM.UpdateSummaryAsync(summary , 12334343);
        ///]]>
        ///</code>
        /// </example>
        /// </summary>
        /// <param name="summary">MigrationSummary Object</param>
        /// <param name="licenseId">Primary License ID</param>
        /// <returns></returns>
        Task<MigrationSummary> UpdateSummaryAsync(MigrationSummary summary, long licenseId);

        /// <summary>
        /// Updates the statistics of the migration (Read Count, Processed Count, Process Start Time, Process Completed Time, Item Count) given the Instance of <typeparamref name="T"/>  and License ID.
        ///<example>
        /// <code>
        ///<![CDATA[
        ///MigrationSummary summary = new MigrationSummary();
        ///summary.Email.ReadCount = 100;
        ///summary.Email.ProcessedCount = 80;
        ///CRMClient CRM = new CRMClient();
        ///summary  Stats = await CRM.UpdateSummaryAsync(summary, 44344444, null);
        ///]]>
        ///</code>
        /// </example>
        /// <code>
        /// Overloaded Method With Comparator  -->
        /// <![CDATA[
        ///<example>
        ///     CRMClient CRM = new CRMClient();
        ///     Migration Stats = await CRM.UpdateSummaryAsync(MigrationStatistics,44444444, MyCustomerComparator);
        /// </example>
        ///     ]]>
        /// </code>

        /// </summary>
        /// <param name="summary">MigrationSummary Object</param>
        /// <param name="licenseId">Primary License ID</param>
        /// <param name="Comparator">Custom Comparator Method</param>
        /// <returns></returns>
        Task<T> UpdateSummaryAsync<T>(long licenseID, T summary,System.Collections.Generic.IComparer<T> Comparator) where T : class, new();


        /// <summary>
        /// This method returns the license quota, quota remaining and quota consumed.
        /// </summary>
        /// <returns></returns>
        Task<LicenseQuota> GetQuotaAsync();

        /// <summary>
        /// This method returns the remaining quota.
        /// </summary>
        /// <param name="requestForSize">Requesting Size could be an empty file with size 0, 1 MB, 10 MB, 1 GB , 10 GB etc..</param>
        /// <returns></returns>
        Task<long> GetRemainingQuota(long requestForSize = 1048576);

        /// <summary>
        /// This method changes the domain type from default "Private" to Public.
        /// </summary>
        /// <returns></returns>
        Task<bool> SetDomainType(Enums.DomainType domainType);

        /// <summary>
        /// The method returns the license categor. ( Machine , User ,Domain, Mailbox, UserPoints)      
        /// </summary>
        /// <returns></returns>
        Task<string> GetLicensePlan();

        /// <summary>
        ///  Call this method to add order details initially after an order has been placed. 
        /// </summary>
        /// <param name="OrderDetails">OrderDetails Object</param>
        /// <returns></returns>
        Task<OrderDetails> AddOrderDetails(OrderDetails OrderDetails);

        /// <summary>
        /// Gets the order details having the current product id under the particular order id. 
        /// </summary>
        /// <returns></returns>
        Task<System.Collections.Generic.List<OrderDetails>> GetOrderDetails();

        /// <summary>
        /// Consolidate Activations. Multiple Activation Keys bound to same Order Details
        /// will be consumed together. GSuiteToPST -> User ,PSTToMailbox -> Domain
        /// GoogleDrive -> User , PSTToOffice365 -> Domain
        /// </summary>
        /// <returns></returns>
        Task<System.Collections.Generic.List<LicenseDetails>> ConsolidateActivations();

        /// <summary>
        /// Update the amount quota in the license of the final consumer. The tool can have a
        /// quota of 10 users, 50GB, 10 Machine etc.
        /// </summary>
        /// <param name="OrderDetailsHistory"></param>
        /// <returns></returns>
        Task<bool> UpdateQuotaAsync(OrderDetailsHistory OrderDetailsHistory);

        /// <summary>
        /// Updates the consumed units in the license of the final consumer.
        /// </summary>
        /// <param name="licenseID"> Primary LicenseID</param>
        /// <param name="UnitsConsumed"> The total consumed units will be incremented with this value.</param>
        /// <remarks>
        /// This method is valid for Per Unit Licenses.
        /// </remarks>
        /// <returns></returns>
        Task UpdateConsumedUnitsAsync(long licenseID, int UnitsConsumed);
    }
}
