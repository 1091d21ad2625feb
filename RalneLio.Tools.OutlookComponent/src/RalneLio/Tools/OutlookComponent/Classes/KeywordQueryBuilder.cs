/*
 * Builds the search filters for a messaging-item search and holds them until the search runs. The
 * default constructor decrypts an XML file of field definitions into a criteria dictionary keyed
 * by item type and then by field name. The Add methods turn text rows, date rows and the global
 * quick-search text into Filter objects and store them in a nested dictionary keyed by item type
 * and filter type; this dictionary is created on first use. Folder and reader filters are kept in
 * two separate lists, and the attachment and item-type filters are returned as new lists. Almost
 * every method catches its exceptions, logs them and returns a default, so a failure produces
 * missing filters rather than an error for the caller.
 */
using TORTEZA;
using Logger;
using PrinoVex.ISearch;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using static PrinoVex.ISearch.ISearch;
using TORTEZA.MailExaminerCommon;
using System.Linq;
using SearchMessage = RalneLio.Tools.OutlookComponent.Common.SearchMessage;
using TORTEZA.SysMessagingItems;

namespace RalneLio.Tools.OutlookComponent.Classes
{
    [Serializable]
    class KeywordQueryBuilder
    {
        /// <summary>
        /// Static, so all instances share one logger; every catch block in the class logs through
        /// it with "ReaderManager" as the source name.
        /// </summary>
        public static Logger.ExceptionLogger m_objLogFile = new Logger.ExceptionLogger(String.Empty);

        // Global filter (eg: Quick Search filter)
        string m_strGlobalFilter;

        // filters from advanced search UI
        // <ItemType, <FilterType, filterList>>
        private Dictionary<MessagingItemType, Dictionary<FilterType, ArrayList>> m_dictFiltersFromUI;

        /// <summary>
        /// One Text filter per folder ID, all joined with Or;
        /// AddFolderAndReaderFiltersToFiltersList replaces this list on each call.
        /// </summary>
        private List<ISearch.Filter> m_lstFolderFilters;
        /// <summary>
        /// One Or filter per distinct reader ID; AddReaderFilter and
        /// AddFolderAndReaderFiltersToFiltersList each replace the whole list.
        /// </summary>
        private List<ISearch.Filter> m_lstReaderFilters;

        // Dictionary<ItemType, Dictionary<CriteriaName, CriteriaObject>>
        private Dictionary<MessagingItemType, Dictionary<string, FilterCriteria>> m_dictFilterCriteriaMain = null;


        /// <summary>
        /// AddGolobalFilter and GetAttachmentFilters call Trim on this value, so it must be set
        /// before either runs; Reset sets it to null.
        /// </summary>
        internal string m_globalFilter
        {
            get
            {
                return m_strGlobalFilter;
            }

            set
            {
                m_strGlobalFilter = value;
            }
        }

        /// <summary>
        /// Stays null until AddToFiltersList or AddGolobalFilter creates it, and Reset sets it back
        /// to null, so readers must check for null.
        /// </summary>
        internal Dictionary<MessagingItemType, Dictionary<FilterType, ArrayList>> m_filtersFromUI
        {
            get
            {
                return m_dictFiltersFromUI;
            }

            set
            {
                m_dictFiltersFromUI = value;
            }
        }

        internal List<ISearch.Filter> m_FolderFilters
        {
            get { return m_lstFolderFilters; }
            set { m_lstFolderFilters = value; }
        }

        internal List<ISearch.Filter> m_ReaderFilters
        {
            get { return m_lstReaderFilters; }
            set { m_lstReaderFilters = value; }
        }



        /// <summary>
        /// isDateFilter, isBooleanFilter and AddGolobalFilter index this by item type; an item type
        /// that is absent, or present with a null value, makes those lookups throw, and the
        /// exception is logged.
        /// </summary>
        internal Dictionary<MessagingItemType, Dictionary<string, FilterCriteria>> m_FilterCriteriaMainDictionary
        {
            get { return m_dictFilterCriteriaMain; }
            set { m_dictFilterCriteriaMain = value; }
        }

