/*
 * Base class for the document writers: declares the IWriter operations as abstract, and holds the
 * disk-full flag along with four events and their raise helpers. Subclasses such as DocxManager do
 * the work and call the Raise methods to report each item's success or failure, file renames and a
 * full drive to whoever subscribed.
 */
using TORTEZA.SysMessagingItems;
using System;
using TORTEZA.Writer;

namespace DocxWriter
{
    public abstract class DocxWriter : IWriter
    {
        #region Members
        /// <summary>
        /// Backing store for DiskFullContinue; DocxManager passes its value to the converter on
        /// each save.
        /// </summary>
        public bool m_blDiskFullContinue = false;
        #endregion


        #region IWriter Members

        public abstract bool AddFolder(Folder p_objFolder);

        public abstract bool AddFolderItems(Folder p_objFolder, GenericMessageItem[] p_objItems);

        public abstract bool AddFolderItems(Folder p_objFolder, CreateParams[] p_objParams);

        public abstract bool AddItem(Folder p_objFolder, CreateParams p_objParams);

        public abstract System.Guid GetWriterID();

        public abstract void Release();

        public event ExportSuccess OnExportSuccess;

        /// <summary>
        /// Invokes subscribers synchronously on the caller's thread; when nothing is subscribed,
        /// the notice is dropped.
        /// </summary>
        public void RaiseOnExportSuccess(ItemInfo p_Info)
        {
            if (OnExportSuccess != null)
            {
                OnExportSuccess(p_Info);
            }
        }

        public event ExportFileNameChanged onExportFileNameChanged;

        public void RaiseOnFileNameChanged(ExportFileInfo p_objEptFileInfo)
        {
            if (onExportFileNameChanged != null)
            {                
                onExportFileNameChanged(p_objEptFileInfo);
            }
        }

        public event ExportFailure OnExportFailure;

        public void RaiseOnExportFailure(ItemInfo p_Info)
        {
            if (OnExportFailure != null)
            {
                OnExportFailure(p_Info);
            }
        }

        public event ExportDriveFull OnExportDriveFull;

        /// <summary>
        /// Takes no arguments: subscribers learn only that the export drive is full, not which item
        /// or path caused it.
        /// </summary>
        public void RaiseOnExportDriveFull()
        {
            if (OnExportDriveFull != null)
            {
                OnExportDriveFull();
            }
        }

        /// <summary>
        /// DocxManager.SaveMail reads this once per item, so setting it affects only items whose
        /// save has not yet started.
        /// </summary>
        public bool DiskFullContinue
        {
            get
            {
                return m_blDiskFullContinue;
            }
            set
            {
                m_blDiskFullContinue = value;
            }
        }

        #endregion
    }
}
