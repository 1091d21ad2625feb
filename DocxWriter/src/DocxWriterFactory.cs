/*
 * Creates the document writer for a CreateWriterParams by passing its path and its subtype's
 * string form to DocxManager. Exceptions thrown during construction are logged through a shared
 * logger and cause a null writer to be returned.
 */
using System;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer.SysWriterCommon;
using TORTEZA.Writer;
using Logger;

namespace DocxWriter
{
    public class DocxWriterFactory : IWriterFactory
    {
        #region Member Variables

        /// <summary>
        /// Static, so a single logger is shared by every factory instance.
        /// </summary>
        public static ExceptionLogger m_objLogFile = new ExceptionLogger("DocumentWriterFactory");

        #endregion

        #region IPSTWriterFactory Members

        public override IWriter CreateInstance(CreateWriterParams p_objCreateParam)
        {
            const string METHOD_NAME = "CreateInstance";
            IWriter _objWriter = null;

            // Runs outside the try, so a null p_objCreateParam or a null objWriterSubTypes throws
            // out of CreateInstance instead of being logged.
            string _strDocumentType = p_objCreateParam.objWriterSubTypes.ToString();

            try
            {
                // A failed license check is caught inside the DocxManager constructor, so it does
                // not reach this catch and a writer without workers is still returned.
                _objWriter = new DocxManager(p_objCreateParam.p_strPath, _strDocumentType);
            }
            catch (Exception exp)
            {
                m_objLogFile.LogError("DocumentWriterFactory", METHOD_NAME, " Exception :" + exp.ToString());
            }
            finally
            {
                // Clearing the parameter affects only this method's copy of the reference, not the
                // caller's object.
                p_objCreateParam = null;
            }
            return _objWriter;
        }

        #endregion
    }
}
