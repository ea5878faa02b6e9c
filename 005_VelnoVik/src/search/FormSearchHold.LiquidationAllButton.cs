/*
 * Handles the hold-query form's liquidate-all button by first cancelling working orders that
 * oppose the positions on the selected tab, then liquidating. The button handler clears the shared
 * GlobalValues.CancelAllFlag and CancelOrderDic before each run. CancelBeforeLiquidationAll fills
 * both of them and sends the cancellations. LiquidationAll runs in that same handler only when no
 * orders were queued in CancelOrderDic.
 */
using BaseLib;
using BaseLib.Bean;
using ZalveVia.Trading.CTP;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VelnoVik.search
{
    /// <summary>
    /// 持仓查询界面
    /// </summary>
    public partial class FormSearchHold : DummyDoc, FormInterface
    {
        /// <summary>
        /// 判断撤单是否操作
        /// </summary>
        /// <returns></returns>
        private bool CancelBeforeLiquidationAll()
        {
            //需要撤销的委托单
            List<KeyValuePair<WeiTuoInfo, StockInfo>> weiTuoStockInfo = new List<KeyValuePair<WeiTuoInfo, StockInfo>>();
            //A股-HK-US股票
            if (tabControl_HoldSearch.SelectedTab == tabPageStockHK ||
                tabControl_HoldSearch.SelectedTab == tabPageStockAM ||
                tabControl_HoldSearch.SelectedTab == tabPageStockCN)
            {
                // Starts false, so if no tab text matches, the method returns false without
                // cancelling anything.
                bool result = false;
                if (tabControl_HoldSearch.SelectedTab.Text == tabPageStockHK.Text)
                {
                    // Hong Kong holdings and pending orders use mode 1, while the other two stock
                    // tabs pass 2; matching orders are appended to weiTuoStockInfo.
                    result = CanCancelOrderList(TradeDataManager.StockHKEX.ChiCangDataList, TradeDataManager.StockHKEX.GuaDanDataList, weiTuoStockInfo, 1);
                }
                else if (tabControl_HoldSearch.SelectedTab.Text == tabPageStockAM.Text)
                {
                    result = CanCancelOrderList(TradeDataManager.StockNASD.ChiCangDataList, TradeDataManager.StockNASD.GuaDanDataList, weiTuoStockInfo, 2);
                }
                else if (tabControl_HoldSearch.SelectedTab.Text == tabPageStockCN.Text)
                {
                    result = CanCancelOrderList(GlobalValues.ChiCangDetailDataListStockCN, GlobalValues.GuaDanDataListStockCN, weiTuoStockInfo, 2);
                }
                // A false result stops the flow before any cancel request is sent, so the click
                // handler skips liquidation.
                if (!result)
                {
                    return false;
                }
            }
            else if (tabControl_HoldSearch.SelectedTab.Text == tabPageFutures.Text)
            {
               
                // With no futures positions there is nothing to close, so a notice is shown and
                // the operation stops.
                if (GlobalValues.ChiCangDataList.Count == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100454"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                    return false;
                }

                // The question box defaults to its second button, so pressing Enter cancels the
                // whole operation.
                if (checkBox_needConfirm.Checked)
                {
                    //是否执行当前持仓中所有合约下单操作
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100455"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question
                        , MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        return false;
                    }
                }

                //伦铜的日盘合约，不能下单
                if (GlobalValues.ChiCangDetailDataList.Count(x => x.jiaoyisuo_code == "LME" && x.chicangType != GlobalConstants.TRADE_CHICANG_TYPE_TODAY) != 0)
                {
                    // Shown when any LME position detail is not of the today holding type;
                    // choosing Cancel aborts.
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100458"),
                        GlobalFunctions.getTxtByKey("Msg_Title_200005"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        return false;
                    }
                }

                //判断止盈止损设置页面
                if (GlobalFunctions.IsHaveYingSunSet())
                {
                    // A true result from IsHaveYingSunSet blocks the operation.
                    return false;
                }
                // Every working order in one of the three listed statuses is compared with every
                // position.
                foreach (WeiTuoInfo w in GlobalValues.WeiTuoDataList)
                {
                    if (w.status == GlobalConstants.TRADE_STATUS_YIPAIDUI ||
                        w.status == GlobalConstants.TRADE_STATUS_BUFEN ||
                        w.status == GlobalConstants.TRADE_STATUS_DAISONGCHU)
                    {
                        foreach (ChiCangInfo c in GlobalValues.ChiCangDataList)
                        {
                            // An order qualifies when it has the same contract as a position but
                            // the opposite side.
                            if (w.code == c.code && w.buySale != c.buySale)
                            {
                                // Stored in the form's stockInfo field rather than a local, so it
                                // overwrites shared form state.
                                stockInfo = GlobalFunctions.getStockInfoFutures(c.code);
                                // The order is skipped only when the order-type check fails, the
                                // last price is zero, and the price on the closing side is zero.
                                // Example: for a buy position whose last and sell prices are both
                                // 0 and whose order type is unsupported, the test is false ||
                                // false || !(true) = false, and nothing is cancelled.
                                if (GlobalFunctions.checkIsSupportOrderType(stockInfo.jiaoyisuo, stockInfo.commodityNo, "2", "1")
                                || GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.currPrice)) != 0
                                || !((c.buySale == GlobalConstants.TRADE_BUYSALE_BUY && GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.salePrice)) == 0)
                                || (c.buySale == GlobalConstants.TRADE_BUYSALE_SALE && GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.buyPrice)) == 0)))
                                {
                                    // False marks the cancellation as still pending; the key is
                                    // the order object itself.
                                    GlobalValues.CancelOrderDic.Add(w, false);
                                    StockInfo stock = GlobalFunctions.getStockInfoFutures(w.code);
                                    weiTuoStockInfo.Add(new KeyValuePair<WeiTuoInfo, StockInfo>(w, stock));
                                }
                            }
                        }
                    }
                }
            }
            // A non-empty queue sets the flag that makes the click handler hold back
            // LiquidationAll.
            if (GlobalValues.CancelOrderDic.Count != 0)
            {
                GlobalValues.CancelAllFlag = true;
            }

            // Cancellation requests go out only after the whole scan has finished.
            foreach (var weituo in weiTuoStockInfo)
            {
                cancelOneWeituoInfo(weituo.Key, weituo.Value);
            }
            // True is returned whether or not any order was cancelled.
            return true;
        }

        /// <summary>
        /// 一键平仓
        /// </summary>
        private void button_LiquidationAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Both shared values are reset on every click, so nothing left over from an
                // earlier run can block liquidation.
                GlobalValues.CancelAllFlag = false;
                GlobalValues.CancelOrderDic.Clear();
                  //判断撤单是否操作
                if (CancelBeforeLiquidationAll() && !GlobalValues.CancelAllFlag)
                {
                    // Reached only when every check passed and no cancellations were queued.
                    LiquidationAll();
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and not shown to the user.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
