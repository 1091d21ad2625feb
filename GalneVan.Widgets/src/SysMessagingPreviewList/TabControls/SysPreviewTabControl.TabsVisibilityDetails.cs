/*
 * Holds one public boolean flag per preview page kind, twenty in all, nested in
 * SysPreviewTabControl. A new instance starts with fifteen flags set and five cleared, and callers
 * may change any field afterwards.
 */
using GalneVan.Tools.SysMVPCommon;

namespace GalneVan.Widgets.SysMessagingPreviewList.TabControls
{
    public partial class SysPreviewTabControl : MVPUserControlView
    {
        public class TabsVisibilityDetails
        {
            public bool NormalMailView;
            public bool HexView;
            public bool MailPropertiesView;
            public bool CommentsView;
            public bool ContactView;
            public bool AttachmentPropertiesView;
            public bool MIMEView;
            public bool HTMLView;
            public bool RTFView;
            public bool EmailHopView;
            public bool AttachmentView;
            public bool MessageHeaderView;
            public bool ContactPropertyView;
            public bool HierarchicalView;
            public bool ImportanceView;
            public bool CalendarView;
            public bool CalendarPropertiesView;
            public bool GPSLocationView;
            public bool JournalView;
            public bool TaskView;

            /// <summary>
            /// The fourteen flags from NormalMailView to HierarchicalView start set, and so does
            /// CalendarPropertiesView, even though CalendarView starts cleared.
            /// </summary>
            public TabsVisibilityDetails()
            {
                NormalMailView = true;
                HexView = true;
                MailPropertiesView = true;
                CommentsView = true;
                ContactView = true;
                AttachmentPropertiesView = true;
                MIMEView = true;
                HTMLView = true;
                RTFView = true;
                EmailHopView = true;
                AttachmentView = true;
                MessageHeaderView = true;
                ContactPropertyView = true;
                HierarchicalView = true;
                // The cleared five are ImportanceView, CalendarView, GPSLocationView, JournalView
                // and TaskView, and a caller that wants any of them true must set it after
                // construction.
                ImportanceView = false;
                CalendarView = false;
                CalendarPropertiesView = true;
                GPSLocationView = false;
                JournalView = false;
                TaskView = false;
            }
        }
    }
}
