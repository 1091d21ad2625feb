using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RalneLio.Tools.OutlookComponent;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main window's Export command: a scanned .eml file's folder is checked and exported as
    /// HTML through ViewManager, which finds the writer in XML\Writer.xml and loads it through
    /// WriterManager. The window's members are internal, so they are reached as the window calls them.
    /// </summary>
    public class ExportCommandTests
    {
        private const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        [Fact]
        public void Export_CheckedFolderAsHtml_WritesTheMailSubject()
        {
            string l_strFolder = Path.Combine(Path.GetTempPath(), "exp_" + Guid.NewGuid().ToString("N"));
            string l_strDest = Path.Combine(l_strFolder, "out");
            Directory.CreateDirectory(l_strDest);
            string l_strEml = Path.Combine(l_strFolder, "note.eml");
            File.WriteAllText(l_strEml, "From: Alice <alice@example.com>\r\nTo: Bob <bob@example.com>\r\nSubject: Export command check\r\n"
                + "Date: Mon, 3 Jun 2024 10:00:00 +0000\r\nMIME-Version: 1.0\r\nContent-Type: text/plain\r\n\r\nHello.\r\n");

            using (OutlookStyleUIView l_Window = new OutlookStyleUIView())
            {
                IntPtr l_Handle = l_Window.Handle;
                Type l_WindowType = typeof(OutlookStyleUIView);
                Assembly l_Asm = l_WindowType.Assembly;
                l_WindowType.GetMethod("ScanFile", ANY).Invoke(l_Window, new object[] { l_strEml });

                // The reader fills the folder tree through BeginInvoke; the end of the scan clears the status text.
                TreeView l_Tree = (TreeView)l_WindowType.GetField("sysTreeView_FolderList", ANY).GetValue(l_Window);
                ToolStripItem l_Status = (ToolStripItem)l_WindowType.GetField("toolStripStatusLabel_Status", ANY).GetValue(l_Window);
                TreeNode l_Folder = null;
                for (int i = 0; i < 300 && (l_Folder == null || l_Status.Text != ""); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                    l_Folder = l_Tree.Nodes.Count > 0 && l_Tree.Nodes[0].Nodes.Count > 0 && l_Tree.Nodes[0].Nodes[0].Nodes.Count > 0 ? l_Tree.Nodes[0].Nodes[0].Nodes[0] : null;
                }
                Assert.NotNull(l_Folder);
                l_Folder.Checked = true;
                l_WindowType.GetMethod("SelectCheckedFolders", ANY).Invoke(l_Window, new object[] { l_Tree.Nodes });

                Type l_InfoType = l_Asm.GetType("RalneLio.Tools.OutlookComponent.Common+ExportInfo");
                object l_Info = Activator.CreateInstance(l_InfoType, true);
                l_InfoType.GetField("WriterName", ANY).SetValue(l_Info, "HTML");
                l_InfoType.GetField("DestFolderPath", ANY).SetValue(l_Info, l_strDest);
                l_InfoType.GetField("ExpAs", ANY).SetValue(l_Info, Enum.Parse(l_Asm.GetType("RalneLio.Tools.OutlookComponent.Common+ExportAs"), "PDF"));
                l_Asm.GetType("RalneLio.Tools.OutlookComponent.ViewManager").GetMethod("Export", ANY).Invoke(null, new object[] { l_Info });
            }

            string[] l_Html = Directory.GetFiles(l_strFolder, "*.html", SearchOption.AllDirectories);
            Assert.NotEmpty(l_Html);
            Assert.Contains("Export command check", File.ReadAllText(l_Html[0]));
        }
    }
}
