using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace FILEIO
{
    /// <summary>The kernel32 file calls that read and write HID reports.</summary>
    public static class FileIO
    {
        [DllImport("kernel32", SetLastError = true)]
        public static extern bool ReadFile(SafeFileHandle file, IntPtr buffer, int numberOfBytesToRead, ref int numberOfBytesRead, IntPtr overlapped);

        [DllImport("kernel32", SetLastError = true)]
        public static extern bool WriteFile(SafeFileHandle file, byte[] buffer, int numberOfBytesToWrite, ref int numberOfBytesWritten, int overlapped);

        [DllImport("kernel32", EntryPoint = "CreateEventW", CharSet = CharSet.Unicode)]
        public static extern IntPtr CreateEvent(IntPtr securityAttributes, bool manualReset, bool initialState, string name);
    }
}
