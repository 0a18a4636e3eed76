/*
 * Converts images to and from Base64 text, makes greyscale copies, and draws images onto new
 * canvases using one of several scale modes. GetScaledImage picks a layout for the scale type and
 * gets a bitmap plus a high-quality Graphics from InitNewGraphics. It then draws the image,
 * disposes the Graphics and returns the bitmap, which the caller then owns. Conversion failures
 * give null or an empty string rather than an exception. The static menu fields give callers a
 * default scale type and two widths.
 */
using System;
using System.Text;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using Renlaren.JaltaRen.JaltaRenClient.Model;
using System.Drawing.Drawing2D;

namespace Renlaren.JaltaRen.JaltaRenClient.Common
{
    public class ImageHelper
    {
        public readonly static ImageScaleTypeInfo.ImageScaleTypes MenuScaleType = ImageScaleTypeInfo.ImageScaleTypes.Fill;

        public readonly static int MenuIconWidth = 120;

        public readonly static int MenuBigImageWidth = 500;

        /// <summary>
        /// 字符串转图片
        /// </summary>
        /// <param name="base64"></param>
        /// <returns></returns>
        public static Image GetImageFromBase64(string base64)
        {
            // Null or empty text returns null before any decoding is tried.
            if (string.IsNullOrEmpty(base64))
            {
                return null;
            }

            try
            {
                // The stream is not disposed here, because GDI+ needs the source stream of
                // Image.FromStream to stay open while the image is in use.
                return Image.FromStream(new MemoryStream(System.Convert.FromBase64String(base64)));
            }
            catch
            {
                // Both invalid Base64 and bytes that are not a readable image end up here and
                // return null.
                return null;
            }
        }

        /// <summary>
        /// 图片转字符串
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public static string GetBase64FromImage(Image img)
        {
            // Defaults to the JPEG path, which encodes at quality 90.
            return GetBase64FromImage(img, ImageFormat.Jpeg);
        }

