using System;
using TORTEZA.Writer;
using TORTEZA.SysMessagingItems;

namespace TORTEZA.MboxWriter
{
    /// <summary>
    /// Base for the MBOX writer. It holds the host-facing events and the helpers that raise them;
    /// MboxWriterExecution implements the IWriter operations.
    /// </summary>
    public abstract class MboxWriter : IWriter
    {
        #region Abstract Methods

        public abstract bool AddFolder(Folder p_objFolder);

        public abstract bool AddFolderItems(Folder p_objFolder, GenericMessageItem[] p_objItems);

        public abstract bool AddFolderItems(Folder p_objFolder, CreateParams[] p_objParams);

        public abstract bool AddItem(Folder p_objFolder, CreateParams p_objParams);

        public abstract Guid GetWriterID();

        public abstract void Release();

        #endregion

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

        /// <summary>
        /// Set by the host to say whether export goes on after a drive-full event.
        /// </summary>
        public bool DiskFullContinue
        {
            get;
            set;
        }
    }
}
