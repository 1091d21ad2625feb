using System.Data;
using TORTEZA.SysMessagingItems;

namespace TORTEZA.Writer.IMailboxWriter
{
    /// <summary>
    /// Raised without arguments once a mailbox writer has written every item it was given.
    /// </summary>
    public delegate void ExportCompleted();

    /// <summary>
    /// Reports the result of signing in the mailbox user p_strUserName.
    /// </summary>
    public delegate void UserAuthentication(string p_strUserName, bool p_status);

    /// <summary>
    /// A writer that exports into a mailbox; besides the IWriter jobs it can be stopped, and its
    /// pending items saved and resumed.
    /// </summary>
    public interface IMailboxWriter : IWriter
    {
        event ExportCompleted OnExportCompleted;

        void RaiseExportCompleted();

        /// <summary>
        /// Stops the running export; true when it was stopped
        /// </summary>
        bool StopMailboxWriter();

        /// <summary>
        /// The items that were skipped during the export
        /// </summary>
        object GetSkippedMailList();

        /// <summary>
        /// Writes the items saved by Serialize
        /// </summary>
        bool Resume();

        bool Serialize(string SerializeobjPath);
        bool DeSerialize(string SerializeobjPath);
    }

    /// <summary>
    /// Adds document chunks and the record of migrated items to the mailbox writer.
    /// </summary>
    public interface ImailBoxWriter2 : IMailboxWriter
    {
        void AppendChunk(Folder objFolder, DocumentChunk objDocumentChunk);
        bool Deseriallize(string p_DeserializePath);
        DataTable GetMigratedIDCollection(string p_dataFilePath);
    }
}
