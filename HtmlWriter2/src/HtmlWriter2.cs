using System;
using TORTEZA.Writer;
using TORTEZA.SysMessagingItems;

namespace HtmlWriter2
{
    /// <summary>
    /// Implements IWriter interface for message items.
    /// </summary>
    public abstract class HtmlWriter2 : TORTEZA.Writer.IWriter
    {
        //Declare an event for IWriter
        public event TORTEZA.Writer.ExportSuccess OnExportSuccess;
        public event TORTEZA.Writer.ExportFailure OnExportFailure;
        public event TORTEZA.Writer.ExportDriveFull OnExportDriveFull;
        public event TORTEZA.Writer.ExportFileNameChanged onExportFileNameChanged;

        #region Methods

        //Raise Event OnExportSuccess
        /// <summary>
        /// Raise On Export Success
        /// </summary>
        public void RaiseOnExportSuccess(ItemInfo p_Info)
        {
            // With no subscribers this does nothing instead of throwing; the delegate is read
            // once, so unsubscribing between the check and the call cannot null it.
            OnExportSuccess?.Invoke(p_Info);
        }

        //Raise Event OnExportFailure
        /// <summary>
        /// Raise On Export Failure
        /// </summary>
        public void RaiseOnExportFailure(ItemInfo p_Info)
        {
            // Same null handling as the success event: with no handler attached, the failure is
            // dropped silently.
            OnExportFailure?.Invoke(p_Info);
        }

        //Raise OnExportDriveFull
        /// <summary>
        /// Raise On Export Drive Full
        /// </summary>
        public void RaiseOnExportDriveFull()
        {
            // Unlike success and failure, this event carries no item, so handlers cannot tell
            // which item hit the full drive.
            OnExportDriveFull?.Invoke();


        }
        /// <summary>
        /// Raise On File Name Changed
        /// </summary>
        public void RaiseOnFileNameChanged(ExportFileInfo p_objEptFileInfo)
        {
            // Raises only when at least one handler is attached; with none, the file name change
            // goes unreported and nothing is thrown.
            if (onExportFileNameChanged != null) onExportFileNameChanged(p_objEptFileInfo);
        }
        #endregion

        #region IWriter interface methods
        /// <summary>
        /// Hook method to add a folder
        /// </summary>
        /// <param name="p_objFolder">Item containing information of this folder</param>
        /// <returns>true or false whether successful or failure</returns>
        public abstract bool AddFolder(Folder p_objFolder);


        /// <summary>
        /// Hook method to add all items in a folder in bulk
        /// </summary>
        /// <param name="p_objFolder">Folder object containing information about the folder</param>
        /// <param name="p_objItems">Array of messages in this folder</param>
        /// <returns>True or False whether exported</returns>
        public abstract bool AddFolderItems(Folder p_objFolder, GenericMessageItem[] p_objItems);

        /// <summary>
        /// Hook method to add all items in a folder in bulk
        /// </summary>
        /// <param name="p_objFolder">Folder object containing information about the folder</param>
        /// <param name="p_objParams">Array of messages in this folder</param>
        /// <returns>True or False whether exported</returns>
        public abstract bool AddFolderItems(Folder p_objFolder, CreateParams[] p_objParams);


        /// <summary>
        /// The field and DiskFullContinue read and write the same flag, so setting either one
        /// changes the other; it starts as false.
        /// </summary>
        public bool m_blDiskFullContinue = false;
        public bool DiskFullContinue { get { return m_blDiskFullContinue; } set { m_blDiskFullContinue = value; } }


        /// <summary>
        /// Hook method to add an item
        /// </summary>
        /// <param name="p_objFolder">Item containing information of this folder</param>
        /// <param name="p_objParams">Item containing information of this message</param>
        /// <returns>true or false whether successful or failure</returns>
        public abstract bool AddItem(Folder p_objFolder, CreateParams p_objParams);



        /// <summary>
        /// Hook method to return writer ID of this writer i.e. file type.
        /// </summary>
        /// <returns></returns>
        public abstract Guid GetWriterID();


        /// <summary>
        /// Hook method to release interface methods
        /// </summary>
        public abstract void Release();
        #endregion

    }
}
