using System.Drawing;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Forms
{
    /// <summary>
    /// 无边框窗体，可从边缘拖动改变大小（宽度、高度可分别锁定）
    /// </summary>
    public class FormBorderless : Form
    {
        private const int WM_NCHITTEST = 0x84;
        private const int HTLEFT = 10, HTRIGHT = 11, HTTOP = 12, HTTOPLEFT = 13, HTTOPRIGHT = 14, HTBOTTOM = 15, HTBOTTOMLEFT = 16, HTBOTTOMRIGHT = 17;
        private const int Grip = 5;

        /// <summary>
        /// 宽度是否可变
        /// </summary>
        public bool WidthVariable { get; set; } = true;
        /// <summary>
        /// 高度是否可变
        /// </summary>
        public bool HeightVariable { get; set; } = true;

        /// <summary>
        /// 标题栏：左边的文字区（可拖入合约）和右边的按钮区
        /// </summary>
        protected DevExpress.XtraEditors.PanelControl panelControl1;
        protected Label label_text;
        protected FlowLayoutPanel flowLayoutPanel1;

        public FormBorderless()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl { Dock = DockStyle.Top, Height = 26 };
            this.label_text = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
            this.flowLayoutPanel1 = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false };
            this.panelControl1.Controls.Add(this.label_text);
            this.panelControl1.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.panelControl1);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg != WM_NCHITTEST)
                return;
            Point p = PointToClient(new Point((int)m.LParam & 0xFFFF, (int)m.LParam >> 16 & 0xFFFF));
            bool left = WidthVariable && p.X <= Grip, right = WidthVariable && p.X >= ClientSize.Width - Grip;
            bool top = HeightVariable && p.Y <= Grip, bottom = HeightVariable && p.Y >= ClientSize.Height - Grip;
            if (top && left) m.Result = (System.IntPtr)HTTOPLEFT;
            else if (top && right) m.Result = (System.IntPtr)HTTOPRIGHT;
            else if (bottom && left) m.Result = (System.IntPtr)HTBOTTOMLEFT;
            else if (bottom && right) m.Result = (System.IntPtr)HTBOTTOMRIGHT;
            else if (left) m.Result = (System.IntPtr)HTLEFT;
            else if (right) m.Result = (System.IntPtr)HTRIGHT;
            else if (top) m.Result = (System.IntPtr)HTTOP;
            else if (bottom) m.Result = (System.IntPtr)HTBOTTOM;
        }
    }
}
