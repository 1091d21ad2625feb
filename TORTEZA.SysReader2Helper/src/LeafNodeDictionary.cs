/*
 * Stores key/value pairs across an array of inner Dictionary instances, filled in order: Add puts
 * each new pair in the first inner dictionary holding fewer than MAX_LIMIT entries, and lookups
 * scan the dictionaries in array order until one has the key. A running counter tracks the number
 * of pairs instead of summing the inner counts. The inner array is passed by reference to a
 * PrinoVexDictEnum built in the constructor, which Clear and Remove go through, and to a new one
 * on each GetEnumerator call. Each public operation catches, logs and swallows exceptions.
 */
namespace TORTEZA.SysReader2Helper
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Logger;

    /// <summary>
    /// Keeps entries spread over several inner dictionaries so no single dictionary has to hold
    /// them all. Reads, Add, Clear and Remove share one lock; Clear and Remove go through the
    /// enumerator object.
    /// </summary>
    [Serializable]
    public class LeafNodeDictionary<TKey, TValue>
    {
        /// <summary>
        /// Static defaults are five inner dictionaries and 20,000,000 entries per inner dictionary
        /// before Add moves on to the next, so five dictionaries hold up to 100,000,000 pairs.
        /// </summary>
        static LeafNodeDictionary()
        {
            m_objLogFile = new ExceptionLogger("TORTEZA.OLMReader");
            g_iNoOfDicts = 5;
            MAX_LIMIT = 20000000;
        }

        public LeafNodeDictionary()
        {
            lockObject = null;
            m_DictArrList = null;
            m_SysIEnum = null;
            CLASS_NAME = "LeafNodeDictionary";
            METHOD_NAME = string.Empty;
            METHOD_NAME = ("LeafNodeDictionary");
            m_iTotalCount = 0;
            g_iNoOfDicts = 5; //default size
            m_DictArrList = new Dictionary<TKey, TValue>[g_iNoOfDicts];
            for (int i = 0; i < g_iNoOfDicts; i++)
            {
                m_DictArrList[i] = new Dictionary<TKey, TValue>();
            }

            // The enumerator is handed this same array, and Clear and Remove act through it.
            m_SysIEnum = new PrinoVexDictEnum<TKey, TValue>(m_DictArrList);
            lockObject = new object();
        }

        public LeafNodeDictionary(int p_iDictArraySize)
        {
            lockObject = null;
            m_DictArrList = null;
            m_SysIEnum = null;

            CLASS_NAME = "LeafNodeDictionary";
            METHOD_NAME = string.Empty;

            METHOD_NAME = ("LeafNodeDictionary");
            m_iTotalCount = 0;

            // g_iNoOfDicts is static, so each constructor call sets it for every instance; a size
            // of zero or less falls back to five.
            if (p_iDictArraySize > 0)
                g_iNoOfDicts = p_iDictArraySize;
            else
                g_iNoOfDicts = 5; //default size

            m_DictArrList = new Dictionary<TKey, TValue>[g_iNoOfDicts];
            for (int i = 0; i < g_iNoOfDicts; i++)
            {
                m_DictArrList[i] = new Dictionary<TKey, TValue>();
            }

            m_SysIEnum = new PrinoVexDictEnum<TKey, TValue>(m_DictArrList);
            lockObject = new object();
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            METHOD_NAME = "TryGetValue";
            bool bRetVal = false;
            value = default(TValue);
            try
            {
                lock (lockObject)
                {
                    // Dictionaries are probed in array order and empty ones are skipped. The first
                    // hit wins, so if one key sits in two inner dictionaries, the lower index is
                    // returned.
                    for (int i = 0; i < m_DictArrList.Length; i++)
                    {
                        if (m_DictArrList[i].Count > 0)
                        {
                            bRetVal = m_DictArrList[i].TryGetValue(key, out value);
                            if (bRetVal == true)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                // A null key makes Dictionary throw ArgumentNullException, which is logged here
                // and reported as not found.
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, oEx.Message);
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, oEx.StackTrace);
                return false;
            }
            return bRetVal;
        }

        public bool ContainsKey(TKey key)
        {
            METHOD_NAME = "ContainsKey";
            TValue value = default(TValue);
            bool bRetVal = false;
            try
            {
                // TryGetValue takes the lock itself, so none is needed here.
                bRetVal = TryGetValue(key, out value);
            }
            catch (Exception oEx)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, oEx.Message);
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, oEx.StackTrace);
                return false;
            }

            return bRetVal;
        }

        public void Add(TKey key, TValue value)
        {
            try
            {
                METHOD_NAME = "Add";
                lock (lockObject)
                {
                    for (int i = 0; i < m_DictArrList.Length; i++)
                    {
                        // Only the count is checked, not whether the key already exists in another
                        // inner dictionary. For example, with dictionary 0 at 20,000,000 entries,
                        // the test fails for i = 0 and the pair goes to dictionary 1.
                        if (m_DictArrList[i].Count < MAX_LIMIT)
                        {
                            try
                            {
                                m_DictArrList[i].Add(key, value);
                            }
                            catch (OutOfMemoryException eMemEx)
                            {
                                // On out-of-memory, the pair is retried in the next inner
                                // dictionary after a forced collection. If that Add also throws,
                                // the outer handler logs it and the count stays unchanged.
                                GC.Collect();
                                //Go For next dictionary only if available
                                if ((m_DictArrList.Length - i) > 1)
                                {
                                    i++;
                                    m_DictArrList[i].Add(key, value);
                                }
                                else
                                {
                                    m_objLogFile.LogDebug("Fatal:last dictionary reached");
                                }
                            }
                            // Reached after an attempt at this index, then the loop stops, so a
                            // pair lands in at most one dictionary. A duplicate key in the same
                            // dictionary throws ArgumentException, which skips this increment.
                            m_iTotalCount++;
                            break;
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, oEx.Message);
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, oEx.StackTrace);
            }
        }

        /// <summary>
        /// Every caller gets a fresh enumerator over the inner dictionaries.
        /// </summary>
        public PrinoVexDictEnum<TKey, TValue> GetEnumerator()
        {
            return new PrinoVexDictEnum<TKey, TValue>(m_DictArrList);
        }


        public void Clear()
        {
            METHOD_NAME = "Clear";
            try
            {
                lock (lockObject)
                {
                    m_SysIEnum.Clear();
                    // The counter is reset under the same lock, so Count reads zero once the
                    // enumerator has cleared.
                    m_iTotalCount = 0;
                }

            }
            catch (Exception oEx)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, oEx.Message);
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, oEx.StackTrace);
            }
        }


        public bool Remove(TKey key)
        {
            METHOD_NAME = "Remove";
            bool bRetVal = false;
            try
            {
                lock (lockObject)
                {
                    bRetVal = m_SysIEnum.Remove(key);
                    // The guard keeps the counter from going below zero.
                    if (bRetVal == true && m_iTotalCount > 0)
                        m_iTotalCount--;
                }
            }
            catch (Exception oEx)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, oEx.Message);
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, oEx.StackTrace);
                return false;
            }
            return bRetVal;
        }

        public int Count
        {
            // Returns the counter kept by Add, Remove and Clear, without locking or summing the
            // inner dictionaries.
            get { return m_iTotalCount; }
        }

        public TValue this[TKey key]
        {
            get
            {
                TValue oTemp = default(TValue);
                // Unlike Dictionary's indexer, a missing key yields default(TValue) rather than an
                // exception, and there is no setter.
                this.TryGetValue(key, out oTemp);
                return oTemp;
            }
        }

        private object lockObject;
        internal Dictionary<TKey, TValue>[] m_DictArrList;
        internal int m_iTotalCount;
        private PrinoVexDictEnum<TKey, TValue> m_SysIEnum;
        /// <summary>
        /// A static logger shared by all instances, created once in the static constructor.
        /// </summary>
        public static ExceptionLogger m_objLogFile;
        public string CLASS_NAME;
        public string METHOD_NAME;
        internal static int g_iNoOfDicts;
        private static int MAX_LIMIT;

    }
}
