/*
 * The constructor hooks three mouse events of the given control. The moving flag is set by a left
 * press and cleared by any release, and it gates MouseMove, which shifts the control by the
 * pointer's offset from the grip point saved at press time.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IxviVel
{
    /// <summary>
    /// 让控件可用鼠标左键拖动：按下处为抓点，移动时控件跟着鼠标在父控件里换位置。
    /// 主窗口的自定义工具按钮用它。
    /// </summary>
    public class ControlMove
    {
        private readonly Control control;
        private Point grip;
        private bool moving;

        public ControlMove(Control control)
        {
            this.control = control;
            control.MouseDown += Control_MouseDown;
            control.MouseMove += Control_MouseMove;
            control.MouseUp += (sender, e) => moving = false;
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                grip = e.Location;
                moving = true;
            }
        }

        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            if (moving && e.Button == MouseButtons.Left)
            {
                // Mouse coordinates are relative to the control. For example, Left 100, grip X 10
                // and pointer X 15 give Left 105, which puts the grip point back under the
                // pointer.
                control.Location = new Point(control.Left + e.X - grip.X, control.Top + e.Y - grip.Y);
            }
        }
    }
}
