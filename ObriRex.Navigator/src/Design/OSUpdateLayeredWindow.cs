/*
 * Holds the blend settings that the tooltip window passes to the Win32 UpdateLayeredWindow call.
 */
using System.Runtime.InteropServices;

namespace ObriRex.Navigator.Design
{
    enum AlphaFlags : byte
    {
        AC_SRC_OVER = 0x00,
        AC_SRC_ALPHA = 0x01
    }

    /// <summary>
    /// Pack = 1 keeps the four byte fields unpadded, as the native structure expects.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct BLENDFUNCTION
    {
        public byte BlendOp;
        public byte BlendFlags;
        public byte SourceConstantAlpha;
        public byte AlphaFormat;
    }
}
