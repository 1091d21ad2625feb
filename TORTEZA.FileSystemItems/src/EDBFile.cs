/*
 * Extends SysFile with the location of a companion file whose name ends in "stm". The copy
 * constructor takes over a SysFile's own attributes and leaves the STM members empty, so
 * AddStmFileAttributes must run afterwards with the stm file to fill STMPath, STMOffsets and
 * STMSizes. The list properties are shared by reference, not copied.
 */
using System;

namespace TORTEZA.FileSystemItems
{
    [Serializable()]
    public class EDBFile : SysFile
    {
        #region Fields...
        private string m_strSTMPath;
        private System.Collections.Generic.List<long> m_lngSTMOffsets;
        private System.Collections.Generic.List<long> m_lngSTMSizes;
        #endregion

        #region Properties...
        public string STMPath
        {
            get { return m_strSTMPath; }
            set { m_strSTMPath = value; }
        }

        public System.Collections.Generic.List<long> STMSizes
        {
            get { return m_lngSTMSizes; }
            set { m_lngSTMSizes = value; }

        }

        public System.Collections.Generic.List<long> STMOffsets
        {
            get { return m_lngSTMOffsets; }
            set { m_lngSTMOffsets = value; }
        }
        #endregion

        #region Constructor...
        /// <summary>
        /// Clears STMPath and the inherited Offsets and Sizes; STMOffsets and STMSizes keep their
        /// default null.
        /// </summary>
        public EDBFile()
        {
            STMPath = string.Empty;
            Offsets = null;
            Sizes = null;
        }
        
        /// <summary>
        /// Copies the base attributes one by one; lists are assigned by reference, so this object
        /// and p_objFile share FilePath, Offsets, Sizes and the parent lists. ReaderStream,
        /// VMReaderStream and SavedFilePath are not copied and stay null, and a null p_objFile
        /// throws NullReferenceException.
        /// </summary>
        public EDBFile(SysFile p_objFile)
        {
            this.ActualSize = p_objFile.ActualSize;
            this.Created = p_objFile.Created;
            this.Deleted = p_objFile.Deleted;
            this.FileID = p_objFile.FileID;
            this.FilePath = p_objFile.FilePath;
            this.IsDataResident = p_objFile.IsDataResident;
            this.LastAccess = p_objFile.LastAccess;
            this.Modified = p_objFile.Modified;
            this.Name = p_objFile.Name;
            this.Offsets = p_objFile.Offsets;
            this.ParentFolderIDs = p_objFile.ParentFolderIDs;
            this.ParentFolderNames = p_objFile.ParentFolderNames;
            this.ShortName = p_objFile.ShortName;
            this.SizeOnDisk = p_objFile.SizeOnDisk;
            this.Sizes = p_objFile.Sizes;
            STMPath = string.Empty;
            STMOffsets = null;
            STMSizes = null;
        }
        #endregion
        
        #region Exposed Methods...
        /// <summary>
        ///  This method copies the STM specific attributes to the current file object
        /// </summary>
        /// <param name="p_objFile"></param>
        public void AddStmFileAttributes(SysFile p_objFile)
        {
            // Goes on when the name is null or empty, or ends in "stm" in any case: "PRIV1.STM"
            // lowers to "priv1.stm" and passes, while "priv1.edb" returns with nothing changed.
            if (p_objFile == null || (!string.IsNullOrEmpty(p_objFile.Name) && !p_objFile.Name.ToLower().EndsWith("stm")) )
                return;

            // Takes the first non-empty path ending in "stm". If none matches, STMPath keeps its
            // previous value, yet the offsets and sizes below are still replaced.
            foreach (string strPath in p_objFile.FilePath)
            {
                if (string.IsNullOrEmpty(strPath))
                    continue;
                if (strPath.ToLower().EndsWith("stm"))
                {
                    STMPath = strPath;
                    break;
                }
            }
            STMOffsets = p_objFile.Offsets;
            STMSizes = p_objFile.Sizes;
        }
        #endregion
    }
}
