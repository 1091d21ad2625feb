/*
 * Declares a callback type that hands its subscriber a last error code as a string.
 */
namespace TORTEZA.Writer.IMailboxWriter
{
    public delegate void GetLastErrorCode(string p_strLastErrorCode);
}
