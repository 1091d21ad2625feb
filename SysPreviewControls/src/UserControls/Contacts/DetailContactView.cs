/*
 * Shows one contact or distribution list read-only: personal fields, one phone and one address
 * picked by combo box, e-mails or a member grid, note, URLs and photo, plus a source-specific
 * extra panel. Data comes in through the public AssignValues. Without highlight tokens it switches
 * to the UI thread and runs ClearValues, then AssignContactValues or AssignDistLstValues. With
 * tokens it writes the fields itself, marking the matches through HighlightTokens. Phones and
 * addresses are kept in two Hashtables keyed by the localized type strings that are also the combo
 * items, and the combo handlers look the selected item up there. Construction must run
 * InitializeComponent, then Init (tables, helpers, the four extra views), then ChangeLanguage,
 * which refills the combos and realigns the header lines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Text;
using System.Windows.Forms;
using SysPreviewControls.Classes;
using SelriVel.UI.MailPreview;
using TORTEZA.SysMessagingItems;
using System.IO;

namespace SysPreviewControls.UserControls.Contacts
{
    public partial class DetailContactView : GalneVan.Tools.SysMVPCommon.MVPUserControlView
    {

        #region Declaration

        /// <summary>
        /// Passed as the class name to every LogError call in this class, so log entries show where
        /// they came from.
        /// </summary>
        private string CLASS_NAME = "DetailContactView";

        /// <summary>
        /// Address text per type, keyed by the AddressType strings that are also CmBoxAddress's
        /// items, so SelectedItem can be used directly as the key; created in Init and cleared on
        /// each load.
        /// </summary>
        private Hashtable m_objHashCombAddr = null;
        
        /// <summary>
        /// Phone text per type, keyed by the PhoneType strings that fill CmBoxNumbers; a missing
        /// key yields null, which Convert.ToString turns into an empty box.
        /// </summary>
        private Hashtable m_objHashCombPhone = null;

        /// <summary>
        /// Writes text into a RichTextBox with the matched tokens marked; every Set* method below
        /// goes through it.
        /// </summary>
        private HighlightTokens m_HighlightTokens = null;
        
        /// <summary>
        /// Supplies GetToken, which picks the tokens for one field name out of the highlight
        /// dictionary.
        /// </summary>
        private CommonMethods m_commonMethods = null;

        /// <summary>
        /// Tokens from the last public AssignValues call, kept so a later combo change can redraw
        /// the phone or address with the same highlights; ClearValues sets it back to null.
        /// </summary>
        private Dictionary<string, HighlightTokens[]> m_dictHighlightingTokens = null;

        /// <summary>
        /// Set in the constructor from the PRODUCT setting; when true, FillComboBoxList leaves the
        /// Primary phone out of CmBoxNumbers.
        /// </summary>
        private bool isThunderBirdContactConverter = false;

        /// <summary>
        /// Static, so it is shared by every instance; each construction's Init replaces it with a
        /// new view, and ClearValues and AssignContactValues of all instances then work on that
        /// latest one.
        /// </summary>
        public static OutlookContactView objOutlookContactView;

        /// <summary>
        /// Extra-property view hosted in pnl_ExtraProperty for iCloud contacts; created once in
        /// Init and reused for every later load.
        /// </summary>
        private iCloudContactView objiCloudContactView = null;

        /// <summary>
        /// Hosted in pnl_ExtraProperty for Skype contacts, with the same lifetime as the iCloud
        /// view.
        /// </summary>
        private SkypeContactView objSkypeContactView = null;

        /// <summary>
        /// Hosted for Gsuit contacts; its clearing method is ClearText rather than ClearTextBox.
        /// </summary>
        private GsuitContactView objGsuitContactView = null;

        /// <summary>
        /// Write-only caption setters; the URL caption set here stays, because ChangeLanguage does
        /// not rewrite lbl_url.
        /// </summary>
        internal string lbl_urlText
        {
            set { lbl_url.Text = value; }
        }

        /// <summary>
        /// The Note caption is rewritten on each ContactItem load, to the resource caption or to
        /// the Skype caption, so a value set here does not survive the next load.
        /// </summary>
        internal string lblNoteText
        {
            set { lblNote.Text = value; }
        }

        /// <summary>
        /// ChangeLanguage writes the resource caption back over any value set through this and the
        /// following setters.
        /// </summary>
        internal string lblAddressText
        {
            set { lblAddress.Text = value; }
        }

        internal string lblNameText
        {
            set { lblName.Text = value; }
        }

        internal string lblNickNameText
        {
            set { lblNickName.Text = value; }
        }

        internal string lblBirthDateText
        {
            set { lblBirthDate.Text = value; }
        }

        internal string lblSpouseText
        {
            set { lblSpouse.Text = value; }
        }

        /// <summary>
        /// Like the Note caption, reset on each ContactItem load and replaced by "REV" for Skype
        /// contacts.
        /// </summary>
        internal string lblAnniversaryText
        {
            set { lblAnniversary.Text = value; }
        }

        internal string lblPersonalDetailsText
        {
            set { lblPersonalDetails.Text = value; }
        }

        internal string lblContactDetailsText
        {
            set { lblContactDetails.Text = value; }
        }

        internal string lblEmailText
        {
            set { lblEmail.Text = value; }
        }

        /// <summary>
        /// Address Type.
        /// </summary>
        internal class AddressType
        {
            /// <summary>
            /// Each getter reads the resource at call time, so the string follows the current
            /// language; the same strings serve as combo items and as m_objHashCombAddr keys.
            /// </summary>
            public static string Home { get { return ResourceFetcher.ContactProperty.CONTACT_HOME_ADDR; } }
            public static string Business { get { return ResourceFetcher.ContactProperty.CONTACT_BUSINESS_ADDR; } }
            public static string Other { get { return ResourceFetcher.ContactProperty.CONTACT_OTHER; } }
        }

        /// <summary>
        /// Phone Type.
        /// </summary>
        internal class PhoneType
        {
            /// <summary>
            /// These strings are CmBoxNumbers' items and m_objHashCombPhone's keys;
            /// CmBoxNumbers_SelectedIndexChanged compares them lower-cased to pick the matching
            /// highlighter.
            /// </summary>
            public static string Primary { get { return ResourceFetcher.ContactProperty.CONTACT_PRIMARY_PHONE; } }
            public static string Cell { get { return ResourceFetcher.ContactProperty.CONTACT_CELL_PHONE; } }
            public static string Pager { get { return ResourceFetcher.ContactProperty.CONTACT_PAGER_PHONE; } }
            public static string Home_Phone { get { return ResourceFetcher.ContactProperty.CONTACT_HOME_PHONE; } }
            public static string Business_Phone { get { return ResourceFetcher.ContactProperty.CONTACT_BUSINESSS_PHONE; } }
        }

        #endregion Declaration

        #region Constructor

        /// <summary>
        /// The product flag is set before Init, because Init's FillComboBoxList reads it to decide
        /// whether Primary is offered.
        /// </summary>
        public DetailContactView()
        {
            //Product Name
            if (System.String.Equals(Properties.Settings.Default.PRODUCT, "Thunderbird Contact Converter"))
                this.isThunderBirdContactConverter = true;

            // Creates all child controls; Init and ChangeLanguage touch them, so this must run
            // first.
            InitializeComponent();
            // Creates the hashtables before ChangeLanguage refills the combos, whose selection
            // handlers index those tables; without them each handler call would throw and only be
            // logged.
            Init();

            // Applies the current language to the captions and rebuilds the combo lists with the
            // localized strings.
            ChangeLanguage(ResourceMapper.SelectedLanguage);
        }

        #endregion Constructor 

        #region Events

        /// <summary>
        /// Aligns the header lines once when the control loads; tblMain_Resize repeats this on
        /// every resize.
        /// </summary>
        private void DetailContactView_Load(object sender, EventArgs e)
        {
            string _strMethod = "DetailContactView_Load";
            try
            {
                ResizeHeaderLine();
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, _strMethod, ex);
            }
        }

        /// <summary>
        /// Shows the plain address for the selected type, without highlighting;
        /// CmBoxAddress_SelectedIndexChanged also handles the same change and may redraw the box
        /// with highlights.
        /// </summary>
        private void CmBoxAddress_SelectedValueChanged(object sender, EventArgs e)
        {
            string _strMethod = "CmBoxAddress_SelectedValueChanged";
            try
            {
                // A type with no stored address gives null from the Hashtable, and
                // Convert.ToString(null) gives an empty string, so the box is emptied rather than
                // left showing the previous address.
                tbxAddress.Text = Convert.ToString(m_objHashCombAddr[CmBoxAddress.SelectedItem]);
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, _strMethod, ex);
            }
        }

        /// <summary>
        /// Same as the address handler, for the phone box.
        /// </summary>
        private void CmBoxNumbers_SelectedValueChanged(object sender, EventArgs e)
        {
            string _strMethod = "CmBoxNumbers_SelectedValueChanged";
            try
            {
                // Example: if only the mobile number was stored and Pager is selected, the lookup
                // misses and the box is emptied.
                tbxNumbers.Text = Convert.ToString(m_objHashCombPhone[CmBoxNumbers.SelectedItem]);
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, _strMethod, ex);
            }
        }

        /// <summary>
        /// Keeps the header lines sized to the panels' new width.
        /// </summary>
        private void tblMain_Resize(object sender, EventArgs e)
        {
            ResizeHeaderLine();
        }

        /// <summary>
        /// Picks the highlighting method for the selected address type by comparing lower-cased
        /// text with the localized AddressType strings; if nothing is selected, SelectedItem is
        /// null, the ToString call throws and the error is only logged.
        /// </summary>
        private void CmBoxAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (CmBoxAddress.SelectedItem.ToString().ToLower() == AddressType.Business.ToLower())
                {
                    // Passes the saved dictionary, which is null when the last load had no tokens
                    // or ClearValues ran since.
                    SetBusinessAddress(m_dictHighlightingTokens);
                }
                else if (CmBoxAddress.SelectedItem.ToString().ToLower() == AddressType.Home.ToLower())
                {
                    SetHomeAddress(m_dictHighlightingTokens);
                }
                else if (CmBoxAddress.SelectedItem.ToString().ToLower() == AddressType.Other.ToLower())
                {
                    SetOtherAddress(m_dictHighlightingTokens);
                }
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "CmBoxAddress_SelectedIndexChanged", ex);
            }
        }

        /// <summary>
        /// Draws the Other address into tbxAddress through the highlighter, using the tokens
        /// GetToken returns for the "HomeAddress" key.
        /// </summary>
        private void SetOtherAddress(Dictionary<string, HighlightTokens[]> p_HighlightTokens)
        {
            HighlightTokens[] _hltTokens = null;
            try
            {
                _hltTokens = m_commonMethods.GetToken(p_HighlightTokens, "HomeAddress");
                // The text comes from the table by the current selection, not from a parameter, so
                // the table must be filled before this runs.
                if (m_HighlightTokens != null)
                    m_HighlightTokens.HighLightRichTextBox(ref this.tbxAddress, Convert.ToString(m_objHashCombAddr[CmBoxAddress.SelectedItem]), _hltTokens, false);
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "SetHomeAddress", ex);
            }
            finally
            {
                // Setting parameters and locals to null only drops local references; the caller's
                // dictionary and m_dictHighlightingTokens are untouched.
                p_HighlightTokens = null;
                _hltTokens = null;
            }
        }

        /// <summary>
        /// Same dispatch as the address handler, for the five phone types; with the Thunderbird
        /// product Primary is not in the list, so its branch is not reached from a selection.
        /// </summary>
        private void CmBoxNumbers_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Each comparison lower-cases both sides, so strings that differ only in letter
                // case still match.
                if (CmBoxNumbers.SelectedItem.ToString().ToLower() == PhoneType.Business_Phone.ToLower())
                {
                    SetBusinessTelephoneNumber(m_dictHighlightingTokens);
                }
                else if (CmBoxNumbers.SelectedItem.ToString().ToLower() == PhoneType.Home_Phone.ToLower())
                {
                    SetHomeTelephoneNumber(m_dictHighlightingTokens);
                }
                else if (CmBoxNumbers.SelectedItem.ToString().ToLower() == PhoneType.Cell.ToLower())
                {
                    SetMobileTelephoneNumber(m_dictHighlightingTokens);
                }
                else if (CmBoxNumbers.SelectedItem.ToString().ToLower() == PhoneType.Primary.ToLower())
                {
                    SetPrimaryTelephoneNumber(m_dictHighlightingTokens);
                }
                else if (CmBoxNumbers.SelectedItem.ToString().ToLower() == PhoneType.Pager.ToLower())
                {
                    SetPagerNumber(m_dictHighlightingTokens);
                }
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "CmBoxNumbers_SelectedIndexChanged", ex);
            }
        }

        /// <summary>
        /// Refreshes the tooltip to the box's current text on every hover, since the text changes
        /// with each contact and the single-line box may cut off long values.
        /// </summary>
        private void tbxName_MouseEnter(object sender, EventArgs e)
        {
            toolTipForTextBox.SetToolTip(this.tbxName, this.tbxName.Text);
        }
        /// <summary>
        /// Same tooltip refresh for the nick name box.
        /// </summary>
        private void tbxNickName_MouseEnter(object sender, EventArgs e)
        {
            toolTipForTextBox.SetToolTip(this.tbxNickName, this.tbxNickName.Text);
        }
        /// <summary>
        /// Same tooltip refresh for the birth date box.
        /// </summary>
        private void tbxBirthDate_MouseEnter(object sender, EventArgs e)
        {
            toolTipForTextBox.SetToolTip(this.tbxBirthDate, this.tbxBirthDate.Text);
        }
        /// <summary>
        /// Same tooltip refresh for the spouse box.
        /// </summary>
        private void tbxSpouse_MouseEnter(object sender, EventArgs e)
        {
            toolTipForTextBox.SetToolTip(this.tbxSpouse, this.tbxSpouse.Text);
        }
        /// <summary>
        /// Same tooltip refresh for the anniversary box, which may hold the Skype REV value.
        /// </summary>
        private void tbxAnni_MouseEnter(object sender, EventArgs e)
        {
            toolTipForTextBox.SetToolTip(this.tbxAnni, this.tbxAnni.Text);
        }
        /// <summary>
        /// Same tooltip refresh for the phone box; multi-line boxes such as address, e-mails and
        /// note get no tooltip.
        /// </summary>
        private void tbxNumbers_MouseEnter(object sender, EventArgs e)
        {
            toolTipForTextBox.SetToolTip(this.tbxNumbers, this.tbxNumbers.Text);
        }

        #endregion Events

        #region Functions

        /// <summary>
        /// Places each header's line just right of its caption and stretches it over the rest of
        /// the panel; the Y position set in InitializeComponent is kept.
        /// </summary>
        private void ResizeHeaderLine()
        {
            string _strMethod = "ResizeHeaderLine";
            try
            {
                // Example with the initial sizes: a caption width of 87 gives X = 89, and the next
                // line sets the width to 416 - 87 = 329.
                pnlPersonalLine.Location = new System.Drawing.Point(lblPersonalDetails.Width + 2, pnlPersonalLine.Location.Y);
                pnlPersonalLine.Width = pnlPersonal.Width - lblPersonalDetails.Width;

                // Same placement for the contact details header.
                pnlContactLine.Location = new System.Drawing.Point(lblContactDetails.Width + 2, pnlContactLine.Location.Y);
                pnlContactLine.Width = pnlContactHead.Width - lblContactDetails.Width;

                // Same placement for the address header.
                PnlAddressLine.Location = new System.Drawing.Point(lblAddress.Width + 2, PnlAddressLine.Location.Y);
                PnlAddressLine.Width = pnlAddrTitle.Width - lblAddress.Width;

                // Same placement for the e-mail header.
                pnlEmailLine.Location = new System.Drawing.Point(lblEmail.Width + 2, pnlEmailLine.Location.Y);
                pnlEmailLine.Width = pnlEmail.Width - lblEmail.Width;
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, _strMethod, ex);
            }
        }

        /// <summary>
        /// To Initialize.
        /// </summary>
        private void Init()
        {
            // The helpers must exist before FillComboBoxList, since setting SelectedIndex there
            // fires the handlers that use them.
            m_commonMethods = new CommonMethods();
            m_HighlightTokens = new HighlightTokens();
            // Created once here; each load clears and refills these same tables rather than
            // replacing them.
            m_objHashCombAddr = new Hashtable();
            m_objHashCombPhone = new Hashtable();

            // Asks the outer table to show its vertical scroll bar.
            this.tbl_AllProperties.VerticalScroll.Visible = true;

            // Runs while m_dictHighlightingTokens is still null, so the handlers it fires draw
            // from empty tables without highlights.
            FillComboBoxList();

            // The four views are made once per control and reused for every contact;
            // AssignContactValues hosts at most one of them at a time.
            objOutlookContactView = new OutlookContactView();
            objiCloudContactView = new iCloudContactView();
            objSkypeContactView = new SkypeContactView();
            objGsuitContactView = new GsuitContactView();
        }

        /// <summary>
        /// Rebuilds both combos from the current-language type strings and selects the first entry
        /// of each.
        /// </summary>
        private void FillComboBoxList()
        {
            string _strMethod = "FillComboBoxList";
            try
            {
                // Items cannot be changed while a DataSource is bound, so the binding is dropped
                // before clearing.
                this.CmBoxAddress.DataSource = null;
                this.CmBoxAddress.Items.Clear();

                this.CmBoxAddress.Items.Add(AddressType.Home);
                this.CmBoxAddress.Items.Add(AddressType.Business);
                this.CmBoxAddress.Items.Add(AddressType.Other);
                this.CmBoxAddress.Refresh();

                this.CmBoxNumbers.DataSource = null;
                this.CmBoxNumbers.Items.Clear();

                // With Thunderbird the list starts at Cell, so index 0 below selects Cell instead
                // of Primary.
                if (!isThunderBirdContactConverter)
                    this.CmBoxNumbers.Items.Add(PhoneType.Primary);

                this.CmBoxNumbers.Items.Add(PhoneType.Cell);
                this.CmBoxNumbers.Items.Add(PhoneType.Pager);
                this.CmBoxNumbers.Items.Add(PhoneType.Home_Phone);
                this.CmBoxNumbers.Items.Add(PhoneType.Business_Phone);

                this.CmBoxNumbers.Refresh();

                // Setting the index fires SelectedIndexChanged and SelectedValueChanged, which
                // fill the boxes from the tables. After a language change the tables are still
                // keyed by the old strings, so the lookups miss and both boxes stay empty until
                // the next load.
                CmBoxAddress.SelectedIndex = 0;
                CmBoxNumbers.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, _strMethod, ex);
            }
        }
        /// <summary>
        /// Unhighlighted load, reached from the public AssignValues on the UI thread. It clears
        /// everything first, then sends a ContactItem or a DistListItem to its filler; any other
        /// type leaves the view cleared.
        /// </summary>
        private bool AssignValues(Object p_objContact)
        {
            string _strMethod = "assignValues";

            bool _bResult = false;
            try
            {
                // Clearing first means a null or unknown object still wipes the previous contact.
                ClearValues();

                if (p_objContact == null)
                {
                    // Returns false; no branch of this method sets _bResult to true.
                    return _bResult;
                }

                if (p_objContact is ContactItem)
                {
                    AssignContactValues((ContactItem)p_objContact);
                }
                else if (p_objContact is DistListItem)
                {
                    AssignDistLstValues((DistListItem)p_objContact);
                }
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, _strMethod, ex);
            }
            finally
            {
                // Only drops the local reference; the caller's object is untouched.
                p_objContact = null;
            }
            return _bResult;
        }

        /// <summary>
        /// Fills the view for a distribution list: name, member grid and note. Phones, addresses,
        /// dates and photo stay as ClearValues left them, so the picture box stays empty.
        /// </summary>
        private void AssignDistLstValues(DistListItem p_objDistLstItm)
        {
            try
            {
                m_objHashCombPhone.Clear();
                m_objHashCombAddr.Clear();

                // Lists show members in the grid in place of the e-mail box; AssignContactValues
                // swaps the two back.
                this.tbxEmails.Visible = false;
                this.dataGridView_Members.Visible = true;

                if (!string.IsNullOrEmpty(p_objDistLstItm.DLName))
                {
                    tbxName.Text = p_objDistLstItm.DLName.ToString();
                }
                else
                {
                    tbxName.Text = string.Empty;
                }

                // Rows are appended; ClearValues emptied the grid just before, so one list's
                // members are not added to the previous list's.
                if (p_objDistLstItm.Members != null && p_objDistLstItm.Members.Count > 0)
                {
                    DistListEntry _objDistListEntry;
                    for (int _index = 0; _index < p_objDistLstItm.Members.Count; _index++)
                    {
                        // Each member is cast to DistListEntry; an entry of another type throws,
                        // the outer catch logs it, and the remaining members and the note are
                        // skipped.
                        _objDistListEntry = (DistListEntry)p_objDistLstItm.Members[_index];
                        // Arguments follow the grid's column order, Name then E-mail.
                        this.dataGridView_Members.Rows.Add(_objDistListEntry.Name, _objDistListEntry.EmailID);
                    }
                }

                // Plain Body wins over RTFBody; the RTF is used only when Body is null, and an
                // empty Body string still wins.
                if (p_objDistLstItm.Body != null)
                    this.tbxNote.Text = p_objDistLstItm.Body;
                else if (p_objDistLstItm.RTFBody != null)
                    this.tbxNote.Rtf = p_objDistLstItm.RTFBody;
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "AssignDistLstValues", ex);
            }
            finally
            {
                p_objDistLstItm = null;
            }
        }

        /// <summary>
        /// Joins the five parts with a newline after each, then strips newlines from the end so
        /// empty trailing parts leave no blank lines; null parts concatenate as empty text.
        /// </summary>
        internal string getCompleteAddress(string AddressStreet, string AddressCity, string AddressState, string AddressPostalCode, string AddressCountry)
        {
            string _strAddress = string.Empty;
            try
            {
                // Example: street "1 Road", city "Town", the rest empty gives "1
                // Road\nTown\n\n\n", trimmed to "1 Road\nTown". Empty leading or middle parts
                // still leave blank lines: only city "Town" gives "\nTown".
                _strAddress = AddressStreet + "\n";
                _strAddress = _strAddress + AddressCity + "\n";
                _strAddress = _strAddress + AddressState + "\n";
                _strAddress = _strAddress + AddressPostalCode + "\n";
                _strAddress = _strAddress + AddressCountry;

                // With every part empty the result is an empty string, since only newlines remain
                // to trim.
                _strAddress = _strAddress.TrimEnd('\n');
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "getCompleteAddress", ex);
            }
            return _strAddress;
        }

        /// <summary>
        /// Unhighlighted fill for a ContactItem: hosts the source-specific extra view, then writes
        /// dates, name, phone, note, spouse, addresses, e-mails, URLs and photo. It expects
        /// ClearValues to have run first, as the private AssignValues does.
        /// </summary>
        private void AssignContactValues(ContactItem p_objContact)
        {
            Byte[] _arrByteValues = null;
            try
            {
                ContactItem _objContactItem = p_objContact;

                // The extra views are reused across contacts, so their old values are cleared
                // before one of them is filled.
                objOutlookContactView.ClearTextBox();
                objiCloudContactView.ClearTextBox();
                objSkypeContactView.ClearTextBox();
                objGsuitContactView.ClearText();

                // This reset is needed because the Skype branch may write its REV value into
                // tbxAnni (and its captions over Note and Anniversary). A real Anniversary further
                // down still overwrites it.
                tbxAnni.Text = "";
                lblNote.Text = ResourceFetcher.ContactProperty.CONTACT_NOTE_LABLE;
                lblAnniversary.Text = ResourceFetcher.ContactProperty.CONTACT_ANNIVERSARY;

                // The type checks are separate ifs, but one enum value matches only one of them;
                // for any other type pnl_ExtraProperty keeps whichever view it held, emptied by
                // the calls above.
                if (_objContactItem.m_enumContactType.Equals(ContactItem.ContactType.General))
                {
                    try
                    {
                        // Allows drops on the main panel; this is set only in the General branch.
                        pnl_Main.AllowDrop = true;
                        objOutlookContactView.Dock=DockStyle.Fill;
                        // Items[0] throws on an empty list; the empty catch below swallows that
                        // and any other error, so the remaining fields still load.
                        objOutlookContactView.cmb_ExtraContact.Text = objOutlookContactView.cmb_ExtraContact.Items[0].ToString();
                        objOutlookContactView.AssignValues(_objContactItem);
                        // Clearing before adding leaves exactly one hosted view in the panel.
                        pnl_ExtraProperty.Controls.Clear();
                        pnl_ExtraProperty.Dock=DockStyle.Fill;
                        pnl_ExtraProperty.Controls.Add(objOutlookContactView);
                    }
                    catch (Exception ex) { }
                }

                if (_objContactItem.m_enumContactType.Equals(ContactItem.ContactType.Icloud))
                {
                    try
                    {
                        
                        // Same sequence as the General branch, with the iCloud view and its own
                        // combo.
                        objiCloudContactView.cmb_ExtraProperties.Text = objiCloudContactView.cmb_ExtraProperties.Items[0].ToString();
                        objiCloudContactView.Dock = DockStyle.Fill;
                        objiCloudContactView.AssignValues(_objContactItem);
                        pnl_ExtraProperty.Controls.Clear();
                        pnl_ExtraProperty.Dock = DockStyle.Fill;
                        pnl_ExtraProperty.Controls.Add(objiCloudContactView);
                    }
                    catch (Exception ex) { }
                }

                if (_objContactItem.m_enumContactType.Equals(ContactItem.ContactType.Skype))
                {
                    try
                    {
                        // Skype contacts reuse the Note and Anniversary rows under other captions;
                        // every contact gets the normal captions back above.
                        lblNote.Text = "About Me:";
                        lblAnniversary.Text = "REV";

                        // XREV is shown only when set; ToString keeps the time of day, unlike the
                        // short dates used for Anniversary and Birthday.
                        if(_objContactItem.XREV!=DateTime.MinValue)
                        tbxAnni.Text = _objContactItem.XREV.ToString();
                       
                        objSkypeContactView.Dock = DockStyle.Fill;
                        objSkypeContactView.AssignValues(_objContactItem);
                        pnl_ExtraProperty.Controls.Clear();
                        pnl_ExtraProperty.Dock = DockStyle.Fill;
                        pnl_ExtraProperty.Controls.Add(objSkypeContactView);

                    }
                    catch (Exception ex) { }
                }

                if (_objContactItem.m_enumContactType.Equals(ContactItem.ContactType.Gsuit))
                {
                    try
                    {
                        objGsuitContactView.Dock = DockStyle.Fill;
                        // Same hosting sequence for the Gsuit view, seeding its instant-message
                        // combo.
                        objGsuitContactView.cmb_InstantMessage.Text = objGsuitContactView.cmb_InstantMessage.Items[0].ToString();
                        objGsuitContactView.AssignValues(_objContactItem);
                        pnl_ExtraProperty.Controls.Clear();
                        pnl_ExtraProperty.Dock = DockStyle.Fill;
                        pnl_ExtraProperty.Controls.Add(objGsuitContactView);
                    }
                    catch (Exception ex) { }
                }

                // Empties both tables before this contact's values go in.
                m_objHashCombPhone.Clear();
                m_objHashCombAddr.Clear();

                // Contacts show e-mails as text; lists use the grid instead.
                this.tbxEmails.Visible = true;
                this.dataGridView_Members.Visible = false;

                // A set Anniversary replaces the Skype REV text written above; MinValue means
                // unset and leaves the box as it is.
                if (_objContactItem.Anniversary != DateTime.MinValue)
                {
                    tbxAnni.Text = _objContactItem.Anniversary.ToShortDateString();
                }

                // Same MinValue test for Birthday; the text uses the current culture's short date
                // pattern.
                if (_objContactItem.Birthday != DateTime.MinValue)
                {
                    tbxBirthDate.Text = _objContactItem.Birthday.ToShortDateString();
                }

                // Without FullName the name is built from its parts, each with a leading space, so
                // it starts with a space: first "A" and last "B" give " A B". Title is not used
                // here, unlike the highlighted path.
                if (string.IsNullOrEmpty(_objContactItem.FullName))
                {
                    string _strText = "";

                    if (!string.IsNullOrEmpty(_objContactItem.FirstName))
                        _strText = _strText + " " + _objContactItem.FirstName;

                    if (!string.IsNullOrEmpty(_objContactItem.MiddleName))
                        _strText = _strText + " " + _objContactItem.MiddleName;

                    if (!string.IsNullOrEmpty(_objContactItem.LastName))
                        _strText = _strText + " " + _objContactItem.LastName;

                    if (!string.IsNullOrEmpty(_objContactItem.Suffix))
                        _strText = _strText + " " + _objContactItem.Suffix;

                    tbxName.Text = _strText;
                }
                else
                {
                    // tbxName is single-line, so line breaks in FullName become spaces.
                    tbxName.Text = _objContactItem.FullName.ToString().Replace('\n', ' ').Replace('\r', ' ');
                }

                // The tables were just cleared, so each ContainsKey test is false and only the
                // empty-string test filters; a type with no number then shows an empty box.
                // Newlines become spaces for the single-line tbxNumbers.
                if (!m_objHashCombPhone.ContainsKey(PhoneType.Business_Phone)
                && !string.IsNullOrEmpty(_objContactItem.BusinessTelephoneNumber))
                    m_objHashCombPhone.Add(PhoneType.Business_Phone, _objContactItem.BusinessTelephoneNumber.ToString().Replace('\n', ' ').Replace('\r', ' '));

                if (!m_objHashCombPhone.ContainsKey(PhoneType.Home_Phone)
                && !string.IsNullOrEmpty(_objContactItem.HomeTelephoneNumber))
                    m_objHashCombPhone.Add(PhoneType.Home_Phone, _objContactItem.HomeTelephoneNumber.ToString().Replace('\n', ' ').Replace('\r', ' '));

                if (!m_objHashCombPhone.ContainsKey(PhoneType.Cell) && !string.IsNullOrEmpty(_objContactItem.MobileTelephoneNumber))
                    m_objHashCombPhone.Add(PhoneType.Cell, _objContactItem.MobileTelephoneNumber.ToString().Replace('\n', ' ').Replace('\r', ' '));

                if (!m_objHashCombPhone.ContainsKey(PhoneType.Primary) && !string.IsNullOrEmpty(_objContactItem.PrimaryTelephoneNumber))
                    m_objHashCombPhone.Add(PhoneType.Primary, _objContactItem.PrimaryTelephoneNumber.ToString().Replace('\n', ' ').Replace('\r', ' '));

                if (!m_objHashCombPhone.ContainsKey(PhoneType.Pager) && !string.IsNullOrEmpty(_objContactItem.PagerNumber))
                    m_objHashCombPhone.Add(PhoneType.Pager, _objContactItem.PagerNumber.ToString().Replace('\n', ' ').Replace('\r', ' '));

                // No selection event fires here, so the box is filled directly for the type
                // already selected.
                tbxNumbers.Text = Convert.ToString(m_objHashCombPhone[CmBoxNumbers.SelectedItem]);

                // The nick name is written as is, possibly null.
                tbxNickName.Text = _objContactItem.NickName;
                // Note source order: plain Body, then RTFBody, then HTMLBody converted by
                // HTMLToText, then Notes; the first one present is used.
                if (_objContactItem.Body != null)
                    this.tbxNote.Text = _objContactItem.Body;
                else if (_objContactItem.RTFBody != null)
                    this.tbxNote.Rtf = _objContactItem.RTFBody;
                else if (_objContactItem.HTMLBody != null)
                    this.tbxNote.Text = HTMLToText(_objContactItem.HTMLBody);
                else if (!string.IsNullOrEmpty(_objContactItem.Notes))
                {
                    try
                    {
                        tbxNote.Text = _objContactItem.Notes;
                    }
                    catch (Exception ex)
                    {
                        tbxNote.Text = _objContactItem.Notes;
                    }
                }

                tbxSpouse.Text = _objContactItem.Spouse;

                // Each address type prefers the ready-made string and otherwise composes one from
                // street, city, state, postal code and country; on this path each of the three
                // keys is added, possibly with an empty value.
                if(!string.IsNullOrEmpty(_objContactItem.HomeAddress))
                    m_objHashCombAddr.Add(AddressType.Home, _objContactItem.HomeAddress);
                else
                    m_objHashCombAddr.Add(AddressType.Home, getCompleteAddress(_objContactItem.HomeAddressStreet, _objContactItem.HomeAddressCity, _objContactItem.HomeAddressState, _objContactItem.HomeAddressPostalCode, _objContactItem.HomeAddressCountry));

                if(!string.IsNullOrEmpty(_objContactItem.BusinessAddress))
                    m_objHashCombAddr.Add(AddressType.Business, _objContactItem.BusinessAddress);
                else
                    m_objHashCombAddr.Add(AddressType.Business, getCompleteAddress(_objContactItem.BusinessAddressStreet, _objContactItem.BusinessAddressCity, _objContactItem.BusinessAddressState, _objContactItem.BusinessAddressPostalCode, _objContactItem.BusinessAddressCountry));


                if (!string.IsNullOrEmpty(_objContactItem.OtherAddress))
                    m_objHashCombAddr.Add(AddressType.Other, _objContactItem.OtherAddress);
                else
                    m_objHashCombAddr.Add(AddressType.Other, getCompleteAddress(_objContactItem.OtherAddressStreet, _objContactItem.OtherAddressCity, _objContactItem.OtherAddressState, _objContactItem.OtherAddressPostalCode, _objContactItem.OtherAddressCountry));


                // Shows the address for the type already selected, as with the phone box.
                tbxAddress.Text = Convert.ToString(m_objHashCombAddr[CmBoxAddress.SelectedItem]);

                // Each e-mail is followed by a newline, so the text ends with one, and a null
                // entry adds an empty line.
                string _strEmailAddress = "";
                // EmailList and URLList are read without a null check, so they must be non-null;
                // otherwise the outer catch logs and the remaining fields stay empty.
                if (_objContactItem.EmailList.Count != 0)
                {
                    for (int _nLength = 0; _nLength < _objContactItem.EmailList.Count; _nLength++)
                    {
                        _strEmailAddress = _strEmailAddress + _objContactItem.EmailList[_nLength]?.ToString() + System.Environment.NewLine;
                    }
                }

                tbxEmails.Text = _strEmailAddress;

                string _strUrl = "";

                // URLs are joined the same way, one per line, into tbx_Url.
                if (_objContactItem.URLList.Count != 0)
                {
                    for (int _nLength = 0; _nLength < _objContactItem.URLList.Count; _nLength++)
                    {
                        _strUrl = _strUrl + _objContactItem.URLList[_nLength]?.ToString() + System.Environment.NewLine;
                    }
                }
              
                tbx_Url.Text = _strUrl;

                // Only the first attachment flagged as the contact photo is decoded; with no
                // attachments the default image from ContactImages is shown.
                if (_objContactItem.Attachments != null && _objContactItem.Attachments.Count > 0)
                {
                    foreach (Attachment varItem in _objContactItem.Attachments)
                    {
                        try
                        {
                            // An attachment whose flag or bytes throw is logged and skipped, and
                            // the search moves on to the next one.
                            if (varItem.AttachmentContactPhoto)
                            {
                                _arrByteValues = varItem.AsArray;
                                // Stops at the first photo, so later photo attachments are
                                // ignored.
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageClass.m_objLogFile.LogError(CLASS_NAME, "AssignContactValues[For Loop]", ex);
                            continue;
                        }
                    }
                    try
                    {
                        // Image.FromStream needs its stream for as long as the image is used, so
                        // the MemoryStream is not closed here.
                        if (_arrByteValues != null)
                            PBContactImage.BackgroundImage = Image.FromStream(new MemoryStream(_arrByteValues));
                    }
                    catch (Exception ex)
                    {
                        MessageClass.m_objLogFile.LogError(CLASS_NAME, "AssignContactValues", ex);
                        // Bytes that cannot be decoded as an image fall back to the default image.
                        PBContactImage.BackgroundImage = ContactImages.Images[0];
                    }
                }
                else
                {
                    PBContactImage.BackgroundImage = ContactImages.Images[0];
                }

                // Covers attachments with no photo flag: _arrByteValues stays null, the picture
                // box still holds the null set by ClearValues, and the default image is set here.
                if (PBContactImage.BackgroundImage == null)
                    PBContactImage.BackgroundImage = ContactImages.Images[0];
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "AssignContactValues", ex);
            }
        }

        #region StoresHTMLCode
        //HTML to Text CONVERTER
        public string HTMLToText(string HTMLCode)
        {
            // Remove new lines since they are not visible in HTML
            HTMLCode = HTMLCode.Replace("\n", " ");

            // Remove tab spaces
            HTMLCode = HTMLCode.Replace("\t", " ");

            // Remove multiple white spaces from HTML
            HTMLCode = Regex.Replace(HTMLCode, "\\s+", " ");

            // Remove HEAD tag
            HTMLCode = Regex.Replace(HTMLCode, @"<head.*?</head>", ""
                                , RegexOptions.IgnoreCase | RegexOptions.Singleline);

            // Remove any JavaScript
            HTMLCode = Regex.Replace(HTMLCode, @"<script.*?</script>", ""
              , RegexOptions.IgnoreCase | RegexOptions.Singleline);

            // Replace special characters like &, <, >, " etc.
            StringBuilder sbHTML = new StringBuilder(HTMLCode);
            // Note: There are many more special characters, these are just
            // most common. You can add new characters in this arrays if needed
            string[] OldWords = {"&nbsp;", "&amp;", "&quot;", "&lt;",
                   "&gt;", "&reg;", "&copy;", "&bull;", "&trade;","&#39;"};
            // NewWords[i] replaces OldWords[i], so both arrays must keep the same length and
            // order; a shorter NewWords would throw at NewWords[i], and extra entries would be
            // ignored.
            string[] NewWords = { " ", "&", "\"", "<", ">", "Â®", "Â©", "â€¢", "â„¢", "'" };
            // Entities are replaced before tags are stripped, so an escaped "&lt;b&gt;" turns into
            // "<b>" and is then removed by the final regex.
            for (int i = 0; i < OldWords.Length; i++)
            {
                // StringBuilder.Replace is case-sensitive, so an upper-case entity such as
                // "&NBSP;" stays as it is.
                sbHTML.Replace(OldWords[i], NewWords[i]);
            }

            // Check if there are line breaks (<br>) or paragraph (<p>)
            sbHTML.Replace("<br>", "\n<br>");
            // The newline is inserted after whitespace was collapsed, so it survives; only the
            // lower-case forms "<br>", "<br " and "<p " get one, and a bare "<p>" does not.
            sbHTML.Replace("<br ", "\n<br ");
            sbHTML.Replace("<p ", "\n<p ");

            // Finally, remove all HTML tags and return plain text
            return System.Text.RegularExpressions.Regex.Replace(
              sbHTML.ToString(), @"<[^>]*>", "");
        }
        #endregion
        /// <summary>
        /// Method to assign values to the Contact Control.
        /// </summary>
        /// <param name="p_objContact"></param>
        /// <param name="p_HighlightTokens"></param>
        /// <returns></returns>
        public bool AssignValues(Object p_objContact, Dictionary<string, HighlightTokens[]> p_HighlightTokens)
        {
            // Entry point for callers. Without tokens it falls back to the private unhighlighted
            // overload on the UI thread; with tokens it fills the fields itself through the Set*
            // methods. It returns false on every path shown here.
            string _strMethod = "assignValues";

            bool _bResult = false;
            Byte[] _arrByteValues = null;
            try
            {
                // A null contact returns at once and leaves the current view as it is, unlike the
                // private overload, which clears first.
                if (p_objContact == null)
                {
                    return _bResult;
                }
                // Stored before the branch so later combo changes reuse these tokens; on the
                // unhighlighted path ClearValues sets it back to null.
                m_dictHighlightingTokens = p_HighlightTokens;
                if (p_HighlightTokens == null || p_HighlightTokens.Count == 0)
                {
                    // Invoke blocks until the UI thread has run the private overload, so the load
                    // is finished when this call returns.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new f_AssignValues(AssignValues), new Object[] { p_objContact });
                    }
                    else
                        AssignValues(p_objContact);
                }
                else
                {
                    // This path casts straight to ContactItem, so any other type throws and the
                    // outer catch logs it. It neither calls ClearValues nor fills the
                    // extra-property views, so fields not written below keep their earlier values.
                    ContactItem _objContactItem = (ContactItem)p_objContact;
                    m_objHashCombPhone.Clear();
                    m_objHashCombAddr.Clear();
                    // A Skype contact shown before left its own captions on these two rows.
                    lblNote.Text = ResourceFetcher.ContactProperty.CONTACT_NOTE_LABLE;
                    lblAnniversary.Text = ResourceFetcher.ContactProperty.CONTACT_ANNIVERSARY;

                    // A MinValue date skips the write, so that box keeps whatever text it had
                    // before this call.
                    SetAnniversary(p_HighlightTokens, _objContactItem.Anniversary);
                    SetBirthday(p_HighlightTokens, _objContactItem.Birthday);

                    // Unlike the unhighlighted path, Title leads without a space: Title "T", first
                    // "A", last "B" give "T A B"; without Title the result starts with a space.
                    string _strText = "";
                    if (string.IsNullOrEmpty(_objContactItem.FullName))
                    {
                        if (!string.IsNullOrEmpty(_objContactItem.Title))
                            _strText = _strText + _objContactItem.Title;

                        if (!string.IsNullOrEmpty(_objContactItem.FirstName))
                            _strText = _strText + " " + _objContactItem.FirstName;

                        if (!string.IsNullOrEmpty(_objContactItem.MiddleName))
                            _strText = _strText + " " + _objContactItem.MiddleName;

                        if (!string.IsNullOrEmpty(_objContactItem.LastName))
                            _strText = _strText + " " + _objContactItem.LastName;

                        if (!string.IsNullOrEmpty(_objContactItem.Suffix))
                            _strText = _strText + " " + _objContactItem.Suffix;
                    }
                    else
                    {
                        _strText = _objContactItem.FullName;
                    }
                    SetFullName(p_HighlightTokens, _strText);

                    // All five types are added even when the number is null; Hashtable accepts
                    // null values, and the keys are unique after the Clear above.
                    m_objHashCombPhone.Add(PhoneType.Business_Phone, _objContactItem.BusinessTelephoneNumber);
                    m_objHashCombPhone.Add(PhoneType.Home_Phone, _objContactItem.HomeTelephoneNumber);
                    m_objHashCombPhone.Add(PhoneType.Cell, _objContactItem.MobileTelephoneNumber);
                    m_objHashCombPhone.Add(PhoneType.Primary, _objContactItem.PrimaryTelephoneNumber);
                    m_objHashCombPhone.Add(PhoneType.Pager, _objContactItem.PagerNumber);

                    // Called directly because no selection change happens here, to draw the number
                    // for the current type with its highlights.
                    CmBoxNumbers_SelectedIndexChanged(CmBoxNumbers, null);

                    // Nick name, note and spouse are each drawn with their own token list.
                    SetNickName(p_HighlightTokens, _objContactItem.NickName);
                    SetBody(p_HighlightTokens, _objContactItem.Body);
                    SetSpouse(p_HighlightTokens, _objContactItem.Spouse);

                    // Home, Business and Other are stored here, each from its ready-made address
                    // string.
                    m_objHashCombAddr.Add(AddressType.Home, _objContactItem.HomeAddress);
                    m_objHashCombAddr.Add(AddressType.Business, _objContactItem.BusinessAddress);
                    m_objHashCombAddr.Add(AddressType.Other, _objContactItem.OtherAddress);

                    // Same direct call for the address box.
                    CmBoxAddress_SelectedIndexChanged(CmBoxAddress, null);

                    // Only Email1 to Email3 are used on this path, not EmailList, each followed by
                    // a newline.
                    string _strEmailAddress = "";
                    if (!string.IsNullOrEmpty(_objContactItem.Email1Address))
                        _strEmailAddress = _strEmailAddress + _objContactItem.Email1Address + System.Environment.NewLine;

                    if (!string.IsNullOrEmpty(_objContactItem.Email2Address))
                        _strEmailAddress = _strEmailAddress + _objContactItem.Email2Address + System.Environment.NewLine;

                    if (!string.IsNullOrEmpty(_objContactItem.Email3Address))
                        _strEmailAddress = _strEmailAddress + _objContactItem.Email3Address + System.Environment.NewLine;

                    // Written plainly first, then redrawn with highlights by SetEmailAddress.
                    tbxEmails.Text = _strEmailAddress;

                    SetEmailAddress(p_HighlightTokens, _strEmailAddress);

                    // Same photo search as the unhighlighted path, but here a missing photo sets
                    // the default image inside the branch.
                    if (_objContactItem.Attachments != null && _objContactItem.Attachments.Count > 0)
                    {
                        foreach (Attachment varItem in _objContactItem.Attachments)
                        {
                            try
                            {
                                if (varItem.AttachmentContactPhoto)
                                {
                                    _arrByteValues = varItem.AsArray;
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageClass.m_objLogFile.LogError(CLASS_NAME, _strMethod + "[For Loop]", ex);
                                continue;
                            }
                        }
                        try
                        {
                            if (_arrByteValues != null)
                                PBContactImage.BackgroundImage = Image.FromStream(new MemoryStream(_arrByteValues));
                            else
                                PBContactImage.BackgroundImage = ContactImages.Images[0];
                        }
                        catch (Exception ex)
                        {
                            MessageClass.m_objLogFile.LogError(CLASS_NAME, _strMethod, ex);
                            PBContactImage.BackgroundImage = ContactImages.Images[0];
                        }
                    }
                    else
                    {
                        PBContactImage.BackgroundImage = ContactImages.Images[0];
                    }
                }
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, _strMethod, ex);
            }
            finally
            {
                // Only local references are dropped; the dictionary stays referenced by
                // m_dictHighlightingTokens.
                p_HighlightTokens = null;
                p_objContact = null;
            }
            return _bResult;
        }

        #region Highlighting
        /// <summary>
        /// Draws the joined e-mail text into tbxEmails with the tokens for "EmailAddress"; like
        /// most Set* methods it skips drawing when the highlighter is null and only logs failures.
        /// </summary>
        private void SetEmailAddress(Dictionary<string, HighlightTokens[]> p_HighlightTokens, string EmailList)
        {
            HighlightTokens[] _hltTokens = null;
            try
            {
                _hltTokens = m_commonMethods.GetToken(p_HighlightTokens, "EmailAddress");
                if (m_HighlightTokens != null)
                    m_HighlightTokens.HighLightRichTextBox(ref this.tbxEmails, EmailList, _hltTokens, false);
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "SetEmailAddress", ex);
            }
            finally
            {
                p_HighlightTokens = null;
                _hltTokens = null;
                EmailList = null;
            }
        }

        /// <summary>
        /// Same steps and token key as SetEmailAddress, writing the whole given text into
        /// tbxEmails.
        /// </summary>
        private void SetEmailAddress1(Dictionary<string, HighlightTokens[]> p_HighlightTokens, string EmailList)
        {
            HighlightTokens[] _hltTokens = null;
            try
            {
                _hltTokens = m_commonMethods.GetToken(p_HighlightTokens, "EmailAddress");
                if (m_HighlightTokens != null)
                    m_HighlightTokens.HighLightRichTextBox(ref this.tbxEmails, EmailList, _hltTokens, false);
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "SetEmailAddress1", ex);
            }
            finally
            {
                p_HighlightTokens = null;
                _hltTokens = null;
                EmailList = null;
            }
        }

        /// <summary>
        /// Same steps again, logged under its own name.
        /// </summary>
        private void SetEmailAddress2(Dictionary<string, HighlightTokens[]> p_HighlightTokens, string EmailList)
        {
            HighlightTokens[] _hltTokens = null;
            try
            {
                _hltTokens = m_commonMethods.GetToken(p_HighlightTokens, "EmailAddress");
                if (m_HighlightTokens != null)
                    m_HighlightTokens.HighLightRichTextBox(ref this.tbxEmails, EmailList, _hltTokens, false);
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "SetEmailAddress2", ex);
            }
            finally
            {
                p_HighlightTokens = null;
                _hltTokens = null;
                EmailList = null;
            }
        }

        /// <summary>
        /// Same steps again, logged under its own name.
        /// </summary>
        private void SetEmailAddress3(Dictionary<string, HighlightTokens[]> p_HighlightTokens, string EmailList)
        {
            HighlightTokens[] _hltTokens = null;
            try
            {
                _hltTokens = m_commonMethods.GetToken(p_HighlightTokens, "EmailAddress");
                if (m_HighlightTokens != null)
                    m_HighlightTokens.HighLightRichTextBox(ref this.tbxEmails, EmailList, _hltTokens, false);
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "SetEmailAddress3", ex);
            }
            finally
            {
                p_HighlightTokens = null;
                _hltTokens = null;
                EmailList = null;
            }
        }

        /// <summary>
        /// Business address: text comes from the table by the current combo selection, tokens from
        /// "BusinessAddress".
        /// </summary>
        private void SetBusinessAddress(Dictionary<string, HighlightTokens[]> p_HighlightTokens)
        {
            HighlightTokens[] _hltTokens = null;
            try
            {
                _hltTokens = m_commonMethods.GetToken(p_HighlightTokens, "BusinessAddress");
                if (m_HighlightTokens != null)
                    m_HighlightTokens.HighLightRichTextBox(ref this.tbxAddress, Convert.ToString(m_objHashCombAddr[CmBoxAddress.SelectedItem]), _hltTokens, false);
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "SetBusinessAddress", ex);
            }
            finally
            {
                p_HighlightTokens = null;
                _hltTokens = null;
            }
        }

        /// <summary>
        /// Home address: text from the table by the current selection, tokens from "HomeAddress".
        /// </summary>
        private void SetHomeAddress(Dictionary<string, HighlightTokens[]> p_HighlightTokens)
        {
            HighlightTokens[] _hltTokens = null;
            try
            {
                _hltTokens = m_commonMethods.GetToken(p_HighlightTokens, "HomeAddress");
                if (m_HighlightTokens != null)
                    m_HighlightTokens.HighLightRichTextBox(ref this.tbxAddress, Convert.ToString(m_objHashCombAddr[CmBoxAddress.SelectedItem]), _hltTokens, false);
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "SetHomeAddress", ex);
            }
            finally
            {
                p_HighlightTokens = null;
                _hltTokens = null;
            }
        }

        /// <summary>
        /// Draws the spouse into tbxSpouse with the "Spouse" tokens.
        /// </summary>
        private void SetSpouse(Dictionary<string, HighlightTokens[]> p_HighlightTokens, string Spouse)
        {
            HighlightTokens[] _hltTokens = null;
            try
            {
                _hltTokens = m_commonMethods.GetToken(p_HighlightTokens, "Spouse");
                if (m_HighlightTokens != null)
                    m_HighlightTokens.HighLightRichTextBox(ref this.tbxSpouse, Spouse, _hltTokens, false);
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "SetSpouse", ex);
            }
            finally
            {
                p_HighlightTokens = null;
                Spouse = null;
                _hltTokens = null;
            }
        }

        /// <summary>
        /// Only Body is passed in, so the RTF, HTML and Notes sources used by the unhighlighted
        /// path are not shown on this path.
        /// </summary>
        private void SetBody(Dictionary<string, HighlightTokens[]> p_HighlightTokens, string Body)
        {
            HighlightTokens[] _hltTokens = null;
            try
            {
                _hltTokens = m_commonMethods.GetToken(p_HighlightTokens, "Body");
                if (m_HighlightTokens != null)
                    m_HighlightTokens.HighLightRichTextBox(ref this.tbxNote, Body, _hltTokens, false);
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "SetBody", ex);
            }
            finally
            {
                p_HighlightTokens = null;
                Body = null;
                _hltTokens = null;
            }
        }

        /// <summary>
        /// Draws the nick name into tbxNickName with the "NickName" tokens.
        /// </summary>
        private void SetNickName(Dictionary<string, HighlightTokens[]> p_HighlightTokens, string NickName)
        {
            HighlightTokens[] _hltTokens = null;
            try
            {
                _hltTokens = m_commonMethods.GetToken(p_HighlightTokens, "NickName");
                if (m_HighlightTokens != null)
                    m_HighlightTokens.HighLightRichTextBox(ref this.tbxNickName, NickName, _hltTokens, false);
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "SetNickName", ex);
            }
            finally
            {
                p_HighlightTokens = null;
                _hltTokens = null;
                NickName = null;
            }
        }

        /// <summary>
        /// Pager: text from the phone table by the current selection, tokens from "PagerNumber".
        /// </summary>
        private void SetPagerNumber(Dictionary<string, HighlightTokens[]> p_HighlightTokens)
        {
            HighlightTokens[] _hltTokens = null;
            try
            {

                _hltTokens = m_commonMethods.GetToken(p_HighlightTokens, "PagerNumber");
                if (m_HighlightTokens != null)
                    m_HighlightTokens.HighLightRichTextBox(ref this.tbxNumbers, Convert.ToString(m_objHashCombPhone[CmBoxNumbers.SelectedItem]), _hltTokens, false);
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "SetPagerNumber", ex);
            }
            finally
            {
                p_HighlightTokens = null;
                _hltTokens = null;
            }
        }

        /// <summary>
        /// Mobile: text from the phone table by the current selection, tokens from
        /// "MobileTelephoneNumber".
        /// </summary>
        private void SetMobileTelephoneNumber(Dictionary<string, HighlightTokens[]> p_HighlightTokens)
        {
            HighlightTokens[] _hltTokens = null;
            try
            {
                _hltTokens = m_commonMethods.GetToken(p_HighlightTokens, "MobileTelephoneNumber");
                m_HighlightTokens.HighLightRichTextBox(ref this.tbxNumbers, Convert.ToString(m_objHashCombPhone[CmBoxNumbers.SelectedItem]), _hltTokens, false);
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "SetMobileTelephoneNumber", ex);
            }
            finally
            {
                p_HighlightTokens = null;
                _hltTokens = null;
            }
        }

        /// <summary>
        /// Primary: text from the phone table by the current selection, tokens from
        /// "PrimaryTelephoneNumber".
        /// </summary>
        private void SetPrimaryTelephoneNumber(Dictionary<string, HighlightTokens[]> p_HighlightTokens)
        {
            HighlightTokens[] _hltTokens = null;
            try
            {
                _hltTokens = m_commonMethods.GetToken(p_HighlightTokens, "PrimaryTelephoneNumber");
                if (m_HighlightTokens != null)
                    m_HighlightTokens.HighLightRichTextBox(ref this.tbxNumbers, Convert.ToString(m_objHashCombPhone[CmBoxNumbers.SelectedItem]), _hltTokens, false);
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "SetPrimaryTelephoneNumber", ex);
            }
            finally
            {
                p_HighlightTokens = null;
                _hltTokens = null;
            }
        }

        /// <summary>
        /// Draws the name already composed by the caller into tbxName with the "FullName" tokens.
        /// </summary>
        private void SetFullName(Dictionary<string, HighlightTokens[]> p_HighlightTokens, string FullName)
        {
            HighlightTokens[] _hltTokens = null;
            try
            {
                _hltTokens = m_commonMethods.GetToken(p_HighlightTokens, "FullName");

                if (m_HighlightTokens != null)
                    m_HighlightTokens.HighLightRichTextBox(ref this.tbxName, FullName, _hltTokens, false);
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "SetFullName", ex);
            }
            finally
            {
                p_HighlightTokens = null;
                FullName = null;
            }
        }

        /// <summary>
        /// Home phone: text from the table by the current selection, tokens from
        /// "HomeTelephoneNumber".
        /// </summary>
        private void SetHomeTelephoneNumber(Dictionary<string, HighlightTokens[]> p_HighlightTokens)
        {
            HighlightTokens[] _hltTokens = null;
            try
            {
                _hltTokens = m_commonMethods.GetToken(p_HighlightTokens, "HomeTelephoneNumber");
                if (m_HighlightTokens != null)
                    m_HighlightTokens.HighLightRichTextBox(ref this.tbxNumbers, Convert.ToString(m_objHashCombPhone[CmBoxNumbers.SelectedItem]), _hltTokens, false);
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "SetHomeTelephoneNumber", ex);
            }
            finally
            {
                p_HighlightTokens = null;
                _hltTokens = null;
            }
        }

        /// <summary>
        /// Business phone: text from the table by the current selection, tokens from
        /// "BusinessTelephoneNumber".
        /// </summary>
        private void SetBusinessTelephoneNumber(Dictionary<string, HighlightTokens[]> p_HighlightTokens)
        {
            HighlightTokens[] _hltTokens = null;
            try
            {
                _hltTokens = m_commonMethods.GetToken(p_HighlightTokens, "BusinessTelephoneNumber");
                if (m_HighlightTokens != null)
                    m_HighlightTokens.HighLightRichTextBox(ref this.tbxNumbers, Convert.ToString(m_objHashCombPhone[CmBoxNumbers.SelectedItem]), _hltTokens, false);
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "SetBusinessTelephoneNumber", ex);
            }
            finally
            {
                p_HighlightTokens = null;
                _hltTokens = null;
            }
        }

        /// <summary>
        /// Writes only a set date, as a short date string; MinValue leaves tbxBirthDate unchanged.
        /// </summary>
        private void SetBirthday(Dictionary<string, HighlightTokens[]> p_HighlightTokens, DateTime Birthday)
        {
            HighlightTokens[] _hltTokens = null;
            try
            {
                _hltTokens = m_commonMethods.GetToken(p_HighlightTokens, "Birthday");
                if (m_HighlightTokens != null)
                {
                    if (Birthday != DateTime.MinValue)
                    {
                        m_HighlightTokens.HighLightRichTextBox(ref this.tbxBirthDate, Birthday.ToShortDateString(), _hltTokens, false);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "SetBirthday", ex);
            }
            finally
            {
                _hltTokens = null;
                p_HighlightTokens = null;
            }
        }

        /// <summary>
        /// Writes only a set date, as a short date string; MinValue leaves tbxAnni unchanged.
        /// </summary>
        private void SetAnniversary(Dictionary<string, HighlightTokens[]> p_HighlightTokens, DateTime Anniversary)
        {
            HighlightTokens[] _hltTokens = null;
            try
            {
                _hltTokens = m_commonMethods.GetToken(p_HighlightTokens, "Anniversary");
                if (m_HighlightTokens != null)
                {
                    if (Anniversary != DateTime.MinValue)
                    {
                        this.m_HighlightTokens.HighLightRichTextBox(ref this.tbxAnni, Anniversary.ToShortDateString(), _hltTokens, false);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "SetAnniversary", ex);
            }
            finally
            {
                p_HighlightTokens = null;
                _hltTokens = null;
            }
        }
        #endregion Highlighting

        /// <summary>
        /// DetailContactView.
        /// </summary>
        internal delegate void UpdateUI();

        /// <summary>
        /// DetailContactView.
        /// </summary>
        internal delegate bool f_AssignValues(object p_Obj);

        #region Clear
        /// <summary>
        /// To Clear the Member Values.
        /// </summary>
        public void ClearValues()
        {
            // Empties every field, table, grid, picture and extra view so the next load starts
            // blank; it can be called from a worker thread, since it re-invokes itself on the UI
            // thread.
            string _strMethod = "ClearValues";
            try
            {
                if (this.InvokeRequired)
                {
                    // Invoke runs this method again on the UI thread, where InvokeRequired is
                    // false and the else branch does the work.
                    this.Invoke(new UpdateUI(ClearValues));
                }
                else
                {
                    // Skips the tables when either has not been created yet.
                    if (m_objHashCombAddr != null && m_objHashCombPhone != null)
                    {
                        m_objHashCombAddr.Clear();
                        m_objHashCombPhone.Clear();
                    }

                    tbxAnni.Text = "";
                    tbxAddress.Text = "";
                    tbxNumbers.Text = "";
                    tbxBirthDate.Text = "";
                    tbxEmails.Text = "";
                    tbxName.Text = "";
                    tbxNickName.Text = "";
                    tbxNote.Text = "";
                    tbxSpouse.Text = "";
                    tbx_Url.Text = "";

                    // Leaves the picture empty; only AssignContactValues and the highlighted load
                    // set a default image.
                    PBContactImage.BackgroundImage = null;
                    // Drops the saved tokens, so combo changes after this draw without highlights
                    // until the next highlighted load.
                    m_dictHighlightingTokens = null;
                    this.dataGridView_Members.Rows.Clear();

                    // objOutlookContactView is the shared static view, so this also clears it for
                    // any other instance showing it.
                    objOutlookContactView.ClearTextBox();
                    objiCloudContactView.ClearTextBox();
                    objSkypeContactView.ClearTextBox();
                    objGsuitContactView.ClearText();
                }

            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, _strMethod, ex);
            }
        }
        #endregion Clear
        #region Change Languages

        /// <summary>
        /// To Change Language.
        /// </summary>
        /// <param name="p_strLanguage"></param>
        public void ChangeLanguage(string p_strLanguage)
        {
            // Sets the language, rewrites the captions, refreshes the Outlook view's captions,
            // rebuilds the combos and realigns the header lines.
            string _strMethod = "ChangeLanguage";
            try
            {
                // Static, so the choice holds for every instance and is what the constructor
                // passes in on the next construction.
                ResourceMapper.SelectedLanguage = p_strLanguage;

                lblPersonalDetails.Text = ResourceFetcher.ContactProperty.CONTACT_PERSONAL_LABLE;
                lblContactDetails.Text = ResourceFetcher.ContactProperty.CONTACT_CONTACT_LABLE;
                lblAddress.Text = ResourceFetcher.ContactProperty.CONTACT_ADDRESS_LABLE;
                lblEmail.Text = ResourceFetcher.ContactProperty.CONTACT_EMAILS_LABLE; ;
                lblNote.Text = ResourceFetcher.ContactProperty.CONTACT_NOTE_LABLE;
                lblName.Text = ResourceFetcher.ContactProperty.CONTACT_NAME;
                lblNickName.Text = ResourceFetcher.ContactProperty.CONTACT_NICKNAME;
                lblBirthDate.Text = ResourceFetcher.ContactProperty.CONTACT_BIRTH;
                lblSpouse.Text = ResourceFetcher.ContactProperty.CONTACT_SPOUSE;
                lblAnniversary.Text = ResourceFetcher.ContactProperty.CONTACT_ANNIVERSARY;
                // On the constructor path Init has already created this view before ChangeLanguage
                // runs.
                if (objOutlookContactView != null)
                    objOutlookContactView.ChangeLangauge();
                // Rebuilds the combos so their items match the new language; the stored tables
                // keep their old keys until the next load.
                FillComboBoxList();
                // Caption widths change with the language, so the lines are realigned after the
                // captions.
                ResizeHeaderLine();
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, _strMethod, ex);
            }
        }
        #endregion
        #endregion Funtions

        private void PBContactImage_Click(object sender, EventArgs e)
        {
        }
    }
}
