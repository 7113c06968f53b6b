/*
 * Plain data structures for Windows interop: a window-message record with handle, message id,
 * parameters, time and point, plus a device-interface detail header.
 */
using System;
using System.Runtime.InteropServices;

namespace USBHID
{
    public struct PeekMsg
    {
        public IntPtr hWnd;
        public uint msg;
        public IntPtr wParam;
        public IntPtr lParam;
        public uint time;
        public System.Drawing.Point p;
    }

    /// <summary>
    /// Sequential layout keeps the declared field order when the struct is marshalled to native
    /// code.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct SP_DEVICE_INTERFACE_DETAIL_DATA
    {
        public int cbSize;
        public short DevicePath;
    }
}
