/*
 * Each action subclass implements both entry points, one taking a path, file type and host control
 * and one taking an ActionParam. Subclasses can use the shared helpers that test whether a file or
 * folder exists and show an OK-only error box titled with the preview product name.
 */
using System.IO;
using System.Windows.Forms;

namespace PreviewHandlers.AbstractClasses
{
    /// <summary>
    /// Base of the actions (preview, open, delete) MainPreviewControl finds in this assembly.
    /// </summary>
    public abstract class Action
    {
        public abstract void DoAction(string path, FileType parFileType, Control Preview_Container);

        public abstract void DoActionParam(Interfaces.ActionParam previeObject);

        protected bool FileExists(string path)
        {
            return File.Exists(path);
        }

        protected bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        protected void ShowError(string p_message)
        {
            MessageBox.Show(p_message, Actions.Preview.Product_Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
