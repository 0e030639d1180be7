/*
 * Wraps the user32 and gdi32 calls used for layered windows so they work both on Windows and
 * elsewhere. User32.Native, read once from the OS platform, chooses either the P/Invoke or a
 * managed path. On the managed path, Gdi32 hands out numbered DC handles and records which object
 * is selected into each. UpdateLayeredWindow reads that bitmap back and gives it to LayeredWindow,
 * which keeps one borderless form per window handle. Callers must select a bitmap into the source
 * DC before UpdateLayeredWindow, and must release DCs through this class.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ObriRex.Navigator.Design
{
    /// <summary>
    /// Sequential layout keeps the field order that the native calls expect when the struct is
    /// passed by ref.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    struct POINT
    {
        public int x;
        public int y;
    }

    [StructLayout(LayoutKind.Sequential)]
    struct SIZE
    {
        public int cx;
        public int cy;
    }

    /// <summary>
    /// Non-client mouse messages; their lParam already holds screen coordinates.
    /// </summary>
    internal sealed class OSWindowMessages
    {
        public const int WM_NCLBUTTONDOWN = 0x00A1;
        public const int WM_NCLBUTTONUP = 0x00A2;
        public const int WM_NCRBUTTONDOWN = 0x00A4;
        public const int WM_NCRBUTTONUP = 0x00A5;
        public const int WM_NCMBUTTONDOWN = 0x00A7;
        public const int WM_NCMBUTTONUP = 0x00A8;
    }

    /// <summary>
    /// Holder of the user32 calls. Where there is no user32 (Mono on Linux) the same work is done in
    /// managed code: a layered window is stood in for by a borderless top-most form showing the
    /// bitmap selected into the source DC, and ShowWindow shows or hides that form.
    /// </summary>
    internal sealed class User32
    {
        /// <summary>
        /// Win32NT covers NT-based Windows; any other platform, such as Unix, takes the managed
        /// path.
        /// </summary>
        internal static readonly bool Native = Environment.OSVersion.Platform == PlatformID.Win32NT;

        [DllImport("user32.dll", EntryPoint = "GetDC")]
        static extern IntPtr NativeGetDC(IntPtr hWnd);
        [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
        static extern int NativeReleaseDC(IntPtr hWnd, IntPtr hDC);
        [DllImport("user32.dll", EntryPoint = "UpdateLayeredWindow")]
        static extern int NativeUpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref POINT pptDst, ref SIZE psize, IntPtr hdcSrc, ref POINT pprSrc, int crKey, ref BLENDFUNCTION pblend, int dwFlags);
        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        static extern bool NativeShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll", EntryPoint = "ScreenToClient")]
        static extern bool NativeScreenToClient(IntPtr hWnd, ref POINT lpPoint);
        [DllImport("user32.dll", EntryPoint = "ClientToScreen")]
        static extern bool NativeClientToScreen(IntPtr hWnd, ref POINT lpPoint);

        public static IntPtr GetDC(IntPtr hWnd)
        {
            // Off Windows this is a new table-backed memory DC, not a window DC, which is why
            // ReleaseDC deletes it from the table.
            return Native ? NativeGetDC(hWnd) : Gdi32.CreateCompatibleDC(IntPtr.Zero);
        }

        public static int ReleaseDC(IntPtr hWnd, IntPtr hDC)
        {
            if (Native)
                return NativeReleaseDC(hWnd, hDC);
            // Returns 1 when the DC was known and removed and 0 otherwise, matching the int result
            // of ReleaseDC.
            return Gdi32.DeleteDC(hDC) ? 1 : 0;
        }

        public static int UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref POINT pptDst, ref SIZE psize, IntPtr hdcSrc, ref POINT pprSrc, int crKey, ref BLENDFUNCTION pblend, int dwFlags)
        {
            if (Native)
                return NativeUpdateLayeredWindow(hwnd, hdcDst, ref pptDst, ref psize, hdcSrc, ref pprSrc, crKey, ref pblend, dwFlags);

            // Only the bitmap selected into hdcSrc is used, placed at pptDst with size psize;
            // hdcDst, pprSrc, crKey and dwFlags play no part here. With nothing selected the call
            // returns 0.
            IntPtr hBitmap = Gdi32.GetSelectedObject(hdcSrc);
            if (hBitmap == IntPtr.Zero)
                return 0;
            // Image.FromHbitmap makes a new Bitmap, and LayeredWindow takes ownership of it,
            // disposing that window's previous image.
            Bitmap oImage = Image.FromHbitmap(hBitmap);
            LayeredWindow.Update(hwnd, oImage, new Rectangle(pptDst.x, pptDst.y, psize.cx, psize.cy), pblend.SourceConstantAlpha);
            return 1;
        }

        public static bool ShowWindow(IntPtr hWnd, int nCmdShow)
        {
            if (Native)
                return NativeShowWindow(hWnd, nCmdShow);
            // Any non-zero show command shows the form, and 0 (SW_HIDE) hides it.
            return LayeredWindow.SetVisible(hWnd, nCmdShow != 0);
        }

        public static bool ScreenToClient(IntPtr hWnd, ref POINT lpPoint)
        {
            if (Native)
                return NativeScreenToClient(hWnd, ref lpPoint);
            // A sign of -1 subtracts the window's screen origin, giving client coordinates;
            // ClientToScreen uses +1 to add it.
            return LayeredWindow.Offset(hWnd, ref lpPoint, -1);
        }

        public static bool ClientToScreen(IntPtr hWnd, ref POINT lpPoint)
        {
            if (Native)
                return NativeClientToScreen(hWnd, ref lpPoint);
            return LayeredWindow.Offset(hWnd, ref lpPoint, 1);
        }
    }

    /// <summary>
    /// Holder of the gdi32 calls. Off Windows a memory DC is a table entry that remembers the object
    /// selected into it, and the bitmap handles are the GDI+ images made by Bitmap.GetHbitmap.
    /// </summary>
    internal sealed class Gdi32
    {
        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC")]
        static extern IntPtr NativeCreateCompatibleDC(IntPtr hDC);
        [DllImport("gdi32.dll", EntryPoint = "SelectObject")]
        static extern IntPtr NativeSelectObject(IntPtr hDC, IntPtr hObject);
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        static extern bool NativeDeleteObject(IntPtr hObject);
        [DllImport("gdi32.dll", EntryPoint = "DeleteDC")]
        static extern bool NativeDeleteDC(IntPtr hdc);
        [DllImport("gdiplus.dll")]
        static extern int GdipDisposeImage(IntPtr image);

        /// <summary>
        /// Maps each managed DC handle to the object selected into it, and is also the lock object
        /// that guards m_nLastDC.
        /// </summary>
        private static Hashtable m_mapSelected = new Hashtable();
        private static int m_nLastDC = 0;

        public static IntPtr CreateCompatibleDC(IntPtr hDC)
        {
            if (User32.Native)
                return NativeCreateCompatibleDC(hDC);
            lock (m_mapSelected)
            {
                // The first handle is 1, so a fresh DC is not IntPtr.Zero, which callers read as
                // failure.
                IntPtr hNew = new IntPtr(++m_nLastDC);
                m_mapSelected[hNew] = IntPtr.Zero;
                return hNew;
            }
        }

        public static IntPtr SelectObject(IntPtr hDC, IntPtr hObject)
        {
            if (User32.Native)
                return NativeSelectObject(hDC, hObject);
            lock (m_mapSelected)
            {
                // Returns the previously selected object, as the native call does;
                // GetSelectedObject locks the same object again on this thread, which Monitor
                // allows.
                IntPtr hOld = GetSelectedObject(hDC);
                m_mapSelected[hDC] = hObject;
                return hOld;
            }
        }

        public static bool DeleteObject(IntPtr hObject)
        {
            if (User32.Native)
                return NativeDeleteObject(hObject);
            // On this path bitmap handles are GDI+ image pointers, so deleting one disposes the
            // image. Success means GDI+ status 0, and a zero handle fails without any call.
            return hObject != IntPtr.Zero && GdipDisposeImage(hObject) == 0;
        }

        public static bool DeleteDC(IntPtr hdc)
        {
            if (User32.Native)
                return NativeDeleteDC(hdc);
            lock (m_mapSelected)
            {
                // Removing a DC does not free the object selected into it; that goes through
                // DeleteObject.
                bool bFound = m_mapSelected.ContainsKey(hdc);
                m_mapSelected.Remove(hdc);
                return bFound;
            }
        }

        /// <summary>
        /// An unknown DC and a DC with nothing selected both give IntPtr.Zero.
        /// </summary>
        internal static IntPtr GetSelectedObject(IntPtr hDC)
        {
            lock (m_mapSelected)
            {
                object oObject = m_mapSelected[hDC];
                return oObject == null ? IntPtr.Zero : (IntPtr)oObject;
            }
        }
    }

    /// <summary>
    /// The managed stand-in for a layered window: one borderless top-most form per window handle,
    /// always created and changed on the UI thread of the application's first open form.
    /// </summary>
    internal sealed class LayeredWindow : Form
    {
        /// <summary>
        /// Keyed by the caller's window handle; entries are added and removed only inside
        /// OnUIThread actions.
        /// </summary>
        private static Hashtable m_mapWindows = new Hashtable();
        private Bitmap m_oImage = null;

        private LayeredWindow()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            BackColor = SystemColors.Window;
            // Double-buffered user painting lets the whole image be redrawn without a separate
            // background erase.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Showing this form does not take focus from the active window.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_oImage != null)
                e.Graphics.DrawImageUnscaled(m_oImage, 0, 0);
        }

        /// <summary>
        /// Creates the form for hwnd on first use, swaps in the new image and disposes the old one,
        /// and sets the bounds. Opacity is alpha scaled to 0.0-1.0, so 128 gives about 0.50. The
        /// form is shown only by SetVisible.
        /// </summary>
        internal static void Update(IntPtr hwnd, Bitmap oImage, Rectangle oBounds, byte alpha)
        {
            OnUIThread(delegate
            {
                LayeredWindow oWindow = m_mapWindows[hwnd] as LayeredWindow;
                if (oWindow == null)
                {
                    oWindow = new LayeredWindow();
                    m_mapWindows[hwnd] = oWindow;
                }
                if (oWindow.m_oImage != null)
                    oWindow.m_oImage.Dispose();
                oWindow.m_oImage = oImage;
                oWindow.Bounds = oBounds;
                oWindow.Opacity = alpha / 255.0;
                oWindow.Invalidate();
            });
        }

        internal static bool SetVisible(IntPtr hwnd, bool bVisible)
        {
            // A zero handle returns false. Any other handle returns true once the action is queued
            // or run, whether or not a form exists for it.
            if (hwnd == IntPtr.Zero)
                return false;
            // queued after any pending Update of the same window, so a new window is known by then
            OnUIThread(delegate
            {
                LayeredWindow oWindow = m_mapWindows[hwnd] as LayeredWindow;
                if (oWindow == null)
                    return;
                if (bVisible)
                {
                    oWindow.Show();
                    return;
                }
                // a hidden tooltip is not shown again, so its form goes
                m_mapWindows.Remove(hwnd);
                oWindow.Close();
                oWindow.Dispose();
            });
            return true;
        }

        /// <summary>
        /// Returns false when hwnd is neither a tracked form nor the handle of a control in this
        /// process. Otherwise it shifts pt by that control's screen origin times nSign.
        /// </summary>
        internal static bool Offset(IntPtr hwnd, ref POINT pt, int nSign)
        {
            Point oLocation;
            LayeredWindow oWindow = m_mapWindows[hwnd] as LayeredWindow;
            Control oControl = oWindow != null ? oWindow : Control.FromHandle(hwnd);
            if (oControl == null)
                return false;
            oLocation = oControl.PointToScreen(Point.Empty);
            pt.x += nSign * oLocation.X;
            pt.y += nSign * oLocation.Y;
            return true;
        }

        /// <summary>
        /// Uses the first open form that is not a LayeredWindow and has a handle. BeginInvoke
        /// queues actions in order, so an Update queued before a SetVisible has made the form by
        /// the time SetVisible runs. With no such form, or when already on its thread, the action
        /// runs at once on the caller's thread.
        /// </summary>
        private static void OnUIThread(MethodInvoker oAction)
        {
            Form oOwner = null;
            foreach (Form oForm in Application.OpenForms)
            {
                if (!(oForm is LayeredWindow) && oForm.IsHandleCreated)
                {
                    oOwner = oForm;
                    break;
                }
            }
            if (oOwner != null && oOwner.InvokeRequired)
                oOwner.BeginInvoke(oAction);
            else
                oAction();
        }
    }
}
