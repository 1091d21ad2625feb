using System;
using Logger;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;


namespace CSVWriter
{
    /// <summary>
    /// This is Factory Class For Creating Object of CSVConvertor class(It Is Concreate Class fro Creating Objects))
    /// </summary>

    public class CSVWriterFactory : IWriterFactory
    {
        /// <summary>
        /// Shared by all factory calls; errors from writer construction are logged here instead of
        /// being thrown to the caller.
        /// </summary>
        public static ExceptionLogger m_objLogFile = new ExceptionLogger("CSV_Writer_Factory");

        /// <summary>
        /// This function is used to create new Object of TORTEZA Writer Object.
        /// It uses CreateWriterParams Obj::Which is transfered to it by The Caller.
        /// CreateWriterParams object Contain Different Functional Object based on request received .
        /// This function initializes the object of CSVWriter class.
        /// </summary>
        /// <param name="p_objCreateParam"> This Object Contain FilePath Of application</param>
        /// <returns>Writer object/instance</returns>
        public override IWriter CreateInstance(CreateWriterParams p_objCreateParam)
        {
            // Stays null if the CSVWriter constructor throws, so callers must be ready for a null
            // writer.
            CSVWriter m_objResult = null;            

            try
            {
                m_objResult = new CSVWriter(p_objCreateParam);
            }
            catch (System.Exception exc)
            {
                // The exception is logged and swallowed; the caller gets only the null result.
                m_objLogFile.LogError("CSV_Writer_Factory", "CreateInstance", "Exception : " + exc);
            }
            finally
            {
                p_objCreateParam = null;
            }

            return m_objResult;
        }
    }
}
