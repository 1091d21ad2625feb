using System.Collections.Generic;
using System.Threading;
using System.Xml;
using PrinoVex.ISearch;

namespace RalneLio.Tools.OutlookComponent.Classes
{
    public partial class SearchManager
    {
        /// <summary>
        /// Runs p_AddDocument for p_Item on a pool thread, so the dequeue thread goes on.
        /// </summary>
        private void BeginInvoke(AddDocumentDelegate p_AddDocument, IndexParams p_Item)
        {
            ThreadPool.QueueUserWorkItem(delegate (object p_State) { p_AddDocument(p_Item); });
        }

        /// <summary>
        /// The text of every p_TagName element of the XML file p_xmlDocument; null when the file
        /// cannot be read.
        /// </summary>
        private string[] GetFieldForIndexing(string p_xmlDocument, string p_TagName)
        {
            try
            {
                XmlDocument l_XmlDoc = new XmlDocument();
                l_XmlDoc.Load(p_xmlDocument);
                List<string> l_Fields = new List<string>();
                foreach (XmlNode l_Node in l_XmlDoc.GetElementsByTagName(p_TagName))
                {
                    l_Fields.Add(l_Node.InnerText.Trim());
                }
                return l_Fields.ToArray();
            }
            catch (System.Exception ex)
            {
                IndexerManager.m_objLogFile.LogError("SearchManager", "GetFieldForIndexing", ex);
            }
            return null;
        }

        /// <summary>
        /// The words of p_body that the last search matched, as the engine marks them.
        /// </summary>
        internal string GetHighlightToken(string p_body, ISearch.MessagingItemType p_MessagingItemType)
        {
            return m_Search != null ? m_Search.GetHighlightedToken(p_body, p_MessagingItemType) : p_body;
        }
    }
}
