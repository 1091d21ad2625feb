/*
 * Client bound to one deployment. The constructor passes the product id to the CRMClient base and
 * points the client at the base URL that UrlHelper picks for the given environment.
 */
using PrinoVex.Web.CustomerManagement.Client.Models;
using System;
using Newtonsoft.Json;
using System.Security.Claims;
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http.Headers;
using System.Net.Http;
using PrinoVex.Web.CustomerManagement.Client.Exceptions;
using PrinoVex.Web.CustomerManagement.Client.Helpers;


namespace PrinoVex.Web.CustomerManagement.Client
{
    public class CRMClient_v1 : CRMClient
    {
        public CRMClient_v1(Enums.Environment environment, long productId) : base(productId)
        {
            SetBaseUrl(UrlHelper.GetBaseUrl(environment));
        }
    }
}
