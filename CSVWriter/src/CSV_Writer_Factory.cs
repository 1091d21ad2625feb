using System;
using System.Runtime.CompilerServices;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;
using Logger;

namespace CSVWriter
{
    /// <summary>
    /// Main Factory Class to return CSV_Writer class object
    /// </summary>
    public class CSV_Writer_Factory : IWriterFactory
    {       
        //System Log File.Which is common for all the classes in the factory.
        public static ExceptionLogger m_objLogFile = new ExceptionLogger("CSV_Writer_Factory");

        /// <summary>
        /// NoInlining keeps this method as its own frame in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IWriter CreateInstance(CreateWriterParams p_objCreateParam)
        {
            //Initialise local variables
            CSV_Writer objCSV_Writer = null;

            // Every exception from the constructor, validation failures included, is caught and
            // written only to the shared log file, never rethrown.
            try
            {
                //Create CSV_Writer object and call its constructor to perform additional validation
                objCSV_Writer = new CSV_Writer(p_objCreateParam);
            }
            catch (Exception e)
            {
                m_objLogFile.LogError("CSV_Writer_Factory", "CreateInstance", "Exception : " + e);
            }
            finally
            {
                //delete create instance of writer parameter object from memory
                p_objCreateParam = null;
            }

            // Null comes back whenever the CSV_Writer constructor threw, so callers must check for
            // null rather than expect an exception.
            return objCSV_Writer;
        }    }
}
