/*
 * Tool window that talks to a chart window only through fInfoEvent. Each tool button sends "1@"
 * plus its 1-based index in toolNames. The colour button sends "2@" plus the chosen ARGB integer,
 * clear sends "4@0", and closing sends "3@1976". Nothing is sent while no handler is attached.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WpfPicture.CommonFunction;

namespace FenneLio
{
    /// <summary>
    /// 画线工具窗口: 每个按钮向K线窗口发出 "1@画线种类" (WpfPicture 的 SetDrawSelfPic 种类 1-16),
    /// 颜色 "2@ARGB", 清除 "4@0", 关闭时 "3@1976"
    /// </summary>
    public class DrawLineForm : Form
    {
        public event PicInfoEventHandler.PicFormInfoEventHandler fInfoEvent;

        private static readonly string[] toolNames = { "线段", "射线", "直线", "水平线", "垂直线", "45度线", "矩形", "正弦线", "圆弧", "速度线", "江恩线", "黄金分割", "百分比", "百分比线", "周期线", "斐波那契周期" };

        public DrawLineForm()
        {
            Text = "画线工具";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            for (int i = 0; i < toolNames.Length; i++)
            {
                // Button order sets the code sent: index 0 (线段) sends 1@1 and index 15 sends 1@16,
                // so reordering toolNames changes what the receiver draws.
                panel.Controls.Add(NewButton(toolNames[i], "1@" + (i + 1)));
            }
            Button colorButton = NewButton("颜色", null);
            colorButton.Click += (s, e) =>
            {
                using (ColorDialog dialog = new ColorDialog())
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        Send("2@" + dialog.Color.ToArgb());
                }
            };
            panel.Controls.Add(colorButton);
            panel.Controls.Add(NewButton("清除", "4@0"));
            Controls.Add(panel);
            // Four 86-pixel columns and five 30-pixel rows give 344 by 150, room for the 18
            // buttons in the flow panel.
            ClientSize = new Size(4 * 86, 5 * 30);
        }

        private Button NewButton(string text, string eventArg)
        {
            Button button = new Button { Text = text, Width = 80 };
            if (eventArg != null)
                button.Click += (s, e) => Send(eventArg);
            return button;
        }

        private void Send(string eventArg)
        {
            fInfoEvent?.Invoke(this, new PicInfoEventHandler(eventArg));
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Send("3@1976");
            base.OnFormClosed(e);
        }
    }
}
