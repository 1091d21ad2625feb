using System;
using System.Windows.Forms;

namespace GalneVan.Tools.SysMVPCommon
{
    /// <summary>
    /// Base user control of the views of the model-view-presenter screens.
    /// </summary>
    public class MVPUserControlView : UserControl
    {
        public MVPUserControlView()
        {
        }

        /// <summary>
        /// True while the view is shown in its container.
        /// </summary>
        public bool IsDisplayed { get; set; }

        /// <summary>
        /// Control that holds the view.
        /// </summary>
        public Control ViewContainer { get; set; }

        /// <summary>
        /// View that opened this one.
        /// </summary>
        public Control ViewParent { get; set; }
    }

    /// <summary>
    /// Names the view and the panel of the main window that it is shown in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class NavigationInfoAttribute : Attribute
    {
        public NavigationInfoAttribute(string p_strViewName, string p_strPanelName)
        {
            ViewName = p_strViewName;
            PanelName = p_strPanelName;
        }

        public string ViewName { get; }

        public string PanelName { get; }
    }

    /// <summary>
    /// Licence a program runs with.
    /// </summary>
    public enum LicType
    {
        Trial,

        PRO
    }

    /// <summary>
    /// Help of which product the main window opens.
    /// </summary>
    public enum HelpType
    {
        MBOX_VIEWER_PRO
    }

    /// <summary>
    /// Which view the Outlook-style component loads into its navigation pane.
    /// </summary>
    public enum ControlToLoadInOutlookComponent
    {
        FOLDERVIEW,

        FolderExplorer,

        EMLVIEWER
    }
}
