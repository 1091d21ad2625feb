using TORTEZA.Writer.SysWriterCommon;

namespace TORTEZA.Writer.IMailboxWriter
{
    /// <summary>
    /// Factory of the writers that export into a mailbox on a server; WriterManager accepts a
    /// factory class derived from it as it does one derived from IWriterFactory.
    /// </summary>
    public abstract class IMailboxWriterFactory
    {
        /// <summary>
        /// Creates an Instance of the mailbox writer
        /// </summary>
        /// <param name="p_objCreateParam">Mailbox, credentials and temp path of the export</param>
        /// <returns>An <see cref="IMailboxWriter">IMailboxWriter</see> object, null on failure</returns>
        public abstract IMailboxWriter CreateInstance(CreateMailboxWriterParams p_objCreateParam);
    }
}
