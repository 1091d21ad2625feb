/*
 * Identifies a task item by its containing FolderID and the task's own ID. GetUniqueID writes the
 * folder's unique string, an underscore and the task ID, and GetTaskIDObject splits that string
 * back into a folder and an ID. The constructors keep strTaskID and the inherited m_strGenericID
 * equal.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public class TaskID : GenericItemID
    {
        public string strTaskID;

        public TaskID()        {        }

        /// <summary>
        /// The type is copied by hand because FolderID's copying constructor leaves it at Root.
        /// </summary>
        public TaskID(TaskID p_objTaskID)
        {
            m_objFolderID = new FolderID(p_objTaskID.m_objFolderID);
            m_objFolderID.m_FolderType = p_objTaskID.m_objFolderID.m_FolderType;
            m_strGenericID =  strTaskID = p_objTaskID.strTaskID;
        }


        /// <summary>
        /// Fixes the folder type at Task; the five-argument overload accepts any other FolderType.
        /// </summary>
        public TaskID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strTaskID)
        {
            m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
            m_objFolderID.m_FolderType = (int)FolderType.Task;
            m_strGenericID = strTaskID= p_strTaskID;
        }

        public TaskID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strTaskID,FolderType p_objFolderType)
        {
            m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
            m_objFolderID.m_FolderType = (int)p_objFolderType;
            m_strGenericID = strTaskID= p_strTaskID;
        }

        /// <summary>
        /// Gives R1_M1_F1_&lt;n&gt;_T4 for folder string R1_M1_F1_&lt;n&gt; and task ID T4. An
        /// underscore inside the task ID makes GetTaskIDObject return null for the resulting
        /// string.
        /// </summary>
        public string GetUniqueID()
        {
            string strUniqueID = string.Empty;

            strUniqueID = m_objFolderID.GetUniqueFolderID() + "_" + strTaskID;

            return strUniqueID;
        }
        /// <summary>
        ///  This function returns Task ID object.
        /// </summary>

        #region GetTaskIDObject(string p_strUniqueID)

        public static TaskID GetTaskIDObject(string p_strUniqueID)
        {

            TaskID objTaskID = null;
            char chrSeperator = '_';

            String strTempUniqueID = string.Empty;

            if (p_strUniqueID.Contains(chrSeperator.ToString()))
            {

                string[] strArr = p_strUniqueID.Split(chrSeperator);

                // Five parts are required; any other count, or a string with no underscore,
                // returns null. Null input is not caught and throws, and any type code is
                // accepted, not only Task.
                if (strArr.Length == 5)
                {
                    objTaskID = new TaskID();
                    strTempUniqueID = p_strUniqueID.Substring(0, p_strUniqueID.LastIndexOf(chrSeperator));
                    objTaskID.m_objFolderID = FolderID.GetFolderObject(strTempUniqueID);
                    objTaskID.m_strGenericID = objTaskID.strTaskID = strArr[strArr.Length - 1];
                }

            }
            return objTaskID;
        }

        #endregion GetTaskIDObject(string p_strUniqueID)
    }
}
