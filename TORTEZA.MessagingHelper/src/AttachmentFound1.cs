namespace TORTEZA.MessagingHelper
{
    /// <summary>
    /// Raised by MailManipulator for each attachment it maps.
    /// </summary>
    public delegate void AttachmentFound1(object p_obj);
}
