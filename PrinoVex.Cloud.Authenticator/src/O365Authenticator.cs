/*
 * Signs the user in through the MSAL interactive public-client flow and stores the access token.
 * It then uses that token with Microsoft Graph to test whether the configured user holds an
 * administrator directory role. Authenticate must run before IsAdminUser, because the Graph client
 * is built from AuthToken.
 */
using Microsoft.Graph;
using Microsoft.Identity.Client;
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Threading.Tasks;

namespace PrinoVex.Cloud.Authenticator
{
    public class O365Authenticator : IAuthenticator
    {
        public string AuthToken { get; private set; }
        private readonly AuthConfig _authConfig;

        public O365Authenticator(AuthConfig AuthConfig)
        {
            _authConfig=AuthConfig??throw new ArgumentNullException(nameof(AuthConfig));
        }
        public string Authenticate()
        {
            PublicClientApplicationOptions PCAO = new PublicClientApplicationOptions();
            PCAO.ClientId = _authConfig.ClientID;
            IPublicClientApplication pca = PublicClientApplicationBuilder.CreateWithApplicationOptions(PCAO)
                                                                        .WithRedirectUri("http://localhost")
                                                                        .Build();
            AuthenticationResult authResult = null;
            // Blocks until sign-in finishes. A failure or cancellation is rethrown by Wait as an
            // AggregateException, so AuthToken is left unchanged.
            Task.Run(() => {
                authResult = pca.AcquireTokenInteractive(_authConfig.Scopes)
                            .ExecuteAsync()
                            .Result;
            }).Wait();
            AuthToken = authResult.AccessToken;
            return AuthToken;
        }

        public bool IsAdminUser()
        {
            // Registered before the Graph client is built, so that loading Graph types can fall
            // back to CurrentDomain_AssemblyResolve.
            AppDomain.CurrentDomain.AssemblyResolve+=new ResolveEventHandler(CurrentDomain_AssemblyResolve);
            var graphClient=GetGraphServiceClient(this.AuthToken);
            // Looks the user up by the configured email address and requests the groups and roles
            // the user belongs to.
            IUserMemberOfCollectionWithReferencesRequest userMemberOfRequest=graphClient.Users[_authConfig.UserEmailAddress].MemberOf.Request();
            var memberships=Task.Run(async () =>
            {
                return await userMemberOfRequest.GetAsync();
            }).Result;

            // Because && binds tighter than ||, a role matches when it is typed directoryRole and
            // named COMPANY ADMINISTRATOR, or when it is named GLOBAL ADMINISTRATOR with no type
            // check. Names are compared after upper-casing.
            var adminRole=memberships.Where(membership => membership is DirectoryRole).Cast<DirectoryRole>().ToList()
                        .FirstOrDefault(role => role.ODataType.Equals("#microsoft.graph.directoryRole")
                                           && role.DisplayName.ToUpper().Equals("COMPANY ADMINISTRATOR")
                                              || role.DisplayName.ToUpper().Equals("GLOBAL ADMINISTRATOR"));
            if (adminRole!=null)
            {
                return true;
            }
            return false;
        }
        private GraphServiceClient GetGraphServiceClient(string AuthToken)
        {
            // Joins the Graph constants into the v1.0 base address and sets the given token as a
            // bearer header on each request.
            return new GraphServiceClient(Constants.ServerGraphResource + "/" + Constants.ServerGraphResourceVersion,
               new DelegateAuthenticationProvider(
                  async (requestMessage) => {
                      // Append the access token to the request.
                      requestMessage.Headers.Authorization = new AuthenticationHeaderValue(
                         "bearer", AuthToken);
                  }));
        }
        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Satellite resource lookups are left unresolved by returning null.
            if (args.Name.Contains(".resources")) { return null; }

            //Check in Loaded Domain
            Assembly filecontaining_assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.FullName==args.Name);
            if (filecontaining_assembly!=null)
            {
                return filecontaining_assembly;
            }

            // Check in Load folder
            string assemblyName = args.Name.Split(',')[0]+(".dll".ToLower());
            // Otherwise loads "<simple name>.dll" from the AldaLix folder beside this assembly;
            // LoadFrom throws if the file is absent.
            string loadLocation = System.IO.Directory.GetParent(System.Reflection.Assembly.GetExecutingAssembly().Location).ToString();
            loadLocation = System.IO.Path.Combine(loadLocation, "AldaLix");
            var dllname = System.IO.Path.Combine(loadLocation, assemblyName);
            return System.Reflection.Assembly.LoadFrom(dllname);
        }
    }
}
