/*
 * Declares a callback type that receives a file id, a chunk index and a boolean status for an
 * appended chunk.
 */
namespace TORTEZA.Writer.IMailboxWriter
{
    public delegate void OnChunkAppend(string p_FileId, int p_ChunkIndex, bool p_status);
}
