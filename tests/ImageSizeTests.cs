/*
 * Checks the sizes Resize produces for several ResizeModes on blank bitmaps, through helpers that
 * return only the result's Size. The expected sizes are the source scaled by one factor with
 * fractional pixels dropped, or exactly the target size in the crop mode.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using ImageControls;
using NUnit.Framework;

namespace Tests
{
    [TestFixture]
    public class ImageSizeTests
    {
        static Size Max(int w, int h, int tw, int th, ResizeMode rm)
        {
            return new Resize().ResizeImageMaximumSize(new Size(tw, th), new Bitmap(w, h), rm, InterpolationMode.Low).Size;
        }

        static Size Min(int w, int h, int tw, int th, ResizeMode rm)
        {
            return new Resize().ResizeImageMinimumSize(new Size(tw, th), new Bitmap(w, h), rm, InterpolationMode.Low).Size;
        }

        [Test]
        public void KeepRatioCoversAndOtherModesFit()
        {
            // For 300×200 into 160×160, keepOriginalRatio scales by 0.8 so the short side reaches
            // 160, while NORMAL scales by 160/300 and 106.67 becomes 106; Automatic halves
            // 1000×500.
            Assert.AreEqual(new Size(240, 160), Max(300, 200, 160, 160, ResizeMode.keepOriginalRatio));
            Assert.AreEqual(new Size(160, 106), Max(300, 200, 160, 160, ResizeMode.NORMAL));
            Assert.AreEqual(new Size(500, 250), Min(1000, 500, 500, 500, ResizeMode.Automatic));
        }

        [Test]
        public void FixedWidthSetsTheWidthOnly()
        {
            // Width 50 sets the factor: 0.25 turns 300 into 75, and 1/6 turns 200 into 33.3, kept
            // as 33.
            Assert.AreEqual(new Size(50, 75), Max(200, 300, 50, 50, ResizeMode.FixedWidth));
            Assert.AreEqual(new Size(50, 33), Max(300, 200, 50, 50, ResizeMode.FixedWidth));
        }

        [Test]
        public void DoNotMakeLargerKeepsASmallImage()
        {
            // 100×50 already fits 800×600 and is left as it is; 1600×800 is halved so its width
            // fits.
            Assert.AreEqual(new Size(100, 50), Min(100, 50, 800, 600, ResizeMode.DoNotMakeLarger));
            Assert.AreEqual(new Size(800, 400), Min(1600, 800, 800, 600, ResizeMode.DoNotMakeLarger));
        }

        [Test]
        public void SymmetricCropGivesExactlyTheSize()
        {
            Assert.AreEqual(new Size(75, 75), Max(300, 200, 75, 75, ResizeMode.TE_SYMMETRIC_CROP));
            Assert.AreEqual(new Size(75, 75), Max(200, 300, 75, 75, ResizeMode.TE_SYMMETRIC_CROP));
        }

        [Test]
        public void FittedSizeNeedsTheKeepRatioMode()
        {
            Assert.AreEqual(new Size(500, 250), new Resize().GetFittedSize(new Size(1000, 500), new Size(500, 500), ResizeMode.FULLFIT_NOSTREACH));
        }
    }
}
