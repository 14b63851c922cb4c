/*
 * Converts between images and byte arrays. An in-memory Image is re-encoded as JPEG, while a file
 * path is read as raw bytes with no re-encoding. Bytes are decoded back into an Image that no
 * longer depends on its source stream. Both ImageToByte overloads return null for a null, empty or
 * missing input.
 */
using System;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

namespace quaravel.Func
{
    public static class ImageConv
    {
        public static byte[] ImageToByte(Image Image)
        {
            if (Image == null)
            {
                return null;
            }

            using (MemoryStream stream = new MemoryStream())
            {
                // Only the clone is saved and then disposed, so the caller's image is left open
                // and unchanged.
                using (Image img = (Image)Image.Clone())
                {
                    img.Save(stream, ImageFormat.Jpeg);
                    return stream.ToArray();
                }
            }
        }

        public static byte[] ImageToByte(string ImagePath)
        {
            if (string.IsNullOrEmpty(ImagePath) || !File.Exists(ImagePath))
            {
                return null;
            }

            try
            {
                using (FileStream stream = new FileStream(ImagePath, FileMode.Open))
                {
                    byte[] Bytes = new byte[stream.Length];
                    stream.Read(Bytes, 0, Bytes.Length);
                    return Bytes;
                }
            }
            catch
            {
                // Any exception while opening or reading the file gives the same null as a missing
                // file.
                return null;
            }
        }

        public static Image ByteToImage(byte[] Bytes)
        {
            using (MemoryStream stream = new MemoryStream(Bytes))
            {
                using (Image image = Image.FromStream(stream))
                {
                    // Image.FromStream needs its stream open for the image's whole life, so a
                    // clone is returned before the stream and the decoded image are disposed.
                    return (Image)image.Clone();
                }
            }
        }
    }
}
