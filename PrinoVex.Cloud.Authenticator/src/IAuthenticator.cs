/*
 * Contract: obtain an access token, then check the user's admin status.
 */
namespace PrinoVex.Cloud.Authenticator
{
    public interface IAuthenticator
    {
        string Authenticate();
        bool IsAdminUser();
    }
}
