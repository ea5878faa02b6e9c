/*
 * Lets the left mouse button drag a control around its parent: the constructor subscribes to the
 * control's mouse events, a press records the grab point, each move shifts the control by the
 * pointer's offset from it, and release stops dragging.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BaseLib
{
    /// <summary>
    /// 让控件可用鼠标左键在父容器内拖动
    /// </summary>
    public class MoveControl
    {
        private readonly Control control;
        private Point downPoint;
        private bool dragging;

        public MoveControl(Control control)
        {
            this.control = control;
            control.MouseDown += Control_MouseDown;
            control.MouseMove += Control_MouseMove;
            control.MouseUp += Control_MouseUp;
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            dragging = true;
            downPoint = e.Location;
        }

        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            if (!dragging)
                return;
            // The control moves under the pointer, so the grab offset stays fixed: at Left 100
            // grabbed at X 10, a move to X 15 sets Left 105, after which the pointer is again at X
            // 10.
            control.Location = new Point(control.Left + e.X - downPoint.X, control.Top + e.Y - downPoint.Y);
        }

        private void Control_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
        }
    }
}
