/*
 * Builds the ICRMClient for an environment and product id. Every version, including null and
 * values not in the enum, yields a CRMClient_v1.
 */
using static PrinoVex.Web.CustomerManagement.Client.Enums;
using PrinoVex.Web.CustomerManagement.Client;

namespace PrinoVex.Web.CustomerManagement.Client.Factory
{
    public static class CRMClientFactory
    {
        public static ICRMClient GetInstance(Environment environment, long productId , Version? version = null)
        {
            // A null version is treated as Default before the switch.
            if (version == null)
                version = Version.Default;

            switch (version)
            {

                case Version.Default:
                case Version.v1:
                    return new CRMClient_v1(environment,productId);                                      
                default:
                    return new CRMClient_v1(environment, productId);

            }

        }
    }
}
