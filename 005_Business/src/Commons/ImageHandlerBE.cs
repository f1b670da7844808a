using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Business.Commons
{
    /// <summary>
    /// Turns the pictures that forms hold into the bytes that are stored.
    /// </summary>
    public class ImageHandlerBE
    {
        /// <summary>
        /// The picture as PNG bytes; null when there is no picture.
        /// </summary>
        public byte[] ConvertImageToArray(Object image)
        {
            if (image == null)
                return null;
            if (image is byte[] bytes)
                return bytes;
            return ImageToByteArray(image as Image);
        }

        /// <summary>
        /// The image in its own format (PNG when it has none); null for no image.
        /// </summary>
        public byte[] ImageToByteArray(Image imageIn)
        {
            if (imageIn == null)
                return null;
            using (MemoryStream stream = new MemoryStream())
            {
                ImageFormat format = imageIn.RawFormat != null && imageIn.RawFormat.Guid != ImageFormat.MemoryBmp.Guid ? imageIn.RawFormat : ImageFormat.Png;
                try
                {
                    imageIn.Save(stream, format);
                }
                catch (Exception)
                {
                    stream.SetLength(0);
                    imageIn.Save(stream, ImageFormat.Png);
                }
                return stream.ToArray();
            }
        }

        /// <summary>
        /// The picture as an icon: an Icon is saved as it is, any other image is scaled to 32 by
        /// 32 and turned into an icon.
        /// </summary>
        public byte[] ConvertImageIcoToArray(Object image)
        {
            if (image == null)
                return null;
            if (image is byte[] bytes)
                return bytes;
            using (MemoryStream stream = new MemoryStream())
            {
                if (image is Icon icon)
                {
                    icon.Save(stream);
                    return stream.ToArray();
                }
                Image picture = image as Image;
                if (picture == null)
                    return null;
                using (Bitmap bitmap = new Bitmap(picture, new Size(32, 32)))
                using (Icon converted = Icon.FromHandle(bitmap.GetHicon()))
                {
                    converted.Save(stream);
                }
                return stream.ToArray();
            }
        }
    }
}
