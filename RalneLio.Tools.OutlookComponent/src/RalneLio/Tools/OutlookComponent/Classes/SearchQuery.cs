/*
 * Turns a keyword, reader IDs and per-item-type filter criteria into a dictionary that maps each
 * search category to an array of filters, for either mail items or attachments. GetFilters wraps
 * the inputs in a KeywordQueryBuilder and sets its keyword and reader filter. It then hands the
 * builder to one of two private builders, chosen by item type. Each builder copies the builder's
 * content, item-type, folder and reader filters into the dictionary under separate category keys.
 * Errors are logged rather than thrown, so callers get null or a partly filled dictionary instead
 * of an exception.
 */
using System;
using System.Collections.Generic;
using PrinoVex.ISearch;
using Logger;
using System.Collections;

namespace RalneLio.Tools.OutlookComponent.Classes
{
    class SearchQuery
    {
        #region _Class_Level_Variables_
        /// <summary>
        /// Shared instance fetched through GetInstance in the constructor; here it is used only to
        /// obtain the logger.
        /// </summary>
        private OutlookCompCommonStructures m_objCommonStruct;

        /// <summary>
        /// Static, so every new SearchQuery replaces the logger for all instances; both builders
        /// log through it.
        /// </summary>
        public static ExceptionLogger m_objLogFile;
        #endregion _Class_Level_Variables_

        #region  _CTOR_

        public SearchQuery()
        {
            m_objCommonStruct = OutlookCompCommonStructures.GetInstance();
            m_objLogFile = m_objCommonStruct.GetLoggerInstance();
        }

        #endregion

        #region _Public_Methods_
        /// <summary>
        /// Returns null for any item type other than MAIL or ATTACHMENT, and for ATTACHMENT when
        /// the keyword is null or empty. For example, ATTACHMENT with keyword "" skips building and
        /// yields null, while MAIL with the same keyword still builds.
        /// </summary>
        public Dictionary<ISearch.SearchFilterItem, ISearch.Filter[]> GetFilters(string keyword, ArrayList ReaderId, Dictionary<MessagingItemType, Dictionary<string, FilterCriteria>> p_FilterCriteriaMainDictionary, MessagingItemType p_oItemType)
        {
            Dictionary<ISearch.SearchFilterItem, ISearch.Filter[]> searchFilterDictionary = null;
            KeywordQueryBuilder objKeywordQueryBuilder = null;
            try
            {
                objKeywordQueryBuilder = new KeywordQueryBuilder(p_FilterCriteriaMainDictionary);
                // The keyword must be stored on the builder first, because the attachment branches
                // below test m_globalFilter rather than the keyword argument.
                objKeywordQueryBuilder.m_globalFilter = keyword;
                objKeywordQueryBuilder.AddReaderFilter(ReaderId);

                try
                {
                    if (p_oItemType == MessagingItemType.MAIL)
                    {
                        searchFilterDictionary = BuildItemQueryForSearchEngine(objKeywordQueryBuilder, p_oItemType);
                    }
                    else if (p_oItemType == MessagingItemType.ATTACHMENT && string.IsNullOrEmpty(objKeywordQueryBuilder.m_globalFilter))
                    {
                        // Restricting Search otherwise it will search for all attachments
                    }
                    else if (p_oItemType == MessagingItemType.ATTACHMENT && !string.IsNullOrEmpty(objKeywordQueryBuilder.m_globalFilter))
                    {
                        searchFilterDictionary = BuildAttachmentQueryForSearchEngine(objKeywordQueryBuilder, p_oItemType);
                    }
                }
                catch (Exception exc)
                {
                    m_objLogFile.LogError("SearchQuery", "GetFilters", exc);
                }
            }
            catch (Exception)
            {

            }
            return searchFilterDictionary;
        }


