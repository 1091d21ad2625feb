using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A file added as Add File does (ScanFile): its folder's node in the tree shows the number of
    /// mails read, from the reader's folder completion.
    /// </summary>
    public class FolderCountTests
    {
        private const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        [Fact]
        public void AddFile_TwoMailMbox_FolderNodeShowsItsCount()
        {
            string l_strMbox = Path.Combine(Path.GetTempPath(), "cnt_" + Guid.NewGuid().ToString("N") + ".mbox");
            File.WriteAllText(l_strMbox, "From x@example.com Mon Jun  3 10:00:00 2024\nFrom: X <x@example.com>\nSubject: One\n\nHi.\n\n"
                + "From x@example.com Mon Jun  3 11:00:00 2024\nFrom: X <x@example.com>\nSubject: Two\n\nHi.\n\n");

            using (RalneLio.Tools.OutlookComponent.OutlookStyleUIView l_Window = new RalneLio.Tools.OutlookComponent.OutlookStyleUIView())
            {
                IntPtr l_Handle = l_Window.Handle;
                Type l_WindowType = typeof(RalneLio.Tools.OutlookComponent.OutlookStyleUIView);
                l_WindowType.GetMethod("ScanFile", ANY).Invoke(l_Window, new object[] { l_strMbox });
                TreeView l_Tree = (TreeView)l_WindowType.GetField("sysTreeView_FolderList", ANY).GetValue(l_Window);
                string l_strName = Path.GetFileNameWithoutExtension(l_strMbox);

                // The scan runs on its own thread and fills the tree through the window's queue.
                TreeNode l_Folder = null;
                for (int i = 0; i < 300 && (l_Folder == null || l_Folder.Text == l_strName); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                    l_Folder = l_Tree.Nodes.Count > 0 && l_Tree.Nodes[0].Nodes.Count > 0 && l_Tree.Nodes[0].Nodes[0].Nodes.Count > 0 ? l_Tree.Nodes[0].Nodes[0].Nodes[0] : null;
                }

                Assert.Equal(l_strName + " (2)", l_Folder.Text);
            }
        }
    }
}
