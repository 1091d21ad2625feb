/*
 * Event plumbing behind the text writer. A host subscribes to the four events, and the derived
 * writer calls the matching Raise method. Each Raise method checks for handlers first, so with no
 * subscriber it does nothing instead of throwing a NullReferenceException. The abstract members
 * are the IWriter operations that TxtManager implements.
 */
using System;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;

namespace TxtWriter
{
    /// <summary>
    /// Base for the text writer: the host-facing events and the methods that raise them.
    /// </summary>
    public abstract class TxtWriter : IWriter
    {
        public event ExportSuccess OnExportSuccess;
        public event ExportFailure OnExportFailure;
        public event ExportDriveFull OnExportDriveFull;
        public event ExportFileNameChanged onExportFileNameChanged;

        public bool DiskFullContinue { get; set; }

        public void RaiseOnExportSuccess(ItemInfo p_Info)
        {
            if (OnExportSuccess != null) OnExportSuccess(p_Info);
        }

        public void RaiseOnExportFailure(ItemInfo p_Info)
        {
            if (OnExportFailure != null) OnExportFailure(p_Info);
        }

        public void RaiseOnExportDriveFull()
        {
            if (OnExportDriveFull != null) OnExportDriveFull();
        }

        /// <summary>
        /// Reached through the converters' name-changed events that TxtManager forwards here, so
        /// hosts see renames of saved files.
        /// </summary>
        public void RaiseOnFileNameChanged(ExportFileInfo p_objEptFileInfo)
        {
            if (onExportFileNameChanged != null) onExportFileNameChanged(p_objEptFileInfo);
        }

        public abstract bool AddFolder(Folder p_objFolder);
        public abstract bool AddFolderItems(Folder p_objFolder, GenericMessageItem[] p_objItems);
        public abstract bool AddFolderItems(Folder p_objFolder, CreateParams[] p_objParams);
        public abstract bool AddItem(Folder p_objFolder, CreateParams p_objParams);
        public abstract Guid GetWriterID();
        public abstract void Release();
    }
}
