/*
 * Returns resource strings for extra contact fields through static read-only properties, each
 * reading ResourceFetcher.ContactProperty again on every access, and gathers all five into an
 * array.
 */
namespace SysPreviewControls.UserControls
{
    internal class ExtraContactDetails
    {
        public static string HomeFax
        {
            get { return ResourceFetcher.ContactProperty.Home_Fax; }
        }

        public static string WorkFax
        {
            get { return ResourceFetcher.ContactProperty.Work_Fax; }
        }

        public static string IPhone
        {
            get { return ResourceFetcher.ContactProperty.IPhone; }
        }

        public static string Main
        {
            get { return ResourceFetcher.ContactProperty.Main; }
        }

        public static string OtherContacts
        {
            get { return ResourceFetcher.ContactProperty.OtherContacts; }
        }

        /// <summary>
        /// Builds a new five-element array on every call, in the fixed order HomeFax, WorkFax,
        /// IPhone, Main, OtherContacts; callers that index by position depend on that order.
        /// </summary>
        public static string[] GetAllDetails()
        {
            return new[] { HomeFax, WorkFax, IPhone, Main, OtherContacts };
        }
    }
}
