/*
 * Wraps a log4net logger to record exceptions, nested Error trees, SOAP fault details and plain
 * messages, and most exception methods also return a flattened text of what they wrote. The
 * constructor picks the logger by name and then loads XML configuration. LogError and LogDebug
 * follow InnerException chains by recursion, and LogErrorObj also walks Error.InnerError lists.
 * Each level wraps its text in " || " markers, so nesting shows as repeated markers. Most public
 * methods are marked Synchronized, which serializes calls on one instance, but LogWarning,
 * LogInformation and the one-argument LogDebug are not. A failure inside a method is caught and
 * sent to another overload, and the chain ends at the string LogError, which swallows its own
 * failures.
 */
using log4net;
using log4net.Config;
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using System.Web.Services.Protocols;

namespace Logger
{
    /// <summary>
    /// Complete exception details 
    /// </summary>
    public class Error
    {
        /// <summary>
        /// Null or Error message
        /// </summary>
        public string Message;
        /// <summary>
        /// null or inner exception
        /// </summary>
        public Exception InnerException;
        /// <summary>
        /// null or ArrayList of Errors
        /// </summary>
        public ArrayList InnerError;
        /// <summary>
        /// true if innerError is ArrayList of Errors
        /// false if error
        /// </summary>
        public bool isMultiple;

    }

    /// <summary>
    /// Exception logger with support for LogError wrappers
    /// </summary>
    public class ExceptionLogger
    {
        /// <summary>
        /// The one logger every method writes to; assigned in the constructor and not changed
        /// afterwards.
        /// </summary>
        private ILog m_objLogFile;

        /// <summary>
        /// Assign logname
        /// </summary>
        public ExceptionLogger(string LoggerName)
        {
            m_objLogFile = LogManager.GetLogger("LuceneSearchEngine");
            this.m_objLogFile = LogManager.GetLogger(LoggerName);

            // Configuration runs after the logger is assigned, so a failure here can still be
            // reported through LogError, which writes to m_objLogFile.
            this.ConfigureLogFile();
        }

        /// <summary>
        /// Configure for .config file (XML) setting -suport more than one assembly
        /// </summary>
        private void ConfigureLogFile()
        {
            try
            {
                // Reads log4net settings from the application's config file; every new
                // ExceptionLogger calls it again.
                XmlConfigurator.Configure();

            }
            catch (Exception ex)
            {
                LogError("ExceptionLogger", "ConfigureLogFile", ex);
            }
        }

