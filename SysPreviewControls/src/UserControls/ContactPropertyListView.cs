using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using SysPreviewControls.Classes;
using TORTEZA.SysMessagingItems;

namespace SysPreviewControls.UserControls
{
    /// <summary>
    /// Base of the source-specific contact panels: a list of property names and a box showing
    /// the value of the chosen one.
    /// </summary>
    public abstract class ContactPropertyListView : UserControl
    {
        private string CLASS_NAME = "ContactPropertyListView";

        protected ComboBox m_cmbNames;

        private TextBox m_tbxValue;

        /// <summary>
        /// Maps a property name of the list to its value in the current contact.
        /// </summary>
        private Dictionary<string, string> m_dictValues = new Dictionary<string, string>();

        protected ContactPropertyListView()
        {
            m_cmbNames = new ComboBox();
            m_cmbNames.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cmbNames.Dock = DockStyle.Top;
            m_cmbNames.SelectedIndexChanged += new EventHandler(m_cmbNames_SelectedIndexChanged);

            m_tbxValue = new TextBox();
            m_tbxValue.ReadOnly = true;
            m_tbxValue.Multiline = true;
            m_tbxValue.Dock = DockStyle.Fill;

            base.Controls.Add(m_tbxValue);
            base.Controls.Add(m_cmbNames);
            FillNames();
        }

        /// <summary>
        /// Names of the properties, in the order of GetValues.
        /// </summary>
        protected abstract string[] GetNames();

        /// <summary>
        /// Values of the properties of p_objContact, in the order of GetNames.
        /// </summary>
        protected abstract string[] GetValues(ContactItem p_objContact);

        /// <summary>
        /// Fills the list with the names in the current language and selects the first.
        /// </summary>
        protected void FillNames()
        {
            m_cmbNames.Items.Clear();
            m_cmbNames.Items.AddRange(GetNames());
            if (m_cmbNames.Items.Count > 0)
                m_cmbNames.SelectedIndex = 0;
        }

        public void AssignValues(ContactItem p_objContact)
        {
            try
            {
                ClearTextBox();
                string[] l_arrNames = GetNames();
                string[] l_arrValues = GetValues(p_objContact);
                for (int l_index = 0; l_index < l_arrNames.Length; l_index++)
                {
                    m_dictValues[l_arrNames[l_index]] = l_arrValues[l_index];
                }
                ShowSelectedValue();
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "AssignValues", ex);
            }
        }

        public void ClearTextBox()
        {
            m_dictValues.Clear();
            m_tbxValue.Clear();
        }

        /// <summary>
        /// Joins the entries of a list property, one a line.
        /// </summary>
        protected static string JoinList(ArrayList p_arrValues)
        {
            if (p_arrValues == null)
                return string.Empty;
            return string.Join(Environment.NewLine, p_arrValues.ToArray());
        }

        private void ShowSelectedValue()
        {
            string l_strValue = null;
            if (m_cmbNames.SelectedItem != null)
                m_dictValues.TryGetValue(m_cmbNames.SelectedItem.ToString(), out l_strValue);
            m_tbxValue.Text = l_strValue ?? string.Empty;
        }

        private void m_cmbNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSelectedValue();
        }
    }

    /// <summary>
    /// Fax, iPhone, main phone and other contacts of an Outlook contact.
    /// </summary>
    public class OutlookContactView : ContactPropertyListView
    {
        public ComboBox cmb_ExtraContact
        {
            get { return m_cmbNames; }
        }

        protected override string[] GetNames()
        {
            return ExtraContactDetails.GetAllDetails();
        }

        protected override string[] GetValues(ContactItem p_objContact)
        {
            return new[] { p_objContact.HomeFaxNumber, p_objContact.BusinessFaxNumber, p_objContact.XIPhone, p_objContact.XMainPhone, JoinList(p_objContact.ContactList) };
        }

        /// <summary>
        /// Fills the list again in the language now chosen.
        /// </summary>
        public void ChangeLangauge()
        {
            FillNames();
        }
    }

    /// <summary>
    /// Instant messaging addresses of a G Suite contact.
    /// </summary>
    public class GsuitContactView : ContactPropertyListView
    {
        public ComboBox cmb_InstantMessage
        {
            get { return m_cmbNames; }
        }

        protected override string[] GetNames()
        {
            return InstantMessageDetails.GetAllDetails();
        }

        protected override string[] GetValues(ContactItem p_objContact)
        {
            return new[] { p_objContact.GoogleTalk, p_objContact.AIM, p_objContact.Yahoo, p_objContact.Skype, p_objContact.QQ, p_objContact.MSN, p_objContact.ICQ, p_objContact.JabberID };
        }

        public void ClearText()
        {
            ClearTextBox();
        }
    }

    /// <summary>
    /// Extra vCard properties of an iCloud contact: instant messaging, social profiles and the
    /// other phones.
    /// </summary>
    public class iCloudContactView : ContactPropertyListView
    {
        public ComboBox cmb_ExtraProperties
        {
            get { return m_cmbNames; }
        }

        protected override string[] GetNames()
        {
            return new[] { "IMPP", "Social Profile", "Assistant", "Callback", "Radio", "Company" };
        }

        protected override string[] GetValues(ContactItem p_objContact)
        {
            return new[] { p_objContact.XIMPP, JoinList(p_objContact.XSOCIALPROFILE), p_objContact.AssistantTelephoneNumber, p_objContact.CallbackTelephoneNumber, p_objContact.RadioTelephoneNumber, p_objContact.CompanyMainTelephoneNumber };
        }
    }
}
