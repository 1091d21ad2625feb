/*
 * Defines what a storage reader offers: byte reads, scans, searches, and listings of files,
 * folders and partitions. These are grouped into memory image and Windows file system regions.
 * Events carry found files, folders and partitions and a progress percentage, using the FSEvents
 * delegates and UpdateProgress.
 */
using System.Collections.Generic;
using TORTEZA.FileSystemItems;

namespace TORTEZA.Storage
{
    public interface IStorageReader
    {
        #region Properties
        string ReaderID { get; set; }
        string FilePath { get; set; }
        SysFile FileToPreview { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// The buffer is an out parameter, so the implementation must assign it. The offset is
        /// taken within the file named by FileID.
        /// </summary>
        int Read(FileID p_objFileID, out byte[] p_btBuffer, long p_lngOffset, int p_intSize);
        void StopScan();
        bool Serialize(string p_filePath);
        void GetAllFiles();
        #endregion

        #region Memory Image
        SysFile[] GetFiles(FileID[] p_objFileIDs);
        bool GetFolderFiles(FolderID p_objFolderID);
        List<SysFolder> GetSubFolders(FolderID p_objFolderID);
        #endregion

        #region Windows FS
        bool Scan(FSReaderScanParams p_objScanParams);
        PartitionInfo[] GetPartitions();
        /// <summary>
        /// Unlike the FileID overload, this Read takes no file argument, only an offset and size.
        /// </summary>
        int Read(out byte[] p_btBuffer, long p_lngOffset, int p_intSize);
        void Search(SearchReaderParams p_objSearchParams);
        void GetRootDirectoryFiles();
        #endregion

        #region Events
        event FileFound eFileFound;
        event FolderFound eFolderFound;
        event UpdateProgress eUpdatePercent;
        event PartitionFound ePartitionFound;
        #endregion
    }

    /// <summary>
    /// This delegate is declared at namespace level beside the interface that uses it for
    /// eUpdatePercent.
    /// </summary>
    public delegate void UpdateProgress(int p_intPercent);


    /// <summary>
    /// Adds StorageParams2 overloads beside the inherited ones. Code holding only an IStorageReader
    /// must test for this interface before it can call them.
    /// </summary>
    public interface IStorageReader2 : IStorageReader
    {
        #region Methods
        void GetAllFiles(StorageParams2 p_objStorageParams2);
        #endregion

        #region Memory Image
        SysFile[] 
            GetFiles(FileID[] p_objFileIDs, StorageParams2 p_objStorageParams2);
        bool 
            GetFolderFiles(FolderID p_objFolderID, StorageParams2 p_objStorageParams2);
        List<SysFolder> 
            GetSubFolders(FolderID p_objFolderID, StorageParams2 p_objStorageParams2);
        #endregion
    }
}
