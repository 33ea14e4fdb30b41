/*
 * Copies native buffers into new managed arrays of short, float or int values; each method
 * allocates an array of the given length and copies that many elements from the pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;


namespace melvevo.api2
{
    /// <summary>
    /// Helper class to copy native depth and sensor buffers into managed arrays.
    /// </summary>
    sealed class DepthLoader
    {
        public static short[] loadDepth(IntPtr dataPtr, uint dataSize, uint width, uint height, uint format, uint stamp)
        {
            // dataSize counts elements, not bytes: a size of 640 reads 1280 bytes from dataPtr.
            short[] managedArray = new short[dataSize];
            Marshal.Copy(dataPtr, managedArray, 0, (int)dataSize);

            return managedArray;
        }

        public static float[] loadFloat(IntPtr dataPtr, uint size)
        {
            float[] managedArray = new float[size];
            Marshal.Copy(dataPtr, managedArray, 0, (int)size);

            return managedArray;
        }

        public static int[] loadInt(IntPtr dataPtr, uint size)
        {
            int[] managedArray = new int[size];
            Marshal.Copy(dataPtr, managedArray, 0, (int)size);

            return managedArray;
        }
    }
}
