/*
 * Exception subclass exposing only a message constructor, so callers can catch it by type.
 */
using System;

namespace PrinoVex.Web.CustomerManagement.Client.Exceptions
{
    public class ServerAuthenticationException : Exception
    {
        public ServerAuthenticationException(String Message) : base(Message)
        {
        }
    }
}
