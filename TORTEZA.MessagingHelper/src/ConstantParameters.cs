namespace TORTEZA.MessagingHelper
{
    /// <summary>
    /// Constants shared by the messaging helpers.
    /// </summary>
    internal static class ConstantParameters
    {
        /// <summary>
        /// Size, in thousands of bytes, of each block read while hashing a file.
        /// </summary>
        internal const int HASH_BUFFERSIZE = 1024;
    }
}
