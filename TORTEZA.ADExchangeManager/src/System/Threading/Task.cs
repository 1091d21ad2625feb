/*
 * Declares an internal System.Threading.Task that keeps a caller-supplied delegate producing a
 * Microsoft.Identity.Client AuthenticationResult.
 */
using System;
using Microsoft.Identity.Client;

namespace System.Threading
{
    internal class Task
    {
        private Func<AuthenticationResult> m_funcAcquireToken;

        public Task(Func<AuthenticationResult> p_funcAcquireToken)
        {
            // The delegate is stored as given, without a null check.
            this.m_funcAcquireToken = p_funcAcquireToken;
        }
    }
}
