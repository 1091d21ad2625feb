/*
 * Supplies instant message service names as static properties, each returning its matching
 * ResourceFetcher string on every read, and collects all eight into one array for callers that
 * need the whole set.
 */
namespace SysPreviewControls.UserControls
{
    /// <summary>
    /// Provides Instant Message Address properties
    /// </summary>
    internal class InstantMessageDetails
    {
        public static string GoogleTalk
        {
            get { return ResourceFetcher.GoogleTalk; }
        }

        public static string AIM
        {
            get { return ResourceFetcher.AIM; }
        }

        public static string Yahoo
        {
            get { return ResourceFetcher.Yahoo; }
        }

        public static string Skype
        {
            get { return ResourceFetcher.Skype; }
        }

        public static string QQ
        {
            get { return ResourceFetcher.QQ; }
        }

        public static string MSN
        {
            get { return ResourceFetcher.MSN; }
        }

        public static string ICQ
        {
            get { return ResourceFetcher.ICQ; }
        }

        public static string Jabber
        {
            get { return ResourceFetcher.Jabber; }
        }

        /// <summary>
        /// Returns a fresh eight-element array on each call, ordered GoogleTalk, AIM, Yahoo, Skype,
        /// QQ, MSN, ICQ, Jabber; a property added above appears here only if listed explicitly.
        /// </summary>
        public static string[] GetAllDetails()
        {
            return new[] { GoogleTalk, AIM, Yahoo, Skype, QQ, MSN, ICQ, Jabber};
        }
    }
}
