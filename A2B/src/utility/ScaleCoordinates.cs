using System.Drawing;
using System.Linq;

namespace A2B.Utility
{
    /// <summary>
    /// Class which is used to scale coordinates
    /// </summary>
    public static class ScaleCoordinates
    {
        /// <summary>
        /// This function scales coordinates from location
        /// </summary>
        /// <param name="currentScaleDimensions">scale factor</param>
        /// <param name="srcPoint">Source Coordinate</param>
        /// <returns>New Point</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Point ScaleLocCoordinates(SizeF currentScaleDimensions, Point srcPoint)
        {
            // Converts from a 96 DPI design layout. For example, at 144 DPI, point (100, 50)
            // becomes (150, 75). Results are cut toward zero.
            var newPoint = new Point
            {
                X = (int)(currentScaleDimensions.Width * srcPoint.X/96.0f),
                Y = (int)(currentScaleDimensions.Height * srcPoint.Y/96.0f)
            };

            return newPoint;
        }
    }
}
