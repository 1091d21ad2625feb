/*
 * Modal dialog that collects one start/end pair and broadcasts it through a static event, so the
 * dialog needs no reference to the grids that receive it. Cancel closes it without raising
 * anything. OK checks the pair and raises the event only when every check passes.
 */
using System;
using System.Windows.Forms;
using GalneVan.Tools;

namespace ExportModule.UserControls
{
    /// <summary>
    /// Dialog that asks for one date range; on OK it raises EventAddDateRange, which every
    /// DateRangeControl listens to and adds the range to its grid.
    /// </summary>
    public class DateRange : Form
    {
        public delegate void addDateRange(DateTime startdate, DateTime enddate);
        /// <summary>
        /// Static, so one raise reaches every subscriber from every instance. Subscribers stay
        /// referenced until they remove their handlers.
        /// </summary>
        public static event addDateRange EventAddDateRange;

        private DateTimePicker dateTimePickerStart;
        private DateTimePicker dateTimePickerEnd;
        private Button btnOK;
        private Button btnCancel;

        public DateRange()
        {
            dateTimePickerStart = new DateTimePicker();
            dateTimePickerEnd = new DateTimePicker();
            btnOK = new Button();
            btnCancel = new Button();
            dateTimePickerStart.Location = new System.Drawing.Point(12, 12);
            dateTimePickerEnd.Location = new System.Drawing.Point(12, 40);
            btnOK.Text = "OK";
            btnOK.Location = new System.Drawing.Point(12, 72);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "Cancel";
            btnCancel.Location = new System.Drawing.Point(100, 72);
            // Closes a modal dialog without running btnOK_Click, so nothing is added.
            btnCancel.DialogResult = DialogResult.Cancel;
            base.Controls.AddRange(new Control[] { dateTimePickerStart, dateTimePickerEnd, btnOK, btnCancel });
            // Enter runs the same checks as a click.
            base.AcceptButton = btnOK;
            base.CancelButton = btnCancel;
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.StartPosition = FormStartPosition.CenterParent;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.ClientSize = new System.Drawing.Size(240, 108);
            base.Text = Settings.Constant.m_Product;
        }

        /// <summary>
        /// The start may not be after the end, nor either after today.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Checks run in this order and only the first failure is shown. For example, a start
            // of tomorrow and an end of today reports the start-after-today message, not
            // start-after-end.
            if (dateTimePickerStart.Value.Date > DateTime.Today)
            {
                // The five-argument ShowAlert drops its first argument; the product name becomes
                // the title.
                SysUtil.ShowAlert("PrinoVex ", Settings.Constant.m_Product, Settings.Message.START_DATE_SHOULD_NOT_BE_GREATER_THAN_CURRENT_DATE_PLEASE_SELECT_PROPER_DATE_RANGE, Choice.OK, IconType.Warning);
                return;
            }
            if (dateTimePickerEnd.Value.Date > DateTime.Today)
            {
                SysUtil.ShowAlert("PrinoVex ", Settings.Constant.m_Product, Settings.Message.SELECTED_DATE_SHOULD_NOT_BE_GREATER_THAN_CURRENT_DATE_PLEASE_SELECT_PROPER_DATE_RANGE, Choice.OK, IconType.Warning);
                return;
            }
            if (dateTimePickerStart.Value.Date > dateTimePickerEnd.Value.Date)
            {
                SysUtil.ShowAlert("PrinoVex ", Settings.Constant.m_Product, Settings.Message.START_DATE_SHOULD_NOT_BE_GREATER_THAN_END_DATE_PLEASE_SELECT_PROPER_DATE_RANGE, Choice.OK, IconType.Warning);
                return;
            }
            // Raised before closing, with the time of day removed from both dates.
            if (EventAddDateRange != null)
                EventAddDateRange(dateTimePickerStart.Value.Date, dateTimePickerEnd.Value.Date);
            // Returns OK to a ShowDialog caller; Close also ends a dialog that was shown
            // modelessly.
            base.DialogResult = DialogResult.OK;
            base.Close();
        }
    }
}
