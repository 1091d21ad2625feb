/*
 * Exception subclass with only a message constructor and no added state.
 */
using System;

namespace PrinoVex.Web.CustomerManagement.Client.Exceptions
{
    public class TokenMalformedException : Exception
    {
        public TokenMalformedException(String Message) : base(Message)
        {
        }
    }
}
