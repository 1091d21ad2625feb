using System;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;

namespace TORTEZA.ICSWriter
{
    /// <summary>
    /// Creates the ICS writer that WriterManager loads by this class name.
    /// </summary>
    public class ICSWriterFactory : IWriterFactory
    {
        /// <summary>
        /// Builds a ConvertToICS for the path and size limit in the create parameters. If
        /// construction throws, the error is logged and null is returned.
        /// </summary>
        public override IWriter CreateInstance(CreateWriterParams p_objCreateParam)
        {
            ConvertToICS l_objWriter = null;
            try
            {
                l_objWriter = new ConvertToICS(p_objCreateParam);
            }
            catch (Exception ex)
            {
                ConvertToICS.m_objLogFile.LogError("ICSWriterFactory", "CreateInstance", ex);
            }
            finally
            {
                p_objCreateParam = null;
            }
            return l_objWriter;
        }
    }
}
