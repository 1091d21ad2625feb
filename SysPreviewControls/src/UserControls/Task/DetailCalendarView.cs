using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TORTEZA.SysMessagingItems;
using Logger;
using System.Data.SqlClient;
using System.Resources;
using System.IO;
using System.Globalization;
using SysPreviewControls.Classes;
using SYSLocalLibrary;
using GalneVan.Tools.SysMVPCommon;
using SelriVel.UI.MailPreview;


namespace SysPreviewControls.UserControls.Task
{
    /// <summary>
    /// Read-only preview of one appointment item. Each text field is a rich text box, so search
    /// hits can be coloured in it. The date picker and time combo boxes are disabled and only 16 px
    /// wide; the read-only text boxes next to them show the values.
    /// </summary>
    public class DetailCalendarView : MVPUserControlView
    {
        #region Delegates
        /// <summary>
        /// Only the wrap check on j in HighLightRichTextBox reads this array. The colours actually
        /// painted come from each token's objColor.
        /// </summary>
        public Color[] colorHighlightSequence = new Color[] { Color.Yellow, Color.LightGreen, Color.Orange, Color.LightCyan };

        /// <summary>
        /// Raised only by m_objAttachmentPresenter_EventGetSelectedAttachmentData, whose return
        /// value goes back to the presenter. With no subscriber attached, the presenter receives
        /// null for every request.
        /// </summary>
        public event GetSelectedAttachmentData EventGetSelectedAttachmentData;

        /// <summary>
        /// Returns the raw bytes of an attachment by its ID. The attachment presenter requests them
        /// through this control.
        /// </summary>
        public delegate byte[] GetSelectedAttachmentData(object SelectedAttachmentID);

        public event GetRecurrence EventGetRecurrenceData;
        public delegate string GetRecurrence();

        /// <summary>
        /// Supplies highlight tokens for a block of text. It is used only when the caller passes no
        /// usable tokens to AssignValues.
        /// </summary>
        public delegate HighlightTokens[] delegate_OnGetHighlightTokensArray(string p_FieldValue);
        /// <summary>
        /// Raised only by the two-argument AssignValues, and only when GetAllHighlightTokens
        /// produced null or an empty array. The returned array is used as it is, without the
        /// trimming and de-duplication GetAllHighlightTokens applies. A null entry in it throws
        /// inside HighLightRichTextBox, where the error is logged and the box is made visible
        /// again.
        /// </summary>
        public event delegate_OnGetHighlightTokensArray OnGetHighlightTokensArray;
        #endregion

        #region Fields
        /// <summary>
        /// Matches ClearValues' own signature, so ClearValues can pass itself to Invoke when it is
        /// called from a thread other than the UI thread.
        /// </summary>
        private delegate void ClearValuesDel();
        /// <summary>
        /// Logger for this instance. AddValue, HighLightRichTextBox, GetSelectionIndex,
        /// GetSelectionIndexes and AddTags log through MessageClass.m_objLogFile instead, so their
        /// errors end up in that logger.
        /// </summary>
        private ExceptionLogger m_objLogFile = null;
        /// <summary>
        /// Supplies StripHTML for HTML bodies and GetToken for the per-field lookup in
        /// AssignValues_old. It is created in the constructor, after InitializeComponent.
        /// </summary>
        CommonMethods m_commonMethods = null;
        ToolTip m_ToolTip = null;
        /// <summary>
        /// Fills toolStrip_Attachments from an item's attachment list and requests attachment bytes
        /// back through this control. Its handler is attached once in the constructor and stays
        /// attached for the control's lifetime.
        /// </summary>
        AttachmentPresenter m_objAttachmentPresenter = null;

        /// <summary>
        /// Backing field for IsTagListShow. DetailCalendarView_Paint reads it to size the tag row.
        /// The two AssignValues overloads that take a token dictionary read it before they call
        /// AddTags, while the one-argument AssignValues never adds tags.
        /// </summary>
        bool m_IsTagListVisible = false;
        #endregion

        #region Properties
        /// <summary>
        /// Controls the tag row. When false, the tag row is painted with zero height and
        /// AssignValues does not add the item's tags.
        /// </summary>
        public bool IsTagListShow
        {
            set
            {
                m_IsTagListVisible = value;
            }
            get
            {
                return m_IsTagListVisible;
            }
        }

        /// <summary>
        /// These write-only setters each pass a caption straight to one label or the check box.
        /// InitializeLableFromResourseFile uses all of them.
        /// </summary>
        internal string lblSubjectText
        {
            set
            {
                lblSubject.Text = value;
            }
        }

        internal string lblEndTimeText
        {
            set
            {
                lblEndTime.Text = value;
            }
        }

        internal string lblStartTimeText
        {
            set
            {
                lblStartTime.Text = value;
            }
        }

        internal string lblRecurrenceText
        {
            set
            {
                lblRecurrence.Text = value;
            }
        }

        internal string lblAttachmentText
        {
            set
            {
                lblAttachment.Text = value;
            }
        }

        internal string lblLocationText
        {
            set
            {
                lblLocation.Text = value;
            }
        }

        internal string checkBox_AllDayEventText
        {
            set
            {
                checkBox_AllDayEvent.Text = value;
            }
        }

        internal string lbl_Header_TagText
        {
            set
            {
                lbl_Header_Tag.Text = value;
            }
        }

