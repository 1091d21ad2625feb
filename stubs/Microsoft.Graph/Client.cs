// Stand-in for the Office 365 Graph service client (Microsoft.Graph v4 request API).
// No request reaches a server: each one is authenticated like the real client does and then
// fails as a network failure would, with a ServiceException carrying an HttpRequestException.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Microsoft.Graph
{
    /// <summary>
    /// Adds the credentials to an outgoing request.
    /// </summary>
    public interface IAuthenticationProvider
    {
        Task AuthenticateRequestAsync(HttpRequestMessage request);
    }

    public delegate Task AuthenticateRequestAsyncDelegate(HttpRequestMessage request);

    /// <summary>
    /// Hands each request to the caller's delegate.
    /// </summary>
    public class DelegateAuthenticationProvider : IAuthenticationProvider
    {
        public AuthenticateRequestAsyncDelegate AuthenticateRequestAsyncDelegate { get; set; }

        public DelegateAuthenticationProvider(AuthenticateRequestAsyncDelegate authenticateRequestAsyncDelegate)
        {
            this.AuthenticateRequestAsyncDelegate = authenticateRequestAsyncDelegate;
        }

        public Task AuthenticateRequestAsync(HttpRequestMessage request)
        {
            if (this.AuthenticateRequestAsyncDelegate != null)
            {
                return this.AuthenticateRequestAsyncDelegate(request);
            }
            return Task.FromResult(0);
        }
    }

    /// <summary>
    /// Root of the request builders; the base URL is the service root, e.g. https://graph.microsoft.com/v1.0.
    /// </summary>
    public class GraphServiceClient
    {
        public string BaseUrl { get; private set; }
        public IAuthenticationProvider AuthenticationProvider { get; private set; }

        public GraphServiceClient(string baseUrl, IAuthenticationProvider authenticationProvider)
        {
            if (string.IsNullOrEmpty(baseUrl)) { throw new ArgumentNullException(nameof(baseUrl)); }
            this.BaseUrl = baseUrl.TrimEnd('/');
            this.AuthenticationProvider = authenticationProvider;
        }

        public GraphServiceUsersCollectionRequestBuilder Users
        {
            get { return new GraphServiceUsersCollectionRequestBuilder { RequestUrl = this.BaseUrl + "/users", Client = this }; }
        }
    }

    /// <summary>
    /// Error body of a failed request.
    /// </summary>
    public class Error
    {
        public string Code { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// Raised for every failed request; the text holds "Code: &lt;code&gt;" as callers look for it.
    /// </summary>
    public class ServiceException : Exception
    {
        public Error Error { get; private set; }

        public ServiceException(Error error, Exception innerException = null)
            : base(error != null ? error.Message : null, innerException)
        {
            this.Error = error;
        }

        public override string ToString()
        {
            return "Code: " + (this.Error != null ? this.Error.Code : null) + Environment.NewLine
                + "Message: " + this.Message + Environment.NewLine + base.ToString();
        }
    }

    /// <summary>
    /// Common part of the requests: authenticates the message, then fails for want of a network.
    /// </summary>
    public abstract class BaseRequest
    {
        public string RequestUrl { get; internal set; }
        public GraphServiceClient Client { get; internal set; }

        protected async Task<T> SendAsync<T>(HttpMethod method)
        {
            using (HttpRequestMessage request = new HttpRequestMessage(method, this.RequestUrl))
            {
                if (this.Client.AuthenticationProvider != null)
                {
                    await this.Client.AuthenticationProvider.AuthenticateRequestAsync(request);
                }
            }
            throw new ServiceException(
                new Error { Code = "generalException", Message = "An error occurred sending the request." },
                new HttpRequestException("The Office 365 Graph service cannot be reached: " + this.RequestUrl));
        }
    }
}
