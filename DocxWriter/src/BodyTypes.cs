namespace DocxWriter
{
    /// <summary>
    /// Values of Mail.BodyFormat, as the readers set them from the message's body type.
    /// </summary>
    internal static class BodyTypes
    {
        internal const int None = 0;
        internal const int PlainText = 1;
        internal const int RTF = 2;
        internal const int HTML = 3;
    }
}
