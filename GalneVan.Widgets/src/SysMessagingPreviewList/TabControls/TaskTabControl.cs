/*
 * Builds a two-page preview tab control, with a task page and an attachment page, on top of
 * SysPreviewTabControl. The constructor lays out the pages, then init assigns a
 * SysTaskPreviewTabControl presenter and calls initTabPages. When the control loads, the stored
 * TabsVisibility decides which tabs ShowTabs reveals. Callers can also clear the tabs or show the
 * task tab alone. Exceptions in init, ShowTabs and the Load handler are logged through
 * MainUserControl.LogError instead of being thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalneVan.Widgets.SysMessagingPreviewList.TabControls.Presenter;
using GalneVan.Widgets.SysMessagingPreviewList.TabPages.View;


namespace GalneVan.Widgets.SysMessagingPreviewList.TabControls
{
	public class TaskTabControl : SysPreviewTabControl
	{

        private string CLASS_NAME = "TaskTabControl";

        private TabsVisibilityDetails m_TabsVisibility = null;
        public TabsVisibilityDetails TabsVisibility
        {
            get { return m_TabsVisibility; }
            set { m_TabsVisibility = value; }
        }
        public static string AttachmentIconPathXML
        {
            // Static and backed by MessageClass, so setting it changes the icon path for every
            // instance.
            get { return MessageClass.m_AttachIconPathXML; }
            set { MessageClass.m_AttachIconPathXML = value; }
        }
      
        System.Windows.Forms.TabPage tabPage_Task;
        System.Windows.Forms.TabPage tabPage_Attachment;
        private ViewUserControl viewUserControl1;
        private TaskView taskView1;
        private AttachmentView attachmentView1;
        public TaskTabControl()
        {
            InitializeComponent();
           
            init();
        }

        private void init()
        {
            try
            {
                // Replaced with the runtime type name, so a derived control logs under its own
                // name.
                CLASS_NAME = base.GetType().Name;
                ObjTabControlPresenter = new SysTaskPreviewTabControl();

              
                initTabPages();
            }
            catch (Exception EX) { MainUserControl.LogError(CLASS_NAME, "init", EX); }
        }

        /// <summary>
        /// Both pages go into the inherited m_tabControl. Moving the attachment page to child index
        /// 0 and then the task page to index 0 leaves the task page at 0 and the attachment page at
        /// 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPage_Task = new System.Windows.Forms.TabPage();
            this.taskView1 = new TaskView();
            this.viewUserControl1 = new ViewUserControl();
            this.tabPage_Attachment = new System.Windows.Forms.TabPage();
            this.attachmentView1 = new AttachmentView();
            this.m_tabControl.SuspendLayout();
            this.tabPage_Task.SuspendLayout();
            this.tabPage_Attachment.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tabControl
            // 
            this.m_tabControl.Controls.Add(this.tabPage_Task);
            this.m_tabControl.Controls.Add(this.tabPage_Attachment);
            this.m_tabControl.Size = new System.Drawing.Size(1536, 366);
            this.m_tabControl.Controls.SetChildIndex(this.tabPage_Attachment, 0);
            this.m_tabControl.Controls.SetChildIndex(this.tabPage_Task, 0);
            // 
            // tabPage_Task
            // 
            this.tabPage_Task.BackColor = System.Drawing.Color.White;
            this.tabPage_Task.Controls.Add(this.taskView1);
            this.tabPage_Task.Controls.Add(this.viewUserControl1);
            this.tabPage_Task.Location = new System.Drawing.Point(4, 34);
            this.tabPage_Task.Name = "tabPage_Task";
            this.tabPage_Task.Size = new System.Drawing.Size(0, 0);
            this.tabPage_Task.TabIndex = 4;
            this.tabPage_Task.Text = "Task";
            this.tabPage_Task.ToolTipText = "Task";
            // 
            // taskView1
            // 
            this.taskView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(218)))), ((int)(((byte)(255)))));
            this.taskView1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.taskView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.taskView1.IsDisplayed = false;
            this.taskView1.IsViewAlreadyLoaded = false;
            this.taskView1.Location = new System.Drawing.Point(0, 0);
            this.taskView1.Margin = new System.Windows.Forms.Padding(0);
            this.taskView1.Name = "taskView1";
            this.taskView1.Size = new System.Drawing.Size(0, 0);
            this.taskView1.TabIndex = 1;
            this.taskView1.ViewContainer = null;
            this.taskView1.ViewParent = null;
            // 
            // viewUserControl1
            // 
            this.viewUserControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.viewUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewUserControl1.IsDisplayed = false;
            this.viewUserControl1.IsViewAlreadyLoaded = false;
            this.viewUserControl1.Location = new System.Drawing.Point(0, 0);
            this.viewUserControl1.Margin = new System.Windows.Forms.Padding(0);
            this.viewUserControl1.Name = "viewUserControl1";
            this.viewUserControl1.Size = new System.Drawing.Size(0, 0);
            this.viewUserControl1.TabIndex = 0;
            this.viewUserControl1.ViewContainer = null;
            this.viewUserControl1.ViewParent = null;
            // 
            // tabPage_Attachment
            // 
            this.tabPage_Attachment.BackColor = System.Drawing.Color.Transparent;
            this.tabPage_Attachment.Controls.Add(this.attachmentView1);
            this.tabPage_Attachment.Location = new System.Drawing.Point(4, 34);
            this.tabPage_Attachment.Name = "tabPage_Attachment";
            this.tabPage_Attachment.Size = new System.Drawing.Size(0, 0);
            this.tabPage_Attachment.TabIndex = 5;
            this.tabPage_Attachment.Text = "Attachment";
            this.tabPage_Attachment.ToolTipText = "Attachment";
            // 
            // attachmentView1
            // 
            this.attachmentView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(218)))), ((int)(((byte)(255)))));
            this.attachmentView1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.attachmentView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attachmentView1.IsDisplayed = false;
            this.attachmentView1.IsViewAlreadyLoaded = false;
            this.attachmentView1.Location = new System.Drawing.Point(0, 0);
            this.attachmentView1.Margin = new System.Windows.Forms.Padding(0);
            this.attachmentView1.Name = "attachmentView1";
            this.attachmentView1.Size = new System.Drawing.Size(0, 0);
            this.attachmentView1.TabIndex = 0;
            this.attachmentView1.ViewContainer = null;
            this.attachmentView1.ViewParent = null;
            // 
            // TaskTabControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TaskTabControl";
            this.Size = new System.Drawing.Size(1536, 366);
            this.Load += new System.EventHandler(this.TaskTabControl_Load);
            this.m_tabControl.ResumeLayout(false);
            this.tabPage_Task.ResumeLayout(false);
            this.tabPage_Attachment.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public void ShowAllTaskTabs()
        {
            // Only the task tab is made visible again; the attachment tab stays cleared.
            ClearAllTabs();
            // Tabs are addressed by the view's Name, here "taskView1", so renaming a view changes
            // the key that SetTabVisiblity receives.
            SetTabVisiblity(taskView1.Name, true);
        }

        /// <summary>
        /// Runs exactly the same steps as ShowAllTaskTabs.
        /// </summary>
        public void ShowAllTaskTabsWithComments()
        {
            ClearAllTabs();
            SetTabVisiblity(taskView1.Name, true);
        }

        public void ShowTabs(TabsVisibilityDetails p_TabsVisibility)
        {
            try
            {
                // Tabs are cleared first, so a failure on either visibility call leaves only the
                // tabs set before it showing.
                ClearAllTabs();
                // The task tab follows the ContactView flag, not a task-named one.
                SetTabVisiblity(taskView1.Name, p_TabsVisibility.ContactView);
                SetTabVisiblity(attachmentView1.Name, p_TabsVisibility.AttachmentView);
            }
            catch (Exception EX) { MainUserControl.LogError(CLASS_NAME, "ShowTabs", EX); }
        }

        /// <summary>
        /// Runs once on Load, so TabsVisibility must be set before the control is first shown. If
        /// it is still null, ShowTabs logs the error and every tab stays cleared.
        /// </summary>
        private void TaskTabControl_Load(object sender, EventArgs e)
        {
            string methodName = "TaskTabControl_Load";
            try
            {
                ShowTabs(m_TabsVisibility);
            }
            catch (Exception EX) { MainUserControl.LogError(CLASS_NAME, methodName, EX); }
        }

        /// <summary>
        /// Lets callers reach the inherited ClearAllTabs directly.
        /// </summary>
        public void ClearAllPreviewTabs()
        {
            ClearAllTabs();
        }
    }
}
