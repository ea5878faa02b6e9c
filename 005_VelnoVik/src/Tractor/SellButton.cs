/*
 * A sell button control that pairs a trade button with two labels showing how much can be sold.
 * Callers reach the button through Button, report a volume with SetCanSell, and recolour
 * everything with SetDisplayStyle. Whenever the button or the first label changes size, resetSize
 * places the labels under the button and resizes the control to fit.
 */
using BaseLib;
using System;
using System.Windows.Forms;


namespace VelnoVik.Tractor
{
    /// <summary>
    /// 卖出按钮
    /// </summary>
    public partial class SellButton : UserControlBase
    {
        public SellButton()
        {
            InitializeComponent();
            GlobalFunctions.changeFormLanguage(this);
            // The labels stay hidden until SetCanSell receives a nonzero volume.
            HideEnableText();
        }

        /// <summary>
        /// 按钮
        /// </summary>
        public Button Button
        {
            get
            {
                // Returns the inner ZDButton typed as a plain Button.
                return btnTrade;
            }
        }

        /// <summary>
        /// 显示可卖数量
        /// </summary>
        /// <param name="volume"></param>
        public void SetCanSell(int volume)
        {
            // Invoke runs the update on the control's thread and waits for it, so worker threads
            // can call this method.
            this.Invoke(new MethodInvoker(() =>
            {
                // Only zero hides the labels; any other value, including a negative one, is shown.
                // For example, SetCanSell(3000) shows "3000", and SetCanSell(0) hides both labels.
                if (volume == 0)
                {
                    HideEnableText();
                    return;
                }
                lblCanSellCount.Text = volume.ToString();
                ShowEnableText();

            }));
        }

        /// <summary>
        /// 隐藏"可卖"字样
        /// </summary>
        private void HideEnableText()
        {
            lblCanSell.Visible = false;
            lblCanSellCount.Visible = false;
        }

        /// <summary>
        /// 显示"可卖"字样
        /// </summary>
        private void ShowEnableText()
        {
            lblCanSell.Visible = true;
            lblCanSellCount.Visible = true;
        }


        /// <summary>
        /// 根据模板设置颜色
        /// </summary>
        public override void SetDisplayStyle()
        {
            btnTrade.Tag = "sell";
            btnTrade.RefreshColor();
            lblCanSellCount.ForeColor = GlobalValues.saleForeColor;
            lblCanSell.ForeColor = GlobalValues.saleForeColor;
        }

        private void btnTrade_SizeChanged(object sender, EventArgs e)
        {
            resetSize();
        }

        private void lblCanSell_SizeChanged(object sender, EventArgs e)
        {
            resetSize();
        }


        /// <summary>
        /// 重新设置大小
        /// </summary>
        private void resetSize()
        {
            // With the button at top 3, left 3, size 80 by 36, Arc 5 and a label of 29 by 12: the
            // label goes to top 40, left 8; the count goes to left 38; width = 80 + 10 = 90, which
            // beats 38 + 29 = 67; height = 40 + 12 = 52.
            lblCanSell.Top = btnTrade.Top + btnTrade.Height + 1;
            lblCanSell.Left = btnTrade.Left + btnTrade.Arc;
            lblCanSellCount.Top = lblCanSell.Top;
            lblCanSellCount.Left = lblCanSell.Left + lblCanSell.Width + 1;
            int width = btnTrade.Width + btnTrade.Arc * 2;
            int height = lblCanSell.Top + lblCanSell.Height;
            if (lblCanSellCount.Left + lblCanSellCount.Width > width)
            {
                width = lblCanSellCount.Left + lblCanSellCount.Width;
            }
            this.Width = width;
            this.Height = height;
        }
    }
}
