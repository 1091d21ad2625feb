using System;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;

namespace TORTEZA.VcardWriter
{
    /// <summary>
    /// Class reponsible to create object of type IWriter
    /// </summary>
    public class VcardWriterFactory : IWriterFactory
    {
        /// <summary>
        /// Builds a VcardWriter for the folder in p_strPath, writing the vCard version that
        /// FileFormat names (2 for 2.1, 3 for 3.0, 4 for 4.0). If construction throws, the error
        /// is logged and null is returned.
        /// </summary>
        public override IWriter CreateInstance(CreateWriterParams p_objCreateParam)
        {
            string l_strMethod = "CreateInstance";
            VcardWriter l_objVcardWriter = null;
            try
            {
                l_objVcardWriter = new VcardWriter(p_objCreateParam.p_strPath, p_objCreateParam.FileFormat);
            }
            catch (Exception ex)
            {
                MessageClass.m_ObjLogger.Error("VcardWriterFactory->" + l_strMethod + " :: " + ex.Message);
                MessageClass.m_ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            finally
            {
                p_objCreateParam = null;
            }
            return l_objVcardWriter;
        }
    }
}
