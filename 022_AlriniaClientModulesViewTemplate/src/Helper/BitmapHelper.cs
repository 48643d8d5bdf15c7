/*
 * Renders WPF visuals to bitmaps and image files, loads images from paths or byte arrays, rotates
 * them, shrinks them while they are decoded, and encodes them back to bytes. Render sizes in
 * pixels are the visual's bounds scaled by dpi/96. The loading methods use OnLoad caching and then
 * freeze the result, so the source stream or file is no longer needed and the image can be used
 * from other threads. When no encoder is passed, encoding defaults to JPEG at quality 90. A
 * supplied encoder gets one frame added and is then saved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using MoreLinq;
using WPFFolderBrowser;
using Brushes = System.Windows.Media.Brushes;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.Helper
{
    public static class BitmapHelper
    {
        /// <summary>
        /// Builds a new list on each read, in the order Png, Jpeg, Bmp. These are also the only
        /// formats that the ImageFormat overload of SaveScreenshot can encode.
        /// </summary>
        public static List<ImageFormat> ValidImageFormats =>
            new List<ImageFormat>() { ImageFormat.Png, ImageFormat.Jpeg, ImageFormat.Bmp };

        /// <summary>
        /// Maps each valid format to its extension type and keeps the Png, Jpg, Bmp order of
        /// ValidImageFormats. A format with no matching branch adds nothing.
        /// </summary>
        public static List<FileExtensionType> ValidImageExtensions
        {
            get
            {
                var valid = ValidImageFormats;
                var ret = new List<FileExtensionType>();

                foreach (var f in valid)
                {
                    if (f == ImageFormat.Bmp) ret.Add(FileExtensionType.Bmp);
                    if (f == ImageFormat.Jpeg) ret.Add(FileExtensionType.Jpg);
                    if (f == ImageFormat.Png) ret.Add(FileExtensionType.Png);
                }

                return ret;
            }
        }


        /// <summary>
        /// Renders the visual into a new bitmap at the requested DPI. A null visual throws
        /// ArgumentNullException.
        /// </summary>
        public static BitmapSource Capture(Visual visual, double dpiX, double dpiY)
        {
            if (visual == null) throw new ArgumentNullException("visual");

            var bounds = VisualTreeHelper.GetDescendantBounds(visual);
            // The pixel size is the bounds in device-independent units scaled by dpi/96, then
            // truncated. For example, 200 units wide at 144 dpi gives 300 pixels.
            var bitmap = new RenderTargetBitmap(
                (int)(bounds.Width * dpiX / 96.0),
                (int)(bounds.Height * dpiY / 96.0),
                dpiX,
                dpiY,
                System.Windows.Media.PixelFormats.Default);

            // The visual is drawn through a VisualBrush into a rectangle at the origin. This
            // places its content at the bitmap's top-left corner, whatever offset its descendant
            // bounds have.
            var dv = new DrawingVisual();

            using (DrawingContext ctx = dv.RenderOpen())
            {
                var vb = new VisualBrush(visual);
                ctx.DrawRectangle(vb, null, new System.Windows.Rect(new System.Windows.Point(), bounds.Size));
            }

            bitmap.Render(dv);

            return bitmap;
        }

        /// <summary>
        /// Sizes the bitmap the same way as Capture, renders the visual into it directly, and
        /// writes it to fileName in the given format.
        /// </summary>
        public static void SaveScreenshot(Visual visual, double dpiX, double dpiY, string fileName, ImageFormat format)
        {
            var bounds = VisualTreeHelper.GetDescendantBounds(visual);
            var bitmap = new RenderTargetBitmap((int) (bounds.Width * dpiX / 96.0), (int) (bounds.Height * dpiY / 96.0),
                dpiX, dpiY, System.Windows.Media.PixelFormats.Default);

            bitmap.Render(visual);

            BitmapEncoder encoder;
            // Only Jpeg, Png and Bmp have an encoder here. Any other format throws
            // NotImplementedException before the file is opened, so no file is created.
            if (Equals(format, ImageFormat.Jpeg))
            {
                encoder = new JpegBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bitmap));
            }
            else if (Equals(format, ImageFormat.Png))
            {
                encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bitmap));
            }
            else if (Equals(format, ImageFormat.Bmp))
            {
                encoder = new BmpBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bitmap));
            }
            else
            {
                throw new NotImplementedException("Unsupported ImageFormat");
            }

            // FileMode.Create replaces any existing file with the same name.
            using (var stm = new FileStream(fileName, FileMode.Create))
            {
                encoder.Save(stm);
            }
        }

       
            /// <summary>
            /// Turns a file extension into an ImageFormat and passes it to the format overload.
            /// </summary>
            public static void SaveScreenshot(Visual visual, double dpiX, double dpiY, string fileName, string extension)
            {
                // Whitespace is trimmed first, then leading and trailing '*' and '.' characters,
                // so " *.PNG " becomes "png". A null extension throws at Trim.
                var filteredExtension = extension.Trim().Trim('*', '.').ToLower();
                ImageFormat imageFormat;
                // Emf, Exif, Gif, Icon, Tiff and Wmf are recognised here, but the format overload
                // throws for them. Only bmp, jpg, jpeg, png and unrecognised extensions end in a
                // saved file.
                switch (filteredExtension)
                {
                    case "bmp":
                        imageFormat = ImageFormat.Bmp;
                        break;
                    case "emf":
                        imageFormat = ImageFormat.Emf;
                        break;
                    case "exif":
                        imageFormat = ImageFormat.Exif;
                        break;
                    case "gif":
                        imageFormat = ImageFormat.Gif;
                        break;
                    case "ico":
                        imageFormat = ImageFormat.Icon;
                        break;
                    case "jpg":
                    case "jpeg":
                        imageFormat = ImageFormat.Jpeg;
                        break;
                    case "png":
                        imageFormat = ImageFormat.Png;
                        break;
                    case "tiff":
                        imageFormat = ImageFormat.Tiff;
                        break;
                    case "wmf":
                        imageFormat = ImageFormat.Wmf;
                        break;
                    // Any unrecognised extension is saved as BMP.
                    default: // fallback to bitmap
                        imageFormat = ImageFormat.Bmp;
                        break;
                }

                SaveScreenshot(visual, dpiX, dpiY, fileName, imageFormat);
            }

        /// <param name="bitmapEncoder">set default to new JpegBitmapEncoder(){QualityLevel = 90}</param>
        public static byte[] BitmapToByteArray(string filepath, BitmapEncoder bitmapEncoder = null)
        {
            // new Uri(string) needs an absolute path or URI. A relative path throws
            // UriFormatException.
            var bitmapImage = new BitmapImage(new Uri(filepath));

            // With no encoder the image is re-encoded as JPEG at quality 90, so an alpha channel
            // does not survive the default case.
            if (bitmapEncoder == null) { bitmapEncoder = new JpegBitmapEncoder() { QualityLevel = 90 }; }
            // The encoder gains a frame and is saved once, so pass a new encoder on every call
            // rather than reusing one.
            bitmapEncoder.Frames.Add(BitmapFrame.Create(bitmapImage));
            byte[] bytes;
            using (var ms = new MemoryStream())
            {
                bitmapEncoder.Save(ms);
                bytes = ms.ToArray();
            }

            return bytes;
        }

        /// <param name="bitmapEncoder">set default to new JpegBitmapEncoder(){QualityLevel = 90}</param>
        public static byte[] BitmapToByteArray(BitmapSource image, BitmapEncoder bitmapEncoder = null)
        {
            // Encodes an image that is already in memory, the same way as the path overload. The
            // array is copied out before the stream is disposed.
            using (var stream = new System.IO.MemoryStream())
            {
                if (bitmapEncoder == null) { bitmapEncoder = new JpegBitmapEncoder() { QualityLevel = 90 }; }
                bitmapEncoder.Frames.Add(BitmapFrame.Create(image));
                bitmapEncoder.Save(stream);

                return stream.ToArray();
            }
        }

        public static BitmapImage LoadBitmap(byte[] imageData)
        {
            // Null or empty input gives null instead of an exception.
            if (imageData == null || imageData.Length == 0) return null;
            var image = new BitmapImage();
            using (MemoryStream mem = new MemoryStream(imageData))
            {
                mem.Position = 0;
                image.BeginInit();
                image.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
                // OnLoad decodes the whole stream during EndInit. That is what lets the stream be
                // disposed at the end of the using block while the image stays valid.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.UriSource = null;
                image.StreamSource = mem;
                image.EndInit();
            }
            // Freezing makes the image read-only and usable from threads other than the one that
            // created it.
            image.Freeze();
            return image;
        }
        /// <summary>
        /// RelativeOrAbsolute accepts relative URIs as well as absolute ones. OnLoad reads the file
        /// completely at EndInit, so the file is not held open afterwards.
        /// </summary>
        public static BitmapImage LoadBitmap(string filepath)
        {
            var image = new BitmapImage();
            image.BeginInit();
            image.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.UriSource = new Uri(filepath, UriKind.RelativeOrAbsolute);
            image.EndInit();
            image.Freeze();
            return image;
        }
        /// <summary>
        /// Wraps the source in a TransformedBitmap rotated by angle degrees, 90 by default.
        /// TransformedBitmap accepts only rotations in multiples of 90. The result is not frozen.
        /// </summary>
        public static BitmapSource RotateBitmap(BitmapSource bitmapSource, double angle = 90.0)
        {
            var transformedBitmap = new TransformedBitmap();
            transformedBitmap.BeginInit();
            transformedBitmap.Source = bitmapSource;
            var transform = new RotateTransform(angle);
            transformedBitmap.Transform = transform;
            transformedBitmap.EndInit();
            return transformedBitmap;
        }
        /// <summary>
        /// Decodes the file directly at the requested size instead of scaling after load. With only
        /// one dimension given, WPF keeps the aspect ratio; with neither, the original size is
        /// kept.
        /// </summary>
        public static BitmapImage ResizeBitmap(string filepath, int? width, int? height, BitmapEncoder encoder = null)
        {
            var image = new BitmapImage();
            image.BeginInit();
            ResizeBitmapImpl(width, height, image);
            image.UriSource = new Uri(filepath);
            image.EndInit();
            image.Freeze();
            return image;
        }
        /// <summary>
        /// Call this only between BeginInit and EndInit, the only time these decode properties can
        /// be set.
        /// </summary>
        private static void ResizeBitmapImpl(int? width, int? height, BitmapImage bitmap)
        {
            bitmap.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
            bitmap.CacheOption = BitmapCacheOption.OnLoad;
            if (width.HasValue) bitmap.DecodePixelWidth = width.Value;
            if (height.HasValue) bitmap.DecodePixelHeight = height.Value;
        }
        /// <summary>
        /// Works like ResizeBitmap but reads from a byte array. Null data throws in the
        /// MemoryStream constructor. OnLoad and Freeze inside the using block let the stream be
        /// disposed afterwards.
        /// </summary>
        public static BitmapImage ResizeByteBitmapToBitmap(byte[] data, int? width, int? height, BitmapEncoder encoder = null)
        {
            var image = new BitmapImage();
            using (MemoryStream mem = new MemoryStream(data))
            {
                mem.Position = 0;
                image.BeginInit();
                ResizeBitmapImpl(width, height, image);
                image.UriSource = null;
                image.StreamSource = mem;
                image.EndInit();
                image.Freeze();
            }
            return image;
        }
        public static byte[] ResizeByteBitmapToBytes(byte[] data, int? width, int? height, BitmapEncoder encoder = null)
        {
            // Decodes at the reduced size first, then re-encodes those pixels. With no encoder, a
            // PNG shrunk to width 100 comes back as a 100-pixel-wide JPEG at quality 90.
            var bimage = ResizeByteBitmapToBitmap(data, width, height, encoder);
            if (encoder == null) { encoder = new JpegBitmapEncoder() { QualityLevel = 90 }; }
            encoder.Frames.Add(BitmapFrame.Create(bimage));
            using (var stream = new System.IO.MemoryStream())
            {
                encoder.Save(stream);
                return stream.ToArray();
            }
        }
    }
}
