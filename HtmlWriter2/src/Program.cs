/*
 * Sets up assembly resolution for the current AppDomain, creates an HTMLWriter behind the IWriter
 * interface and hands it the first command-line argument as the file to process. Any exception is
 * logged rather than allowed to leave Main.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using HtmlWriter2;
using TORTEZA.WriterCommon;
using TORTEZA.Writer;

#region Important extern functions

/// <summary>
/// Static P/Invoke bindings to kernel32 functions that report process identity.
/// </summary>
internal static class Native
{
    [DllImport("kernel32.dll")]
    public static extern uint GetCurrentProcessId();

    [DllImport("kernel32.dll")]
    public static extern uint GetProcessId(IntPtr hwnd);

    [DllImport("Kernel32.Dll")]
    public static extern IntPtr GetCurrentProcess();
}


#endregion // Important extern functions

namespace HTMLWriter2
{
    /// <summary>
    /// Program class
    /// </summary>
    partial class Program
    {
        /// <summary>
        /// Start right here
        /// </summary>
        /// <param name="args"></param>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                AppDomain currentDomain = AppDomain.CurrentDomain;
                // The handler is subscribed before HTMLWriter is constructed, so assemblies the
                // runtime cannot locate while loading the writer's types are routed to it.
                currentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);

                Message.ObjLogger.Error("HTML MAIN STARTS");

                // Create an object HTMLWriter which processes the given input file
                IWriter writer = new HTMLWriter();
                Message.ObjLogger.Error("Initiate IWriter object");
                Message.ObjLogger.Error("Set Multiple Export Progress Call back");
                // Start the HTML writer function with the input file as the parameter
                Message.ObjLogger.Error("HTML Starts to process given files");
                Message.ObjLogger.Error("Main " + Thread.CurrentThread.ManagedThreadId.ToString());
                // With no arguments, args[0] throws IndexOutOfRangeException, which the catch
                // below logs.
                writer.ProcessFile(args[0]);

                Message.ObjLogger.Error("HTML ENDS");
            }
            catch (Exception Ex)
            {
                // The exception is logged and not rethrown, so Main returns normally after a
                // failure.
                Message.ObjLogger.Error(Ex.Message);
                Message.ObjLogger.Error(Ex.StackTrace);
            }
        }
    }
}
