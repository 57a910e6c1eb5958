/*
 * Runs a 3x3 convolution over a bitmap to sharpen, blur or smooth it, writing the result back into
 * the caller's bitmap. ApplyFilter loads one of three preset kernels into a single
 * ImageFilterDefinitions instance owned by the ImageFilters object, then hands that instance to
 * Conv3x3. Conv3x3 reads neighbourhoods from a clone of the bitmap and writes each result into the
 * original. Because the kernel object is kept between calls and each preset overwrites it, the
 * outcome of a call depends on the last preset loaded on that instance.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SoldaRa
{
    public class ImageFilters
    {
        public enum FilterType
        {
            NONE,
            SHARPEN,
            BLUR,
            SMOOTH
        }

        /// <summary>
        /// Kernel shared by every call on this instance; it starts as the identity kernel (centre
        /// 1, factor 1) and afterwards keeps whatever preset was loaded last.
        /// </summary>
        ImageFilterDefinitions ifd_Filter = new ImageFilterDefinitions();

        public ImageFilters()
        {
        }

        /// <summary>
        /// Level becomes the centre weight of the chosen kernel. Returns true once the convolution
        /// has run, and false when the kernel Factor is zero (Smooth with Level -8) or FType is
        /// none of the four named values.
        /// </summary>
        public bool ApplyFilter(Bitmap bmp_Image, FilterType FType, int Level)
        {
            bool Return;

            switch (FType)
            {
                // NONE loads no preset and reruns whatever kernel was loaded last; on a fresh
                // instance that is the identity kernel, which leaves every pixel as it was.
                case FilterType.NONE:
                    Return = this.Conv3x3(bmp_Image, ifd_Filter);
                    break;
                case FilterType.SHARPEN:
                    ifd_Filter.SetSharpen(Level);
                    Return = this.Conv3x3(bmp_Image, ifd_Filter);
                    break;
                case FilterType.BLUR:
                    ifd_Filter.SetGaussianBlur(Level);
                    Return = this.Conv3x3(bmp_Image, ifd_Filter);
                    break;
                case FilterType.SMOOTH:
                    ifd_Filter.SetSmooth(Level);
                    Return = this.Conv3x3(bmp_Image, ifd_Filter);
                    break;
                default:
                    Return = false;
                    break;
            }

            return Return;

        }

        /// <summary>
        /// Each output byte is the weighted sum of the same colour byte over the 3x3 source
        /// neighbourhood, divided by Factor with integer truncation, plus Offset, then clamped to
        /// 0..255; the three colour bytes are computed separately.
        /// </summary>
        private unsafe bool Conv3x3(Bitmap b, ImageFilterDefinitions m)
        {
            // Avoid divide by zero errors
            if (0 == m.Factor)
                return false;

            // Reads come from this unchanged copy, so pixels already written into b do not feed
            // into the neighbourhoods of later pixels.
            Bitmap bSrc = (Bitmap)b.Clone();

            // GDI+ still lies to us - the return format is BGR, NOT RGB.
            BitmapData bmData = b.LockBits(new Rectangle(0, 0, b.Width, b.Height),
                                                         ImageLockMode.ReadWrite,
                                                         PixelFormat.Format24bppRgb);

            BitmapData bmSrc = bSrc.LockBits(new Rectangle(0, 0, bSrc.Width, bSrc.Height),
                                                           ImageLockMode.ReadWrite,
                                                           PixelFormat.Format24bppRgb);

            int stride = bmData.Stride;
            // Byte offsets one and two rows down from the pointer, used for the middle and bottom
            // rows of the kernel.
            int stride2 = stride * 2;
            System.IntPtr Scan0 = bmData.Scan0;
            System.IntPtr SrcScan0 = bmSrc.Scan0;

            byte* p = (byte*)(void*)Scan0;
            byte* pSrc = (byte*)(void*)SrcScan0;

            // Bytes to skip at the end of each row. For a width of 10 and a stride of 32 (30 bytes
            // padded to a multiple of 4), the inner loop advances 8 pixels, or 24 bytes, and this
            // adds the remaining 8, so the pointers land on the start of the next row.
            int nOffset = stride - (b.Width - 2) * 3;
            // Only interior pixels are written, so a one-pixel border on every side keeps its
            // original values; an image narrower or shorter than 3 pixels gives counts of zero or
            // less, and the loops do not run.
            int nWidth = b.Width - 2;
            int nHeight = b.Height - 2;

            int nPixel;

            // The outer loop walks rows and the inner loop walks pixels within a row, whatever the
            // x and y names suggest.
            for (int x = 0; x < nHeight; ++x)
            {
                for (int y = 0; y < nWidth; ++y)
                {
                    // The pointer sits on the top-left pixel of the neighbourhood, so offsets 0, 3
                    // and 6 step across its three pixels, and +2 selects the third byte of each
                    // pixel, which is red in the BGR layout.
                    nPixel = (((((pSrc[2] * m.TopLeft) + (pSrc[5] * m.TopMid)) + (pSrc[8] * m.TopRight)) +
                        ((pSrc[2 + stride] * m.MidLeft) + (pSrc[5 + stride] * m.Pixel)) + (pSrc[8 + stride] * m.MidRight)) +
                        ((pSrc[2 + stride2] * m.BottomLeft) + (pSrc[5 + stride2] * m.BottomMid) + (pSrc[8 + stride2] * m.BottomRight))) / m.Factor + m.Offset;

                    if (nPixel < 0) nPixel = 0;
                    if (nPixel > 255) nPixel = 255;

                    // Writes to the centre of the neighbourhood, one row down (stride) and one
                    // pixel right (3 bytes) from the pointer; the next two blocks do the same for
                    // bytes 1 (green) and 0 (blue).
                    p[5 + stride] = (byte)nPixel;

                    nPixel = (((((pSrc[1] * m.TopLeft) + (pSrc[4] * m.TopMid)) + (pSrc[7] * m.TopRight)) +
                    ((pSrc[1 + stride] * m.MidLeft) + (pSrc[4 + stride] * m.Pixel)) + (pSrc[7 + stride] * m.MidRight)) +
                    ((pSrc[1 + stride2] * m.BottomLeft) + (pSrc[4 + stride2] * m.BottomMid) + (pSrc[7 + stride2] * m.BottomRight))) / m.Factor + m.Offset;

                    if (nPixel < 0) nPixel = 0;
                    if (nPixel > 255) nPixel = 255;

                    p[4 + stride] = (byte)nPixel;

                    nPixel = (((((pSrc[0] * m.TopLeft) + (pSrc[3] * m.TopMid)) + (pSrc[6] * m.TopRight)) +
                    ((pSrc[0 + stride] * m.MidLeft) + (pSrc[3 + stride] * m.Pixel)) + (pSrc[6 + stride] * m.MidRight)) +
                    ((pSrc[0 + stride2] * m.BottomLeft) + (pSrc[3 + stride2] * m.BottomMid) + (pSrc[6 + stride2] * m.BottomRight))) / m.Factor + m.Offset;

                    if (nPixel < 0) nPixel = 0;
                    if (nPixel > 255) nPixel = 255;

                    p[3 + stride] = (byte)nPixel;

                    p += 3;
                    pSrc += 3;

                }

                p += nOffset;
                pSrc += nOffset;
            }

            // Unlocking b commits the written bytes to the caller's bitmap; the clone is only
            // unlocked and is not returned.
            b.UnlockBits(bmData);
            bSrc.UnlockBits(bmSrc);

            return true;
        }
    }

    /// <summary>
    /// The class used for the filter definitions when blurring.  The idea is that
    /// the matrix defined by these values is applied to each pixel.  By choosing
    /// different values, different filetrs can be created.  e.g. blurring, sharpening, etc.
    /// Defaults are to no blur.  See SetAll, SetGaussianBlur, for more, preset, special
    /// cases.
    /// </summary>
    public class ImageFilterDefinitions
    {
        /// <summary>
        /// The nine weights run row by row. Pixel is the centre weight and starts at 1, so an
        /// untouched instance is the identity kernel.
        /// </summary>
        public int TopLeft;
        public int TopMid;
        public int TopRight;
        public int MidLeft;
        public int Pixel = 1;
        public int MidRight;
        public int BottomLeft;
        public int BottomMid;
        public int BottomRight;
        /// <summary>
        /// Added after the division by Factor, so it shifts every channel by a fixed amount before
        /// clamping.
        /// </summary>
        public int Offset;
        /// <summary>
        /// Divisor of the weighted sum; Conv3x3 refuses to run when it is zero.
        /// </summary>
        public int Factor = 1;

        public ImageFilterDefinitions()
        { }

        /// <summary>
        /// Sets all nine weights to the same value but leaves Factor and Offset unchanged; with
        /// nVal 1 and Factor set to 9, the kernel becomes a plain 3x3 average.
        /// </summary>
        public void SetAll(int nVal)
        {
            TopLeft = TopMid = TopRight = MidLeft = Pixel = MidRight = BottomLeft = BottomMid = BottomRight = nVal;
        }

        /// <summary>
        /// Centre weight Level, minus 2 for each of the four edge neighbours, divided by 3. On a
        /// flat area of value v the result is (Level - 8) * v / 3, so Level 11 keeps flat areas
        /// unchanged, a larger Level brightens them and a smaller one darkens them.
        /// </summary>
        public void SetSharpen(int Level)
        {
            this.TopLeft = 0;
            this.TopMid = -2;
            this.TopRight = 0;
            this.MidLeft = -2;
            this.Pixel = Level; 
            this.MidRight = -2;
            this.BottomLeft = 0;
            this.BottomMid = -2;
            this.BottomRight = 0;
            this.Factor = 3; 
            this.Offset = 0; 
        }

        /// <summary>
        /// Weights 1-2-1 around a centre of Level, divided by 16. The weights sum to 12 + Level, so
        /// Level 4 keeps flat areas unchanged, a larger Level brightens them and a smaller one
        /// darkens them.
        /// </summary>
        public void SetGaussianBlur(int Level)
        {
            this.TopLeft = 1;
            this.TopMid = 2;
            this.TopRight = 1;
            this.MidLeft = 2;
            this.Pixel = Level;
            this.MidRight = 2;
            this.BottomLeft = 1;
            this.BottomMid = 2;
            this.BottomRight = 1; 
            this.Factor = 16;
            this.Offset = 0;
        }

        /// <summary>
        /// Eight neighbours of weight 1 and a centre of Level, divided by Level + 8, so flat areas
        /// always keep their value. A larger Level keeps more of the centre pixel, and Level -8
        /// makes Factor zero, so no filtering happens.
        /// </summary>
        public void SetSmooth(int Level)
        {
            this.TopLeft = 1;
            this.TopMid = 1;
            this.TopRight = 1;
            this.MidLeft = 1;
            this.Pixel = Level;
            this.MidRight = 1;
            this.BottomLeft = 1;
            this.BottomMid = 1;
            this.BottomRight = 1;
            this.Factor = Pixel + 8;
            this.Offset = 0;
        }
    }
}
