// Stand-in for the Windows CE imaging library (the COM class 327ABDA8-072B-11D3-9D7B-0000F81EF32E),
// which is part of the device: it decodes images with System.Drawing and draws them with their alpha.
using System;
using System.Drawing;
using System.IO;

namespace MSIS
{
    public class ImagingFactory : IImagingFactory
    {
        public void CreateImageFromFile(string filename, out IImage image)
        {
            image = new BitmapImage(new Bitmap(filename));
        }

        public void CreateImageFromBuffer(byte[] buffer, uint size, BufferDisposalFlag disposalFlag, out IImage image)
        {
            image = new BitmapImage(new Bitmap(new MemoryStream(buffer, 0, (int)size)));
        }

        private class BitmapImage : IImage
        {
            private Bitmap bitmap;

            public BitmapImage(Bitmap bitmap)
            {
                this.bitmap = bitmap;
            }

            public void GetImageInfo(out ImageInfo info)
            {
                info.Width = (uint)bitmap.Width;
                info.Height = (uint)bitmap.Height;
            }

            public void Draw(IntPtr hdc, ref Rectangle dstRect, IntPtr srcRect)
            {
                using (Graphics g = Graphics.FromHdc(hdc))
                {
                    g.DrawImage(bitmap, Rectangle.FromLTRB(dstRect.X, dstRect.Y, dstRect.Width, dstRect.Height));
                }
            }
        }
    }
}
