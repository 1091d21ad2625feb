/*
 * Exception carrying a message and, through the second constructor, an inner exception, with no
 * other members.
 */
using System;

namespace PrinoVex.Web.CustomerManagement.Client.Exceptions
{
    public class ApiException : Exception
    {
        public ApiException(String Message) : base(Message)
        {
        }

        public ApiException(String Message, Exception innerException) : base(Message, innerException)
        {
        }
    }
}
