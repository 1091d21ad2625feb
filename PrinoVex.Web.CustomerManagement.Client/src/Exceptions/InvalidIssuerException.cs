/*
 * Exception with a single message-only constructor and no members of its own.
 */
using System;

namespace PrinoVex.Web.CustomerManagement.Client.Exceptions
{
    public class InvalidIssuerException : Exception
    {
        public InvalidIssuerException(String Message) : base(Message)
        {
        }

    }
}
