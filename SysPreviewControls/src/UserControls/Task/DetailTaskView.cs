/*
 * Shows one task item read-only in a WinForms grid of labels, read-only text boxes, and disabled
 * pickers and combo boxes. AssignValues first runs ClearValues and checks that the argument's
 * runtime type is the TaskItem type. It then copies each task field into a picker or combo box and
 * copies that control's display text into the text box laid over it. The recurrence line comes
 * from SetRecurrenceString, which calls MapWeekDays for weekly day lists. The attachment strip is
 * filled by an AttachmentPresenter, whose requests for attachment bytes are forwarded to the host
 * through EventGetSelectedAttachmentData. InitializeComponent must run before any other
 * constructor step, and the Load and Resize handlers keep separators and text boxes sized to the
 * current layout.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using TORTEZA.SysMessagingItems;
using SysPreviewControls.Classes;
using GalneVan.Tools.SysMVPCommon;
using CG.Controls.Grid.Checkbox;
using CG.Controls.Grid.DropDown;



namespace SysPreviewControls.UserControls.Task
{
    /// <summary>
    /// Read-only preview of one task item. AssignValues fills it and ClearValues empties it. Both
    /// marshal onto the UI thread themselves, so callers on any thread may call them.
    /// </summary>
    public class DetailTaskView : MVPUserControlView
    {

        #region Initialization
        /// <summary>
        /// Most methods here write caught exceptions and rejected arguments through this logger,
        /// giving the class name and a method name, and then carry on or return their default
        /// value.
        /// </summary>
        private Logger.ExceptionLogger m_objLogFile = new Logger.ExceptionLogger("");
        private System.Windows.Forms.ToolTip m_ToolTip;        
        /// <summary>
        /// Used only to strip tags from an HTML body in AssignValues.
        /// </summary>
        private CommonMethods m_commonMethods;
        /// <summary>
        /// Created in the constructor. AssignValues hands it the task's attachments and the tool
        /// strip, and its requests for attachment data come back through
        /// m_objAttachmentPresenter_EventGetSelectedAttachmentData.
        /// </summary>
        private AttachmentPresenter m_objAttachmentPresenter;
        /// <summary>
        /// Raised only from m_objAttachmentPresenter_EventGetSelectedAttachmentData. With no
        /// subscriber, the presenter receives null.
        /// </summary>
        public event GetSelectedAttachmentData EventGetSelectedAttachmentData;
        /// <summary>
        /// The host answers this. It gets the ID of the attachment the user picked and returns that
        /// attachment's bytes, or null.
        /// </summary>
        public delegate byte[] GetSelectedAttachmentData(Object SelectedAttachmentID);
        public event GetRecurrence EventGetRecurrenceData;
        public delegate string GetRecurrence();
        /// <summary>
        /// Builds the layout, empties or fills the three combo boxes, wires the attachment
        /// presenter and sets the captions. No task is shown until AssignValues is called.
        /// </summary>
        public DetailTaskView()
        {
            // Must stay first, because every step below reads or changes controls that this call
            // creates, and those fields are null before it.
            InitializeComponent();

            #region Setting flowlayoutpanel Padding
            //This will return the width of the vertical scroll which will be
            //used to set the Padding of the flow panel. This is done to avoid the horizontal
            //scroll bar to appear.
            int scrollbarWidth = SystemInformation.VerticalScrollBarWidth;
            // Right padding equal to the vertical scroll bar width keeps the attachment strip from
            // running under the scroll bar, so no horizontal scroll bar appears when the vertical
            // one does.
            flowLayoutPanel_Attachments.Padding = new Padding(0, 0, scrollbarWidth, 0);
            #endregion
            
            m_ToolTip = new ToolTip();
            m_commonMethods = new CommonMethods();

            #region ComboBox Text assignment of Status and Priority Combo Box
            FillStatusComboBox();
            FillPriorityComboBox();
            // The combo boxes are emptied or filled before ChangeLanguage runs. Only the reminder
            // time list gets entries; status and priority are shown through their Text alone.
            FillReminderTimeComboBox();
            #endregion

            m_objAttachmentPresenter = new AttachmentPresenter();
            // The presenter's attachment request is chained to this control's own event, so the
            // host never subscribes to the presenter directly.
            m_objAttachmentPresenter.EventGetSelectedAttachmentData += new AttachmentPresenter.GetAttachmentData(m_objAttachmentPresenter_EventGetSelectedAttachmentData);
            // Uses the same light blue (227, 239, 255) as the designer's panel backgrounds, so the
            // attachment strip does not stand out from the table around it.
            toolStrip_Attachments.BackColor = Color.FromArgb(227, 239, 255);

            // Replaces the designer's English captions with resource texts. It touches only
            // captions, so it can be called again later to switch language.
            ChangeLanguage();
        }

        /// <summary>
        /// Writes the time of the given date as text into the given combo box
        /// </summary>
        /// <param name="objDateTime"></param>
        /// <param name="objComboBox"></param>
        private void SetTimeToComboBox(DateTime objDateTime, ComboBox objComboBox)
        {
            // Produces 12-hour text with no leading zero on the hour, and only the time of day is
            // used. Examples: 14:30 gives "2:30 PM", 00:00 gives "12:00 AM" and 12:00 gives "12:00
            // PM".
            try
            {
                int intHour;
                String strMin;
                if (objDateTime.Hour < 12)
                {
                    intHour = objDateTime.Hour;
                    // Midnight is hour 0 in DateTime and is shown as 12 in 12-hour form.
                    if (intHour == 0) intHour = 12;
                    if (intHour > 12) intHour = intHour - 12;
                    strMin = objDateTime.Minute.ToString();
                    // Zero minutes become "00" so the text matches the "h:00" entries of the
                    // reminder time list.
                    if (strMin == "0") strMin = "00";
                    // A DropDown-style combo box shows any string set as its Text, so the result
                    // need not be one of the reminder list entries.
                    objComboBox.Text = intHour.ToString() + ":" + strMin + " AM";
                }
                else
                {
                    intHour = objDateTime.Hour;
                    // Noon stays 12. Only hours 13 to 23 are folded down to 1 to 11.
                    if (intHour > 12) intHour = intHour - 12;
                    strMin = objDateTime.Minute.ToString();
                    if (strMin == "0") strMin = "00";
                    objComboBox.Text = intHour.ToString() + ":" + strMin + " PM";
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("DetailTaskView", "SetTimeToComboBox", ex);
            }
        }

        /// <summary>
        /// Event fired when an attachment is selected in TaskView User Control
        /// </summary>
        /// <param name="SelectedAttachmentID">Name of the selected Attachment</param>
        /// <returns></returns>
        private byte[] m_objAttachmentPresenter_EventGetSelectedAttachmentData(Object SelectedAttachmentID)
        {
            // Stays null when nobody subscribes or when the host's handler throws, and the
            // presenter then receives that null.
            byte[] _objSelectedAttachmentData = null;

            try
            {

                if (EventGetSelectedAttachmentData != null)
                {
                    // Passes the presenter's ID object through unchanged and returns the host's
                    // array directly.
                    _objSelectedAttachmentData = EventGetSelectedAttachmentData(SelectedAttachmentID);
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("DetailTaskView", "m_objAttachmentPresenter_EventGetSelectedAttachmentData", ex);
            }

            return _objSelectedAttachmentData;
        }

        /// <summary>
        /// Runs once when the control first loads. After that, the Resize handler keeps the same
        /// widths.
        /// </summary>
        private void TaskViewUserControl_Load(object sender, EventArgs e)
        {
            try
            {
                // Both separators are sized from pnlSeperator2, which spans all six columns. The
                // 12 pixels leave 6 pixels on each side, matching the separators' left offset of
                // 6.
                lblSeperator1.Width = pnlSeperator2.Width - 12;
                lblSeperator2.Width = pnlSeperator2.Width - 12;

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("DetailTaskView", "TaskViewUserControl_Load", ex);
            }
        }

        /// <summary>
        /// Repeats the separator sizing from Load on every size change and keeps the read-only text
        /// boxes narrower than the controls beneath them. Example: with pnlSeperator2 at 690 pixels
        /// wide, each separator becomes 678 pixels.
        /// </summary>
        private void TaskViewUserControl_Resize(object sender, EventArgs e)
        {
            try
            {
                lblSeperator1.Width = pnlSeperator2.Width - 12;
                lblSeperator2.Width = pnlSeperator2.Width - 12;

                // Each read-only text box sits over its picker or combo box and is kept narrower
                // by a fixed amount. That leaves the drop-down arrow of the control underneath
                // visible. The offsets (13, 18, 20) are tied to the designer layout.
                startDateTxtBox.Width = dateTimePicker_StartDate.Width- 13;
                status_TxtBox.Width = comboBox_Status.Width- 20;
                dueDateTxtBox.Width = dateTimePicker_DueDate.Width - 13;
                priorityTxtBox.Width = comboBox_Priority.Width - 20;
                percentCompTxtBox.Width = numericUpDown_PercentComplete.Width - 18;
                reminderTxtBox.Width = dateTimePicker_ReminderDate.Width - 13;
                reminder2TxtBox.Width = comboBox_ReminderTime.Width - 18;

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("DetailTaskView", "TaskViewUserControl_Resize", ex);
            }
        }

        #endregion

        /// <summary>
        /// Shows a task. The argument must be a TaskItem. A null or any other type is logged and
        /// leaves the view cleared. Any exception is logged, and every field set before the failing
        /// step keeps its value.
        /// </summary>
        public void AssignValues(object p_objTask)
        {
            // Invoke is synchronous, so a background caller waits until the UI thread has run the
            // whole method. Any failure there is logged by that inner call, not by this catch.
            try
            {
                //Check whether invoke is needed or not.
                //If Required Cross threat call that involves invoke
                if (InvokeRequired)
                {
                    //AssignValues() signature is given in the method name. we need to specift method with arguments.
                    Invoke(new f_AssignValues(AssignValues), new object[] { p_objTask });
                }
                else
                {

                    // Clearing comes first so that an early return, or an exception part way
                    // through, never leaves values from the previous task on screen.
                    ClearValues();

                    // A null task leaves the view as ClearValues left it, with a log entry.
                    if (p_objTask == null)
                    {
                        m_objLogFile.LogError("DetailTaskView", "AssignValues", "Task object is null.");
                        return;
                    }


                    // Stays null unless the runtime type check below passes.
                    TaskItem _objTaskProperties = null;
                    // The type is matched by comparing its full name, ignoring case, with
                    // MessageClass.TaskItemNameSpace rather than by an "is" check. Renaming or
                    // moving TaskItem needs that constant changed to match.
                    if (p_objTask.GetType().ToString().ToLower() == MessageClass.TaskItemNameSpace.ToLower())
                    {
                        // GetType gives the runtime type, so an object of a class derived from
                        // TaskItem fails the name check above and is logged and rejected by the
                        // else branch.
                        _objTaskProperties = (TORTEZA.SysMessagingItems.TaskItem)p_objTask;

                        // Only the subject is trimmed. The owner below is shown exactly as stored.
                        if (!string.IsNullOrEmpty(_objTaskProperties.Subject))
                            textBox_Subject.Text = _objTaskProperties.Subject.Trim();
                        else textBox_Subject.Text = string.Empty;

                        // DateTime.MinValue marks "no date". A single-space custom format then
                        // makes the picker draw nothing, because its Value cannot be blank.
                        if (_objTaskProperties.StartDate != DateTime.MinValue)
                        {

                            {
                                // Restores the real format, because an earlier task without a
                                // start date left the blank " " format on this picker.
                                dateTimePicker_StartDate.CustomFormat = "ddd M'/'d'/'yyyy";
                            }
                            // A date outside the picker's MinDate to MaxDate range throws here.
                            // The outer catch logs it, and every field after this one stays
                            // cleared.
                            dateTimePicker_StartDate.Value = _objTaskProperties.StartDate;
                            // The text box copies the picker's formatted text, so it shows the
                            // "ddd M/d/yyyy" form set just above.
                            startDateTxtBox.Text = dateTimePicker_StartDate.Text;
                        }
                        else
                        {
                            // The text box is left empty from ClearValues, and the blank format
                            // hides the picker's MinDate.
                            dateTimePicker_StartDate.CustomFormat = " ";
                        }

                        Status obj_status = _objTaskProperties.Status;
                        // GetTaskStatus returns null for a status it does not map, which leaves
                        // both the combo box and the text box empty.
                        comboBox_Status.Text = GetTaskStatus(_objTaskProperties.Status);
                        // The text box copies the combo text, so it shows exactly what
                        // GetTaskStatus returned.
                        status_TxtBox.Text = comboBox_Status.Text;

                        if (_objTaskProperties.DueDate != DateTime.MinValue)
                        {

                            {
                                // Restored for the same reason as the start date format above.
                                dateTimePicker_DueDate.CustomFormat = "ddd M'/'d'/'yyyy";
                            }

                            dateTimePicker_DueDate.Value = _objTaskProperties.DueDate;
                            // Same copy-from-picker step as the start date, giving the "ddd
                            // M/d/yyyy" text.
                            dueDateTxtBox.Text = dateTimePicker_DueDate.Text;
                        }
                        else
                        {
                            dateTimePicker_DueDate.CustomFormat = " ";
                        }

                        // GetPriority turns any unknown importance number into the normal-priority
                        // text, so this field is left blank only if GetPriority itself fails.
                        comboBox_Priority.Text = GetPriority(_objTaskProperties.Importance);
                        priorityTxtBox.Text = comboBox_Priority.Text;

                        // NumericUpDown throws when the value lies outside its Minimum and
                        // Maximum, which default to 0 and 100. The outer catch then logs it and
                        // skips every field below.
                        numericUpDown_PercentComplete.Value = (decimal)_objTaskProperties.PercentComplete;
                        // The text box shows the control's decimal value as text. For example, 40
                        // is shown as "40".
                        percentCompTxtBox.Text = numericUpDown_PercentComplete.Value.ToString();

                        // The checkbox is disabled in the designer, so this only displays the flag
                        // and the user cannot change it.
                        checkBox_Reminder.Checked = _objTaskProperties.ReminderSet;
                        // A reminder flag without a time is shown as no reminder. The checkbox is
                        // unticked and the reminder fields stay cleared.
                        if (checkBox_Reminder.Checked)
                        {
                            if (_objTaskProperties.ReminderTime != DateTime.MinValue)
                            {

                                // The combo box text is set first because reminder2TxtBox copies
                                // it below.
                                SetTimeToComboBox(_objTaskProperties.ReminderTime, comboBox_ReminderTime);

                                dateTimePicker_ReminderDate.Value = _objTaskProperties.ReminderTime;
                                // Unlike the start and due dates, the reminder date uses the
                                // current culture's short date format rather than the picker's
                                // custom format.
                                reminderTxtBox.Text = _objTaskProperties.ReminderTime.ToShortDateString();
                                // Reads the text SetTimeToComboBox just wrote, for example "2:30
                                // PM".
                                reminder2TxtBox.Text = comboBox_ReminderTime.Text; 
                          
                            }
                            else checkBox_Reminder.Checked = false;
                        }
                        else
                        {
                            // Keeps the reminder picker and time combo disabled, as ClearValues
                            // already left them.
                            EnableOrDisableControls(false);
                            // A blank custom format makes the reminder picker show nothing, as
                            // with the start and due dates.
                            dateTimePicker_ReminderDate.CustomFormat = " ";
                            comboBox_ReminderTime.SelectedText = string.Empty;
                        }
                        if (!string.IsNullOrEmpty(_objTaskProperties.Owner))
                            textBox_Owner.Text = _objTaskProperties.Owner;
                        else textBox_Owner.Text = string.Empty;

                        // Only one body form is shown. Plain text wins over RTF, and RTF wins over
                        // HTML, which is shown with its tags stripped.
                        if (!string.IsNullOrEmpty(_objTaskProperties.Body))
                        {
                            // Shown as plain text with no formatting applied.
                            richTextBox_msg.Text = _objTaskProperties.Body;
                        }
                        else if (!string.IsNullOrEmpty(_objTaskProperties.RTFBody))
                        {
                            // RichTextBox throws ArgumentException for text that is not valid RTF.
                            // The outer catch then logs it, and the recurrence and attachments are
                            // not filled.
                            richTextBox_msg.Rtf = _objTaskProperties.RTFBody;
                        }
                        else if (!string.IsNullOrEmpty(_objTaskProperties.HTMLBody))
                        {
                            // A failure to strip the HTML is swallowed, so the body simply stays
                            // empty from ClearValues and the remaining fields are still filled.
                            try
                            {
                                richTextBox_msg.Text = m_commonMethods.StripHTML(_objTaskProperties.HTMLBody);
                            }
                            catch (Exception) { }
                        }
                        else
                        {
                            richTextBox_msg.Text = string.Empty;
                            // Setting Rtf to empty after Text also resets the RichTextBox
                            // formatting left from a previous RTF body.
                            richTextBox_msg.Rtf = string.Empty;

                        }

                        #region Recurrence
                        // SetRecurrenceString may return null. A TextBox treats a null Text as
                        // empty, so an unreadable pattern leaves the recurrence line blank.
                        if (_objTaskProperties.IsRecurring)
                        {
                            textBox_Recurrence.Text = SetRecurrenceString(_objTaskProperties);
                        }
                        else
                            textBox_Recurrence.Text = string.Empty;
                        #endregion
                        
                        // Attachments go through the presenter, which adds them to the tool strip.
                        // The strip was emptied in ClearValues, so items do not pile up across
                        // tasks.
                        m_objAttachmentPresenter.AddAttachments(((GenericMessageItem)_objTaskProperties).Attachments, ref toolStrip_Attachments);
                    }  //task object

                    else
                    {
                        // The view stays cleared, and a log message is written in place of an
                        // exception.
                        m_objLogFile.LogError("DetailTaskView", "AssignValues", "Parameter is of different type. It should be of type TaskItem");
                        return;
                    }

                }
            }

            catch (Exception ex)
            {
                // Logs and returns, so no exception from the try block reaches the caller.
                m_objLogFile.LogError("DetailTaskView", "AssignValues", ex);
            }
        }






        /// <summary>
        /// Builds a readable sentence such as "Occurs every 2 days effective &lt;start&gt; until
        /// &lt;end&gt; from &lt;time&gt;". Returns null when the task is not recurring, when the
        /// pattern is none of daily, weekly, monthly or yearly, when a monthly subtype is neither
        /// DayOfMonth nor OrdinalDay, or when an exception is logged.
        /// </summary>
        private string SetRecurrenceString(TaskItem p_objTaskItem)
        {
            // Failures in this method are logged under this name.
            string strMethodName = "readCalendarProperties";
            Recurrence _objReccurrence = null;
            string strRecurrenceString = null;
            DateTime dtStartDate;
            DateTime dtEndDate;
            Daily _objDaily = null;
            Weekly _objWeekly = null;
            Monthly _objMonthly = null;
            Yearly _objYearly = null;
            // Holds the shared time range that ends every sentence after "from".
            string _strTime = null;

            try
            {
                if (p_objTaskItem.IsRecurring)
                {
                    // Uses only the time-of-day parts of the recurrence start and end. In a US
                    // English culture, a start at 9:00 and an end at 10:30 give "9:00 AM to 10:30
                    // AM", so the sentence ends "from 9:00 AM to 10:30 AM".
                    _strTime = p_objTaskItem.ObjectRecurrence.RecurrenceStartDate.ToShortTimeString() + " to " + p_objTaskItem.ObjectRecurrence.RecurrenceEndDate.ToShortTimeString();

                    _objReccurrence = p_objTaskItem.ObjectRecurrence;
                    dtStartDate = _objReccurrence.RecurrenceStartDate;
                    dtEndDate = _objReccurrence.RecurrenceEndDate;

                    if (_objReccurrence != null)
                    {
                        // The branch is chosen by this name. Each branch reads only its own
                        // sub-object: DailyRecurrence, WeeklyRecurrence, MonthlyRecurrence or
                        // YearlyRecurrence.
                        string _strRecurrencePattern = _objReccurrence.RecurrencePattern.ToString();
                        // The pattern is matched on the lower-cased name of its ToString, so a
                        // renamed pattern value falls through to null.
                        if (_strRecurrencePattern.ToLower().Equals("daily"))
                        {
                            _objDaily = _objReccurrence.DailyRecurrence;
                            // NoEndDate picks the wording. Without an end date the sentence has no
                            // "until" part.
                            if (_objDaily.NoEndDate)
                            {
                                // An every-weekday recurrence ignores Interval and always reads
                                // "every weekday".
                                if (_objDaily.EveryWeekDay)
                                {
                                    strRecurrenceString = "Occurs every weekday effective " + dtStartDate.ToShortDateString() + " from " + _strTime;
                                }
                                else
                                {
                                    int _iInterval = _objDaily.Interval;
                                    // An interval of 1, or anything below it, reads "every day"
                                    // instead of "every 1 days".
                                    if (_iInterval > 1)
                                        strRecurrenceString = "Occurs every " + _iInterval.ToString() + " days effective " + dtStartDate.ToShortDateString() + " from " + _strTime;
                                    else
                                        strRecurrenceString = "Occurs every day effective " + dtStartDate.ToShortDateString() + " from " + _strTime;
                                }

                            }
                            else
                            {
                                dtEndDate = _objReccurrence.RecurrenceEndDate;
                                if (_objDaily.EveryWeekDay)
                                {
                                    strRecurrenceString = "Occurs every weekday effective " + dtStartDate.ToShortDateString() + " until " + dtEndDate.ToShortDateString() + " from " + _strTime;
                                }
                                else
                                {
                                    int _iInterval = _objDaily.Interval;
                                    // Example: an interval of 3 with an end date gives "Occurs
                                    // every 3 days effective <start> until <end> from <time>".
                                    if (_iInterval > 1)
                                        strRecurrenceString = "Occurs every " + _iInterval.ToString() + " days effective " + dtStartDate.ToShortDateString() + " until " + dtEndDate.ToShortDateString() + " from " + _strTime;
                                    else
                                        strRecurrenceString = "Occurs every day effective " + dtStartDate.ToShortDateString() + " until " + dtEndDate.ToShortDateString() + " from " + _strTime;
                                }
                            }

                        }
                        else if (_strRecurrencePattern.ToLower().Equals("weekly"))
                        {
                            _objWeekly = _objReccurrence.WeeklyRecurrence;
                            int _iInterval = _objWeekly.Interval;
                            // Holds day numbers separated by ';', such as "1;3", until MapWeekDays
                            // turns them into names.
                            string _strWeekDays = _objWeekly.WeekDays;

                            // Day numbers are turned into names only when some are present.
                            // Otherwise the raw value is used in the sentence.
                            if (!string.IsNullOrEmpty(_strWeekDays) && _strWeekDays != null)
                                MapWeekDays(ref _strWeekDays);
                            
                            if (_objWeekly.NoEndDate)
                            {

                                // Example: interval 2 with days "1;3" reads "Occurs every 2 weeks
                                // on Monday,Wednesday effective ...".
                                if (_iInterval > 1)
                                    strRecurrenceString = "Occurs every " + _iInterval.ToString() + " weeks on " + _strWeekDays + " effective " + dtStartDate.ToShortDateString() + " from " + _strTime;
                                else
                                    strRecurrenceString = "Occurs every " + _strWeekDays + " effective " + dtStartDate.ToShortDateString() + " from " + _strTime;
                            }
                            else
                            {
                                dtEndDate = _objReccurrence.RecurrenceEndDate;
                                // Same interval rule as the open-ended branch, with the end date
                                // added.
                                if (_iInterval > 1)
                                    strRecurrenceString = "Occurs every " + _iInterval.ToString() + " weeks on " + _strWeekDays + " effective " + dtStartDate.ToShortDateString() + " until " + dtEndDate.ToShortDateString() + " from " + _strTime;
                                else
                                {
                                    // When the day list is null, the sentence falls back to the
                                    // date range and time alone.
                                    if (_strWeekDays != null)
                                        strRecurrenceString = "Occurs every " + _strWeekDays + " effective " + dtStartDate.ToShortDateString() + " until " + dtEndDate.ToShortDateString() + " from " + _strTime;
                                    else
                                        strRecurrenceString = "Effective From " + dtStartDate.ToShortDateString() + " until " + dtEndDate.ToShortDateString() + " from " + _strTime;
                                }
                            }

                        }
                        else if (_strRecurrencePattern.ToLower().Equals("monthly"))
                        {
                            _objMonthly = _objReccurrence.MonthlyRecurrence;
                            // Only DayOfMonth and OrdinalDay produce text. Any other subtype
                            // leaves the result null.
                            RecSubType _recSubTypeMonthly = _objMonthly.RecSubType;
                            int _iInterval = _objMonthly.Interval;
                            if (_objMonthly.NoEndDate)
                            {
                                if (_recSubTypeMonthly == RecSubType.DayOfMonth)
                                {
                                    // For monthly recurrences the interval is always written as a
                                    // number, so 1 reads "of every 1 months".
                                    strRecurrenceString = "Occurs day " + _objMonthly.DayOfMonth + " of every " + _iInterval.ToString() + " months effective " + dtStartDate.ToShortDateString() + " from " + _strTime;
                                }
                                else if (_recSubTypeMonthly == RecSubType.OrdinalDay)
                                {
                                    // RepeatforUnit is inserted as it stands, right after "the".
                                    strRecurrenceString = "Occurs the " + _objMonthly.RepeatforUnit + " of every " + _iInterval.ToString() + " months effective " + dtStartDate.ToShortDateString() + " from " + _strTime;
                                }
                            }
                            else
                            {
                                dtEndDate = _objReccurrence.RecurrenceEndDate;
                                if (_recSubTypeMonthly == RecSubType.DayOfMonth)
                                {
                                    // Example: day 15 of every 2 months with an end date reads
                                    // "Occurs day 15 of every 2 months effective <start> until
                                    // <end> from <time>".
                                    strRecurrenceString = "Occurs day " + _objMonthly.DayOfMonth + " of every " + _iInterval.ToString() + " months effective " + dtStartDate.ToShortDateString() + " until " + dtEndDate.ToShortDateString() + " from " + _strTime;
                                }
                                else if (_recSubTypeMonthly == RecSubType.OrdinalDay)
                                {
                                    strRecurrenceString = "Occurs the " + _objMonthly.RepeatforUnit + " of every " + _iInterval.ToString() + " months effective " + dtStartDate.ToShortDateString() + " until " + dtEndDate.ToShortDateString() + " from " + _strTime;
                                }
                            }

                        }
                        else if (_strRecurrencePattern.ToLower().Equals("yearly"))
                        {
                            _objYearly = _objReccurrence.YearlyRecurrence;
                            int _iInterval = _objYearly.Interval;
                            // Unlike the monthly branch, every subtype other than DayOfMonth takes
                            // the else branch, so a yearly pattern always produces a sentence.
                            RecSubType _recSubTypeMonthly = _objYearly.RecSubType;
                            if (_objYearly.NoEndDate)
                            {
                                if (_recSubTypeMonthly == RecSubType.DayOfMonth)
                                {
                                    // The month comes from the enum value's name, followed by the
                                    // day number, as in "Occurs every <month name> 15 effective
                                    // ...".
                                    strRecurrenceString = "Occurs every " + _objYearly.MonthOfYearEnum.ToString() + " " + _objYearly.DayOfMonth + " effective " + dtStartDate.ToShortDateString() + " from " + _strTime;
                                }
                                else
                                {
                                    // Combines RepeatforUnit, the weekday enum name and the month
                                    // enum name.
                                    strRecurrenceString = "Occurs the " + _objYearly.RepeatforUnit + " " + _objYearly.WeekDaysEnum.ToString() + " of " + _objYearly.MonthOfYearEnum.ToString() + " effective " + dtStartDate.ToShortDateString() + " from " + _strTime;
                                }
                            }
                            else
                            {
                                dtEndDate = _objReccurrence.RecurrenceEndDate;
                                if (_recSubTypeMonthly == RecSubType.DayOfMonth)
                                {
                                    strRecurrenceString = "Occurs every " + _objYearly.MonthOfYearEnum.ToString() + " " + _objYearly.DayOfMonth + " effective " + dtStartDate.ToShortDateString() + " until " + dtEndDate.ToShortDateString() + " from " + _strTime;
                                }
                                else
                                {
                                    strRecurrenceString = "Occurs the " + _objYearly.RepeatforUnit + " " + _objYearly.WeekDaysEnum.ToString() + " of " + _objYearly.MonthOfYearEnum.ToString() + " effective " + dtStartDate.ToShortDateString() + " until " + dtEndDate.ToShortDateString() + " from " + _strTime;
                                }
                            }

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // The result is still null here, because each sentence is assigned as the last
                // step of its branch.
                m_objLogFile.LogError("DetailTaskView", strMethodName, ex);
            }
            finally
            {
                _objReccurrence = null;
                _objDaily = null;
                _objWeekly = null;
                _objMonthly = null;
                _objYearly = null;
                _strTime = null;

            }
            return strRecurrenceString;
        }


        /// <summary>
        /// Turns a ';'-separated list of day numbers (0 = Sunday to 6 = Saturday) into
        /// comma-separated names. Example: "1;3;5" gives "Monday,Wednesday,Friday". An unknown
        /// token adds only a comma. Only the leading and trailing commas are trimmed, so a bad
        /// token in the middle leaves ",,". On an exception the argument is left trimmed but not
        /// mapped.
        /// </summary>
        private void MapWeekDays(ref string p_weekDays)
        {
            string strMethodName = "MapWeekDays";
            string[] arrWeekDays = null;
            string strWeekDaysString = string.Empty;

            try
            {
                p_weekDays = p_weekDays.Trim();
                // Splits on ';' only, so "1;3;5" gives three tokens.
                arrWeekDays = p_weekDays.Split(';');
                foreach (string day in arrWeekDays)
                {
                    // Tokens must match exactly, so a token such as " 1" or "01" counts as
                    // unknown.
                    if (day.Equals("0")) strWeekDaysString = strWeekDaysString + "Sunday";
                    else if (day.Equals("1")) strWeekDaysString = strWeekDaysString + "Monday";
                    else if (day.Equals("2")) strWeekDaysString = strWeekDaysString + "Tuesday";
                    else if (day.Equals("3")) strWeekDaysString = strWeekDaysString + "Wednesday";
                    else if (day.Equals("4")) strWeekDaysString = strWeekDaysString + "Thursday";
                    else if (day.Equals("5")) strWeekDaysString = strWeekDaysString + "Friday";
                    else if (day.Equals("6")) strWeekDaysString = strWeekDaysString + "Saturday";
                    // A comma is added after every token, and the one left at the end is removed
                    // by the Trim below.
                    strWeekDaysString = strWeekDaysString + ",";

                }
                // Example: tokens "1" and "3" build "Monday,Wednesday,", and the trim gives
                // "Monday,Wednesday".
                strWeekDaysString = strWeekDaysString.Trim(',');
                p_weekDays = strWeekDaysString;

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("DetailTaskView", strMethodName, ex);
            }
        }



        #region Functions

        /// <summary>
        /// Enables or Disables the respective controls
        /// </summary>
        /// <param name="Enabled"></param>
        private void EnableOrDisableControls(bool Enabled)
        {
            // Switches the reminder picker and the time combo together. In this control it is only
            // called with false.
            try
            {
                dateTimePicker_ReminderDate.Enabled = Enabled;
                comboBox_ReminderTime.Enabled = Enabled;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("DetailTaskView", "EnableOrDisableControls", ex);
            }
        }

        /// <summary>
        /// Fills status combo box
        /// </summary>
        private void FillStatusComboBox()
        {
            try
            {

                // Clearing a non-empty list lets the method run more than once without leftover
                // entries. Nothing is added afterwards.
                if (comboBox_Status.Items.Count > 0)
                {
                    comboBox_Status.Items.Clear();
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("DetailTaskView", "FillStatusComboBox", ex);
            }
        }

        /// <summary>
        /// Fills the priority combo box
        /// </summary>
        private void FillPriorityComboBox()
        {
            try
            {

                // Same as the status combo: the list is only emptied.
                if (comboBox_Priority.Items.Count > 0)
                {
                    comboBox_Priority.Items.Clear();
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("DetailTaskView", "FillPriorityComboBox", ex);
            }
        }

        /// <summary>
        /// Fills the Reminder Time combo box
        /// </summary>
        private void FillReminderTimeComboBox()
        {
            try
            {
                // Clearing first keeps a second call from doubling the list.
                if (comboBox_ReminderTime.Items.Count > 0)
                {
                    comboBox_ReminderTime.Items.Clear();
                }

                // This loop adds 24 entries in the order "1:00 PM", "1:30 PM" through "11:30 PM",
                // then "12:00 AM" and "12:30 AM".
                for (int i = 1; i <= 12; i++)
                {
                    // Hour 12 of the first loop is labelled AM so the list opens at midnight; the
                    // other hours of that loop are PM.
                    if (i == 12)
                    {
                        comboBox_ReminderTime.Items.Add(i.ToString() + ":00 AM");
                        comboBox_ReminderTime.Items.Add(i.ToString() + ":30 AM");
                    }
                    else
                    {
                        comboBox_ReminderTime.Items.Add(i.ToString() + ":00 PM");
                        comboBox_ReminderTime.Items.Add(i.ToString() + ":30 PM");
                    }

                }

                // The second loop stops at 11 because 12 AM was already added by the first loop.
                for (int i = 1; i <= 11; i++)
                {
                    // Adds "1:00 AM" through "11:30 AM", 22 entries, for 46 in the list.
                    comboBox_ReminderTime.Items.Add(i.ToString() + ":00 AM");
                    comboBox_ReminderTime.Items.Add(i.ToString() + ":30 AM");
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("DetailTaskView", "FillReminderTimeComboBox", ex);
            }
        }

        /// <summary>
        /// Gets the Task Status
        /// </summary>
        /// <param name="p_objStatus"></param>
        /// <returns></returns>
        private string GetTaskStatus(Status p_objStatus)
        {
            // Starts null, and the chain below replaces it only for the five statuses it knows.
            string strTaskStatus = null;

            try
            {
                if (p_objStatus == Status.InProgress)
                {
                    // Each display text is a MessageClass.Task constant.
                    strTaskStatus = MessageClass.Task.TASK_STATUS_IN_PROGRESS;
                }
                else if (p_objStatus == Status.Complete)
                {
                    strTaskStatus = MessageClass.Task.TASK_STATUS_COMPLETED;
                }

                else if (p_objStatus == Status.Deferred)
                {
                    strTaskStatus = MessageClass.Task.TASK_STATUS_DEFERRED;
                }

                else if (p_objStatus == Status.NotStarted)
                {
                    strTaskStatus = MessageClass.Task.TASK_STATUS_NOT_STARTED;
                }

                else if (p_objStatus == Status.Waiting)
                {
                    strTaskStatus = MessageClass.Task.TASK_STATUS_WAITING;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("DetailTaskView", "GetTaskStatus", ex);
            }

            return strTaskStatus;
        }

        /// <summary>
        /// Gets the task priority
        /// </summary>
        /// <param name="Priority"></param>
        /// <returns></returns>
        private string GetPriority(int Priority)
        {
            // Ends up empty only if the switch itself fails. Every number otherwise maps to a
            // text.
            string strPriority = string.Empty;

            try
            {
                // The int is compared with the Importance values cast to int. A value outside Low,
                // Normal and High falls to default and shows the normal text.
                switch (Priority)
                {
                    case (int)Importance.Low:
                        strPriority = MessageClass.Task.TASK_PRIORITY_LOW;
                        break;
                    case (int)Importance.Normal:
                        strPriority = MessageClass.Task.TASK_PRIORITY_NORMAL;
                        break;
                    case (int)Importance.High:
                        strPriority = MessageClass.Task.TASK_PRIORITY_HIGH;
                        break;
                    default:
                        strPriority = MessageClass.Task.TASK_PRIORITY_NORMAL;
                        break;
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("DetailTaskView", "GetPriority", ex);
            }
            return strPriority;
        }

        /// <summary>
        /// Sets the caption texts from the language resources
        /// </summary>
        public void ChangeLanguage()
        {
            string strMethodName = "ChangeLanguage";
            try
            {
                // Sets captions only. Task values and combo entries are untouched, so this can run
                // while a task is shown.
                lblSubject.Text = ResourceFetcher.TaskOtherProperty.TASK_HEADER_SUBJECT;
                lblStartDate.Text = ResourceFetcher.TaskOtherProperty.TASK_HEADER_START_DATE;
                lblStatus.Text = ResourceFetcher.TaskOtherProperty.TASK_HEADER_STATUS;
                lblDueDate.Text = ResourceFetcher.TaskOtherProperty.TASK_HEADER_DUE_DATE;
                lblPriority.Text = ResourceFetcher.TaskOtherProperty.TASK_HEADER_PRIORITY;
                lblPercentComplete.Text = ResourceFetcher.TaskOtherProperty.TASK_HEADER_PERCENT_COMPLETE;
                checkBox_Reminder.Text = ResourceFetcher.TaskOtherProperty.TASK_HEADER_REMINDER;
                lblOwner.Text = ResourceFetcher.TaskOtherProperty.TASK_HEADER_OWNER;
                lblRecurrence.Text = ResourceFetcher.TaskOtherProperty.TASK_HEADER_RECURRENCE;
                lblAttachment.Text = ResourceFetcher.TaskOtherProperty.TASK_HEADER_ATTACHMENTS;


            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("DetailTaskView", strMethodName, ex);
            }
        }

        /// <summary>
        /// Clears the values
        /// </summary>
        public void ClearValues()
        {
            string strMethodName = "ClearValues";
            
            // Same synchronous Invoke as AssignValues. When AssignValues calls this, it is already
            // on the UI thread, so no second marshal happens.
            if (InvokeRequired)
            {
                Invoke(new ClearValuesDel(ClearValues));   
            }
            else
            {
                try
                {
                    textBox_Subject.Text = "";
                
                    startDateTxtBox.Text = "";
                    status_TxtBox.Text = "";
                    percentCompTxtBox.Text = "";

                    // A picker cannot hold no value, so its MinDate is used as the empty state.
                    dateTimePicker_StartDate.Value = dateTimePicker_StartDate.MinDate;
                    comboBox_Status.Text = string.Empty;

                    dateTimePicker_DueDate.Value = dateTimePicker_DueDate.MinDate;
                    comboBox_Priority.Text = string.Empty;

                    // 0 lies within the NumericUpDown's default range of 0 to 100, so this
                    // assignment stays in range.
                    numericUpDown_PercentComplete.Value = 0;

                    dueDateTxtBox.Text = string.Empty;
                    reminderTxtBox.Text = string.Empty;
                    reminder2TxtBox.Text = string.Empty;
                    checkBox_Reminder.Checked = false;
                    // Leaves both reminder controls disabled until a later call changes them.
                    EnableOrDisableControls(false);
                    comboBox_ReminderTime.SelectedText = "";

                    textBox_Owner.Text = string.Empty;
                    textBox_Recurrence.Text = "";
                    richTextBox_msg.Text = "";
                    // As in AssignValues, the Rtf is emptied after the Text so no earlier
                    // formatting remains.
                    richTextBox_msg.Rtf = "";
                    priorityTxtBox.Text = "";

                    // Removes the attachment buttons the presenter added for the previous task.
                    if (toolStrip_Attachments.Items.Count > 0)
                    {
                        toolStrip_Attachments.Items.Clear();
                    }
                }
                catch (Exception ex)
                {
                    m_objLogFile.LogError("DetailTaskView", strMethodName, ex);
                }
            }

            
        }

        /// <summary>
        /// Used to re-invoke ClearValues on the UI thread.
        /// </summary>
        internal delegate void ClearValuesDel();


        /// <summary>
        /// Used to re-invoke AssignValues on the UI thread with its single argument.
        /// </summary>
        internal delegate void f_AssignValues(Object f_Obj);
        #endregion

        #region GUI Code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Nothing in InitializeComponent assigns components, so it stays null here and only
            // base.Dispose runs, which disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailTaskView));
            this.tableLayoutPanel_Main = new System.Windows.Forms.TableLayoutPanel();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pnlSubject = new System.Windows.Forms.Panel();
            this.lblSubject = new System.Windows.Forms.Label();
            this.pnlPriority = new System.Windows.Forms.Panel();
            this.lblPriority = new System.Windows.Forms.Label();
            this.pnlPriorityComboBox = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.priorityTxtBox = new System.Windows.Forms.TextBox();
            this.comboBox_Priority = new System.Windows.Forms.ComboBox();
            this.pnlPercentCompleted = new System.Windows.Forms.Panel();
            this.lblPercentComplete = new System.Windows.Forms.Label();
            this.pnlSubjectTextBox = new System.Windows.Forms.Panel();
            this.textBox_Subject = new System.Windows.Forms.TextBox();
            this.pnlReminder = new System.Windows.Forms.Panel();
            this.checkBox_Reminder = new System.Windows.Forms.CheckBox();
            this.pnlReminderDate = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.reminderTxtBox = new System.Windows.Forms.TextBox();
            this.dateTimePicker_ReminderDate = new System.Windows.Forms.DateTimePicker();
            this.pnlReminderTime = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.reminder2TxtBox = new System.Windows.Forms.TextBox();
            this.comboBox_ReminderTime = new System.Windows.Forms.ComboBox();
            this.pictureBox_Reminder = new System.Windows.Forms.PictureBox();
            this.pnlOwner = new System.Windows.Forms.Panel();
            this.lblOwner = new System.Windows.Forms.Label();
            this.pnlOwnerValue = new System.Windows.Forms.Panel();
            this.textBox_Owner = new System.Windows.Forms.TextBox();
            this.pnlDueDate = new System.Windows.Forms.Panel();
            this.lblDueDate = new System.Windows.Forms.Label();
            this.pnlDueDateComboBox = new System.Windows.Forms.Panel();
            this.TblLayoutPnlDueDate = new System.Windows.Forms.TableLayoutPanel();
            this.dueDateTxtBox = new System.Windows.Forms.TextBox();
            this.dateTimePicker_DueDate = new System.Windows.Forms.DateTimePicker();
            this.pnlPercentCompleteNumberiUpDown = new System.Windows.Forms.Panel();
            this.percentCompTxtBox = new System.Windows.Forms.TextBox();
            this.numericUpDown_PercentComplete = new System.Windows.Forms.NumericUpDown();
            this.pnlStartDate = new System.Windows.Forms.Panel();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.pnlStartDateComboBox = new System.Windows.Forms.Panel();
            this.TblLayoutPnl_StartDate = new System.Windows.Forms.TableLayoutPanel();
            this.dateTimePicker_StartDate = new System.Windows.Forms.DateTimePicker();
            this.startDateTxtBox = new System.Windows.Forms.TextBox();
            this.pnlStatusComboBox = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.status_TxtBox = new System.Windows.Forms.TextBox();
            this.comboBox_Status = new System.Windows.Forms.ComboBox();
            this.pnlSeperator1 = new System.Windows.Forms.Panel();
            this.lblSeperator1 = new System.Windows.Forms.Label();
            this.pnlSeperator2 = new System.Windows.Forms.Panel();
            this.lblSeperator2 = new System.Windows.Forms.Label();
            this.pnlRecurrenceString = new System.Windows.Forms.Panel();
            this.textBox_Recurrence = new System.Windows.Forms.TextBox();
            this.pnlRecurrence = new System.Windows.Forms.Panel();
            this.lblRecurrence = new System.Windows.Forms.Label();
            this.richTextBox_msg = new System.Windows.Forms.RichTextBox();
            this.pnlAttachment = new System.Windows.Forms.Panel();
            this.lblAttachment = new System.Windows.Forms.Label();
            this.pnlAttachmentNames = new System.Windows.Forms.Panel();
            this.flowLayoutPanel_Attachments = new System.Windows.Forms.FlowLayoutPanel();
            this.toolStrip_Attachments = new System.Windows.Forms.ToolStrip();
            this.tableLayoutPanel_Main.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.pnlSubject.SuspendLayout();
            this.pnlPriority.SuspendLayout();
            this.pnlPriorityComboBox.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.pnlPercentCompleted.SuspendLayout();
            this.pnlSubjectTextBox.SuspendLayout();
            this.pnlReminder.SuspendLayout();
            this.pnlReminderDate.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlReminderTime.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Reminder)).BeginInit();
            this.pnlOwner.SuspendLayout();
            this.pnlOwnerValue.SuspendLayout();
            this.pnlDueDate.SuspendLayout();
            this.pnlDueDateComboBox.SuspendLayout();
            this.TblLayoutPnlDueDate.SuspendLayout();
            this.pnlPercentCompleteNumberiUpDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PercentComplete)).BeginInit();
            this.pnlStartDate.SuspendLayout();
            this.pnlStartDateComboBox.SuspendLayout();
            this.TblLayoutPnl_StartDate.SuspendLayout();
            this.pnlStatusComboBox.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.pnlSeperator1.SuspendLayout();
            this.pnlSeperator2.SuspendLayout();
            this.pnlRecurrenceString.SuspendLayout();
            this.pnlRecurrence.SuspendLayout();
            this.pnlAttachment.SuspendLayout();
            this.pnlAttachmentNames.SuspendLayout();
            this.flowLayoutPanel_Attachments.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_Main
            // 
            this.tableLayoutPanel_Main.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.tableLayoutPanel_Main.ColumnCount = 6;
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 153F));
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel_Main.Controls.Add(this.pnlStatus, 2, 2);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlSubject, 0, 0);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlPriority, 2, 3);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlPriorityComboBox, 3, 3);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlPercentCompleted, 4, 3);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlSubjectTextBox, 1, 0);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlReminder, 0, 5);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlReminderDate, 1, 5);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlReminderTime, 2, 5);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlOwner, 4, 5);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlOwnerValue, 5, 5);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlDueDate, 0, 3);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlDueDateComboBox, 1, 3);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlPercentCompleteNumberiUpDown, 5, 3);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlStartDate, 0, 2);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlStartDateComboBox, 1, 2);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlStatusComboBox, 3, 2);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlSeperator1, 0, 1);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlSeperator2, 0, 4);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlRecurrenceString, 1, 6);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlRecurrence, 0, 6);
            this.tableLayoutPanel_Main.Controls.Add(this.richTextBox_msg, 0, 8);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlAttachment, 0, 7);
            this.tableLayoutPanel_Main.Controls.Add(this.pnlAttachmentNames, 1, 7);
            this.tableLayoutPanel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Main.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Main.Name = "tableLayoutPanel_Main";
            this.tableLayoutPanel_Main.RowCount = 9;
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Main.Size = new System.Drawing.Size(690, 487);
            this.tableLayoutPanel_Main.TabIndex = 0;
            // 
            // pnlStatus
            // 
            this.pnlStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlStatus.Controls.Add(this.lblStatus);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStatus.Location = new System.Drawing.Point(306, 48);
            this.pnlStatus.Margin = new System.Windows.Forms.Padding(0);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(130, 33);
            this.pnlStatus.TabIndex = 4;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(4, 6);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(43, 13);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Status :";
            // 
            // pnlSubject
            // 
            this.pnlSubject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlSubject.Controls.Add(this.lblSubject);
            this.pnlSubject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSubject.Location = new System.Drawing.Point(0, 0);
            this.pnlSubject.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSubject.Name = "pnlSubject";
            this.pnlSubject.Size = new System.Drawing.Size(153, 29);
            this.pnlSubject.TabIndex = 0;
            // 
            // lblSubject
            // 
            this.lblSubject.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(2, 4);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(49, 13);
            this.lblSubject.TabIndex = 0;
            this.lblSubject.Text = "Subject :";
            // 
            // pnlPriority
            // 
            this.pnlPriority.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlPriority.Controls.Add(this.lblPriority);
            this.pnlPriority.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPriority.Location = new System.Drawing.Point(306, 81);
            this.pnlPriority.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPriority.Name = "pnlPriority";
            this.pnlPriority.Size = new System.Drawing.Size(130, 25);
            this.pnlPriority.TabIndex = 9;
            // 
            // lblPriority
            // 
            this.lblPriority.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPriority.AutoSize = true;
            this.lblPriority.Location = new System.Drawing.Point(4, 4);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(44, 13);
            this.lblPriority.TabIndex = 8;
            this.lblPriority.Text = "Priority :";
            // 
            // pnlPriorityComboBox
            // 
            this.pnlPriorityComboBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlPriorityComboBox.Controls.Add(this.tableLayoutPanel3);
            this.pnlPriorityComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPriorityComboBox.Location = new System.Drawing.Point(436, 81);
            this.pnlPriorityComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPriorityComboBox.Name = "pnlPriorityComboBox";
            this.pnlPriorityComboBox.Size = new System.Drawing.Size(76, 25);
            this.pnlPriorityComboBox.TabIndex = 10;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanel3.Controls.Add(this.priorityTxtBox, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.comboBox_Priority, 1, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(5, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(66, 20);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // priorityTxtBox
            // 
            this.priorityTxtBox.BackColor = System.Drawing.Color.White;
            this.priorityTxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priorityTxtBox.Location = new System.Drawing.Point(0, 0);
            this.priorityTxtBox.Margin = new System.Windows.Forms.Padding(0);
            this.priorityTxtBox.Name = "priorityTxtBox";
            this.priorityTxtBox.ReadOnly = true;
            this.priorityTxtBox.Size = new System.Drawing.Size(49, 20);
            this.priorityTxtBox.TabIndex = 3;
            // 
            // comboBox_Priority
            // 
            this.comboBox_Priority.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_Priority.DropDownHeight = 1;
            this.comboBox_Priority.Enabled = false;
            this.comboBox_Priority.FormattingEnabled = true;
            this.comboBox_Priority.IntegralHeight = false;
            this.comboBox_Priority.Location = new System.Drawing.Point(49, 0);
            this.comboBox_Priority.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_Priority.Name = "comboBox_Priority";
            this.comboBox_Priority.Size = new System.Drawing.Size(17, 21);
            this.comboBox_Priority.TabIndex = 0;
            // 
            // pnlPercentCompleted
            // 
            this.pnlPercentCompleted.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlPercentCompleted.Controls.Add(this.lblPercentComplete);
            this.pnlPercentCompleted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPercentCompleted.Location = new System.Drawing.Point(512, 81);
            this.pnlPercentCompleted.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPercentCompleted.Name = "pnlPercentCompleted";
            this.pnlPercentCompleted.Size = new System.Drawing.Size(100, 25);
            this.pnlPercentCompleted.TabIndex = 11;
            // 
            // lblPercentComplete
            // 
            this.lblPercentComplete.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPercentComplete.AutoSize = true;
            this.lblPercentComplete.Location = new System.Drawing.Point(2, 2);
            this.lblPercentComplete.Name = "lblPercentComplete";
            this.lblPercentComplete.Size = new System.Drawing.Size(68, 13);
            this.lblPercentComplete.TabIndex = 0;
            this.lblPercentComplete.Text = "% Complete :";
            // 
            // pnlSubjectTextBox
            // 
            this.pnlSubjectTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.tableLayoutPanel_Main.SetColumnSpan(this.pnlSubjectTextBox, 5);
            this.pnlSubjectTextBox.Controls.Add(this.textBox_Subject);
            this.pnlSubjectTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSubjectTextBox.Location = new System.Drawing.Point(153, 0);
            this.pnlSubjectTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSubjectTextBox.Name = "pnlSubjectTextBox";
            this.pnlSubjectTextBox.Size = new System.Drawing.Size(537, 29);
            this.pnlSubjectTextBox.TabIndex = 15;
            // 
            // textBox_Subject
            // 
            this.textBox_Subject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Subject.BackColor = System.Drawing.Color.White;
            this.textBox_Subject.Location = new System.Drawing.Point(4, 4);
            this.textBox_Subject.Name = "textBox_Subject";
            this.textBox_Subject.ReadOnly = true;
            this.textBox_Subject.Size = new System.Drawing.Size(530, 20);
            this.textBox_Subject.TabIndex = 0;
            // 
            // pnlReminder
            // 
            this.pnlReminder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlReminder.Controls.Add(this.checkBox_Reminder);
            this.pnlReminder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReminder.Location = new System.Drawing.Point(0, 126);
            this.pnlReminder.Margin = new System.Windows.Forms.Padding(0);
            this.pnlReminder.Name = "pnlReminder";
            this.pnlReminder.Size = new System.Drawing.Size(153, 32);
            this.pnlReminder.TabIndex = 16;
            // 
            // checkBox_Reminder
            // 
            this.checkBox_Reminder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox_Reminder.AutoSize = true;
            this.checkBox_Reminder.Enabled = false;
            this.checkBox_Reminder.Location = new System.Drawing.Point(4, 6);
            this.checkBox_Reminder.Name = "checkBox_Reminder";
            this.checkBox_Reminder.Size = new System.Drawing.Size(71, 17);
            this.checkBox_Reminder.TabIndex = 0;
            this.checkBox_Reminder.Text = "Reminder";
            this.checkBox_Reminder.UseVisualStyleBackColor = true;
            // 
            // pnlReminderDate
            // 
            this.pnlReminderDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlReminderDate.Controls.Add(this.tableLayoutPanel1);
            this.pnlReminderDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReminderDate.Location = new System.Drawing.Point(153, 126);
            this.pnlReminderDate.Margin = new System.Windows.Forms.Padding(0);
            this.pnlReminderDate.Name = "pnlReminderDate";
            this.pnlReminderDate.Size = new System.Drawing.Size(153, 32);
            this.pnlReminderDate.TabIndex = 17;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanel1.Controls.Add(this.reminderTxtBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dateTimePicker_ReminderDate, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(143, 20);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // reminderTxtBox
            // 
            this.reminderTxtBox.BackColor = System.Drawing.Color.White;
            this.reminderTxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reminderTxtBox.Location = new System.Drawing.Point(0, 0);
            this.reminderTxtBox.Margin = new System.Windows.Forms.Padding(0);
            this.reminderTxtBox.Name = "reminderTxtBox";
            this.reminderTxtBox.ReadOnly = true;
            this.reminderTxtBox.Size = new System.Drawing.Size(126, 20);
            this.reminderTxtBox.TabIndex = 3;
            // 
            // dateTimePicker_ReminderDate
            // 
            this.dateTimePicker_ReminderDate.CustomFormat = "ddd M\'/\'d\'/\'yyyy";
            this.dateTimePicker_ReminderDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePicker_ReminderDate.Enabled = false;
            this.dateTimePicker_ReminderDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_ReminderDate.Location = new System.Drawing.Point(126, 0);
            this.dateTimePicker_ReminderDate.Margin = new System.Windows.Forms.Padding(0);
            this.dateTimePicker_ReminderDate.Name = "dateTimePicker_ReminderDate";
            this.dateTimePicker_ReminderDate.Size = new System.Drawing.Size(17, 20);
            this.dateTimePicker_ReminderDate.TabIndex = 0;
            // 
            // pnlReminderTime
            // 
            this.pnlReminderTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.tableLayoutPanel_Main.SetColumnSpan(this.pnlReminderTime, 2);
            this.pnlReminderTime.Controls.Add(this.tableLayoutPanel4);
            this.pnlReminderTime.Controls.Add(this.pictureBox_Reminder);
            this.pnlReminderTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReminderTime.Location = new System.Drawing.Point(306, 126);
            this.pnlReminderTime.Margin = new System.Windows.Forms.Padding(0);
            this.pnlReminderTime.Name = "pnlReminderTime";
            this.pnlReminderTime.Size = new System.Drawing.Size(206, 32);
            this.pnlReminderTime.TabIndex = 18;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanel4.Controls.Add(this.reminder2TxtBox, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.comboBox_ReminderTime, 1, 0);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(7, 6);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(194, 20);
            this.tableLayoutPanel4.TabIndex = 2;
            // 
            // reminder2TxtBox
            // 
            this.reminder2TxtBox.BackColor = System.Drawing.Color.White;
            this.reminder2TxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reminder2TxtBox.Location = new System.Drawing.Point(0, 0);
            this.reminder2TxtBox.Margin = new System.Windows.Forms.Padding(0);
            this.reminder2TxtBox.Name = "reminder2TxtBox";
            this.reminder2TxtBox.ReadOnly = true;
            this.reminder2TxtBox.Size = new System.Drawing.Size(177, 20);
            this.reminder2TxtBox.TabIndex = 4;
            // 
            // comboBox_ReminderTime
            // 
            this.comboBox_ReminderTime.BackColor = System.Drawing.Color.White;
            this.comboBox_ReminderTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_ReminderTime.DropDownHeight = 1;
            this.comboBox_ReminderTime.Enabled = false;
            this.comboBox_ReminderTime.FormattingEnabled = true;
            this.comboBox_ReminderTime.IntegralHeight = false;
            this.comboBox_ReminderTime.Location = new System.Drawing.Point(177, 0);
            this.comboBox_ReminderTime.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_ReminderTime.MaxDropDownItems = 1;
            this.comboBox_ReminderTime.Name = "comboBox_ReminderTime";
            this.comboBox_ReminderTime.Size = new System.Drawing.Size(17, 21);
            this.comboBox_ReminderTime.TabIndex = 1;
            // 
            // pictureBox_Reminder
            // 
            this.pictureBox_Reminder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_Reminder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_Reminder.BackgroundImage")));
            this.pictureBox_Reminder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_Reminder.Location = new System.Drawing.Point(180, 6);
            this.pictureBox_Reminder.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_Reminder.Name = "pictureBox_Reminder";
            this.pictureBox_Reminder.Size = new System.Drawing.Size(23, 20);
            this.pictureBox_Reminder.TabIndex = 0;
            this.pictureBox_Reminder.TabStop = false;
            this.pictureBox_Reminder.Visible = false;
            // 
            // pnlOwner
            // 
            this.pnlOwner.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlOwner.Controls.Add(this.lblOwner);
            this.pnlOwner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOwner.Location = new System.Drawing.Point(512, 126);
            this.pnlOwner.Margin = new System.Windows.Forms.Padding(0);
            this.pnlOwner.Name = "pnlOwner";
            this.pnlOwner.Size = new System.Drawing.Size(100, 32);
            this.pnlOwner.TabIndex = 19;
            // 
            // lblOwner
            // 
            this.lblOwner.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOwner.AutoSize = true;
            this.lblOwner.Location = new System.Drawing.Point(7, 8);
            this.lblOwner.Name = "lblOwner";
            this.lblOwner.Size = new System.Drawing.Size(44, 13);
            this.lblOwner.TabIndex = 0;
            this.lblOwner.Text = "Owner :";
            // 
            // pnlOwnerValue
            // 
            this.pnlOwnerValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlOwnerValue.Controls.Add(this.textBox_Owner);
            this.pnlOwnerValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOwnerValue.Location = new System.Drawing.Point(612, 126);
            this.pnlOwnerValue.Margin = new System.Windows.Forms.Padding(0);
            this.pnlOwnerValue.Name = "pnlOwnerValue";
            this.pnlOwnerValue.Size = new System.Drawing.Size(78, 32);
            this.pnlOwnerValue.TabIndex = 20;
            // 
            // textBox_Owner
            // 
            this.textBox_Owner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Owner.BackColor = System.Drawing.Color.White;
            this.textBox_Owner.Location = new System.Drawing.Point(3, 6);
            this.textBox_Owner.Name = "textBox_Owner";
            this.textBox_Owner.ReadOnly = true;
            this.textBox_Owner.Size = new System.Drawing.Size(72, 20);
            this.textBox_Owner.TabIndex = 0;
            // 
            // pnlDueDate
            // 
            this.pnlDueDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlDueDate.Controls.Add(this.lblDueDate);
            this.pnlDueDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDueDate.Location = new System.Drawing.Point(0, 81);
            this.pnlDueDate.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDueDate.Name = "pnlDueDate";
            this.pnlDueDate.Size = new System.Drawing.Size(153, 25);
            this.pnlDueDate.TabIndex = 5;
            // 
            // lblDueDate
            // 
            this.lblDueDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDueDate.AutoSize = true;
            this.lblDueDate.Location = new System.Drawing.Point(3, 2);
            this.lblDueDate.Name = "lblDueDate";
            this.lblDueDate.Size = new System.Drawing.Size(57, 13);
            this.lblDueDate.TabIndex = 2;
            this.lblDueDate.Text = "Due date :";
            // 
            // pnlDueDateComboBox
            // 
            this.pnlDueDateComboBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlDueDateComboBox.Controls.Add(this.TblLayoutPnlDueDate);
            this.pnlDueDateComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDueDateComboBox.Location = new System.Drawing.Point(153, 81);
            this.pnlDueDateComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDueDateComboBox.Name = "pnlDueDateComboBox";
            this.pnlDueDateComboBox.Size = new System.Drawing.Size(153, 25);
            this.pnlDueDateComboBox.TabIndex = 7;
            // 
            // TblLayoutPnlDueDate
            // 
            this.TblLayoutPnlDueDate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TblLayoutPnlDueDate.ColumnCount = 2;
            this.TblLayoutPnlDueDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TblLayoutPnlDueDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.TblLayoutPnlDueDate.Controls.Add(this.dueDateTxtBox, 0, 0);
            this.TblLayoutPnlDueDate.Controls.Add(this.dateTimePicker_DueDate, 1, 0);
            this.TblLayoutPnlDueDate.Location = new System.Drawing.Point(4, 3);
            this.TblLayoutPnlDueDate.Name = "TblLayoutPnlDueDate";
            this.TblLayoutPnlDueDate.RowCount = 1;
            this.TblLayoutPnlDueDate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TblLayoutPnlDueDate.Size = new System.Drawing.Size(143, 20);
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
            this.dueDateTxtBox.Size = new System.Drawing.Size(126, 20);
            this.dueDateTxtBox.TabIndex = 2;
            // 
            // dateTimePicker_DueDate
            // 
            this.dateTimePicker_DueDate.CustomFormat = "ddd M\'/\'d\'/\'yyyy";
            this.dateTimePicker_DueDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePicker_DueDate.Enabled = false;
            this.dateTimePicker_DueDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_DueDate.Location = new System.Drawing.Point(126, 0);
            this.dateTimePicker_DueDate.Margin = new System.Windows.Forms.Padding(0);
            this.dateTimePicker_DueDate.Name = "dateTimePicker_DueDate";
            this.dateTimePicker_DueDate.Size = new System.Drawing.Size(17, 20);
            this.dateTimePicker_DueDate.TabIndex = 0;
            // 
            // pnlPercentCompleteNumberiUpDown
            // 
            this.pnlPercentCompleteNumberiUpDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlPercentCompleteNumberiUpDown.Controls.Add(this.percentCompTxtBox);
            this.pnlPercentCompleteNumberiUpDown.Controls.Add(this.numericUpDown_PercentComplete);
            this.pnlPercentCompleteNumberiUpDown.Location = new System.Drawing.Point(612, 81);
            this.pnlPercentCompleteNumberiUpDown.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPercentCompleteNumberiUpDown.Name = "pnlPercentCompleteNumberiUpDown";
            this.pnlPercentCompleteNumberiUpDown.Size = new System.Drawing.Size(78, 25);
            this.pnlPercentCompleteNumberiUpDown.TabIndex = 12;
            // 
            // percentCompTxtBox
            // 
            this.percentCompTxtBox.BackColor = System.Drawing.Color.White;
            this.percentCompTxtBox.Location = new System.Drawing.Point(3, 2);
            this.percentCompTxtBox.Name = "percentCompTxtBox";
            this.percentCompTxtBox.ReadOnly = true;
            this.percentCompTxtBox.Size = new System.Drawing.Size(30, 20);
            this.percentCompTxtBox.TabIndex = 4;
            // 
            // numericUpDown_PercentComplete
            // 
            this.numericUpDown_PercentComplete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.numericUpDown_PercentComplete.Location = new System.Drawing.Point(3, 2);
            this.numericUpDown_PercentComplete.Name = "numericUpDown_PercentComplete";
            this.numericUpDown_PercentComplete.Size = new System.Drawing.Size(47, 20);
            this.numericUpDown_PercentComplete.TabIndex = 0;
            // 
            // pnlStartDate
            // 
            this.pnlStartDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlStartDate.Controls.Add(this.lblStartDate);
            this.pnlStartDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStartDate.Location = new System.Drawing.Point(0, 48);
            this.pnlStartDate.Margin = new System.Windows.Forms.Padding(0);
            this.pnlStartDate.Name = "pnlStartDate";
            this.pnlStartDate.Size = new System.Drawing.Size(153, 33);
            this.pnlStartDate.TabIndex = 1;
            // 
            // lblStartDate
            // 
            this.lblStartDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Location = new System.Drawing.Point(3, 6);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(59, 13);
            this.lblStartDate.TabIndex = 1;
            this.lblStartDate.Text = "Start date :";
            // 
            // pnlStartDateComboBox
            // 
            this.pnlStartDateComboBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlStartDateComboBox.Controls.Add(this.TblLayoutPnl_StartDate);
            this.pnlStartDateComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStartDateComboBox.Location = new System.Drawing.Point(153, 48);
            this.pnlStartDateComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.pnlStartDateComboBox.Name = "pnlStartDateComboBox";
            this.pnlStartDateComboBox.Size = new System.Drawing.Size(153, 33);
            this.pnlStartDateComboBox.TabIndex = 3;
            // 
            // TblLayoutPnl_StartDate
            // 
            this.TblLayoutPnl_StartDate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TblLayoutPnl_StartDate.ColumnCount = 2;
            this.TblLayoutPnl_StartDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TblLayoutPnl_StartDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.TblLayoutPnl_StartDate.Controls.Add(this.dateTimePicker_StartDate, 1, 0);
            this.TblLayoutPnl_StartDate.Controls.Add(this.startDateTxtBox, 0, 0);
            this.TblLayoutPnl_StartDate.Location = new System.Drawing.Point(4, 6);
            this.TblLayoutPnl_StartDate.Name = "TblLayoutPnl_StartDate";
            this.TblLayoutPnl_StartDate.RowCount = 1;
            this.TblLayoutPnl_StartDate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TblLayoutPnl_StartDate.Size = new System.Drawing.Size(143, 20);
            this.TblLayoutPnl_StartDate.TabIndex = 0;
            // 
            // dateTimePicker_StartDate
            // 
            this.dateTimePicker_StartDate.CustomFormat = "ddd M\'/\'d\'/\'yyyy";
            this.dateTimePicker_StartDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePicker_StartDate.Enabled = false;
            this.dateTimePicker_StartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_StartDate.Location = new System.Drawing.Point(126, 0);
            this.dateTimePicker_StartDate.Margin = new System.Windows.Forms.Padding(0);
            this.dateTimePicker_StartDate.Name = "dateTimePicker_StartDate";
            this.dateTimePicker_StartDate.Size = new System.Drawing.Size(17, 20);
            this.dateTimePicker_StartDate.TabIndex = 0;
            // 
            // startDateTxtBox
            // 
            this.startDateTxtBox.BackColor = System.Drawing.Color.White;
            this.startDateTxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.startDateTxtBox.Location = new System.Drawing.Point(0, 0);
            this.startDateTxtBox.Margin = new System.Windows.Forms.Padding(0);
            this.startDateTxtBox.Name = "startDateTxtBox";
            this.startDateTxtBox.ReadOnly = true;
            this.startDateTxtBox.Size = new System.Drawing.Size(126, 20);
            this.startDateTxtBox.TabIndex = 1;
            // 
            // pnlStatusComboBox
            // 
            this.pnlStatusComboBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.tableLayoutPanel_Main.SetColumnSpan(this.pnlStatusComboBox, 3);
            this.pnlStatusComboBox.Controls.Add(this.tableLayoutPanel2);
            this.pnlStatusComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStatusComboBox.Location = new System.Drawing.Point(436, 48);
            this.pnlStatusComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.pnlStatusComboBox.Name = "pnlStatusComboBox";
            this.pnlStatusComboBox.Size = new System.Drawing.Size(254, 33);
            this.pnlStatusComboBox.TabIndex = 14;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanel2.Controls.Add(this.status_TxtBox, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.comboBox_Status, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(5, 6);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(246, 20);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // status_TxtBox
            // 
            this.status_TxtBox.BackColor = System.Drawing.Color.White;
            this.status_TxtBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.status_TxtBox.Location = new System.Drawing.Point(0, 0);
            this.status_TxtBox.Margin = new System.Windows.Forms.Padding(0);
            this.status_TxtBox.Name = "status_TxtBox";
            this.status_TxtBox.ReadOnly = true;
            this.status_TxtBox.Size = new System.Drawing.Size(229, 20);
            this.status_TxtBox.TabIndex = 2;
            // 
            // comboBox_Status
            // 
            this.comboBox_Status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_Status.DropDownHeight = 1;
            this.comboBox_Status.Enabled = false;
            this.comboBox_Status.FormattingEnabled = true;
            this.comboBox_Status.IntegralHeight = false;
            this.comboBox_Status.Location = new System.Drawing.Point(229, 0);
            this.comboBox_Status.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_Status.MaxDropDownItems = 1;
            this.comboBox_Status.Name = "comboBox_Status";
            this.comboBox_Status.Size = new System.Drawing.Size(17, 21);
            this.comboBox_Status.TabIndex = 0;
            // 
            // pnlSeperator1
            // 
            this.pnlSeperator1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.tableLayoutPanel_Main.SetColumnSpan(this.pnlSeperator1, 6);
            this.pnlSeperator1.Controls.Add(this.lblSeperator1);
            this.pnlSeperator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSeperator1.Location = new System.Drawing.Point(0, 29);
            this.pnlSeperator1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSeperator1.Name = "pnlSeperator1";
            this.pnlSeperator1.Size = new System.Drawing.Size(690, 19);
            this.pnlSeperator1.TabIndex = 22;
            // 
            // lblSeperator1
            // 
            this.lblSeperator1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSeperator1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(141)))), ((int)(((byte)(197)))));
            this.lblSeperator1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSeperator1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(141)))), ((int)(((byte)(197)))));
            this.lblSeperator1.Location = new System.Drawing.Point(6, 9);
            this.lblSeperator1.Name = "lblSeperator1";
            this.lblSeperator1.Size = new System.Drawing.Size(35, 2);
            this.lblSeperator1.TabIndex = 1;
            this.lblSeperator1.Text = "label1";
            // 
            // pnlSeperator2
            // 
            this.pnlSeperator2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.tableLayoutPanel_Main.SetColumnSpan(this.pnlSeperator2, 6);
            this.pnlSeperator2.Controls.Add(this.lblSeperator2);
            this.pnlSeperator2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSeperator2.Location = new System.Drawing.Point(0, 106);
            this.pnlSeperator2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSeperator2.Name = "pnlSeperator2";
            this.pnlSeperator2.Size = new System.Drawing.Size(690, 20);
            this.pnlSeperator2.TabIndex = 23;
            // 
            // lblSeperator2
            // 
            this.lblSeperator2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSeperator2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(141)))), ((int)(((byte)(197)))));
            this.lblSeperator2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSeperator2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(141)))), ((int)(((byte)(197)))));
            this.lblSeperator2.Location = new System.Drawing.Point(6, 9);
            this.lblSeperator2.Name = "lblSeperator2";
            this.lblSeperator2.Size = new System.Drawing.Size(35, 2);
            this.lblSeperator2.TabIndex = 0;
            this.lblSeperator2.Text = "label1";
            // 
            // pnlRecurrenceString
            // 
            this.tableLayoutPanel_Main.SetColumnSpan(this.pnlRecurrenceString, 5);
            this.pnlRecurrenceString.Controls.Add(this.textBox_Recurrence);
            this.pnlRecurrenceString.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRecurrenceString.Location = new System.Drawing.Point(153, 158);
            this.pnlRecurrenceString.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRecurrenceString.Name = "pnlRecurrenceString";
            this.pnlRecurrenceString.Size = new System.Drawing.Size(537, 29);
            this.pnlRecurrenceString.TabIndex = 24;
            // 
            // textBox_Recurrence
            // 
            this.textBox_Recurrence.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Recurrence.BackColor = System.Drawing.Color.White;
            this.textBox_Recurrence.Location = new System.Drawing.Point(4, 4);
            this.textBox_Recurrence.Name = "textBox_Recurrence";
            this.textBox_Recurrence.ReadOnly = true;
            this.textBox_Recurrence.Size = new System.Drawing.Size(530, 20);
            this.textBox_Recurrence.TabIndex = 0;
            // 
            // pnlRecurrence
            // 
            this.pnlRecurrence.Controls.Add(this.lblRecurrence);
            this.pnlRecurrence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRecurrence.Location = new System.Drawing.Point(0, 158);
            this.pnlRecurrence.Margin = new System.Windows.Forms.Padding(0);
            this.pnlRecurrence.Name = "pnlRecurrence";
            this.pnlRecurrence.Size = new System.Drawing.Size(153, 29);
            this.pnlRecurrence.TabIndex = 25;
            // 
            // lblRecurrence
            // 
            this.lblRecurrence.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRecurrence.AutoSize = true;
            this.lblRecurrence.Location = new System.Drawing.Point(2, 4);
            this.lblRecurrence.Name = "lblRecurrence";
            this.lblRecurrence.Size = new System.Drawing.Size(69, 13);
            this.lblRecurrence.TabIndex = 0;
            this.lblRecurrence.Text = "Recurrence :";
            // 
            // richTextBox_msg
            // 
            this.richTextBox_msg.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel_Main.SetColumnSpan(this.richTextBox_msg, 6);
            this.richTextBox_msg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_msg.Location = new System.Drawing.Point(0, 209);
            this.richTextBox_msg.Margin = new System.Windows.Forms.Padding(0);
            this.richTextBox_msg.Name = "richTextBox_msg";
            this.richTextBox_msg.ReadOnly = true;
            this.richTextBox_msg.Size = new System.Drawing.Size(690, 278);
            this.richTextBox_msg.TabIndex = 21;
            this.richTextBox_msg.Text = "";
            // 
            // pnlAttachment
            // 
            this.pnlAttachment.Controls.Add(this.lblAttachment);
            this.pnlAttachment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAttachment.Location = new System.Drawing.Point(0, 187);
            this.pnlAttachment.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAttachment.Name = "pnlAttachment";
            this.pnlAttachment.Size = new System.Drawing.Size(153, 22);
            this.pnlAttachment.TabIndex = 26;
            // 
            // lblAttachment
            // 
            this.lblAttachment.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAttachment.AutoSize = true;
            this.lblAttachment.Location = new System.Drawing.Point(1, 0);
            this.lblAttachment.Name = "lblAttachment";
            this.lblAttachment.Size = new System.Drawing.Size(72, 13);
            this.lblAttachment.TabIndex = 0;
            this.lblAttachment.Text = "Attachments :";
            // 
            // pnlAttachmentNames
            // 
            this.tableLayoutPanel_Main.SetColumnSpan(this.pnlAttachmentNames, 5);
            this.pnlAttachmentNames.Controls.Add(this.flowLayoutPanel_Attachments);
            this.pnlAttachmentNames.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAttachmentNames.Location = new System.Drawing.Point(153, 187);
            this.pnlAttachmentNames.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAttachmentNames.Name = "pnlAttachmentNames";
            this.pnlAttachmentNames.Size = new System.Drawing.Size(537, 22);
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
            this.flowLayoutPanel_Attachments.Size = new System.Drawing.Size(537, 22);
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
            // DetailTaskView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel_Main);
            this.Name = "DetailTaskView";
            this.Size = new System.Drawing.Size(690, 487);
            this.Load += new System.EventHandler(this.TaskViewUserControl_Load);
            this.Resize += new System.EventHandler(this.TaskViewUserControl_Resize);
            this.tableLayoutPanel_Main.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            this.pnlSubject.ResumeLayout(false);
            this.pnlSubject.PerformLayout();
            this.pnlPriority.ResumeLayout(false);
            this.pnlPriority.PerformLayout();
            this.pnlPriorityComboBox.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.pnlPercentCompleted.ResumeLayout(false);
            this.pnlPercentCompleted.PerformLayout();
            this.pnlSubjectTextBox.ResumeLayout(false);
            this.pnlSubjectTextBox.PerformLayout();
            this.pnlReminder.ResumeLayout(false);
            this.pnlReminder.PerformLayout();
            this.pnlReminderDate.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlReminderTime.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Reminder)).EndInit();
            this.pnlOwner.ResumeLayout(false);
            this.pnlOwner.PerformLayout();
            this.pnlOwnerValue.ResumeLayout(false);
            this.pnlOwnerValue.PerformLayout();
            this.pnlDueDate.ResumeLayout(false);
            this.pnlDueDate.PerformLayout();
            this.pnlDueDateComboBox.ResumeLayout(false);
            this.TblLayoutPnlDueDate.ResumeLayout(false);
            this.TblLayoutPnlDueDate.PerformLayout();
            this.pnlPercentCompleteNumberiUpDown.ResumeLayout(false);
            this.pnlPercentCompleteNumberiUpDown.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PercentComplete)).EndInit();
            this.pnlStartDate.ResumeLayout(false);
            this.pnlStartDate.PerformLayout();
            this.pnlStartDateComboBox.ResumeLayout(false);
            this.TblLayoutPnl_StartDate.ResumeLayout(false);
            this.TblLayoutPnl_StartDate.PerformLayout();
            this.pnlStatusComboBox.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.pnlSeperator1.ResumeLayout(false);
            this.pnlSeperator2.ResumeLayout(false);
            this.pnlRecurrenceString.ResumeLayout(false);
            this.pnlRecurrenceString.PerformLayout();
            this.pnlRecurrence.ResumeLayout(false);
            this.pnlRecurrence.PerformLayout();
            this.pnlAttachment.ResumeLayout(false);
            this.pnlAttachment.PerformLayout();
            this.pnlAttachmentNames.ResumeLayout(false);
            this.flowLayoutPanel_Attachments.ResumeLayout(false);
            this.flowLayoutPanel_Attachments.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        
       

        #endregion

        
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Fixed columns of 153, 130 and 100 pixels alternate with percent columns of 50, 25 and
        /// 25, so label columns keep their width while value columns share the rest. The last of
        /// the nine rows is sized at 100 percent for the message body.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Main;

        #region GUI Objects

        private System.Windows.Forms.Panel pnlStartDate;
        private System.Windows.Forms.Label lblStartDate;
        CG.Controls.Grid.DropDown.ExComboBox exComboBox_StartDate;
        private System.Windows.Forms.Panel pnlStartDateComboBox;
        private System.Windows.Forms.Panel pnlStatus;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Panel pnlDueDate;
        private System.Windows.Forms.Label lblDueDate;
        private System.Windows.Forms.Panel pnlDueDateComboBox;
        CG.Controls.Grid.DropDown.ExComboBox exComboBox_DueDate;
        private System.Windows.Forms.Label lblPriority;
        private System.Windows.Forms.Panel pnlPriority;
        private System.Windows.Forms.Panel pnlPriorityComboBox;
        CG.Controls.Grid.DropDown.ExComboBox exComboBox1;
        private System.Windows.Forms.Panel pnlPercentCompleted;
        private System.Windows.Forms.Label lblPercentComplete;
        private System.Windows.Forms.Panel pnlPercentCompleteNumberiUpDown;
        private System.Windows.Forms.Panel pnlStatusComboBox;
        CG.Controls.Grid.DropDown.ExComboBox exComboBox_Status;
        private System.Windows.Forms.Panel pnlSubjectTextBox;
        private System.Windows.Forms.TextBox textBox_Subject;
        /// <summary>
        /// Sits at the same position as percentCompTxtBox. The text box was added to the panel
        /// first, so it is drawn on top and leaves only the right part of this control visible.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_PercentComplete;
        private System.Windows.Forms.Panel pnlReminder;
        CG.Controls.Grid.Checkbox.ExCheckBox exCheckBox_Reminder;
        private System.Windows.Forms.Panel pnlReminderDate;
        /// <summary>
        /// Sits in a 17-pixel table column beside reminderTxtBox, so only its drop-down button
        /// shows.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePicker_ReminderDate;
        CG.Controls.Grid.DropDown.ExComboBox exComboBox_ReminderTime;
        private System.Windows.Forms.Panel pnlReminderTime;
        private System.Windows.Forms.PictureBox pictureBox_Reminder;
        private System.Windows.Forms.Panel pnlOwner;
        private System.Windows.Forms.Label lblOwner;
        private System.Windows.Forms.Panel pnlOwnerValue;
        private System.Windows.Forms.TextBox textBox_Owner;
        /// <summary>
        /// Spans all six columns of the last row, so it takes all the height left below the
        /// attachment strip.
        /// </summary>
        private System.Windows.Forms.RichTextBox richTextBox_msg;

        /// <summary>
        /// Uses the same 17-pixel arrangement as the reminder picker, next to dueDateTxtBox.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePicker_DueDate;
        /// <summary>
        /// Disabled and given a drop-down height of 1, so it shows only as an arrow beside
        /// priorityTxtBox and never opens a list.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_Priority;
        /// <summary>
        /// Same arrow-only setup as the priority combo, next to status_TxtBox.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_Status;
        /// <summary>
        /// Holds the time list from FillReminderTimeComboBox and is disabled like the other combo
        /// boxes.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_ReminderTime;
        private System.Windows.Forms.CheckBox checkBox_Reminder;
        private System.Windows.Forms.Panel pnlSeperator1;
        private System.Windows.Forms.Panel pnlSeperator2;
        private System.Windows.Forms.Label lblSeperator2;
        private System.Windows.Forms.Panel pnlSubject;
        private System.Windows.Forms.Label lblSubject;
        /// <summary>
        /// Sized from pnlSeperator2's width rather than its own panel's. Both panels span all six
        /// columns, so the widths match.
        /// </summary>
        private System.Windows.Forms.Label lblSeperator1;
        private System.Windows.Forms.DateTimePicker dateTimePicker_StartDate;
        private System.Windows.Forms.Panel pnlRecurrenceString;
        private System.Windows.Forms.TextBox textBox_Recurrence;
        private System.Windows.Forms.Panel pnlRecurrence;
        private System.Windows.Forms.Label lblRecurrence;
        private System.Windows.Forms.Panel pnlAttachment;
        private System.Windows.Forms.Label lblAttachment;
        private System.Windows.Forms.Panel pnlAttachmentNames;
        /// <summary>
        /// Scrolls when the tool strip grows past the 22-pixel row.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Attachments;
        /// <summary>
        /// Uses flow layout, so buttons added by the presenter wrap onto new lines inside the
        /// scrolling panel.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip_Attachments;
        /// <summary>
        /// The read-only text boxes show the values. The pickers and combo boxes beside them only
        /// supply the display text and the arrow.
        /// </summary>
        private TextBox priorityTxtBox;
        private TextBox dueDateTxtBox;
        private TextBox percentCompTxtBox;
        private TextBox startDateTxtBox;
        private TextBox status_TxtBox;
        private TextBox reminderTxtBox;
        private TextBox reminder2TxtBox;
        /// <summary>
        /// Each of these two-column tables puts a text box in a stretching column and its picker or
        /// combo box in a 17-pixel column.
        /// </summary>
        private TableLayoutPanel TblLayoutPnl_StartDate;
        private TableLayoutPanel TblLayoutPnlDueDate;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;



        #endregion

    }
}
