using System;
using System.Windows.Forms;


using FenneLio;
using CommonClassLib;
using BaseLib.ZDScrollBar;




namespace VelnoVik

{
    /// <summary>
    /// 股票交易类
    /// </summary>
    public partial class FormTradeStockOld : BaseLib.DummyDoc, BaseLib.FormInterface
    {
        /// <summary>
        /// 向左滚动按钮事件
        /// </summary>
        private void hScrollbar_LeftBtnClick(object sender, EventArgs e)
        {
            if ((int)(hScrollbar.Value - (hScrollbar.LargeChange)) >= hScrollbar.Minimum)
            {
                hScrollbar.Value = (int)(hScrollbar.Value - (hScrollbar.LargeChange));
            }
            else
            {
                hScrollbar.Value = hScrollbar.Minimum;
            }
        }

        /// <summary>
        /// 向右滚动按钮事件
        /// </summary>
        private void hScrollbar_RightBtnClick(object sender, EventArgs e)
        {
            if ((hScrollbar.Value + (hScrollbar.LargeChange)) <= hScrollbar.Maximum)
            {
                hScrollbar.Value = (int)(hScrollbar.Value + (hScrollbar.LargeChange));
            }
            else
            {
                hScrollbar.Value = hScrollbar.Maximum;
            }
        }

        /// <summary>
        /// 滚动条改变事件
        /// </summary>
        private void hScrollbar_ValueChanged(object sender, EventArgs e)
        {
            FormTradeTable_TradeFutures_Buy.Left = 0 - hScrollbar.Value;
        }




        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
