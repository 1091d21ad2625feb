using System;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;
namespace HtmlWriter2
{
    /// <summary>
    /// Class to instantiate HTMLWriter2
    /// </summary>
    public class HTMLWriter2Factory : IWriterFactory
    {
        public const string CLASS_NAME = "HTMLWriter2Factory";

        /// <summary>
        /// Override method to create instance of IWriter i.e. HTMLWriter2
        /// </summary>
        /// <param name="p_objCreateParam">HTMLWriter2 related params</param>
        /// <returns>IWriter</returns>
        public override IWriter CreateInstance(CreateWriterParams p_objCreateParam)
        {
            const string METHOD_NAME = "CreateInstance";
            HtmlWriter2 objHTMLWriter2 = null;
            try
            {
                // create instance of HtmlWriter2
                objHTMLWriter2 = new HtmlManager(p_objCreateParam.p_strPath);
            }
            catch (Exception ex)
            {
                // log exception
                Message.ObjLogger.Error(CLASS_NAME + "->" + METHOD_NAME + " :: " + ex.Message);
                Message.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            finally
            {
                p_objCreateParam = null;
            }
            return objHTMLWriter2;
        }
    }
}
