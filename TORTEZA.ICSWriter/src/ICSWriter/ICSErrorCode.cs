namespace ICSWriter
{
    /// <summary>
    /// Error codes thrown by the ICS writer; ICSWriterException turns each into its message and
    /// numeric code.
    /// </summary>
    internal enum ICSErrorCode
    {
        PathNull = 1,
        ObjectNull = 2,
        FileNotSaved = 3
    }
}
