namespace GalneVan.Tools.SysTreeView
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// SysTreeView class - Custom treeview control that handles custom painting of the Theme.
    /// SysTreeView helps in displaying a treeview without flicker.
    /// Usage : Inherit this class and in the constructor call SetStyle
    /// 
    /// Sample Code :
    /// public ClassTreeView()
    /// {
    ///    SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
    ///    SetStyle(ControlStyles.UserPaint, true);
    /// }
    /// </summary>
    public class SysTreeView : TreeView
    {
        /// <summary>
        /// Windows message to erase teh background.
        /// </summary>
        private const int WM_ERASEBKGND = 0x0014;
        
        /// <summary>
        /// Windows Message - WM_PRINTCLIENT
        /// </summary>
        private const int WM_PRINTCLIENT = 0x0318;

        /// <summary>
        /// Flags to draw the non-client items of a window - Client.
        /// </summary>
        private const int PRF_CLIENT = 4;
        
        /// <summary>
        /// Windows message to paint the treeview.
        /// </summary>
        private const int WM_PAINT = 0xF;
        
        /// <summary>
        /// How the node text is drawn; the same as TreeView.DrawMode.
        /// </summary>
        public TreeViewDrawMode TextDrawMode
        {
            get { return base.DrawMode; }
            set { base.DrawMode = value; }
        }

        /// <summary>
        /// SysTreeView - Default constructor.
        /// </summary>
        public SysTreeView()
        {
            // Double buffering, together with painting only in WM_PAINT, keeps the tree from
            // flickering while it is redrawn.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Windows message handler - Called for every message to Form or Window.
        /// </summary>
        /// <param name="m">Windows message</param>
        protected override void WndProc(ref Message m)
        {
            // WM_PAINT is passed to the base class as normal. Only background erasing is handled
            // here.
            switch (m.Msg)
            {
                case WM_PAINT:
                    break;
                case WM_ERASEBKGND:
                    // Returning 1 reports the background as already erased. This skips the
                    // separate erase pass, which would otherwise flash before each paint.
                    m.Result = (System.IntPtr)1;
                    return;
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// OnPaint processed, base is called to draw the window.
        /// </summary>
        /// <param name="e">Paint event.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // With UserPaint set, the native control would not draw itself. Instead it is asked to
            // render its client area into the buffered Graphics through WM_PRINTCLIENT.
            if (this.GetStyle(ControlStyles.UserPaint))
            {
                // UserPaint ControlStyle is set to True
                // Specifies that instead of the control being drawn through the OnPaint method, 
                // it will be drawn through either the WM_PAINT or WM_PRINTCLIENT message. 
                // If this style is set to true, the control performs the drawing either in 
                // response to the WM_PRINTCLIENT message, 
                // or through a WM_PAINT message followed by a WM_ERASEBKGND message.
                Message m = new Message();
                m.HWnd = this.Handle;
                m.Msg = WM_PRINTCLIENT;
                // The device context has to be released after use, or later drawing on this
                // Graphics fails.
                m.WParam = e.Graphics.GetHdc();
                m.LParam = (System.IntPtr)PRF_CLIENT;
                this.DefWndProc(ref m);
                e.Graphics.ReleaseHdc(m.WParam);
            }

            //drawing the treeview
            base.OnPaint(e);
        }
    }

}
