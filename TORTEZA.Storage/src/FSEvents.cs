/*
 * Declares the callback signatures for the reader events raised when a file, folder or partition
 * is found.
 */
using TORTEZA.FileSystemItems;

namespace TORTEZA.Storage
{
    public delegate void FileFound(SysFile p_objFile);
    public delegate void FolderFound(SysFolder p_objFolder);
    public delegate void PartitionFound(PartitionInfo p_objPartnInfo);
}
