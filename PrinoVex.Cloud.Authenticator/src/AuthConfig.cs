/*
 * Holds one sign-in's settings, filled through chained setters that each reject null or empty
 * input, store it and return the same instance. Build returns that instance unchanged, so any
 * setting never set stays null. Setting the email also sets DomainName.
 */
using System;
using System.Collections.Generic;

namespace PrinoVex.Cloud.Authenticator
{
    public class AuthConfig
    {
        public string ClientID { get; private set; }
        public string UserEmailAddress { get; private set; }
        public List<string> Scopes { get; private set; }
        public string DomainName { get; private set; }

        public AuthConfig SetClientID(string ClientID)
        {
            if (string.IsNullOrEmpty(ClientID)) { throw new ArgumentNullException(nameof(ClientID)); }
            this.ClientID=ClientID;
            return this;
        }

        public AuthConfig SetScopes(List<string> Scopes)
        {
            this.Scopes=Scopes??throw new ArgumentNullException(nameof(Scopes));
            return this;
        }
        public AuthConfig SetDomainName(string DomainName)
        {
            if (string.IsNullOrEmpty(DomainName)) { throw new ArgumentNullException(nameof(DomainName)); }
            this.DomainName=DomainName;
            return this;
        }

        public AuthConfig SetUserEmailAddress(string UserEmailAddress,bool extractDomainName=false)
        {
            if (string.IsNullOrEmpty(UserEmailAddress)) { throw new ArgumentNullException(nameof(UserEmailAddress)); }
            // Takes the text after the last '@', so "x@y" gives "y". With no '@', LastIndexOf
            // returns -1 and the whole address is kept. A trailing '@' gives an empty string,
            // which makes SetDomainName throw.
            string domainNameExtracted=UserEmailAddress.Substring(UserEmailAddress.LastIndexOf('@')+1);
            SetDomainName(domainNameExtracted);
            this.UserEmailAddress=UserEmailAddress;
            return this;
        }
        public AuthConfig Build()
        {
            return this;
        }
    }
}
