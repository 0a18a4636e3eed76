using System.Drawing;
using Renlaren.JaltaRen.JaltaRenClient.Common;
using Renlaren.JaltaRen.JaltaRenClient.Model;
using Xunit;

namespace Tests
{
    public class ImageTests
    {
        /// <summary>
        /// 400 pixels long: red up to 150, yellow to 175, green to 250, then blue; across the
        /// width when wide, down the height when tall.
        /// </summary>
        private static Bitmap Bands(bool wide)
        {
            Bitmap bitmap = new Bitmap(wide ? 400 : 100, wide ? 100 : 400);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                int start = 0;
                foreach (var band in new[] { (Color.Red, 150), (Color.Yellow, 175), (Color.Lime, 250), (Color.Blue, 400) })
                {
                    using (Brush brush = new SolidBrush(band.Item1))
                    {
                        g.FillRectangle(brush, wide ? new Rectangle(start, 0, band.Item2 - start, 100) : new Rectangle(0, start, 100, band.Item2 - start));
                    }
                    start = band.Item2;
                }
            }
            return bitmap;
        }

        private static void AssertColor(Color expected, Color actual)
        {
            // A tolerance of 16 per channel allows for the blending that scaling does at band
            // edges.
            Assert.True(System.Math.Abs(expected.R - actual.R) < 16 && System.Math.Abs(expected.G - actual.G) < 16 && System.Math.Abs(expected.B - actual.B) < 16, expected + " != " + actual);
        }

        [Fact]
        public void FittedPicturesShowTheirCentredBandUndistortedAndGrayCopiesKeepTheirShades()
        {
            // Half scale: the canvas's 50 pixels show the source's 100 around its middle (150 to 250).
            Bitmap fitWidth = (Bitmap)ImageHelper.GetScaledImage(Bands(false), ImageScaleTypeInfo.ImageScaleTypes.FitWidth, 50, 50);
            // Row 3 of the canvas maps to source row 156, in the yellow band; row 45 maps to 240,
            // in the green one.
            AssertColor(Color.Yellow, fitWidth.GetPixel(25, 3));
            AssertColor(Color.Lime, fitWidth.GetPixel(25, 45));
            // Bands(true) is wide, so the same bands run across and are checked along x.
            Bitmap fitHeight = (Bitmap)ImageHelper.GetScaledImage(Bands(true), ImageScaleTypeInfo.ImageScaleTypes.FitHeight, 50, 50);
            AssertColor(Color.Yellow, fitHeight.GetPixel(3, 25));
            AssertColor(Color.Lime, fitHeight.GetPixel(45, 25));

            // Bands(false) is 100 by 400, so pixel (50, 50) lies in the red band.
            Bitmap gray = (Bitmap)ImageHelper.GetBlackWhiteImage(Bands(false));
            // Pure red comes out near 76, since 255 × 0.299 rounds to 76.
            AssertColor(Color.FromArgb(76, 76, 76), gray.GetPixel(50, 50));
        }
    }
}
