/*
 * Builds the export options' date filter from a saved settings node and keeps m_bInvalidSettings
 * current as the user edits it. The constructor applies the flag first and then each dated child.
 * Each of those changes raises the control's own handlers, so validity is already computed from
 * the loaded values when construction ends.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace ExportModule.UserControls
{
    /// <summary>
    /// Date filter of the export options: a check box that turns the filter on and a from/to date
    /// pair. The settings node carries the flag in its value attribute and FromDate/ToDate children
    /// written as day-month-year, as SaveDateFilterControlValueToXml stores them.
    /// </summary>
    public class DateFilterControl : UserControl
    {
        /// <summary>
        /// Starts false and is recomputed only in dateTimePicker_ValueChanged; the options code
        /// reads it from outside.
        /// </summary>
        public bool m_bInvalidSettings = false;
        public GalneVan.Tools.SysCheckBox.SysCheckBox sysCheckBoxDateFilter;
        public DateTimePicker dateTimePickerFromDate;
        public DateTimePicker dateTimePickerToDate;

        public DateFilterControl()
        {
            InitializeComponent();
        }

        public DateFilterControl(XmlNode p_xmlNode)
        {
            InitializeComponent();
            if (p_xmlNode != null)
            {
                // Only a value that lowercases to "true" checks the box; a missing attribute
                // leaves it unchecked.
                if (p_xmlNode.Attributes[Settings.XMLDoc.m_strAttribValue] != null)
                    sysCheckBoxDateFilter.Checked = p_xmlNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToLower() == "true";
                foreach (XmlNode l_child in p_xmlNode.ChildNodes)
                {
                    // Children without attributes, such as text or comment nodes, are skipped.
                    if (l_child.Attributes == null || l_child.Attributes[Settings.XMLDoc.m_strAttribValue] == null)
                        continue;
                    string[] l_parts = l_child.Attributes[Settings.XMLDoc.m_strAttribValue].Value.Split('-');
                    if (l_parts.Length >= 3)
                    {
                        // Parts are read as day-month-year, so parts[2] is the year and parts[0]
                        // the day; parts beyond the third are ignored. A non-numeric part makes
                        // int.Parse throw, and an impossible day or month makes the DateTime
                        // constructor throw.
                        DateTime l_date = new DateTime(int.Parse(l_parts[2]), int.Parse(l_parts[1]), int.Parse(l_parts[0]));
                        if (l_child.Name == "FromDate")
                            dateTimePickerFromDate.Value = l_date;
                        else if (l_child.Name == "ToDate")
                            dateTimePickerToDate.Value = l_date;
                    }
                }
            }
            // Needed when the box stays unchecked: CheckedChanged never fires then, and the
            // pickers would stay enabled.
            SetDatesEnabled();
        }

        private void InitializeComponent()
        {
            this.sysCheckBoxDateFilter = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.dateTimePickerFromDate = new DateTimePicker();
            this.dateTimePickerToDate = new DateTimePicker();
            this.SuspendLayout();
            this.sysCheckBoxDateFilter.AutoSize = true;
            this.sysCheckBoxDateFilter.Location = new System.Drawing.Point(6, 6);
            this.sysCheckBoxDateFilter.Text = "Date Filter";
            this.sysCheckBoxDateFilter.CheckedChanged += new EventHandler(sysCheckBoxDateFilter_CheckedChanged);
            this.dateTimePickerFromDate.Format = DateTimePickerFormat.Short;
            this.dateTimePickerFromDate.Location = new System.Drawing.Point(24, 32);
            this.dateTimePickerFromDate.Size = new System.Drawing.Size(120, 20);
            this.dateTimePickerFromDate.ValueChanged += new EventHandler(dateTimePicker_ValueChanged);
            this.dateTimePickerToDate.Format = DateTimePickerFormat.Short;
            this.dateTimePickerToDate.Location = new System.Drawing.Point(160, 32);
            this.dateTimePickerToDate.Size = new System.Drawing.Size(120, 20);
            this.dateTimePickerToDate.ValueChanged += new EventHandler(dateTimePicker_ValueChanged);
            this.Controls.Add(this.sysCheckBoxDateFilter);
            this.Controls.Add(this.dateTimePickerFromDate);
            this.Controls.Add(this.dateTimePickerToDate);
            this.Name = "DateFilterControl";
            this.Size = new System.Drawing.Size(420, 62);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void SetDatesEnabled()
        {
            dateTimePickerFromDate.Enabled = sysCheckBoxDateFilter.Checked;
            dateTimePickerToDate.Enabled = sysCheckBoxDateFilter.Checked;
        }

        private void sysCheckBoxDateFilter_CheckedChanged(object sender, EventArgs e)
        {
            SetDatesEnabled();
            // Recomputes validity, so turning the filter off clears m_bInvalidSettings at once.
            dateTimePicker_ValueChanged(sender, e);
        }

        /// <summary>
        /// A range is invalid when the filter is on and the start is after the end or either date
        /// is after today (the rule of Message.START_DATE_... and SELECTED_DATE_...).
        /// </summary>
        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            // Only dates are compared, so the time of day is ignored. Testing only the end against
            // today is enough: a start after today is either after the end or before an end that
            // is also after today.
            m_bInvalidSettings = sysCheckBoxDateFilter.Checked &&
                (dateTimePickerFromDate.Value.Date > dateTimePickerToDate.Value.Date || dateTimePickerToDate.Value.Date > DateTime.Today);
        }
    }
}
