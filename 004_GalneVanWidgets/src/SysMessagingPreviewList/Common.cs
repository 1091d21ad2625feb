using System.Collections.Generic;

namespace GalneVan.Widgets.SysMessagingPreviewList
{
    /// <summary>
    /// State the item lists share.
    /// </summary>
    internal class Common
    {
        /// <summary>
        /// Maps a key code (Keys value) to the list command it runs: "down", "up", "check" or
        /// "checkall".
        /// </summary>
        internal Dictionary<int, string> m_strShortcutKeys = new Dictionary<int, string>();
    }
}
