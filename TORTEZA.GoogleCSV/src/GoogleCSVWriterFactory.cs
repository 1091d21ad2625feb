/*
 * Builds a GoogleCSVWriter for the path in the creation parameters, logging and swallowing any
 * constructor exception so that a failure shows up as a null result.
 */
using System;
using log4net;
using TORTEZA.Writer.SysWriterCommon;

namespace TORTEZA.GoogleCSV
{
    /// <summary>
    /// Class reponsible to create object of type IWriter
    /// </summary>
    internal class GoogleCSVWriterFactory :Writer.IWriterFactory
    {
        /// <summary>
        /// Shared static logger, set once by the static constructor before any CreateInstance call
        /// can use it.
        /// </summary>
        internal static ILog m_ObjLogger;

        static GoogleCSVWriterFactory()
        {
            m_ObjLogger = LogManager.GetLogger("");
        }
        public override Writer.IWriter CreateInstance(CreateWriterParams p_objCreateParam)
        {
            string l_strMethod = "CreateInstance";
            GoogleCSVWriter l_objGoogleCSVWriter = null;
            try
            {
                l_objGoogleCSVWriter = new GoogleCSVWriter(p_objCreateParam.p_strPath);
            }
            catch (Exception ex)
            {
                m_ObjLogger.Error("GoogleCSVWriterFactory->" + l_strMethod + " :: " + ex.Message);
                m_ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            finally
            {
                p_objCreateParam = null;
            }
            // Null here means construction failed and the error was only logged, so callers must
            // check before use.
            return l_objGoogleCSVWriter;
        }               
    }
}
