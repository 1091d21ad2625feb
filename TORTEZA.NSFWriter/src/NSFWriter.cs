/*
 * Defines the abstract base for a Notes export writer and the factory that builds the concrete
 * writer. Subclasses implement the folder and item operations. They call the Raise methods to tell
 * subscribers about each item's success or failure, a full drive, or a changed output file name.
 * The factory calls loadDominoAssembly and creates an LN8_5Writer. It then passes the file path of
 * the database that writer opened back to the caller through the creation parameters.
 */
using System;
using TORTEZA.Writer.SysWriterCommon;
using TORTEZA.Writer;
using TORTEZA.SysMessagingItems;

namespace TORTEZA.NSFWriter
{
    /// <summary>
    /// This is an abstract class is for Notes(R) Exporter application.
    /// </summary>

    public abstract class NSFWriter : IWriter
    {
        #region Public Data Member
        /// <summary>
        /// Backing flag for DiskFullContinue; the public field and the property read and write the
        /// same value.
        /// </summary>
        public bool m_blDiskFullContinue;
        #endregion
        #region Conditional Events
        public abstract bool AddFolder(Folder p_objFolder);
        public abstract bool AddFolderItems(Folder p_objFolder, GenericMessageItem[] p_objItems);
        public abstract bool AddFolderItems(Folder p_objFolder, CreateParams[] p_objParams);
        public abstract bool AddItem(Folder p_objFolder, CreateParams p_objParams);
        public abstract Guid GetWriterID();
        public abstract void Release();

        #endregion
        #region Event
        public event ExportSuccess OnExportSuccess;
        public event ExportFailure OnExportFailure; 
        public event ExportDriveFull OnExportDriveFull;
        public event ExportFileNameChanged onExportFileNameChanged;
        public event ExportFileNameChanged eOnLongPathToExport;

        #endregion
        #region Event Call
        #region Constructor
        public NSFWriter()
        {
        }
        #endregion
        public void RaiseOnExportSuccess(ItemInfo p_Info)
        {
            // Each Raise method checks for subscribers first, so when none are attached the call
            // does nothing instead of throwing.
            if (this.OnExportSuccess != null)
            {
                this.OnExportSuccess(p_Info);
            }
        }

        public void RaiseOnExportFailure(ItemInfo p_Info)
        {
            if (this.OnExportFailure != null)
            {
                this.OnExportFailure(p_Info);
            }
        }

        public void RaiseOnExportDriveFull()
        {
            if (this.OnExportDriveFull != null)
            {
                this.OnExportDriveFull();
            }
        }
       
        public void RaiseOnFileNameChanged(ExportFileInfo p_Info)
        {
            if (this.onExportFileNameChanged != null)
            {
                this.onExportFileNameChanged(p_Info);
            }
        }

        public bool DiskFullContinue
        {
            get { return m_blDiskFullContinue; }
            set { m_blDiskFullContinue = value; }
        }
        #endregion
    }

    public class NSFWriterFactory : IWriterFactory
    {
        public override IWriter CreateInstance(CreateWriterParams p_objCreateParam)
        {
            IWriter objIWriter = default(IWriter);
            try
            {
                LN8_5Writer.loadDominoAssembly();
                objIWriter = new LN8_5Writer(p_objCreateParam);
                // A writer whose mail database is still null counts as a failed creation, so the
                // factory returns null instead of the writer.
                if (((LN8_5Writer)objIWriter).m_MailNotesDatabase == null)
                {
                    return null;
                }
                // Writes the opened database's file path back into the caller's parameter object,
                // so the caller learns where the writer actually points.
                p_objCreateParam.p_strPath = ((LN8_5Writer)objIWriter).m_MailNotesDatabase.FilePath;
           }
            catch (Exception)
            {
                // Exceptions are swallowed here. If the constructor threw, objIWriter is still its
                // default null. If a later step threw, the writer that was already built is
                // returned.
                return objIWriter;
            }
            return objIWriter;
        }
    }
}
