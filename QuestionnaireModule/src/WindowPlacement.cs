/*
 * Saves and restores a window's size, position and show state as an XML string. GetPlacement reads
 * the native placement through user32 into WINDOWPLACEMENT and serializes it with XmlSerializer to
 * UTF-8 text. SetPlacement reverses that path and hands the result back to user32. The Window
 * extension overloads only find the native handle, so both directions share one serializer and one
 * encoding.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Interop;
using System.Xml.Serialization;

namespace QuestionnaireModule
{
    /// <summary>
    /// Fields are laid out in this order, as the native rectangle expects, and are public so
    /// XmlSerializer writes and reads each of them.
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
        /// <summary>
        /// Must hold the struct's byte size when passed to user32; SetPlacement sets it after
        /// reading the XML.
        /// </summary>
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
        private static XmlSerializer serializer = new XmlSerializer(typeof(WINDOWPLACEMENT));
        private const int SW_SHOWNORMAL = 1;
        private const int SW_SHOWMINIMIZED = 2;
        
        [DllImport("user32.dll")]
        private static extern bool SetWindowPlacement(IntPtr hWnd, [In] ref WINDOWPLACEMENT lpwndpl);
        [DllImport("user32.dll")]
        private static extern bool GetWindowPlacement(IntPtr hWnd, out WINDOWPLACEMENT lpwndpl);
        /// <summary>
        /// Nothing is restored without a kept placement; a window kept minimized opens normal.
        /// </summary>
        public static void SetPlacement(IntPtr windowHandle, string placementXml)
        {
            if (string.IsNullOrEmpty(placementXml))
                return;
            WINDOWPLACEMENT placement;
            using (MemoryStream ms = new MemoryStream(encoding.GetBytes(placementXml)))
                placement = (WINDOWPLACEMENT)serializer.Deserialize(ms);
            // The stored length and flags are replaced, so only the positions and show state come
            // from the XML.
            placement.length = Marshal.SizeOf(typeof(WINDOWPLACEMENT));
            placement.flags = 0;
            // Example: a kept showCmd of 2 (minimized) becomes 1, so the window opens normal; any
            // other value stays as kept.
            placement.showCmd = placement.showCmd == SW_SHOWMINIMIZED ? SW_SHOWNORMAL : placement.showCmd;
            SetWindowPlacement(windowHandle, ref placement);
        }
        public static string GetPlacement(IntPtr windowHandle)
        {
            WINDOWPLACEMENT placement;
            GetWindowPlacement(windowHandle, out placement);
            using (MemoryStream ms = new MemoryStream())
            {
                serializer.Serialize(ms, placement);
                // Decoded with the same encoding, so SetPlacement can turn the text back into the
                // same bytes.
                return encoding.GetString(ms.ToArray());
            }
        }
        public static void SetPlacement(this Window window, string placementXml)
        {
            // The handle is zero until the window's native source exists, so the placement can
            // only be applied from source initialization onward.
            SetPlacement(new WindowInteropHelper(window).Handle, placementXml);
        }

        public static string GetPlacement(this Window window)
        {
            var hwndSource = (HwndSource)PresentationSource.FromVisual(window);
            return GetPlacement(hwndSource.Handle);
        }
    }
}
