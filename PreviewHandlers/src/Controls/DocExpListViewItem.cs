using System.Collections.Generic;
using System.Windows.Forms;

namespace PreviewHandlers.Controls
{
    /// <summary>
    /// List view item that keeps the path and the file type of an entry.
    /// </summary>
    public class DocExpListViewItem : ListViewItem
    {
        private string _Path;
        private FileType _FileType;
   
        /// <summary>
        /// Path and FileType are not set here, so the creator must assign them after construction.
        /// </summary>
        public DocExpListViewItem(string text, System.Windows.Forms.ListViewGroup group)
            : base(text,group)  
        {
        }

        public string Path
        {
            get { return _Path; }
            set { _Path = value; }
        }

        public FileType FileType
        {
            get { return _FileType; }
            set { _FileType = value; }
        }


    }
}
