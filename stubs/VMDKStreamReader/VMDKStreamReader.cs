// Stand-in for the VMDKStreamReader library (reads files out of a VMware disk image), which is in no
// part and no served package: a plain stand-in with the members 045 calls; it reads nothing.
namespace VMDKStreamReader
{
    /// <summary>
    /// Stand-in: a reader over the disk images of a folder. No disk format is read.
    /// </summary>
    public class VMDKStreamReader
    {
        private readonly string m_FolderPath;

        public VMDKStreamReader(string p_FolderPath)
        {
            m_FolderPath = p_FolderPath;
        }

        /// <summary>
        /// Reads p_Size bytes at p_Offset of the disk. The stand-in cannot read a disk image.
        /// </summary>
        public void Read(out byte[] p_Buffer, long p_Offset, int p_Size)
        {
            p_Buffer = null;
            throw new System.NotSupportedException("VMDK disk images are not read (stand-in): " + m_FolderPath);
        }
    }
}
