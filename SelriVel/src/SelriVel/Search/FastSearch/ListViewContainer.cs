/*
 * Shows search results in two check-box list views, one for mails and one for attachments, stacked
 * in the bottom panel, with a header label giving the row count of whichever list is active.
 * UpdateDisplay receives each search callback, turns a Mail into one mail row plus one row per
 * attachment, and hands the rows to the two add methods. Those methods move onto the UI thread,
 * update the shared counters and raise eOnUpdateProgress; a callback without an item raises
 * eOnSearchFinishes instead. AddMailControl and AddAttachmentControl switch the active list, and
 * m_objCurrentlySelectedTab then decides which list export, count refresh and first-row
 * auto-selection act on. Selecting or left-clicking rows rebuilds ID objects from hidden columns
 * and raises eOnShowItemForPreView, while the Export Items menu raises eOnExportClick with IDs
 * taken from the checked rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Logger;
using GalneVan.Tools;
using TORTEZA.SysMessagingItems;
using GalneVan.Tools.SysPanel;
using DevComponents.DotNetBar.Controls;
using GalneVan.Tools.SysTableLayout;
using System.Collections;
using System.Drawing;
using TORTEZA.MessagingHelper;
using DevComponents.DotNetBar;
using RalneLio.Tools.OutlookComponent.Classes;

namespace SelriVel.Search.FastSearch
{
    #region ListViewContainer - User Control
    /// <summary>
    /// This class holds the mail and attachment lists of the search results
    /// It is build with two divisions
    /// One for control buttons and another for information display.
    /// </summary>
    public partial class ListViewContainer : UserControl
    {

        #region Delegates
        /// <summary>
        /// Parameterless signature that AddMailControl and AddAttachmentControl use to post
        /// themselves back onto the UI thread through BeginInvoke.
        /// </summary>
        public delegate void dCommonCalller();
        /// <summary>
        /// To call for adding an item to a list control
        /// </summary>
        /// <param name="p_objListItem"></param>
        public delegate void dOnAddItemToListControl(ListViewItem p_objListItem);


        /// <summary>
        /// Raised with a MailID or an AttachmentID rebuilt from the hidden columns of a selected or
        /// clicked row; subscribers receive it typed as object and have to tell the two kinds apart
        /// themselves.
        /// </summary>
        public event dOnShowItemForPreview eOnShowItemForPreView;
        public delegate void dOnShowItemForPreview(object p_id);

        /// <summary>
        /// Raised only by OnExportButtonClick, with an ArrayList of MailID or AttachmentID values
        /// built from the checked rows of the active list; it is never raised with an empty list,
        /// because that case shows an alert instead.
        /// </summary>
        public event dOnExportClick eOnExportClick;
        public delegate void dOnExportClick(ArrayList p_objItemsList);

        /// <summary>
        /// Raised after each row is added, carrying the combined mail-plus-attachment total; during
        /// adds the count label is refreshed only when this event has at least one subscriber.
        /// </summary>
        public event dOnUpdateProgrss eOnUpdateProgress;
        /// <summary>
        /// To call for update progress bar and similar events
        /// </summary>
        /// <param name="p_ExplorationProgress"> Event arguments with associated data</param>   
        public delegate void dOnUpdateProgrss(ExplorationProgressEventArgs p_objExplorationProgress);

        /// <summary>
        /// Raised by SearchCompleted when UpdateDisplay receives a callback that carries no item.
        /// </summary>
        public event dOnSearchFinish eOnSearchFinishes;
        /// <summary>
        /// To call when search or selected operation is finished
        /// </summary>
        /// <param name="p_objExplorationProgress">Event arguments with associated data</param>
        public delegate void dOnSearchFinish(ExplorationFinishEventArgs p_objExplorationProgress);
        #endregion

        #region Variable delcarations
        /// <summary>
        /// Shared logger from Common; most methods here catch exceptions, pass class name, method
        /// name, message and stack trace to it, and then return normally, so the caller sees no
        /// exception.
        /// </summary>
        Logger.ExceptionLogger m_objLoggerException = Common.CreateLogger.GetInstance();
        /// <summary>
        /// holds lock object
        /// </summary>
        public object m_lockedobj = new object();
        /// <summary>
        /// holds listview item count
        /// </summary>
        public volatile int m_ListViewItemCount = default(int);
        /// <summary>
        /// holds listview item count
        /// </summary>
        public volatile int m_ListViewAttachmentCount = default(int);
        /// <summary>
        /// holds total item count
        /// </summary>
        public volatile int m_TotalItemCount = default(int);
        /// <summary>
        /// list view for messaging items
        /// </summary>
        private ListViewEx m_objMailListViewControl = null;
        /// <summary>
        /// list view for attachments
        /// </summary>
        private ListViewEx m_objAttachmentListViewControl = null;
        /// <summary>
        /// Context strip
        /// </summary>
        private ContextMenuStrip m_objExportMenuStrip = null;
        /// <summary>
        /// Export toolstrip button
        /// </summary>
        private ToolStripMenuItem m_objExportToolStripButton = null;

        /// <summary>
        /// Holds currently selected messaging item type - mail or attachment
        /// </summary>
        private MessagingItemType m_objCurrentlySelectedTab = MessagingItemType.NONE;
        #endregion


        /// <summary>
        /// Builds both list views and the export menu, places both lists hidden in the bottom
        /// panel, then docks the control to fill its parent. InitializeComponent has to run first,
        /// because the later steps use sysBottonPnl, lblItemCountInNumber and the tooltip that it
        /// creates.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        #region Constructor
        public ListViewContainer()
        {
            // All steps share one try block, so a failure in any step skips every step after it,
            // including the Dock assignment; the error is only logged and the control is still
            // constructed.
            try
            {
                InitializeComponent();

                //Initialize
                InitMailListView();
                InitAttachmentListView();
                // The export menu is built after both lists; on a right click the lists open it
                // themselves through their MouseClick handlers, using m_objExportMenuStrip.
                InitContextStrip();
                // Depends on both list fields having been set by the two calls above; as part of
                // this step it also zeros the per-list counters and the count label.
                AddListToListViewBottomPnl();

                //Dock it to parent control
                this.Dock = DockStyle.Fill;
            }
            catch (Exception ex)
            {
                m_objLoggerException.LogError("ListViewContainer", "ListViewContainer()", ex.Message + ex.StackTrace);
            }
        }
        #endregion


        /**************************************************************MAIL LIST VIEW*********************************************/
        #region Mail List View

        /// <summary>
        /// Initialize mail list view
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitMailListView()
        {
            // Creates the mail list with nine columns: five visible ones (Subject, From, To, Sent
            // On, Received On) and four zero-width ones holding the IDs that the selection, click,
            // export and remove-duplicate handlers read back to rebuild a MailID.
            try
            {
                m_objMailListViewControl = new ListViewEx();

                //Click event
                m_objMailListViewControl.MouseClick += new MouseEventHandler(f_objListViewControl_MouseClick);
                //disable the column resizing event
                m_objMailListViewControl.ColumnWidthChanging += new ColumnWidthChangingEventHandler(m_objMailListViewControl_ColumnWidthChanging);
                //this event is handled for opening the files in preview pane
                m_objMailListViewControl.SelectedIndexChanged += new EventHandler(m_objMailListViewControl_SelectedIndexChanged);


                //confiure columns
                ListView.ColumnHeaderCollection lstViewColumns = new ListView.ColumnHeaderCollection(m_objMailListViewControl);
                // Column order is a contract with UpdateDisplay, which fills the sub-items in this
                // same order, and with every handler that reads SubItems[5] to SubItems[8];
                // inserting or moving a column here shifts those indexes.
                lstViewColumns.Add("Subject");
                lstViewColumns.Add("From");
                lstViewColumns.Add("To");
                lstViewColumns.Add("Sent On");
                lstViewColumns.Add("Received On");
                lstViewColumns.Add("Item ID");
                lstViewColumns.Add("Folder ID");
                lstViewColumns.Add("Store ID");
                lstViewColumns.Add("Reader Id");


                //visible columns
                m_objMailListViewControl.Columns[0].Width = 180;
                m_objMailListViewControl.Columns[1].Width = 60;
                m_objMailListViewControl.Columns[2].Width = 60;
                m_objMailListViewControl.Columns[3].Width = 60;
                m_objMailListViewControl.Columns[4].Width = 60;
                //hide the ID columns
                //mail ID
                m_objMailListViewControl.Columns[5].Width = 0;
                //folder ID
                m_objMailListViewControl.Columns[6].Width = 0;
                //store Id
                m_objMailListViewControl.Columns[7].Width = 0;
                //reader Id
                m_objMailListViewControl.Columns[8].Width = 0;

                m_objMailListViewControl.Dock = DockStyle.Fill;
                // Check boxes mark rows for export and are set in bulk by CheckUncheckAllItems;
                // selection is a separate state, and it is selection that drives the preview
                // handlers.
                m_objMailListViewControl.CheckBoxes = true;
                m_objMailListViewControl.Alignment = ListViewAlignment.SnapToGrid;
                m_objMailListViewControl.AllowColumnReorder = false;
                m_objMailListViewControl.BorderStyle = BorderStyle.Fixed3D;
                m_objMailListViewControl.GridLines = true;
                // Headers do not respond to clicks and no sorter is set, so rows stay in the order
                // in which AddListItemToListControl added them.
                m_objMailListViewControl.HeaderStyle = ColumnHeaderStyle.Nonclickable;
                // With several rows selected, the selection and click handlers raise one preview
                // event for each selected row.
                m_objMailListViewControl.MultiSelect = true;
                m_objMailListViewControl.Margin = new System.Windows.Forms.Padding(0);
                // Both lists receive this same Name value; nothing in this class looks them up by
                // name.
                m_objMailListViewControl.Name = "listViewFilteredItems";
                m_objMailListViewControl.Size = new System.Drawing.Size(303, 240);
                m_objMailListViewControl.TabIndex = 1;
                m_objMailListViewControl.UseCompatibleStateImageBehavior = false;

                // Full-row selection lets a click anywhere on a row select it, which in turn
                // triggers the preview handlers.
                m_objMailListViewControl.FullRowSelect = true;

                m_objMailListViewControl.View = System.Windows.Forms.View.Details;
                // Starts hidden; AddMailControl is the only method here that makes it visible, and
                // ClearControl hides it again.
                m_objMailListViewControl.Visible = false;
                m_objMailListViewControl.ContextMenuStrip = m_objExportMenuStrip;
            }
            catch (Exception ex)
            {
                m_objLoggerException.LogError("ListViewContainer", "InitMailListView()", ex.Message + ex.StackTrace);
            }
        }


        /// <summary>
        /// To handle selection change event on mail control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void m_objMailListViewControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list raises this for every change of selection, including the programmatic
            // first-row selections made by AddMailControl and AddListItemToListControl, so a
            // preview can start without any user click.
            ListViewEx lstViewControl = null;
            MailID objMailID = null;
            ListView.SelectedListViewItemCollection checkedItems = null;

            try
            {
                // The cast holds only while this handler is attached to a ListViewEx; any other
                // sender type throws, and the outer catch logs it.
                lstViewControl = (ListViewEx)sender;

                //get selected items
                checkedItems = lstViewControl.SelectedItems;

                //show each selected item for preview
                foreach (ListViewItem lstItem in checkedItems)
                {
                    TORTEZA.SysMessagingItems.Mail objItem = new TORTEZA.SysMessagingItems.Mail();
                    // Rebuilds the ID from the hidden columns in reverse order: reader (8), store
                    // (7), folder (6), then item (5). A row with fewer than nine sub-items throws
                    // here; the error is logged, and the event below still fires with whatever
                    // objMailID held before, which is null for the first row.
                    try
                    {
                        objMailID = new MailID(lstItem.SubItems[8].Text.ToString(), lstItem.SubItems[7].Text.ToString(),
                         lstItem.SubItems[6].Text.ToString(),
                         lstItem.SubItems[5].Text.ToString());
                    }
                    catch (Exception ex)
                    {
                        m_objLoggerException.LogError("ListViewContainer", "f_objListViewControl_MouseClick", ex.Message + ex.StackTrace);
                    }
                    //call delegate
                    if (eOnShowItemForPreView != null)
                    {
                        // Fires once per selected row, so selecting three rows produces three
                        // preview calls, in the order of the selected-items collection.
                        eOnShowItemForPreView(objMailID);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLoggerException.LogError("ListViewContainer", "f_objListViewControl_MouseClick", ex.Message + ex.StackTrace);
            }
        }
        #endregion
        /***********************************************************END OF MAIL LIST VIEW*****************************************/

        /************************************************************ATTACHMENT LIST VIEW **********************************************/
        #region Attachment List View

        /// <summary>
        /// Initialize attachments list view
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitAttachmentListView()
        {
            // Same setup as the mail list, but with seven columns: Name and Size(KB) visible, then
            // attachment, mail, folder, mailbox and reader IDs at zero width. Unlike the other
            // methods, a failure here is caught without being logged.
            try
            {
                m_objAttachmentListViewControl = new ListViewEx();

                //Click event
                m_objAttachmentListViewControl.MouseClick += new MouseEventHandler(m_objAttachmentListViewControl_MouseClick);
                //disable the column resizing event
                m_objAttachmentListViewControl.ColumnWidthChanging += new ColumnWidthChangingEventHandler(m_objAttachmentListViewControl_ColumnWidthChanging);
                //this event is handled for opening the files in preview pane
                m_objAttachmentListViewControl.SelectedIndexChanged += new EventHandler(m_objAttachmentListViewControl_SelectedIndexChanged);


                //confiure columns
                ListView.ColumnHeaderCollection lstViewColumns = new ListView.ColumnHeaderCollection(m_objAttachmentListViewControl);
                // Column order matches the row that UpdateDisplay builds and the AttachmentID
                // reads of SubItems[2] to SubItems[6] in the handlers below.
                lstViewColumns.Add("Name");
                lstViewColumns.Add("Size(KB)");
                lstViewColumns.Add("Attachment ID");
                lstViewColumns.Add("Mail ID");
                lstViewColumns.Add("Folder ID");
                lstViewColumns.Add("MailBox ID");
                lstViewColumns.Add("Reader Id");


                //visible columns
                m_objAttachmentListViewControl.Columns[0].Width = 250;
                // The size column shows whole kilobytes, as computed in UpdateDisplay.
                m_objAttachmentListViewControl.Columns[1].Width = 80;
                //hide the ID columns
                //attachment ID
                m_objAttachmentListViewControl.Columns[2].Width = 0;
                //mail ID
                m_objAttachmentListViewControl.Columns[3].Width = 0;
                //folder ID
                m_objAttachmentListViewControl.Columns[4].Width = 0;
                //mailbox Id
                m_objAttachmentListViewControl.Columns[5].Width = 0;
                //reader Id
                m_objAttachmentListViewControl.Columns[6].Width = 0;

                m_objAttachmentListViewControl.Dock = DockStyle.Fill;
                m_objAttachmentListViewControl.CheckBoxes = true;
                m_objAttachmentListViewControl.Alignment = ListViewAlignment.SnapToGrid;
                m_objAttachmentListViewControl.AllowColumnReorder = false;
                m_objAttachmentListViewControl.BorderStyle = BorderStyle.Fixed3D;
                m_objAttachmentListViewControl.GridLines = true;
                m_objAttachmentListViewControl.HeaderStyle = ColumnHeaderStyle.Nonclickable;
                m_objAttachmentListViewControl.MultiSelect = true;
                m_objAttachmentListViewControl.Margin = new System.Windows.Forms.Padding(0);
                m_objAttachmentListViewControl.Name = "listViewFilteredItems";
                m_objAttachmentListViewControl.Size = new System.Drawing.Size(303, 240);
                m_objAttachmentListViewControl.TabIndex = 1;
                m_objAttachmentListViewControl.UseCompatibleStateImageBehavior = false;

                m_objAttachmentListViewControl.FullRowSelect = true;

                m_objAttachmentListViewControl.View = System.Windows.Forms.View.Details;
                // Starts hidden; AddAttachmentControl and AddAttachmentListItemToListControl are
                // the methods that set it visible.
                m_objAttachmentListViewControl.Visible = false;
                m_objAttachmentListViewControl.ContextMenuStrip = m_objExportMenuStrip;
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// To handle selection change event on attachment control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void m_objAttachmentListViewControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors the mail selection handler, producing an AttachmentID for each selected row
            // instead of a MailID.
            ListViewEx lstViewControl = null;
            AttachmentID objAttachmentID = null;
            ListView.SelectedListViewItemCollection checkedItems = null;

            try
            {
                lstViewControl = (ListViewEx)sender;

                //get selected items
                checkedItems = lstViewControl.SelectedItems;

                //show each selected item for preview
                foreach (ListViewItem lstItem in checkedItems)
                {
                    TORTEZA.SysMessagingItems.Attachment objItem = new TORTEZA.SysMessagingItems.Attachment();
                    try
                    {
                        // Arguments are reader (6), mailbox (5), folder (4), mail (3) and
                        // attachment ID (2), the reverse of the column order. On a short row the
                        // error is logged, and the previous AttachmentID, or null for the first
                        // row, is still sent to preview.
                        objAttachmentID = new AttachmentID(lstItem.SubItems[6].Text.ToString(), lstItem.SubItems[5].Text.ToString(),
                         lstItem.SubItems[4].Text.ToString(), lstItem.SubItems[3].Text.ToString(), lstItem.SubItems[2].Text.ToString());
                    }
                    catch (Exception ex)
                    {
                        m_objLoggerException.LogError("ListViewContainer", "m_objAttachmentListViewControl_SelectedIndexChanged()", ex.Message + ex.StackTrace);
                    }
                    //call delegate
                    if (eOnShowItemForPreView != null)
                    {
                        eOnShowItemForPreView(objAttachmentID);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLoggerException.LogError("ListViewContainer", "m_objAttachmentListViewControl_SelectedIndexChanged()", ex.Message + ex.StackTrace);
            }
        }

        #endregion
        /***********************************************************END OF ATTACHMENT LIST VIEW**************************************/

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        /// <summary>
        /// Initialize context strip
        /// </summary>
        private void InitContextStrip()
        {
            // Creates the single-item Export Items menu that both lists share; its click goes to
            // m_objExportToolStripButton_Click, which acts only once a tab has been chosen.
            try
            {
                m_objExportMenuStrip = new ContextMenuStrip();
                m_objExportToolStripButton = new ToolStripMenuItem();

                m_objExportToolStripButton.BackColor = Color.Transparent;
                m_objExportToolStripButton.Image = global::SelriVel.Search.FastSearch.Properties.Resources.Export_2;
                m_objExportToolStripButton.Name = "ExportToolStripButton";
                m_objExportToolStripButton.Size = new Size(139, 22);
                m_objExportToolStripButton.Text = "Export Items";
                m_objExportToolStripButton.Click += new EventHandler(m_objExportToolStripButton_Click);

                m_objExportMenuStrip.Items.AddRange(new ToolStripItem[] { m_objExportToolStripButton });
                m_objExportMenuStrip.Name = "m_objContextExportMenuStrip";
                m_objExportMenuStrip.Size = new Size(140, 26);
            }
            catch (Exception ex)
            {
                m_objLoggerException.LogError("ListViewContainer", "InitContextStrip", ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Add item control to ListViewBottomPnl and set visibility to false
        /// </summary> 

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddListToListViewBottomPnl()
        {
            // Empties the bottom panel, then parents both lists inside it. Both lists are docked
            // Fill, so they occupy the same area, and visibility alone decides which one the user
            // sees.
            try
            {
                sysBottonPnl.Controls.Clear();
                sysBottonPnl.Controls.Add(m_objMailListViewControl);
                sysBottonPnl.Controls.Add(m_objAttachmentListViewControl);
                m_objAttachmentListViewControl.Visible = false;
                m_objMailListViewControl.Visible = false;
                // Zeros the per-list counters and the count label as part of the initial layout.
                SetStartUpValues();
            }
            catch (Exception ex)
            {
                m_objLoggerException.LogError("ListViewContainer", "AddListToListViewBottomPnl()", ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Export entry point, used by the context menu and callable from outside. It reads the
        /// checked rows of the list named by m_objCurrentlySelectedTab; with NONE the switch
        /// matches no case and the method returns without doing anything.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        #region Actions - Public

        /// <summary>
        /// OnExportButtonClick - event handler
        /// </summary>
        public void OnExportButtonClick()
        {
            try
            {
                ArrayList lstDrivelist = null;

                //call function based on selection index
                switch (m_objCurrentlySelectedTab)
                {
                    case MessagingItemType.MAIL:
                        // The out parameter receives a new ArrayList before any row is read, so
                        // the Count check below never sees null, even if collecting fails part way
                        // through.
                        FillArrayListWithSysMessagingMailItems(out lstDrivelist);
                        if (lstDrivelist.Count == 0)
                        {
                            // No checked rows means there is nothing to export: the localized
                            // MES_NO_ITEMS_IS_SELECTED alert is shown in the selected resource
                            // language, and the export event is skipped.
                            SysUtil.ShowAlert(Common.m_objFastSearchInputParams.m_strCompanyName, Common.m_objFastSearchInputParams.m_strProductNameWithVersion, Common.m_objResorceReader.GetString("MES_NO_ITEMS_IS_SELECTED", Common.m_objFastSearchInputParams.m_strSelectedResourceLang), GalneVan.Tools.Choice.OK, GalneVan.Tools.IconType.Information);
                            return;
                        }
                        //call delegate
                        eOnExportClick(lstDrivelist);
                        break;

                    case MessagingItemType.ATTACHMENT:
                        // Same flow for attachments, collecting AttachmentID values instead of
                        // MailID values.
                        FillArrayListWithSysMessagingAttachments(out lstDrivelist);
                        if (lstDrivelist.Count == 0)
                        {
                            SysUtil.ShowAlert(Common.m_objFastSearchInputParams.m_strCompanyName, Common.m_objFastSearchInputParams.m_strProductNameWithVersion, Common.m_objResorceReader.GetString("MES_NO_ITEMS_IS_SELECTED", Common.m_objFastSearchInputParams.m_strSelectedResourceLang), GalneVan.Tools.Choice.OK, GalneVan.Tools.IconType.Information);
                            return;
                        }
                        //call delegate
                        eOnExportClick(lstDrivelist);
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLoggerException.LogError("ListViewContainer", "OnExportButtonClick()", ex.Message + ex.StackTrace);
            }
        }


        /// <summary>
        /// populate ArrayList with SysMessaging attachment IDs
        /// </summary>
        /// <param name="f_objItemsArrayList">ArrayList with messaging items</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillArrayListWithSysMessagingAttachments(out ArrayList f_objItemsArrayList)
        {
            // Turns each checked attachment row into an AttachmentID. A row that fails to convert
            // is logged and left out, so three checked rows of which one is short produce a list
            // of two.
            ListView.CheckedListViewItemCollection checkedItems = null;
            f_objItemsArrayList = new ArrayList();
            try
            {
                //get checked items
                checkedItems = m_objAttachmentListViewControl.CheckedItems;

                //add each check item to array and export
                foreach (ListViewItem lstItem in checkedItems)
                {
                    //prepare SysMessagingId
                    AttachmentID attachmentID = new AttachmentID();
                    try
                    {
                        // Argument order is reader, mailbox, folder, mail and attachment ID, read
                        // from columns 6 down to 2.
                        attachmentID = new AttachmentID(lstItem.SubItems[6].Text.ToString(), lstItem.SubItems[5].Text.ToString(),
                     lstItem.SubItems[4].Text.ToString(), lstItem.SubItems[3].Text.ToString(), lstItem.SubItems[2].Text.ToString());

                        f_objItemsArrayList.Add(attachmentID);
                    }
                    catch (Exception ex)
                    {
                        m_objLoggerException.LogError("ListViewContainer", "FillArrayListWithSysMessagingAttachments", ex.Message + ex.StackTrace);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLoggerException.LogError("ListViewContainer", "FillArrayListWithSysMessagingAttachments", ex.Message + ex.StackTrace);
            }
        }



        /// <summary>
        /// populate ArrayList with SysMessaging item IDs
        /// </summary>
        /// <param name="p_objItemsArrayList">ArrayList with messaging items</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillArrayListWithSysMessagingMailItems(out ArrayList p_objItemsArrayList)
        {
            // Mail version of the attachment collector: each checked row becomes a MailID, and a
            // row that fails is logged and skipped instead of stopping the export.
            ListView.CheckedListViewItemCollection checkedItems = null;
            MailID mailID = null;
            p_objItemsArrayList = new ArrayList();

            //initialize
            checkedItems = m_objMailListViewControl.CheckedItems;
            try
            {
                //add each check item to array and export
                foreach (ListViewItem lstItem in checkedItems)
                {
                    //prepare SysMessagingId
                    try
                    {
                        // Reads the reader, store, folder and item IDs from columns 8, 7, 6 and 5.
                        mailID = new MailID(lstItem.SubItems[8].Text.ToString(), lstItem.SubItems[7].Text.ToString(),
                                            lstItem.SubItems[6].Text.ToString(),
                                            lstItem.SubItems[5].Text.ToString());

                        p_objItemsArrayList.Add(mailID);
                    }
                    catch (Exception ex)
                    {
                        m_objLoggerException.LogError("ListViewContainer", "FillArrayListWithSysMessagingAttachments", ex.Message + ex.StackTrace);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLoggerException.LogError("ListViewContainer", "FillArrayListWithSysMessagingAttachments", ex.Message + ex.StackTrace);
            }
        }


        /// <summary>
        /// Add list item to appropriate control
        /// </summary>
        /// <param name="p_objItemToAdd"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddAttachmentListItemToListControl(ListViewItem p_objItemToAdd)
        {
            // Adds one attachment row. When called off the UI thread, it only posts itself with
            // the same row and returns; the posted call then does the work. Posted calls run in
            // the order they were queued, so rows keep the order in which UpdateDisplay produced
            // them.
            ExplorationProgressEventArgs objProgressArgs = new ExplorationProgressEventArgs();
            try
            {
                // BeginInvoke returns at once; the posted call runs later on the UI thread and
                // re-enters this method, where InvokeRequired is then false.
                if (m_objMailListViewControl.InvokeRequired)
                    m_objMailListViewControl.BeginInvoke(new dOnAddItemToListControl(this.AddAttachmentListItemToListControl), new object[] { p_objItemToAdd });
                else
                {
                    // Uses the same lock as AddListItemToListControl, so mail and attachment
                    // additions never interleave their list and counter updates.
                    lock (m_lockedobj)
                    {
                        m_objAttachmentListViewControl.Visible = true;
                        m_objAttachmentListViewControl.Items.Add(p_objItemToAdd);
                        m_objAttachmentListViewControl.Refresh();
                        // m_TotalItemCount counts mails and attachments together: a mail with two
                        // attachments takes it from 0 to 3, while m_ListViewAttachmentCount ends
                        // at 2 and m_ListViewItemCount at 1.
                        m_ListViewAttachmentCount++;
                        m_TotalItemCount++;

                        //progress handling
                        objProgressArgs.ITEM_COUNT_CURRENT_FILTER = m_TotalItemCount;
                        objProgressArgs.SEARCH_IN_PROGRESS = false;
                        objProgressArgs.SELECTED_MESSAGING_TYPE_FOR_COUNT_UPDATE = MessagingItemType.ATTACHMENT;
                        if (null != this.eOnUpdateProgress)
                        {
                            //calls update progress event
                            this.eOnUpdateProgress(objProgressArgs);

                            // Refreshes the label for the active tab rather than for the list just
                            // changed, so while the mail tab is active the label keeps showing the
                            // mail count. This line runs only when a progress subscriber exists.
                            SetItemCount(m_objCurrentlySelectedTab);
                        }

                        if (m_objCurrentlySelectedTab == MessagingItemType.ATTACHMENT)
                        {
                            // Auto-selects only when the first attachment arrives while its tab is
                            // active; the selection raises SelectedIndexChanged, so the first
                            // result is previewed without a click.
                            if (m_objAttachmentListViewControl.Items.Count == 1)
                            {
                                m_objAttachmentListViewControl.Items[0].Selected = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLoggerException.LogError("ListViewContainer", "AddListItemToListControl", ex.Message + ex.StackTrace);
            }
            finally
            {
                objProgressArgs = null;
            }
        }



        /// <summary>
        /// Clear associated controls
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ClearControl()
        {
            // Resets the counters and empties both lists for a new search. The count label text,
            // the active tab and the attachment list's visibility stay as they are; the label
            // catches up on the next tab switch or, when a progress subscriber exists, on the next
            // add.
            try
            {
                //item count variable
                m_TotalItemCount = default(int);
                //list view item
                m_ListViewAttachmentCount = default(int);
                m_ListViewItemCount = default(int);

                //items
                m_objMailListViewControl.Visible = false;
                m_objMailListViewControl.Items.Clear();
                m_objAttachmentListViewControl.Items.Clear();

            }
            catch (Exception ex)
            {
                m_objLoggerException.LogError("ListViewContainer", "ClearControl", ex.Message + ex.StackTrace);
            }
        }


        /// <summary>
        /// Show the mail list view
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddMailControl()
        {
            // Switches the display to the mail list and can be called from any thread. Off the UI
            // thread it posts itself and returns at once, so the switch is not yet done when the
            // call returns.
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new dCommonCalller(this.AddMailControl));
                }
                else
                {
                    m_objMailListViewControl.Dock = System.Windows.Forms.DockStyle.Fill;
                    m_objMailListViewControl.Visible = true;
                    m_objAttachmentListViewControl.Visible = false;

                    // Label text comes from the LBL_MAIL_COUNT resource in the selected language;
                    // Tag keeps a copy, and the tooltip repeats the full text, since the label is
                    // sized to only 85 by 23.
                    lblItemCount.Text = Common.m_objResorceReader.GetString("LBL_MAIL_COUNT", Common.m_objFastSearchInputParams.m_strSelectedResourceLang);
                    lblItemCount.Tag = lblItemCount.Text;
                    lblItemCount.Size = new Size(85, 23);
                    // Reads the mail counter directly; SetItemCount would use the tab value, which
                    // is only switched a few lines below.
                    lblItemCountInNumber.Text = m_ListViewItemCount.ToString();

                    //Set tool tip for item count label
                    m_objToolTip.SetToolTip(lblItemCount, lblItemCount.Text);
                    // From here on, export, SetItemCount and the first-row auto-select in
                    // AddListItemToListControl act on the mail list.
                    m_objCurrentlySelectedTab = MessagingItemType.MAIL;

                    //set to first item in mail
                    if (m_objMailListViewControl.Items.Count > 0)
                    {
                        // Selecting the first row raises SelectedIndexChanged, which previews it;
                        // with an empty list nothing is selected and no preview is raised.
                        m_objMailListViewControl.Items[0].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLoggerException.LogError("ListViewContainer", "AddMailControl()", ex.Message + ex.StackTrace);
            }
        }


        /// <summary>
        /// Show the attachment list view
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddAttachmentControl()
        {
            // Mirror of AddMailControl for the attachment list, using the LBL_ATTACHMENT_COUNT
            // resource, a 117-wide label and the attachment counter.
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new dCommonCalller(this.AddAttachmentControl));
                }
                else
                {
                    // The mail list is hidden rather than removed; both lists stay in the bottom
                    // panel and only their visibility changes.
                    m_objMailListViewControl.Dock = System.Windows.Forms.DockStyle.Fill;
                    m_objMailListViewControl.Visible = false;

                    m_objAttachmentListViewControl.Visible = true;
                    m_objAttachmentListViewControl.Dock = System.Windows.Forms.DockStyle.Fill;
                    lblItemCount.Text = Common.m_objResorceReader.GetString("LBL_ATTACHMENT_COUNT", Common.m_objFastSearchInputParams.m_strSelectedResourceLang);
                    lblItemCount.Tag = lblItemCount.Text;
                    lblItemCount.Size = new Size(117, 23);
                    //Set tool tip for item count label
                    m_objToolTip.SetToolTip(lblItemCount, lblItemCount.Text);
                    lblItemCountInNumber.Text = m_ListViewAttachmentCount.ToString();
                    // From here on, export, count refresh and first-row auto-select target the
                    // attachment list.
                    m_objCurrentlySelectedTab = MessagingItemType.ATTACHMENT;

                    //set to first item in attachments
                    if (m_objAttachmentListViewControl.Items.Count > 0)
                    {
                        m_objAttachmentListViewControl.Items[0].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLoggerException.LogError("ListViewContainer", "AddAttachmentControl()", ex.Message + ex.StackTrace);
            }
        }


        /// <summary>
        /// update control with appropriate information
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void UpdateDisplay(object sender, ExplorationFinishEventArgs e)
        {
            // Handles one search callback: arguments carrying an item add rows, and arguments
            // without one mean the search has finished. The method itself is not marshalled; it
            // runs on whatever thread raised the callback, builds the rows there, and leaves the
            // thread switching to SetVisibilty's targets and the two add methods.
            ListViewItem lstItem = null;
            try
            {
                //Set visibili
                SetVisibilty();

                //initial set up
                if (e.GENERIC_SYS_MESSEGING_ITEM != null)
                {
                    // Only an item whose runtime type is exactly Mail gets rows, since
                    // GetType().Equals does not match subclasses; any other item type adds no row
                    // and raises no finish event.
                    TORTEZA.SysMessagingItems.GenericMessageItem item = e.GENERIC_SYS_MESSEGING_ITEM;
                    //if mail is fetched then fill mail id also
                    if (item.GetType().Equals(typeof(TORTEZA.SysMessagingItems.Mail)))
                    {
                        //for attachment listing                   
                        Int32 intFileSizeKB = 0;
                        //for attachemtn id
                        AttachmentID attID;

                        //populate values
                        lstItem = new ListViewItem(new[] { ((TORTEZA.SysMessagingItems.Mail)item).Subject, ((TORTEZA.SysMessagingItems.Mail)item).SenderName, ((TORTEZA.SysMessagingItems.Mail)item).To, ((TORTEZA.SysMessagingItems.Mail)item).SentOn.ToString(), ((TORTEZA.SysMessagingItems.Mail)item).ReceivedDateTime.ToString(), ((TORTEZA.SysMessagingItems.Mail)item).m_objMailID.m_strMailID, ((TORTEZA.SysMessagingItems.Mail)item).m_objMailID.m_objFolderID.m_strFolderID.ToString(), ((TORTEZA.SysMessagingItems.Mail)item).m_objMailID.m_objFolderID.m_objMailboxId.m_strMailboxID, ((TORTEZA.SysMessagingItems.Mail)item).m_objMailID.m_objFolderID.m_objMailboxId.m_strReaderID });

                        //add item to listview
                        AddListItemToListControl(lstItem);

                        //attachment exists
                        if (item.Attachments.Count > 0)
                        {
                            // Sizes are shown in whole kilobytes, using integer division of
                            // FileSize by 1024 in the loop below: 1500 bytes shows 1, 1023 bytes
                            // shows 0, and 2048 bytes shows 2. Each attachment row is queued after
                            // its mail's row.
                            intFileSizeKB = default(int);

                            //loop through items and add to attachment list view
                            foreach (TORTEZA.SysMessagingItems.Attachment objAttachment in item.Attachments)
                            {
                                //get attachmentId for ease of use
                                attID = objAttachment.Attachment_ID;

                                //get file size in KB
                                intFileSizeKB = (objAttachment.FileSize / 1024);

                                //populate values
                                lstItem = new ListViewItem(new[] { objAttachment.FileName, intFileSizeKB.ToString(), objAttachment.Attachment_ID.m_strAttachmentID, ((MailID)objAttachment.Attachment_ID.m_objItemID).m_strMailID, objAttachment.Attachment_ID.m_objItemID.m_objFolderID.m_strFolderID, objAttachment.Attachment_ID.m_objItemID.m_objFolderID.m_objMailboxId.m_strMailboxID, objAttachment.Attachment_ID.m_objItemID.m_objFolderID.m_objMailboxId.m_strReaderID });

                                //add item to listview
                                AddAttachmentListItemToListControl(lstItem);
                            }
                        }
                    }
                }
                else
                {
                    // A callback with no item marks the end of the search and is passed on as
                    // eOnSearchFinishes.
                    SearchCompleted(e.SEARCH_COMPLETED);
                }
            }
            catch (Exception ex)
            {
                m_objLoggerException.LogError("ListViewContainer", "UpdateDisplay", ex.Message + ex.StackTrace);
            }
        }


        /// <summary>
        /// Set visibitly to appropriate control
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetVisibilty()
        {
            // Re-applies the current tab on each callback; with NONE nothing is switched and the
            // mail list stays hidden until AddMailControl is called.
            try
            {
                //call function based on selection
                if (m_objCurrentlySelectedTab == MessagingItemType.MAIL)
                {
                    AddMailControl();
                }
                else if (m_objCurrentlySelectedTab == MessagingItemType.ATTACHMENT)
                {
                    AddAttachmentControl();
                }
            }
            catch (Exception ex)
            {
                m_objLoggerException.LogError("ListViewContainer", "SetVisibilty()", ex.Message + ex.StackTrace);
            }
        }


        /// <summary>
        /// To set the labels to initial values
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetStartUpValues()
        {
            // Zeros the two per-list counters and the label text, but leaves m_TotalItemCount and
            // the list rows untouched; ClearControl is the method that empties the lists.
            try
            {
                m_ListViewItemCount = 0;
                m_ListViewAttachmentCount = 0;
                lblItemCountInNumber.Text = Convert.ToString(0);
            }
            catch (Exception ex)
            {
                m_objLoggerException.LogError("ListViewContainer", "SetStartUpValues()", ex.Message + ex.StackTrace);
            }
        }


        /// <summary>
        /// Invoke when select file checkbox is toggled
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void CheckUncheckAllItems(bool p_objCheckMode)
        {
            // Sets the check state of every row in both lists at once, whichever tab is active, so
            // a later export of either list sees all of its rows checked or none.
            try
            {
                ListViewItem lstItem;

                //mail
                if (m_objMailListViewControl.Items.Count > 0)
                {
                    foreach (ListViewItem itm in m_objMailListViewControl.Items)
                    {
                        lstItem = (ListViewItem)itm;
                        lstItem.Checked = p_objCheckMode;
                    }
                }

                //attachment
                if (m_objAttachmentListViewControl.Items.Count > 0)
                {
                    foreach (ListViewItem attachmentItem in m_objAttachmentListViewControl.Items)
                    {
                        lstItem = (ListViewItem)attachmentItem;
                        lstItem.Checked = p_objCheckMode;
                    }
                }


            }
            catch (Exception ex)
            {
                m_objLoggerException.LogError("ListViewContainer", "CheckUncheckAllItems", ex.Message + ex.StackTrace);
            }
        }


        /// <summary>
        /// Raises the search finished event - called if parent task finished.
        /// </summary>
        /// <param name="f_SearchCompleted"></param> whether search is completed
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SearchCompleted(bool f_SearchCompleted)
        {
            // Builds a finish event with SEARCH_COMPLETED set to true and raises it when there is
            // a subscriber; it runs on the thread that called UpdateDisplay.
            try
            {
                ExplorationFinishEventArgs objFinishArgs = new ExplorationFinishEventArgs();

                //mark search as completed
                objFinishArgs.SEARCH_COMPLETED = true;

                if (null != eOnSearchFinishes)
                    //calls search finished event
                    eOnSearchFinishes(objFinishArgs);
            }
            catch (Exception ex)
            {
                m_objLoggerException.LogError("ListViewContainer", "SearchCompleted", ex.Message + ex.StackTrace);
            }
        }


        /// <summary>
        /// Add list item to appropriate control
        /// </summary>
        /// <param name="p_objItemToAdd"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddListItemToListControl(ListViewItem p_objItemToAdd)
        {
            // Mail counterpart of AddAttachmentListItemToListControl, with the same marshalling,
            // lock, counters and progress event; it does not change the mail list's visibility,
            // which only AddMailControl turns on.
            ExplorationProgressEventArgs objProgressArgs = new ExplorationProgressEventArgs();
            try
            {
                if (m_objMailListViewControl.InvokeRequired)
                {
                    m_objMailListViewControl.BeginInvoke(new dOnAddItemToListControl(this.AddListItemToListControl), new object[] { p_objItemToAdd });
                }

                else
                {
                    lock (m_lockedobj)
                    {
                        m_objMailListViewControl.Items.Add(p_objItemToAdd);
                        m_objMailListViewControl.Refresh();
                        // m_ListViewItemCount feeds the mail label, while m_TotalItemCount is
                        // shared with attachment adds and is what subscribers receive as
                        // ITEM_COUNT_CURRENT_FILTER.
                        m_ListViewItemCount++;
                        m_TotalItemCount++;

                        //progress handling

                        objProgressArgs.ITEM_COUNT_CURRENT_FILTER = m_TotalItemCount;
                        objProgressArgs.SEARCH_IN_PROGRESS = false;
                        objProgressArgs.SELECTED_MESSAGING_TYPE_FOR_COUNT_UPDATE = MessagingItemType.MAIL;

                        if (null != this.eOnUpdateProgress)
                        {
                            //calls update progress event
                            this.eOnUpdateProgress(objProgressArgs);

                            // The label follows the active tab; with no progress subscriber this
                            // line is skipped, and the label updates only on a tab switch.
                            SetItemCount(m_objCurrentlySelectedTab);
                        }

                        if (m_objCurrentlySelectedTab == MessagingItemType.MAIL)
                        {
                            // Only the very first mail row is auto-selected and therefore
                            // previewed; later rows leave the selection as it is.
                            if (m_objMailListViewControl.Items.Count == 1)
                            {
                                m_objMailListViewControl.Items[0].Selected = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLoggerException.LogError("ListViewContainer", "AddListItemToListControl", ex.Message + ex.StackTrace);
            }
            finally
            {
                objProgressArgs = null;
            }
        }

        /// <summary>
        /// Set item count
        /// </summary>
        /// <param name="p_objMessagingType"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetItemCount(MessagingItemType p_objMessagingType)
        {
            // Copies the counter for the given type into the label; NONE leaves the label
            // unchanged. There is no try block here, so any exception goes to the caller's catch,
            // and both callers run on the UI thread.
            if (p_objMessagingType == MessagingItemType.MAIL)
            {
                lblItemCountInNumber.Text = m_ListViewItemCount.ToString();
            }
            else if (p_objMessagingType == MessagingItemType.ATTACHMENT)
            {
                lblItemCountInNumber.Text = m_ListViewAttachmentCount.ToString();
            }
        }

        #endregion
        #region Action - Events

        /// <summary>
        /// List view item mouse click - mail list view
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void f_objListViewControl_MouseClick(object sender, MouseEventArgs e)
        {
            // Mail list click handler. A left click previews each selected row, which also covers
            // a click on an already selected row, where the selection handler would not fire; a
            // right click opens the export menu at the pointer.
            ListViewEx lstViewControl = null;
            MailID objMailID = null;
            ListView.SelectedListViewItemCollection checkedItems = null;

            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    lstViewControl = (ListViewEx)sender;

                    //get selected items
                    checkedItems = lstViewControl.SelectedItems;

                    //show each selected item for preview
                    foreach (ListViewItem lstItem in checkedItems)
                    {
                        try
                        {
                            // Same column-to-MailID mapping as the selection handler: columns 8,
                            // 7, 6 and 5.
                            objMailID = new MailID(lstItem.SubItems[8].Text.ToString(), lstItem.SubItems[7].Text.ToString(),
                             lstItem.SubItems[6].Text.ToString(),
                             lstItem.SubItems[5].Text.ToString());
                        }
                        catch (Exception ex)
                        {
                            m_objLoggerException.LogError("ListViewContainer", "f_objListViewControl_MouseClick", ex.Message + ex.StackTrace);
                        }
                        //call delegate
                        if (eOnShowItemForPreView != null)
                        {
                            eOnShowItemForPreView(objMailID);
                        }
                    }
                }
                //show context if required
                else if (e.Button == MouseButtons.Right)
                {
                    // The menu opens at the click point relative to the clicked list, since the
                    // mouse coordinates are client coordinates of the sender.
                    m_objExportMenuStrip.Show((Control)sender, new Point(e.X, e.Y));
                }
            }
            catch (Exception ex)
            {
                m_objLoggerException.LogError("ListViewContainer", "f_objListViewControl_MouseClick", ex.Message + ex.StackTrace);
            }
        }


        /// <summary>
        /// when a column is being changed (disable the changing) for some columns - mail list view
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void m_objMailListViewControl_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // Columns 5 to 8 hold the IDs; cancelling the resize and forcing width 0 keeps them
            // hidden even when their divider is dragged, while the visible columns 0 to 4 resize
            // freely.
            try
            {
                //trying to modify the hidden ID columns of the mail list view
                if (e.ColumnIndex == 5 || e.ColumnIndex == 6 || e.ColumnIndex == 7 || e.ColumnIndex == 8)
                {
                    //cancel
                    e.Cancel = true;

                    //make it zero and leave it
                    e.NewWidth = 0;
                }
            }
            catch (Exception ex)
            {
                m_objLoggerException.LogError("ListViewContainer", "m_objMailListViewControl_ColumnWidthChanging", ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// List view item mouse click - Attachment list view
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void m_objAttachmentListViewControl_MouseClick(object sender, MouseEventArgs e)
        {
            // Attachment list counterpart of the mail click handler: a left click previews each
            // selected row as an AttachmentID, and a right click opens the export menu.
            ListViewEx lstViewControl = null;
            AttachmentID objAttachmentID = null;
            ListView.SelectedListViewItemCollection checkedItems = null;

            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    lstViewControl = (ListViewEx)sender;

                    //get selected items
                    checkedItems = lstViewControl.SelectedItems;

                    //show each selected item for preview
                    foreach (ListViewItem lstItem in checkedItems)
                    {
                        TORTEZA.SysMessagingItems.Attachment objAttachment = new TORTEZA.SysMessagingItems.Attachment();
                        try
                        {
                            // Columns 6, 5, 4, 3 and 2 give the reader, mailbox, folder, mail and
                            // attachment ID.
                            objAttachmentID = new AttachmentID(lstItem.SubItems[6].Text.ToString(), lstItem.SubItems[5].Text.ToString(),
                             lstItem.SubItems[4].Text.ToString(), lstItem.SubItems[3].Text.ToString(), lstItem.SubItems[2].Text.ToString());
                        }
                        catch (Exception ex)
                        {
                            m_objLoggerException.LogError("ListViewContainer", "f_objListViewControl_MouseClick", ex.Message + ex.StackTrace);
                        }
                        //call delegate
                        if (eOnShowItemForPreView != null)
                        {
                            eOnShowItemForPreView(objAttachmentID);
                        }
                    }
                }
                //show context if required
                else if (e.Button == MouseButtons.Right)
                {
                    m_objExportMenuStrip.Show((Control)sender, new Point(e.X, e.Y));
                }
            }
            catch (Exception ex)
            {
                m_objLoggerException.LogError("ListViewContainer", "f_objListViewControl_MouseClick", ex.Message + ex.StackTrace);
            }
        }


        /// <summary>
        /// when a column is being changed (disable the changing) for some columns - Attachment list view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void m_objAttachmentListViewControl_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // Columns 2 to 6 are the hidden IDs, so only Name and Size(KB) can be resized.
            try
            {
                //trying to modify the hidden ID columns of the attachment list view
                if (e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 4 || e.ColumnIndex == 5 || e.ColumnIndex == 6)
                {
                    //cancel
                    e.Cancel = true;

                    //make it zero and leave it
                    e.NewWidth = 0;
                }
            }
            catch (Exception ex)
            {
                m_objLoggerException.LogError("ListViewContainer", "m_objAttachmentListViewControl_ColumnWidthChanging", ex.Message + ex.StackTrace);
            }
        }


        /// <summary>
        /// Export toolstrip button event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void m_objExportToolStripButton_Click(object sender, EventArgs e)
        {
            // Both tab values lead to OnExportButtonClick, which picks the list itself; with NONE
            // the click does nothing.
            try
            {
                switch (m_objCurrentlySelectedTab)
                {
                    case MessagingItemType.MAIL:
                        OnExportButtonClick();
                        break;

                    case MessagingItemType.ATTACHMENT:
                        OnExportButtonClick();
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLoggerException.LogError("ListViewContainer", "m_objExportToolStripButton_Click()", ex.Message + ex.StackTrace);
            }
        }


        /// <summary>
        /// Remove duplicate btn click event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnRemoveDuplicate_Click(object sender, EventArgs e)
        {
            // On the mail tab this walks every row, checked or not, rebuilds each row's MailID and
            // raises one preview event per row; on the attachment tab nothing happens.
            MailManipulator objMMHelper = null;
            ListView.ListViewItemCollection checkedItems = null;
            MailID objMailID = null;
            try
            {
                objMMHelper = new MailManipulator();

                if (m_objCurrentlySelectedTab == MessagingItemType.MAIL)
                {                    
                    //get all items
                    checkedItems = m_objMailListViewControl.Items;

                    //show each item for preview
                    foreach (ListViewItem lstItem in checkedItems)
                    {
                        TORTEZA.SysMessagingItems.Mail objMail = new TORTEZA.SysMessagingItems.Mail();
                        try
                        {
                            // Same 8, 7, 6, 5 column mapping; for a short row the error is logged,
                            // and the preceding row's ID, or null, is sent to preview again.
                            objMailID = new MailID(lstItem.SubItems[8].Text.ToString(), lstItem.SubItems[7].Text.ToString(),
                             lstItem.SubItems[6].Text.ToString(),
                             lstItem.SubItems[5].Text.ToString());
                        }
                        catch (Exception ex)
                        {
                            m_objLoggerException.LogError("ListViewContainer", "btnRemoveDuplicate_Click()", ex.Message + ex.StackTrace);
                        }
                        //call delegate
                        if (eOnShowItemForPreView != null)
                        {
                            eOnShowItemForPreView(objMailID);
                        }
                    }
                }
                else if (m_objCurrentlySelectedTab == MessagingItemType.ATTACHMENT)
                {
                }
            }
            catch (Exception ex)
            {
                m_objLoggerException.LogError("ListViewContainer", "btnRemoveDuplicate_Click()", ex.Message + ex.StackTrace);
            }
        }
        #endregion
    }
    #endregion
}
