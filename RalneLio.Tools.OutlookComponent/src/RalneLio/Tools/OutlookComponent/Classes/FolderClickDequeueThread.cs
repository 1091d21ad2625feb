/*
 * Carries a folder ID and a file path as two internal fields, with no behavior.
 */
using Logger;
using System.Windows.Forms;
using PrinoVex.ISearch;

namespace RalneLio.Tools.OutlookComponent.Classes
{
    class FolderClickDequeueThread
    {
        internal string m_FolderID;
        internal string m_FilePath;
    }
}
