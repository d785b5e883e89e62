/*
 * Wraps an imaging-factory IImage so that an image loaded from a file or from an embedded assembly
 * resource can be drawn onto a Graphics surface. Both static creators build the IImage through a
 * new factory and pass it to SetImage, which reads and caches the pixel size once. Draw then
 * borrows the surface's device context for the native draw call.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.IO;

namespace MSIS
{
    public sealed class AlphaImage
    {
        /// <summary>
        /// Null until SetImage runs, so an instance made with new rather than through the two
        /// creators has no image to draw or measure.
        /// </summary>
        private IImage _image = null;
        private System.Drawing.Size _size;

        public static AlphaImage CreateFromFile(string path)
        {
            AlphaImage i = new AlphaImage();

            i.SetImage(CreateIImageFromFile(path));

            return i;
        }

        public static AlphaImage CreateFromAssemblyResource(Assembly assembly, string resourceName)
        {
            AlphaImage i = new AlphaImage();

            i.SetImage(CreateIImageFromAssemblyResource(assembly, resourceName));

            return i;
        }

        private void SetImage(IImage image)
        {
            _image = image;

            ImageInfo info;
            // The size is read once here and cached, and the unsigned width and height are cast to
            // int for System.Drawing.Size.
            _image.GetImageInfo(out info);

            _size = new System.Drawing.Size((int)info.Width, (int)info.Height);
        }


        private static IImagingFactory CreateIImagingFactory()
        {
            // Without COM activation (Mono) the imaging library's stand-in takes the place of
            // the class 327ABDA8-072B-11D3-9D7B-0000F81EF32E.
            return new ImagingFactory();
        }

        private static IImage CreateIImageFromFile(string path)
        {
            IImagingFactory factory = CreateIImagingFactory();

            IImage image;
            factory.CreateImageFromFile(path, out image);

            return image;
        }

        private static IImage CreateIImageFromAssemblyResource(Assembly assembly, string resourceName)
        {
            IImagingFactory factory = CreateIImagingFactory();

            IImage image;
            // The resource stream need not be a MemoryStream, so it is copied into one; a missing
            // resource name gives null here.
            MemoryStream s = new MemoryStream();
            assembly.GetManifestResourceStream(resourceName).CopyTo(s);
            // GetBuffer returns the stream's backing array, which can be longer than the data
            // written, so s.Length is passed as the length. The None flag leaves ownership of the
            // array with this code.
            byte[] data = s.GetBuffer();
            factory.CreateImageFromBuffer(data, (uint)s.Length, BufferDisposalFlag.BufferDisposalFlagNone, out image);

            return image;
        }

        public void Draw(System.Drawing.Graphics surface, System.Drawing.Rectangle destination)
        {
            // The device context is taken from the Graphics for the native draw and handed back
            // afterwards, because the Graphics can't draw while it is held.
            IntPtr hdc = surface.GetHdc();

            _image.Draw(hdc, ref destination, IntPtr.Zero);

            surface.ReleaseHdc(hdc);
        }

        public System.Drawing.Size Size
        {
            get { return _size ; }
        }
    }
}
