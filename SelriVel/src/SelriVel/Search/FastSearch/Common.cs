/*
 * Shared data types and static state for the fast search feature: an input-parameter bag, event
 * argument classes for search progress and completion, filter and combo box item models, and a
 * static Common class. Common's static fields act as process-wide settings that any caller can
 * read or replace, such as UI colors, tab names, the input parameters, a logger and a resource
 * manager. The nested ResourceReader and CreateLogger classes create the resource manager and
 * logger lazily under one shared lock. The first call builds each instance and later calls return
 * the same one. TryGetKey gives a reverse lookup from a value to its key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using Logger;
using SYSLocalLibrary;
using System.Reflection;
using GalneVan.Widgets.SysMessagingPreviewList;
using System.Xml.XPath;
using GalneVan.Widgets.SysMessagingPreviewList.TabControls;
using RalneLio.Tools.OutlookComponent.Classes;


namespace SelriVel.Search.FastSearch
{
    /// <summary>
    /// Search Input Parameter 
    /// </summary>
    public class FastSerachInputParams
    {
        /// <summary>
        /// Public fields, filled by the parameterized constructor; the parameterless constructor
        /// leaves each one at its default value.
        /// </summary>
        public string m_strCompanyName;
        public string m_strProductNameWithVersion;
        public string m_strSelectedResourceLang;
        public Font m_objSelectedFont;
        public ExceptionLogger m_objExceptionLogger;
        public string m_strNoPreviewAvailablePath;
        public string m_strAppDestinationPath;
        public string m_strAppPreviewPath;
        public string m_strSearchFilterXMLFilePath;
        public string m_strAttachmentIconXMLFilePath;
        public string m_strDSOFramerDLLPath;

        /// <summary>
        /// Neither constructor assigns this list, so it stays null until a caller sets it directly.
        /// </summary>
        public ArrayList m_AddedPSTPathsToOutlookStore;
        public Dictionary<string, string> m_ReaderId_FilePath;

        public SysPreviewTabControl.TabsVisibilityDetails m_objMailsTabVisibilityDetails;
        public SysPreviewTabControl.TabsVisibilityDetails m_objAttachmentTabVisibilityDetails;

        /// <summary>
        /// Default parameters
        /// </summary>
        public FastSerachInputParams()
        {

        }


        /// <summary>
        /// Stores references as given, so the font, logger and dictionary objects are shared with
        /// the caller rather than copied.
        /// </summary>
        public FastSerachInputParams(string p_strCompanyName,
            string p_strProductNameWithVersion,
            string p_strSelectedResourceLanguage,
            Font p_SelectedFont,
            ExceptionLogger p_objExceptionLogger,
            string p_strNoPreviewAvailablePath,
            string p_strAppDestinationPath,
            string p_strAppFilePreviewPath,
            string p_strSearchFilterXMLFilePath,
            string p_strDSOFramerDLLPath,
            Dictionary<string, string> p_ReaderId_FilePath,
            string p_strReaderID,
            SysPreviewTabControl.TabsVisibilityDetails p_objMailsTabVisibilityDetails,
            SysPreviewTabControl.TabsVisibilityDetails p_objAttachmentTabVisibilityDetails)
        {
            m_strCompanyName = p_strCompanyName;
            m_strProductNameWithVersion = p_strProductNameWithVersion;
            m_strSelectedResourceLang = p_strSelectedResourceLanguage;
            m_objSelectedFont = p_SelectedFont;
            m_objExceptionLogger = p_objExceptionLogger;
            m_strNoPreviewAvailablePath = p_strNoPreviewAvailablePath;
            m_strAppDestinationPath = p_strAppDestinationPath;
            m_strAppPreviewPath = p_strAppFilePreviewPath ;
            m_strSearchFilterXMLFilePath = p_strSearchFilterXMLFilePath;
            m_strAttachmentIconXMLFilePath = p_strSearchFilterXMLFilePath;
            m_strDSOFramerDLLPath = p_strDSOFramerDLLPath;
            m_ReaderId_FilePath = p_ReaderId_FilePath;
            m_objMailsTabVisibilityDetails = p_objMailsTabVisibilityDetails;
            m_objAttachmentTabVisibilityDetails = p_objAttachmentTabVisibilityDetails;
        }
    }
    /// <summary>
    /// XML Tags 
    /// </summary>
    internal class FilterCriteria_XMLTag
    {
    }
    /// <summary>
    /// Explorationargs 
    /// </summary>
    public class ExplorationFinishEventArgs : EventArgs
    {
        /// <summary>
        /// Defaults to false, so a handler sees an unsuccessful search unless the raiser sets
        /// SEARCH_COMPLETED.
        /// </summary>
        private bool m_bSeachCompletedSuccessfully;
        private TORTEZA.SysMessagingItems.GenericMessageItem m_objGenericItem;


        public TORTEZA.SysMessagingItems.GenericMessageItem GENERIC_SYS_MESSEGING_ITEM
        {
            get
            {
                return m_objGenericItem;
            }
            set
            {
                m_objGenericItem = value;
            }
        }

        public bool SEARCH_COMPLETED
        {
            get { return m_bSeachCompletedSuccessfully; }
            set { m_bSeachCompletedSuccessfully = value; }
        }



        /// <summary>
        /// Only the item is reset here; the completion flag keeps the bool default of false.
        /// </summary>
        public ExplorationFinishEventArgs()
        {
            m_objGenericItem = null;
        }

    }

    /// <summary>
    /// UpdateCountForGenericItems 
    /// </summary>
    internal class UpdateCountForGenericItems
    {

    }
    /// <summary>
    /// Exploration progress event 
    /// </summary>
    public class ExplorationProgressEventArgs : EventArgs
    {
        /// <summary>
        /// The count is for the item type in m_SelectedMessagingItemType; a handler needs both
        /// values to know which filter the number belongs to. The count starts at zero.
        /// </summary>
        private int m_ItemCountForCurrentFilter;
        private bool m_bSerachingProgress;
        private MessagingItemType m_SelectedMessagingItemType;

        public int ITEM_COUNT_CURRENT_FILTER
        {
            get { return m_ItemCountForCurrentFilter; }
            set
            {
                m_ItemCountForCurrentFilter = value;
            }
        }

        public bool SEARCH_IN_PROGRESS
        {
            get { return m_bSerachingProgress; }
            set { m_bSerachingProgress = value; }
        }

        public MessagingItemType SELECTED_MESSAGING_TYPE_FOR_COUNT_UPDATE
        {
            get
            {
                return m_SelectedMessagingItemType;
            }
            set
            {
                m_SelectedMessagingItemType = value;
            }
        }
    }
    /// <summary>
    /// Filter criteria 
    /// </summary>
    [Serializable]
    internal class FilterCriteria
    {
        /// <summary>
        /// Although these fields carry a p_ prefix, they are fields; Serializable makes binary
        /// serialization include all five of them.
        /// </summary>
        private string p_strfilter_name;
        private string p_strfilter_field_type;
        private string p_strfilter_display_name;
        private MessagingItemType p_messagingItemtype;
        private bool p_bIsAddedInToolStrip;

        public string Name
        {
            get { return p_strfilter_name; }
            set { p_strfilter_name = value; }
        }
        public string FieldType
        {
            get { return p_strfilter_field_type; }
            set { p_strfilter_field_type = value; }
        }
        public string Display_name
        {
            get { return p_strfilter_display_name; }
            set { p_strfilter_display_name = value; }
        }
        public MessagingItemType ItemType
        {
            get { return p_messagingItemtype; }
            set { p_messagingItemtype = value; }
        }
        public bool isAddedInToolStrip
        {
            get { return p_bIsAddedInToolStrip; }
            set { p_bIsAddedInToolStrip = value; }
        }
    }
    /// <summary>
    /// this class object will store each item added to the combobox. 
    /// </summary>
    public class ComboBoxItem
    {
        /// <summary>
        /// displayValue is shown to the user and hiddenValue is the internal name; the two are
        /// fixed once the constructor sets them.
        /// </summary>
        string displayValue;
        string hiddenValue;

        /// <summary>
        /// Takes the display name first and the internal name second, so the argument order is the
        /// reverse of the ItemName property's role.
        /// </summary>
        public ComboBoxItem(string ItemDisplayName, string ItemName)
        {
            displayValue = ItemDisplayName;
            hiddenValue = ItemName;
        }

        public string ItemName
        {
            get
            {
                return hiddenValue;
            }
        }
        /// <summary>
        /// A WinForms ComboBox draws an item with ToString when no DisplayMember is set, so the
        /// user sees the display name while code reads ItemName.
        /// </summary>
        public override string ToString()
        {
            return displayValue;
        }
    }

    /// <summary>
    /// Colass containing common variables used accross the fast search project
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// KB SIZE 1024
        /// </summary>
        public const int KB_UNIT = 1024;

        //text highlighting color
        public static System.Drawing.Color m_textHighlightColor = System.Drawing.Color.Yellow;
        //Fast search control UI component colo
        public static Color m_formBackColor = Color.FromArgb(227, 239, 255);
        public static Color m_HeaderBackColor = Color.FromArgb(191, 219, 255);
        public static Color m_BorderColor = Color.FromArgb(101, 147, 207);
        public static Color m_FilterLabelColor = Color.FromArgb(55, 66, 158);
        public static Color m_ControlHighlightingColor = Color.FromArgb(250, 209, 135);

        public const string NORMAL_VIEW = "normal view";
        public const string GRAPHICAL_VIEW = "graphical view";

        public const string TAB_CONTROL_MAIL = "MAIL";
        public const string TAB_CONTROL_ATTACHMENT = "ATTACHMENT";
        public const string TAB_CONTROL_PNL_MAIL = "tabControlPnlMailSearchResult";
        public const string TAB_CONTROL_PNL_ATTACHMENT = "tabControlPnlAttachmentSearchResult";

        /// <summary>
        /// Starts null and is assigned elsewhere, so readers must check for null before use.
        /// </summary>
        public static Dictionary<MessagingItemType, MultimapDictionary> m_highlightingTokensDictionary = null;

        public static FastSerachInputParams m_objFastSearchInputParams = null;

        public static ExceptionLogger m_objLogger = null;

        public static ClassResourceManager m_objResorceReader = null;

        /// <summary>
        /// Two-digit month, two-digit day and four-digit year, separated by slashes.
        /// </summary>
        internal static String DateTimeFormat = "MM/dd/yyyy";

        /// <summary>
        /// One lock guards both lazy factories, so creating the resource manager and creating the
        /// logger never run at the same time.
        /// </summary>
        private static readonly object m_objInstanceLock = new object();

        /// <summary>
        /// Linear scan that returns the first match in enumeration order, so duplicate values yield
        /// whichever key the dictionary enumerates first. For example, with {"a":"x","b":"y"} and
        /// value "y" it sets key to "b" and returns true; with "z" it sets default(K) and returns
        /// false. A null stored value makes kvp.Value.Equals throw.
        /// </summary>
        public static bool TryGetKey<K, V>(IDictionary<K, V> instance, V value, out K key)
        {
            foreach (KeyValuePair<K, V> kvp in instance)
            {
                if (kvp.Value.Equals(value))
                {
                    key = kvp.Key;
                    return true;
                }
            }
            key = default(K);
            return false;
        }

        public static string ITEMTYPE = "ItemType";
        /// <summary>
        /// Set from the tab constant, so both strings start as "ATTACHMENT".
        /// </summary>
        public static string ATTACHMENT = TAB_CONTROL_ATTACHMENT;
        public static string FOLDER_ID = "m_strFolderID";
        public static string READER_ID = "m_strReaderID";

        #region Get BytE[]

        /// <summary>
        /// Copies the raw UTF-16 code units, two bytes per char in platform byte order, with no
        /// encoding step. For example, "ab" gives 4 bytes. A null string throws at str.Length.
        /// </summary>
        private static byte[] GetBytes(string str)
        {
            byte[] bytes = null;
            try
            {
                // The buffer is sized in bytes, and BlockCopy counts bytes too, so the whole char
                // array is copied exactly.
                bytes = new byte[str.Length * sizeof(char)];
                System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
                return bytes;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Resouce reader
        /// </summary>
        public class ResourceReader
        {
            /// <summary>
            /// A private constructor, so the only way in is the static GetInstance.
            /// </summary>
            private ResourceReader()
            {
            }

            /// <summary>
            /// Get instance 
            /// </summary>
            /// <param name="p_strFullyQualifiedNamespace"></param>
            /// <returns></returns>
            public static ClassResourceManager GetInstance(string p_strFullyQualifiedNamespace)
            {
                // The namespace argument matters only on the first call; later calls return the
                // cached manager whatever namespace they pass. The base name is the namespace plus
                // ".SysFastSearchUI". For example, "SelriVel.Search.FastSearch" gives
                // "SelriVel.Search.FastSearch.SysFastSearchUI", looked up in the executing
                // assembly.
                try
                {
                    lock (Common.m_objInstanceLock)
                    {
                        // The null check sits inside the lock, so two threads calling at once
                        // cannot both construct a manager.
                        if (null == Common.m_objResorceReader)
                        {
                            //instanciate the resource reader once
                            Common.m_objResorceReader  = new ClassResourceManager(p_strFullyQualifiedNamespace + ".SysFastSearchUI",  Assembly.GetExecutingAssembly());
                        }
                    }
                }
                catch(Exception ex)
                {
                    throw ex;
                }
                // Can also return a manager assigned directly to Common.m_objResorceReader before
                // any GetInstance call, since that field is public.
                return Common.m_objResorceReader;
             }
        }

        /// <summary>
        /// Logger
        /// </summary>
        public class CreateLogger
        {
            /// <summary>
            /// A private constructor, so callers go through GetInstance.
            /// </summary>
            private CreateLogger()
            {
            }

            /// <summary>
            /// get instance 
            /// </summary>
            /// <returns></returns>
            public static ExceptionLogger  GetInstance()
            {
                // Every caller shares one logger with a fixed name, unless code assigns
                // Common.m_objLogger directly before or between calls.
                try
                {
                    lock (Common.m_objInstanceLock)
                    {
                        if (null == Common.m_objLogger)
                        {
                            Common.m_objLogger = new ExceptionLogger("SelriVel.Search.FastSearch");
                        }
                    }
                }
                catch(Exception ex)
                {
                    throw ex;
                }
                return Common.m_objLogger;
             }
        }
    }
}
