using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace DriverCore.Utils
{
    /// <summary>
    /// Shrinks an image file to a size limit by halving it and re-encoding it as JPEG at falling
    /// quality.
    /// </summary>
    public class ImgUtils
    {
        /// <summary>
        /// quality is the JPEG quality and size is the limit in KB. sfsc lets a file already under the
        /// limit be copied unchanged.
        /// </summary>
        public static bool CompressImage(string sFile, string dFile, int quality = 90, int size = 300, bool sfsc = true)
        {
            FileInfo firstFileInfo = new FileInfo(sFile);
            // The limit is in KB: size 300 means 307200 bytes. CopyTo throws if dFile exists, and
            // that happens before the try block.
            if (sfsc && firstFileInfo.Length < size * 1024)
            {
                firstFileInfo.CopyTo(dFile);
                return true;
            }
            // The source is opened again on every retry, so each pass starts from the original
            // pixels rather than from an earlier JPEG.
            Image oldImage = Image.FromFile(sFile);
            ImageFormat tFormat = oldImage.RawFormat;

            // The canvas is always half the source in each dimension. For example, 2000x1000 gives
            // a 1000x500 canvas.
            int maxHeight = oldImage.Height / 2;
            int maxWidth = oldImage.Width / 2;

            int newWidth = 0, newHeight = 0;

            Size imgSize = new Size(oldImage.Width, oldImage.Height);

            if (imgSize.Width > maxHeight || imgSize.Width > maxWidth)
            {
                // Since both sides share imgSize.Width, this comes down to maxHeight > maxWidth.
                // For 2000x1000 that is 500 > 1000, which is false, so the else branch gives
                // 1000x500.
                if (imgSize.Width * maxHeight > imgSize.Width * maxWidth)
                {
                    newWidth = maxWidth;
                    newHeight = maxWidth * imgSize.Height / imgSize.Width;

                }
                else
                {
                    newHeight = maxHeight;
                    newWidth = imgSize.Width * maxHeight / imgSize.Height;
                }
            }
            else
            {
                newWidth = imgSize.Width;
                newHeight = imgSize.Height;
            }

            // The bitmap is sized to the half canvas rather than to newWidth x newHeight. Any
            // leftover area stays WhiteSmoke.
            Bitmap bitmap = new Bitmap(maxWidth, maxHeight); //新建位图
            Graphics g = Graphics.FromImage(bitmap); //绘制句柄

            g.Clear(Color.WhiteSmoke);
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            // Centres the scaled picture on the canvas. It draws the whole source rectangle into
            // newWidth x newHeight.
            g.DrawImage(oldImage, new Rectangle((maxWidth - newWidth) / 2, (maxHeight - newHeight) / 2, newWidth, newHeight),
            0, 0, oldImage.Width, oldImage.Height, GraphicsUnit.Pixel);
            g.Dispose();

            EncoderParameters ep = new EncoderParameters();
            // The Quality encoder parameter takes a long array, so quality is widened here.
            long[] qy = new long[1];
            qy[0] = quality;
            EncoderParameter eParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, qy);
            ep.Param[0] = eParam;

            try
            {
                ImageCodecInfo[] arrayICI = ImageCodecInfo.GetImageEncoders();
                ImageCodecInfo jpegICIinfo = null;
                for (int x = 0; x < arrayICI.Length; x++)
                {
                    // Matches the encoder by its description text and takes the first JPEG encoder
                    // found.
                    if (arrayICI[x].FormatDescription.Equals("JPEG"))
                    {
                        jpegICIinfo = arrayICI[x];
                        break;
                    }
                }

                if (jpegICIinfo != null)
                {
                    // JPEG has no transparency, so white is saved as it is.
                    bitmap.Save(dFile, jpegICIinfo, ep);
                    // If the output is still over the limit, it retries at 10 lower quality. sfsc
                    // is false so the copy shortcut is skipped and dFile is overwritten; the
                    // retry's result is returned.
                    if (new FileInfo(dFile).Length > 1024 * size)
                    {
                        quality = quality - 10;
                        return CompressImage(sFile, dFile, quality, size, false);
                    }
                }
                else
                {
                    // With no JPEG encoder, it saves once in the source format, with no quality
                    // setting and no size check.
                    bitmap.Save(dFile, tFormat);
                }

                return true;
            }
            catch
            {
                // Any error in encoding or saving is reported only as false.
                return false;
            }
            finally
            {
                oldImage.Dispose();
                bitmap.Dispose();
            }
        }
    }
}
