/*
 * Gathers the filter rows of a search into a nested map: item type first, then filter type, each
 * holding an ArrayList of ISearch.Filter in the order the rows were added. Text and date rows both
 * pass through one private adder, which drops rows that lack a field or a value and creates each
 * map level on first use. A separate criteria map, keyed by item type and then field name, lets
 * callers ask whether a field is a date or a Boolean by its FieldType text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PrinoVex.ISearch;
using RalneLio.Tools.OutlookComponent.Classes;

namespace SelriVel.Search.FastSearch
{
    /// <summary>
    /// Highlighting tokens of one item type: each token with the words it stands for.
    /// </summary>
    public class MultimapDictionary : Dictionary<string, List<string>>
    {
    }

    /// <summary>
    /// Builds the filters of a search from the filter rows of the search UI, per item type and
    /// filter type; the search strategies turn them into the store's query.
    /// </summary>
    [Serializable]
    public class QueryBuilderClass
    {
        private static Logger.ExceptionLogger m_objLogFile = new Logger.ExceptionLogger(String.Empty);
        /// <summary>
        /// Null until the first filter is added, and null again after Reset, so readers must allow
        /// for null.
        /// </summary>
        private Dictionary<MessagingItemType, Dictionary<FilterType, ArrayList>> m_dictFiltersFromUI;
        /// <summary>
        /// Maps each item type to its field criteria by field name. Here it is read only through
        /// GetCriteria.
        /// </summary>
        private Dictionary<MessagingItemType, Dictionary<string, FilterCriteria>> m_dictFilterCriteriaMain;

        internal Dictionary<MessagingItemType, Dictionary<FilterType, ArrayList>> m_filtersFromUI
        {
            get { return m_dictFiltersFromUI; }
            set { m_dictFiltersFromUI = value; }
        }

        internal Dictionary<MessagingItemType, Dictionary<string, FilterCriteria>> m_FilterCriteriaMainDictionary
        {
            get { return m_dictFilterCriteriaMain; }
            set { m_dictFilterCriteriaMain = value; }
        }

        /// <summary>
        /// Drops the filters of the last search; the criteria stay.
        /// </summary>
        internal void Reset()
        {
            m_filtersFromUI = null;
        }

        internal bool isDateFilter(FilterCriteria p_criteria)
        {
            // Compares FieldType with the enum member's name, "DateTime", ignoring case. A null
            // criteria gives false.
            return p_criteria != null && String.Equals(p_criteria.FieldType, ISearch.SearchType.DateTime.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        internal bool isDateFilter(string p_name, MessagingItemType p_itemType)
        {
            return isDateFilter(GetCriteria(p_name, p_itemType));
        }

        internal bool isBooleanFilter(FilterCriteria p_criteria)
        {
            return p_criteria != null && String.Equals(p_criteria.FieldType, "Boolean", StringComparison.OrdinalIgnoreCase);
        }

        internal bool isBooleanFilter(string p_name, MessagingItemType p_itemType)
        {
            return isBooleanFilter(GetCriteria(p_name, p_itemType));
        }

        private FilterCriteria GetCriteria(string p_name, MessagingItemType p_itemType)
        {
            FilterCriteria l_criteria = null;
            Dictionary<string, FilterCriteria> l_dictCriteria;
            // Gives null when the criteria map, the name or the item type's entry is missing. Both
            // isDateFilter and isBooleanFilter then answer false for that field.
            if (m_FilterCriteriaMainDictionary != null && p_name != null && m_FilterCriteriaMainDictionary.TryGetValue(p_itemType, out l_dictCriteria) && l_dictCriteria != null)
            {
                l_dictCriteria.TryGetValue(p_name, out l_criteria);
            }
            return l_criteria;
        }

        internal void AddTextFilterToFiltersList(string p_Operand1, string p_Operand2, string p_Operand3, string p_strConjuntion, MessagingItemType p_itemType, FilterType p_filterType)
        {
            // The value is tested after trimming spaces and then double quotes. For example, a
            // value of two quote marks trims to "" and adds nothing. A value that passes is stored
            // with only spaces trimmed, so its quotes stay.
            if (p_Operand2 != null && !String.IsNullOrEmpty(p_Operand2.Trim().Trim('"')))
            {
                AddToFiltersList(p_Operand1, p_Operand2, p_Operand3, stringToConjuntion(p_strConjuntion), ISearch.SearchType.Text, p_itemType, p_filterType);
            }
        }

        internal void AddDateFilterToFiltersList(string p_Operand1, string p_Operand2, string p_Operand3, string p_strConjuntion, MessagingItemType p_itemType)
        {
            // Date rows skip the blank-value test above and are always filed under
            // FilterType.None.
            AddToFiltersList(p_Operand1, p_Operand2, p_Operand3, stringToConjuntion(p_strConjuntion), ISearch.SearchType.DateTime, p_itemType, FilterType.None);
        }

        private void AddToFiltersList(string p_Operand1, string p_Operand2, string p_Operand3, ISearch.Conjuntions p_Conjuntion, ISearch.SearchType p_Type, MessagingItemType p_itemType, FilterType p_filterType)
        {
            try
            {
                // A row with no field or no value is dropped without being logged.
                if (String.IsNullOrEmpty(p_Operand1) || String.IsNullOrEmpty(p_Operand2))
                {
                    return;
                }
                // Each level is created only on first use, so after Reset the next row rebuilds
                // the whole map.
                if (m_filtersFromUI == null)
                {
                    m_filtersFromUI = new Dictionary<MessagingItemType, Dictionary<FilterType, ArrayList>>();
                }
                if (!m_filtersFromUI.ContainsKey(p_itemType))
                {
                    m_filtersFromUI.Add(p_itemType, new Dictionary<FilterType, ArrayList>());
                }
                if (!m_filtersFromUI[p_itemType].ContainsKey(p_filterType))
                {
                    m_filtersFromUI[p_itemType].Add(p_filterType, new ArrayList());
                }
                ISearch.Filter l_filter = new ISearch.Filter();
                l_filter.Operand1 = p_Operand1;
                l_filter.Operand2 = p_Operand2.Trim();
                l_filter.Operand3 = p_Operand3;
                l_filter.Conjuntion = p_Conjuntion;
                l_filter.Type = p_Type;
                // Rows keep their order within one item type and filter type, and the conjunction
                // of each row relates it to the rows before it.
                m_filtersFromUI[p_itemType][p_filterType].Add(l_filter);
            }
            catch (Exception ex)
            {
                // On any failure the row is logged and left out. The caller is not told.
                m_objLogFile.LogError("QueryBuilderClass", "AddToFiltersList", ex);
            }
        }

        /// <summary>
        /// The conjunction comes as the index of the filter row's box (FilterUserControl's
        /// m_ConjunctionList): "0" NONE marks a row that joins no other row, "1" OR, "2" AND.
        /// </summary>
        private ISearch.Conjuntions stringToConjuntion(string p_strConjuntion)
        {
            switch (p_strConjuntion)
            {
                case "0": return ISearch.Conjuntions.First;
                case "1": return ISearch.Conjuntions.Or;
                // "2", null and any other text all fall through to And.
                default: return ISearch.Conjuntions.And;
            }
        }
    }
}
