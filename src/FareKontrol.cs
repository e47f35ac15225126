using System.Runtime.InteropServices;

namespace PelvoRia
{
    /// <summary>
    /// The Windows API calls that FrmBrowser2 clicks with: they move the cursor and press the left
    /// mouse button at screen positions.
    /// </summary>
    public static class FareKontrol
    {
        public const int MOUSEEVENTF_LEFTDOWN = 0x0002;
        public const int MOUSEEVENTF_LEFTUP = 0x0004;

        [DllImport("user32.dll")]
        public static extern bool SetCursorPos(int x, int y);

        [DllImport("user32.dll")]
        public static extern void mouse_event(int dwFlags, int dx, int dy, int cButtons, int dwExtraInfo);
    }
}
