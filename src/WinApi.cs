using System;
using System.Runtime.InteropServices;

namespace Selsanix
{
    /// <summary>
    /// Win32 declarations the program calls. On Linux, Mono maps the entry points it lacks to
    /// the stand-in library in stubs/win32 (see App.config); Windows ignores that map.
    /// </summary>
    public static class WinApi
    {
        public const int WM_SETREDRAW = 0x000B;
        public const int GWL_EXSTYLE = -20;
        public const int WS_EX_COMPOSITED = 0x02000000;
        public const int ABM_NEW = 0x00000000;
        public const int ABM_REMOVE = 0x00000001;

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// Shell application bar data; cbSize must hold Marshal.SizeOf of the structure.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct APPBARDATA
        {
            public int cbSize;
            public IntPtr hWnd;
            public int uCallbackMessage;
            public int uEdge;
            public RECT rc;
            public IntPtr lParam;
        }

        [DllImport("user32.dll", EntryPoint = "SendMessageW")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Sends a message with int parameters, widened to the pointer-sized WPARAM/LPARAM.
        /// </summary>
        public static IntPtr SendMessage(IntPtr aHandle, int aMsg, int aWParam, int aLParam)
        {
            return SendMessage(aHandle, aMsg, new IntPtr(aWParam), new IntPtr(aLParam));
        }

        [DllImport("user32.dll", EntryPoint = "GetWindowLongW")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowLongW")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll", EntryPoint = "RegisterWindowMessageW", CharSet = CharSet.Unicode)]
        public static extern int RegisterWindowMessage(string lpString);

        [DllImport("shell32.dll")]
        public static extern IntPtr SHAppBarMessage(int dwMessage, ref APPBARDATA pData);

        /// <summary>
        /// The HRESULT is turned into an exception, and the BOOL out value is returned.
        /// </summary>
        [DllImport("dwmapi.dll", PreserveSig = false)]
        public static extern bool DwmIsCompositionEnabled();

        [DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
        public static extern int SetWindowTheme(IntPtr hWnd, string pszSubAppName, string pszSubIdList);
    }
}
