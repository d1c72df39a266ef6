/*
 * Declares Win32 calls from user32 and gdi32 and uses them to remove the icon from a WPF window's
 * title bar. HiddenIconFromTitle adds the WS_EX_DLGMODALFRAME extended style and clears both the
 * small and big icons with WM_SETICON. It then asks the window to redraw its frame. It works on
 * the native HWND, so it only has effect once the window has a handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Jalmenex.GeneralData
{
    /// <summary>
    /// Вызовы Win32 API.
    /// </summary>
    internal static class NativeMethods
    {
        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool DeleteObject(IntPtr hObject);

        [DllImport("user32.dll")]
        internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Убирает значок из заголовка окна.
        /// </summary>
        internal static void HiddenIconFromTitle(Window window)
        {
            // WindowInteropHelper gives the HWND behind the WPF window.
            IntPtr hWnd = new WindowInteropHelper(window).Handle;

            // Reads the current extended style and ORs in the new bit, so the other extended
            // styles are kept.
            SetWindowLong(hWnd, GWL_EXSTYLE, GetWindowLong(hWnd, GWL_EXSTYLE) | WS_EX_DLGMODALFRAME);
            SendMessage(hWnd, WM_SETICON, (IntPtr)ICON_SMALL, IntPtr.Zero);
            SendMessage(hWnd, WM_SETICON, (IntPtr)ICON_BIG, IntPtr.Zero);
            // The NOMOVE, NOSIZE and NOZORDER flags leave position, size and Z order alone.
            // SWP_FRAMECHANGED makes the style change take effect.
            SetWindowPos(hWnd, IntPtr.Zero, 0, 0, 0, 0,
                SWP_NOMOVE | SWP_NOSIZE | SWP_NOZORDER | SWP_FRAMECHANGED);
        }

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int index);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int index, int newLong);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int width, int height, uint flags);

        private const int GWL_EXSTYLE = -20;
        private const int WS_EX_DLGMODALFRAME = 0x0001;
        private const int WM_SETICON = 0x0080;
        private const int ICON_SMALL = 0;
        private const int ICON_BIG = 1;
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOMOVE = 0x0002;
        private const uint SWP_NOZORDER = 0x0004;
        private const uint SWP_FRAMECHANGED = 0x0020;
    }
}
