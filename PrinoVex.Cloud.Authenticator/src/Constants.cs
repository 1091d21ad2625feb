/*
 * Base addresses for Exchange Web Services and Microsoft Graph. The Graph pair is joined with "/"
 * to form the v1.0 endpoint.
 */
namespace PrinoVex.Cloud.Authenticator
{
    public class Constants
    {
        public const string ServerEWSResource="https://outlook.office365.com/";
        public const string ServerEWSResourceVersion="/EWS/Exchange.asmx";
        public const string ServerGraphResource="https://graph.microsoft.com";
        public const string ServerGraphResourceVersion="v1.0";
    }
}
