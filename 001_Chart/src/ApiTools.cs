using System.Windows.Forms;
using System.Drawing;

namespace Chart
{
    /// <summary>
    /// Calls on the system the charts need.
    /// </summary>
    public static class ApiTools
    {
        /// <summary>Moves the mouse pointer to the screen point.</summary>
        public static void SetCursorPos(int x, int y)
        {
            Cursor.Position = new Point(x, y);
        }
    }
}
