using System;
using System.Drawing;

namespace MSIS
{
    /// <summary>
    /// The parts of the Windows CE imaging API that AlphaImage uses.
    /// </summary>
    public enum BufferDisposalFlag
    {
        BufferDisposalFlagNone
    }

    public struct ImageInfo
    {
        public uint Width;
        public uint Height;
    }

    public interface IImage
    {
        void GetImageInfo(out ImageInfo info);

        /// <summary>
        /// dstRect holds a Win32 RECT: left, top, right, bottom; srcRect IntPtr.Zero is the whole image.
        /// </summary>
        void Draw(IntPtr hdc, ref Rectangle dstRect, IntPtr srcRect);
    }

    public interface IImagingFactory
    {
        void CreateImageFromFile(string filename, out IImage image);
        void CreateImageFromBuffer(byte[] buffer, uint size, BufferDisposalFlag disposalFlag, out IImage image);
    }
}
