/*
 * Deletes the selected file or folder, choosing the path by the entry's group type. Folders are
 * emptied depth-first through DeleteDirectory and DeleteFile before the folder itself is removed.
 * Any exception from either path is caught in DoAction and reported through ShowError instead of
 * being rethrown.
 */
using System;
using PreviewHandlers.AbstractClasses;
using Action = PreviewHandlers.AbstractClasses.Action;
using PreviewHandlers.Attributes;
using PreviewHandlers.Enums;
using System.IO;

namespace PreviewHandlers.Actions
{
    [ActionAttributes(ActionName = "Delete", IsDefaultAction = false, ActionsGroupTypes = new GroupTypes[] { GroupTypes.File, GroupTypes.Folder })]
    public class Delete : Action
    {
        public override void DoAction(string path, FileType parFileType, System.Windows.Forms.Control Preview_Container)
        {
            try
            {
                // Group types other than File and Folder, such as Drive, match neither branch, so
                // nothing is deleted. A null parFileType throws here, and that exception ends in
                // the error message.
                if (parFileType.Group.GroupType == GroupTypes.File)
                {
                    DeleteFile(path);
                }
                else if (parFileType.Group.GroupType == GroupTypes.Folder)
                {
                    DeleteDirectory(path);
                }
            }
            catch (Exception)
            {
                ShowError("An error occured while deleting");
            }
        }

        /// <summary>
        /// deleting a folder
        /// </summary>
        /// <param name="source"></param>
        public void DeleteDirectory(string source)
        {
            // Subfolders are handled first, so each level of recursion empties a deeper folder
            // before the parent's own files and the parent folder are removed. If an exception is
            // raised partway through, the items already deleted stay deleted.
            foreach (string directory in Directory.GetDirectories(source))
            {
                DeleteDirectory(directory);
            }

            foreach (string file in Directory.GetFiles(source))
            {
                DeleteFile(file);
            }
            Directory.Delete(source, true);
        }

        /// <summary>
        /// deleting file
        /// </summary>
        /// <param name="source"></param>
        public void DeleteFile(string source)
        {
            File.Delete(source);
        }


        public override void DoActionParam(Interfaces.ActionParam previeObject)
        {
            throw new NotImplementedException();
        }
    }
}
