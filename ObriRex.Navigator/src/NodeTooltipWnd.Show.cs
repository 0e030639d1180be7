/*
 * Sizes and shows a topmost, non-activating layered tooltip popup at a screen point, creating its
 * window on first use, then either fades it in from transparent or shows it opaque and starts the
 * closing timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.Navigator.Design;

namespace ObriRex.Navigator
{
    internal partial class NodeTooltipWnd
    {
        private const int SW_SHOWNOACTIVATE = 4;
        private const int WS_POPUP = unchecked((int)0x80000000);
        private const int WS_EX_TOPMOST = 0x00000008;
        private const int WS_EX_TOOLWINDOW = 0x00000080;
        private const int WS_EX_LAYERED = 0x00080000;
        private const int WS_EX_NOACTIVATE = 0x08000000;

        /// <summary>
        /// Shows the text at the screen point (nX, nY) in a layered popup sized to the text, its
        /// frame and shadow; it fades in when asked and hides itself after interval milliseconds.
        /// </summary>
        public void Show(int nX, int nY, NodeTooltipStyle style, string tooltip, int interval, bool wrap, bool fade)
        {
            m_Style = style;
            m_Tooltip = tooltip;
            m_Interval = interval;
            m_bLayered = m_bSupportsLayered;
            m_bExitLoop = false;
            m_oBackColor = style.BackColor;
            m_oBorderColor = style.BorderColor;
            m_oLLBrush = new SolidBrush(m_oBackColor);

            // the same measuring as Draw: 2 px text padding in the frame, then the shadow strips
            SizeF size;
            using (Bitmap oBitmap = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(oBitmap))
            {
                size = g.MeasureString(tooltip, style.Font);
                // Text is rewrapped to 200 px only when wrapping or fading, so a 350 px line
                // becomes 200 px wide and taller.
                if ((fade || wrap) && (int)size.Width > 200)
                    size = g.MeasureString(tooltip, style.Font, 200);
            }
            // Example: text measuring 120 x 15 gives a window of 128 x 21 plus the shadow width
            // and height.
            m_oCurrentSize = new Size((int)size.Width + 8 + m_aPosition[0, (int)PaintItem.SW], (int)size.Height + 6 + m_aPosition[0, (int)PaintItem.SH]);
            m_oCurrentPoint = new Point(nX, nY);
            m_oScreenPos = m_oCurrentPoint;

            if (Handle == IntPtr.Zero)
            {
                // The handle is created once; later calls reuse the window, so these create
                // parameters apply only to the first show.
                CreateParams cp = new CreateParams();
                cp.Caption = "";
                cp.Style = WS_POPUP;
                cp.ExStyle = WS_EX_TOPMOST | WS_EX_TOOLWINDOW | WS_EX_LAYERED | WS_EX_NOACTIVATE;
                cp.X = nX;
                cp.Y = nY;
                cp.Width = m_oCurrentSize.Width;
                cp.Height = m_oCurrentSize.Height;
                CreateHandle(cp);
            }

            if (fade)
            {
                // Drawn at alpha 0 before ShowWindow, so the popup first appears invisible instead
                // of at full opacity.
                UpdateLayeredWindow(0, wrap);
                User32.ShowWindow(Handle, SW_SHOWNOACTIVATE);
                UpdateLayeredWindow();
            }
            else
            {
                // Drawn opaque before showing, so the first visible frame is complete.
                UpdateLayeredWindow(255, wrap);
                User32.ShowWindow(Handle, SW_SHOWNOACTIVATE);
                StartClosingTimer();
            }
        }
    }
}
