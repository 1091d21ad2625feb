using System.Configuration;
using SYSLocalLibrary;

namespace TORTEZA.ADExchangeManager
{
    #region ADResourseMapper class
    public class ADResourseMapper
    {
        /// <summary>
        /// Selected language.
        /// </summary>
        public static string str_SelectedLanguage;

        public ADResourseMapper()
        {
        }

        static ADResourseMapper()
        {
            // The language is read from config once, when the type is first used. Changing
            // SelectedLanguage later does not affect ResourceFetcher, which reads the config key
            // again on every call.
            str_SelectedLanguage = ConfigurationManager.AppSettings["Language"];
        }

        /// <summary>
        /// To get or set selected language.
        /// </summary>
        public static string SelectedLanguage
        {
            get { return str_SelectedLanguage; }
            set { str_SelectedLanguage = value; }
        }
    }
    #endregion ADResourseMapper class

    #region ResourceFetcher class
    public class ResourceFetcher
    {
        /// <summary>
        /// Local resource manager variable.
        /// </summary>
        public static ClassResourceManager LocalManager;
        /// <summary>
        /// To get string according to specified language.
        /// </summary>
        /// <param name="p_name">string p_name</param>
        /// <returns>string of perticular language.</returns>
        public static string GetString(string p_name)
        {
            // Throws if the "Language" app setting is missing. When the key has no localized text,
            // the key name itself is returned, so callers always get a non-null string.
            string text = LocalManager.GetString(p_name, ConfigurationManager.AppSettings["Language"].ToString());
            if (text == null)
                text = p_name;
            return text;
        }
        static ResourceFetcher()
        {
            // The resource base name must match the embedded resource name in this assembly, or
            // every lookup falls back to the key.
            LocalManager = new ClassResourceManager("ADExchangeManager.ADExchangeManager", typeof(ResourceFetcher).Assembly);
        }
    }
    #endregion ResourceFetcher class
}
