/*
 * Maps an environment to the base API URL the client calls. Development points at plain HTTP on
 * localhost port 5000, and the other environments point at HTTPS hosts.
 */
namespace PrinoVex.Web.CustomerManagement.Client.Helpers

{
    using System;
    using PrinoVex.Web.CustomerManagement.Client.Exceptions;


    public static class UrlHelper
    {
        public static String GetBaseUrl(Enums.Environment environment)
        {
            switch (environment)
            {
                case Enums.Environment.Development:
                    return "http://localhost:5000/api/";
                case Enums.Environment.Staging:
                    return "https://sales-staging.vendor.example/api/";
                case Enums.Environment.Production:
                        return "https://crm.vendor.example/api/";
                // Values outside the enum fall back to the Production URL.
                default:
                    return "https://crm.vendor.example/api/" ;
            }
        }

    }

}
