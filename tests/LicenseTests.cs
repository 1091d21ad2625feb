/*
 * Checks how the customer-management client maps failures to its exceptions and which base address
 * each environment gets. Also checks what the licence utilities report when no usable licence file
 * exists. The client tests call a local HTTP listener that refuses requests, then repeat the call
 * with it closed. The licence-file test writes plain XML and checks that nothing is read or
 * created from it.
 */
using System.IO;
using System.Net;
using System.Threading.Tasks;
using PrinoVex.Web.CustomerManagement.Client;
using PrinoVex.Web.CustomerManagement.Client.Exceptions;
using PrinoVex.Web.CustomerManagement.Client.Factory;
using PrinoVex.Web.CustomerManagement.Client.Helpers;
using SysLicensGeneration;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 002 customer-management client against the refusing licence-server stand-in, and 038 licence file status.
    /// </summary>
    public class LicenseTests
    {
        [Fact]
        public async Task CrmClient_LicenseServerRefuses_ThrowsServerAuthentication()
        {
            // Development resolves to this machine (see the base-address test), so the client
            // reaches this listener.
            HttpListener server = LicenseServer.Program.Start();
            try
            {
                ICRMClient client = CRMClientFactory.GetInstance(Enums.Environment.Development, 1);
                await Assert.ThrowsAsync<ServerAuthenticationException>(() => client.GetSummary(42));
            }
            finally
            {
                // Closed in finally so the listener is released even when the assert fails.
                server.Close();
            }
            // With the server gone, the same request fails as an ApiException.
            await Assert.ThrowsAsync<ApiException>(() => CRMClientFactory.GetInstance(Enums.Environment.Development, 1).GetSummary(42));
        }

        [Fact]
        public async Task CrmClient_MalformedActivationKey_ThrowsBeforeAnyRequest()
        {
            // The key is checked before any request is sent, so no server is needed even for
            // Production.
            ICRMClient client = CRMClientFactory.GetInstance(Enums.Environment.Production, 1);
            client.ActivationKey = "not-a-token";
            await Assert.ThrowsAsync<TokenMalformedException>(() => client.ValidateActivationKeyAsync());
            // A null key counts as malformed too, and the quota call checks it as well.
            client.ActivationKey = null;
            await Assert.ThrowsAsync<TokenMalformedException>(() => client.GetQuotaAsync());
        }

        [Fact]
        public void UrlHelper_DevelopmentIsThisMachine()
        {
            Assert.Equal("http://localhost:5000/api/", UrlHelper.GetBaseUrl(Enums.Environment.Development));
            // An environment value outside the enum falls back to the remote address.
            Assert.Equal("https://crm.vendor.example/api/", UrlHelper.GetBaseUrl((Enums.Environment)99));
        }

        [Fact]
        public void SysLicenseUtil_NoLicenseFile_ReportsDemoState()
        {
            // These four values are what the utilities report when no licence file is present.
            Assert.Equal(LicenseStatus.UnableToUpdateLicensFile, SysLicenseUtil.GetLicenseStatus());
            Assert.Equal(0, SysLicenseUtil.GetRemainingDays());
            Assert.Equal("", SysLicenseUtil.GetAppId());
            Assert.Equal("0", SysLicenseUtil.GetMaxUserAllowed());
        }

        [Fact]
        public void LicenseDetails_UnreadableOrPlainFile_NoLicenseRead()
        {
            string dir = Path.Combine(Path.GetTempPath(), "LicenseTests");
            Directory.CreateDirectory(dir);
            string lic = Path.Combine(dir, "Product.Lic");
            File.WriteAllText(lic, "<DATA><PRODUCTNAME>Product</PRODUCTNAME><VERSION>DEMO</VERSION></DATA>");
            var details = new LicenseDetails();

            Assert.Null(details.GetXMLDetails(lic));
            Assert.Null(SysLicenseUtil.GetProductName(lic));
            // A null path gives null rather than an exception.
            Assert.Null(SysLicenseUtil.GetProductName(null));

            // A plain licence XML is never turned into a licence file.
            string xml = Path.Combine(dir, "License.xml");
            File.WriteAllText(xml, "<DATA><GUID/><PRODUCTNAME>Product</PRODUCTNAME><VERSION>DEMO</VERSION><DEMOPERIOD>30</DEMOPERIOD></DATA>");
            string dest = Path.Combine(Path.GetTempPath(), "LicenseTestsOut");
            Directory.CreateDirectory(dest);
            // Returns false, yet still sets product from the XML's PRODUCTNAME.
            Assert.False(details.CreateFullVersion(false, true, true, xml, 365, dest, out string product));
            Assert.Equal("Product", product);
            Assert.Empty(Directory.GetFiles(dest));
            // The call removes the folder holding the source XML, so only dest is left to delete.
            Assert.False(Directory.Exists(dir));
            // A non-recursive delete succeeds here only because the empty check above holds.
            Directory.Delete(dest);
        }
    }
}
