using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Reflection;
using System.Timers;
using ObriRex.Navigator.Design;

namespace ObriRex.Navigator
{
#if false // the NodeTooltipStyle.cs copy of this converter is the one built
    #region NodeTooltipStyleConverter class

    /// <summary>
    /// Lets the designer write a NodeTooltipStyle into generated code as a call to its
    /// parameterless constructor; member values are then written as separate property assignments.
    /// </summary>
    internal sealed class NodeTooltipStyleConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
        {
            if (destinationType == typeof(InstanceDescriptor)) 
                return true;
            
            return base.CanConvertTo(context, destinationType);

        }
        /// <summary>
        /// A null destination type throws; any value that is not a NodeTooltipStyle, or a type with
        /// no parameterless constructor, falls through to the base converter.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) 
        {
            if (destinationType == null)	
                throw new ArgumentNullException("null argument");

            if (destinationType == typeof(InstanceDescriptor) && value is NodeTooltipStyle) 
            {
                NodeTooltipStyle b = (NodeTooltipStyle)value;
                System.Reflection.ConstructorInfo? ce = typeof(NodeTooltipStyle).GetConstructor(new Type[] { });

                if (ce != null)
                    return new InstanceDescriptor(ce, new object[] { }, false);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    } // class

    #endregion
#endif


    #region NodeTooltipWnd class

    internal partial class NodeTooltipWnd : NativeWindow
    {
        #region Class Members
        /// <summary>
        /// Column indices into m_aPosition; the order here must match the column order of that
        /// table, one column per member.
        /// </summary>
        private enum PaintItem
        {
            //top
            BT = 0,     //тень сверху от  рамки
            BL = 1,     //отступ до рамки слева
            BB = 2,     //отступ до рамки справа
            BR = 3,     //тень справа от рамки
            //inner frame
            IGT = 4,    //отступ внутри рамки сверху
            IGL = 5,    //отступ внутри рамки слева
            IGB = 6,    //отступ внутри рамки снизу
            IGR = 7,    //отступ внутри рамки справа
            //text
            TGL = 8,    //отступ перед картинкой
            TGR = 9,    //отступ после текста
            //smilie
            SMGL = 10,   //расстояние до картинки смайла слева
            SMW = 11,    //ширина картинки смайла
            SBGR = 12,   //расстояние до текста слева
            SPH = 13,     //высота панели с текстом
            SPW = 14,     //ширина панели с текстом
            SG = 15,      //отступ снизу
            SW = 16,      //ширина окна
            SH = 17,      //высота окна
            EWG = 18,     //ширина зазора (белой линии) слева от рамки за окном
            EHG = 19,     //отступ снизу от линии до рамки
            ERG = 20,     //ширина зазора (белой линии) справа от рамки за окном
            ER = 21       //ширина рамки за окном
        }
        /// <summary>
        /// Layout metrics in pixels, one row per style (row 0 Normal, row 1 Themed), 22 columns
        /// indexed by PaintItem. Draw reads only row 0.
        /// </summary>
        private static readonly int[,] m_aPosition = new[,] {
                                                                /*     BT,BL,BB, BR,IGT,IGL,IGB,IGR, TGL, TGR, SMGL,  SMW,  SBGR,   SPH,   SPW, SG,SW,SH,        EWG, EHG, ERG, ER*/
                                                                { 2,  1,  0,  1,   2,   3,   3,   5,   4,   4,   2,   6,   5,     5,     1,  10, 4, 4,        2,   2,   0,   0},  //0.Normal
                                                                { 1,  0,  1,  2,   2,   1,   3,   4,   3,   3,   2,   8,   5,     5,     5,  10, 0, 0,        2,   2,   2,   5}   //1.Themed
                                                            };
        private static int m_nImageWidth = 16;
        private static int m_nShadowLength = 4;
        private static Bitmap? m_oShadowCache = null;
        private static int m_nShadowCacheWidth = 0;
        private static int m_nShadowCacheHeight = 0;
        #endregion


        #region Constructor

        /// <summary>
        /// Layered (per-pixel alpha) drawing needs OS support; without it the shadows are painted
        /// as solid darkened rectangles.
        /// </summary>
        public NodeTooltipWnd()
        {
            //проверка поддержки WindowsAlpha
            m_bSupportsLayered = OSFeature.Feature.GetVersionPresent(OSFeature.LayeredWindows) != null;
        }

        #endregion

        #region Public Members

        public void Show(int nX, int nY, NodeTooltipStyle style, string tooltip, int interval)
        {
            Show(nX, nY, style, tooltip, interval, true, true);
        }
        #endregion


        #region Implementation

        private const int SW_HIDE = 0;
        private const int WM_NCXBUTTONDOWN = 0x00AB;
        private const int WM_NCXBUTTONUP = 0x00AC;

        protected bool m_bMouseOver = false;
        private bool m_bSupportsLayered = false;
        private bool m_bLayered;
        private Color m_oBorderColor = Color.FromArgb(170, 142, 125);
        private Color m_oBackColor;
        private Color m_oControlLL;
        private Size m_oCurrentSize;
        private Point m_oScreenPos;
        private Point m_oCurrentPoint;
        private SolidBrush? m_oLBrush;
        private SolidBrush? m_oEBrush;
        private SolidBrush? m_oLLBrush;
        private NodeTooltipStyle? m_Style;
        private bool m_bExitLoop = false;
        private int m_Interval = 1000;
        private string? m_Tooltip;


        /// <summary>
        /// Fades the window in by raising the constant alpha in steps of 3 (0, 3, ... 252), then
        /// draws once at full 255, and only then starts the close timer. The a == 254 branch is
        /// never reached, since a stays a multiple of 3.
        /// </summary>
        protected void UpdateLayeredWindow()
        {
            int a;
            for (a = 0; a < 255; a += 3)
            {
                if (a == 254) a = 255;
                UpdateLayeredWindow(m_oCurrentPoint, m_oCurrentSize, (byte)a, true);
            }
            UpdateLayeredWindow(m_oCurrentPoint, m_oCurrentSize, (byte)255, true);

            StartClosingTimer();
        }
        protected void UpdateLayeredWindow(byte alpha, bool wrap)
        {
            UpdateLayeredWindow(m_oCurrentPoint, m_oCurrentSize, alpha, wrap);
        }
        /// <summary>
        /// Renders the tooltip into a premultiplied ARGB bitmap and pushes it to the layered window
        /// at the given screen point with the given overall alpha.
        /// </summary>
        protected void UpdateLayeredWindow(Point point, Size size, byte alpha, bool wrap)
        {
            // create a compatable bitmap
            using Bitmap image = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppPArgb);

            // Draw the image!!
            using (Graphics gr = Graphics.FromImage(image))
            {
                Rectangle rectangle = new Rectangle(0, 0, size.Width, size.Height);

                Draw(gr, rectangle, wrap);

                // get a reference to the screen
                IntPtr hmemDC = User32.GetDC(IntPtr.Zero);

                // now create a compatable memory DC
                IntPtr hmemory = Gdi32.CreateCompatibleDC(hmemDC);

                // we have to create a compatible bitmap from the GDI+ image.
                IntPtr hbitmap = image.GetHbitmap(Color.FromArgb(0));

                // The previous bitmap is kept so it can be selected back before the DC and HBITMAP
                // are deleted; deleting a bitmap still selected into a DC fails.
                IntPtr old_bitmap = Gdi32.SelectObject(hmemory, hbitmap);

                // check for the validity of the source and destination of our window
                SIZE sizeWindow = new SIZE();
                sizeWindow.cx = size.Width;
                sizeWindow.cy = size.Height;

                POINT pointSource = new POINT();
                pointSource.x = point.X;
                pointSource.y = point.Y;

                POINT topPos = new POINT();
                topPos.x = 0;
                topPos.y = 0;

                // prepare the blend function for the call to api
                BLENDFUNCTION blend = new BLENDFUNCTION();
                blend.BlendOp = 0;
                blend.BlendFlags = 0;
                // SourceConstantAlpha scales the whole image on top of its per-pixel alpha; 255
                // shows the per-pixel alpha unchanged.
                blend.SourceConstantAlpha = alpha;
                // AC_SRC_ALPHA: use the bitmap's own per-pixel alpha, which is why the bitmap is
                // premultiplied.
                blend.AlphaFormat = 1;

                // perform the final step--blit on layered window
                User32.UpdateLayeredWindow(Handle, hmemDC, ref pointSource, ref sizeWindow, hmemory, ref topPos, 0, ref blend, 2);

                // Cleanup order: restore the old bitmap, release the screen DC, then delete the
                // HBITMAP and the memory DC. Every call allocates these afresh, so skipping any
                // step leaks a GDI handle on each frame of the fade.
                Gdi32.SelectObject(hmemory, old_bitmap);
                User32.ReleaseDC(IntPtr.Zero, hmemDC);
                Gdi32.DeleteObject(hbitmap);
                Gdi32.DeleteDC(hmemory);
            }
        } // end UpdateLayered();


        /// <summary>
        /// The frame is the window minus the shadow strip on the right (SW) and bottom (SH), with 1
        /// taken off because DrawRectangle draws one pixel past width and height. With SW = SH = 4
        /// and a 100x40 window the frame is 95x35.
        /// </summary>
        protected void Draw(Graphics g, Rectangle rectWin, bool wrap)
        {
            Rectangle rectFrame = new Rectangle(0, 0, rectWin.Width - 1 - m_aPosition[0, (int)PaintItem.SW], rectWin.Height - 1 - m_aPosition[0, (int)PaintItem.SH]);

            //TextPanel
            int IGL_IW_IGR = m_aPosition[0, (int)PaintItem.IGL] + m_nImageWidth + m_aPosition[0, (int)PaintItem.IGR];
            int BL = m_aPosition[0, (int)PaintItem.BL];
            int BT = m_aPosition[0, (int)PaintItem.BT];

            int y = rectFrame.Height - BT - m_aPosition[0, (int)PaintItem.BB] - 1;

            g.FillRectangle(m_oLLBrush, rectFrame);

            using (Pen p = new Pen(m_oBorderColor))
                g.DrawRectangle(p, rectFrame);

            SizeF size = g.MeasureString(m_Tooltip, m_Style.Font);

            // Text is wrapped only when wrapping is requested and the single-line width is over
            // 200 px; it is then measured again inside a 200 px layout width.
            if (wrap && (int)size.Width > 200)
                size = g.MeasureString(m_Tooltip, m_Style.Font, 200);

            Brush brForeColor = new SolidBrush(m_Style.ForeColor);

            // Padding of 2 px from the frame edge, and the layout box is enlarged by 5 and 7 px so
            // MeasureString rounding does not clip the last characters or line.
            g.DrawString(m_Tooltip, m_Style.Font, brForeColor, new Rectangle(rectFrame.Left + 2, rectFrame.Top + 2, (int)size.Width + 5, (int)size.Height + 7));

            brForeColor.Dispose();

            int nRight = rectFrame.Right + 1;
            int nTop = (rectFrame.Top + m_aPosition[0, (int)PaintItem.SH]);
            int nBottom = rectFrame.Bottom + 1;
            int nLeft = (rectFrame.Left + m_aPosition[0, (int)PaintItem.SW]);

            // The bottom shadow begins SW px in from the left and the right shadow SH px down from
            // the top, so each shadow looks offset from the frame rather than flush with its
            // corner.
            DrawShadowHorizontal(g, nLeft, nBottom, nRight, m_aPosition[0, (int)PaintItem.SH]);
            DrawShadowVertical(g, nRight, nTop, m_aPosition[0, (int)PaintItem.SW], nBottom - nTop - 1);
        }


        /// <summary>
        /// The top corner of the right-hand shadow gets a diagonal gradient when there is room for
        /// it; the rest gets a left-to-right fade from alpha 48 down to 0.
        /// </summary>
        protected void DrawShadowVertical(Graphics g, int left, int top, int width, int height)
        {
            if (m_bLayered)
            {
                Color c1 = Color.FromArgb(64, 0, 0, 0);
                Color c2 = Color.FromArgb(48, 0, 0, 0);
                Color c3 = Color.FromArgb(0, 0, 0, 0);

                // Heights shorter than the shadow length skip the corner and use only the straight
                // fade.
                if (height >= m_nShadowLength)
                    using (LinearGradientBrush brsh = new LinearGradientBrush(new Point(left - m_nShadowLength, top + m_nShadowLength), new Point(left + m_nShadowLength, top), c1, c3))
                    {
                        g.FillRectangle(brsh, left, top, m_nShadowLength, m_nShadowLength);
                        top += m_nShadowLength;
                        height -= m_nShadowLength;
                    }

                using (LinearGradientBrush brush = new LinearGradientBrush(new Point(left, 0), new Point(left + width, 0), c2, c3))
                    g.FillRectangle(brush, left, top, width, height + 1);
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(ControlPaint.Dark(m_oBackColor)))
                    g.FillRectangle(brush, left, top, width, height + 1);
            }
        }

