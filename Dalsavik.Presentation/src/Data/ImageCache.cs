/*
 * Shrinks and re-encodes avatar images with WPF imaging and writes avatar bytes into a per-user
 * cache folder. PrepareAvatar wraps a source in a frame, scales it to fit within MaxImageSize on
 * each side, redraws it through Resize and encodes it with ToSrvJpg. SerializeAvatar then stores
 * such bytes in a file named by a Guid and returns that file's Uri. ReadBitmapFrame and ToSrvPng
 * are separate helpers for decoding a stream and for PNG output.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Dalsavik.Presentation.Data
{
    class ImageCache
    {

        private static log4net.ILog _log =
            log4net.LogManager.GetLogger(typeof(ImageCache));

        /// <summary>
        /// Sits under the user's local application data folder; nothing here creates it, so
        /// File.Create throws if the folder is missing.
        /// </summary>
        static string CacheDirectory =  Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)+"\\Dalsavik\\ImageCache";

        /// <summary>
        /// Held as a double so the aspect-ratio arithmetic in PrepareAvatar stays fractional until
        /// the final int cast.
        /// </summary>
        static double MaxImageSize= 256;

        internal static BitmapFrame ReadBitmapFrame(MemoryStream photoStream)
        {
            // Only the first frame is returned; any further frames of a multi-frame image are
            // ignored.
            BitmapDecoder srcDecoder = BitmapDecoder.Create(photoStream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.None);
            BitmapFrame photo = srcDecoder.Frames[0];
            return photo;
        }

        internal static BitmapFrame Resize(BitmapFrame photo, int width, int height, BitmapScalingMode scalingMode)
        {
            DrawingGroup drawingGroup = new DrawingGroup();
            RenderOptions.SetBitmapScalingMode(drawingGroup, scalingMode);
            // The rectangle has exactly the target size, so the image is stretched to it; keeping
            // the aspect ratio is up to the caller.
            drawingGroup.Children.Add(new ImageDrawing(photo, new System.Windows.Rect(0, 0, width, height)));
            DrawingVisual drawingVisual = new DrawingVisual();
            DrawingContext drawingContext = drawingVisual.RenderOpen();
            drawingContext.DrawDrawing(drawingGroup);
            RenderTargetBitmap resizedImage = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Default);
            // The context is closed before Render so its drawing is committed to the visual.
            drawingContext.Close();
            resizedImage.Render(drawingVisual);
            BitmapFrame resizedPhoto = BitmapFrame.Create(resizedImage);
            return resizedPhoto;
        }

        internal static byte[] ToSrvPng(BitmapFrame targetFrame)
        {
            byte[] ret = null;
            using (var stream = new MemoryStream())
            {
                PngBitmapEncoder encoder = new PngBitmapEncoder();
                encoder.Frames.Add(targetFrame);
                encoder.Save(stream);
                // ToArray copies the bytes, so the array stays valid after the stream is disposed.
                ret = stream.ToArray();
            }
            return ret;
        }

        internal static byte[] ToSrvJpg(BitmapFrame targetFrame)
        {
            byte[] ret = null;
            using (var stream = new MemoryStream())
            {
                JpegBitmapEncoder encoder = new JpegBitmapEncoder();
                encoder.QualityLevel = 80;
                encoder.Frames.Add(targetFrame);
                encoder.Save(stream);
                ret = stream.ToArray();
            }
            return ret;
        }


        public static byte[] PrepareAvatar(BitmapSource source)
        {

            byte[] ret = null;

            BitmapFrame frame = BitmapFrame.Create(source);

            double dwidth = frame.PixelWidth;
            double dheigth = frame.PixelHeight;

            // Images are only shrunk, never enlarged. For example, 300x600 first becomes 256x512,
            // then the height check gives 128x256; 100x50 stays as it is.
            if (dwidth > MaxImageSize)
            {
                dheigth = (dheigth * MaxImageSize) / dwidth;
                dwidth = MaxImageSize;
            }

            if (dheigth > MaxImageSize)
            {
                dwidth = (dwidth * MaxImageSize) / dheigth;
                dheigth = MaxImageSize;
            }

            // The casts truncate: 1000x333 yields a height of 85.248, so 85.
            BitmapFrame targetFrame = Resize(frame, (int)dwidth, (int)dheigth, BitmapScalingMode.HighQuality);

            ret = ToSrvJpg(targetFrame);

            return ret;
        }

        private void serializeAvatar(String path, byte[] image)
        {
            try
            {
                using (FileStream fs = File.Create(path))
                {
                    fs.Write(image, 0, image.Length);
                    fs.Close();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Writes over any file with the same id; the old file is truncated first, so no tail of it
        /// remains.
        /// </summary>
        public static Uri SerializeAvatar(Guid id, byte[] image)
        {
            string sid = id.ToString();
            // The file name is the Guid's default hyphenated text.
            string path = CacheDirectory + "\\" + sid;
            using (FileStream fs = File.Create(path))
            {
                fs.Write(image, 0, image.Length);
                fs.Close();
            }
            return new Uri(path);
        }
    }
}
