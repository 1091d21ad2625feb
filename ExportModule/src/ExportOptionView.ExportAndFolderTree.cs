/*
 * Runs the export form's export flow and its folder tree. The Export handler checks the
 * destination folder, the folder selection, the credentials and each mailbox mapping row in turn,
 * and shows an alert and returns at the first failure; only when every check passes does it call
 * ExportBtnClicked. Next and Back swap the options panel for the mailbox mapping grid and back
 * again. The chosen mailbox folders are cloned into sysTreeView_ExportList, where a check spreads
 * down to child nodes and keeps a select-all checkbox in step; two guard flags stop the tree and
 * that checkbox from updating each other in a loop. The remaining handlers copy each option into
 * the static GeneralSettings fields, and GetPdfSettings builds PDF options from those fields.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using static ExportModule.Settings;
using GalneVan.Tools;
using TORTEZA.Writer.SysWriterCommon;
using Message = ExportModule.Settings.Message;

namespace ExportModule
{
    public partial class ExportOptionView : Form
    {
        #region "Methods"
        /// <summary>
        /// Checks run in a fixed order: destination text, folder selection, then credentials or
        /// destination folder, then the mailbox mapping grid for Office 365 or Exchange. Any failed
        /// check shows an alert and returns before ExportBtnClicked, so nothing is exported. An
        /// exception from the later checks is logged and not rethrown, which also leaves the export
        /// unstarted.
        /// </summary>
        private void sysBtnExport_Click(object sender, EventArgs e)
        {
            try
            {
                #region Destinatin Path Validation
                // An exception thrown inside this block is only logged, and the method goes on to
                // the folder and credential checks as if the path had passed.
                try
                {
                    if (ExpAs != ExportAs.PRINT && ExpAs != ExportAs.Office365 && ExpAs != ExportAs.EXCHANGE)
                    {
                        // The path must start with a drive letter such as "C:" or with a
                        // backslash, followed either by a single backslash or by one or more
                        // backslash-led segments that contain none of / : * ? < > " |. Where the
                        // machine's separator is "/", a path rooted there, such as "/tmp/out",
                        // is a folder of the machine and passes as well.
                        Regex r = new Regex(@"^(([a-zA-Z]\:)|(\\))(\\{1}|((\\{1})[^\\]([^/:*?<>""|]*))+)$");
                        // Worked cases: "C:\Out\Sub" and "C:\" match, and so does a share path
                        // like "\\server\share", because the first backslash matches the root
                        // group and the rest forms one segment. "Out\Sub" has no root and fails.
                        // "D:" alone fails, because at least one backslash must follow the drive.
                        if (!r.IsMatch(txtbxDestinationPath.Text) && !(Path.DirectorySeparatorChar == '/' && txtbxDestinationPath.Text.StartsWith("/")))
                        {
                            SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_strInvalidPath, Choice.OK, IconType.Error);
                            // Clearing the box makes the user enter the path again, and the return
                            // keeps the export from starting.
                            txtbxDestinationPath.Clear();
                            return;
                        }
                        else if(txtbxDestinationPath.Text.TrimStart(new char[]{'\\'}).Contains("\\\\"))
                        {
                            SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_strInvalidPath, Choice.OK, IconType.Error);
                            txtbxDestinationPath.Clear();
                            return;
                        }
                    }
                }
                catch (Exception Ex)
                {
                    m_objLogFile.LogError("ExportOptionView", "sysBtnExport_Click", "Destination Path Validation" + Ex);
                }
                #endregion
                #region Folder Selection Check
                // Folder selection is required only while the tree is shown. m_FolderSelected is
                // reset first, and CheckIfMailsSelectedForExport sets it again from the current
                // checks.
                if ( m_bShowTreeView)
                {
                    m_FolderSelected = false;
                    if (!CheckIfMailsSelectedForExport())
                    {
                        SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_SelectFolderForExport, Choice.OK, IconType.Error);
                        return;
                    }
                    // A reference to the form's own tree, not a copy, is stored in the shared
                    // settings, so its check states at this moment stay readable there.
                    GeneralSettings.m_TreeNodeView = sysTreeView_ExportList;
                }
                #endregion

                // The comparison ignores case, so "Live Exchange" also takes this branch. For that
                // type, only the credentials object is required and the destination folder is
                // never looked at.
                if (GeneralSettings.m_strSelectedExportType.ToLower().Equals("live exchange"))
                {
                    if (GeneralSettings.m_objExchangeUserCredentials == null)
                    {
                        SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_strErrorExchangeSettings, Choice.OK, IconType.Error);                        
                        return;
                    }
                }
                else
                {
                    // An empty destination is accepted only for print and Office 365, which do not
                    // write to a chosen folder.
                    if (String.IsNullOrEmpty(txtbxDestinationPath.Text) && ExpAs != ExportAs.PRINT && ExpAs != ExportAs.Office365)
                    {
                        SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_strErrorDestination, Choice.OK, IconType.Error);
                        return;
                    }
                    // The folder must already exist; nothing is created here. The alert quotes the
                    // entered path on its own line before the message.
                    if (!Directory.Exists(txtbxDestinationPath.Text) && ExpAs != ExportAs.Office365 && ExpAs != ExportAs.PRINT)
                    {
                        SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, "\"" + txtbxDestinationPath.Text + "\"\n " + Message.m_strPathNotExist, Choice.OK, IconType.Error);
                        return;
                    }
                    //Check for write permission on the Directory 
                    if (!HasWritePermissionOnDir(txtbxDestinationPath.Text))

                    {
                        SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_strErrorDestAccess, Choice.OK, IconType.Error);
                        return;
                    }
                }

                // The settings object is created on demand with the same arguments as in
                // sysBtnAdvSettings_Click, so ExportBtnClicked further down always has an object
                // to call.
                if (m_objExportSettings == null)
                {
                    m_objExportSettings = new ExportSettings(true, null);
                }
                if (ExpAs == ExportAs.EXCHANGE)
                {
                    // For Exchange, the invalid mailbox flag in the shared settings blocks the
                    // export on its own, before any grid row is checked.
                    if (GeneralSettings.m_bIsMailboxNameInvalid)
                    {
                        SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_MailboxNameInvalid, Choice.OK, IconType.Error);
                        return;
                    }
                }
                #region Office 365 RELATED MAPPING CHECK
                if (ExpAs == ExportAs.Office365)
                {
                    // Without impersonation, every grid row must carry a Tag in column 3. A row
                    // whose Tag is empty is rejected when column 2 still holds the placeholder
                    // text or is empty. The first pass only validates, so a failing row leaves
                    // every row's values untouched.
                    if(ctrlMailboxMapping != null && !GeneralSettings.m_UseImpersonationO365)
                    {
                        int i = 0;
                        foreach (DataGridViewRow row in ctrlMailboxMapping.sysDataGridMailbox.Rows)
                        {
                            if (row.Cells[3].Tag != null)
                            {
                                if (!string.IsNullOrEmpty(row.Cells[3].Tag.ToString()))
                                {
                                    i++;
                                }
                                else if (row.Cells[2].Value == "<Enter mailbox name here>" || string.IsNullOrEmpty(row.Cells[2].Value.ToString()))
                                {
                                    SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_strCredentialError, Choice.OK, IconType.Error);
                                    return;
                                }
                            }
                            else
                            {
                                SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_strCredentialError, Choice.OK, IconType.Error);
                                return;
                            }
                        }
                        // The second pass runs only after every row has passed. It copies each
                        // non-empty Tag in column 3 into the cell value of the same row, while i
                        // counts only the rows copied so far.
                        i = 0;
                        foreach (DataGridViewRow row in ctrlMailboxMapping.sysDataGridMailbox.Rows)
                        {
                            if (row.Cells[3].Tag != null)
                            {
                                if (!string.IsNullOrEmpty(row.Cells[3].Tag.ToString()))
                                {
                                    row.Cells[3].Value = row.Cells[3].Tag;
                                    i++;
                                }
                            }
                        }
                    }
                    #region Only When BY IMPERSONATION Used
                    // With impersonation and no CSV input, one row whose column 3 Tag reads
                    // exactly "valid", in lower case, is enough. The loop stops at the first such
                    // row, and every other row may still be unmapped.
                    if (ctrlMailboxMapping != null && ctrlMailboxMapping.sysDataGridMailbox != null &&
                        ctrlMailboxMapping.sysDataGridMailbox.Rows.Count > 0 && !GeneralSettings.m_strExchUseCSV && GeneralSettings.m_UseImpersonationO365)
                    {
                        bool bHasValidMailbox = false;
                        foreach (DataGridViewRow row in ctrlMailboxMapping.sysDataGridMailbox.Rows)
                        {
                            if (row.Cells[3].Tag != null && string.Equals(row.Cells[3].Tag.ToString(), "valid"))
                            {
                                bHasValidMailbox = true;
                                break;
                            }
                        }
                        if (!bHasValidMailbox)
                        {
                            SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_strAccountError1, Choice.OK, IconType.Error);
                            return;
                        }
                    }
                    #endregion
                }
                #endregion
                #region EXCHANGE RELATED MAPPING CHECK
                else if (ExpAs == ExportAs.EXCHANGE)
                {
                    // Every row must have column 4 tagged "Valid", with a capital V. Unlike the
                    // Office 365 path, validation and copying share one loop, so rows before a
                    // failing row already have their Tag copied into column 3 when the alert
                    // returns.
                    if (ctrlMailboxMapping != null && !GeneralSettings.m_useImpersonationExch)
                    {
                        int i = 0;
                        foreach (DataGridViewRow row in ctrlMailboxMapping.sysDataGridMailbox.Rows)
                        {
                            if (row.Cells[4].Tag != null && row.Cells[4].Tag.ToString() == "Valid")
                            {
                                if (!string.IsNullOrEmpty(row.Cells[3].Tag.ToString()))
                                {
                                    row.Cells[3].Value = row.Cells[3].Tag;
                                    i++;
                                }
                                else if (row.Cells[2].Value.ToString() == "<Enter mailbox name here>" || string.IsNullOrEmpty(row.Cells[2].Value.ToString()))
                                {
                                    SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_MailboxNameInvalid, Choice.OK, IconType.Error);
                                    return;
                                }
                            }
                            else
                            {
                                SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_MailboxNameInvalid, Choice.OK, IconType.Error);
                                return;
                            }
                        }
                    }
                    // With CSV input, every row must have a column 3 Tag that is not marked
                    // Invalid. The first row without a Tag, or marked Invalid, stops the export.
                    if (ctrlMailboxMapping != null && GeneralSettings.m_strExchUseCSV)
                    {
                        int i = 0;
                        foreach (DataGridViewRow row in ctrlMailboxMapping.sysDataGridMailbox.Rows)
                        {
                            if (row.Cells[3].Tag == null || row.Cells[3].Tag == "Invalid")
                            {
                               
                                SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_MailboxNameInvalid, Choice.OK, IconType.Error);
                                return;
                            }
                        }
                    }
                    else if (ctrlMailboxMapping != null)
                    {                        
                        // Without CSV input, the same per-row test as the CSV branch applies, so
                        // any row without a Tag or marked Invalid blocks the export.
                        foreach (DataGridViewRow row in ctrlMailboxMapping.sysDataGridMailbox.Rows)
                        {
                            if (row.Cells[3].Tag == null || row.Cells[3].Tag == "Invalid")
                            {
                                SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_MailboxNameInvalid, Choice.OK, IconType.Error);
                                return;
                            }
                        }
                    }
                }
                #endregion
                // Reached only when every check above has passed. The cancel flag is cleared and
                // the Office 365 mailbox object dictionary is emptied each time an export starts.
                m_objExportSettings.ExportBtnClicked();
                ExportCanceled = false;
                if (GeneralSettings.m_dictMbName_O365Object.Count > 0)
                    GeneralSettings.m_dictMbName_O365Object.Clear();  
            }
            catch(Exception Ex)
            {
                m_objLogFile.LogError("ExportOptionView", "sysBtnExport_Click", Ex);
            }
        }


        /// <summary>
        /// Disposing the mapping control throws away every mapping entered on that page. The next
        /// click on Next builds a new grid from m_lstMailBoxNames with placeholder targets.
        /// </summary>
        private void sysBtnBack_Click(object sender, EventArgs e)
        {
            if (ctrlMailboxMapping != null)
            {
                ctrlMailboxMapping.Dispose();
                ctrlMailboxMapping = null;
                Constant.m_boolStopValidation = false;
            }
            // Restores the options page and the Next button, which undoes what sysBtnNext_Click
            // shows.
            sysPanelMainContainer.Visible = true;
            sysTblLayPnl_Main.Controls.Remove(ctrlMailboxMapping);
            sysBtnBack.Visible = false;
            sysBtnNext.Visible = true;
            sysBtnExport.Visible = false;
            if (GeneralSettings.m_dictMbName_O365Object.Count > 0)
                GeneralSettings.m_dictMbName_O365Object.Clear();  
            // For Exchange, the mailbox to Exchange mailbox pairs are also dropped, so they must
            // be resolved again after Next.
            if (ExpAs == ExportAs.EXCHANGE)
            {
                if (m_dictMailboxToExchMailbox != null)
                    m_dictMailboxToExchMailbox.Clear(); 
            }
        }
         
        /// <summary>
        /// Each root is cloned with its subtree, so the caller's tree is left unchanged. Index
        /// follows the position of the root just added, so the expand calls target that root. An
        /// exception on one root is logged and the loop moves on to the next.
        /// </summary>
        public void ShowFolderSelTreeView(TreeNodeCollection p_FolderTree, ImageList p_ImgLst)
        {
            int Index = 0;
            if (p_FolderTree != null)
            {
                sysTreeView_ExportList.ImageList = p_ImgLst;
                foreach (TreeNode tnNode in p_FolderTree)
                {
                    try
                    {
                        sysTreeView_ExportList.Nodes.Add((TreeNode)tnNode.Clone());
                        sysTreeView_ExportList.Nodes[Index].Expand();
                        // Besides the root, four more levels are opened, following only the chain
                        // of first children.
                        ExpandUptoLevel(sysTreeView_ExportList.Nodes[Index++], 4);
                    }
                    catch (Exception Ex)
                    {
                        m_objLogFile.LogError("ExportOptionView", "ShowFolderSelTreeView", Ex);
                    }
                }

                // The select-all checkbox is set from the check states the cloned nodes brought
                // with them.
                UpdateSelectAllCheckboxFromTree();
            }
        }

        /// <summary>
        /// Walks the first-child chain and expands each first child, one level for each unit of
        /// level. With level 4 from a root, it opens up to four nested first children and stops
        /// early where a node has none. It returns the last node reached, or tn itself when level
        /// is 0 or there is no child.
        /// </summary>
        private TreeNode ExpandUptoLevel(TreeNode tn, int level)
        {
            try
            {
                if (level != 0)
                {
                    level--;
                    if (tn.FirstNode != null)
                    {
                        tn.Nodes[0].Expand();
                        return ExpandUptoLevel(tn.FirstNode, level);
                    }
                    
                }
            }
            catch(Exception Ex)
            {
                m_objLogFile.LogError("ExportOptionView", "ExpandUptoLevel", Ex);
            }
            return tn;
        }

        /// <summary>
        /// Builds a tree of the machine's drives in a local SysTreeView and gives each drive an
        /// image by its type. CD-ROM, network, no-root and unknown drives each get their own index,
        /// and every other type shares the default. Only drive E is then filled with its folders.
        /// </summary>
        private void MainForm_Load()
        {
            GalneVan.Tools.SysTreeView.SysTreeView dirsTreeView = new GalneVan.Tools.SysTreeView.SysTreeView();
            try
            {
                // Get the logical drives and put them into the root nodes.  Add a
                // dummy node to make it expandable.
                string[] strDrives = System.Environment.GetLogicalDrives();
                foreach (string rootDirectoryName in strDrives)
                {
                    DriveInfo Drive = new DriveInfo(rootDirectoryName);
                    int ImageIndex;
                    switch (Drive.DriveType)
                    {
                        case DriveType.CDRom:
                            {
                                ImageIndex = 3;
                                break;
                            }
                        case DriveType.Network:
                            {
                                ImageIndex = 6;
                                break;
                            }
                        case DriveType.NoRootDirectory:
                            {
                                ImageIndex = 8;
                                break;
                            }
                        case DriveType.Unknown:
                            {
                                ImageIndex = 8;
                                break;
                            }
                        default:
                            {
                                ImageIndex = 2;
                                break;
                            }
                    }
                    // For a root such as "C:\", the node text is "C" and the Tag keeps the full
                    // root name.
                    TreeNode Drivenode = new TreeNode(rootDirectoryName.Substring(0, 1));
                    Drivenode.Tag = rootDirectoryName;
                    // A drive that is not ready, such as an empty disc drive, gets no placeholder
                    // child, so it shows no expand sign.
                    if (Drive.IsReady)
                        Drivenode.Nodes.Add("...");
                    dirsTreeView.Nodes.Add((TreeNode)Drivenode.Clone());
                }
                dirsTreeView_BeforeExpand(dirsTreeView);

            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError("ExportOptionView", "MainForm_Load", Ex);

            }
        }

        /// <summary>
        /// Steps through the root nodes by index and lists folders only under the node whose text
        /// is exactly "E". Every other drive keeps only its placeholder child.
        /// </summary>
        private void dirsTreeView_BeforeExpand(TreeView dirsTreeView)
        {
            int iCount = dirsTreeView.Nodes.Count;
            int i = 0;
            if (dirsTreeView.Nodes.Count > 0)
            {
                while (iCount > 0)
                {
                    if (dirsTreeView.Nodes[i].Text == "E")
                    {
                        string[] dirs = Directory.GetDirectories(dirsTreeView.Nodes[i].Text.ToString() + ":");
                        AddSubNodes(dirsTreeView.Nodes[i], dirs, i);
                    }
                    iCount--;
                    i++;
                }
            }
        }

        /// <summary>
        /// Recurses through the whole folder tree under each directory in one pass, so a deep drive
        /// is listed completely before this returns. The i argument is only passed down.
        /// </summary>
        private static void AddSubNodes(TreeNode tnExpandedNode, string[] dirs, int i)
        {
            foreach (string dir in dirs)
            {
                DirectoryInfo d = new DirectoryInfo(dir);
                TreeNode tnNode = new TreeNode(d.Name, 0, 1);
                int iCnt;

                try
                {


                    tnNode.Tag = dir;
                    // GetDirectories can throw before the node is added. A folder that cannot be
                    // read is then handled by the catch blocks below.
                    iCnt = d.GetDirectories().Length;
                    // Look for child directories.  If none then this is
                    // the lowest directory level.
                    if (iCnt > 0)
                    {
                        tnExpandedNode.Nodes.Add(tnNode);
                        AddSubNodes(tnNode, System.IO.Directory.GetDirectories(d.FullName), i);
                    }
                    else
                        tnExpandedNode.Nodes.Add(tnNode);
                }

                catch (UnauthorizedAccessException)
                {
                    tnNode.ImageIndex = 12;
                    tnNode.SelectedImageIndex = 12;
                }
                catch (Exception Ex)
                {
                    // Any other error is shown in a message box, and the loop goes on with the
                    // next folder.
                    MessageBox.Show(Ex.Message, "DirectoryLister", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Sets only the direct children. Each assignment raises AfterCheck for that child, which
        /// calls back here, so the whole subtree follows. Checking a node deep enough adds its
        /// mailbox name to m_lstMailBoxNames; unchecking never removes a name.
        /// </summary>
        internal void CheckChildNodes(TreeNode p_TreeNodeObj, bool p_ChkValue)
        {
            try
            {
                if(p_TreeNodeObj == null)
                {
                    m_objLogFile.LogError("ExportOptionView", "CheckChildNodes", "TreeNode is null");
                    return;
                }
                foreach (TreeNode ChildNode in p_TreeNodeObj.Nodes)
                {
                    ChildNode.Checked = p_ChkValue;
                }
                // Example: FullPath "A\B\C\D\E\Box\Inbox" splits into seven parts, and part 5 is
                // "Box". A path of five parts or fewer adds nothing.
                string[] p_Path = p_TreeNodeObj.FullPath.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (p_Path.Length > 5)
                {
                    if (!m_lstMailBoxNames.Contains(p_Path[5]) & p_ChkValue)
                        m_lstMailBoxNames.Add(p_Path[5]);
                }
            }
            catch(Exception Ex)
            {
                m_objLogFile.LogError("ExportOptionView", "CheckChildNodes", Ex);
               
            }
        }

        private void sysTreeView_ExportList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // The child cascade runs for every check change, including those made by
            // SetAllTreeItemsChecked.
            CheckChildNodes(e.Node, e.Node.Checked);
            // During a select-all update, the per-node recount is skipped;
            // sysChkBxSelectAllFolders_CheckedChanged recounts once when it has finished.
            if (!m_bUpdatingFolderTreeCheckState)
            {
                UpdateSelectAllCheckboxFromTree();
            }
        }

        /// <summary>
        /// The guard stops this handler from acting when UpdateSelectAllCheckboxFromTree sets the
        /// box itself, which would otherwise check or uncheck the whole tree again.
        /// </summary>
        private void sysChkBxSelectAllFolders_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bSyncingSelectAllFoldersCheckBox)
            {
                return;
            }

            try
            {
                // The finally clears the flag even if a check handler throws, so later tree clicks
                // still update the select-all box.
                m_bUpdatingFolderTreeCheckState = true;
                SetAllTreeItemsChecked(sysChkBxSelectAllFolders.Checked);
            }
            finally
            {
                m_bUpdatingFolderTreeCheckState = false;
            }

            // The box is then set from the real tree state. For example, checking it on an empty
            // tree turns it off again, because AreAllTreeItemsChecked is false when there are no
            // nodes.
            UpdateSelectAllCheckboxFromTree();
        }

        /// <summary>
        /// Only the roots are set here; the AfterCheck cascade carries the value down to every
        /// descendant.
        /// </summary>
        private void SetAllTreeItemsChecked(bool p_ChkValue)
        {
            foreach (TreeNode ROWtn in sysTreeView_ExportList.Nodes)
            {
                ROWtn.Checked = p_ChkValue;
            }
        }

        /// <summary>
        /// The sync flag is raised while the box is set, so its CheckedChanged handler returns
        /// without touching the tree.
        /// </summary>
        private void UpdateSelectAllCheckboxFromTree()
        {
            try
            {
                m_bSyncingSelectAllFoldersCheckBox = true;
                sysChkBxSelectAllFolders.Checked = AreAllTreeItemsChecked();
            }
            finally
            {
                m_bSyncingSelectAllFoldersCheckBox = false;
            }
        }

        /// <summary>
        /// An empty tree counts as not all checked: bHasTreeNode stays false and the result is
        /// false.
        /// </summary>
        private bool AreAllTreeItemsChecked()
        {
            bool bHasTreeNode = false;

            if (!AreAllTreeItemsChecked(sysTreeView_ExportList.Nodes, ref bHasTreeNode))
            {
                return false;
            }

            return bHasTreeNode;
        }

        /// <summary>
        /// Depth first: it returns false at the first unchecked node at any level, and true when
        /// the collection is empty. p_bHasTreeNode is set as soon as any node is visited.
        /// </summary>
        private bool AreAllTreeItemsChecked(TreeNodeCollection p_TreeNodes, ref bool p_bHasTreeNode)
        {
            foreach (TreeNode ROWtn in p_TreeNodes)
            {
                p_bHasTreeNode = true;

                if (!ROWtn.Checked)
                {
                    return false;
                }

                if (!AreAllTreeItemsChecked(ROWtn.Nodes, ref p_bHasTreeNode))
                {
                    return false;
                }
            }

            return true;
        }
        
        public void ReadAllExportSettings(ExportAs ExpAs)
        {
            if (m_objExportSettings != null)
                m_objExportSettings.ReadAllExportSettings(ExpAs);
        }

        /// <summary>
        /// Returns a new object on each call. Margins, paper, orientation and Bates numbering come
        /// from DefalutPDFSettings; attachment handling, header and footer, single-PDF and font
        /// come from GeneralSettings. The font size is passed as its string form.
        /// </summary>
        public PDFSettings2 GetPdfSettings()
        {
            PDFSettings2 PDFSettings = new PDFSettings2();
            PDFSettings.Bottom_Margin = DefalutPDFSettings.BottomMargin;
            PDFSettings.Left_Margin = DefalutPDFSettings.LeftMargin;
            PDFSettings.Right_Margin = DefalutPDFSettings.RightMargin;
            PDFSettings.Top_Margin = DefalutPDFSettings.TopMargin;
            PDFSettings.Paper_Orientation = DefalutPDFSettings.PaperOrientation;
            PDFSettings.Paper_Size = DefalutPDFSettings.PaperSize;
            PDFSettings.BatesNumbering = DefalutPDFSettings.f_usePDFBatesNumbering;
            PDFSettings.MIMEView = GeneralSettings.m_bInternetMessageHeader;

            PDFSettings.SaveAttachOnPin = GeneralSettings.m_bAsSaveOnPin;
            PDFSettings.SaveAttachAsAppend = GeneralSettings.m_bAsSaveOnAppend;
            PDFSettings.SaveAttachAsOnDisk = GeneralSettings.m_bAsSaveOnDisk;

            PDFSettings.createFolderforAttach = GeneralSettings.m_bCreateFolderforAttach;
            PDFSettings.SaveAttachNamingCon = GeneralSettings.m_strAttachmentNamingConvention;
            // The attachment type list is built anew from the current filter flags on each call.
            PDFSettings.AppendAttachmentType = getAppendAttachmentFileType();
            PDFSettings.CreateSingle_PDF = GeneralSettings.m_ExportInToSinglePDF;
            PDFSettings.PdfBatesNum = DefalutPDFSettings.f_objPDFBatesNum;
            PDFSettings.PageHeaderText = GeneralSettings.m_strPageHeaderText;
            PDFSettings.PageFooterText = GeneralSettings.m_strPageFooterText;
            PDFSettings.Font_Size = GeneralSettings.m_fontSize.ToString();
            PDFSettings.Font_Color = GeneralSettings.m_strFontColor;
            PDFSettings.Font_Family = GeneralSettings.m_strFontFamily;

            return PDFSettings;
        }
        
        private void ExportOptionView_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Returns an empty list when the attachment filter is off. Otherwise it adds each
        /// extension whose Attachment flag is false, in a fixed order. Example: with the filter on
        /// and only AttachmentPdf false, the result is [".pdf"].
        /// </summary>
        private List<string> getAppendAttachmentFileType()
        {
            List<string> filetype = new List<string>();
            if (!GeneralSettings.m_bApplyAttachmentFilter)
                return filetype;
            if (!GeneralSettings.AttachmentPdf)
            {
                filetype.Add(".pdf");
            }
            if (!GeneralSettings.AttachmentXls)
            {
                filetype.Add(".xls");
            }
            if (!GeneralSettings.AttachmentXlsx)
            {
                filetype.Add(".xlsx");
            }
            if (!GeneralSettings.AttachmentDoc)
            {
                filetype.Add(".doc");
            }
            if (!GeneralSettings.AttachmentDocx)
            {
                filetype.Add(".docx");
            }
            if (!GeneralSettings.AttachmentRtf)
            {
                filetype.Add(".rtf");
            }
            if (!GeneralSettings.AttachmentHtml)
            {
                filetype.Add(".html");
            }
            if (!GeneralSettings.AttachmentHtm)
            {
                filetype.Add(".htm");
            }
            if (!GeneralSettings.AttachmentEml)
            {
                filetype.Add(".eml");
            }
            if (!GeneralSettings.AttachmentJpg)
            {
                filetype.Add(".jpg");
            }
            if (!GeneralSettings.AttachmentJpeg)
            {
                filetype.Add(".jpeg");
            }
            if (!GeneralSettings.AttachmentGif)
            {
                filetype.Add(".gif");
            }
            if (!GeneralSettings.AttachmentPng)
            {
                filetype.Add(".png");
            }
            if (!GeneralSettings.AttachmentBmp)
            {
                filetype.Add(".bmp");
            }
            if (!GeneralSettings.AttachmentTif)
            {
                filetype.Add(".tif");
            }
            if (!GeneralSettings.AttachmentTiff)
            {
                filetype.Add(".tiff");
            }
            if (!GeneralSettings.AttachmentDib)
            {
                filetype.Add(".dib");
            }
            if (!GeneralSettings.AttachmentPpt)
            {
                filetype.Add(".ppt");
            }
            if (!GeneralSettings.AttachmentPptx)
            {
                filetype.Add(".pptx");
            }
            if (!GeneralSettings.AttachmentText)
            {
                filetype.Add(".txt");
            }
            if (!GeneralSettings.AttachmentAccdb)
            {
                filetype.Add(".accdb");
            }
            if (!GeneralSettings.AttachmentMdb)
            {
                filetype.Add(".mdb");
            }
            if (!GeneralSettings.AttachmentMsg)
            {
                filetype.Add(".msg");
            }
            if (!GeneralSettings.AttachmentCsv)
            {
                filetype.Add(".csv");
            }
            return filetype;
        }
        


        /// <summary>
        /// Alt shortcuts call the button handlers directly, so they run whatever the button's
        /// visibility, except Alt+N, which needs Next to be visible. Alt+F4 only sets the cancel
        /// flag. Any exception is swallowed.
        /// </summary>
        private void ExportOptionView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.A) && e.Alt)
                    sysBtnAdvSettings_Click(sysBtnAdvSettings, new EventArgs());
                if (e.KeyCode.Equals(Keys.B) && e.Alt)
                    sysBtnDestination_Click(sysBtnDestination, new EventArgs());
                if (e.KeyCode.Equals(Keys.N) && e.Alt)
                {
                    if (sysBtnNext.Visible)
                        sysBtnNext_Click(sysBtnNext, new EventArgs());
                }
                if (e.KeyCode.Equals(Keys.C) && e.Alt)
                    sysBtnCancle_Click(sysBtnCancle, new EventArgs());
                if (e.KeyCode.Equals(Keys.E) && e.Alt)
                    sysBtnExport_Click(sysBtnExport, new EventArgs());
                if (e.KeyCode.Equals(Keys.F4) && e.Alt)
                {
                    ExportCanceled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Keeping the hierarchy unchecks and locks "remove empty folders"; dropping it enables and
        /// checks that option again. Each change to that checkbox raises its own handler, so
        /// m_bRemoveEmptyFolders follows. The Tag records the last choice.
        /// </summary>
        private void sysChkBxMaintainFolderHirarchy_CheckedChanged(object sender, EventArgs e)
        {
            if (sysChkBxMaintainFolderHirarchy.Checked)
            {
                GeneralSettings.m_bMaintainFolderHirarchy = true;
                sysCheckBoxRemoveEmptyFolders.Enabled = false;
                sysCheckBoxRemoveEmptyFolders.Checked = false;
                sysChkBxMaintainFolderHirarchy.Tag = true;
            }
            else
            {
                GeneralSettings.m_bMaintainFolderHirarchy = false;
                sysChkBxMaintainFolderHirarchy.Tag = false;
                sysCheckBoxRemoveEmptyFolders.Enabled = true;
                sysCheckBoxRemoveEmptyFolders.Checked = true;
            }
        }


        private void txtbxDestinationPath_MouseEnter(object sender, EventArgs e)
        {           
        }

        private void txtbxDestinationPath_MouseLeave(object sender, EventArgs e)
        {
        }

        private void ExportOptionView_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void sysChkMergeVcard_CheckedChanged(object sender, EventArgs e)
        {
            if (sysChkMergeVcard.Checked)
            {
                GeneralSettings.m_ExportInToSingleVcard = true;
            }
            else
            {
                GeneralSettings.m_ExportInToSingleVcard = false;
            }
        }

        /// <summary>
        /// Example: "D:\Out" makes both settings "D:\Out\" followed by the product name. An empty
        /// box leaves both at their earlier values.
        /// </summary>
        private void txtbxDestinationPath_Validated(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(txtbxDestinationPath.Text))
            {
                GeneralSettings.m_DestinationLocForCreateSinglePDF = GeneralSettings.m_strDestinationFolderPath = txtbxDestinationPath.Text + "\\" + ExportModule.Classes.Commons.Strings.Product_Name;
            }
        }

        /// <summary>
        /// Any exception from init is swallowed, so the form still opens.
        /// </summary>
        private void ExportOptionView_Load(object sender, EventArgs e)
        {
            try
            {
                init();
                
            }
            catch (Exception) { }

        }

      
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // A new dialog is shown modally on each click, with the hierarchy option's message
                // as its title.
                MaintainFolderImage objMaintainFolderImage = new MaintainFolderImage();
                objMaintainFolderImage.Text = Message.EXPORTOPTIONVIEW_SYSCHKBXMAINTAINFOLDERHIRARCHY;
                objMaintainFolderImage.ShowDialog();

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "linkLabel1_LinkClicked", ex.Message);

            }

        }

        private void sysCheckBoxRemoveEmptyFolders_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Also runs when the hierarchy handler changes this box, which keeps the setting
                // in step with the box.
                if (sysCheckBoxRemoveEmptyFolders.Checked)
                    GeneralSettings.m_bRemoveEmptyFolders = true;
                else
                    GeneralSettings.m_bRemoveEmptyFolders = false;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "sysCheckBoxRemoveEmptyFolders_CheckedChanged", ex.Message);
            }
        }

        private void sysCkBxSavePermanentlyDeletedItems_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (sysCkBxSavePermanentlyDeletedItems.Checked)
                    GeneralSettings.m_bSavePermanentlyDeletedItems = true;
                else
                    GeneralSettings.m_bSavePermanentlyDeletedItems = false;

            }
            catch (Exception)
            {
            }
        }


        #endregion
        private void cb_singlepdf_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_singlepdf.Checked)
            {
                GeneralSettings.m_ExportInToSinglePDF = true;
            }
            else
            {
                GeneralSettings.m_ExportInToSinglePDF = false;
            }
        }

        /// <summary>
        /// One handler serves all three radio buttons and reads their current state. RTF wins over
        /// DOC, and when neither is checked the plain document type is used. The RTF label is
        /// visible only for RTF.
        /// </summary>
        private void radioButtonRTF_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonRTF.Checked)
            {
                
                GeneralSettings.m_strExpAsSubType = Settings.ExportAs.DOCUMNET_RTF_Type.ToString();
                label_msoffice_rtf.Visible = true;
            }
            else if (radioButtonDoc.Checked)
            {
                GeneralSettings.m_strExpAsSubType = Settings.ExportAs.DOCUMNET_DOC_Type.ToString();
                label_msoffice_rtf.Visible = false;
            }
            else
            {
                GeneralSettings.m_strExpAsSubType = Settings.ExportAs.DOCUMENT.ToString();
                label_msoffice_rtf.Visible = false;
            }
        }

       
            /// <summary>
        /// Live Exchange and Office 365 export to a server, not a folder: the destination is
        /// taken away and Next leads to the mailbox mapping page, where Export is shown.
        /// </summary>
        private void SetExportToExchangeView(ExportAs p_ExpAs)
        {
            try
            {
                // The destination group is removed only while it is still there, so a repeated
                // call does no harm. There is no destination to choose for a server export.
                if (sysPnlControls.Controls.Contains(sysGrpDestination))
                    sysPnlControls.Controls.Remove(sysGrpDestination);
                this.sysChkUseOutlook.Visible = false;
                // Outlook use is hidden and forced off in the settings, not just hidden.
                GeneralSettings.m_bUseOutlook = false;
                this.sysChkMergeVcard.Visible = false;
                this.cb_singlepdf.Visible = false;
                this.lblnsfPrerequisite.Visible = false;
                sysBtnAdvSettings.Visible = true;
                sysBtnExport.Visible = false;
                sysBtnBack.Visible = false;
                sysBtnNext.Visible = true;
                // The Exchange panel is shown only for Exchange and is hidden for Office 365.
                if (ctrlExchangeExport != null)
                    ctrlExchangeExport.Visible = p_ExpAs == ExportAs.EXCHANGE;
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError("ExportOptionView", "SetExportToExchangeView", Ex);
            }
        }

        /// <summary>
        /// Shows the mailbox mapping page: one row for each mailbox chosen in the folder tree,
        /// with the target mailbox still to be entered. Back undoes it.
        /// </summary>
        private void sysBtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // The same folder selection rule as the Export button applies, so the mapping page
                // never opens with nothing selected.
                if (m_bShowTreeView && !CheckIfMailsSelectedForExport())
                {
                    SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.m_SelectFolderForExport, Choice.OK, IconType.Error);
                    return;
                }
                // Rows are built only when the control is new. After a Back, which disposes the
                // control, they are rebuilt; otherwise the existing grid and its entries are shown
                // again.
                if (ctrlMailboxMapping == null)
                {
                    ctrlMailboxMapping = new ExportModule.UserControls.MailboxMappingGridControl();
                    ctrlMailboxMapping.Dock = DockStyle.Fill;
                    foreach (string l_strMailbox in m_lstMailBoxNames)
                    {
                        string l_strFilePath;
                        m_dictMailboxNames_FilePath.TryGetValue(l_strMailbox, out l_strFilePath);
                        // Columns: source mailbox, its file path (null when the name is not in the
                        // dictionary), the placeholder target, then two empty cells that the
                        // mapping checks in sysBtnExport_Click read Tags from.
                        ctrlMailboxMapping.sysDataGridMailbox.Rows.Add(l_strMailbox, l_strFilePath, "<Enter mailbox name here>", "", "");
                    }
                }
                sysPanelMainContainer.Visible = false;
                // The grid takes row 1 of the main layout, in the space the hidden options panel
                // leaves.
                sysTblLayPnl_Main.Controls.Add(ctrlMailboxMapping, 0, 1);
                sysBtnBack.Visible = true;
                sysBtnNext.Visible = false;
                sysBtnExport.Visible = true;
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError("ExportOptionView", "sysBtnNext_Click", Ex);
            }
        }

        /// <summary>
        /// Opens the advanced settings of the chosen export type; what it saves is read back
        /// into the shared settings when it closes.
        /// </summary>
        private void sysBtnAdvSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // The using block disposes the dialog as soon as it closes.
                using (ExportSettings l_objAdvSettings = new ExportSettings(false, GeneralSettings.m_strSelectedExportType))
                {
                    l_objAdvSettings.ShowDialog(this);
                }
                if (m_objExportSettings == null)
                    m_objExportSettings = new ExportSettings(true, null);
                // The form's own settings object is created if needed and then reloads what the
                // dialog saved for the current export type.
                m_objExportSettings.ReadAllExportSettings(ExpAs);
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError("ExportOptionView", "sysBtnAdvSettings_Click", Ex);
            }
        }

        private void sysBtnDestination_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is created once and reused, so it remembers its last folder between
                // clicks.
                if (FolderDlgObj == null)
                    FolderDlgObj = new FolderBrowserDialog();
                // The current text is used as the start folder only when it names an existing
                // folder.
                if (Directory.Exists(txtbxDestinationPath.Text))
                    FolderDlgObj.SelectedPath = txtbxDestinationPath.Text;
                if (FolderDlgObj.ShowDialog(this) == DialogResult.OK)
                {
                    txtbxDestinationPath.Text = FolderDlgObj.SelectedPath;
                    // Setting Text from code does not raise Validated, so the handler is called
                    // here to update the destination settings.
                    txtbxDestinationPath_Validated(txtbxDestinationPath, EventArgs.Empty);
                }
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError("ExportOptionView", "sysBtnDestination_Click", Ex);
            }
        }

        /// <summary>
        /// True when at least one folder of the export tree is checked.
        /// </summary>
        private bool CheckIfMailsSelectedForExport()
        {
            // The result is also kept in m_FolderSelected for other readers.
            m_FolderSelected = IsAnyTreeItemChecked(sysTreeView_ExportList.Nodes);
            return m_FolderSelected;
        }

        /// <summary>
        /// Depth first: returns true at the first checked node at any depth, and false for an empty
        /// collection.
        /// </summary>
        private bool IsAnyTreeItemChecked(TreeNodeCollection p_TreeNodes)
        {
            foreach (TreeNode l_node in p_TreeNodes)
            {
                if (l_node.Checked || IsAnyTreeItemChecked(l_node.Nodes))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Writes and deletes a probe file, so the answer is the one the export will meet.
        /// </summary>
        private bool HasWritePermissionOnDir(string p_strPath)
        {
            try
            {
                // A random file name keeps the probe from colliding with an existing file.
                string l_strProbe = Path.Combine(p_strPath, Path.GetRandomFileName());
                // DeleteOnClose removes the file when the using block closes it, so nothing is
                // left in the folder.
                using (FileStream l_fs = File.Create(l_strProbe, 1, FileOptions.DeleteOnClose))
                {
                }
                return true;
            }
            catch (Exception)
            {
                // Any failure counts as no write access, including a missing folder or a malformed
                // path.
                return false;
            }
        }

        /// <summary>
        /// The Tag keeps the last choice, which SetOtherExportOptionView restores.
        /// </summary>
        private void sysChkSkipSystemFolders_CheckedChanged(object sender, EventArgs e)
        {
            GeneralSettings.m_bSkipSystemFolder = sysChkSkipSystemFolders.Checked;
            sysChkSkipSystemFolders.Tag = sysChkSkipSystemFolders.Checked;
        }

        private void sysChkUseOutlook_CheckedChanged(object sender, EventArgs e)
        {
            // The Tag keeps the last choice, in the same way as the system folder checkbox.
            GeneralSettings.m_bUseOutlook = sysChkUseOutlook.Checked;
            sysChkUseOutlook.Tag = sysChkUseOutlook.Checked;
        }

        private void lnkLblSystemFolders_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SysUtil.ShowAlert("PrinoVex ", Constant.m_Product, Message.EXPORTOPTIONVIEW_SYSTEM_FOLDER, Choice.OK, IconType.Information);
        }

        private void txtbxDestinationPath_MouseHover(object sender, EventArgs e)
        {
            if (txtBxToolTip == null)
                txtBxToolTip = new ToolTip();
            // The tooltip is set again on each hover, so it always shows the current full path.
            txtBxToolTip.SetToolTip(txtbxDestinationPath, txtbxDestinationPath.Text);
        }
    }
}
