/*
 * Shows the name/value pairs of the previewed item as rows of a two-column details list. The base
 * class's LoadView passes whatever the presenter produced to LoadViewDetails, which accepts only
 * an IDictionary<string, string>; any other value leaves the rows as they were and returns false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter;

namespace GalneVan.Widgets.SysMessagingPreviewList.TabPages.View
{
    /// <summary>
    /// The properties of the item as a name/value list.
    /// </summary>
    public class PropertiesView : ViewUserControl
    {
        /// <summary>
        /// The field initializer runs before the base constructor, so the name is already set when
        /// createPresenter logs from there.
        /// </summary>
        private string CLASS_NAME = "PropertiesView";

        public PropertiesView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called from the base constructor, before InitializeComponent runs in this class's
        /// constructor, so it must not touch lvProperties.
        /// </summary>
        protected override void createPresenter()
        {
            try { ObjViewPresenter = new MailPropertyViewPresenter(); }
            catch (Exception ex) { MainUserControl.LogError(CLASS_NAME, "createPresenter", ex); }
        }

        internal override bool LoadViewDetails(object p_viewDetails)
        {
            bool l_blnIsLoaded = false;
            try
            {
                SetNoPreviewImage();
                IDictionary<string, string> l_properties = p_viewDetails as IDictionary<string, string>;
                if (l_properties != null)
                {
                    lvProperties.BeginUpdate();
                    lvProperties.Items.Clear();
                    // Rows follow the dictionary's enumeration order, with the key in the Property
                    // column and the value in the Value column.
                    foreach (KeyValuePair<string, string> l_pair in l_properties)
                        lvProperties.Items.Add(new ListViewItem(new string[] { l_pair.Key, l_pair.Value }));
                    lvProperties.EndUpdate();
                    l_blnIsLoaded = true;
                    IsViewAlreadyLoaded = true;
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "LoadViewDetails", ex);
            }
            return l_blnIsLoaded;
        }

        internal override void ResetControl()
        {
            base.ResetControl();
            lvProperties.Items.Clear();
        }

        private ListView lvProperties;

        private void InitializeComponent()
        {
            this.lvProperties = new ListView();
            this.SuspendLayout();
            this.lvProperties.Columns.Add("Property", 180);
            this.lvProperties.Columns.Add("Value", 400);
            this.lvProperties.Dock = DockStyle.Fill;
            this.lvProperties.FullRowSelect = true;
            this.lvProperties.Name = "lvProperties";
            this.lvProperties.View = System.Windows.Forms.View.Details;
            this.Controls.Add(this.lvProperties);
            this.Name = "PropertiesView";
            this.ResumeLayout(false);
        }
    }
}
