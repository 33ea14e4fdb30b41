/*
 * Each method passes an event's raw pointer and sizes unchanged to ImageLoader or DepthLoader and
 * returns what that loader builds, keeping no state of its own.
 */
using System;

namespace melvevo.api2
{
    /// <summary>
    /// Turns the native buffers that events carry into the managed values the event methods take.
    /// </summary>
    sealed class EventTypemaps
    {
        /// <summary>
        /// dataSize is not forwarded; the loader reads the buffer using only width, height and
        /// step.
        /// </summary>
        public static System.Drawing.Image typemapImage(IntPtr data, uint dataSize, uint width, uint height, uint step)
        {
            return ImageLoader.loadRGBImage(data, width, height, step);
        }

        public static short[] typemapDepth(IntPtr data, uint dataSize, uint width, uint height, uint format, uint stamp)
        {
            return DepthLoader.loadDepth(data, dataSize, width, height, format, stamp);
        }

        public static float[] typemapFloatArray(IntPtr data, uint size)
        {
            return DepthLoader.loadFloat(data, size);
        }

        public static int[] typemapIntArray(IntPtr data, uint size)
        {
            return DepthLoader.loadInt(data, size);
        }
    }
}
