/*
 * Encodes an Avalonia bitmap as a quality-100 JPEG by copying its pixels into a locked
 * WriteableBitmap and handing that memory to SkiaSharp.
 */
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using SkiaSharp;

namespace SiteMapDesigner.Utils
{
    internal class ImageUtil
    {
        public static byte[] BitmapToJpegBytes(Avalonia.Media.Imaging.Bitmap bitmap)
        {
            using var converted = new WriteableBitmap(bitmap.PixelSize, bitmap.Dpi, bitmap.Format);
            using var fb = converted.Lock();
            bitmap.CopyPixels(fb, AlphaFormat.Opaque);
            var skInfo = new SKImageInfo(converted.PixelSize.Width, converted.PixelSize.Height, SKColorType.Bgra8888);
            using var skBitmap = new SKBitmap(skInfo);
            // Skia uses the framebuffer memory directly; using declarations dispose in reverse
            // order, so the lock outlives skBitmap and skImage.
            skBitmap.InstallPixels(skInfo, fb.Address, fb.RowBytes);
            using var skImage = SKImage.FromBitmap(skBitmap);
            var data = skImage.Encode(SKEncodedImageFormat.Jpeg, 100);
            return data.ToArray();
        }        
    }
}
