using System.Runtime.InteropServices;
namespace BaseLib.MouseKeyboardLibrary
{
    /// <summary>
    /// The point is the position of the cursor in screen coordinates.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MousePoint
    {
        /// <summary>
        /// Sequential layout keeps X then Y as two consecutive ints, matching a native screen
        /// point.
        /// </summary>
        public int X;
        public int Y;

        public MousePoint(System.Drawing.Point p)
        {
            X = p.X;
            Y = p.Y;
        }

        /// <summary>
        /// Implicit, so a MousePoint passes wherever a System.Drawing.Point is expected.
        /// </summary>
        public static implicit operator System.Drawing.Point(MousePoint p)
        {
            return new System.Drawing.Point(p.X, p.Y);
        }
    }
}
