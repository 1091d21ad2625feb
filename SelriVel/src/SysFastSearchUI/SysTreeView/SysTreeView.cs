/*
 * A TreeView that paints through double buffering. In user paint it has the native default window
 * procedure draw into the buffered Graphics, and it answers message 0x14 itself.
 */
using System;
using System.Windows.Forms;

namespace SysFastSearchUI.SysTreeView
{
    public class SysTreeView : TreeView
    {
        public SysTreeView()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.GetStyle(ControlStyles.UserPaint))
            {
                Message m = new Message();
                m.HWnd = this.Handle;
                m.Msg = 0x0318;
                // The device context must be released before base.OnPaint uses the same Graphics
                // again.
                m.WParam = e.Graphics.GetHdc();
                m.LParam = (IntPtr)4;
                this.DefWndProc(ref m);
                e.Graphics.ReleaseHdc(m.WParam);
            }
            base.OnPaint(e);
        }
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case (0x14):
                    // Returns 1 without calling base, so the default handling of this message
                    // never runs.
                    m.Result = (IntPtr)1;
                    break;
                case (0x000F):
                default:
                    base.WndProc(ref m);
                    break;
            }
        }
    }
 }   
