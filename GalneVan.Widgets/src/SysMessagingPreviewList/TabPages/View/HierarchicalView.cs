/*
 * Shows a backslash-separated folder path as one expanded chain of tree nodes, each segment nested
 * under the one before it. LoadViewDetails turns its argument into a string, splits it into
 * segments and passes them to AddAllNodesToTreeView. That method marshals itself onto the UI
 * thread through Invoke when needed and replaces any earlier chain. ResetControl clears the tree,
 * and Dispose releases the components container and then the designer-created controls through
 * DisposeMembers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter;
using TORTEZA.SysMessagingItems;
using GalneVan.Tools.SysMVPCommon;
using SelriVel.UI.MailPreview;
using SelriVel.UI;

using GalneVan.Tools.SysTreeView;
using System.Linq;

namespace GalneVan.Widgets.SysMessagingPreviewList.TabPages.View
{
    /// <summary>
    /// Preview tab that shows a backslash-separated folder path as a single expanded chain of tree
    /// nodes.
    /// </summary>
    public class HierarchicalView : ViewUserControl
    {
        /// <summary>
        /// Source name for every log entry; the constructor replaces the default with the runtime
        /// type name, so a derived class logs under its own name.
        /// </summary>
        string CLASS_NAME = "HierarchicalView";
        #region Constructor
        public HierarchicalView()
            : base()
        {
            try
            {
                CLASS_NAME = this.GetType().Name;
                InitializeComponent();
                this.Dock = DockStyle.Fill;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "Constructor", ex);
            }
        }
        #endregion

        #region MVP Methods Implementation

        protected override void createPresenter()
        {
            try { this.ObjViewPresenter = new HierarchicalViewPresenter(); }
            catch (Exception ex)
            { MainUserControl.LogError(CLASS_NAME, "createPresenter", ex); }

        }

        /// <summary>
        /// Always returns false, whether or not the tree was built.
        /// </summary>
        internal override bool LoadViewDetails(object p_viewDetails)
        {
            bool fLoadViewDetails = false;
            string fullPath = string.Empty;
            string[] arPath = null;
            string[] strDelimiters = { "\\" };
            try
            {
                // Runs before the path is examined, so it happens even when splitting the path or
                // building the tree fails.
                SetNoPreviewImage();
                // Convert.ToString turns null into an empty string, and that empty string becomes
                // a single root node with an empty label.
                fullPath = Convert.ToString(p_viewDetails);
                if (fullPath.Contains("\\"))
                {
                    // Empty segments are dropped, so "\\a\\\\b\\" gives ["a","b"]. A path made
                    // only of backslashes gives an empty array, and indexing [0] then throws,
                    // which is logged.
                    arPath = fullPath.Split(strDelimiters, StringSplitOptions.RemoveEmptyEntries);
                }
                else
                {
                    // A path with no backslash, such as "Inbox", becomes a single root node with
                    // no children.
                    arPath = new string[] { fullPath };
                }
                // The bool this returns is not used.
                AddAllNodesToTreeView(arPath);
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "LoadViewDetails", ex);
            }
            return fLoadViewDetails;
        }

        internal override void ResetControl()
        {
            try
            {
                trvFolderHierarchy.Nodes.Clear();
                base.ResetControl();
            }
            catch (Exception ex)
            { MainUserControl.LogError(CLASS_NAME, "ResetControl", ex); }
        }
        #endregion

        #region Functional methods
        /// <summary>
        /// Has the same signature as AddAllNodesToTreeView, so Invoke can call that method back
        /// with the segment array.
        /// </summary>
        private delegate bool UpdateTreeNode(string[] p_FolderStructure);
        private bool AddAllNodesToTreeView(string[] p_FolderStructure)
        {
            bool retVal = false;
            //Adding date folder as root node
            TreeNode dateFolderNode = null;
            TreeNode currentFolderNode = null;
            try
            {
                // Marshals to the UI thread and re-enters this method with the same argument.
                if (this.trvFolderHierarchy.InvokeRequired)
                {
                    UpdateTreeNode objDel = new UpdateTreeNode(AddAllNodesToTreeView);
                    object[] arr = new object[] { p_FolderStructure };
                    // Invoke blocks until the UI thread has run the call, and its boolean result
                    // is unboxed into retVal.
                    retVal = (bool)this.Invoke(objDel, arr);
                }
                else
                {
                    // Each load starts from an empty tree, so only the latest path is shown.
                    if (this.trvFolderHierarchy.Nodes.Count > 0)
                    {
                        this.trvFolderHierarchy.Nodes.Clear();
                    }

                    // The first segment becomes the root. Each later segment is nested under the
                    // previous one, giving one node per level.
                    dateFolderNode = this.trvFolderHierarchy.Nodes.Add(p_FolderStructure[0], p_FolderStructure[0], 0);

                    //Adding all the folders of the mail as a child node
                    if (p_FolderStructure.Length > 1)
                    {
                        for (int i = 1; i < p_FolderStructure.Length; i++)
                        {
                            try
                            {
                                // Key and text are both the segment, and the image index is 0; for
                                // ["a","b","c"] this yields a > b > c. If an add throws, the error
                                // is logged and the next segment attaches to the last node that
                                // was added.
                                currentFolderNode = dateFolderNode.Nodes.Add(p_FolderStructure[i], p_FolderStructure[i], 0);
                                dateFolderNode = currentFolderNode;
                            }
                            catch (Exception ex)
                            {
                                MainUserControl.LogError(CLASS_NAME, "AddAllNodesToTreeView[For Loop]", ex);
                            }
                        }
                    }
                    this.trvFolderHierarchy.ExpandAll();

                    // True only on this direct UI-thread path, after the root and children were
                    // added; a throw before this point leaves false.
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "AddAllNodesToTreeView", ex);
            }
            return retVal;
        }
        #endregion

        #region Dispose
        protected void DisposeMembers()
        {
            try
            {
                // Disposes the designer-created controls directly, outside the components
                // container, and leaves the fields set.
                if (this.imageListTreeView != null) this.imageListTreeView.Dispose();
                if (this.trvFolderHierarchy != null) this.trvFolderHierarchy.Dispose();
                if (this.tblBase != null) this.tblBase.Dispose();
            }
            catch (Exception ex)
            { MainUserControl.LogError(CLASS_NAME, "  DisposeMembers", ex); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the designer controls are also disposed on
            // the finalizer path.
            try { DisposeMembers(); }
            catch (Exception ex)
            { MainUserControl.LogError(CLASS_NAME, "  Dispose", ex); }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Designer layout: the tree fills a single-cell table, uses bold Tahoma and takes its
        /// icons from the image list, which is registered in components and so is also disposed by
        /// components.Dispose.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HierarchicalView));
            this.tblBase = new System.Windows.Forms.TableLayoutPanel();
            this.trvFolderHierarchy = new GalneVan.Tools.SysTreeView.SysTreeView();
            this.imageListTreeView = new System.Windows.Forms.ImageList(this.components);
            this.tblBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblBase
            // 
            this.tblBase.ColumnCount = 1;
            this.tblBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblBase.Controls.Add(this.trvFolderHierarchy, 0, 0);
            this.tblBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblBase.Location = new System.Drawing.Point(0, 0);
            this.tblBase.Margin = new System.Windows.Forms.Padding(0);
            this.tblBase.Name = "tblBase";
            this.tblBase.RowCount = 1;
            this.tblBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 303F));
            this.tblBase.Size = new System.Drawing.Size(293, 303);
            this.tblBase.TabIndex = 0;
            // 
            // trvFolderHierarchy
            // 
            this.trvFolderHierarchy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvFolderHierarchy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trvFolderHierarchy.ImageIndex = 0;
            this.trvFolderHierarchy.ImageList = this.imageListTreeView;
            this.trvFolderHierarchy.Location = new System.Drawing.Point(0, 0);
            this.trvFolderHierarchy.Margin = new System.Windows.Forms.Padding(0);
            this.trvFolderHierarchy.Name = "trvFolderHierarchy";
            this.trvFolderHierarchy.SelectedImageIndex = 0;
            this.trvFolderHierarchy.ShowLines = false;
            this.trvFolderHierarchy.ShowNodeToolTips = true;
            this.trvFolderHierarchy.Size = new System.Drawing.Size(293, 303);
            this.trvFolderHierarchy.TabIndex = 0;
            // 
            // imageListTreeView
            // 
            this.imageListTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTreeView.ImageStream")));
            this.imageListTreeView.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTreeView.Images.SetKeyName(0, "Folder2.ico");
            this.imageListTreeView.Images.SetKeyName(1, "Open.ico");
            // 
            // HierarchicalView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblBase);
            this.Name = "HierarchicalView";
            this.Size = new System.Drawing.Size(293, 303);
            this.tblBase.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Owns the image list created in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tblBase;
        private GalneVan.Tools.SysTreeView.SysTreeView trvFolderHierarchy;
        private System.Windows.Forms.ImageList imageListTreeView;
    }
}
