using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace WinFormsLib
{
    /// <summary>
    /// user32 calls for driving another program's windows: finding windows and their controls,
    /// posting and sending messages, and reading menus. The Wait methods poll every 100 ms and
    /// return IntPtr.Zero when nothing is found within the given milliseconds. Windows only: with
    /// no user32 (Mono on Linux) the first call throws DllNotFoundException.
    /// </summary>
    public static class WinApiHelper
    {
        public const uint WM_SETTEXT = 0x000C;
        public const uint WM_CLOSE = 0x0010;
        public const uint WM_COMMAND = 0x0111;

        private const uint LB_SETCURSEL = 0x0186;
        private const int LBN_SELCHANGE = 1;
        private const int PollInterval = 100;

        private delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        [DllImport("user32.dll")]
        private static extern bool EnumChildWindows(IntPtr hWndParent, EnumWindowsProc lpEnumFunc, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetWindowTextLength(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern IntPtr GetParent(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern int GetDlgCtrlID(IntPtr hWnd);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, string lParam);

        [DllImport("user32.dll")]
        public static extern IntPtr GetMenu(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr GetSubMenu(IntPtr hMenu, int nPos);

        /// <summary>
        /// Returns -1 when there is no item at nPos or the item opens a submenu.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetMenuItemID(IntPtr hMenu, int nPos);

        /// <summary>
        /// Posts a message whose wParam is a number, such as a menu command id with WM_COMMAND.
        /// </summary>
        public static bool PostMessage(IntPtr hWnd, uint Msg, int wParam, IntPtr lParam)
        {
            return PostMessage(hWnd, Msg, new IntPtr(wParam), lParam);
        }

        public static void SetText(IntPtr hWnd, string text)
        {
            SendMessage(hWnd, WM_SETTEXT, IntPtr.Zero, text);
        }

        /// <summary>
        /// Selects the item and tells the list's owner with LBN_SELCHANGE, as a click would;
        /// LB_SETCURSEL alone sends no notification.
        /// </summary>
        public static void SelectListBoxItemByIndex(IntPtr listBoxHwnd, int index)
        {
            SendMessage(listBoxHwnd, LB_SETCURSEL, new IntPtr(index), IntPtr.Zero);
            int id = GetDlgCtrlID(listBoxHwnd);
            SendMessage(GetParent(listBoxHwnd), WM_COMMAND, new IntPtr((LBN_SELCHANGE << 16) | (id & 0xFFFF)), listBoxHwnd);
        }

        /// <summary>
        /// Waits for a top-level window. A null class or title matches any.
        /// </summary>
        public static IntPtr WaitForWindow(string className, string windowName, int timeoutMilliseconds)
        {
            return WaitFor(() => FindWindow(className, windowName), timeoutMilliseconds);
        }

        /// <summary>
        /// Waits for a direct child of parent (FindWindowEx). A null class or text matches any.
        /// </summary>
        public static IntPtr WaitForControl(IntPtr parent, string className, string text, int timeoutMilliseconds)
        {
            return WaitFor(() => FindWindowEx(parent, IntPtr.Zero, className, text), timeoutMilliseconds);
        }

        /// <summary>
        /// Waits for a control anywhere below window, such as a button on a wizard's page, which
        /// is a child dialog of the wizard window. Class and text must match exactly.
        /// </summary>
        public static IntPtr WaitForButtonInWindow(IntPtr window, string className, string text, int timeoutMilliseconds)
        {
            return WaitFor(() =>
            {
                IntPtr found = IntPtr.Zero;
                EnumChildWindows(window, (hWnd, lParam) =>
                {
                    var name = new StringBuilder(256);
                    GetClassName(hWnd, name, name.Capacity);
                    var caption = new StringBuilder(GetWindowTextLength(hWnd) + 1);
                    GetWindowText(hWnd, caption, caption.Capacity);
                    if (name.ToString() == className && caption.ToString() == text)
                    {
                        found = hWnd;
                        return false;
                    }
                    return true;
                }, IntPtr.Zero);
                return found;
            }, timeoutMilliseconds);
        }

        private static IntPtr WaitFor(Func<IntPtr> find, int timeoutMilliseconds)
        {
            var stopwatch = Stopwatch.StartNew();
            while (true)
            {
                IntPtr hWnd = find();
                if (hWnd != IntPtr.Zero || stopwatch.ElapsedMilliseconds >= timeoutMilliseconds)
                {
                    return hWnd;
                }
                Thread.Sleep(PollInterval);
            }
        }
    }
}
