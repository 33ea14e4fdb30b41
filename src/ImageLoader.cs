using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace melvevo.api2
{
    /// <summary>
    /// Helper class to create a <see cref="Bitmap"/> from a frame.
    /// </summary>
    sealed class ImageLoader
    {
        /// <summary>
        /// Create a <see cref="Bitmap"/> from a frame.
        /// </summary>
        /// <param name="dataPtr">Pointer to frame.</param>
        /// <param name="width">Width of the frame.</param>
        /// <param name="height">Height of the frame.</param>
        /// <param name="step">Number of bytes per row.</param>
        public static Image loadRGBImage(IntPtr dataPtr, uint width, uint height, uint step)
        {
            // The whole frame is copied row by row, so step*height bytes must be readable; for
            // example 640 wide at 3 bytes per pixel gives step 1920 and 921600 bytes for 480 rows.
            int nbbytes = (int)(step * height);
            byte[] managedArray = new byte[nbbytes];
            Marshal.Copy(dataPtr, managedArray, 0, nbbytes);

            Bitmap bm = new Bitmap((int)width, (int)height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            System.Drawing.Imaging.BitmapData bmData = bm.LockBits(
                new Rectangle(0, 0, bm.Width, bm.Height),
                System.Drawing.Imaging.ImageLockMode.WriteOnly,
                bm.PixelFormat);

            // Only the shorter of the native row length and the bitmap stride is copied, so
            // neither buffer is overrun when GDI+ pads rows to a multiple of four bytes.
            int copyWidth = Math.Min((int)step, bmData.Stride);
            for (int y = 0; y < height; y++)
            {
                // The Int64 address arithmetic keeps row offsets correct on 64-bit processes.
                IntPtr destScan0 = new IntPtr(bmData.Scan0.ToInt64() + y * bmData.Stride);
                // Format24bppRgb keeps a pixel as B,G,R in memory: swap each pixel's R and B.
                for (int i = y * (int)step; i + 2 < y * (int)step + Math.Min(3 * (int)width, copyWidth); i += 3)
                {
                    byte r = managedArray[i];
                    managedArray[i] = managedArray[i + 2];
                    managedArray[i + 2] = r;
                }
                Marshal.Copy(managedArray, y * (int)step, destScan0, copyWidth);
            }

            // Pixels are only committed after unlocking, so this must precede returning the
            // bitmap.
            bm.UnlockBits(bmData);
            return bm;
        }
    }
}
