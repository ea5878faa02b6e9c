/*
 * Closes futures positions from the order query window, either by flattening every position in one
 * action or by closing the single holding row picked in the grid. LiquidationAll first collects
 * working orders that oppose a held position and cancels them through CancelSingleWeituoInfo,
 * using the shared GlobalValues.CancelOrderDic and CancelAllFlag. Only when nothing was queued for
 * cancelling does it net each code's detail holdings and send one closing order per code through
 * Order. MarketPingCang checks the selected row's product and account, asks for confirmation, and
 * then sends market closing orders for that row alone. For futures it closes both the long and the
 * short side; for the other supported market type it sells the tradable volume.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.DraraVio;
using CommonClassLib;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoVik.search
{
    public partial class FormSearchOrderAll : DummyDoc, FormInterface
    {
        #region 自定义方法

        /// <summary>
        /// 委托查询界面全部清仓按钮单击处理
        /// 查询界面清仓，查出所有持仓进行处理,以持仓为准,并且是全部持仓
        /// </summary>
        private void LiquidationAll()
        {
            // The whole run is wrapped so that any exception is only logged at the catch below;
            // orders already sent before the failure stay sent.
            try
            {
                global::BaseLib.GlobalFunctions.logOperation("查询窗体全部清仓按钮操作");
                // Both shared cancel structures are reset at the start of every run, so entries
                // and a raised flag from an earlier run cannot carry over into this one.
                GlobalValues.CancelAllFlag = false;
                GlobalValues.CancelOrderDic.Clear();
                // Orders to cancel are gathered here and sent only after CancelOrderDic is filled
                // and CancelAllFlag is set. Every cancel request therefore goes out with the
                // complete set already in place.
                List<KeyValuePair<WeiTuoInfo, StockInfo>> cancelList = new List<KeyValuePair<global::BaseLib.Bean.WeiTuoInfo, StockInfo>>();
                // Only the futures type runs the checks and the cancel scan. For any other type
                // the cancel list stays empty and the flag stays false, so flow goes straight to
                // the closing loop.
                if (this.StockType == BaseLib.DraraVio.ZDEnumCls.StockType.FUTURE)
                {
                    // With no futures positions there is nothing to close, so a message is shown
                    // and nothing else happens.
                    if (GlobalValues.ChiCangDataList.Count == 0)
                    {
                        global::System.Windows.Forms.MessageBox.Show(global::BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100454"),
                            global::BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                        return;
                    }
                    //提示确认
                    if (chkNeedConfirm.Checked && global::System.Windows.Forms.MessageBox.Show(
                        global::BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100455"),
                        global::BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"),
                        global::System.Windows.Forms.MessageBoxButtons.OKCancel,
                        global::System.Windows.Forms.MessageBoxIcon.Question,
                        global::System.Windows.Forms.MessageBoxDefaultButton.Button2) == global::System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                    // LME detail rows whose chicangType is not today's are left out of the closing
                    // loop further down. The user is warned about them here and can abort the
                    // whole run.
                    if (GlobalValues.ChiCangDetailDataList.Count(x => x.jiaoyisuo_code == "LME" && x.chicangType != GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                        > 0 && MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100458"),
                                GlobalFunctions.getTxtByKey("Msg_Title_200005"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        return;
                    }
                    //止盈止损-
                    if (GlobalFunctions.IsHaveYingSunSet())
                    {
                        // When IsHaveYingSunSet returns true, the run stops here, before any order
                        // is cancelled or placed.
                        return;
                    }
                    #region 将已经判定可以撤单的放入CancelOrderDic里
                    // Only working orders in these three statuses are considered for cancelling.
                    // An order qualifies when it has the same code as a held position but the
                    // opposite direction, for example a pending sell against a held long.
                    foreach (WeiTuoInfo weiTuo in GlobalValues.WeiTuoDataList)
                    {
                        if ((weiTuo.status == GlobalConstants.TRADE_STATUS_YIPAIDUI) ||
                                (weiTuo.status == GlobalConstants.TRADE_STATUS_BUFEN) ||
                                (weiTuo.status == GlobalConstants.TRADE_STATUS_DAISONGCHU))
                        {
                            foreach (ChiCangInfo chiCang in GlobalValues.ChiCangDataList)
                            {
                                if (weiTuo.code == chiCang.code && weiTuo.buySale != chiCang.buySale)
                                {
                                    global::BaseLib.StockInfo stockInfoF = global::BaseLib.GlobalFunctions.getStockInfoFutures(chiCang.code);
                                    // The order is kept when all of these hold: the order-type
                                    // check fails, the last price is zero, and the quote on the
                                    // side the closing order would use is also zero (the sell
                                    // price for a long, the buy price for a short). Every other
                                    // matching order is cancelled.
                                    if ((!BaseLib.GlobalFunctions.checkIsSupportOrderType(stockInfoF.jiaoyisuo, stockInfoF.commodityNo, "2", "1"))
                                        && (global::BaseLib.GlobalFunctions.PaseDecimal(global::BaseLib.GlobalFunctions.getMarketHideData(stockInfoF.currPrice)) == 0)
                                        && (((chiCang.buySale == global::BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)
                                                && (global::BaseLib.GlobalFunctions.PaseDecimal(global::BaseLib.GlobalFunctions.getMarketHideData(stockInfoF.salePrice)) == 0))
                                        || ((chiCang.buySale == global::BaseLib.GlobalConstants.TRADE_BUYSALE_SALE)
                                                && (global::BaseLib.GlobalFunctions.PaseDecimal(global::BaseLib.GlobalFunctions.getMarketHideData(stockInfoF.buyPrice)) == 0))))
                                    {
                                        //don't cancel
                                    }
                                    else
                                    {
                                        // The false value marks the order as queued for
                                        // cancelling. The StockInfo passed to the cancel call is
                                        // looked up by the order's code, not by the position's
                                        // code.
                                        GlobalValues.CancelOrderDic.Add(weiTuo, false);
                                        global::BaseLib.StockInfo stockInfo = global::BaseLib.GlobalFunctions.getStockInfoFutures(weiTuo.code);
                                        cancelList.Add(new KeyValuePair<global::BaseLib.Bean.WeiTuoInfo, StockInfo>(weiTuo, stockInfo));
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
                // Any queued cancel raises the shared flag. This is what stops this call from
                // placing closing orders.
                if (GlobalValues.CancelOrderDic.Count > 0)
                {
                    GlobalValues.CancelAllFlag = true;
                }
                // Cancels are sent one at a time in the order they were found during the scan.
                foreach (KeyValuePair<WeiTuoInfo, StockInfo> cancelPair in cancelList)
                {
                    CancelSingleWeituoInfo(cancelPair.Key, cancelPair.Value);
                }
                // Positions are closed in this call only when no cancel was queued. If even one
                // working order was cancelled, this method sends no closing orders at all.
                if (!GlobalValues.CancelAllFlag) //撤单没有成功的话，就查资金
                {
                    // These values are declared once, outside the loop, and reused for every code.
                    // Each branch overwrites the fields it needs before calling Order.
                    string accountNo = "";
                    string localNumber = "";
                    string command = "";
                    string buySale = "";
                    string orderPrice = "";
                    string orderNumber = "";
                    string isMarketOrder = "";
                    string userType = "";
                    //清仓部分取出期货内容的持仓情况来清仓
                    foreach (var weituo in GlobalValues.ChiCangDetailDataList
                                                                .Where(x => x.jiaoyisuo_code != "LME" || x.chicangType == BaseLib.GlobalConstants.TRADE_CHICANG_TYPE_TODAY)
                                                                .GroupBy(x => new { x.code })
                                                                .Select(g => new
                                                                {
                                                                    code = g.Key.code,
                                                                    buyNum = g.Where(x => x.buySale == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY).Sum(m => BaseLib.GlobalFunctions.PaseInt(m.okNumber)),
                                                                    saleNum = g.Where(x => x.buySale == BaseLib.GlobalConstants.TRADE_BUYSALE_SALE).Sum(m => BaseLib.GlobalFunctions.PaseInt(m.okNumber))
                                                                }))
                    {
                        // The product and its funds account are looked up per code. A code with no
                        // funds record is skipped without a message.
                        global::BaseLib.StockInfo stockInfo = global::BaseLib.GlobalFunctions.getStockInfoFutures(weituo.code);
                        BaseLib.Bean.ZiJinInfo zijinInfo = BaseLib.GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                        if (zijinInfo != null)
                        {
                            accountNo = zijinInfo.accountNo;
                            // "2" is the market flag; it is switched to "1" below when the
                            // order-type check fails and a limit price has to be computed.
                            isMarketOrder = "2";//默认市价
                            command = CommandCode.ORDER;
                            userType = FormTradeFutures.userType;

                            // A net long is closed with a sell ("2") for the difference. Equal buy
                            // and sell totals fall through both branches and send nothing.
                            if (weituo.buyNum > weituo.saleNum)
                            {
                                // When the check fails, the sell is priced as a limit order off
                                // the buy quote. If the buy quote is zero it falls back to the
                                // last price, and if that is also zero the code is skipped.
                                if (!BaseLib.GlobalFunctions.checkIsSupportOrderType(stockInfo.jiaoyisuo, stockInfo.commodityNo, "2", "1"))
                                {
                                    //不支持市价转限价
                                    isMarketOrder = "1";
                                    //卖平
                                    orderPrice = BaseLib.GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                                    if (BaseLib.GlobalFunctions.PaseDecimal(orderPrice) == 0)
                                    {
                                        orderPrice = BaseLib.GlobalFunctions.getMarketHideData(stockInfo.currPrice);
                                    }
                                    if (BaseLib.GlobalFunctions.PaseDecimal(orderPrice) == 0)
                                    {
                                        //略过
                                        continue;
                                    }
                                    decimal minChangePrice = BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getMinPriceChange(stockInfo));
                                    int balanceValue = 5;
                                    // The price is set five ticks below the quote so the sell can
                                    // cross the market. For example, a buy price of 100.5 with a
                                    // 0.5 tick gives 100.5 - 2.5 = 98.0, formatted to the
                                    // product's decimal places.
                                    orderPrice = BaseLib.GlobalFunctions.getFormatMoney((BaseLib.GlobalFunctions.PaseDecimal(orderPrice) - minChangePrice * balanceValue).ToString(), BaseLib.GlobalFunctions.getMoneyDotLength(stockInfo, 0));
                                }
                                // Each order takes a fresh local number from the futures sequence,
                                // so the long and short branches never share one.
                                localNumber = BaseLib.GlobalFunctions.getNextLocalNumberFutures();
                                buySale = "2";
                                // The quantity sent is only the net difference, e.g. 5 - 2 = 3,
                                // not the gross long volume.
                                orderNumber = (weituo.buyNum - weituo.saleNum).ToString();
                                Order(stockInfo, accountNo, command, localNumber, buySale, orderPrice, orderNumber, isMarketOrder, userType, "");
                            }
                            else if (weituo.saleNum > weituo.buyNum)
                            {
                                // This mirrors the long branch: the price comes from the sell
                                // quote, falls back to the last price, and skips the code when
                                // both are zero.
                                if (!BaseLib.GlobalFunctions.checkIsSupportOrderType(stockInfo.jiaoyisuo, stockInfo.commodityNo, "2", "1"))
                                {
                                    //不支持市价转限价
                                    isMarketOrder = "1";
                                    //买平
                                    orderPrice = BaseLib.GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                                    if (BaseLib.GlobalFunctions.PaseDecimal(orderPrice) == 0)
                                    {
                                        orderPrice = BaseLib.GlobalFunctions.getMarketHideData(stockInfo.currPrice);
                                    }
                                    if (BaseLib.GlobalFunctions.PaseDecimal(orderPrice) == 0)
                                    {
                                        //略过
                                        continue;
                                    }
                                    decimal minChangePrice = BaseLib.GlobalFunctions.PaseDecimal(BaseLib.GlobalFunctions.getMinPriceChange(stockInfo));
                                    int balanceValue = 5;
                                    // The price is set five ticks above the quote. For example, a
                                    // sell price of 20.0 with a 0.1 tick gives 20.5.
                                    orderPrice = BaseLib.GlobalFunctions.getFormatMoney((BaseLib.GlobalFunctions.PaseDecimal(orderPrice) + minChangePrice * balanceValue).ToString(), BaseLib.GlobalFunctions.getMoneyDotLength(stockInfo, 0));
                                }

                                localNumber = BaseLib.GlobalFunctions.getNextLocalNumberFutures();
                                buySale = "1";
                                orderNumber = (weituo.saleNum - weituo.buyNum).ToString();
                                Order(stockInfo, accountNo, command, localNumber, buySale, orderPrice, orderNumber, isMarketOrder, userType, "");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so the user sees no error from here.
                global::BaseLib.GlobalFunctions.logException(ex);
            }
        }

        //按持仓进行平仓
        private void MarketPingCang()
        {
            //市价平仓:先持仓界面市价，再查询界面市价(查询界面的指定持仓判断：没有选择,提示先指定持仓，选择了改用选择的持仓)
            try
            {
                // The action is logged before any check runs, so aborted attempts are recorded
                // too.
                global::BaseLib.GlobalFunctions.logOperation("持仓查询窗体市价平仓按钮操作");
                string accountNo = "";
                string localNumber = "";
                string buySale = "";
                string orderPrice = "";
                string orderNumber = "";
                string command = "";
                string isMarketOrder = "";//市价标志
                string userType = "";

                // The go flag is only cleared by the partial-volume confirmation in the second
                // market branch.
                bool go = true;
                StockInfo stockInfo = null;

                // A selected grid row is required. Without one, the user is told to pick a
                // position in the else branch at the end.
                if (this.dgvOrder.SelectedRows != null && this.dgvOrder.SelectedRows.Count > 0)
                {
                    if (this.StockType == ZDEnumCls.StockType.FUTURE)
                    {
                        // Only the first selected row is used, even when several rows are
                        // selected.
                        ChiCangInfo chicang = this.dgvOrder.SelectedRows[0].DataBoundItem as global::BaseLib.ChiCangInfo;
                        stockInfo = BaseLib.GlobalFunctions.getStockInfoFutures(chicang.code);
                        // Unlike LiquidationAll, this branch does not fall back to a limit price.
                        // When the order-type check fails, it shows a message and sends nothing.
                        if (!global::BaseLib.GlobalFunctions.checkIsSupportOrderType(stockInfo.jiaoyisuo,
                    stockInfo.commodityNo, "2", "1"))
                        {
                            global::System.Windows.Forms.MessageBox.Show(global::BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100062"));
                            return;
                        }
                        //二次确认
                        if (chkNeedConfirm.Checked && global::System.Windows.Forms.MessageBox.Show(
                            global::BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100344"),
                            global::BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"),
                            global::System.Windows.Forms.MessageBoxButtons.OKCancel,
                            global::System.Windows.Forms.MessageBoxIcon.Question,
                            global::System.Windows.Forms.MessageBoxDefaultButton.Button2) == global::System.Windows.Forms.DialogResult.Cancel)
                        {
                            return;
                        }

                        // Without a funds account for the product's currency, the user is shown
                        // the currency number and nothing is sent.
                        global::BaseLib.Bean.ZiJinInfo zijinInfo1 = global::BaseLib.GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                        if (zijinInfo1 != null)
                        {
                            accountNo = zijinInfo1.accountNo;
                        }
                        else
                        {
                            global::System.Windows.Forms.MessageBox.Show(global::BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100160",
                                new string[] { stockInfo.currencyNo }));
                            return;
                        }

                        command = CommandCode.ORDER;
                        isMarketOrder = "2";//默认市价
                        userType = FormTradeFutures.userType;
                        //平买
                        if (BaseLib.GlobalFunctions.PaseInt(chicang.totalHoldBuyNumber) > 0)
                        {
                            localNumber = BaseLib.GlobalFunctions.getNextLocalNumberFutures();
                            buySale = "2";
                            orderNumber = chicang.totalHoldBuyNumber;
                            // YingSunSetMsg must return true for each side before its order is
                            // sent. Declining it for one side does not stop the other side.
                            if (BaseLib.GlobalFunctions.YingSunSetMsg(stockInfo.code, buySale, orderNumber))
                            {
                                // orderPrice is still empty here, so the market closing order is
                                // sent without a price.
                                Order(stockInfo, accountNo, command, localNumber, buySale, orderPrice, orderNumber, isMarketOrder, userType, "");
                            }
                        }

                        //平卖
                        if (BaseLib.GlobalFunctions.PaseInt(chicang.totalHoldSaleNumber) > 0)
                        {
                            localNumber = BaseLib.GlobalFunctions.getNextLocalNumberFutures();
                            buySale = "1";
                            orderNumber = chicang.totalHoldSaleNumber;
                            if (BaseLib.GlobalFunctions.YingSunSetMsg(stockInfo.code, buySale, orderNumber))
                            {
                                Order(stockInfo, accountNo, command, localNumber, buySale, orderPrice, orderNumber, isMarketOrder, userType, "");
                            }
                        }
                    }
                    else if (this.StockType == BaseLib.DraraVio.ZDEnumCls.StockType.FUTURE_INE)
                    {
                        #region 内盘----市价平仓
                        //判断持仓
                        string errorMsg = "";
                        //先判断主账号是否属于DEMO
                        if (!global::BaseLib.GlobalFunctions.istradeCan(global::BaseLib.GlobalConstants.MarketType_StockAM, ref errorMsg))
                        {
                            System.Windows.Forms.MessageBox.Show(errorMsg);
                            return;
                        }
                        BaseLib.Bean.HoldInfoDispStockHK chicang = this.dgvOrder.SelectedRows[0].DataBoundItem as global::BaseLib.Bean.HoldInfoDispStockHK;
                        // Short holdings are refused with a message, since this path only sends
                        // sells.
                        if (chicang != null && chicang.FDirect == BaseLib.GlobalConstants.HOLD_DIRECTORY_SALE)//不支持平空操作
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100683"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                            return;
                        }
                        //IA理财非空闲非平日限价提示
                        if (BaseLib.GlobalValues.isStockAMMarketOrderNoticeFlag)
                        {
                            FormMsgWithCheckBox frmMsg = new FormMsgWithCheckBox();
                            string msg = BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100467");
                            string msgCheckbox = BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100468");
                            string title = BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200005");
                            frmMsg.Init(msg, msgCheckbox, title, true);
                            frmMsg.TopMost = true;
                            frmMsg.StartPosition = FormStartPosition.CenterScreen;
                            frmMsg.ShowInTaskbar = false;
                            frmMsg.ShowDialog();

                            if (frmMsg.DialogResult == DialogResult.No)
                            {
                                return;
                            }
                        }
                        //二次确认
                        if (chkNeedConfirm.Checked && global::System.Windows.Forms.MessageBox.Show(
                            global::BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100344"),
                            global::BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200000"),
                            global::System.Windows.Forms.MessageBoxButtons.OKCancel,
                            global::System.Windows.Forms.MessageBoxIcon.Question,
                            global::System.Windows.Forms.MessageBoxDefaultButton.Button2) == global::System.Windows.Forms.DialogResult.Cancel)
                        {
                            return;
                        }

                        // The product is looked up by the row's FCommodityNo in the HK/StockAM
                        // product data, not the futures data.
                        stockInfo = BaseLib.GlobalFunctions.getStockInfoStockHK(chicang.FCommodityNo);
                        global::BaseLib.Bean.ZiJinInfo zijinInfo1 = global::BaseLib.GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                        if (zijinInfo1 != null)
                        {
                            accountNo = zijinInfo1.accountNo;
                        }
                        else
                        {
                            global::System.Windows.Forms.MessageBox.Show(global::BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100160",
                                new string[] { stockInfo.currencyNo }));
                            return;
                        }
                        // A zero tradable volume only shows a message; no order is sent.
                        if (BaseLib.GlobalFunctions.PaseInt(chicang.FCanTradeVol) == 0)
                        {
                            System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"),
                             GlobalFunctions.getTxtByKey("Msg_Title_200004"));
                        }
                        else
                        {
                            // When part of the holding is not tradable, e.g. 300 tradable out of
                            // 500 held, the user must confirm selling just the tradable part.
                            // Cancel clears go.
                            if (BaseLib.GlobalFunctions.PaseInt(chicang.FCanTradeVol) < BaseLib.GlobalFunctions.PaseInt(chicang.FHoldVol) &&
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015"), GlobalFunctions.getTxtByKey("Msg_Title_200004"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                            {
                                go = false;
                            }
                            if (go)
                            {
                                // The user type, local number sequence and command all come from
                                // the StockAM trading side rather than the futures side.
                                userType = FormTradeStockAM.userType;
                                localNumber = BaseLib.GlobalFunctions.getNextLocalNumberStockAM();
                                command = CommandCode.OrderStockHK;
                                buySale = "2";
                                // The order sells exactly the tradable volume as a market order
                                // with an empty price.
                                orderNumber = chicang.FCanTradeVol;
                                isMarketOrder = "2";
                                decimal buyStep = BaseLib.GlobalFunctions.PaseDecimal(global::BaseLib.GlobalFunctions.getMinPriceChange(stockInfo));
                                orderPrice = "";
                                Order(stockInfo, accountNo, command, localNumber, buySale, orderPrice, orderNumber, isMarketOrder, userType, "");
                            }
                        }
                        #endregion
                    }
                }
                else
                {
                    // Reached only when no grid row is selected. It prompts the user to choose a
                    // position first.
                    global::System.Windows.Forms.MessageBox.Show(global::BaseLib.GlobalFunctions.getTxtByKey("Msg_Content_100028"),
                        global::BaseLib.GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                }
            }
            catch (Exception ex)
            {
                // As in LiquidationAll, failures are logged without telling the user.
                global::BaseLib.GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
