// Stand-in for the licence server (customer-management API) that PrinoVex.Web.CustomerManagement.Client
// talks to. The real server is not rebuilt: this one listens on this machine and refuses every request
// with 401 Unauthorized. It issues, validates and stores nothing.
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace LicenseServer
{
    public static class Program
    {
        /// <summary>
        /// The address the client's Development environment points at.
        /// </summary>
        public const string DefaultPrefix = "http://localhost:5000/";

        /// <summary>
        /// Starts listening on p_Prefix and answers every request with 401 until the listener is stopped.
        /// </summary>
        public static HttpListener Start(string p_Prefix = DefaultPrefix)
        {
            HttpListener l_Listener = new HttpListener();
            l_Listener.Prefixes.Add(p_Prefix);
            l_Listener.Start();
            Thread l_Thread = new Thread(() =>
            {
                while (l_Listener.IsListening)
                {
                    HttpListenerContext l_Context;
                    try
                    {
                        l_Context = l_Listener.GetContext();
                    }
                    catch (Exception)
                    {
                        break;
                    }
                    Refuse(l_Context);
                }
            });
            l_Thread.IsBackground = true;
            l_Thread.Start();
            return l_Listener;
        }

        private static void Refuse(HttpListenerContext p_Context)
        {
            byte[] l_Body = Encoding.UTF8.GetBytes("{\"Message\":\"Licence server stand-in: request refused.\"}");
            p_Context.Response.StatusCode = (int)HttpStatusCode.Unauthorized;
            p_Context.Response.ContentType = "application/json";
            p_Context.Response.ContentLength64 = l_Body.Length;
            p_Context.Response.OutputStream.Write(l_Body, 0, l_Body.Length);
            p_Context.Response.Close();
        }

        public static void Main(string[] args)
        {
            string l_Prefix = args.Length > 0 ? args[0] : DefaultPrefix;
            HttpListener l_Listener = Start(l_Prefix);
            Console.WriteLine("Licence server stand-in refusing every request on " + l_Prefix + " Press Enter to stop.");
            Console.ReadLine();
            l_Listener.Stop();
        }
    }
}
