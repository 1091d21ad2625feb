/*
 * Abstract base for the MHT writer: it declares the IWriter operations a concrete writer must
 * supply and owns the export events, with helpers that raise each event only when a handler is
 * attached. The file-name-changed member is inert, since its raise method has an empty body.
 */
using System;
using TORTEZA.Writer;
using TORTEZA.SysMessagingItems;

namespace MHTWriter
{
    public abstract class MHTWriter : IWriter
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

        /// <summary>
        /// Subclasses report results through these helpers because C# lets only the declaring class
        /// invoke an event directly.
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


        #endregion

        #region IWriter Members


        /// <summary>
        /// Stored for callers; neither this class nor MHTManager reads it.
        /// </summary>
        public bool DiskFullContinue
        {
            get;
            set;
        }

        public void RaiseOnFileNameChanged(ExportFileInfo p_objEptFileInfo)
        {
        }

        public event ExportFileNameChanged onExportFileNameChanged;

        #endregion
    }
}