        /// <summary>
        /// The bottom-right corner comes from the cached bitmap, and the rest of the strip fades
        /// top to bottom.
        /// </summary>
        protected void DrawShadowHorizontal(Graphics g, int left, int top, int width, int height)
        {
            if (m_bLayered)
            {
                Color c1 = Color.FromArgb(64, 0, 0, 0);
                Color c2 = Color.FromArgb(48, 0, 0, 0);
                Color c3 = Color.FromArgb(0, 0, 0, 0);

                if (width >= m_nShadowLength)
                {
                    try
                    {
                        // Any exception from building or drawing the corner is swallowed, so the
                        // tooltip still shows without it.
                        g.DrawImageUnscaled(GetShadowCache(m_nShadowLength, height), left + width - m_nShadowLength, top);
                    }
                    catch
                    {
                    }
                    width -= m_nShadowLength;
                }

                // The x value 9999 is only shared by both points to make the gradient purely
                // vertical; it does not affect what gets filled.
                using (LinearGradientBrush brush = new LinearGradientBrush(new Point(9999, top), new Point(9999, top + height), c2, c3))
                    g.FillRectangle(brush, left, top, width, height);
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(ControlPaint.Dark(m_oBackColor)))
                    g.FillRectangle(brush, left, top, width, height);
            }
        }


        /// <summary>
        /// A new timer is created on every call. It fires on a thread-pool thread, so Hide runs off
        /// the UI thread.
        /// </summary>
        private void StartClosingTimer()
        {
            var itimer = new System.Timers.Timer(m_Interval);
            itimer.Elapsed += new ElapsedEventHandler(OnClosingTimer);
            itimer.Enabled = true;
        } // end StartClosingTimer()

        private void OnClosingTimer(object sender, ElapsedEventArgs args)
        {
            System.Timers.Timer? timer = sender as System.Timers.Timer;

            if (timer == null) return;

            // The timer disables and disposes itself, so the close fires only once.
            timer.Enabled = false;
            timer.Dispose();

            Hide();
        } // end CloseTimerCallback


        /// <summary>
        /// Hides the window, detaches the native handle and sets the exit flag. No other member
        /// shown here reads the flag.
        /// </summary>
        public void Hide()
        {
            User32.ShowWindow(Handle, SW_HIDE);
            ReleaseHandle();

            m_bExitLoop = true;
        }


        //Utility protected functions
        protected POINT MousePositionToClient(POINT point)
        {
            POINT pt = new POINT();

            pt.x = point.x;
            pt.y = point.y;

            User32.ScreenToClient(Handle, ref pt);

            return pt;
        } // end MousePositionToClient(POINT point)

        protected POINT MousePositionToScreen(POINT point)
        {
            POINT pt = new POINT();

            pt.x = point.x;
            pt.y = point.y;
            User32.ClientToScreen(Handle, ref pt);

            return pt;
        } // end MousePositionToScreen(POINT point)

        /// <summary>
        /// lParam holds packed signed 16-bit x and y. Non-client mouse messages already carry
        /// screen coordinates, and all others are client-relative, so only those get converted.
        /// </summary>
        protected POINT MousePositionToScreen(MSG msg)
        {
            POINT pt = new POINT();
            // Casting to short keeps negative coordinates on multiple monitors; for example, a low
            // word of 0xFFFF becomes -1.
            pt.x = (short)(((int)(nint)msg.lParam) & 0xFFFF);
            pt.y = (short)((((int)(nint)msg.lParam) & unchecked((int)0xffff0000)) >> 16);

            switch (msg.message)
            {
                case OSWindowMessages.WM_NCLBUTTONDOWN:
                case OSWindowMessages.WM_NCLBUTTONUP:
                case OSWindowMessages.WM_NCMBUTTONDOWN:
                case OSWindowMessages.WM_NCMBUTTONUP:
                case OSWindowMessages.WM_NCRBUTTONDOWN:
                case OSWindowMessages.WM_NCRBUTTONUP:
                case WM_NCXBUTTONDOWN:
                case WM_NCXBUTTONUP:
                    break;
                default:
                    User32.ClientToScreen(msg.hwnd, ref pt);
                    break;
            }

            return pt;
        } // end MousePositionToScreen(MSG msg)

        protected POINT MousePositionToScreen(Message msg)
        {
            POINT pt = new POINT();
            pt.x = (short)(((int)msg.LParam) & 0xFFFF);
            pt.y = (short)((((int)msg.LParam) & unchecked((int)0xffff0000)) >> 16);

            switch (msg.Msg)
            {
                case OSWindowMessages.WM_NCLBUTTONDOWN:
                case OSWindowMessages.WM_NCLBUTTONUP:
                case OSWindowMessages.WM_NCMBUTTONDOWN:
                case OSWindowMessages.WM_NCMBUTTONUP:
                case OSWindowMessages.WM_NCRBUTTONDOWN:
                case OSWindowMessages.WM_NCRBUTTONUP:
                case WM_NCXBUTTONDOWN:
                case WM_NCXBUTTONUP:
                    break;
                default:
                    User32.ClientToScreen(msg.HWnd, ref pt);
                    break;
            }
            return pt;
        } // end MousePositionToScreen(Message msg)

        /// <summary>
        /// One corner bitmap is shared by all instances and is rebuilt only when its size changes;
        /// the old one is disposed at that point, so callers must not keep a reference to it.
        /// </summary>
        protected static unsafe Bitmap GetShadowCache(int width, int height)
        {
            if (m_nShadowCacheWidth == width && m_nShadowCacheHeight == height && m_oShadowCache != null)
                return m_oShadowCache;

            if (m_oShadowCache != null)
                m_oShadowCache.Dispose();

            Bitmap cache = new Bitmap(width, height, PixelFormat.Format32bppPArgb);
            BitmapData data = cache.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppPArgb);
            uint* p = (uint*)data.Scan0;

            for (int i = 0; i < height; i++)
            {
                // Stride is in bytes and may include padding, so each row's start is computed in
                // 4-byte pixels rather than assumed to be row * width.
                int j1 = data.Stride * i / 4;
                // Alpha falls from 64 toward 0 down the rows and then across the columns. For
                // height 4, row 0 gets 64*4/5 = 51, and column 0 of width 4 then gets 51*4/5 = 40.
                // Only alpha is written, which in premultiplied format gives black.
                int a = 64 * (height - i) / (height + 1);
                for (int j = 0; j < width; j++)
                {
                    int aa = a * (width - j) / (width + 1);
                    *((int*)p + j1 + j) = aa << 24;
                }
            } // for

            cache.UnlockBits(data);
            m_oShadowCache = cache;
            m_nShadowCacheWidth = width;
            m_nShadowCacheHeight = height;

            return m_oShadowCache;
        }



        //среднее арифемтическое между двумя цветами с учетом альфы
        protected Color CalculateColor(Color front, Color back, int alpha)
        {

            Color frontColor = Color.FromArgb(255, front);
            Color backColor = Color.FromArgb(255, back);

            float frontRed = frontColor.R;
            float frontGreen = frontColor.G;
            float frontBlue = frontColor.B;
            float backRed = backColor.R;
            float backGreen = backColor.G;
            float backBlue = backColor.B;

            float fRed = frontRed * alpha / 255f + backRed * ((255 - alpha) / 255f);
            float fGreen = frontGreen * alpha / 255f + backGreen * ((255 - alpha) / 255f);
            float fBlue = frontBlue * alpha / 255f + backBlue * ((255 - alpha) / 255f);

            byte newRed = (byte)(fRed);
            byte newGreen = (byte)(fGreen);
            byte newBlue = (byte)(fBlue);

            return Color.FromArgb(255, newRed, newGreen, newBlue);
        }

        //WndProc
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            const int WM_LBUTTONDOWN = 0x0201;
            switch (m.Msg)
            {
                case WM_LBUTTONDOWN:
                    base.WndProc(ref m);
                    return;
                default:
                    break;
            } // switch
            base.WndProc(ref m);
        }

        #endregion
    } // class NodeTooltipWnd

    #endregion

}