        /// <summary>
        /// Creates dictionaries of filters to be applied while doing seaech
        /// </summary>
        /// <returns>the dictionarites created</returns>
        public Dictionary<ISearch.SearchFilterItem, ISearch.Filter[]> BuildItemQueryForSearchEngine(KeywordQueryBuilder p_objQueryBuilder, MessagingItemType p_messaingItemType)
        {
            Dictionary<ISearch.SearchFilterItem, ISearch.Filter[]> searchFilterDictionary = null;
            ArrayList objTempArrayList = null;

            try
            {

                // With no builder there is nothing to read, so the result is null.
                if (p_objQueryBuilder == null) return searchFilterDictionary;

                p_objQueryBuilder.AddGolobalFilter(p_messaingItemType);

                // When no UI filters exist for this item type, the result is null rather than an
                // empty dictionary.
                if (p_objQueryBuilder.m_filtersFromUI == null || !p_objQueryBuilder.m_filtersFromUI.ContainsKey(p_messaingItemType)) return searchFilterDictionary;

                searchFilterDictionary = new Dictionary<ISearch.SearchFilterItem, ISearch.Filter[]>();
                // Global filters are added before None filters, so both kinds share one array
                // under SearchFilterItemFilter. With 2 global and 3 none filters, the array has 5
                // entries and the global ones come first.
                objTempArrayList = new ArrayList();

                if (p_objQueryBuilder.m_filtersFromUI[p_messaingItemType].ContainsKey(FilterType.Global))
                {
                    objTempArrayList.AddRange(p_objQueryBuilder.m_filtersFromUI[p_messaingItemType][FilterType.Global]);
                }

                if (p_objQueryBuilder.m_filtersFromUI[p_messaingItemType].ContainsKey(FilterType.None))
                {
                    objTempArrayList.AddRange(p_objQueryBuilder.m_filtersFromUI[p_messaingItemType][FilterType.None]);
                }

                searchFilterDictionary.Add(ISearch.SearchFilterItem.SearchFilterItemFilter, (ISearch.Filter[])objTempArrayList.ToArray(typeof(ISearch.Filter)));

                objTempArrayList = null;
                // There is no null check before ToArray here. If this call returns null, the catch
                // logs the exception and the caller gets a dictionary holding only the
                // SearchFilterItemFilter entry.
                objTempArrayList = p_objQueryBuilder.GetItemTypeFilter(p_messaingItemType);

                searchFilterDictionary.Add(ISearch.SearchFilterItem.SearchFilterItemMessageType, (ISearch.Filter[])objTempArrayList.ToArray(typeof(ISearch.Filter)));

                objTempArrayList = null;

                // adding Folder Filter", "SearchFilterItemFolder
                if (p_objQueryBuilder.m_FolderFilters != null)
                    searchFilterDictionary.Add(ISearch.SearchFilterItem.SearchFilterItemFolder, p_objQueryBuilder.m_FolderFilters.ToArray());

                // adding Reader Filter, "ReaderID", where IndexerManager.Search reads the readers
                if (p_objQueryBuilder.m_ReaderFilters != null)
                    searchFilterDictionary.Add(ISearch.SearchFilterItem.ReaderID, p_objQueryBuilder.m_ReaderFilters.ToArray());
            }
            catch (Exception exc)
            {
                m_objLogFile.LogError("SearchQuery", "BuildItemQueryForSearchEngine", exc);
            }
            finally
            {
                // Only the local references are cleared; the caller's builder is left as it was.
                p_objQueryBuilder = null;
                objTempArrayList = null;
            }
            return searchFilterDictionary;
        }

        /// <summary>
        /// Creates dictionaries of filters to be applied while doing seaech
        /// </summary>
        /// <returns>the dictionarites created</returns>
        private Dictionary<ISearch.SearchFilterItem, ISearch.Filter[]> BuildAttachmentQueryForSearchEngine(KeywordQueryBuilder p_objQueryBuilder, MessagingItemType p_messaingItemType)
        {
            Dictionary<ISearch.SearchFilterItem, ISearch.Filter[]> searchFilterDictionary = null;
            ArrayList objTempArrayList = null;

            try
            {

                if (p_objQueryBuilder == null) return searchFilterDictionary;

                // Unlike the item path, the dictionary is created before any filter is checked, so
                // the result is an empty dictionary when every source returns null.
                searchFilterDictionary = new Dictionary<ISearch.SearchFilterItem, ISearch.Filter[]>();

                // Attachment content filters come from GetAttachmentFilters, not from
                // m_filtersFromUI, and are skipped when that call returns null.
                objTempArrayList = p_objQueryBuilder.GetAttachmentFilters();

                if (objTempArrayList != null)
                    searchFilterDictionary.Add(ISearch.SearchFilterItem.SearchFilterItemFilter, (ISearch.Filter[])objTempArrayList.ToArray(typeof(ISearch.Filter)));

                objTempArrayList = null;
                objTempArrayList = p_objQueryBuilder.GetItemTypeFilter(p_messaingItemType);

                if (objTempArrayList != null)
                    searchFilterDictionary.Add(ISearch.SearchFilterItem.SearchFilterItemMessageType, (ISearch.Filter[])objTempArrayList.ToArray(typeof(ISearch.Filter)));

                objTempArrayList = null;

                // adding Folder Filter", "SearchFilterItemFolder
                if (p_objQueryBuilder.m_FolderFilters != null)
                    searchFilterDictionary.Add(ISearch.SearchFilterItem.SearchFilterItemFolder, p_objQueryBuilder.m_FolderFilters.ToArray());

                // adding Reader Filter, "SearchFilterItemReader"
                if (p_objQueryBuilder.m_ReaderFilters != null)
                    searchFilterDictionary.Add(ISearch.SearchFilterItem.SearchFilterItemReader, p_objQueryBuilder.m_ReaderFilters.ToArray());
            }
            catch (Exception exc)
            {
                m_objLogFile.LogError("SearchQuery", "BuildAttachmentQueryForSearchEngine", exc);
            }
            finally
            {
                objTempArrayList = null;
                p_objQueryBuilder = null;
            }
            return searchFilterDictionary;
        }

        #endregion
    }
}
