using System;
using System.Drawing;
using System.Windows.Forms;

namespace BaseLib
{
    /// <summary>
    /// 时间段输入行：开始时间、结束时间和删除按钮
    /// </summary>
    public class ZDDateTimeBetween : UserControl
    {
        private readonly DateTimePicker dtpFrom = new DateTimePicker();
        private readonly DateTimePicker dtpTo = new DateTimePicker();
        private readonly Label lblTo = new Label();
        private readonly Button btnDelete = new Button();

        /// <summary>
        /// 点击删除按钮（sender 为本控件）
        /// </summary>
        public event EventHandler DeleteClick;

        public ZDDateTimeBetween()
        {
            foreach (var dtp in new[] { dtpFrom, dtpTo })
            {
                dtp.Format = DateTimePickerFormat.Custom;
                dtp.CustomFormat = "HH:mm:ss";
                dtp.ShowUpDown = true;
                dtp.Width = 90;
                dtp.Dock = DockStyle.Left;
            }
            lblTo.Text = "-";
            lblTo.AutoSize = false;
            lblTo.Width = 20;
            lblTo.TextAlign = ContentAlignment.MiddleCenter;
            lblTo.Dock = DockStyle.Left;
            btnDelete.Text = "×";
            btnDelete.Width = 28;
            btnDelete.Dock = DockStyle.Left;
            btnDelete.FlatStyle = FlatStyle.Flat;
            btnDelete.Click += (s, e) => DeleteClick?.Invoke(this, e);
            // Left docking places the last added control leftmost.
            this.Controls.Add(btnDelete);
            this.Controls.Add(dtpTo);
            this.Controls.Add(lblTo);
            this.Controls.Add(dtpFrom);
            this.Height = 26;
            this.Padding = new Padding(2);
        }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime TimeFrm
        {
            get { return dtpFrom.Value; }
            set { dtpFrom.Value = value; }
        }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime TimeTo
        {
            get { return dtpTo.Value; }
            set { dtpTo.Value = value; }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            dtpFrom.Focus();
        }
    }
}
