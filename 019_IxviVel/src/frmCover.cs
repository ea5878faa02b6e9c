/*
 * A bare form with no border and no taskbar button; its size, place, showing and closing are left
 * to its caller.
 */
using System.Windows.Forms;

namespace IxviVel
{
    /// <summary>
    /// 模式切换遮盖：切换界面模式时盖住主窗体的无边框窗体，切换完成后关闭
    /// </summary>
    public class frmCover : Form
    {
        public frmCover()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
        }
    }
}
