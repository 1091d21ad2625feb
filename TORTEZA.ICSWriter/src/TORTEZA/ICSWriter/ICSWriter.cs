using System;
using TORTEZA.Writer;
using TORTEZA.SysMessagingItems;

namespace TORTEZA.ICSWriter
{
    /// <summary>
    /// Base for the ICS calendar writer. It holds the host-facing events and the helpers that
    /// raise them; ConvertToICS supplies AddItem.
    /// </summary>
    public abstract class ICSWriter : IWriter
    {
        private Guid m_guid = Guid.NewGuid();

        #region Events

        public event ExportSuccess OnExportSuccess;
        public event ExportFailure OnExportFailure;
        public event ExportDriveFull OnExportDriveFull;
        public event ExportFileNameChanged onExportFileNameChanged;

        /// <summary>
        /// Each Raise method checks for subscribers first, so raising an event with no handler
        /// attached does nothing.
        /// </summary>
        public void RaiseOnExportSuccess(ItemInfo p_Info)
        {
            if (OnExportSuccess != null)
            {
                this.OnExportSuccess(p_Info);
            }
        }

        public void RaiseOnExportFailure(ItemInfo p_Info)
        {
            if (OnExportFailure != null)
            {
                this.OnExportFailure(p_Info);
            }
        }

        public void RaiseOnExportDriveFull()
        {
            if (OnExportDriveFull != null)
            {
                this.OnExportDriveFull();
            }
        }

        public void RaiseOnFileNameChanged(ExportFileInfo p_objEptFileInfo)
        {
            if (onExportFileNameChanged != null)
            {
                this.onExportFileNameChanged(p_objEptFileInfo);
            }
        }

        #endregion

        #region IWriter Members

        public bool DiskFullContinue
        {
            get;
            set;
        }

        public abstract bool AddItem(Folder p_objFolder, CreateParams p_objParams);

        /// <summary>
        /// The ICS files are placed by each item's CreateParams, so no folder is made here.
        /// </summary>
        public virtual bool AddFolder(Folder p_objFolder)
        {
            return p_objFolder != null;
        }

        /// <summary>
        /// Raw items without create parameters are not exported by this writer.
        /// </summary>
        public virtual bool AddFolderItems(Folder p_objFolder, GenericMessageItem[] p_objItems)
        {
            return false;
        }

        /// <summary>
        /// Adds each entry in turn; the result is that of the last entry.
        /// </summary>
        public virtual bool AddFolderItems(Folder p_objFolder, CreateParams[] p_objParams)
        {
            bool l_blnResult = false;
            foreach (CreateParams l_objParams in p_objParams)
            {
                l_blnResult = AddItem(p_objFolder, l_objParams);
            }
            return l_blnResult;
        }

        public Guid GetWriterID()
        {
            return m_guid;
        }

        public virtual void Release()
        {
        }

        #endregion
    }
}
