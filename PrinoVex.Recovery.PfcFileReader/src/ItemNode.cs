using TORTEZA.SysMessagingItems;

namespace PrinoVex.Recovery.PfcFileReader
{
    /// <summary>
    /// One index table node of a PFC file as readFolders reads it: a folder when Icon_Id is 0,
    /// else a mail. Parent, Child, Next and Previous are index table positions; Data is the
    /// position of the node's data block.
    /// </summary>
    internal class ItemNode
    {
        internal short MailItemType;
        internal short ItemType;
        internal short FolderStatus;
        internal int Icon_Id;
        internal int MagicPattern;
        internal int MailStatus;
        internal string FolderName;
        internal string FolderPath;
        internal int Data;
        internal int Next;
        internal int Previous;
        internal int Parent;
        internal int Child;
        internal FolderID ParentFolderId;
    }
}
