using System;

namespace ObriRex.Navigator.Design
{
    /// <summary>
    /// Standard system cursor resource IDs for LoadCursor. IDC_SIZE and IDC_ICON are obsolete
    /// aliases.
    /// </summary>
    enum Cursors : uint
    {
        IDC_ARROW = 32512,//Стандартная Arrow 
        IDC_IBEAM = 32513,//Стандартная I-образная 
        IDC_WAIT = 32514,//Hourglass
        IDC_CROSS = 32515,//Стандартный крест
        IDC_UPARROW = 32516,//Вертикальная стрелка 
        IDC_SIZE = 32640,//OBSOLETE: Используйте IDC_SIZEALL 
        IDC_ICON = 32641,//OBSOLETE: Используйте IDC_ARROW 
        IDC_SIZENWSE = 32642,//Направление стрелки диагонали северо-запад-юго-восток 
        IDC_SIZENESW = 32643,//Направление стрелки диагонали северо-восток-юго-запад 
        IDC_SIZEWE = 32644,//Стрелка, указывающая на запад или на восток 
        IDC_SIZENS = 32645,//Стрелка, указывающая на север или на юг 
        IDC_SIZEALL = 32646,//Поперек четыре указала стрелку 
        IDC_NO = 32648,//Слеш окружности 
        IDC_APPSTARTING = 32650,//Стандартные Arrow и Hourglass 
        IDC_HELP = 32651,//Стандартные Arrow и Question mark 
        IDC_HAND = 32649//Рука (внутри приложения) 
    }

    //HitTest Values

    /// <summary>
    /// The return values of WM_NCHITTEST.
    /// </summary>
    internal enum HitTest : int
    {
        HTERROR = -2,
        HTTRANSPARENT = -1,
        HTNOWHERE = 0,
        HTCLIENT = 1,
        HTCAPTION = 2,
        HTSYSMENU = 3,
        HTGROWBOX = 4,
        /// <summary>
        /// Alias members share the value of the hit-test code they name, so a switch on HitTest
        /// cannot list both.
        /// </summary>
        HTSIZE = HTGROWBOX,
        HTMENU = 5,
        HTHSCROLL = 6,   // At horizontal scroll bar.
        HTVSCROLL = 7,   // At vertical scroll bar.
        HTMINBUTTON = 8,
        HTMAXBUTTON = 9,
        HTLEFT = 10,
        HTRIGHT = 11,
        HTTOP = 12,
        HTTOPLEFT = 13,
        HTTOPRIGHT = 14,
        HTBOTTOM = 15,
        HTBOTTOMLEFT = 16,
        HTBOTTOMRIGHT = 17,
        HTBORDER = 18,
        HTREDUCE = HTMINBUTTON,
        HTZOOM = HTMAXBUTTON,
        HTSIZEFIRST = HTLEFT,
        HTSIZELAST = HTBOTTOMRIGHT,
        HTOBJECT = 19,
        HTCLOSE = 20,
        HTHELP = 21
    };

    /// <summary>
    /// Mirrors the Win32 MSG structure; field order and sizes must match for marshaling, with the
    /// point held as two ints.
    /// </summary>
    struct MSG
    {
        public IntPtr hwnd;
        public int message;
        public IntPtr wParam;
        public IntPtr lParam;
        public int time;
        public int pt_x;
        public int pt_y;
    };

    /// <summary>
    /// Values returned from a WM_MOUSEACTIVATE message.
    /// </summary>
    internal enum MouseActivateFlags : int
    {
        /// <summary>
        /// Activate; continue processing mouse message.
        /// </summary>
        MA_ACTIVATE = 1,
 
        /// <summary>
        /// Activate; discard message.
        /// </summary>
        MA_ACTIVATEANDEAT = 2,
        
        /// <summary>
        /// Do not activate; continue processing mouse message.
        /// </summary>
        MA_NOACTIVATE = 3,
        
        /// <summary>
        /// Do not activate; discard message.
        /// </summary>
        MA_NOACTIVATEANDEAT = 4
    };

    /// <summary>
    /// Mirrors the Win32 LOGBRUSH structure. All three fields are 32-bit, and the color is a
    /// COLORREF.
    /// </summary>
    struct LOGBRUSH
    {
        public uint lbStyle;
        public uint lbColor;
        public uint lbHatch;
    }
}
