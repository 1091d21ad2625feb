using System;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;

namespace TORTEZA.YahooCSVWriter
{
    /// <summary>
    /// Class reponsible to create object of type IWriter
    /// </summary>
    public class YahooCSVWriterFactory : IWriterFactory
    {
        /// <summary>
        /// Builds a YahooCSVWriter for the folder in p_strPath. If construction throws, the error is
        /// logged and null is returned.
        /// </summary>
        public override IWriter CreateInstance(CreateWriterParams p_objCreateParam)
        {
            string l_strMethod = "CreateInstance";
            YahooCSVWriter l_objYahooCSVWriter = null;
            try
            {
                l_objYahooCSVWriter = new YahooCSVWriter(p_objCreateParam.p_strPath);
            }
            catch (Exception ex)
            {
                YahooCSVWriter.m_ObjLogger = log4net.LogManager.GetLogger("");
                YahooCSVWriter.m_ObjLogger.Error("YahooCSVWriterFactory->" + l_strMethod + " :: " + ex.Message);
                YahooCSVWriter.m_ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            finally
            {
                p_objCreateParam = null;
            }
            return l_objYahooCSVWriter;
        }
    }
}
