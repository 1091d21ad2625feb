using Logger;

namespace SelriVel.UI.MailPreview
{
    /// <summary>
    /// Holds the logger of the mail preview.
    /// </summary>
    internal class MessageClass
    {
        internal static ExceptionLogger m_objLogFile = new ExceptionLogger("SelriVel.UI.MailPreview");
    }
}
