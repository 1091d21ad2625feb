/*
 * An empty Windows Forms user control whose constructor does nothing.
 */
using TORTEZA.SysMessagingItems;
using System.Windows.Forms;

namespace GalneVan.Widgets.SysMessagingPreviewList.Calendar
{
    class CalendarEventControl : System.Windows.Forms.UserControl
    {
        public CalendarEventControl()
        {
        }


    }
}
