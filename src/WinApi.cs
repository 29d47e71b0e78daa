using System;
using System.Runtime.InteropServices;

namespace updateSoldemex
{
    /// <summary>
    /// The user32.dll calls that the base forms make: focus (FocusMe), the native move
    /// (MoveControl) and the system menu's Close entry (RemoveCloseButton).
    /// </summary>
    public static class WinApi
    {
        #region 窗口
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);
        #endregion

        #region 系统菜单
        [DllImport("user32.dll")]
        public static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll")]
        public static extern int GetMenuItemCount(IntPtr hMenu);

        [DllImport("user32.dll")]
        public static extern bool RemoveMenu(IntPtr hMenu, uint uPosition, uint uFlags);

        [DllImport("user32.dll")]
        public static extern bool DrawMenuBar(IntPtr hWnd);
        #endregion
    }
}