        /// <summary>
        /// Clears the folder filters, the UI filters and the global text, but leaves the reader
        /// filters and the criteria dictionary as they are, so one builder can be reused across
        /// searches without reloading the XML.
        /// </summary>
        internal void Reset()
        {
            try
            {
                m_FolderFilters = null;
                m_filtersFromUI = null;
                m_globalFilter = null;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ReaderManager", "Reset", ex);
            }
        }


        #region Create Filter object/s to pass to searchPreviewLists.filter

        /// <summary>
        /// Loads the criteria dictionary from the encrypted XML file, which is decrypted once for
        /// each item type it loads.
        /// </summary>
        public KeywordQueryBuilder()
        {
            //just creates empty object for resetting
            //does not add any filters
            setFilterCriteria();
        }

        /// <summary>
        /// Uses the supplied criteria dictionary instead of reading the file; the reference is
        /// stored, so this builder and the caller share the same dictionary.
        /// </summary>
        public KeywordQueryBuilder(Dictionary<MessagingItemType, Dictionary<string, FilterCriteria>> p_FilterCriteriaMainDictionary)
        {
            //just creates empty object for resetting
            //does not add any filters
            m_FilterCriteriaMainDictionary = p_FilterCriteriaMainDictionary;
        }
        /// <summary>
        /// Returns the criteria for one tag name, keyed by the Name attribute. It returns null,
        /// with the exception logged, when the file is missing, the decrypted text or tag name is
        /// empty, or no element has that tag. A single bad node is logged and skipped, so the
        /// result can hold fewer entries than the XML has.
        /// </summary>
        private Dictionary<string, FilterCriteria> CreateFilterCriteriaDictionary(string p_TagName, MessagingItemType p_ItemType)
        {
            string strMethodName = "CreateFilterCriteriaDictionary";

            Dictionary<string, FilterCriteria> m_dicTypes = null;
            XmlNodeList m_nodeListTags = null;
            string m_strDecrptedFilterXML = null;
            string strFiltersXMLpath = null;

            try
            {
                strFiltersXMLpath = SearchMessage.m_FiltersXMLFileName;
                if (!File.Exists(strFiltersXMLpath))
                {
                    throw new Exception("Indexing fields xml file could not be found at locaiton '" + strFiltersXMLpath + "'");
                }
                // The whole file is decrypted again on every call, because no decrypted copy is
                // kept.
                m_strDecrptedFilterXML = new FileProtection().DecryptXMLFile(strFiltersXMLpath);
                if (!String.IsNullOrEmpty(m_strDecrptedFilterXML) && !String.IsNullOrEmpty(p_TagName))
                {
                    XmlDocument m_xmlDocument = new XmlDocument();
                    m_xmlDocument.LoadXml(m_strDecrptedFilterXML);
                    m_nodeListTags = m_xmlDocument.GetElementsByTagName(p_TagName);
                    if (m_nodeListTags == null || m_nodeListTags.Count == 0)
                    {
                        throw new Exception("Unable to find tag '" + p_TagName + "' in xml file.");
                    }
                    m_dicTypes = new Dictionary<string, FilterCriteria>();
                    foreach (XmlNode m_node in m_nodeListTags)
                    {
                        FilterCriteria filter = null;
                        try
                        {
                            // The Attributes indexer gives null for an absent attribute; a node
                            // missing any of Name, Display_name or Type is skipped without a log
                            // entry.
                            if (m_node != null && m_node.Attributes["Name"] != null && m_node.Attributes["Name"].Value != null &&
                           m_node.Attributes["Display_name"] != null && m_node.Attributes["Display_name"].Value != null &&
                           m_node.Attributes["Type"] != null && m_node.Attributes["Type"].Value != null)
                            {
                                filter = new FilterCriteria();
                                filter.Name = m_node.Attributes["Name"].Value;
                                filter.Display_name = m_node.Attributes["Display_name"].Value;
                                filter.FieldType = m_node.Attributes["Type"].Value;
                                filter.isAddedInToolStrip = false;
                                filter.ItemType = p_ItemType;
                                // The first entry with a given name is kept; for example, a second
                                // Index element with Name="Subject" is logged as a duplicate and
                                // dropped.
                                if (!m_dicTypes.ContainsKey(filter.Name))
                                {
                                    m_dicTypes.Add(filter.Name, filter);
                                }
                                else
                                {
                                    m_objLogFile.LogError("ReaderManager", strMethodName, new Exception("Duplicate Filter Criteria encounterd, criteria name: " + filter.Name));
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.LogError("ReaderManager", strMethodName + ", iterating FilterCriteria from XML", ex);
                        }
                        finally
                        {
                            filter = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ReaderManager", strMethodName, ex);
            }
            finally
            {
                m_nodeListTags = null;
                m_strDecrptedFilterXML = null;
                strFiltersXMLpath = null;
            }
            // Null if a failure happened before the dictionary was created; otherwise the
            // dictionary holds every node that parsed.
            return m_dicTypes;
        }

        private void setFilterCriteria()
        {
            try
            {
                // Replaces any earlier dictionary. MAIL is always added, even when its loader
                // returned null; contacts are added only when ShowContacts is set.
                m_FilterCriteriaMainDictionary = new Dictionary<MessagingItemType, Dictionary<string, FilterCriteria>>();
                m_FilterCriteriaMainDictionary.Add(MessagingItemType.MAIL, CreateFilterCriteriaDictionary("Index", MessagingItemType.MAIL));

                if (SearchMessage.ShowContacts)
                {
                    m_FilterCriteriaMainDictionary.Add(MessagingItemType.CONTACTITEM, CreateFilterCriteriaDictionary("ContactField", MessagingItemType.CONTACTITEM));
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ReaderManager", "setFilterCriteria", ex);
            }
        }

        /// <summary>
        /// Compares FieldType with the name of SearchType.DateTime, ignoring case, so "datetime"
        /// also counts as a date field; a null criteria object returns false.
        /// </summary>
        internal bool isDateFilter(FilterCriteria p_criteria)
        {
            try
            {
                if (p_criteria != null)
                {
                    if (String.Equals(p_criteria.FieldType, SearchType.DateTime.ToString(), System.StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ReaderManager", "isDateFilter", ex);
            }
            return false;
        }

        /// <summary>
        /// An unknown field name returns false; an item type missing from the criteria dictionary
        /// throws KeyNotFoundException, which is logged before false is returned.
        /// </summary>
        internal bool isDateFilter(string p_name, MessagingItemType p_itemType)
        {
            try
            {
                FilterCriteria m_criteria;
                if (m_FilterCriteriaMainDictionary[p_itemType].TryGetValue(p_name, out m_criteria))
                {
                    return isDateFilter(m_criteria);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ReaderManager", "isDateFilter", ex);
            }
            return false;
        }

        /// <summary>
        /// Matches the literal "Boolean" ignoring case; any other FieldType, or a null criteria
        /// object, returns false.
        /// </summary>
        internal bool isBooleanFilter(FilterCriteria p_criteria)
        {
            try
            {
                if (p_criteria != null && String.Equals(p_criteria.FieldType, "Boolean", StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ReaderManager", "isBooleanFilter", ex);
            }
            return false;
        }
        /// <summary>
        /// Uses the same lookup as the string overload of isDateFilter, so a missing item type is
        /// logged and gives false.
        /// </summary>
        internal bool isBooleanFilter(string p_name, MessagingItemType p_itemType)
        {
            try
            {
                FilterCriteria m_criteria;
                if (m_FilterCriteriaMainDictionary[p_itemType].TryGetValue(p_name, out m_criteria))
                {
                    return isBooleanFilter(m_criteria);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ReaderManager", "isBoolFilter", ex);
            }
            return false;
        }

        /// <summary>
        /// Appends one filter to the UI dictionary under the given item type and filter type. An
        /// empty Operand2 returns before anything is created. An empty Operand1 still creates the
        /// item-type entry but adds no filter. Filters are only ever appended, so adding the same
        /// row twice stores two identical filters.
        /// </summary>
        private void AddToFiltersList(string p_Operand1, string p_Operand2, string p_Operand3,
                                                    Conjuntions p_Conjuntion, SearchType p_SearchType, MessagingItemType p_messagingItemType, FilterType p_filterType)
        {
            try
            {
                if (String.IsNullOrEmpty(p_Operand2))
                {
                    return;
                }
                // global filter is first item added, so check and create instance to hold filters
                if (m_filtersFromUI == null)
                {
                    m_filtersFromUI = new Dictionary<MessagingItemType, Dictionary<FilterType, ArrayList>>();
                }

                if (!m_filtersFromUI.ContainsKey(p_messagingItemType))
                {
                    m_filtersFromUI.Add(p_messagingItemType, new Dictionary<FilterType, ArrayList>());
                }

                if (!String.IsNullOrEmpty(p_Operand1))
                {
                    // Only Operand2 is trimmed here; Operand1 and Operand3 are stored as they were
                    // passed.
                    Filter filter = CreateFilterObject(p_Operand1, p_Operand2.Trim(), p_Operand3, p_Conjuntion, p_SearchType);
                    if (!m_filtersFromUI[p_messagingItemType].ContainsKey(p_filterType))
                    {
                        m_filtersFromUI[p_messagingItemType].Add(p_filterType, new ArrayList());
                    }
                    m_filtersFromUI[p_messagingItemType][p_filterType].Add(filter);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ReaderManager", "AddToFiltersList", ex);
            }
            finally
            {
                // These assignments change only the local parameter copies; the caller's strings
                // and the stored filter keep their values.
                p_Operand1 = null;
                p_Operand2 = null;
                p_Operand3 = null;
            }
        }
        /// <summary>
        /// Copies the five values into a new Filter without any checks, so null operands are stored
        /// as null.
        /// </summary>
        internal Filter CreateFilterObject(string p_Operand1, string p_Operand2, string p_Operand3,
                                                Conjuntions p_Conjuntion, SearchType p_Type)
        {
            Filter filter = new Filter();
            try
            {
                filter.Operand1 = p_Operand1;
                filter.Operand2 = p_Operand2;
                filter.Operand3 = p_Operand3;
                filter.Conjuntion = p_Conjuntion;
                filter.Type = p_Type;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ReaderManager", "CreateFilterObject", ex);
            }
            return filter;
        }

        /// <summary>
        /// Replaces the reader list with one FOLDER_ID filter for each ID in the list. Each element
        /// must be a string: a non-string element throws an exception, which is logged, and the
        /// filters built before it stay in the list.
        /// </summary>
        internal void AddReaderFilter(ArrayList ReaderId)
        {
            const string strMethodName = "AddReaderFilter";
            try
            {
                m_ReaderFilters = new List<Filter>();
                foreach (string strGuid in ReaderId)
                {
                    Filter filter = CreateFilterObject(SearchMessage.FOLDER_ID, strGuid.Trim(), null, Conjuntions.Or, SearchType.Text);
                    m_ReaderFilters.Add(filter);
                    filter = null;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ReaderManager", strMethodName, ex);
            }
        }

        /// <summary>
        /// Rebuilds the folder and reader lists from FolderID objects. The lists are reset before
        /// the null check, so null input leaves both lists empty. Reader IDs are de-duplicated; for
        /// example, three folders from two mailboxes give three folder filters and two reader
        /// filters. An element that fails the cast is logged and the loop moves on.
        /// </summary>
        internal void AddFolderAndReaderFiltersToFiltersList(List<object> m_folderIdArray)
        {
            // here we only add filters used for mailbox/pst and folder filtering, not keyword for text search
            List<string> m_mailboxIdList = null;

            try
            {
                m_FolderFilters = new List<Filter>();
                m_mailboxIdList = new List<string>();
                m_ReaderFilters = new List<Filter>();

                if (m_folderIdArray == null)
                {
                    return;
                }

                foreach (object ofolderId in m_folderIdArray)
                {
                    try
                    {
                        FolderID m_folderId = (FolderID)ofolderId;

                        // add folder filter
                        try
                        {
                            // This has its own try block, so a failed folder filter does not stop
                            // the reader filter for the same folder from being added.
                            Filter folderFilter = CreateFilterObject(SearchMessage.FOLDER_ID, m_folderId.GetUniqueFolderID().Trim(), null, Conjuntions.Or, SearchType.Text);
                            m_FolderFilters.Add(folderFilter);
                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.LogError("ReaderManager", "AddFolderAndReaderFiltersToFiltersList", ex);
                        }

                        // add reader filter
                        if (!m_mailboxIdList.Contains(m_folderId.m_objMailboxId.m_strReaderID))
                        {
                            // The ID is recorded before the filter is built, so if building the
                            // filter fails, that reader is not tried again for later folders.
                            m_mailboxIdList.Add(m_folderId.m_objMailboxId.m_strReaderID);
                            try
                            {
                                Filter readerFilter = CreateFilterObject(SearchMessage.FOLDER_ID, m_folderId.m_objMailboxId.m_strReaderID.Trim(), null, Conjuntions.Or, SearchType.Text);
                                m_ReaderFilters.Add(readerFilter);
                            }
                            catch (Exception ex)
                            {
                                m_objLogFile.LogError("ReaderManager", "AddFolderAndReaderFiltersToFiltersList", ex);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.LogError("ReaderManager", "AddFolderAndReaderFiltersToFiltersList", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ReaderManager", "AddFolderAndReaderFiltersToFiltersList", ex);
            }
        }

        

        

        /// <summary>
        /// Adds a Text filter only when Operand2 is not empty after removing whitespace and then
        /// quotes; for example, "\"\"" is skipped. A value such as "\"abc\"" is stored with its
        /// quotes, because AddToFiltersList trims only whitespace. A null Operand2 throws on Trim,
        /// and the exception is logged.
        /// </summary>
        internal void AddTextFilterToFiltersList(string p_Operand1, string p_Operand2,
                                                string p_strConjuntion, MessagingItemType p_itemType, FilterType p_filterType)
        {
            try
            {
                Conjuntions conjuntion = stringToConjuntion(p_strConjuntion);
                if (!String.IsNullOrEmpty(p_Operand2.Trim().Trim('"')))
                {
                    // vaild input search 
                    AddToFiltersList(p_Operand1, p_Operand2, null, conjuntion, SearchType.Text, p_itemType, p_filterType);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ReaderManager", "AddTextFilterToFiltersList", ex);
            }
        }

        /// <summary>
        /// Rebuilds the Global list for one item type: one And Text filter per criterion, holding
        /// the trimmed global text and an empty Operand3. For example, if the criteria are Subject,
        /// From and a DateTime field named Received, two filters are added. Nothing is added when
        /// the text is blank, is only quotes, or the item type has no criteria entry.
        /// </summary>
        internal void AddGolobalFilter(MessagingItemType p_messagingItemType)
        {
            try
            {
                Conjuntions conjuntion = Conjuntions.And;

                string strGlobalFilter = m_globalFilter.Trim();

                if (!String.IsNullOrEmpty(strGlobalFilter) && !String.IsNullOrEmpty(strGlobalFilter.Trim('"')) && m_FilterCriteriaMainDictionary.ContainsKey(p_messagingItemType))
                {
                    // global filter is first item added, so check and create instance to hold filters
                    if (m_filtersFromUI == null)
                    {
                        m_filtersFromUI = new Dictionary<MessagingItemType, Dictionary<FilterType, ArrayList>>();
                    }

                    if (!m_filtersFromUI.ContainsKey(p_messagingItemType))
                    {
                        m_filtersFromUI[p_messagingItemType] = new Dictionary<FilterType, ArrayList>();
                    }

                    if (m_filtersFromUI[p_messagingItemType].ContainsKey(FilterType.Global))
                    {
                        m_filtersFromUI[p_messagingItemType].Remove(FilterType.Global);
                    }
                    // A new list replaces the old one, so calling this again does not add a second
                    // set of global filters.
                    m_filtersFromUI[p_messagingItemType].Add(FilterType.Global, new ArrayList());

                    // add filter for each fileds
                    // we're not going to give global filter for date coz its something different
                    foreach (FilterCriteria filtercriteria in m_FilterCriteriaMainDictionary[p_messagingItemType].Values)
                    {
                        try
                        {
                            string strCriterianame = filtercriteria.Name;
                            if (!isDateFilter(filtercriteria))
                            {
                                Filter criteriaFilter = CreateFilterObject(strCriterianame, strGlobalFilter, "", conjuntion, SearchType.Text);
                                m_filtersFromUI[p_messagingItemType][FilterType.Global].Add(criteriaFilter);
                            }
                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.LogError("ReaderManager", "AddGolobalFilter: apply filter to all criteria", ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ReaderManager", "AddGolobalFilter", ex);
            }
        }

        /// <summary>
        /// Returns a list that is never null, holding either no filter or one Or filter that
        /// matches the global text on the ATTACHMENT field. A null global text throws on Trim; the
        /// exception is logged and the empty list is returned.
        /// </summary>
        internal ArrayList GetAttachmentFilters()
        {
            ArrayList filteList = null;
            string strGlobalFilter = null;
            try
            {
                filteList = new ArrayList();
                strGlobalFilter = m_globalFilter.Trim();
                if (!String.IsNullOrEmpty(strGlobalFilter) && !String.IsNullOrEmpty(strGlobalFilter.Trim('"')))
                {
                    Filter criteriaFilter = CreateFilterObject(SearchMessage.ATTACHMENT, m_globalFilter.Trim(), null, Conjuntions.Or, SearchType.Text);
                    filteList.Add(criteriaFilter);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ReaderManager", "GetAttachmentFilters", ex);
            }
            finally
            {
                strGlobalFilter = null;
            }
            return filteList;
        }

        /// <summary>
        /// Returns one And filter on the ITEMTYPE field for mail or contacts; for any other item
        /// type the mapping gives an empty string and the list comes back empty.
        /// </summary>
        internal ArrayList GetItemTypeFilter(MessagingItemType p_itemType)
        {
            ArrayList filteList = null;
            string m_strItemType = null;

            try
            {
                filteList = new ArrayList();
                m_strItemType = Map_ISearchItemTypeToMessagingItemType(p_itemType);
                if (!String.IsNullOrEmpty(m_strItemType))
                {
                    // And is the conjunction used for the item-type filter.
                    Filter itemTypeFilter = CreateFilterObject(SearchMessage.ITEMTYPE, m_strItemType, null, Conjuntions.And, SearchType.Text);
                    filteList.Add(itemTypeFilter);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ReaderManager", "GetItemTypeFilter", ex);
            }
            finally
            {
                m_strItemType = null;
            }
            return filteList;
        }

        /// <summary>
        /// Maps an item type to the name of an ItemType enum value: MAIL to Email and CONTACTITEM
        /// to Contact; every other type maps to an empty string.
        /// </summary>
        private string Map_ISearchItemTypeToMessagingItemType(MessagingItemType p_itemType)
        {
            string strItemType = null;
            try
            {
                switch (p_itemType)
                {
                    case MessagingItemType.MAIL: strItemType = ItemType.Email.ToString(); break;
                    case MessagingItemType.CONTACTITEM: strItemType = ItemType.Contact.ToString(); break;
                    default: strItemType = string.Empty; break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ReaderManager", "Map_ISearchItemTypeToMessagingItemType", ex);
            }
            return strItemType;
        }

        /// <summary>
        /// Reads the index of a search view row's conjunction as 039's builder does (NONE, OR, AND):
        /// "0" to First, "1" to Or and "2" to And; any other value, including null, becomes And.
        /// </summary>
        private Conjuntions stringToConjuntion(string p_strConjuntion)
        {
            // Strings are matched exactly, so " 1" with a leading space falls to the default and
            // becomes And.
            Conjuntions conjuntion = Conjuntions.And;
            try
            {
                switch (p_strConjuntion)
                {
                    case "0": conjuntion = Conjuntions.First; break;
                    case "1": conjuntion = Conjuntions.Or; break;
                    case "2": conjuntion = Conjuntions.And; break;
                    default: conjuntion = Conjuntions.And; break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ReaderManager", "stringToConjuntion", ex);
            }

            return conjuntion;
        }

        /// <summary>
        /// Stores the date row under FilterType.None with SearchType.DateTime, passing Operand3
        /// through untrimmed. This method has no try block of its own, but both methods it calls
        /// catch and log their own errors. An empty Operand2 adds nothing.
        /// </summary>
        internal void AddDateFilterToFiltersList(string p_Operand1, string p_Operand2, string p_Operand3, string p_strConjuntion, MessagingItemType p_itemType)
        {
            Conjuntions conjuntion = stringToConjuntion(p_strConjuntion);
            AddToFiltersList(p_Operand1, p_Operand2, p_Operand3, conjuntion, SearchType.DateTime, p_itemType, FilterType.None);
        }

        #endregion
    }
}
