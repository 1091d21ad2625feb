using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace TORTEZA.MboxWriter
{
    /// <summary>
    /// Opens files whose path is too long for FileStream, through the Win32 CreateFile call on a
    /// "\\?\" path.
    /// </summary>
    internal static class FilePathCreation
    {
        [Flags]
        internal enum EFileAccess : uint
        {
            GenericWrite = 0x40000000
        }

        [Flags]
        internal enum EFileShare : uint
        {
            None = 0x00000000
        }

        internal enum ECreationDisposition : uint
        {
            CreateAlways = 2,
            OpenAlways = 4
        }

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        internal static extern SafeFileHandle CreateFile(string lpFileName, EFileAccess dwDesiredAccess, EFileShare dwShareMode,
            IntPtr lpSecurityAttributes, ECreationDisposition dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile);
    }
}
