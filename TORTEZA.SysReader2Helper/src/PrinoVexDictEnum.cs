/*
 * Walks an array of dictionaries as one sequence of key/value pairs, and can also edit those same
 * dictionaries. MoveNext drains the current dictionary's enumerator, then steps m_iCurrentdict
 * forward to the next dictionary; Reset rewinds to the first. The array is held by reference, so
 * Clear and Remove change the caller's dictionaries. If a dictionary is changed mid-walk, the next
 * MoveNext throws, and the exception is logged and reported as false. Every method records its
 * name in METHOD_NAME before doing work, so logged errors name that method.
 */
using Logger;
using System;
using System.Collections;
using System.Collections.Generic;

namespace TORTEZA.SysReader2Helper
{
    [Serializable]
    public class PrinoVexDictEnum<TKey, TValue> : IEnumerator
    {
        /// <summary>
        /// Boxed by Current. It holds the default pair until a MoveNext returns true, and keeps the
        /// last pair after the walk ends.
        /// </summary>
        private KeyValuePair<TKey, TValue> m_CurrentElement;
        internal IEnumerator<KeyValuePair<TKey, TValue>> m_IEnum;
        internal Dictionary<TKey, TValue>[] m_DictArrList;
        /// <summary>
        /// Index of the dictionary m_IEnum is walking. Only MoveNext advances it, and Reset sets it
        /// back to 0.
        /// </summary>
        internal int m_iCurrentdict;
        /// <summary>
        /// Static, so one logger is shared by every instance of the same closed generic type.
        /// </summary>
        public static ExceptionLogger m_objLogFile = new ExceptionLogger("TORTEZA.OLMReader");

        public string CLASS_NAME;
        public string METHOD_NAME;

        public PrinoVexDictEnum(Dictionary<TKey, TValue>[] p_dictArray)
        {
            m_IEnum = null;
            m_DictArrList = null;
            CLASS_NAME = "PrinoVexDictEnum";
            METHOD_NAME = string.Empty; ;

            m_DictArrList = p_dictArray;
            m_iCurrentdict = 0;
        }

        public object Current => this.m_CurrentElement;

        /// <summary>
        /// By moving the next pointer to the end of all loaded dictionaries,
        /// we've effectively locked the collection, so that no more
        /// dictionaries can be added, to allow .NET to operate properly.
        /// </summary>
        /// <returns></returns>
        public bool MoveNext()
        {
            METHOD_NAME = "MoveNext";
            bool bReturn = false;
            try
            {
                // The first call creates the enumerator lazily. With an empty array it stays null,
                // so m_IEnum.MoveNext throws and the catch returns false.
                if (m_IEnum == null)
                {
                    if (m_DictArrList.Length != 0)
                        m_IEnum = m_DictArrList[m_iCurrentdict].GetEnumerator();
                }
                bReturn = m_IEnum.MoveNext();
                // Length minus index above 1 means a later dictionary exists. For example, with
                // counts [2,0,1]: after two pairs, dictionary 0 ends, dictionary 1 yields nothing,
                // and dictionary 2 gives the third pair.
                while (bReturn == false && (m_DictArrList.Length - m_iCurrentdict) > 1)
                {
                    m_IEnum = m_DictArrList[++m_iCurrentdict].GetEnumerator();
                    bReturn = m_IEnum.MoveNext();
                }
                if (bReturn == true)
                {
                    m_CurrentElement = m_IEnum.Current;
                }
            }
            catch (Exception exp)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, exp.Message);
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, exp.StackTrace);
            }

            return bReturn;
        }

        public void Reset()
        {
            METHOD_NAME = "Reset";
            try
            {
                for (int i = 0; i < m_DictArrList.Length; i++)
                {
                    if (m_DictArrList[i].Count > 0)
                    {
                        m_IEnum = m_DictArrList[i].GetEnumerator();
                        m_IEnum.Reset();
                    }
                }

                // Enumeration restarts from a fresh enumerator over the first dictionary.
                m_iCurrentdict = 0;
                if (m_DictArrList.Length != 0)
                    m_IEnum = m_DictArrList[0].GetEnumerator();
            }
            catch (Exception exp)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, exp.Message);
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, exp.StackTrace);
            }
        }

        public void Clear()
        {
            METHOD_NAME = "Clear";
            try
            {
                for (int i = 0; i < m_DictArrList.Length; i++)
                    m_DictArrList[i].Clear();
            }
            catch (Exception exp)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, exp.Message);
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, exp.StackTrace);
            }
        }

        public bool Remove(TKey key)
        {
            METHOD_NAME = "Remove";
            bool bRtnVal = false;
            try
            {
                // Stops at the first dictionary holding the key, so the same key in a later
                // dictionary stays.
                for (int i = 0; i < m_DictArrList.Length; i++)
                {
                    bRtnVal = m_DictArrList[i].Remove(key);
                    if (bRtnVal == true)
                    {
                        break;
                    }
                }
            }
            catch (Exception exp)
            {
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, exp.Message);
                m_objLogFile.LogError(CLASS_NAME, METHOD_NAME, exp.StackTrace);
                return false;
            }

            return bRtnVal;
        }
    }
}
