/*
 * A settings panel that lets the user pick vCard 2.1, 3.0 or 4.0 and choose whether contacts merge
 * into one file. It either starts from designer defaults or restores all four choices from a saved
 * XML node. The merge checkbox copies its state into a global export flag. Control captions are
 * then replaced with localized text from the shared resource manager.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace ExportModule.UserControls
{
    public enum TabPageStyle
    {
        Flat = 0,
        Default = 1
    }

    public partial class VcardVersion : UserControl
    {

        #region Public Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public VcardVersion()
        {
            components = null;
            InitializeComponent();
            // Runs after InitializeComponent, because the caption setters write into controls that
            // exist only from then on.
            InitializeControlLableFromResourseFile();
        }

        public VcardVersion(XmlNode xmlNode)
        {
            components = null;
            InitializeComponent();
            // The node's first child must hold at least four children in the order v2, v3, v4,
            // merge. Each needs the value attribute as text Convert.ToBoolean accepts, such as
            // "True". A missing child or attribute throws out of the constructor.
            rdbv2.Checked = Convert.ToBoolean(xmlNode.ChildNodes[0].ChildNodes[0].Attributes[Settings.XMLDoc.m_strAttribValue].Value);
            rdbv3.Checked = Convert.ToBoolean(xmlNode.ChildNodes[0].ChildNodes[1].Attributes[Settings.XMLDoc.m_strAttribValue].Value);
            rdbv4.Checked = Convert.ToBoolean(xmlNode.ChildNodes[0].ChildNodes[2].Attributes[Settings.XMLDoc.m_strAttribValue].Value);
            // Changing Checked from its default false to true raises CheckedChanged, so a saved
            // true also sets the global merge flag. A saved false fires no event and leaves the
            // flag as it was.
            sysChkMergeVcard.Checked = Convert.ToBoolean(xmlNode.ChildNodes[0].ChildNodes[3].Attributes[Settings.XMLDoc.m_strAttribValue].Value);
            //Enable set the label content on Local ChangeStrings
            InitializeControlLableFromResourseFile();
        }


        #endregion

        #region Private events

        private void sysChkMergeVcard_CheckedChanged(object sender, EventArgs e)
        {
            if (sysChkMergeVcard.Checked)
            {
                Settings.GeneralSettings.m_ExportInToSingleVcard = true;
            }
            else
            {
                Settings.GeneralSettings.m_ExportInToSingleVcard = false;
            }
        }

        /// <summary>
        /// Change the default control content from local ppm file.
        /// </summary>
        private void InitializeControlLableFromResourseFile()
        {
            // The shared manager is created on first use, with the base name built from this
            // control's namespace plus ".ExportModule".
            if (ExportModule.Classes.Commons.ClassObjects.ResourceStrManager == null) ExportModule.Classes.Commons.ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(this.GetType().Namespace + ".ExportModule", typeof(ExportOptionView).Assembly);
            // A failed lookup stops the remaining ones. Captions set before the failure keep their
            // new text, and the rest keep the designer's English.
            try
            {
                grbPageFormatText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString("VCARDVERSION_GRBPAGEFORMAT", ExportModule.Classes.Commons.Strings.AppLanguage);
                rdbv4Text = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString("VCARDVERSION_RDBV4", ExportModule.Classes.Commons.Strings.AppLanguage);
                rdbv2Text = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString("VCARDVERSION_RDBV2", ExportModule.Classes.Commons.Strings.AppLanguage);
                rdbv3Text = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString("VCARDVERSION_RDBV3", ExportModule.Classes.Commons.Strings.AppLanguage);
                groupBox1Text = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString("VCARDVERSION_GROUPBOX1", ExportModule.Classes.Commons.Strings.AppLanguage);
                sysChkMergeVcardext = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString("VCARDVERSION_SYSCHKMERGEVCARD", ExportModule.Classes.Commons.Strings.AppLanguage);
            }
            catch (Exception)
            {

            }
        }

        #endregion


    }
}
