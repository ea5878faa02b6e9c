using System.Runtime.InteropServices;

namespace BaseLib.MouseKeyboardLibrary
{
    /// <summary>
    /// Encapsulates a point in 2d space.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public partial struct MousePoint
    {
        /// <summary>
        /// x-coordinate of this <see cref="MousePoint"/>
        /// </summary>
        public int X;
        /// <summary>
        /// y-coordinate of this <see cref="MousePoint"/>
        /// </summary>
        public int Y;


        /// <summary>
        /// Sequential layout keeps X before Y in memory, so reordering or adding fields changes the
        /// struct's layout.
        /// </summary>
        public MousePoint(System.Drawing.Point p)
        {
            this.X = p.X;
            this.Y = p.Y;
        }
        // Define the implicit cast operator from MousePoint to Point
        public static implicit operator System.Drawing.Point(MousePoint p)
        {
            // Lossless, since both sides are int pairs; there is no implicit cast back, so use the
            // constructor.
            return new System.Drawing.Point(p.X, p.Y);
        }
    }
}
