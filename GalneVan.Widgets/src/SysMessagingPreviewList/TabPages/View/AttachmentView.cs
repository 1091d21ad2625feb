/*
 * Shows a grid handed in as the view details: loading replaces every child control with that grid,
 * docked to fill, and resetting removes it again. Only a SysDataGridView counts as loaded, and any
 * other value, including null, leaves the view empty and returns false.
 */
using System;
using System.Windows.Forms;
using GalneVan.Tools.SysDataGridView;
using GalneVan.Widgets.SysMessagingPreviewList.TabPages.Presenter;

namespace GalneVan.Widgets.SysMessagingPreviewList.TabPages.View
{
    /// <summary>
    /// The attachments of the item in the grid that DocumentViewPresenter fills.
    /// </summary>
    public class AttachmentView : ViewUserControl
    {
        private string CLASS_NAME = "AttachmentView";

        protected override void createPresenter()
        {
            try { ObjViewPresenter = new DocumentViewPresenter(); }
            catch (Exception ex) { MainUserControl.LogError(CLASS_NAME, "createPresenter", ex); }
        }

        internal override bool LoadViewDetails(object p_viewDetails)
        {
            bool l_blnIsLoaded = false;
            try
            {
                SetNoPreviewImage();
                // Children are cleared before the type check, so an earlier grid is removed even
                // when the new details are not a grid.
                base.Controls.Clear();
                SysDataGridView l_grid = p_viewDetails as SysDataGridView;
                if (l_grid != null)
                {
                    l_grid.Dock = DockStyle.Fill;
                    base.Controls.Add(l_grid);
                    l_blnIsLoaded = true;
                    IsViewAlreadyLoaded = true;
                }
            }
            catch (Exception ex)
            {
                MainUserControl.LogError(CLASS_NAME, "LoadViewDetails", ex);
            }
            return l_blnIsLoaded;
        }

        internal override void ResetControl()
        {
            // The base reset runs first, and then the grid is taken out so no earlier attachments
            // stay on screen.
            base.ResetControl();
            base.Controls.Clear();
        }
    }
}