        /// <summary>
        /// Logs the Error's own Message first, then its InnerException chain, then each InnerError
        /// item in list order. A null objError logs nothing and returns null. For example, Message
        /// "A" with no inner parts returns " || A || ".
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public string LogErrorObj(string ClassName, string MethodName, Error objError)
        {
            string strOutMsg = null;
            try
            {
                if (objError != null)
                {
                    LogError(ClassName, MethodName, objError.Message);
                    // Appending to a null string in C# treats the null as empty, so the first
                    // append yields " || A || " rather than failing.
                    strOutMsg += " || " + objError.Message + " || ";
                    if (objError.InnerException != null)
                    {
                        string retMsg = LogError(ClassName, MethodName + "->InnerEx", objError.InnerException);
                        strOutMsg += " || " + retMsg + " || ";
                    }
                    if (objError.InnerError != null)
                    {
                        foreach (object objOb in objError.InnerError)
                        {
                            // Only items whose exact type is Error recurse. Any other item is cast
                            // to Exception. A failed cast, or a null item throwing on GetType,
                            // jumps to the catch below and ends the loop there.
                            if (objOb.GetType() == typeof(Error))
                            {
                                // The nested result is wrapped again, so each level of nesting
                                // adds another pair of " || " markers around its text.
                                string retMsg = LogErrorObj(ClassName, MethodName, (Error)objOb);
                                strOutMsg += " || " + retMsg + " || ";
                            }
                            else
                            {
                                string retMsg = LogError(ClassName, MethodName, (Exception)objOb); ;
                                strOutMsg += " || " + retMsg + " || ";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The text built before the failure is still returned, together with a log entry
                // for the exception that stopped the walk.
                LogError(ClassName, MethodName, ex);
            }

            return strOutMsg;
        }

        /// <summary>
        /// Writes a banner, header, stack trace and closing banner at Fatal level and returns
        /// nothing. A null exception throws inside the try and is logged at Error level instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void LogFatal(string p_ClassName, string p_MethodName, Exception p_ExObj)
        {
            try
            {
                m_objLogFile.Fatal("----------------------FATAL--------------------");
                if (p_ExObj.GetType() == typeof(SoapException) && ((SoapException)(p_ExObj)).Detail != null)
                {

                    // Only a SoapException that carries a Detail reaches this branch; one without
                    // it takes the plain Message branch.
                    m_objLogFile.Fatal(p_ClassName + " -> " + p_MethodName + "() : " + ((SoapException)(p_ExObj)).Detail.InnerText);
                }
                else
                {
                    m_objLogFile.Fatal(p_ClassName + " -> " + p_MethodName + "() : " + p_ExObj.Message);
                }
                m_objLogFile.Fatal("Stack Strace :: " + p_ExObj.StackTrace);
                m_objLogFile.Fatal("----------------------FATAL--------------------");
            }
            catch (Exception ex)
            {
                LogError("ExceptionLogger", "LogFatal", ex);
            }
        }

        /// <summary>
        /// Writes a blank separator, a header, the stack trace and then each inner exception by
        /// recursion. Worked example: "outer" wrapping "inner" returns " || outer ||  ||  || inner
        /// ||  || ", because the inner result " || inner || " is wrapped in a further pair of
        /// markers.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public string LogError(string p_ClassName, string p_MethodName, Exception p_ExObj)
        {
            string strOutputMsg = null;
            try
            {
                m_objLogFile.Error("");
                // The exact-type test means subclasses of SoapException take the Message branch. A
                // SoapException whose Detail is null also takes it.
                if (p_ExObj.GetType() == typeof(SoapException) && ((SoapException)(p_ExObj)).Detail != null)
                {
                    m_objLogFile.Error(p_ClassName + " -> " + p_MethodName + "() : '" + ((SoapException)(p_ExObj)).Detail.InnerText + ":Or:" + p_ExObj.Message + "'");
                    strOutputMsg += " || '" + ((SoapException)(p_ExObj)).Detail.InnerText + ":Or:" + p_ExObj.Message + "' || ";
                }
                else
                {
                    m_objLogFile.Error(p_ClassName + " -> " + p_MethodName + "() : " + p_ExObj.Message);
                    strOutputMsg += " || " + p_ExObj.Message + " || ";
                }
                m_objLogFile.Error("Stack Strace :: " + p_ExObj.StackTrace);
                if (p_ExObj.InnerException != null)
                {
                    string retMsg = LogError(p_ClassName, p_MethodName, p_ExObj.InnerException);
                    strOutputMsg += " || " + retMsg + " || ";
                }

            }

            catch (Exception ex)
            {
                // The fallback goes to the string overload, not back into this one, so a failure
                // here cannot recurse through the same path.
                LogError("ExceptionLogger", "LogError-1", ex.Message);
            }
            return strOutputMsg;
        }

        /// <summary>
        /// Environment values are written at Error level, one per line between star banners, so
        /// they pass any level threshold that admits errors.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void LogMachineDetails()
        {
            try
            {
                m_objLogFile.Error("****Machine Details****");
                m_objLogFile.Error(Environment.UserName);
                m_objLogFile.Error(Environment.UserDomainName);
                m_objLogFile.Error(Environment.MachineName);
                m_objLogFile.Error(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE"));
                m_objLogFile.Error(Environment.Version.ToString());
                m_objLogFile.Error(Environment.OSVersion.ToString());
                m_objLogFile.Error("**********************");
            }
            catch (Exception ex)
            {
                LogError("ExceptionLogger", "LogError-1", ex.Message);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void LogProductDetails(string p_strMessage)
        {
            try
            {
                // The product message goes out at Error level, like the machine details.
                m_objLogFile.Error(p_strMessage);
            }
            catch (Exception ex)
            {
                LogError("ExceptionLogger", "LogError-1", ex.Message);
            }
        }
        //Error
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void LogError(string p_ClassName, string p_MethodName, string p_ErrorMsg)
        {
            // End of the fallback chain. It calls no other method of this class and discards any
            // exception, so a broken logger fails quietly here.
            try
            {
                m_objLogFile.Error("");
                m_objLogFile.Error(p_ClassName + " -> " + p_MethodName + "() : " + p_ErrorMsg);
            }
            catch (Exception)
            {
                //we simply stop logging the error.
            }
        }

        /// <summary>
        /// Writes the caller's message line and then the full exception through the Exception
        /// overload. That overload writes its own blank separator, so two blank lines precede the
        /// entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void LogError(string p_ClassName, string p_MethodName, string p_ErrorMsg, Exception p_ExObj)
        {
            try
            {
                m_objLogFile.Error("");
                m_objLogFile.Error(p_ClassName + " -> " + p_MethodName + "() : " + p_ErrorMsg);
                LogError(p_ClassName, p_MethodName, p_ExObj);
            }
            catch (Exception)
            {
                //we simply stop logging the error.
            }
        }

        /// <summary>
        /// The text returned by the nested LogErrorObj call is discarded; this overload only writes
        /// to the log.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void LogErrorObj(string p_ClassName, string p_MethodName, string p_ErrorMsg, Error objError)
        {
            try
            {
                m_objLogFile.Error("");
                m_objLogFile.Error(p_ClassName + " -> " + p_MethodName + "() : " + p_ErrorMsg);
                LogErrorObj(p_ClassName, p_MethodName, objError);
            }
            catch (Exception)
            {
                //we simply stop logging the error.
            }
        }

        /// <summary>
        /// Not synchronized, so ordering between concurrent calls is left to log4net. The text is
        /// wrapped in single quotes.
        /// </summary>
        public void LogWarning(string p_Info)
        {
            try
            {
                m_objLogFile.Warn("'" + p_Info + "'");
            }
            catch (Exception ex)
            {
                // The failure is recorded through the synchronized Exception overload of LogError.
                LogError("ExceptionLogger", "LogWarning", ex);
            }
        }

        public void LogInformation(string p_Info)
        {
            try
            {
                m_objLogFile.Info("'" + p_Info + "'");
            }
            catch (Exception ex)
            {
                LogError("ExceptionLogger", "LogInformation", ex);
            }
        }
        //Debug
        public void LogDebug(string p_DebugInfo)
        {
            try
            {
                m_objLogFile.Debug("'" + p_DebugInfo + "'");
            }
            catch (Exception ex)
            {
                LogError("ExceptionLogger", "LogDebug", ex);
            }
        }

        /// <summary>
        /// Mirrors the Exception LogError, except that the stack trace goes out at Debug level and
        /// inner exceptions recurse through LogDebug. The SOAP branch does not test Detail. A
        /// SoapException with a null Detail therefore throws before any text is added, and the
        /// method returns null after the catch logs the failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public string LogDebug(string p_ClassName, string p_MethodName, Exception p_ExObj)
        {
            string strOutputMsg = null;
            try
            {
                m_objLogFile.Error("");
                if (p_ExObj.GetType() == typeof(SoapException))
                {
                    m_objLogFile.Error(p_ClassName + " -> " + p_MethodName + "() : '" + ((SoapException)(p_ExObj)).Detail.InnerText + ":Or:" + p_ExObj.Message + "'");
                    strOutputMsg += " || '" + ((SoapException)(p_ExObj)).Detail.InnerText + ":Or:" + p_ExObj.Message + "' || ";
                }
                else
                {
                    m_objLogFile.Error(p_ClassName + " -> " + p_MethodName + "() : " + p_ExObj.Message);
                    strOutputMsg += " || " + p_ExObj.Message + " || ";
                }
                // This line appears only when Debug level is enabled, while the header above is
                // always written at Error level.
                m_objLogFile.Debug("Stack Strace :: " + p_ExObj.StackTrace);
                if (p_ExObj.InnerException != null)
                {
                    string retMsg = LogDebug(p_ClassName, p_MethodName, p_ExObj.InnerException);
                    strOutputMsg += " || " + retMsg + " || ";
                }
            }
            catch (Exception ex)
            {
                LogError("ExceptionLogger", "LogDebug-1", ex.Message);
            }

            return strOutputMsg;
        }
    }
}
