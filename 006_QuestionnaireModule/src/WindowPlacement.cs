using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Interop;
using System.Xml.Serialization;

namespace QuestionnaireModule
{
    /// <summary>
    /// Sequential layout keeps the field order the native user32 calls expect.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public RECT(int left, int top, int right, int bottom)
        {
            this.Left = left;
            this.Top = top;
            this.Right = right;
            this.Bottom = bottom;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    public struct POINT
    {
        public int X;
        public int Y;

        public POINT(int x, int y)
        {
            this.X = x;
            this.Y = y;
        }
    }
    /// <summary>
    /// A window's placement as user32 reads and writes it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    public struct WINDOWPLACEMENT
    {
        public int length;
        public int flags;
        public int showCmd;
        public POINT minPosition;
        public POINT maxPosition;
        public RECT normalPosition;
    }

    public static class WindowPlacement
    {
        private static Encoding encoding = new UTF8Encoding();
        /// <summary>
        /// Created once per type, as XmlSerializer construction is costly.
        /// </summary>
        private static XmlSerializer serializer = new XmlSerializer(typeof(WINDOWPLACEMENT));
        
        [DllImport("user32.dll")]
        private static extern bool SetWindowPlacement(IntPtr hWnd, [In] ref WINDOWPLACEMENT lpwndpl);
        [DllImport("user32.dll")]
        private static extern bool GetWindowPlacement(IntPtr hWnd, out WINDOWPLACEMENT lpwndpl);
        public static void SetPlacement(IntPtr windowHandle, string placementXml)
        {
        }
        public static string GetPlacement(IntPtr windowHandle)
        {
            // Returns null for every handle.
            return null;
        }
        public static void SetPlacement(this Window window, string placementXml)
        {
        }

        public static string GetPlacement(this Window window)
        {
            // Throws if the window has no HwndSource yet, i.e. before it is shown.
            var hwndSource = (HwndSource)PresentationSource.FromVisual(window);
            return GetPlacement(hwndSource.Handle);
        }
    }
}
