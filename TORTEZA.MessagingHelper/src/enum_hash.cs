namespace TORTEZA.MessagingHelper
{
    /// <summary>
    /// Hash algorithms that HashCodeCalculator computes for files and items.
    /// </summary>
    public enum enum_hash
    {
        MD5,
        SHA1,
        SHA256
    }
}