        /// <summary>
        /// 图片转字符串
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public static string GetBase64FromImage(Image img, ImageFormat imageFormat)
        {
            try
            {
                if (img == null)
                {
                    return string.Empty;
                }

                // The image is copied into a new Bitmap, and the encoding is done from that copy.
                // The copy and the stream are both disposed when the block ends.
                using (Bitmap bmp = new Bitmap(img))
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // Only JPEG gets an explicit encoder. Every other requested format is
                        // written as PNG, not as the requested format.
                        if (imageFormat == ImageFormat.Jpeg)
                        {
                            EncoderParameters eps = new EncoderParameters();
                            // Quality is on the 0 to 100 scale, with a long value as the encoder
                            // parameter expects.
                            eps.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 90L);

                            ImageCodecInfo[] imageEncoders = ImageCodecInfo.GetImageEncoders();
                            ImageCodecInfo imageCodecInfo = null;
                            // The loop scans every installed encoder without breaking, so if
                            // several match, the last one whose MIME type is image/jpeg is used.
                            foreach (ImageCodecInfo item in imageEncoders)
                            {
                                if (item.MimeType == "image/jpeg")
                                {
                                    imageCodecInfo = item;
                                }
                            }
                            bmp.Save(ms, imageCodecInfo, eps);
                        }
                        else
                        {
                            bmp.Save(ms, ImageFormat.Png);
                        }
                        return Convert.ToBase64String(ms.ToArray());
                    }
                }
            }
            catch
            {
                // An encoding failure returns the same empty string as a null image, so callers
                // cannot tell the two cases apart.
                return string.Empty;
            }


        }

        public static Image GetBlackWhiteImage(Image inputImage)
        {
            Bitmap resultBitmap = new Bitmap(inputImage.Width, inputImage.Height);
            Graphics g = Graphics.FromImage(resultBitmap);
            ImageAttributes ia = new ImageAttributes();
            // The rows are the input channels and the columns are the outputs. Because the three
            // colour columns are equal, R = G = B = 0.30R + 0.59G + 0.11B, and alpha passes
            // through unchanged. For example, pure red (255,0,0) becomes grey of about 76.
            ColorMatrix cm = new ColorMatrix(new float[][]//颜色矩阵
                   { 
                    new float[]{0.30f,0.30f, 0.30f, 0.0f, 0.0f},//Red
                    new float[]{0.59f,0.59f, 0.59f, 0.0f, 0.0f}, //Green
                    new float[]{0.11f,0.11f, 0.11f, 0.0f, 0.0f}, //Blue
                    new float[]{0.0f, 0.0f,  0.0f,  1.0f, 0.0f}, //Alpha
                    new float[]{0.0f, 0.0f,  0.0f,  0.0f, 1.0f}
                    });
            ia.SetColorMatrix(cm,
               ColorMatrixFlag.Default,
               ColorAdjustType.Bitmap);
            // The source and destination rectangles are the same size, so the image is recoloured
            // without being scaled.
            g.DrawImage(inputImage, new Rectangle(0, 0, inputImage.Width, inputImage.Height),
                   0, 0, resultBitmap.Width, resultBitmap.Height, GraphicsUnit.Pixel, ia);
            g.Save();
            g.Dispose();
            ia.Dispose();
            return resultBitmap;
        }

        /// <summary>
        /// 获取指定尺寸的图片等比Stretch，图片画布将被裁剪
        /// </summary>
        /// <param name="inputImage"></param>       
        /// <param name="finalWidth"></param>
        /// <param name="finalHeight"></param>
        /// <returns></returns>
        public static Image GetScaledImage(Image inputImage, ImageScaleTypeInfo.ImageScaleTypes scaleType, int finalWidth, int finalHeight)
        {
            // A null input returns null before any bitmap is allocated.
            if (inputImage == null)
            {
                return null;
            }

            Bitmap resultBitmap;
            Graphics newGraphics;
            switch (scaleType)
            {
                case ImageScaleTypeInfo.ImageScaleTypes.Fill:
                    // Fill scales by the smaller ratio, so the whole image fits, and it enlarges
                    // small images too. For example, 300x600 into 400x400 gives a rate of 0.667
                    // and a size of 200x400, centred with a 100 px left padding.
                    double rateWidth = (double)finalWidth / (double)inputImage.Width;
                    double rateHeight = (double)finalHeight / (double)inputImage.Height;
                    double minRate = Math.Min(rateWidth, rateHeight);
                    int scaleWidth = (int)(inputImage.Width * minRate);
                    int scaleHeight = (int)(inputImage.Height * minRate);

                    int paddingLeft = (finalWidth - scaleWidth) / 2;
                    // finalHeight is changed before the canvas is created, so the canvas shrinks
                    // to the scaled height. For example, 800x600 into 400x400 gives a 400x300
                    // canvas.
                    finalHeight = scaleHeight;

                    newGraphics = InitNewGraphics(finalWidth, finalHeight, out resultBitmap);
                    newGraphics.DrawImage(inputImage, new Rectangle(paddingLeft, 0, scaleWidth, scaleHeight));

                    break;
                case ImageScaleTypeInfo.ImageScaleTypes.FitWidth:
                    newGraphics = InitNewGraphics(finalWidth, finalHeight, out resultBitmap);

                    Rectangle srcRect = new Rectangle(0, 0, inputImage.Width, inputImage.Height);
                    // This is the height after scaling the width to finalWidth. If it is taller
                    // than the canvas, only a centred band of source rows, as tall as the canvas
                    // at that scale, is drawn over the whole canvas.
                    int destHeight = (int)((double)inputImage.Height * ((double)finalWidth / (double)inputImage.Width));

                    // For example, 400x800 into 200x200 gives destHeight 400. The source band is
                    // then 400 rows tall starting at Y 200, and it fills the 200x200 canvas. A
                    // shorter result is drawn at the top, and the rows below it are left undrawn.
                    if (destHeight > finalHeight)
                    {
                        srcRect.Height = (int)((double)finalHeight * inputImage.Width / finalWidth);
                        srcRect.Y = (inputImage.Height - srcRect.Height) / 2;
                        destHeight = finalHeight;
                    }

                    newGraphics.DrawImage(inputImage, new Rectangle(0, 0, finalWidth, destHeight), srcRect, GraphicsUnit.Pixel);
                    break;
                case ImageScaleTypeInfo.ImageScaleTypes.FitHeight:
                    newGraphics = InitNewGraphics(finalWidth, finalHeight, out resultBitmap);

                    Rectangle srcRect2 = new Rectangle(0, 0, inputImage.Width, inputImage.Height);

                    int paddingLeft2 = 0;
                    // This is the width after scaling the height to finalHeight. If it fits, the
                    // picture is centred and drawn at its scaled width. If not, a centred strip of
                    // source columns, as wide as the canvas at that scale, is taken.
                    int destWidth = (int)((double)inputImage.Width * ((double)finalHeight / (double)inputImage.Height));

                    // For example, 800x400 into 200x200 gives destWidth 400. A 400-column strip
                    // starting at X 200 is then taken.
                    if (destWidth > finalWidth)
                    {
                        srcRect2.Width = (int)((double)finalWidth * inputImage.Height / finalHeight);
                        srcRect2.X = (inputImage.Width - srcRect2.Width) / 2;
                    }
                    else
                    {
                        paddingLeft2 = (finalWidth - destWidth) / 2;
                        // The canvas already exists, so changing finalWidth only narrows the
                        // destination rectangle. For example, 100x400 into 200x200 is drawn 50 px
                        // wide at x 75 on a canvas that stays 200 px wide.
                        finalWidth = destWidth;
                    }

                    newGraphics.DrawImage(inputImage, new Rectangle(paddingLeft2, 0, finalWidth, finalHeight), srcRect2, GraphicsUnit.Pixel);

                    break;
                case ImageScaleTypeInfo.ImageScaleTypes.Stretch:
                    newGraphics = InitNewGraphics(finalWidth, finalHeight, out resultBitmap);
                    // Stretch ignores the aspect ratio and fills the whole canvas.
                    newGraphics.DrawImage(inputImage, new Rectangle(0, 0, finalWidth, finalHeight));

                    break;
                default://不拉伸缩放
                    // Images wider than the target are handled as Fill. Narrower ones are drawn at
                    // their original size, centred horizontally at the top, and their height is
                    // not checked. For example, 100x300 into 200x200 loses every row past 200.
                    if (inputImage.Width > finalWidth)
                    {
                        goto case ImageScaleTypeInfo.ImageScaleTypes.Fill;
                    }

                    int defaultPaddingLeft = (finalWidth - inputImage.Width) / 2;
                    newGraphics = ImageHelper.InitNewGraphics(finalWidth, finalHeight, out resultBitmap);
                    newGraphics.DrawImage(inputImage, new Rectangle(defaultPaddingLeft, 0, inputImage.Width, inputImage.Height));

                    break;
            }

            // Only the Graphics is disposed here. The returned bitmap belongs to the caller.
            newGraphics.Save();
            newGraphics.Dispose();
            return resultBitmap;
        }

        /// <summary>
        /// The width and height must be positive, or the Bitmap constructor throws. The caller must
        /// dispose both the returned Graphics and the bitmap.
        /// </summary>
        public static Graphics InitNewGraphics(int width, int height, out Bitmap bmp)
        {
            bmp = new Bitmap(width, height);
            Graphics graphics = Graphics.FromImage(bmp);
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

            return graphics;
        }
    }
}
