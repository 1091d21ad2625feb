using System;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;

namespace TxtWriter
{
    /// <summary>
    /// Class to instantiate the text writer
    /// </summary>
    public class TxtWriterFactory : IWriterFactory
    {
        /// <summary>
        /// Builds a TxtManager rooted at the path in the create parameters; null if that fails.
        /// </summary>
        public override IWriter CreateInstance(CreateWriterParams p_objCreateParam)
        {
            TxtWriter objTxtWriter = null;
            try
            {
                objTxtWriter = new TxtManager(p_objCreateParam.p_strPath);
            }
            catch (Exception ex)
            {
                Message.m_objLogger.Error("TxtWriterFactory->CreateInstance :: " + ex.Message);
                Message.m_objLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            finally
            {
                p_objCreateParam = null;
            }
            return objTxtWriter;
        }
    }
}
