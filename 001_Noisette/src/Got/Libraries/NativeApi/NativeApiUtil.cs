using System;
using System.Drawing;
using System.Windows.Forms;

namespace Got.Libraries.NativeApi
{
    /// <summary>
    /// The window placement calls that the forms use, done through Windows Forms itself, so they
    /// work where no user32.dll exists (Mono) as well as on Windows.
    /// </summary>
    public static class NativeApiUtil
    {
        public const int SW_SHOWNORMAL = 1;
        public const int SW_SHOWMAXIMIZED = 3;

        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }
        public struct WINDOWPLACEMENT
        {
            public int showCmd;
            public RECT rcNormalPosition;
        }

        /// <summary>
        /// Reads the form's normal (restored) bounds and whether it is maximized.
        /// </summary>
        public static bool GetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT placement)
        {
            var form = Control.FromHandle(hWnd) as Form;
            if (form == null)
            {
                return false;
            }

            Rectangle bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            placement.showCmd = form.WindowState == FormWindowState.Maximized ? SW_SHOWMAXIMIZED : SW_SHOWNORMAL;
            placement.rcNormalPosition.Left = bounds.Left;
            placement.rcNormalPosition.Top = bounds.Top;
            placement.rcNormalPosition.Right = bounds.Right;
            placement.rcNormalPosition.Bottom = bounds.Bottom;
            return true;
        }
        /// <summary>
        /// Gives the form the normal bounds of placement, then its show command.
        /// </summary>
        public static bool SetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT placement)
        {
            var form = Control.FromHandle(hWnd) as Form;
            if (form == null)
            {
                return false;
            }

            RECT r = placement.rcNormalPosition;
            form.Bounds = Rectangle.FromLTRB(r.Left, r.Top, r.Right, r.Bottom);
            form.WindowState = placement.showCmd == SW_SHOWMAXIMIZED ? FormWindowState.Maximized : FormWindowState.Normal;
            return true;
        }
        public static bool SetForegroundWindow(IntPtr hWnd)
        {
            var form = Control.FromHandle(hWnd) as Form;
            if (form == null)
            {
                return false;
            }

            form.Activate();
            return true;
        }
    }
}