        /// <summary>
        /// ChangeLanguage also uses this setter, while it sets the other captions directly on their
        /// labels.
        /// </summary>
        internal string label_FolderPathText
        {
            set
            {
                label_FolderPath.Text = value;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the controls, then configures the ones that need runtime values. Every statement
        /// after InitializeComponent touches a designer control, so that call has to come before
        /// them.
        /// </summary>
        public DetailCalendarView()
            : base()
        {            
            // Logger entries from this control are tagged with the class name.
            m_objLogFile = new ExceptionLogger("DetailCalendarView");

            // The fields already start as null; each one gets its object further down in this
            // constructor.
            m_commonMethods = null;
            m_ToolTip = null;
            m_objAttachmentPresenter = null;

            // Creates and lays out every child control and wires the Paint and Resize handlers.
            InitializeComponent();

            m_ToolTip = new ToolTip();

            // Right padding equal to the scroll bar width leaves room for the vertical scroll bar,
            // so the last attachment on a row is not covered when the panel scrolls.
            int scrollbarWidth = SystemInformation.VerticalScrollBarWidth;
            flowLayoutPanel_Attachments.Padding = new System.Windows.Forms.Padding(0, 0, scrollbarWidth, 0);

            //Fill time comboboxes.
            FillTimeComboBox(comboBox_StartTime);
            // Each combo box receives 46 half-hour entries. Both boxes are disabled, so their
            // lists are not opened; SetTimeToComboBox writes Text directly, and the visible boxes
            // copy that text.
            FillTimeComboBox(comboBox_EndTime);

            //Create instance of Attachment Presenter class.
            m_objAttachmentPresenter = new AttachmentPresenter();
            // Attachment byte requests from the presenter are routed through this control to its
            // own EventGetSelectedAttachmentData subscribers.
            m_objAttachmentPresenter.EventGetSelectedAttachmentData += new AttachmentPresenter.GetAttachmentData(m_objAttachmentPresenter_EventGetSelectedAttachmentData);
            // Uses the same RGB 227, 239, 255 that InitializeComponent gives the panels, so the
            // attachment strip has the same background as the row it sits in.
            toolStrip_Attachments.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            // Has to exist before AssignValues reaches StripHTML or GetToken. Because it is
            // created in the constructor, it is set before any public method can run.
            m_commonMethods = new CommonMethods();
            // Applies the same underlined 8.25 pt font that InitializeComponent already sets on
            // the folder path box.
            richTextBox_FolderPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Labels get their localized text after InitializeComponent, which overwrites the
            // designer's default captions.
            InitializeLableFromResourseFile();
        }

        #endregion

        #region "Private event handlers"

        /// <summary>
        /// Forwards the presenter's request to the outside handler. Returns null when nobody is
        /// subscribed or when the handler throws; the exception is logged rather than passed on.
        /// </summary>
        private byte[] m_objAttachmentPresenter_EventGetSelectedAttachmentData(object SelectedAttachmentID)
        {
            // Starts as null, so both the no-subscriber case and the exception case return null to
            // the presenter.
            byte[] lstBytes = null;
            try
            {
                if (EventGetSelectedAttachmentData != null)
                {
                    // If several handlers are attached, a multicast delegate returns the result of
                    // the last one invoked. The earlier handlers still run, but their byte arrays
                    // are discarded.
                    lstBytes = EventGetSelectedAttachmentData(SelectedAttachmentID);
                }

            }
            catch (Exception ex)
            {
                // The exception stops here and the presenter gets null instead of an error.
                m_objLogFile.LogError("DetailCalendarView", "m_objAttachmentPresenter_EventGetSelectedAttachmentData", ex);
            }

            return lstBytes;
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Sets up the separator widths and collapses the tag row. The same steps appear in the
        /// Resize and Paint handlers.
        /// </summary>
        private void DetailCalendarView_Load(object sender, EventArgs e)
        {
            try
            {
                // Separators are kept 12 px shorter than their panel, so they stop short of the
                // right edge. The resize handler repeats this.
                lblSeperator1.Width = pnlSeperator2.Width - 12;
                // Both separators are measured against pnlSeperator2, which spans all four columns
                // just as pnlSeperator1 does. At the designer width of 675 px, each separator
                // becomes 663 px wide.
                lblSeperator2.Width = pnlSeperator2.Width - 12;

                // Row 8 holds the tag list. It starts collapsed; the Paint handler later sets it
                // to 0 or 25 px depending on IsTagListShow.
                tableLayoutPanel_Main.RowStyles[8].SizeType = SizeType.Absolute;

                // The designer gives this row 26 px. Zero hides the tag label and list until Paint
                // applies IsTagListShow.
                tableLayoutPanel_Main.RowStyles[8].Height = 0;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("DetailCalendarView", "DetailCalendarView_Load", ex);
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Shows an item with no search highlighting. Calls from another thread are re-invoked on
        /// the UI thread through f_AssignValues before any control is touched.
        /// </summary>
        public void AssignValues(object p_objAppointmentItem)
        {
            // Declared before the try, so the finally block can reach it on every exit path.
            AppointmentItem objAppointmentItem = null;
            try
            {
                // InvokeRequired is true when the caller runs on a thread other than the one that
                // created the control's handle. Invoke blocks until the UI thread has run the
                // call.
                if (this.InvokeRequired)
                {
                    // The f_AssignValues delegate binds to this one-argument overload, so the
                    // marshalled call runs this same method on the UI thread, which then passes
                    // the InvokeRequired check.
                    this.Invoke(new f_AssignValues(this.AssignValues), new object[] { p_objAppointmentItem });
                    return;
                }

                // The previous item's values are cleared first, so an early return on null or on a
                // wrong type leaves an empty panel instead of stale data.
                ClearValues();

                if (p_objAppointmentItem == null)
                {
                    // A null item is logged as a message and not as an exception. The fields stay
                    // as ClearValues left them.
                    m_objLogFile.LogError("DetailCalendarView", "AssignValues", "Appointment Item object is null.");
                    return;
                }

                // The type is checked by comparing full type names case-insensitively against
                // MessageClass.CalendarItemNameSpace. Any other object is logged and ignored.
                if (p_objAppointmentItem.GetType().ToString().ToLower() == MessageClass.CalendarItemNameSpace.ToLower())
                {
                    objAppointmentItem = ((AppointmentItem)(p_objAppointmentItem));

                    // Only this overload trims the subject. The highlighting overloads pass
                    // Subject to AddValue untrimmed, so leading and trailing spaces are shown
                    // there.
                    if (!string.IsNullOrEmpty(objAppointmentItem.Subject))
                        textBox_Subject.Text = objAppointmentItem.Subject.Trim();
                    else
                        textBox_Subject.Text = string.Empty;

                    if (!string.IsNullOrEmpty(objAppointmentItem.Location))
                    {
                        // Location goes into the hidden combo box as well. Setting SelectedIndex
                        // raises SelectedIndexChanged, which copies the text into txtBox_Location.
                        comboBox_Location.Items.Add(objAppointmentItem.Location);
                        comboBox_Location.SelectedIndex = 0;
                        // Written directly as well, so the visible box holds the location even
                        // though the combo box's handler also copies it.
                        txtBox_Location.Text = objAppointmentItem.Location;
                    }
                    else
                        txtBox_Location.Text = string.Empty;

                    // DateTime.MinValue marks an unset start. The date and time boxes then stay
                    // empty.
                    if (objAppointmentItem.Start != DateTime.MinValue)
                    {
                        // This assignment has no inner try, unlike the highlighting overloads. A
                        // date the picker rejects jumps to the outer catch, and recurrence, body,
                        // folder path and attachments are then left empty.
                        dateTimePicker_StartDate.Value = objAppointmentItem.Start;
                        // The picker uses the custom format "ddd M'/'d'/'yyyy". Its Text is copied
                        // so the visible box shows the same string.
                        txtBox_StartTime.Text = dateTimePicker_StartDate.Text;
                        // Formats the start hour and minute as 12-hour text, which the next line
                        // copies into the visible time box.
                        SetTimeToComboBox(objAppointmentItem.Start, comboBox_StartTime);
                        txtBox_StrtTime.Text = comboBox_StartTime.Text;
                    }
                    else
                        txtBox_StartTime.Text = string.Empty;

                    if (objAppointmentItem.End != DateTime.MinValue)
                    {
                        // The end values follow the same path as the start values, including the
                        // MinValue check that leaves the boxes empty.
                        dateTimePicker_EndDate.Value = objAppointmentItem.End;
                        txtBox_EndDate.Text = dateTimePicker_EndDate.Text;
                        SetTimeToComboBox(objAppointmentItem.End, comboBox_EndTime);
                        txtBox_EndTime.Text = comboBox_EndTime.Text;
                    }
                    else
                        txtBox_EndDate.Text = string.Empty;

                    // The disabled check box only displays the flag; the user cannot change it.
                    checkBox_AllDayEvent.Checked = objAppointmentItem.AllDayEvent;
                    
                    // Shown as stored, without trimming or highlighting.
                    if (!string.IsNullOrEmpty(objAppointmentItem.RecurrenceString))
                        textBox_Recurrence.Text = objAppointmentItem.RecurrenceString;
                    else
                        textBox_Recurrence.Text = string.Empty;

                    // Body source priority is plain text, then RTF, then HTML stripped to text.
                    // Only the first non-empty one is shown.
                    if (!string.IsNullOrEmpty(objAppointmentItem.Body))
                    {
                        // In this overload the body is never highlighted. Plain text wins even
                        // when RTF or HTML is also present.
                        richTextBox_msg.Text = objAppointmentItem.Body;
                    }
                    else if (!string.IsNullOrEmpty(objAppointmentItem.RTFBody))
                    {
                        // The RTF keeps its own formatting here, because no highlighting pass
                        // replaces it with plain text afterwards.
                        richTextBox_msg.Rtf = objAppointmentItem.RTFBody;
                    }
                    else if (!string.IsNullOrEmpty(objAppointmentItem.HTMLBody))
                    {
                        // A failure to strip HTML leaves the body empty here instead of aborting
                        // the rest of the item.
                        try
                        {
                            // webBrowser_Body is not used by this overload; HTML is shown only as
                            // stripped text.
                            richTextBox_msg.Text = m_commonMethods.StripHTML(objAppointmentItem.HTMLBody);
                        }
                        catch (Exception)
                        {
                            //ignore
                        }
                    }

                    // An empty path leaves the box as ClearValues left it.
                    if (!string.IsNullOrEmpty(objAppointmentItem.FolderPath))
                    {
                        richTextBox_FolderPath.Text = objAppointmentItem.FolderPath;
                    }

                    // The strip was emptied by ClearValues, so only this item's attachments
                    // appear. The strip is passed by ref to AddAttachments.
                    m_objAttachmentPresenter.AddAttachments(objAppointmentItem.Attachments, ref toolStrip_Attachments);
                }
                else
                {
                    // A wrong type leaves every field cleared; the item is not shown at all.
                    m_objLogFile.LogError("DetailCalendarView", "AssignValues", "Parameter is of different type. It should be of type AppointmentItem");
                    return;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("DetailCalendarView", "AssignValues", ex);
            }
            finally
            {
                p_objAppointmentItem = null;
                objAppointmentItem = null;
            }
        }
        /// <summary>
        /// Per-field variant. Each field uses only the tokens stored under its own key (Subject,
        /// Location, FolderPath, Recurrence, Body). HTML bodies go to the web browser without
        /// highlighting.
        /// </summary>
        public void AssignValues_old(object p_objAppointmentItem, Dictionary<string, HighlightTokens[]> p_HighlightTokens)
        {
            // Older variant of the highlighting overload. Differences: each field gets only its
            // own key's tokens, an HTML body is shown unhighlighted in webBrowser_Body, and the
            // UI-thread marshalling in ClearValues is the only thread handling.
            AppointmentItem objAppointmentItem = null;
            try
            {
                ClearValues();
                if (p_objAppointmentItem == null)
                {
                    m_objLogFile.LogError("DetailCalendarView", "AssignValues", "Appointment Item object is null.");
                    return;
                }

                if (p_objAppointmentItem.GetType().ToString().ToLower() == MessageClass.CalendarItemNameSpace.ToLower())
                {
                    objAppointmentItem = ((AppointmentItem)(p_objAppointmentItem));

                    if (!string.IsNullOrEmpty(objAppointmentItem.Subject))
                    {
                        // The dictionary and key are passed to GetToken, so the tokens stored
                        // under "Subject" are the ones used for the subject box.
                        HighlightTokens[] Tokens = m_commonMethods.GetToken(p_HighlightTokens, "Subject");
                        AddValue(CalendarAttributeName.SUBJECT, objAppointmentItem.Subject, Tokens);
                    }
                    else
                        textBox_Subject.Text = string.Empty;

                    if (!string.IsNullOrEmpty(objAppointmentItem.Location))
                    {
                        // Fills the hidden combo box, whose SelectedIndexChanged copies the
                        // location into txtBox_Location before AddValue rewrites it with
                        // highlighting.
                        comboBox_Location.Items.Add(objAppointmentItem.Location);
                        comboBox_Location.SelectedIndex = 0;
                        HighlightTokens[] Tokens = m_commonMethods.GetToken(p_HighlightTokens, "Location");
                        AddValue(CalendarAttributeName.LOCATION, objAppointmentItem.Location, Tokens);
                    }
                    else
                        txtBox_Location.Text = string.Empty;

                    if (!string.IsNullOrEmpty(objAppointmentItem.FolderPath))
                    {
                        HighlightTokens[] Tokens = m_commonMethods.GetToken(p_HighlightTokens, "FolderPath");
                        AddValue(CalendarAttributeName.FOLDER_PATH, objAppointmentItem.FolderPath, Tokens);
                    }
                    else
                        richTextBox_FolderPath.Text = string.Empty;

                    try
                    {
                        if (objAppointmentItem.Start != DateTime.MinValue)
                        {
                            dateTimePicker_StartDate.Value = objAppointmentItem.Start;
                            // The pattern comes from CurrentUICulture, while ToString formats with
                            // CurrentCulture, which supplies the date separator and month names.
                            // The text therefore follows the culture's short date and does not
                            // include the weekday shown by the picker's custom format.
                            txtBox_StartTime.Text = dateTimePicker_StartDate.Value.ToString(CultureInfo.CurrentUICulture.DateTimeFormat.ShortDatePattern);
                            SetTimeToComboBox(objAppointmentItem.Start, comboBox_StartTime);
                            txtBox_StrtTime.Text = comboBox_StartTime.Text;
                        }
                        else
                            txtBox_StartTime.Text = string.Empty;
                    }
                    catch (Exception)
                    {
                        //ignore
                    }

                    try
                    {
                        if (objAppointmentItem.End != DateTime.MinValue)
                        {
                            dateTimePicker_EndDate.Value = objAppointmentItem.End;
                            txtBox_EndDate.Text = dateTimePicker_EndDate.Value.ToString(CultureInfo.CurrentUICulture.DateTimeFormat.ShortDatePattern);
                            SetTimeToComboBox(objAppointmentItem.End, comboBox_EndTime);
                            txtBox_EndTime.Text = comboBox_EndTime.Text;
                        }
                        else
                            txtBox_EndDate.Text = string.Empty;
                    }
                    catch (Exception)
                    {
                        //ignore
                    }
                    // Set outside the date try blocks, so a rejected date does not keep the
                    // all-day flag from being shown.
                    checkBox_AllDayEvent.Checked = objAppointmentItem.AllDayEvent;

                    if (!string.IsNullOrEmpty(objAppointmentItem.RecurrenceString))
                    {
                        HighlightTokens[] Tokens = m_commonMethods.GetToken(p_HighlightTokens, "Recurrence");
                        AddValue(CalendarAttributeName.RECURRENCE, objAppointmentItem.RecurrenceString, Tokens);
                    }
                    else
                        textBox_Recurrence.Text = string.Empty;

                    // A BodyFormat of 0 is filled in from whichever body is present, with the same
                    // priority of plain, RTF, HTML. The value is written back onto the item.
                    if (objAppointmentItem.BodyFormat == 0) // if messageitem.BodyFormat is not set
                    {
                        if (!string.IsNullOrEmpty(objAppointmentItem.Body))
                            objAppointmentItem.BodyFormat = 1;
                        else if (!string.IsNullOrEmpty(objAppointmentItem.RTFBody))
                            objAppointmentItem.BodyFormat = 2;
                        else if (!string.IsNullOrEmpty(objAppointmentItem.HTMLBody))
                            objAppointmentItem.BodyFormat = 3;
                    }

                    // A BodyFormat outside 1 to 3, including a 0 left when no body is present,
                    // matches no case, and the body box stays as ClearValues left it.
                    switch (objAppointmentItem.BodyFormat)
                    {

                        case 1:
                            richTextBox_msg.Visible = true;
                            webBrowser_Body.Visible = false;

                            HighlightTokens[] Tokens = m_commonMethods.GetToken(p_HighlightTokens, "Body");
                            AddValue(CalendarAttributeName.BODY, objAppointmentItem.Body, Tokens);
                            break;
                        case 2:
                            richTextBox_msg.Visible = true;
                            webBrowser_Body.Visible = false;
                            richTextBox_msg.Rtf = objAppointmentItem.RTFBody;
                            HighlightTokens[] RtfBodyTokens = m_commonMethods.GetToken(p_HighlightTokens, "Body");
                            // The RTF is loaded first only to read its plain Text. AddValue then
                            // replaces the box content with that plain text.
                            AddValue(CalendarAttributeName.BODY, richTextBox_msg.Text, RtfBodyTokens);
                            break;
                        case 3:
                            richTextBox_msg.Visible = false;
                            webBrowser_Body.Visible = true;
                            // ClearValues does not reset visibility, so the browser stays in front
                            // of the rich text box until a later item takes case 1 or 2.
                            webBrowser_Body.DocumentText = objAppointmentItem.HTMLBody;
                            break;
                    }

                    m_objAttachmentPresenter.AddAttachments(objAppointmentItem.Attachments, ref toolStrip_Attachments);
                }
                else
                {
                    m_objLogFile.LogError("DetailCalendarView", "AssignValues", "Parameter is of different type. It should be of type AppointmentItem");
                    return;
                }

                // Reached only after the type check passed, so objAppointmentItem is set here.
                if (m_IsTagListVisible)
                {
                    if (objAppointmentItem.m_TagList != null)
                        AddTags(objAppointmentItem.m_TagList);
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("DetailCalendarView", "AssignValues", ex);
            }
            finally
            {
                p_objAppointmentItem = null;
                objAppointmentItem = null;
            }
        }
        /// <summary>
        /// Shows an item and highlights search hits. Every field gets the merged token list from
        /// all keys, so a term matched in one field is also coloured in the others. Only
        /// ClearValues marshals itself to the UI thread, so call this method on the UI thread.
        /// </summary>
        public void AssignValues(object p_objAppointmentItem, Dictionary<string, HighlightTokens[]> p_HighlightTokens)
        {
            // The overload used for search results. A null or empty token dictionary still shows
            // the item, just without coloured hits unless the OnGetHighlightTokensArray subscriber
            // supplies tokens.
            AppointmentItem objAppointmentItem = null;
            try
            {
                ClearValues();

                if (p_objAppointmentItem == null)
                {
                    m_objLogFile.LogError("DetailCalendarView", "AssignValues", "Appointment Item object is null.");
                    return;
                }

                if (p_objAppointmentItem.GetType().ToString().ToLower() == MessageClass.CalendarItemNameSpace.ToLower())
                {
                    objAppointmentItem = ((AppointmentItem)(p_objAppointmentItem));

                    // All tokens are merged and de-duplicated. The result is null when the
                    // dictionary is null, empty, or holds no usable token.
                    HighlightTokens[] oAllTokenList = GetAllHighlightTokens(p_HighlightTokens);
                    // Fallback when no tokens are usable: the subscriber gets the searchable
                    // fields joined by single spaces and returns the tokens to highlight. The RTF
                    // and HTML bodies are not part of this text.
                    if ((oAllTokenList == null || oAllTokenList.Length == 0) && OnGetHighlightTokensArray != null)
                    {
                        // Empty fields still add their separator. For example, Subject "Review"
                        // and Body "notes", with the other three fields null, give "Review  notes
                        // ". The subscriber's array replaces oAllTokenList and may itself be null,
                        // in which case the fields are shown without highlighting.
                        oAllTokenList = OnGetHighlightTokensArray(
                            (objAppointmentItem.Subject ?? string.Empty) + " " +
                            (objAppointmentItem.Location ?? string.Empty) + " " +
                            (objAppointmentItem.Body ?? string.Empty) + " " +
                            (objAppointmentItem.RecurrenceString ?? string.Empty) + " " +
                            (objAppointmentItem.FolderPath ?? string.Empty));
                    }
                    // The subject is passed untrimmed, unlike in the one-argument overload.
                    if (!string.IsNullOrEmpty(objAppointmentItem.Subject))
                    {
                        // All HighlightTokens for better highlight
                        AddValue(CalendarAttributeName.SUBJECT, objAppointmentItem.Subject, oAllTokenList);

                    }
                    else
                        textBox_Subject.Text = string.Empty;

                    if (!string.IsNullOrEmpty(objAppointmentItem.Location))
                    {
                        // The combo's SelectedIndexChanged fills txtBox_Location first. AddValue
                        // then replaces that text with the highlighted version.
                        comboBox_Location.Items.Add(objAppointmentItem.Location);
                        comboBox_Location.SelectedIndex = 0;
                        // All HighlightTokens for better highlight
                        AddValue(CalendarAttributeName.LOCATION, objAppointmentItem.Location, oAllTokenList);
                    }
                    else
                        txtBox_Location.Text = string.Empty;

                    // Null tokens are passed through as well; HighLightRichTextBox then shows the
                    // plain path.
                    if (!string.IsNullOrEmpty(objAppointmentItem.FolderPath))
                    {
                        // All HighlightTokens for better highlight
                        AddValue(CalendarAttributeName.FOLDER_PATH, objAppointmentItem.FolderPath, oAllTokenList);
                    }
                    else
                        richTextBox_FolderPath.Text = string.Empty;

                    // A date the picker rejects, for example one outside MinDate/MaxDate, is
                    // ignored here. The remaining fields still get filled.
                    try
                    {
                        if (objAppointmentItem.Start != DateTime.MinValue)
                        {
                            dateTimePicker_StartDate.Value = objAppointmentItem.Start;
                            // Same culture-based short date text as in AssignValues_old, not the
                            // picker's weekday format.
                            txtBox_StartTime.Text = dateTimePicker_StartDate.Value.ToString(CultureInfo.CurrentUICulture.DateTimeFormat.ShortDatePattern);
                            SetTimeToComboBox(objAppointmentItem.Start, comboBox_StartTime);
                            txtBox_StrtTime.Text = comboBox_StartTime.Text;
                        }
                        else
                            txtBox_StartTime.Text = string.Empty;
                    }
                    catch (Exception)
                    {
                        //ignore
                    }

                    try
                    {
                        if (objAppointmentItem.End != DateTime.MinValue)
                        {
                            dateTimePicker_EndDate.Value = objAppointmentItem.End;
                            txtBox_EndDate.Text = dateTimePicker_EndDate.Value.ToString(CultureInfo.CurrentUICulture.DateTimeFormat.ShortDatePattern);
                            SetTimeToComboBox(objAppointmentItem.End, comboBox_EndTime);
                            txtBox_EndTime.Text = comboBox_EndTime.Text;
                        }
                        else
                            txtBox_EndDate.Text = string.Empty;
                    }
                    catch (Exception)
                    {
                        //ignore
                    }
                    checkBox_AllDayEvent.Checked = objAppointmentItem.AllDayEvent;

                    // Recurrence text is highlighted with the same merged tokens as every other
                    // field.
                    if (!string.IsNullOrEmpty(objAppointmentItem.RecurrenceString))
                    {
                        // All HighlightTokens for better highlight
                        AddValue(CalendarAttributeName.RECURRENCE, objAppointmentItem.RecurrenceString, oAllTokenList);
                    }
                    else
                        textBox_Recurrence.Text = string.Empty;

                    // A BodyFormat of 0 is filled in from whichever body is present, with the same
                    // priority of plain, RTF, HTML. The value is written back onto the item.
                    if (objAppointmentItem.BodyFormat == 0) // if messageitem.BodyFormat is not set
                    {
                        // Because the derived format is stored on the item, a later call with the
                        // same item skips this block and uses the stored format even if its bodies
                        // have changed.
                        if (!string.IsNullOrEmpty(objAppointmentItem.Body))
                            objAppointmentItem.BodyFormat = 1;
                        else if (!string.IsNullOrEmpty(objAppointmentItem.RTFBody))
                            objAppointmentItem.BodyFormat = 2;
                        else if (!string.IsNullOrEmpty(objAppointmentItem.HTMLBody))
                            objAppointmentItem.BodyFormat = 3;
                    }

                    // BodyFormat values other than 1, 2 or 3 show no body; the body box keeps its
                    // cleared state.
                    switch (objAppointmentItem.BodyFormat)
                    {

                        case 1:
                            richTextBox_msg.Visible = true;
                            webBrowser_Body.Visible = false;

                            // All HighlightTokens for better highlight
                            AddValue(CalendarAttributeName.BODY, objAppointmentItem.Body, oAllTokenList);
                            break;
                        // The RTF is loaded first and its plain Text is passed on. Highlighting
                        // therefore runs on the text, and AddValue sets that text back without the
                        // RTF formatting.
                        case 2:
                            richTextBox_msg.Visible = true;
                            webBrowser_Body.Visible = false;
                            richTextBox_msg.Rtf = objAppointmentItem.RTFBody;
                            // All HighlightTokens for better highlight
                            AddValue(CalendarAttributeName.BODY, richTextBox_msg.Text, oAllTokenList);
                            break;
                        // HTML is shown as stripped plain text in the rich text box, not in the
                        // web browser, so it can be highlighted. If stripping throws, the raw HTML
                        // markup is shown as text.
                        case 3:
                            richTextBox_msg.Visible = true;
                            webBrowser_Body.Visible = false;
                            var strWebBrowserBody = string.Empty;
                            try
                            {
                                // The stripped text feeds AddValue, so highlight offsets refer to
                                // the stripped text and not to the HTML markup.
                                strWebBrowserBody = m_commonMethods.StripHTML(objAppointmentItem.HTMLBody);
                            }
                            catch
                            {
                                // The null check covers a caller-set BodyFormat of 3 on an item
                                // with no HTML body; the box then shows an empty body.
                                strWebBrowserBody = objAppointmentItem.HTMLBody ?? string.Empty;
                            }
                            AddValue(CalendarAttributeName.BODY, strWebBrowserBody, oAllTokenList);
                            break;
                    }

                    // Attachments are added before the tags, so a failure while adding tags leaves
                    // the attachments in place.
                    m_objAttachmentPresenter.AddAttachments(objAppointmentItem.Attachments, ref toolStrip_Attachments);
                }
                else
                {
                    m_objLogFile.LogError("DetailCalendarView", "AssignValues", "Parameter is of different type. It should be of type AppointmentItem");
                    return;
                }

                // Tags are added only when the tag row is enabled and the item has a tag list.
                if (m_IsTagListVisible)
                {
                    // The item's own tag list is used; AddTags clears the strip before adding to
                    // it.
                    if (objAppointmentItem.m_TagList != null)
                        AddTags(objAppointmentItem.m_TagList);
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("DetailCalendarView", "AssignValues", ex);
            }
            finally
            {
                p_objAppointmentItem = null;
                objAppointmentItem = null;
            }
        }

        /// <summary>
        /// Flattens all token arrays into one. Null tokens and blank values are skipped. Values are
        /// compared after Trim and without regard to case, and the first occurrence wins, keeping
        /// its colour and search mode. For example, "Meeting" under Subject and " meeting" under
        /// Body give a single token, the Subject one. Returns null rather than an empty array.
        /// </summary>
        private HighlightTokens[] GetAllHighlightTokens(Dictionary<string, HighlightTokens[]> p_HighlightTokens)
        {
            // Null is returned here, as at the end of the method, so callers test for both null
            // and an empty array.
            if (p_HighlightTokens == null || p_HighlightTokens.Count == 0) return null;

            List<HighlightTokens> oAllHighlightTokens = new List<HighlightTokens>();
            // OrdinalIgnoreCase compares without culture rules, so "Meeting" and "MEETING" count
            // as one value.
            HashSet<string> oProcessedTokenValues = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            
            foreach (KeyValuePair<string, HighlightTokens[]> oTokenMap in p_HighlightTokens)
            {
                HighlightTokens[] oCurrentTokens = oTokenMap.Value;
                // A key whose array is null or empty adds nothing and does not stop the other keys
                // from being merged.
                if (oCurrentTokens == null || oCurrentTokens.Length == 0) continue;

                for (int iTokenIndex = 0; iTokenIndex < oCurrentTokens.Length; iTokenIndex++)
                {
                    HighlightTokens oCurrentToken = oCurrentTokens[iTokenIndex];
                    if (oCurrentToken == null || string.IsNullOrWhiteSpace(oCurrentToken.value)) continue;

                    string strNormalizedToken = oCurrentToken.value.Trim();
                    // HashSet.Add returns false for a value already seen, and that token is
                    // skipped.
                    if (strNormalizedToken.Length == 0 || !oProcessedTokenValues.Add(strNormalizedToken)) continue;

                    // The original token object is stored, with its untrimmed value.
                    // HighLightRichTextBox trims quotes from it later.
                    oAllHighlightTokens.Add(oCurrentToken);
                }
            }

            if (oAllHighlightTokens.Count == 0) return null;
            return oAllHighlightTokens.ToArray();
        }

        /// <summary>
        /// Formats an hour and minute as 12-hour text with a two-digit minute. Examples: 00:05
        /// gives "12:05 AM", 09:30 gives "9:30 AM", 12:00 gives "12:00 PM", 13:07 gives "1:07 PM".
        /// Seconds are dropped. Setting Text on the combo box does not require the value to be one
        /// of its items.
        /// </summary>
        private void SetTimeToComboBox(DateTime objDateTime, ComboBox objComboBox)
        {
            // Any formatting failure is logged, and the combo box keeps its previous text.
            try
            {
                int hours;
                string minute;
                if (objDateTime.Hour < 12)
                {
                    hours = objDateTime.Hour;
                    // Midnight hour 0 is shown as 12, so 00:40 becomes "12:40 AM".
                    if (hours == 0) hours = 12;
                    if (hours > 12) hours -= 12;
                    minute = objDateTime.Minute.ToString();
                    // Pads single-digit minutes, so minute 5 becomes "05" and 9:05 reads "9:05
                    // AM".
                    if (minute.Length == 1) minute = "0" + minute;
                    objComboBox.Text = hours.ToString() + ":" + minute + " AM";
                }
                else
                {
                    hours = objDateTime.Hour;
                    // Hour 12 is left as it is and becomes "12:xx PM"; hours 13 to 23 become 1 to
                    // 11, so 23:15 reads "11:15 PM".
                    if (hours > 12) hours -= 12;
                    minute = objDateTime.Minute.ToString();
                    if (minute.Length == 1) minute = "0" + minute;
                    // With the default DropDown style, Text accepts any string, so "12:15 PM" or
                    // "9:07 AM" show even though no such item exists in the list.
                    objComboBox.Text = hours.ToString() + ":" + minute + " PM";
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("DetailCalendarView", "SetTimeToComboBox", ex);
            }
        }

        /// <summary>
        /// Fills 46 half-hour entries in this order: "1:00 PM" through "11:30 PM", then "12:00 AM"
        /// and "12:30 AM", then "1:00 AM" through "11:30 AM". Any existing items are cleared first,
        /// so calling it twice does not duplicate entries.
        /// </summary>
        private void FillTimeComboBox(ComboBox objComboBox)
        {
            try
            {
                if (objComboBox.Items.Count > 0)
                {
                    objComboBox.Items.Clear();
                }

                // For i from 1 to 11 the entries are PM; at i = 12 the two entries "12:00 AM" and
                // "12:30 AM" are added. That makes 24 entries from this loop.
                for (int i = 1; i <= 12; i++)
                {
                    if (i != 12)
                    {
                        objComboBox.Items.Add(i.ToString() + ":00 " + "PM");
                        objComboBox.Items.Add(i.ToString() + ":30 " + "PM");
                    }
                    else
                    {
                        objComboBox.Items.Add(i.ToString() + ":00 " + "AM");
                        objComboBox.Items.Add(i.ToString() + ":30 " + "AM");
                    }
                }

                // Adds the 22 morning entries from "1:00 AM" to "11:30 AM". The list has no "12:00
                // PM" or "12:30 PM" entry.
                for (int i = 1; i <= 11; i++)
                {
                    objComboBox.Items.Add(i.ToString() + ":00 " + "AM");
                    objComboBox.Items.Add(i.ToString() + ":30 " + "AM");

                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("DetailCalendarView", "FillTimeComboBox", ex);
            }
        }

        /// <summary>
        /// Re-reads the captions from the resource fetcher when the UI language changes. The folder
        /// path label uses a string key, while the other labels use typed properties.
        /// </summary>
        public void ChangeLanguage()
        {
            // Passed to the logger so the log entry names this method.
            string methodName = "ChangeLanguage";

            try
            {
                // These typed resource properties are read each time the method runs, so they
                // return captions for the language current at that call.
                lblSubject.Text = ResourceFetcher.CalendarOtherProperty.CALENDAR_HEADER_SUBJECT;
                lblLocation.Text = ResourceFetcher.CalendarOtherProperty.CALENDAR_HEADER_LOCATION;
                lblStartTime.Text = ResourceFetcher.CalendarOtherProperty.CALENDAR_HEADER_START_TIME;
                lblEndTime.Text = ResourceFetcher.CalendarOtherProperty.CALENDAR_HEADER_END_TIME;
                lblRecurrence.Text = ResourceFetcher.CalendarOtherProperty.CALENDAR_HEADER_RECURRENCE;
                lblAttachment.Text = ResourceFetcher.CalendarOtherProperty.CALENDAR_HEADER_ATTACHMENT;
                checkBox_AllDayEvent.Text = ResourceFetcher.CalendarOtherProperty.CALENDAR_HEADER_ALLDAYEVENT;
                lbl_Header_Tag.Text = ResourceFetcher.CalendarOtherProperty.CALENDAR_HEADER_TAG_LIST;
                // Goes through the internal setter, which writes to label_FolderPath.Text.
                label_FolderPathText = ResourceFetcher.GetString("DETAILCALENDARVIEW_LABEL_FOLDERPATH");
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("DetailCalendarView", methodName, ex);
            }
        }

        /// <summary>
        /// Resets every displayed field and removes all tag and attachment items. Calls from
        /// another thread are re-invoked on the UI thread.
        /// </summary>
        public void ClearValues()
        {
            // AssignValues and AssignValues_old call this method first, so this check brings the
            // clearing step onto the UI thread even when the caller is on another thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new ClearValuesDel(this.ClearValues));
                return;
            }

            string methodName = "ClearValues";

            try
            {
                textBox_Subject.Text = string.Empty;
                txtBox_Location.Text = string.Empty;
                txtBox_StartTime.Text = string.Empty;
                txtBox_EndDate.Text = string.Empty;

                if (comboBox_Location.Items.Count > 0)
                {
                    comboBox_Location.Items.Clear();
                }
                // Also clears any selected text left in the combo box's edit field after
                // Items.Clear.
                comboBox_Location.SelectedText = string.Empty;

                // The pickers are reset to their MinDate, because a DateTimePicker cannot hold an
                // empty value.
                dateTimePicker_StartDate.Value = dateTimePicker_StartDate.MinDate;
                dateTimePicker_EndDate.Value = dateTimePicker_EndDate.MinDate;
                checkBox_AllDayEvent.Checked = false;

                // Both Text and SelectedText are reset on each time combo box, and the visible
                // time boxes are emptied with them.
                comboBox_StartTime.Text = string.Empty;
                txtBox_StrtTime.Text = string.Empty;
                comboBox_StartTime.SelectedText = string.Empty;

                txtBox_StrtTime.Text = string.Empty;
                comboBox_EndTime.Text = string.Empty;
                comboBox_EndTime.SelectedText = string.Empty;
                txtBox_EndTime.Text = string.Empty;

                // Recurrence and body are cleared here, so an item that lacks them shows empty
                // boxes and not the previous item's values.
                textBox_Recurrence.Text = string.Empty;
                richTextBox_msg.Text = string.Empty;
                // Both Text and Rtf are cleared, so no formatting from a previous RTF body carries
                // over.
                richTextBox_msg.Rtf = string.Empty;
                richTextBox_FolderPath.Text = string.Empty;

                if (toolStrip_Tag.Items.Count > 0)
                {
                    // Clearing also removes the designer's placeholder button from toolStrip_Tag.
                    toolStrip_Tag.Items.Clear();
                }

                // The AttachmentPresenter refills this strip in the next AssignValues call.
                if (toolStrip_Attachments.Items.Count > 0)
                {
                    toolStrip_Attachments.Items.Clear();
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("DetailCalendarView", methodName, ex);
            }

        }

        #endregion

        #region private Methods
        /// <summary>
        /// Keeps the visible location box in step with the hidden combo box.
        /// </summary>
        private void comboBox_Location_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires when AssignValues sets SelectedIndex to 0. That is the only point where this
            // hidden combo box's selection changes.
            try
            {
                txtBox_Location.Text = comboBox_Location.Text;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("DetailCalendarView", "comboBox_Location_SelectedIndexChanged", ex);
            }
        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// Wired to Resize in InitializeComponent, so the separator and box widths are applied
        /// again at every size change.
        /// </summary>
        private void DetailCalendarView_Resize_1(object sender, EventArgs e)
        {
            try
            {
                // Matches DetailCalendarView_Load, so separators keep their 12 px gap at any
                // width.
                lblSeperator1.Width = pnlSeperator2.Width - 12;
                lblSeperator2.Width = pnlSeperator2.Width - 12;

                // The read-only text boxes are kept narrower than their companion combo box or
                // picker by a fixed margin of 14 to 18 px.
                txtBox_Location.Width = comboBox_Location.Width - 18;
                // The two date boxes subtract 14 px from their pickers, the two time boxes 15 px
                // from their combo boxes, and the location box 18 px from its combo box.
                txtBox_StartTime.Width = dateTimePicker_StartDate.Width - 14;
                txtBox_EndDate.Width = dateTimePicker_EndDate.Width - 14;
                txtBox_StrtTime.Width = comboBox_StartTime.Width - 15;
                txtBox_EndTime.Width = comboBox_EndTime.Width - 15;

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("DetailCalendarView", "DetailCalendarView_Resize", ex);
            }
        }

        /// <summary>
        /// Writes Value into the box for the given field with highlighting. Value must not be null,
        /// or Value.Length throws; the exception is caught and logged through MessageClass's
        /// logger.
        /// </summary>
        public void AddValue(SysPreviewControls.Classes.CalendarAttributeName type, string Value, HighlightTokens[] tokens)
        {
            // Passed to the logger so the log entry names this method.
            string methodName = "AddValue";
            try
            {
                // Each attribute selects its own rich text box. Any other enum value matches no
                // case and leaves every box unchanged.
                switch (type)
                {
                    case CalendarAttributeName.SUBJECT:
                        // The full Value, not a shortened copy, is what reaches the box and the
                        // highlighter.
                        HighLightRichTextBox(ref textBox_Subject, Value, tokens);
                        if (Value.Length > 4000)
                        {
                            Value = Value.Substring(0, 3999);
                        }
                        break;
                    case CalendarAttributeName.LOCATION:
                        HighLightRichTextBox(ref txtBox_Location, Value, tokens);
                        if (Value.Length > 4000)
                        {
                            Value = Value.Substring(0, 3999);
                        }
                        break;
                    case CalendarAttributeName.RECURRENCE:
                        HighLightRichTextBox(ref textBox_Recurrence, Value, tokens);
                        if (Value.Length > 4000)
                        {
                            Value = Value.Substring(0, 3999);
                        }
                        break;
                    case CalendarAttributeName.BODY:
                        HighLightRichTextBox(ref richTextBox_msg, Value, tokens);
                        if (Value.Length > 4000)
                        {
                            Value = Value.Substring(0, 3999);
                        }
                        break;
                    case CalendarAttributeName.FOLDER_PATH:
                        HighLightRichTextBox(ref richTextBox_FolderPath, Value, tokens);
                        if (Value.Length > 4000)
                        {
                            Value = Value.Substring(0, 3999);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors go to MessageClass's shared logger and not to m_objLogFile.
                MessageClass.m_objLogFile.LogError("DetailCalendarView", methodName, ex);
            }
        }

        /// <summary>
        /// Plain-text overload that passes false, so the value is assigned to Text and not to Rtf.
        /// </summary>
        private void HighLightRichTextBox(ref Tarro.Windows.Forms.RichTextBox p_objRichTextBox, string Value, HighlightTokens[] tokens)
        {
            HighLightRichTextBox(ref p_objRichTextBox, Value, tokens, false);
        }
        /// <summary>
        /// Sets the text and colours the token hits. The box is hidden during the update and shown
        /// again at the end, so intermediate selections are not drawn. Any exception is logged, and
        /// the box is then shown again.
        /// </summary>
        private void HighLightRichTextBox(ref Tarro.Windows.Forms.RichTextBox p_objRichTextBox, string p_Value, HighlightTokens[] tokens, bool blIsRTFScript)
        {
            try
            {
                // Hidden before any change, so the repeated text assignment and selection changes
                // below are not drawn one by one.
                p_objRichTextBox.Visible = false;

                if (blIsRTFScript)
                    p_objRichTextBox.Rtf = p_Value;
                else
                    p_objRichTextBox.Text = p_Value;

                int j = 0;

                // Any earlier highlight is removed before new hits are coloured, because the same
                // box is reused for each item.
                p_objRichTextBox.DeselectAll();
                p_objRichTextBox.ScrollToStart();
                p_objRichTextBox.SelectionBackColor = Color.White;
                p_objRichTextBox.ClearBackColor(true);

                // With no tokens, only the text and the white background are applied, and the box
                // is made visible at the end.
                if (tokens != null && tokens.Length > 0)
                {
                    // The value is assigned a second time just before the hits are computed.
                    if (blIsRTFScript)
                        p_objRichTextBox.Rtf = p_Value;
                    else
                        p_objRichTextBox.Text = p_Value;
                    List<Tarro.Windows.Forms.SelectionIndex> SelectionIndex_Final = new List<Tarro.Windows.Forms.SelectionIndex>();
                    List<Tarro.Windows.Forms.SelectionIndex> lstSelectIndex = new List<Tarro.Windows.Forms.SelectionIndex>();
                    // Tokens are processed in array order, and all ranges go into lstSelectIndex
                    // for one final Highlight call.
                    for (int i = 0; i < tokens.Length; i++)
                    {
                        // Surrounding double and single quotes are stripped, so the phrase "team
                        // sync" is matched as team sync.
                        string Token = tokens[i].value.Trim(new[] { '"', '\'' });
                        // These four modes share one path: no regex, only a contains test against
                        // the box text.
                        if (tokens[i].objSearchMode == SearchMode.ALLWORDS ||
                                tokens[i].objSearchMode == SearchMode.EXACT ||
                                tokens[i].objSearchMode == SearchMode.NOT ||
                                tokens[i].objSearchMode == SearchMode.SUBJECT
                            )
                        {
                            // Tokens in these modes with STARTS_WITH or ENDS_WITH templates are
                            // not highlighted at all.
                            if (tokens[i].objRegexTemplate == RegularExpressionTemplate.NONE ||
                                tokens[i].objRegexTemplate == RegularExpressionTemplate.CONTAINS)
                            {
                                // ALLWORDS, EXACT, NOT and SUBJECT tokens with no template or
                                // CONTAINS are highlighted only when the text contains them,
                                // compared after ToLower and trimming spaces. The Highlight call
                                // here paints them directly in the token's colour.
                                if (p_objRichTextBox.Text.ToLower().Trim(' ').Contains(Token.ToLower().Trim(' ')))
                                {
                                    if (j >= colorHighlightSequence.Length)
                                        j = 0;

                                    p_objRichTextBox.Highlight(Token, tokens[i].objColor, false, false, ref lstSelectIndex, true);
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                // The -1 values remain when GetSelectionIndex finds no match or
                                // fails, and no range is added then.
                                int startIndex = -1;
                                int length = -1;

                                // ANYWORDS tokens with STARTS_WITH or ENDS_WITH colour only the
                                // first regex match. Tokens with no template or CONTAINS colour
                                // every match.
                                if (tokens[i].objSearchMode == SearchMode.ANYWORDS)
                                {
                                    if (tokens[i].objRegexTemplate != RegularExpressionTemplate.NONE &&
                                        tokens[i].objRegexTemplate != RegularExpressionTemplate.CONTAINS)
                                    {
                                        // Only the first match counts. For text "  abc def",
                                        // STARTS_WITH and token "abc" give start 0 and length 5,
                                        // so the leading spaces are coloured too.
                                        GetSelectionIndex(p_objRichTextBox.Text, Token, tokens[i].objRegexTemplate, out startIndex, out length);

                                        if (startIndex != -1)
                                        {
                                            Tarro.Windows.Forms.SelectionIndex objPoint = new Tarro.Windows.Forms.SelectionIndex(startIndex, length, tokens[i].objColor);
                                            lstSelectIndex.Add(objPoint);
                                        }
                                    }
                                    else
                                    {
                                        List<Tarro.Windows.Forms.SelectionIndex> SelectionIndex_tobeAdded = null;
                                        // The token is used as a regex. Token "a.b" also colours
                                        // "axb", and an invalid pattern such as "c++" is logged
                                        // inside GetSelectionIndexes and colours nothing.
                                        GetSelectionIndexes(p_objRichTextBox.Text, Token, tokens[i].objColor, out SelectionIndex_tobeAdded);
                                        if (SelectionIndex_tobeAdded != null && SelectionIndex_tobeAdded.Count > 0)
                                        {
                                            lstSelectIndex.AddRange(SelectionIndex_tobeAdded);
                                        }
                                    }
                                }
                                else if (tokens[i].objSearchMode == SearchMode.REGENX)
                                {
                                    List<Tarro.Windows.Forms.SelectionIndex> SelectionIndex_tobeAdded = null;
                                    GetSelectionIndexes(p_objRichTextBox.Text, Token, tokens[i].objColor, out SelectionIndex_tobeAdded);
                                    if (SelectionIndex_tobeAdded != null && SelectionIndex_tobeAdded.Count > 0)
                                    {
                                        lstSelectIndex.AddRange(SelectionIndex_tobeAdded);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // An error for one token is logged, and the loop continues with
                                // the next token.
                                MessageClass.m_objLogFile.LogError("DetailCalendarView", "HighLightRichTextBox", ex);
                            }
                        }

                    }
                    // All collected ranges are applied in one Highlight call after the background
                    // is reset to white. A failure here is ignored, so the plain text stays
                    // visible.
                    try
                    {
                        lstSelectIndex.AddRange(SelectionIndex_Final);
                        // The background is reset once more before the collected ranges are
                        // applied, so only this pass's colours remain.
                        p_objRichTextBox.SelectionBackColor = Color.White;
                        p_objRichTextBox.ClearBackColor(true);
                        p_objRichTextBox.Highlight(lstSelectIndex);
                    }
                    catch (Exception)
                    {
                        //ignore
                    }
                    SelectionIndex_Final = null;
                }
                // Shown again only after all colouring has finished.
                p_objRichTextBox.Visible = true;
            }
            catch (Exception ex)
            {
                // Shown again on failure too, so an error does not leave the field hidden.
                p_objRichTextBox.Visible = true;
                MessageClass.m_objLogFile.LogError("DetailCalendarView", "HighLightRichTextBox", ex);
            }
        }

        /// <summary>
        /// Finds the first case-insensitive regex match. The last out value is the match length,
        /// not an end index. STARTS_WITH with token "abc" builds "^[^\w]*abc", which matches only
        /// at the start of the text after optional non-word characters. ENDS_WITH builds
        /// "abc[^\w]*$". The token is used as regex syntax, not escaped. Any other template leaves
        /// the pattern null; Regex throws, the exception is logged, and both outputs stay -1.
        /// </summary>
        private void GetSelectionIndex(string Text, string Token, RegularExpressionTemplate objTemplate, out int StartIndex, out int EndIndex)
        {
            // Passed to the logger so the log entry names this method.
            string methodName = "GetSelectionIndex";
            string strPattern = null;
            // Set before the try, so every exit, including an empty token or a regex error, leaves
            // -1 in both outputs.
            StartIndex = -1;
            EndIndex = -1;

            // [^\w] matches any character that is not a letter, digit or underscore, such as a
            // space or punctuation.
            string regxNonWord = @"[^\w]";// or "[^a-z	A-Z	0-9	_]";

            try
            {
                // An empty or null token returns at once with both outputs still -1.
                if (!string.IsNullOrEmpty(Token))
                {
                    if (objTemplate == RegularExpressionTemplate.STARTS_WITH)
                    {
                        strPattern = "^" + regxNonWord + "*" + Token;
                    }
                    else if (objTemplate == RegularExpressionTemplate.ENDS_WITH)
                    {
                        // For text "see abc." and token "abc", the pattern "abc[^\w]*$" matches
                        // "abc." at index 4, giving length 4.
                        strPattern = Token + regxNonWord + "*$";
                    }
                    else if (objTemplate == RegularExpressionTemplate.CONTAINS ||
                        objTemplate == RegularExpressionTemplate.NONE)
                    {
                        strPattern = Token;
                    }

                    // IgnoreCase lets "ABC" in the text match token "abc".
                    Match m = Regex.Match(Text, strPattern, RegexOptions.IgnoreCase);
                    // A failed match leaves both outputs at -1, which HighLightRichTextBox reads
                    // as no hit.
                    if (m != null && m.Success)
                    {
                        string val = m.Value;
                        StartIndex = m.Index;
                        EndIndex = val.Length;
                    }
                }

            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError("DetailCalendarView", methodName, ex);
            }
            finally
            {
                Text = null;
                Token = null;
                methodName = null;
            }
        }

        /// <summary>
        /// Returns every case-insensitive match of the token used as a regex, each as a start, a
        /// length and the token's colour. On an invalid pattern the error is logged and the list is
        /// returned empty, never null.
        /// </summary>
        private void GetSelectionIndexes(string Text, string Token, Color color, out List<Tarro.Windows.Forms.SelectionIndex> selectionIndexes)
        {
            string methodName = "GetSelectionIndexes";
            string strPattern = null;
            // Created before the try, so the caller's null check never sees null; an error leaves
            // the list empty.
            selectionIndexes = new List<Tarro.Windows.Forms.SelectionIndex>();
            try
            {
                if (!string.IsNullOrEmpty(Token))
                {
                    strPattern = Token;
                    // Regex.Matches builds the regex here, so an invalid token throws before any
                    // match is added.
                    MatchCollection Mc = Regex.Matches(Text, strPattern, RegexOptions.IgnoreCase);
                    foreach (Match match in Mc)
                    {
                        string val = match.Value;
                        // For text "Team team" and token "team", two entries are added: start 0
                        // and start 5, each 4 long, both in the token's colour.
                        Tarro.Windows.Forms.SelectionIndex objPoint = new Tarro.Windows.Forms.SelectionIndex(match.Index, val.Length, color);
                        selectionIndexes.Add(objPoint);
                    }
                }

            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError("DetailCalendarView", methodName, ex);
            }
            finally
            {
                Text = null;
                Token = null;
                methodName = null;
            }
        }
        #endregion
        #region Paint Event
        /// <summary>
        /// Wired to Paint in InitializeComponent. Besides drawing, it applies the tag row height
        /// and the tag list scroll settings.
        /// </summary>
        private void DetailCalendarView_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The tag row height is re-applied on every paint, so a change to IsTagListShow
                // shows up at the next repaint. It is 25 px when shown and 0 px when hidden.
                if (IsTagListShow == false)
                    tableLayoutPanel_Main.RowStyles[8].Height = 0;
                else
                    tableLayoutPanel_Main.RowStyles[8].Height = 25;

                if (IsTagListShow)
                {
                    // Only vertical scrolling is offered for the tag list, so the tags wrap
                    // instead of scrolling sideways.
                    flowLayout_TagList.HorizontalScroll.Enabled = false;
                    flowLayout_TagList.HorizontalScroll.Visible = false;
                    flowLayout_TagList.VerticalScroll.Visible = true;
                }

            }
            catch (Exception)
            {
                //Ignore
            }
        }
        #endregion

        /// <summary>
        /// Replaces the tag strip with one coral label per tag, each followed by a single-space
        /// label used as a gap. All labels share one Verdana 10 pt font. A null list throws inside
        /// the loop; the exception is caught and logged.
        /// </summary>
        public void AddTags(List<string> P_TagList)
        {
            try
            {
                // Clearing first means that repeated calls replace the tags, and an empty list
                // leaves the strip empty.
                toolStrip_Tag.Items.Clear();
                // Makes the tag flow panel fill its cell whenever tags are added.
                flowLayout_TagList.Dock = DockStyle.Fill;
                ToolStripLabel objToolStripLabel = null;
                ToolStripLabel objToolStripLabelGap = null;
                // Created once per call and assigned to every tag label, so all tags in one call
                // share the same Font object.
                Font oFont = new Font("Verdana", 10, FontStyle.Regular);

                foreach (string TagName in P_TagList)
                {
                    objToolStripLabel = new ToolStripLabel();
                    objToolStripLabel.BackColor = Color.Coral;
                    // White text on the coral background.
                    objToolStripLabel.ForeColor = ColorTranslator.FromHtml("#FFFFFF");
                    objToolStripLabel.Font = oFont;
                    objToolStripLabel.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                    objToolStripLabel.Text = TagName;
                    objToolStripLabel.AutoSize = true;
                    // Each label keeps its tag name in Tag as well as in Text.
                    objToolStripLabel.Tag = TagName;

                    toolStrip_Tag.Items.Add(objToolStripLabel);

                    objToolStripLabelGap = new ToolStripLabel();
                    // #E3EFFF is the same RGB 227, 239, 255 used for the panels, so the gap label
                    // blends into the background and shows only as spacing.
                    objToolStripLabelGap.BackColor = ColorTranslator.FromHtml("#E3EFFF");
                    objToolStripLabelGap.ForeColor = ColorTranslator.FromHtml("#BEDAFF");
                    objToolStripLabelGap.Visible = true;
                    objToolStripLabelGap.Text = " ";
                    toolStrip_Tag.Items.Add(objToolStripLabelGap);
                }
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError("DetailCalendarView", "AddTags", ex);
            }
        }

        /// <summary>
        /// Sets the label captions from resource keys. It runs once from the constructor;
        /// ChangeLanguage sets them again later.
        /// </summary>
        public void InitializeLableFromResourseFile()
        {
            // Each caption comes from ResourceFetcher.GetString with a fixed key, one key per
            // label.
            lblSubjectText = ResourceFetcher.GetString("DETAILCALENDARVIEW_LBLSUBJECT");
            lblEndTimeText = ResourceFetcher.GetString("DETAILCALENDARVIEW_LBLENDTIME");
            lblStartTimeText = ResourceFetcher.GetString("DETAILCALENDARVIEW_LBLSTARTTIME");
            lblRecurrenceText = ResourceFetcher.GetString("DETAILCALENDARVIEW_LBLRECURRENCE");
            lblAttachmentText = ResourceFetcher.GetString("DETAILCALENDARVIEW_LBLATTACHMENT");
            lblLocationText = ResourceFetcher.GetString("DETAILCALENDARVIEW_LBLLOCATION");
            checkBox_AllDayEventText = ResourceFetcher.GetString("DETAILCALENDARVIEW_CHECKBOX_ALLDAYEVENT");
            lbl_Header_TagText = ResourceFetcher.GetString("DETAILCALENDARVIEW_LBL_HEADER_TAG");
            label_FolderPathText = ResourceFetcher.GetString("DETAILCALENDARVIEW_LABEL_FOLDERPATH");
        }

        private void txtBox_StartTime_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Used by AssignValues to re-invoke itself on the UI thread.
        /// </summary>
        internal delegate void f_AssignValues(object f_obj);

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container only when disposing is true and the container exists.
        /// base.Dispose then releases the control and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a four-column table whose first column is 123 px wide for labels. Row indexes: 0
        /// path, 1 subject, 2 location, 3 separator, 4 start date, start time and all-day, 5
        /// separator, 6 end date and time, 7 recurrence, 8 tags, 9 attachments, 10 body, the only
        /// row that takes the remaining height.
        /// </summary>
        [STAThread]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailCalendarView));
            this.tableLayoutPanel_Main = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSubject = new System.Windows.Forms.Panel();
            this.lblSubject = new System.Windows.Forms.Label();
            this.panel_Path = new System.Windows.Forms.Panel();
            this.label_FolderPath = new System.Windows.Forms.Label();
            this.pnlDueDate = new System.Windows.Forms.Panel();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.pnlSeperator1 = new System.Windows.Forms.Panel();
            this.lblSeperator1 = new System.Windows.Forms.Label();
            this.pnlSubjectTextBox = new System.Windows.Forms.Panel();
            this.textBox_Subject = new Tarro.Windows.Forms.RichTextBox();
            this.pnlReminder = new System.Windows.Forms.Panel();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.pnlReminderDate = new System.Windows.Forms.Panel();
            this.tblLayoutPnl_EndTime = new System.Windows.Forms.TableLayoutPanel();
            this.txtBox_EndDate = new Tarro.Windows.Forms.RichTextBox();
            this.dateTimePicker_EndDate = new System.Windows.Forms.DateTimePicker();
            this.pnlReminderTime = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtBox_EndTime = new Tarro.Windows.Forms.RichTextBox();
            this.comboBox_EndTime = new System.Windows.Forms.ComboBox();
            this.pnlDueDateComboBox = new System.Windows.Forms.Panel();
            this.tblLayoutPnl_StartTime = new System.Windows.Forms.TableLayoutPanel();
            this.dateTimePicker_StartDate = new System.Windows.Forms.DateTimePicker();
            this.txtBox_StartTime = new Tarro.Windows.Forms.RichTextBox();
            this.pnlPriority = new System.Windows.Forms.Panel();
            this.tblLayoutPnl_StrtTime = new System.Windows.Forms.TableLayoutPanel();
            this.txtBox_StrtTime = new Tarro.Windows.Forms.RichTextBox();
            this.comboBox_StartTime = new System.Windows.Forms.ComboBox();
            this.pnlSeperator2 = new System.Windows.Forms.Panel();
            this.lblSeperator2 = new System.Windows.Forms.Label();
            this.pnlRecurrenceString = new System.Windows.Forms.Panel();
            this.textBox_Recurrence = new Tarro.Windows.Forms.RichTextBox();
            this.pnlRecurrence = new System.Windows.Forms.Panel();
            this.lblRecurrence = new System.Windows.Forms.Label();
            this.pnlAttachment = new System.Windows.Forms.Panel();
            this.lblAttachment = new System.Windows.Forms.Label();
            this.pnlAttachmentNames = new System.Windows.Forms.Panel();
            this.flowLayoutPanel_Attachments = new System.Windows.Forms.FlowLayoutPanel();
            this.toolStrip_Attachments = new System.Windows.Forms.ToolStrip();
            this.pnlLocation = new System.Windows.Forms.Panel();
            this.lblLocation = new System.Windows.Forms.Label();
            this.pnlLocationTextBox = new System.Windows.Forms.Panel();
            this.txtBox_Location = new Tarro.Windows.Forms.RichTextBox();
            this.comboBox_Location = new System.Windows.Forms.ComboBox();
            this.pnlAllDayEvent = new System.Windows.Forms.Panel();
            this.checkBox_AllDayEvent = new System.Windows.Forms.CheckBox();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.webBrowser_Body = new System.Windows.Forms.WebBrowser();
            this.richTextBox_msg = new Tarro.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl_Header_Tag = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowLayout_TagList = new System.Windows.Forms.FlowLayoutPanel();
            this.toolStrip_Tag = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.richTextBox_FolderPath = new Tarro.Windows.Forms.RichTextBox();
            this.TblLayoutPnlDueDate = new System.Windows.Forms.TableLayoutPanel();
            this.dueDateTxtBox = new System.Windows.Forms.TextBox();
            this.dateTimePicker_DueDate = new System.Windows.Forms.DateTimePicker();
            this.tableLayoutPanel_Main.SuspendLayout();
            this.pnlSubject.SuspendLayout();
            this.panel_Path.SuspendLayout();
            this.pnlDueDate.SuspendLayout();
            this.pnlSeperator1.SuspendLayout();
            this.pnlSubjectTextBox.SuspendLayout();
            this.pnlReminder.SuspendLayout();
            this.pnlReminderDate.SuspendLayout();
            this.tblLayoutPnl_EndTime.SuspendLayout();
            this.pnlReminderTime.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlDueDateComboBox.SuspendLayout();
            this.tblLayoutPnl_StartTime.SuspendLayout();
            this.pnlPriority.SuspendLayout();
            this.tblLayoutPnl_StrtTime.SuspendLayout();
            this.pnlSeperator2.SuspendLayout();
            this.pnlRecurrenceString.SuspendLayout();
            this.pnlRecurrence.SuspendLayout();
            this.pnlAttachment.SuspendLayout();
            this.pnlAttachmentNames.SuspendLayout();
            this.flowLayoutPanel_Attachments.SuspendLayout();
            this.pnlLocation.SuspendLayout();
            this.pnlLocationTextBox.SuspendLayout();
            this.pnlAllDayEvent.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flowLayout_TagList.SuspendLayout();
            this.toolStrip_Tag.SuspendLayout();
            this.TblLayoutPnlDueDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_Main
            // 
            this.tableLayoutPanel_Main.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.tableLayoutPanel_Main.ColumnCount = 4;
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 123F));
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel_Main.Controls.Add(this.pnlSubject, 0, 1);
            this.tableLayoutPanel_Main.Controls.Add(this.panel_Path, 0, 0);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlDueDate, 0, 4);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlSeperator1, 0, 3);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlSubjectTextBox, 1, 1);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlReminder, 0, 6);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlReminderDate, 1, 6);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlReminderTime, 2, 6);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlDueDateComboBox, 1, 4);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlPriority, 2, 4);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlSeperator2, 0, 5);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlRecurrenceString, 1, 7);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlRecurrence, 0, 7);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlAttachment, 0, 9);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlAttachmentNames, 1, 9);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlLocation, 0, 2);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlLocationTextBox, 1, 2);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlAllDayEvent, 3, 4);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlBody, 0, 10);
            this.tableLayoutPanel_Main.Controls.Add(this.panel1, 0, 8);
            this.tableLayoutPanel_Main.Controls.Add(this.panel2, 1, 8);
            this.tableLayoutPanel_Main.Controls.Add(this.richTextBox_FolderPath, 1, 0);
            this.tableLayoutPanel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Main.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Main.Name = "tableLayoutPanel_Main";
            this.tableLayoutPanel_Main.RowCount = 11;
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_Main.Size = new System.Drawing.Size(675, 487);
            this.tableLayoutPanel_Main.TabIndex = 0;
            // 
            // pnlSubject
            // 
            this.pnlSubject.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.pnlSubject.Controls.Add(this.lblSubject);
            this.pnlSubject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSubject.Location = new System.Drawing.Point(0, 29);
            this.pnlSubject.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSubject.Name = "pnlSubject";
            this.pnlSubject.Size = new System.Drawing.Size(123, 29);
            this.pnlSubject.TabIndex = 0;
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSubject.Location = new System.Drawing.Point(0, 0);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(49, 13);
            this.lblSubject.TabIndex = 0;
            this.lblSubject.Text = "Subject :";
            // 
            // panel_Path
            // 
            this.panel_Path.Controls.Add(this.label_FolderPath);
            this.panel_Path.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Path.Location = new System.Drawing.Point(0, 0);
            this.panel_Path.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Path.Name = "panel_Path";
            this.panel_Path.Size = new System.Drawing.Size(123, 29);
            this.panel_Path.TabIndex = 37;
            // 
            // label_FolderPath
            // 
            this.label_FolderPath.AutoSize = true;
            this.label_FolderPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_FolderPath.Location = new System.Drawing.Point(0, 0);
            this.label_FolderPath.Name = "label_FolderPath";
            this.label_FolderPath.Size = new System.Drawing.Size(35, 13);
            this.label_FolderPath.TabIndex = 35;
            this.label_FolderPath.Text = "Path :";
            // 
            // pnlDueDate
            // 
            this.pnlDueDate.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.pnlDueDate.Controls.Add(this.lblStartTime);
            this.pnlDueDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDueDate.Location = new System.Drawing.Point(0, 110);
            this.pnlDueDate.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDueDate.Name = "pnlDueDate";
            this.pnlDueDate.Size = new System.Drawing.Size(123, 29);
            this.pnlDueDate.TabIndex = 5;
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStartTime.Location = new System.Drawing.Point(0, 0);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(61, 13);
            this.lblStartTime.TabIndex = 2;
            this.lblStartTime.Text = "Start Time :";
            // 
            // pnlSeperator1
            // 
            this.pnlSeperator1.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.tableLayoutPanel_Main.SetColumnSpan(this.pnlSeperator1, 4);
            this.pnlSeperator1.Controls.Add(this.lblSeperator1);
            this.pnlSeperator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSeperator1.Location = new System.Drawing.Point(0, 91);
            this.pnlSeperator1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSeperator1.Name = "pnlSeperator1";
            this.pnlSeperator1.Size = new System.Drawing.Size(675, 19);
            this.pnlSeperator1.TabIndex = 22;
            // 
            // lblSeperator1
            // 
            this.lblSeperator1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSeperator1.BackColor = System.Drawing.Color.FromArgb(119, 141, 197);
            this.lblSeperator1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSeperator1.ForeColor = System.Drawing.Color.FromArgb(119, 141, 197);
            this.lblSeperator1.Location = new System.Drawing.Point(6, 9);
            this.lblSeperator1.Name = "lblSeperator1";
            this.lblSeperator1.Size = new System.Drawing.Size(35, 2);
            this.lblSeperator1.TabIndex = 1;
            this.lblSeperator1.Text = "label1";
            // 
            // pnlSubjectTextBox
            // 
            this.pnlSubjectTextBox.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.tableLayoutPanel_Main.SetColumnSpan(this.pnlSubjectTextBox, 3);
            this.pnlSubjectTextBox.Controls.Add(this.textBox_Subject);
            this.pnlSubjectTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSubjectTextBox.Location = new System.Drawing.Point(123, 29);
            this.pnlSubjectTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSubjectTextBox.Name = "pnlSubjectTextBox";
            this.pnlSubjectTextBox.Size = new System.Drawing.Size(552, 29);
            this.pnlSubjectTextBox.TabIndex = 15;
            // 
            // textBox_Subject
            // 
            this.textBox_Subject.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.textBox_Subject.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Subject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Subject.Location = new System.Drawing.Point(0, 0);
            this.textBox_Subject.Name = "textBox_Subject";
            this.textBox_Subject.ReadOnly = true;
            this.textBox_Subject.Size = new System.Drawing.Size(552, 29);
            this.textBox_Subject.TabIndex = 0;
            this.textBox_Subject.Text = "";
            // 
            // pnlReminder
            // 
            this.pnlReminder.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.pnlReminder.Controls.Add(this.lblEndTime);
            this.pnlReminder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReminder.Location = new System.Drawing.Point(0, 159);
            this.pnlReminder.Margin = new System.Windows.Forms.Padding(0);
            this.pnlReminder.Name = "pnlReminder";
            this.pnlReminder.Size = new System.Drawing.Size(123, 32);
            this.pnlReminder.TabIndex = 16;
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEndTime.Location = new System.Drawing.Point(0, 0);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(58, 13);
            this.lblEndTime.TabIndex = 3;
            this.lblEndTime.Text = "End Time :";
            // 
            // pnlReminderDate
            // 
            this.pnlReminderDate.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.pnlReminderDate.Controls.Add(this.tblLayoutPnl_EndTime);
            this.pnlReminderDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReminderDate.Location = new System.Drawing.Point(123, 159);
            this.pnlReminderDate.Margin = new System.Windows.Forms.Padding(0);
            this.pnlReminderDate.Name = "pnlReminderDate";
            this.pnlReminderDate.Size = new System.Drawing.Size(184, 32);
            this.pnlReminderDate.TabIndex = 17;
            // 
            // tblLayoutPnl_EndTime
            // 
            this.tblLayoutPnl_EndTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tblLayoutPnl_EndTime.ColumnCount = 2;
            this.tblLayoutPnl_EndTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayoutPnl_EndTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblLayoutPnl_EndTime.Controls.Add(this.txtBox_EndDate, 0, 0);
            this.tblLayoutPnl_EndTime.Controls.Add(this.dateTimePicker_EndDate, 1, 0);
            this.tblLayoutPnl_EndTime.Location = new System.Drawing.Point(4, 5);
            this.tblLayoutPnl_EndTime.Margin = new System.Windows.Forms.Padding(0);
            this.tblLayoutPnl_EndTime.Name = "tblLayoutPnl_EndTime";
            this.tblLayoutPnl_EndTime.RowCount = 1;
            this.tblLayoutPnl_EndTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayoutPnl_EndTime.Size = new System.Drawing.Size(179, 23);
            this.tblLayoutPnl_EndTime.TabIndex = 1;
            // 
            // txtBox_EndDate
            // 
            this.txtBox_EndDate.BackColor = System.Drawing.Color.White;
            this.txtBox_EndDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBox_EndDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBox_EndDate.Location = new System.Drawing.Point(0, 0);
            this.txtBox_EndDate.Margin = new System.Windows.Forms.Padding(0);
            this.txtBox_EndDate.Name = "txtBox_EndDate";
            this.txtBox_EndDate.ReadOnly = true;
            this.txtBox_EndDate.Size = new System.Drawing.Size(159, 23);
            this.txtBox_EndDate.TabIndex = 1;
            this.txtBox_EndDate.Text = "";
            // 
            // dateTimePicker_EndDate
            // 
            this.dateTimePicker_EndDate.CustomFormat = "ddd M'/'d'/'yyyy";
            this.dateTimePicker_EndDate.Enabled = false;
            this.dateTimePicker_EndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_EndDate.Location = new System.Drawing.Point(159, 0);
            this.dateTimePicker_EndDate.Margin = new System.Windows.Forms.Padding(0);
            this.dateTimePicker_EndDate.Name = "dateTimePicker_EndDate";
            this.dateTimePicker_EndDate.Size = new System.Drawing.Size(16, 20);
            this.dateTimePicker_EndDate.TabIndex = 0;
            // 
            // pnlReminderTime
            // 
            this.pnlReminderTime.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.pnlReminderTime.Controls.Add(this.tableLayoutPanel1);
            this.pnlReminderTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReminderTime.Location = new System.Drawing.Point(307, 159);
            this.pnlReminderTime.Margin = new System.Windows.Forms.Padding(0);
            this.pnlReminderTime.Name = "pnlReminderTime";
            this.pnlReminderTime.Size = new System.Drawing.Size(184, 32);
            this.pnlReminderTime.TabIndex = 18;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.txtBox_EndTime, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBox_EndTime, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(178, 23);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // txtBox_EndTime
            // 
            this.txtBox_EndTime.BackColor = System.Drawing.Color.White;
            this.txtBox_EndTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBox_EndTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBox_EndTime.Location = new System.Drawing.Point(0, 0);
            this.txtBox_EndTime.Margin = new System.Windows.Forms.Padding(0);
            this.txtBox_EndTime.Name = "txtBox_EndTime";
            this.txtBox_EndTime.ReadOnly = true;
            this.txtBox_EndTime.Size = new System.Drawing.Size(158, 23);
            this.txtBox_EndTime.TabIndex = 3;
            this.txtBox_EndTime.Text = "";
            // 
            // comboBox_EndTime
            // 
            this.comboBox_EndTime.BackColor = System.Drawing.Color.White;
            this.comboBox_EndTime.DropDownHeight = 1;
            this.comboBox_EndTime.DropDownWidth = 16;
            this.comboBox_EndTime.Enabled = false;
            this.comboBox_EndTime.FormattingEnabled = true;
            this.comboBox_EndTime.IntegralHeight = false;
            this.comboBox_EndTime.Location = new System.Drawing.Point(158, 0);
            this.comboBox_EndTime.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_EndTime.MaxDropDownItems = 1;
            this.comboBox_EndTime.Name = "comboBox_EndTime";
            this.comboBox_EndTime.Size = new System.Drawing.Size(16, 21);
            this.comboBox_EndTime.TabIndex = 1;
            // 
            // pnlDueDateComboBox
            // 
            this.pnlDueDateComboBox.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.pnlDueDateComboBox.Controls.Add(this.tblLayoutPnl_StartTime);
            this.pnlDueDateComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDueDateComboBox.Location = new System.Drawing.Point(123, 110);
            this.pnlDueDateComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDueDateComboBox.Name = "pnlDueDateComboBox";
            this.pnlDueDateComboBox.Size = new System.Drawing.Size(184, 29);
            this.pnlDueDateComboBox.TabIndex = 7;
            // 
            // tblLayoutPnl_StartTime
            // 
            this.tblLayoutPnl_StartTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tblLayoutPnl_StartTime.ColumnCount = 2;
            this.tblLayoutPnl_StartTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayoutPnl_StartTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblLayoutPnl_StartTime.Controls.Add(this.dateTimePicker_StartDate, 1, 0);
            this.tblLayoutPnl_StartTime.Controls.Add(this.txtBox_StartTime, 0, 0);
            this.tblLayoutPnl_StartTime.Location = new System.Drawing.Point(4, 4);
            this.tblLayoutPnl_StartTime.Margin = new System.Windows.Forms.Padding(0);
            this.tblLayoutPnl_StartTime.Name = "tblLayoutPnl_StartTime";
            this.tblLayoutPnl_StartTime.RowCount = 1;
            this.tblLayoutPnl_StartTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayoutPnl_StartTime.Size = new System.Drawing.Size(180, 23);
            this.tblLayoutPnl_StartTime.TabIndex = 0;
            // 
            // dateTimePicker_StartDate
            // 
            this.dateTimePicker_StartDate.CalendarTrailingForeColor = System.Drawing.SystemColors.ControlText;
            this.dateTimePicker_StartDate.CustomFormat = "ddd M'/'d'/'yyyy";
            this.dateTimePicker_StartDate.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.dateTimePicker_StartDate.Enabled = false;
            this.dateTimePicker_StartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_StartDate.Location = new System.Drawing.Point(160, 0);
            this.dateTimePicker_StartDate.Margin = new System.Windows.Forms.Padding(0);
            this.dateTimePicker_StartDate.Name = "dateTimePicker_StartDate";
            this.dateTimePicker_StartDate.Size = new System.Drawing.Size(16, 20);
            this.dateTimePicker_StartDate.TabIndex = 0;
            // 
            // txtBox_StartTime
            // 
            this.txtBox_StartTime.BackColor = System.Drawing.Color.White;
            this.txtBox_StartTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBox_StartTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBox_StartTime.Location = new System.Drawing.Point(0, 0);
            this.txtBox_StartTime.Margin = new System.Windows.Forms.Padding(0);
            this.txtBox_StartTime.Name = "txtBox_StartTime";
            this.txtBox_StartTime.ReadOnly = true;
            this.txtBox_StartTime.Size = new System.Drawing.Size(160, 23);
            this.txtBox_StartTime.TabIndex = 1;
            this.txtBox_StartTime.Text = "";
            this.txtBox_StartTime.TextChanged += new System.EventHandler(this.txtBox_StartTime_TextChanged);
            // 
            // pnlPriority
            // 
            this.pnlPriority.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.pnlPriority.Controls.Add(this.tblLayoutPnl_StrtTime);
            this.pnlPriority.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPriority.Location = new System.Drawing.Point(307, 110);
            this.pnlPriority.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPriority.Name = "pnlPriority";
            this.pnlPriority.Size = new System.Drawing.Size(184, 29);
            this.pnlPriority.TabIndex = 9;
            // 
            // tblLayoutPnl_StrtTime
            // 
            this.tblLayoutPnl_StrtTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tblLayoutPnl_StrtTime.ColumnCount = 2;
            this.tblLayoutPnl_StrtTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayoutPnl_StrtTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblLayoutPnl_StrtTime.Controls.Add(this.txtBox_StrtTime, 0, 0);
            this.tblLayoutPnl_StrtTime.Controls.Add(this.comboBox_StartTime, 1, 0);
            this.tblLayoutPnl_StrtTime.Location = new System.Drawing.Point(5, 4);
            this.tblLayoutPnl_StrtTime.Name = "tblLayoutPnl_StrtTime";
            this.tblLayoutPnl_StrtTime.RowCount = 1;
            this.tblLayoutPnl_StrtTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayoutPnl_StrtTime.Size = new System.Drawing.Size(178, 23);
            this.tblLayoutPnl_StrtTime.TabIndex = 1;
            // 
            // txtBox_StrtTime
            // 
            this.txtBox_StrtTime.BackColor = System.Drawing.Color.White;
            this.txtBox_StrtTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBox_StrtTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBox_StrtTime.Location = new System.Drawing.Point(0, 0);
            this.txtBox_StrtTime.Margin = new System.Windows.Forms.Padding(0);
            this.txtBox_StrtTime.Name = "txtBox_StrtTime";
            this.txtBox_StrtTime.ReadOnly = true;
            this.txtBox_StrtTime.Size = new System.Drawing.Size(158, 23);
            this.txtBox_StrtTime.TabIndex = 2;
            this.txtBox_StrtTime.Text = "";
            // 
            // comboBox_StartTime
            // 
            this.comboBox_StartTime.BackColor = System.Drawing.Color.White;
            this.comboBox_StartTime.DropDownHeight = 1;
            this.comboBox_StartTime.DropDownWidth = 16;
            this.comboBox_StartTime.Enabled = false;
            this.comboBox_StartTime.FormattingEnabled = true;
            this.comboBox_StartTime.IntegralHeight = false;
            this.comboBox_StartTime.Location = new System.Drawing.Point(158, 0);
            this.comboBox_StartTime.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_StartTime.Name = "comboBox_StartTime";
            this.comboBox_StartTime.Size = new System.Drawing.Size(16, 21);
            this.comboBox_StartTime.TabIndex = 0;
            // 
            // pnlSeperator2
            // 
            this.pnlSeperator2.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.tableLayoutPanel_Main.SetColumnSpan(this.pnlSeperator2, 4);
            this.pnlSeperator2.Controls.Add(this.lblSeperator2);
            this.pnlSeperator2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSeperator2.Location = new System.Drawing.Point(0, 139);
            this.pnlSeperator2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSeperator2.Name = "pnlSeperator2";
            this.pnlSeperator2.Size = new System.Drawing.Size(675, 20);
            this.pnlSeperator2.TabIndex = 23;
            // 
            // lblSeperator2
            // 
            this.lblSeperator2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSeperator2.BackColor = System.Drawing.Color.FromArgb(119, 141, 197);
            this.lblSeperator2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSeperator2.ForeColor = System.Drawing.Color.FromArgb(119, 141, 197);
            this.lblSeperator2.Location = new System.Drawing.Point(6, 9);
            this.lblSeperator2.Name = "lblSeperator2";
            this.lblSeperator2.Size = new System.Drawing.Size(35, 2);
            this.lblSeperator2.TabIndex = 0;
            this.lblSeperator2.Text = "label1";
            // 
            // pnlRecurrenceString
            // 
            this.tableLayoutPanel_Main.SetColumnSpan(this.pnlRecurrenceString, 3);
            this.pnlRecurrenceString.Controls.Add(this.textBox_Recurrence);
            this.pnlRecurrenceString.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRecurrenceString.Location = new System.Drawing.Point(123, 191);
            this.pnlRecurrenceString.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRecurrenceString.Name = "pnlRecurrenceString";
            this.pnlRecurrenceString.Size = new System.Drawing.Size(552, 29);
            this.pnlRecurrenceString.TabIndex = 24;
            // 
            // textBox_Recurrence
            // 
            this.textBox_Recurrence.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.textBox_Recurrence.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Recurrence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Recurrence.Location = new System.Drawing.Point(0, 0);
            this.textBox_Recurrence.Name = "textBox_Recurrence";
            this.textBox_Recurrence.ReadOnly = true;
            this.textBox_Recurrence.Size = new System.Drawing.Size(552, 29);
            this.textBox_Recurrence.TabIndex = 0;
            this.textBox_Recurrence.Text = "";
            // 
            // pnlRecurrence
            // 
            this.pnlRecurrence.Controls.Add(this.lblRecurrence);
            this.pnlRecurrence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRecurrence.Location = new System.Drawing.Point(0, 191);
            this.pnlRecurrence.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRecurrence.Name = "pnlRecurrence";
            this.pnlRecurrence.Size = new System.Drawing.Size(123, 29);
            this.pnlRecurrence.TabIndex = 25;
            // 
            // lblRecurrence
            // 
            this.lblRecurrence.AutoSize = true;
            this.lblRecurrence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRecurrence.Location = new System.Drawing.Point(0, 0);
            this.lblRecurrence.Name = "lblRecurrence";
            this.lblRecurrence.Size = new System.Drawing.Size(69, 13);
            this.lblRecurrence.TabIndex = 0;
            this.lblRecurrence.Text = "Recurrence :";
            // 
            // pnlAttachment
            // 
            this.pnlAttachment.Controls.Add(this.lblAttachment);
            this.pnlAttachment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAttachment.Location = new System.Drawing.Point(0, 246);
            this.pnlAttachment.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAttachment.Name = "pnlAttachment";
            this.pnlAttachment.Size = new System.Drawing.Size(123, 29);
            this.pnlAttachment.TabIndex = 26;
            // 
            // lblAttachment
            // 
            this.lblAttachment.AutoSize = true;
            this.lblAttachment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAttachment.Location = new System.Drawing.Point(0, 0);
            this.lblAttachment.Name = "lblAttachment";
            this.lblAttachment.Size = new System.Drawing.Size(78, 13);
            this.lblAttachment.TabIndex = 0;
            this.lblAttachment.Text = "Attachment(s) :";
            // 
            // pnlAttachmentNames
            // 
            this.tableLayoutPanel_Main.SetColumnSpan(this.pnlAttachmentNames, 3);
            this.pnlAttachmentNames.Controls.Add(this.flowLayoutPanel_Attachments);
            this.pnlAttachmentNames.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAttachmentNames.Location = new System.Drawing.Point(123, 246);
            this.pnlAttachmentNames.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAttachmentNames.Name = "pnlAttachmentNames";
            this.pnlAttachmentNames.Size = new System.Drawing.Size(552, 29);
            this.pnlAttachmentNames.TabIndex = 27;
            // 
            // flowLayoutPanel_Attachments
            // 
            this.flowLayoutPanel_Attachments.AutoScroll = true;
            this.flowLayoutPanel_Attachments.Controls.Add(this.toolStrip_Attachments);
            this.flowLayoutPanel_Attachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_Attachments.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel_Attachments.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel_Attachments.Name = "flowLayoutPanel_Attachments";
            this.flowLayoutPanel_Attachments.Size = new System.Drawing.Size(552, 29);
            this.flowLayoutPanel_Attachments.TabIndex = 0;
            // 
            // toolStrip_Attachments
            // 
            this.toolStrip_Attachments.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip_Attachments.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip_Attachments.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip_Attachments.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_Attachments.Name = "toolStrip_Attachments";
            this.toolStrip_Attachments.Size = new System.Drawing.Size(1, 0);
            this.toolStrip_Attachments.TabIndex = 0;
            this.toolStrip_Attachments.Text = "toolStrip1";
            // 
            // pnlLocation
            // 
            this.pnlLocation.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.pnlLocation.Controls.Add(this.lblLocation);
            this.pnlLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLocation.Location = new System.Drawing.Point(0, 58);
            this.pnlLocation.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLocation.Name = "pnlLocation";
            this.pnlLocation.Size = new System.Drawing.Size(123, 33);
            this.pnlLocation.TabIndex = 1;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLocation.Location = new System.Drawing.Point(0, 0);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(54, 13);
            this.lblLocation.TabIndex = 1;
            this.lblLocation.Text = "Location :";
            // 
            // pnlLocationTextBox
            // 
            this.tableLayoutPanel_Main.SetColumnSpan(this.pnlLocationTextBox, 3);
            this.pnlLocationTextBox.Controls.Add(this.txtBox_Location);
            this.pnlLocationTextBox.Controls.Add(this.comboBox_Location);
            this.pnlLocationTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLocationTextBox.Location = new System.Drawing.Point(123, 58);
            this.pnlLocationTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLocationTextBox.Name = "pnlLocationTextBox";
            this.pnlLocationTextBox.Size = new System.Drawing.Size(552, 33);
            this.pnlLocationTextBox.TabIndex = 28;
            // 
            // txtBox_Location
            // 
            this.txtBox_Location.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.txtBox_Location.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBox_Location.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBox_Location.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtBox_Location.Location = new System.Drawing.Point(0, 0);
            this.txtBox_Location.Name = "txtBox_Location";
            this.txtBox_Location.ReadOnly = true;
            this.txtBox_Location.Size = new System.Drawing.Size(552, 33);
            this.txtBox_Location.TabIndex = 2;
            this.txtBox_Location.Text = "";
            // 
            // comboBox_Location
            // 
            this.comboBox_Location.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboBox_Location.Enabled = false;
            this.comboBox_Location.Location = new System.Drawing.Point(4, 6);
            this.comboBox_Location.Name = "comboBox_Location";
            this.comboBox_Location.Size = new System.Drawing.Size(545, 21);
            this.comboBox_Location.TabIndex = 1;
            this.comboBox_Location.Visible = false;
            this.comboBox_Location.SelectedIndexChanged += new System.EventHandler(this.comboBox_Location_SelectedIndexChanged);
            // 
            // pnlAllDayEvent
            // 
            this.pnlAllDayEvent.Controls.Add(this.checkBox_AllDayEvent);
            this.pnlAllDayEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAllDayEvent.Location = new System.Drawing.Point(491, 110);
            this.pnlAllDayEvent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAllDayEvent.Name = "pnlAllDayEvent";
            this.pnlAllDayEvent.Size = new System.Drawing.Size(184, 29);
            this.pnlAllDayEvent.TabIndex = 29;
            // 
            // checkBox_AllDayEvent
            // 
            this.checkBox_AllDayEvent.AutoSize = true;
            this.checkBox_AllDayEvent.Enabled = false;
            this.checkBox_AllDayEvent.Location = new System.Drawing.Point(4, 6);
            this.checkBox_AllDayEvent.Name = "checkBox_AllDayEvent";
            this.checkBox_AllDayEvent.Size = new System.Drawing.Size(87, 17);
            this.checkBox_AllDayEvent.TabIndex = 0;
            this.checkBox_AllDayEvent.Text = "All day event";
            this.checkBox_AllDayEvent.UseVisualStyleBackColor = true;
            // 
            // pnlBody
            // 
            this.tableLayoutPanel_Main.SetColumnSpan(this.pnlBody, 4);
            this.pnlBody.Controls.Add(this.webBrowser_Body);
            this.pnlBody.Controls.Add(this.richTextBox_msg);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(3, 278);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(669, 206);
            this.pnlBody.TabIndex = 30;
            // 
            // webBrowser_Body
            // 
            this.webBrowser_Body.CausesValidation = false;
            this.webBrowser_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser_Body.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser_Body.Location = new System.Drawing.Point(0, 0);
            this.webBrowser_Body.Margin = new System.Windows.Forms.Padding(0);
            this.webBrowser_Body.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser_Body.Name = "webBrowser_Body";
            this.webBrowser_Body.ScriptErrorsSuppressed = true;
            this.webBrowser_Body.Size = new System.Drawing.Size(669, 206);
            this.webBrowser_Body.TabIndex = 22;
            this.webBrowser_Body.Visible = false;
            this.webBrowser_Body.WebBrowserShortcutsEnabled = false;
            // 
            // richTextBox_msg
            // 
            this.richTextBox_msg.BackColor = System.Drawing.Color.White;
            this.richTextBox_msg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_msg.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_msg.Margin = new System.Windows.Forms.Padding(0);
            this.richTextBox_msg.Name = "richTextBox_msg";
            this.richTextBox_msg.ReadOnly = true;
            this.richTextBox_msg.Size = new System.Drawing.Size(669, 206);
            this.richTextBox_msg.TabIndex = 21;
            this.richTextBox_msg.Text = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbl_Header_Tag);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 220);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(123, 26);
            this.panel1.TabIndex = 33;
            // 
            // lbl_Header_Tag
            // 
            this.lbl_Header_Tag.AutoSize = true;
            this.lbl_Header_Tag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Header_Tag.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Header_Tag.Location = new System.Drawing.Point(0, 0);
            this.lbl_Header_Tag.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Header_Tag.Name = "lbl_Header_Tag";
            this.lbl_Header_Tag.Size = new System.Drawing.Size(32, 13);
            this.lbl_Header_Tag.TabIndex = 31;
            this.lbl_Header_Tag.Text = "Tag :";
            // 
            // panel2
            // 
            this.tableLayoutPanel_Main.SetColumnSpan(this.panel2, 3);
            this.panel2.Controls.Add(this.flowLayout_TagList);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(123, 220);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(552, 26);
            this.panel2.TabIndex = 34;
            // 
            // flowLayout_TagList
            // 
            this.flowLayout_TagList.AutoScroll = true;
            this.flowLayout_TagList.Controls.Add(this.toolStrip_Tag);
            this.flowLayout_TagList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayout_TagList.Location = new System.Drawing.Point(0, 0);
            this.flowLayout_TagList.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayout_TagList.Name = "flowLayout_TagList";
            this.flowLayout_TagList.Size = new System.Drawing.Size(552, 26);
            this.flowLayout_TagList.TabIndex = 32;
            // 
            // toolStrip_Tag
            // 
            this.toolStrip_Tag.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.toolStrip_Tag.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip_Tag.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1});
            this.toolStrip_Tag.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip_Tag.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_Tag.Name = "toolStrip_Tag";
            this.toolStrip_Tag.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip_Tag.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip_Tag.Size = new System.Drawing.Size(23, 23);
            this.toolStrip_Tag.TabIndex = 0;
            this.toolStrip_Tag.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // richTextBox_FolderPath
            // 
            this.richTextBox_FolderPath.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.richTextBox_FolderPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tableLayoutPanel_Main.SetColumnSpan(this.richTextBox_FolderPath, 3);
            this.richTextBox_FolderPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_FolderPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox_FolderPath.Location = new System.Drawing.Point(123, 0);
            this.richTextBox_FolderPath.Margin = new System.Windows.Forms.Padding(0);
            this.richTextBox_FolderPath.Name = "richTextBox_FolderPath";
            this.richTextBox_FolderPath.ReadOnly = true;
            this.richTextBox_FolderPath.Size = new System.Drawing.Size(552, 29);
            this.richTextBox_FolderPath.TabIndex = 36;
            this.richTextBox_FolderPath.Text = "";
            // 
            // TblLayoutPnlDueDate
            // 
            this.TblLayoutPnlDueDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TblLayoutPnlDueDate.ColumnCount = 2;
            this.TblLayoutPnlDueDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TblLayoutPnlDueDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.TblLayoutPnlDueDate.Controls.Add(this.dueDateTxtBox, 0, 0);
            this.TblLayoutPnlDueDate.Location = new System.Drawing.Point(0, 0);
            this.TblLayoutPnlDueDate.Name = "TblLayoutPnlDueDate";
            this.TblLayoutPnlDueDate.RowCount = 1;
            this.TblLayoutPnlDueDate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TblLayoutPnlDueDate.Size = new System.Drawing.Size(200, 100);
            this.TblLayoutPnlDueDate.TabIndex = 0;
            // 
            // dueDateTxtBox
            // 
            this.dueDateTxtBox.BackColor = System.Drawing.Color.White;
            this.dueDateTxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dueDateTxtBox.Location = new System.Drawing.Point(0, 0);
            this.dueDateTxtBox.Margin = new System.Windows.Forms.Padding(0);
            this.dueDateTxtBox.Name = "dueDateTxtBox";
            this.dueDateTxtBox.ReadOnly = true;
            this.dueDateTxtBox.Size = new System.Drawing.Size(183, 20);
            this.dueDateTxtBox.TabIndex = 2;
            // 
            // dateTimePicker_DueDate
            // 
            this.dateTimePicker_DueDate.CustomFormat = "ddd M'/'d'/'yyyy";
            this.dateTimePicker_DueDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePicker_DueDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_DueDate.Location = new System.Drawing.Point(218, 0);
            this.dateTimePicker_DueDate.Margin = new System.Windows.Forms.Padding(0);
            this.dateTimePicker_DueDate.Name = "dateTimePicker_DueDate";
            this.dateTimePicker_DueDate.Size = new System.Drawing.Size(17, 20);
            this.dateTimePicker_DueDate.TabIndex = 0;
            // 
            // DetailCalendarView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel_Main);
            this.Name = "DetailCalendarView";
            this.Size = new System.Drawing.Size(675, 487);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DetailCalendarView_Paint);
            this.Resize += new System.EventHandler(this.DetailCalendarView_Resize_1);
            this.tableLayoutPanel_Main.ResumeLayout(false);
            this.pnlSubject.ResumeLayout(false);
            this.pnlSubject.PerformLayout();
            this.panel_Path.ResumeLayout(false);
            this.panel_Path.PerformLayout();
            this.pnlDueDate.ResumeLayout(false);
            this.pnlDueDate.PerformLayout();
            this.pnlSeperator1.ResumeLayout(false);
            this.pnlSubjectTextBox.ResumeLayout(false);
            this.pnlReminder.ResumeLayout(false);
            this.pnlReminder.PerformLayout();
            this.pnlReminderDate.ResumeLayout(false);
            this.tblLayoutPnl_EndTime.ResumeLayout(false);
            this.pnlReminderTime.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlDueDateComboBox.ResumeLayout(false);
            this.tblLayoutPnl_StartTime.ResumeLayout(false);
            this.pnlPriority.ResumeLayout(false);
            this.tblLayoutPnl_StrtTime.ResumeLayout(false);
            this.pnlSeperator2.ResumeLayout(false);
            this.pnlRecurrenceString.ResumeLayout(false);
            this.pnlRecurrence.ResumeLayout(false);
            this.pnlRecurrence.PerformLayout();
            this.pnlAttachment.ResumeLayout(false);
            this.pnlAttachment.PerformLayout();
            this.pnlAttachmentNames.ResumeLayout(false);
            this.flowLayoutPanel_Attachments.ResumeLayout(false);
            this.flowLayoutPanel_Attachments.PerformLayout();
            this.pnlLocation.ResumeLayout(false);
            this.pnlLocation.PerformLayout();
            this.pnlLocationTextBox.ResumeLayout(false);
            this.pnlAllDayEvent.ResumeLayout(false);
            this.pnlAllDayEvent.PerformLayout();
            this.pnlBody.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.flowLayout_TagList.ResumeLayout(false);
            this.flowLayout_TagList.PerformLayout();
            this.toolStrip_Tag.ResumeLayout(false);
            this.toolStrip_Tag.PerformLayout();
            this.TblLayoutPnlDueDate.ResumeLayout(false);
            this.TblLayoutPnlDueDate.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Load and Paint address the tag row as RowStyles[8]. Inserting or removing a row above it
        /// changes which row those handlers collapse or show.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Main;
        private System.Windows.Forms.Panel pnlLocation;
        private System.Windows.Forms.Label lblLocation;
        private CG.Controls.Grid.DropDown.ExComboBox exComboBox_StartDate;
        private System.Windows.Forms.Panel pnlDueDate;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.Panel pnlDueDateComboBox;
        private CG.Controls.Grid.DropDown.ExComboBox exComboBox_DueDate;
        private System.Windows.Forms.Panel pnlPriority;
        private CG.Controls.Grid.DropDown.ExComboBox exComboBox1;
        private CG.Controls.Grid.DropDown.ExComboBox exComboBox_Status;
        private System.Windows.Forms.Panel pnlSubjectTextBox;
        private System.Windows.Forms.Panel pnlReminder;
        private CG.Controls.Grid.Checkbox.ExCheckBox exCheckBox_Reminder;
        private System.Windows.Forms.Panel pnlReminderDate;
        private System.Windows.Forms.DateTimePicker dateTimePicker_EndDate;
        private CG.Controls.Grid.DropDown.ExComboBox exComboBox_ReminderTime;
        private System.Windows.Forms.Panel pnlReminderTime;
        /// <summary>
        /// Body box for every body format in the highlighting overload. It shares pnlBody with
        /// webBrowser_Body, and AssignValues toggles which of the two is visible.
        /// </summary>
        private Tarro.Windows.Forms.RichTextBox richTextBox_msg;
        /// <summary>
        /// Disabled and 16 px wide. Its Value holds the start date, and its Text feeds
        /// txtBox_StartTime in the one-argument AssignValues.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePicker_StartDate;
        private System.Windows.Forms.ComboBox comboBox_EndTime;
        private System.Windows.Forms.Panel pnlSeperator1;
        private System.Windows.Forms.Panel pnlSeperator2;
        private System.Windows.Forms.Label lblSeperator2;
        private System.Windows.Forms.Panel pnlSubject;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Label lblSeperator1;
        private System.Windows.Forms.Panel pnlRecurrenceString;
        private Tarro.Windows.Forms.RichTextBox textBox_Recurrence;
        private System.Windows.Forms.Panel pnlRecurrence;
        private System.Windows.Forms.Label lblRecurrence;
        private System.Windows.Forms.Panel pnlAttachment;
        private System.Windows.Forms.Label lblAttachment;
        private System.Windows.Forms.Panel pnlAttachmentNames;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Attachments;
        private System.Windows.Forms.ToolStrip toolStrip_Attachments;
        /// <summary>
        /// Hidden and disabled. It holds the location only to drive SelectedIndexChanged, which
        /// copies the text into txtBox_Location.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_Location;
        private System.Windows.Forms.Panel pnlLocationTextBox;
        private System.Windows.Forms.ComboBox comboBox_StartTime;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.Panel pnlAllDayEvent;
        private System.Windows.Forms.CheckBox checkBox_AllDayEvent;
        /// <summary>
        /// Visible location box, filled by the combo box handler and then rewritten by AddValue
        /// when highlighting is used.
        /// </summary>
        private Tarro.Windows.Forms.RichTextBox txtBox_Location;
        /// <summary>
        /// Holds the start date text, not a time; txtBox_StrtTime holds the start time.
        /// </summary>
        private Tarro.Windows.Forms.RichTextBox txtBox_StartTime;
        /// <summary>
        /// Holds the end date text; txtBox_EndTime holds the end time.
        /// </summary>
        private Tarro.Windows.Forms.RichTextBox txtBox_EndDate;
        private Tarro.Windows.Forms.RichTextBox txtBox_EndTime;
        private Tarro.Windows.Forms.RichTextBox txtBox_StrtTime;
        private System.Windows.Forms.TableLayoutPanel tblLayoutPnl_StartTime;
        private System.Windows.Forms.TableLayoutPanel TblLayoutPnlDueDate;
        private System.Windows.Forms.TextBox dueDateTxtBox;
        private System.Windows.Forms.DateTimePicker dateTimePicker_DueDate;
        private System.Windows.Forms.TableLayoutPanel tblLayoutPnl_EndTime;
        private System.Windows.Forms.TableLayoutPanel tblLayoutPnl_StrtTime;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlBody;
        /// <summary>
        /// Public, so code outside this control can reach the HTML body browser directly.
        /// </summary>
        public System.Windows.Forms.WebBrowser webBrowser_Body;
        private System.Windows.Forms.Label lbl_Header_Tag;
        private System.Windows.Forms.FlowLayoutPanel flowLayout_TagList;
        /// <summary>
        /// AddTags fills this strip with tag labels; ClearValues empties it, together with the
        /// designer's toolStripButton1.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip_Tag;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Subject box; AddValue highlights it, and ClearValues empties it.
        /// </summary>
        private Tarro.Windows.Forms.RichTextBox textBox_Subject;
        private System.Windows.Forms.Label label_FolderPath;
        /// <summary>
        /// Folder path box in row 0, filled by AssignValues and highlighted through AddValue with
        /// the FOLDER_PATH attribute.
        /// </summary>
        private Tarro.Windows.Forms.RichTextBox richTextBox_FolderPath;
        private System.Windows.Forms.Panel panel_Path;

        #endregion
    }
}
