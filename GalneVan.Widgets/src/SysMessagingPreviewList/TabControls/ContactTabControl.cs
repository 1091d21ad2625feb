/*
 * Builds a preview with one tab page holding a NormalContactView, sets
 * SysContactPreviewTabControlPresenter as its presenter, then clears the tabs and makes the
 * contact view visible again. The constructor must run InitializeComponent before init, because
 * init reads m_normalContactView.Name and would otherwise hit a null reference.
 */
using System;
using System.Windows.Forms;
using GalneVan.Widgets.SysMessagingPreviewList.TabControls.Presenter;
using GalneVan.Widgets.SysMessagingPreviewList.TabPages.View;

namespace GalneVan.Widgets.SysMessagingPreviewList.TabControls
{
    /// <summary>
    /// Preview of a contact: the contact detail page only, loaded through
    /// SysContactPreviewTabControlPresenter.
    /// </summary>
    public class ContactTabControl : SysPreviewTabControl
    {
        private string CLASS_NAME = "ContactTabControl";
        private TabPage tabPage_Contact;
        private NormalContactView m_normalContactView;

        public ContactTabControl()
        {
            InitializeComponent();
            init();
        }

        private void init()
        {
            try
            {
                // GetType gives the runtime type, so a subclass logs its errors under its own
                // name.
                CLASS_NAME = base.GetType().Name;
                ObjTabControlPresenter = new SysContactPreviewTabControlPresenter();
                initTabPages();
                ClearAllTabs();
                SetTabVisiblity(m_normalContactView.Name, true);
            }
            catch (Exception EX) { MainUserControl.LogError(CLASS_NAME, "init", EX); }
        }

        private void InitializeComponent()
        {
            this.tabPage_Contact = new TabPage();
            this.m_normalContactView = new NormalContactView();
            this.m_tabControl.SuspendLayout();
            this.tabPage_Contact.SuspendLayout();
            this.SuspendLayout();
            this.m_tabControl.Controls.Add(this.tabPage_Contact);
            this.m_tabControl.Controls.SetChildIndex(this.tabPage_Contact, 0);
            this.tabPage_Contact.Controls.Add(this.m_normalContactView);
            this.tabPage_Contact.Name = "tabPage_Contact";
            this.tabPage_Contact.Text = "Contact";
            this.tabPage_Contact.ToolTipText = "Contact";
            this.m_normalContactView.Dock = DockStyle.Fill;
            this.m_normalContactView.Margin = new Padding(0);
            this.m_normalContactView.Name = "m_normalContactView";
            this.Name = "ContactTabControl";
            this.m_tabControl.ResumeLayout(false);
            this.tabPage_Contact.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
