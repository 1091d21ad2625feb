/*
 * Declares the COM interfaces used to host a Windows shell preview handler, and adapts a .NET
 * Stream to the COM IStream interface. A handler is first initialised through one of the three
 * Initialize interfaces: by file path, by IStream or by shell item. It is then given a host window
 * and rectangle, asked to DoPreview, and finally Unloaded. StreamWrapper forwards each IStream
 * call to the wrapped Stream and writes counts and positions back through the optional out
 * pointers; it never closes or disposes the stream.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace PreviewHandlers.PreviewControls
{
    /// <summary>
    /// Windows shell item; only handed from SHCreateItemFromParsingName to a preview handler.
    /// </summary>
    [ComImport, Guid("43826d1e-e718-42ee-bc55-a1e261c37bfe"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IShellItem
    {
    }

    /// <summary>
    /// Windows shell preview handler (the slots OfficeFilesPreviewControl calls, in order).
    /// </summary>
    [ComImport, Guid("8895b1c6-b41f-4c1c-a562-0d564250836f"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IPreviewHandler
    {
        /// <summary>
        /// These interfaces derive from IUnknown, so the declaration order fixes each method's
        /// vtable slot; reordering them or inserting a method here would make calls land on the
        /// wrong slot.
        /// </summary>
        void SetWindow(IntPtr hwnd, ref Rectangle rect);
        void SetRect(ref Rectangle rect);
        void DoPreview();
        void Unload();
    }

    [ComImport, Guid("b7d14566-0509-4cce-a71f-0a554233bd9b"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IInitializeWithFile
    {
        /// <summary>
        /// grfMode carries the STGM access flags the handler is to open the item with.
        /// </summary>
        void Initialize([MarshalAs(UnmanagedType.LPWStr)] string pszFilePath, uint grfMode);
    }

    [ComImport, Guid("b824b49d-22ac-4161-ac8a-9916e8fa3f7f"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IInitializeWithStream
    {
        void Initialize(IStream pstream, uint grfMode);
    }

    [ComImport, Guid("7f73be3f-fb79-493c-a6c7-7ee14e245841"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IInitializeWithItem
    {
        void Initialize(IShellItem psi, uint grfMode);
    }

    /// <summary>
    /// A .NET stream seen as a COM IStream, for handlers that read from a stream.
    /// </summary>
    internal class StreamWrapper : IStream
    {
        private Stream m_stream;

        internal StreamWrapper(Stream p_stream)
        {
            m_stream = p_stream;
        }

        public void Read(byte[] pv, int cb, IntPtr pcbRead)
        {
            // Stream.Read may return fewer than cb bytes, so the actual count goes back through
            // pcbRead; the caller may pass null for pcbRead.
            int l_read = m_stream.Read(pv, 0, cb);
            if (pcbRead != IntPtr.Zero)
                Marshal.WriteInt32(pcbRead, l_read);
        }

        public void Write(byte[] pv, int cb, IntPtr pcbWritten)
        {
            m_stream.Write(pv, 0, cb);
            if (pcbWritten != IntPtr.Zero)
                Marshal.WriteInt32(pcbWritten, cb);
        }

        public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition)
        {
            // The cast relies on STREAM_SEEK_SET, CUR and END having the same values (0, 1 and 2)
            // as SeekOrigin Begin, Current and End.
            long l_position = m_stream.Seek(dlibMove, (SeekOrigin)dwOrigin);
            if (plibNewPosition != IntPtr.Zero)
                Marshal.WriteInt64(plibNewPosition, l_position);
        }

        public void Stat(out System.Runtime.InteropServices.ComTypes.STATSTG pstatstg, int grfStatFlag)
        {
            pstatstg = new System.Runtime.InteropServices.ComTypes.STATSTG();
            pstatstg.type = 2;
            pstatstg.cbSize = m_stream.Length;
        }

        public void SetSize(long libNewSize) { m_stream.SetLength(libNewSize); }
        public void Clone(out IStream ppstm) { throw new NotSupportedException(); }
        public void Commit(int grfCommitFlags) { m_stream.Flush(); }
        public void CopyTo(IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten) { throw new NotSupportedException(); }
        public void LockRegion(long libOffset, long cb, int dwLockType) { throw new NotSupportedException(); }
        public void Revert() { throw new NotSupportedException(); }
        public void UnlockRegion(long libOffset, long cb, int dwLockType) { throw new NotSupportedException(); }
    }
}
