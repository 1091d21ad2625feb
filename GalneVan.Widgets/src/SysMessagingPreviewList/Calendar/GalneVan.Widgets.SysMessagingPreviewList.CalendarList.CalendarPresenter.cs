/*
 * Turns appointment items into data rows of the calendar table schema and fetches appointments by
 * ID through an event. GetCalendarRow fills a row the caller has already created, which
 * CalendarListView.AddCalendar then appends. AddCalendar makes its own row from a table it builds
 * when first needed. Errors are logged, so callers get a partly filled row or null instead of an
 * exception.
 */
using TORTEZA.SysMessagingItems;
using System;
using System.Data;
using System.Windows.Forms;

namespace GalneVan.Widgets.SysMessagingPreviewList.Calendar
{
    internal class CalendarPresenter
    {
        #region Private Variables

        /// <summary>
        /// Built on first use by AddCalendar to supply the row schema; rows made from it are not
        /// added to it here.
        /// </summary>
        internal DataTable DTCalendar = null;

        #region Delegate

        internal delegate object OnGettingCalendar(object p_obj);

        #endregion Delegate

        #region Events

        internal event OnGettingCalendar eOnGetCalendar;

        #endregion Events

        #endregion Private Variables

        /// <summary>
        /// Returns a detached row in which IsAttachment holds a bool and CalendarID holds the whole
        /// Appointment_ID object. GetCalendarRow, by contrast, stores an image and the
        /// strCalendarID string in those fields.
        /// </summary>
        internal DataRow AddCalendar(object p_objCalItem)
        {
            string strMethodName = "AddCalendar";
            DataRow drCalendarRow = null;
            AppointmentItem objCalendar = null;
            try
            {
                // An argument that is not an AppointmentItem throws before any row exists, so the
                // method logs the error and returns null.
                objCalendar = (AppointmentItem)p_objCalItem;
                if (DTCalendar == null)
                    DTCalendar = DataStore.GetEmptyCalendarFieldsDT();

                drCalendarRow = DTCalendar.NewRow();
                drCalendarRow["CheckItem"] = false;

                if (objCalendar.Attachments != null && objCalendar.Attachments.Count > 0)
                    drCalendarRow["IsAttachment"] = true;
                else
                    drCalendarRow["IsAttachment"] = false;

                drCalendarRow["Subject"] = objCalendar.Subject;
                drCalendarRow["Category"] = objCalendar.Categories;
                drCalendarRow["StartDate"] = objCalendar.Start;
                drCalendarRow["End"] = objCalendar.End;
                drCalendarRow["Location"] = objCalendar.Location;
                drCalendarRow["CalendarID"] = objCalendar.Appointment_ID;
                drCalendarRow["RecPattern"] = objCalendar.RecurrenceString;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarPresenter", strMethodName, ex);
            }
            return drCalendarRow;
        }

        /// <summary>
        /// fetches the calendar item for the given appointment id
        /// through the eOnGetCalendar event
        /// </summary>
        /// <param name="p_objAppointID">id of the appointment</param>
        /// <returns>returns the fetched calendar item</returns>
        internal AppointmentItem GetCalendarFromID(AppointmentID p_objAppointID)
        {
            string strMethodName = "GetCalendarFromID";
            AppointmentItem objCalendar = null;
            try
            {
                // The result is null when the ID is null or nobody handles eOnGetCalendar. If the
                // handler throws or returns something other than an AppointmentItem, the error is
                // logged and null is returned.
                if (p_objAppointID != null)
                {
                    if (eOnGetCalendar != null)
                        objCalendar = (AppointmentItem)eOnGetCalendar(p_objAppointID);
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarPresenter", strMethodName, ex);
            }
            return objCalendar;
        }

        /// <summary>
        /// The row must already have every column named below, including IsRecurrence and Has
        /// Attachmnet; a missing one throws, the error is logged, and later fields stay unset.
        /// </summary>
        public void GetCalendarRow(TORTEZA.SysMessagingItems.AppointmentItem p_objCalendar, ref DataRow p_CalendarRow, System.Windows.Forms.ImageList p_objImageList)
        {
            string strMethodName = "GetCalendarRow";
            try
            {
                p_CalendarRow["CheckItem"] = false;

                // An item with 2 attachments gets the Attachment image and true; a null or empty
                // attachment list gets the Empty image and false.
                if (p_objCalendar.Attachments != null && p_objCalendar.Attachments.Count > 0)
                {
                    p_CalendarRow["IsAttachment"] = p_objImageList.Images["Attachment"];
                    p_CalendarRow["Has Attachmnet"] = true;
                }
                else
                {
                    p_CalendarRow["IsAttachment"] = p_objImageList.Images["Empty"];
                    p_CalendarRow["Has Attachmnet"] = false;
                }

                p_CalendarRow["Subject"] = p_objCalendar.Subject;
                p_CalendarRow["Location"] = p_objCalendar.Location;
                p_CalendarRow["StartDate"] = p_objCalendar.Start;
                p_CalendarRow["End"] = p_objCalendar.End;
                p_CalendarRow["RecPattern"] = p_objCalendar.RecurrenceString;
                p_CalendarRow["Category"] = p_objCalendar.Categories;
                p_CalendarRow["IsRecurrence"] = p_objCalendar.IsRecurring;
                p_CalendarRow["CalendarID"] = p_objCalendar.Appointment_ID.strCalendarID;
            }
            catch (Exception ex)
            {
                MainUserControl.LogError("CalendarPresenter", strMethodName, ex);
            }
            finally
            {
                p_objCalendar = null;
            }
        }
    }
}
