/*
 * Exception with two constructors: one takes only a message, and the other also keeps the inner
 * exception that caused it.
 */
using System;

namespace PrinoVex.Web.CustomerManagement.Client.Exceptions
{
    public class KeyValidationException : Exception
    {
        public KeyValidationException(String Message) : base(Message)
        {
        }

        public KeyValidationException(String Message, Exception innerException) : base(Message, innerException)
        {
        }
    }
}
