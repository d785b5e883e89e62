using System;
using System.Runtime.InteropServices;

namespace MSIS
{
    /// <summary>
    /// Windows CE exposes the GDI AlphaBlend call through coredll.dll.
    /// </summary>
    public class PlatformAPIs
    {
        [DllImport("coredll.dll", EntryPoint = "AlphaBlend")]
        public static extern int AlphaBlend(IntPtr hdcDest,     // handle to destination DC
            int xDest,                       // x-coord of upper-left corner
            int yDest,                       // y-coord of upper-left corner
            int cxDest,                      // destination width
            int cyDest,                      // destination height
            IntPtr hdcSrc,                   // handle to source DC
            int xSrc,                        // x-coord of upper-left corner
            int ySrc,                        // y-coord of upper-left corner
            int cxSrc,                       // source width
            int cySrc,                       // source height
            BlendFunction blendFunction);    // alpha-blending function
    }

    /// <summary>
    /// The Win32 BLENDFUNCTION structure that AlphaBlend takes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct BlendFunction
    {
        /// <summary>
        /// Field order and byte size must match the native BLENDFUNCTION, four bytes passed by
        /// value. SourceConstantAlpha, 0 to 255, applies to the whole source.
        /// </summary>
        public byte BlendOp;
        public byte BlendFlags;
        public byte SourceConstantAlpha;
        public byte AlphaFormat;
    }
}
