namespace SelriVel.UI.MailPreview
{
    /// <summary>
    /// Resource Mapper to Auto get the resource as per name
    /// </summary>
    public class ResourceMapper
    {
        private static string str_SelectedLanguage = "en-US";

        /// <summary>
        /// Language of every lookup of the mail preview's strings; "en-US" until it is assigned.
        /// </summary>
        public static string SelectedLanguage
        {
            set { str_SelectedLanguage = value; }
            get { return str_SelectedLanguage; }
        }
    }
}
