/*
 * Decides whether a window may be maximized and finds the windows whose bounds exactly equal a
 * given rectangle. WindowsInRegion stores the target rectangle and a fresh list in static fields,
 * then EnumWindows runs the callback once per window, which appends exact matches. The list is
 * then sorted by handle value. Because the callback reads shared static fields, calls to
 * WindowsInRegion must not overlap.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using MaxTo.Common;

namespace MaxTo
{
    class WindowManager
    {
        public const uint MF_EMULATE = 0x00000001;

        private static WindowManager instance;

        private WindowManager() { }

        public static WindowManager GetInstance()
        {
            if (instance == null)
            {
                instance = new WindowManager();
            }

            return instance;
        }

        public static bool IsMaximizable(IntPtr hwnd)
        {
            GetInstance();

            // Is the window eligible for being maximized?
            bool maximizable = Win32.HasMaximizeBox(hwnd);
            // A window without a maximize box is rejected before the compatibility shims are
            // consulted.
            if (!maximizable)
            {
                return false;
            }

            // Check whether the window should be ignored due to misbehavior
            CompatibilityShimsManager shims = CompatibilityShimsManager.GetInstance();
            return !shims.IsIgnoredWindow(hwnd);
        }

        // EnumWindowsProc for WindowsInRegion()
        private static Rectangle currentRegion;
        private static List<IntPtr> windowList;
        private static bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam)
        {
            Rectangle r = Win32.GetWindowRectangle(hWnd);
            // Position and size must both match, so a window that only overlaps or sits inside the
            // region is skipped.
            if (r == currentRegion)
            {
                windowList.Add(hWnd);
            }
            // Returning true keeps the enumeration going through every window.
            return true;
        }

        #pragma warning disable 1718
        private static int CompareIntPtr(IntPtr x, IntPtr y)
        {
            int x2 = x.ToInt32();
            int y2 = y.ToInt32();

            // Handles are compared numerically, so the sort gives ascending order, e.g. 0x20
            // before 0x1A0.
            if (x2 < y2)
            {
                return -1;
            }
            else if (x2 > y2)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        #pragma warning restore 1718

        public static List<IntPtr> WindowsInRegion(Rectangle r)
        {
            currentRegion = r;
            // Each call gets a new list, so a list returned earlier is not changed by later calls.
            windowList = new List<IntPtr>();
            Win32.EnumWindows(new Win32.EnumWindowsProc(WindowManager.EnumWindowsProc), 0);
            windowList.Sort(new Comparison<IntPtr>(WindowManager.CompareIntPtr));
            return windowList;
        }
    }
}
