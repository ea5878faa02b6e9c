/*
 * Wraps the buy button with a caption and count label pair shown beneath it, colored with the buy
 * style. SetCanBuy updates the count on the UI thread. Any size change of the button or caption
 * re-runs the layout, which puts both labels under the button and resizes the control to enclose
 * them.
 */
using BaseLib;
using System;
using System.Windows.Forms;

namespace VelnoVik.Tractor
{
    public partial class BuyButton : UserControlBase
    {
        public BuyButton()
        {
            InitializeComponent();
            GlobalFunctions.changeFormLanguage(this);
            // The labels start hidden until SetCanBuy gets a nonzero volume.
            HideEnableText();
        }

        public Button Button
        {
            get { return btnTrade; }
        }

        public void SetCanBuy(int volume)
        {
            // Invoke runs the update on the control's UI thread, so callers on other threads can
            // report volumes.
            this.Invoke(new MethodInvoker(() =>
                                              {
                                                  // Zero hides both labels and leaves the old count
                                                  // text in place. Negative values are shown.
                                                  if (volume == 0)
                                                  {
                                                      HideEnableText();
                                                      return;
                                                  }

                                                  lblCanBuyCount.Text = volume.ToString();
                                                  ShowEnableText();
                                              }));
        }

        private void HideEnableText()
        {
            lblCanBuy.Visible = false;
            lblCanBuyCount.Visible = false;
        }

        private void ShowEnableText()
        {
            lblCanBuy.Visible = true;
            lblCanBuyCount.Visible = true;
        }

        public override void SetDisplayStyle()
        {
            btnTrade.Tag = "buy";
            btnTrade.RefreshColor();

            lblCanBuyCount.ForeColor = GlobalValues.buyForeColor;
            lblCanBuy.ForeColor = GlobalValues.buyForeColor;
        }

        private void btnTrade_SizeChanged(object sender, EventArgs e)
        {
            resetSize();
        }

        private void lblCanBuy_SizeChanged(object sender, EventArgs e)
        {
            resetSize();
        }

        private void resetSize()
        {
            // Example: a button at top 3 with height 36 puts the caption at top 40, one pixel
            // below it.
            lblCanBuy.Top = btnTrade.Top + btnTrade.Height + 1;
            lblCanBuy.Left = btnTrade.Left + btnTrade.Arc;

            lblCanBuyCount.Top = lblCanBuy.Top;
            lblCanBuyCount.Left = lblCanBuy.Left + lblCanBuy.Width + 1;

            // The width covers the button plus Arc on each side, and grows only if the count label
            // would stick out past that. The height ends at the caption's bottom edge.
            int width = btnTrade.Width + btnTrade.Arc * 2;
            int height = lblCanBuy.Top + lblCanBuy.Height;
            if (lblCanBuyCount.Left + lblCanBuyCount.Width > width)
            {
                width = lblCanBuyCount.Left + lblCanBuyCount.Width;
            }

            this.Width = width;
            this.Height = height;
        }
    }
}
