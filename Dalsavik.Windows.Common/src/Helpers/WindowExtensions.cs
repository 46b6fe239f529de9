/*
 * Stops a WPF window's caption and taskbar flashing by passing its native handle and the stop flag
 * to user32's FlashWindowEx.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Dalsavik.Windows.Common.Helpers
{
    /// <summary>
    /// Window helpers over user32.
    /// </summary>
    public static class WindowExtensions
    {
        /// <summary>
        /// Sequential layout keeps the fields in the order the native FLASHWINFO expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct FLASHWINFO
        {
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        private const uint FLASHW_STOP = 0;

        [DllImport("user32.dll")]
        private static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

        /// <summary>
        /// Stops the flashing of the window's caption and taskbar button.
        /// </summary>
        public static void StopFlashingWindow(this Window window)
        {
            FLASHWINFO info = new FLASHWINFO();
            // cbSize must hold the struct's size; uCount and dwTimeout stay zero.
            info.cbSize = (uint)Marshal.SizeOf(typeof(FLASHWINFO));
            info.hwnd = new WindowInteropHelper(window).Handle;
            info.dwFlags = FLASHW_STOP;
            FlashWindowEx(ref info);
        }
    }
}
