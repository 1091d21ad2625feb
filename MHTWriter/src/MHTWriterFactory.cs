/*
 * Builds the MHT writer by passing the path from the create parameters to a new MHTManager.
 */
using System;
using TORTEZA.Writer;

namespace MHTWriter
{
    public class MHTWriterFactory : IWriterFactory
    {
        public override IWriter CreateInstance(TORTEZA.Writer.SysWriterCommon.CreateWriterParams p_objCreateParam)
        {
            string MethodName="CreateInstance";
            MHTWriter objMHTWriter = null;
            try
            {
                // The manager logs its own setup failures, so this catch only sees exceptions
                // raised before its constructor runs, such as a null parameter object; null is
                // then returned.
                objMHTWriter = new MHTManager(p_objCreateParam.p_strPath);
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("MHTWriterFactory->" + MethodName + " :: " + ex.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            finally
            {
                p_objCreateParam = null;
            }

            return objMHTWriter;
        }

    }
}
