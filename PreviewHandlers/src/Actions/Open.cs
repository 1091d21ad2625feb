/*
 * Opens a file by passing its path to Process.Start, which launches whatever the shell associates
 * with that file. Drives, folders and the folder-up entry do not launch anything. Exceptions are
 * caught and shown through ShowError.
 */
using System;
using System.Diagnostics;
using PreviewHandlers.AbstractClasses;
using Action = PreviewHandlers.AbstractClasses.Action;
using PreviewHandlers.Attributes;
using PreviewHandlers.Enums;

namespace PreviewHandlers.Actions
{
    [ActionAttributes(ActionName = "Open", IsDefaultAction = false, ActionsGroupTypes = new GroupTypes[] { GroupTypes.File, GroupTypes.Drive, GroupTypes.Folder, GroupTypes.FolderUp })]

    public class Open : Action
    {
        public override void DoAction(string path, FileType parFileType, System.Windows.Forms.Control Preview_Container)
        {
            try
            {
                // Only the File group reaches Process.Start; Drive, Folder and FolderUp all go to
                // the else branch.
                if (parFileType.Group.GroupType == GroupTypes.File)
                {
                    if (FileExists(path))
                    {
                        System.Diagnostics.Process.Start(path);
                    }
                }
                else
                {
                    if (DirectoryExists(path))
                    {

                    }
                }
            }
            catch (Exception)
            {
                ShowError("An error occured while opening file");
            }
        }

        public override void DoActionParam(Interfaces.ActionParam previeObject)
        {
            throw new NotImplementedException();
        }
    }
}
