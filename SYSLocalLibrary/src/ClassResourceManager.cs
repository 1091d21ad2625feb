using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace SYSLocalLibrary
{
    /// <summary>
    /// Reads the localized strings of one resource base name in one assembly.
    /// </summary>
    public class ClassResourceManager
    {
        /// <summary>
        /// Culture name (e.g. "de", "pt-PT") of the language that the program chose; it is
        /// used for every lookup while set.
        /// </summary>
        public static string setLanguage { get; set; }

        private readonly ResourceManager m_objResourceManager;

        /// <summary>
        /// Maps a key code (a Keys value) to the list command it runs: "down", "up", "check"
        /// (Space) or "checkall" (Ctrl+A).
        /// </summary>
        public Dictionary<int, string> m_dictShortcutKeys = new Dictionary<int, string>
        {
            { (int)Keys.Down, "down" },
            { (int)Keys.Up, "up" },
            { (int)Keys.Space, "check" },
            { (int)(Keys.Control | Keys.A), "checkall" }
        };

        /// <summary>
        /// Reads the resources named p_strBaseName (e.g. "RalneLio.Tools.OutlookComponent") from p_objAssembly.
        /// </summary>
        public ClassResourceManager(string p_strBaseName, Assembly p_objAssembly)
        {
            m_objResourceManager = new ResourceManager(p_strBaseName, p_objAssembly);
        }

        /// <summary>
        /// Gets the string p_strName in the language that setLanguage chose, else in p_strLanguage,
        /// else in the current UI language. A string that the language lacks comes from its parent
        /// language and then from the neutral resources; a name that no resources hold gives null.
        /// </summary>
        public string GetString(string p_strName, string p_strLanguage)
        {
            string l_strLanguage = setLanguage;
            if (string.IsNullOrEmpty(l_strLanguage))
            {
                l_strLanguage = p_strLanguage;
            }
            CultureInfo l_objCulture = null;
            if (!string.IsNullOrEmpty(l_strLanguage))
            {
                l_objCulture = CultureInfo.GetCultureInfo(l_strLanguage);
            }
            return m_objResourceManager.GetString(p_strName, l_objCulture);
        }
    }
}
