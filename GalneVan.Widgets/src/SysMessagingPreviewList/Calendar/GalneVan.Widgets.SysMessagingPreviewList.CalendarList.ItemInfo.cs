/*
 * Holds one appointment's display data: its start and end times, its text and a colour split into
 * alpha, red, green and blue values. A SubInfo can carry the appointment ID as an untyped object.
 */
using System;
using System.Drawing;

namespace GalneVan.Widgets.SysMessagingPreviewList.Calendar
{
    internal class ItemInfo
    {
        internal SubInfo f_objSubInfo = null;

        internal DateTime StartTime;
        internal DateTime EndTime;
        internal string Text;
        internal int A;
        internal int R;
        internal int G;
        internal int B;

        public ItemInfo() { }

        public ItemInfo(System.DateTime startTime, System.DateTime endTime, string text, Color color)
        {
            StartTime = startTime;
            EndTime = endTime;
            Text = text;
            // Keeping the four channels separate lets a caller rebuild the colour with
            // Color.FromArgb(A, R, G, B).
            A = color.A; R = color.R; G = color.G; B = color.B;
        }
    }

    internal class SubInfo
    {
        public SubInfo() { }

        internal object ObjAppointID = null;
    }
}
