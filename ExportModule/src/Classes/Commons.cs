/*
 * Holds process-wide static values: the UI language code, a product name built from two app
 * settings, and a resource manager that controls create on first use and then share.
 */
using SYSLocalLibrary;

namespace ExportModule.Classes
{
    public class Commons
    {
        public class Strings
        {
            public Strings()
            {
            }

            public static string AppLanguage = "en-US";
            public static string Product_Name = System.Configuration.ConfigurationManager.AppSettings.Get("Company") + " " + System.Configuration.ConfigurationManager.AppSettings.Get("Product");

        }

        public class ClassObjects
        {
            public ClassObjects()
            {
            }

            /// <summary>
            /// Stays null until a control such as VcardVersion creates it, after which every later
            /// caller reuses that one instance.
            /// </summary>
            public static ClassResourceManager ResourceStrManager;
        }
    }
}
