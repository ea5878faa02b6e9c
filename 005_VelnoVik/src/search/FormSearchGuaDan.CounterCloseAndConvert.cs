/*
 * Implements the position-query form's counter-price close button, the reverse-open button and
 * menu item, and the right-click menus for the holding grids. The close handler picks a branch by
 * comparing the selected tab's text with each tab page's text. It reads the first selected row and
 * looks up the instrument quote into the shared stockInfo field. It then resolves the trading
 * account and calls Order once per side that has a position. Reverse-open only goes ahead on the
 * Futures tab. Both menu builders assign the same toolStripMenuItem_SetColumnHead_Hold and
 * toolStripMenuItem_SetSkin fields, so whichever runs last leaves them pointing at its own items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using BaseLib.Menu;
using GroupTradeLib;
using BaseLib.ZDMenuTrip;
using BaseLib.Bean;
using DevExpress.XtraGrid.Columns;

namespace VelnoVik.search
{
    public partial class FormSearchGuaDan : DummyDoc, FormInterface
    {
        /// <summary>
        /// 对价平仓按钮操作
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void button_CounterPingCang_Click(object sender, EventArgs e)
        {
            // The whole handler sits in one try block. Any exception, such as dereferencing a
            // selected row whose bound item is not the expected type (the as-cast then yields
            // null), is only logged and the click ends with no message to the user.
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体对价平仓按钮操作");
                // These order fields all start empty and are filled inside one tab branch just
                // before Order is called. Tabs that match no branch send nothing.
                string userId = "";
                string localNumber = "";
                string commandCode = "";
                string direction = "";
                string price = "";
                string qty = "";
                string signalType = "";
                string currentUserStockCN = "";
                // subType is only given a value in the domestic futures (FuturesCN) branch; every
                // other branch passes "" as the last Order argument.
                string subType = "";
                // Starts true, and only the "closable less than held" prompts in the three stock
                // branches can turn it false. The two futures branches never change it, so their
                // confirmToOrder checks always pass.
                bool confirmToOrder = true;
                //港股交易页签
                if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageStockHK.Text)
                {
                    // Only SelectedRows[0] is used below, so with several rows selected just one
                    // position is closed per click.
                    if (dataGrid_HoldStockHK.SelectedRows != null && dataGrid_HoldStockHK.SelectedRows.Count > 0)
                    {
                        string outInfo = "";
                        // Market-level gate checked before anything else on this tab. When it
                        // fails, the reason filled into outInfo through the ref parameter is shown
                        // as-is and no order is built.
                        if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockHK, ref outInfo))
                        {
                            MessageBox.Show(outInfo);
                            return;
                        }
                        HoldInfoDispStockHK holdInfoStockHK = dataGrid_HoldStockHK.SelectedRows[0].DataBoundItem as HoldInfoDispStockHK;
                        // stockInfo is a form field, not a local, so each click overwrites the
                        // quote other members of the form may read.
                        stockInfo = GlobalFunctions.getStockInfoStockHK(holdInfoStockHK.FCommodityNo);
                        // Goes on only when the lookup returned the same code as the row. On a
                        // mismatch the handler falls through and ends silently, with no message
                        // and no order.
                        if (holdInfoStockHK.FCommodityNo == stockInfo.code)
                        {
                            // The close price for a stock holding is taken from the quote's
                            // buyPrice, passed through getMarketHideData. A value that parses to 0
                            // means no usable quote, and the close is refused before any
                            // confirmation is asked.
                            price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                            if (GlobalFunctions.PaseDecimal(price) == 0)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457", null)/*只可使用限价平仓，当前平仓报价未获取到，请稍后再试*/);
                                return;
                            }
                            // Button2 is Cancel in an OKCancel box, so pressing Enter on this
                            // prompt cancels the close rather than sending it.
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345", null)/*确定进行平仓委托操作？*/,
                                GlobalFunctions.getTxtByKey("Msg_Title_200000", null)/*提示*/, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                            {
                                return;
                            }
                            // The account number comes from the instrument (its currency is what
                            // the error message reports). Without a match the handler stops here,
                            // after the user has already confirmed.
                            ZiJinInfo tempzijinCN = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                            if (tempzijinCN != null)
                            {
                                userId = tempzijinCN.accountNo;
                            }
                            else
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new String[] { stockInfo.currencyNo })/*没有找到可用的账号，或者账号设置有问题，请检查。[货币编号：{0}]*/);
                                return;
                            }
                            // A closable volume that parses to 0 blocks the order outright,
                            // whatever the total held volume is.
                            if (GlobalFunctions.PaseInt(holdInfoStockHK.FCanTradeVol) == 0)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034", null)/*可平仓数量为0，不能进行平仓委托操作*/,
                                    GlobalFunctions.getTxtByKey("Msg_Title_200004", null)/*错误*/);
                                return;
                            }
                            // Worked case: FCanTradeVol "300" and FHoldVol "500" trigger the
                            // warning. OK still sends an order for 300, and Cancel sets
                            // confirmToOrder to false so nothing is sent. When the two are equal,
                            // no warning is shown.
                            if (GlobalFunctions.PaseInt(holdInfoStockHK.FCanTradeVol) < GlobalFunctions.PaseInt(holdInfoStockHK.FHoldVol))
                            {
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015", null)/*报单数量大于了可平仓的数量
（由于OTC差价交易系统只有T+N的模式，任何多次交易的平仓委托操作，报单数量必须 小于等于 可平仓的数量，否则委托必定失败。
即如果今日已经有了成交记录，则请勿执行平仓委托操作，并检查下是否有在途未成交委托单）*/,
                                        GlobalFunctions.getTxtByKey("Msg_Title_200004", null)/*错误*/, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                                {
                                    confirmToOrder = false;
                                }
                            }
                            if (confirmToOrder)
                            {
                                // Order fields are filled only after every check and prompt has
                                // passed, so an aborted attempt never requests a local number.
                                currentUserStockCN = FormTradeStockHK.userType;
                                localNumber = GlobalFunctions.getNextLocalNumberStockHK();
                                commandCode = CommandCode.OrderStockHK;
                                direction = "2";
                                // The order quantity is the closable volume (FCanTradeVol), not
                                // the total held volume.
                                qty = holdInfoStockHK.FCanTradeVol;
                                signalType = "7";
                                // buyPrice is read again here rather than reusing the checked
                                // value, so if the quote changed while the dialogs were open, the
                                // newer price is sent.
                                price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                                Order(userId, commandCode, localNumber, direction, price, qty, signalType, currentUserStockCN,"");
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100029", null)/*没有选择需要进行平仓的持仓列表记录*/,
                            GlobalFunctions.getTxtByKey("Msg_Title_200005", null)/*提醒*/);
                        return;
                    }
                }
                //国内贵金属页签
                else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageFutures.Text)
                {
                    // Futures tab: rows are ChiCangInfo, whose long and short totals are strings
                    // parsed with PaseInt. One row can carry both sides.
                    if (dataGrid_HoldFutures.SelectedRows != null && dataGrid_HoldFutures.SelectedRows.Count > 0)
                    {
                        ChiCangInfo holdInfoZD = dataGrid_HoldFutures.SelectedRows[0].DataBoundItem as ChiCangInfo;
                        stockInfo = GlobalFunctions.getStockInfoFutures(holdInfoZD.code);
                        if (holdInfoZD.code == stockInfo.code)
                        {
                            // The checked price follows the side held. With long holdings it is
                            // buyPrice, and a short holding then overwrites it with salePrice. So
                            // when both sides are held, only salePrice is tested for zero below.
                            if (GlobalFunctions.PaseInt(holdInfoZD.totalHoldBuyNumber) > 0)
                            {
                                price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                            }
                            if (GlobalFunctions.PaseInt(holdInfoZD.totalHoldSaleNumber) > 0)
                            {
                                price = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                            }
                            if (GlobalFunctions.PaseDecimal(price) == 0)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457", null)/*只可使用限价平仓，当前平仓报价未获取到，请稍后再试*/);
                                return;
                            }
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345", null)/*确定进行平仓委托操作？*/,
                                GlobalFunctions.getTxtByKey("Msg_Title_200000", null)/*提示*/, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                            {
                                return;
                            }
                            ZiJinInfo tempzijinCN = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                            if (tempzijinCN != null)
                            {
                                userId = tempzijinCN.accountNo;
                            }
                            else
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new String[] { stockInfo.currencyNo })/*没有找到可用的账号，或者账号设置有问题，请检查。[货币编号：{0}]*/);
                                return;
                            }
                            // Up to two orders are sent, one per side, each with its own local
                            // number and the price of that side. Example: buy total "3" and sale
                            // total "2" give direction "2" qty "3" at buyPrice, then direction "1"
                            // qty "2" at salePrice.
                            if (confirmToOrder)
                            {
                                // Unlike the stock tabs, this branch has no istradeCan gate and no
                                // closable-volume check; the full totals are ordered.
                                commandCode = CommandCode.ORDER;
                                signalType = "1";
                                currentUserStockCN = FormTradeFutures.userType;
                                if (GlobalFunctions.PaseInt(holdInfoZD.totalHoldBuyNumber) > 0)
                                {
                                    localNumber = GlobalFunctions.getNextLocalNumberFutures();
                                    direction = "2";
                                    qty = holdInfoZD.totalHoldBuyNumber;
                                    price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                                    Order(userId, commandCode, localNumber, direction, price, qty, signalType, currentUserStockCN,"");
                                }
                                if (GlobalFunctions.PaseInt(holdInfoZD.totalHoldSaleNumber) > 0)
                                {
                                    localNumber = GlobalFunctions.getNextLocalNumberFutures();
                                    direction = "1";
                                    qty = holdInfoZD.totalHoldSaleNumber;
                                    price = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                                    Order(userId, commandCode, localNumber, direction, price, qty, signalType, currentUserStockCN,"");
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100029", null)/*没有选择需要进行平仓的持仓列表记录*/,
                            GlobalFunctions.getTxtByKey("Msg_Title_200005", null)/*提醒*/);
                        return;
                    }
                }
                //国内股票页签
                else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageStockCN.Text)
                {
                    // Same flow as the HK branch but without the istradeCan gate. It uses the
                    // StockCN user type, the StockCN local-number sequence and signalType "1".
                    if (dataGrid_HoldStockCN.SelectedRows != null && dataGrid_HoldStockCN.SelectedRows.Count > 0)
                    {
                        HoldInfoDispStockHK holdInfoStockHK = dataGrid_HoldStockCN.SelectedRows[0].DataBoundItem as HoldInfoDispStockHK;
                        stockInfo = GlobalFunctions.getStockInfoStockHK(holdInfoStockHK.FCommodityNo);
                        if (holdInfoStockHK.FCommodityNo == stockInfo.code)
                        {
                            price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                            if (GlobalFunctions.PaseDecimal(price) == 0)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457", null)/*只可使用限价平仓，当前平仓报价未获取到，请稍后再试*/);
                                return;
                            }
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345", null)/*确定进行平仓委托操作？*/,
                                GlobalFunctions.getTxtByKey("Msg_Title_200000", null)/*提示*/, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                            {
                                return;
                            }
                            ZiJinInfo tempzijinCN = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                            if (tempzijinCN != null)
                            {
                                userId = tempzijinCN.accountNo;
                            }
                            else
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new String[] { stockInfo.currencyNo })/*没有找到可用的账号，或者账号设置有问题，请检查。[货币编号：{0}]*/);
                                return;
                            }
                            if (GlobalFunctions.PaseInt(holdInfoStockHK.FCanTradeVol) == 0)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034", null)/*可平仓数量为0，不能进行平仓委托操作*/,
                                   GlobalFunctions.getTxtByKey("Msg_Title_200004", null)/*错误*/);
                                return;
                            }
                            // Same closable-versus-held warning as the HK tab. Cancel clears
                            // confirmToOrder, so nothing is sent.
                            if (GlobalFunctions.PaseInt(holdInfoStockHK.FCanTradeVol) < GlobalFunctions.PaseInt(holdInfoStockHK.FHoldVol))
                            {
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015", null)/*报单数量大于了可平仓的数量
（由于OTC差价交易系统只有T+N的模式，任何多次交易的平仓委托操作，报单数量必须 小于等于 可平仓的数量，否则委托必定失败。
即如果今日已经有了成交记录，则请勿执行平仓委托操作，并检查下是否有在途未成交委托单）*/,
                                        GlobalFunctions.getTxtByKey("Msg_Title_200004", null)/*错误*/, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                                {
                                    confirmToOrder = false;
                                }
                            }
                            if (confirmToOrder)
                            {
                                currentUserStockCN = FormTradeStockCN.userType;
                                localNumber = GlobalFunctions.getNextLocalNumberStockCN();
                                commandCode = CommandCode.OrderStockHK;
                                direction = "2";
                                qty = holdInfoStockHK.FCanTradeVol;
                                signalType = "1";
                                price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                                Order(userId, commandCode, localNumber, direction, price, qty, signalType, currentUserStockCN,"");
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100029", null)/*没有选择需要进行平仓的持仓列表记录*/,
                            GlobalFunctions.getTxtByKey("Msg_Title_200005", null)/*提醒*/);
                        return;
                    }
                }
                //国内期货-股指
                else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageFuturesCN.Text)
                {
                    // Domestic futures tab: HoldInfoInner totals are numeric, so they are compared
                    // directly and converted with ToString for qty. This branch has no zero-price
                    // check before the confirmation prompt.
                    if (dataGrid_HoldFuturesCN.SelectedRows != null && dataGrid_HoldFuturesCN.SelectedRows.Count > 0)
                    {
                        HoldInfoInner holdInfoCN = dataGrid_HoldFuturesCN.SelectedRows[0].DataBoundItem as HoldInfoInner;
                        stockInfo = GlobalFunctions.getStockInfoFuturesInner(holdInfoCN.code);
                        if (holdInfoCN.code == stockInfo.code)
                        {
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345", null)/*确定进行平仓委托操作？*/,
                                GlobalFunctions.getTxtByKey("Msg_Title_200000", null)/*提示*/, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                            {
                                return;
                            }
                            ZiJinInfo tempzijinCN = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                            if (tempzijinCN != null)
                            {
                                userId = tempzijinCN.accountNo;
                            }
                            else
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new String[] { stockInfo.currencyNo })/*没有找到可用的账号，或者账号设置有问题，请检查。[货币编号：{0}]*/);
                                return;
                            }
                            if (confirmToOrder)
                            {
                                commandCode = CommandCode.ORDER;
                                signalType = "1";
                                // Default subType for both sides; the long side may raise it to
                                // "3", and the short side resets it before its own test.
                                subType = "2";
                                currentUserStockCN = FormTradeFuturesCN.userType;
                                if (holdInfoCN.totalHoldBuyNumber > 0)
                                {
                                    localNumber = GlobalFunctions.getNextLocalNumberFuturesCN();
                                    direction = "2";
                                    qty = holdInfoCN.totalHoldBuyNumber.ToString();
                                    price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                                    // subType becomes "3" only when the exchange passes
                                    // isSupportPingJin and every held long lot is from today.
                                    // Example: total 5 and today 5 give "3", while total 5 and
                                    // today 2 keep "2".
                                    if (GlobalFunctions.isSupportPingJin(stockInfo.jiaoyisuo) && holdInfoCN.totalHoldBuyNumber == holdInfoCN.todayHoldBuyNumber)
                                    {
                                        subType = "3";
                                    }
                                    Order(userId, commandCode, localNumber, direction, price, qty, signalType, currentUserStockCN, subType);
                                }
                                if (holdInfoCN.totalHoldSaleNumber > 0)
                                {
                                    localNumber = GlobalFunctions.getNextLocalNumberFuturesCN();
                                    direction = "1";
                                    qty = holdInfoCN.totalHoldSaleNumber.ToString();
                                    price = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                                    // This reset is needed because the long-side block above may
                                    // have left subType at "3", which would otherwise carry into
                                    // the short-side order.
                                    subType = "2";
                                    // Same rule for the short side: all short lots opened today on
                                    // a supporting exchange give "3".
                                    if (GlobalFunctions.isSupportPingJin(stockInfo.jiaoyisuo) && holdInfoCN.totalHoldSaleNumber == holdInfoCN.todayHoldSaleNumber)
                                    {
                                        subType = "3";
                                    }
                                    Order(userId, commandCode, localNumber, direction, price, qty, signalType, currentUserStockCN, subType);
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100029", null)/*没有选择需要进行平仓的持仓列表记录*/,
                            GlobalFunctions.getTxtByKey("Msg_Title_200005", null)/*提醒*/);
                        return;
                    }
                }
                //A股交易（马来AM市场）页签
                else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageStockAM.Text)
                {
                    // AM tab: same steps as the HK tab, gated on MarketType_StockAM, with the AM
                    // user type, the AM local-number sequence and signalType "1".
                    if (dataGrid_HoldStockAM.SelectedRows != null && dataGrid_HoldStockAM.SelectedRows.Count > 0)
                    {
                        string outInfo = "";
                        if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockAM, ref outInfo))
                        {
                            MessageBox.Show(outInfo);
                            return;
                        }
                        HoldInfoDispStockHK holdInfoStockHK = dataGrid_HoldStockAM.SelectedRows[0].DataBoundItem as HoldInfoDispStockHK;
                        stockInfo = GlobalFunctions.getStockInfoStockHK(holdInfoStockHK.FCommodityNo);
                        if (holdInfoStockHK.FCommodityNo == stockInfo.code)
                        {
                            price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                            if (GlobalFunctions.PaseDecimal(price) == 0)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457", null)/*只可使用限价平仓，当前平仓报价未获取到，请稍后再试*/);
                                return;
                            }
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345", null)/*确定进行平仓委托操作？*/,
                                GlobalFunctions.getTxtByKey("Msg_Title_200000", null)/*提示*/, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                            {
                                return;
                            }
                            ZiJinInfo tempzijinCN = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                            if (tempzijinCN != null)
                            {
                                userId = tempzijinCN.accountNo;
                            }
                            else
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new String[] { stockInfo.currencyNo })/*没有找到可用的账号，或者账号设置有问题，请检查。[货币编号：{0}]*/);
                                return;
                            }
                            if (GlobalFunctions.PaseInt(holdInfoStockHK.FCanTradeVol) == 0)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034", null)/*可平仓数量为0，不能进行平仓委托操作*/,
                                    GlobalFunctions.getTxtByKey("Msg_Title_200004", null)/*错误*/);
                                return;
                            }
                            // Worked case: closable 100 and held 400 show the warning; OK sends
                            // 100, and Cancel sends nothing.
                            if (GlobalFunctions.PaseInt(holdInfoStockHK.FCanTradeVol) < GlobalFunctions.PaseInt(holdInfoStockHK.FHoldVol))
                            {
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015", null)/*报单数量大于了可平仓的数量
（由于OTC差价交易系统只有T+N的模式，任何多次交易的平仓委托操作，报单数量必须 小于等于 可平仓的数量，否则委托必定失败。
即如果今日已经有了成交记录，则请勿执行平仓委托操作，并检查下是否有在途未成交委托单）*/,
                                        GlobalFunctions.getTxtByKey("Msg_Title_200004", null)/*错误*/, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                                {
                                    confirmToOrder = false;
                                }
                            }
                            if (confirmToOrder)
                            {
                                currentUserStockCN = FormTradeStockAM.userType;
                                localNumber = GlobalFunctions.getNextLocalNumberStockAM();
                                commandCode = CommandCode.OrderStockHK;
                                direction = "2";
                                qty = holdInfoStockHK.FCanTradeVol;
                                signalType = "1";
                                price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                                Order(userId, commandCode, localNumber, direction, price, qty, signalType, currentUserStockCN,"");
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100029", null)/*没有选择需要进行平仓的持仓列表记录*/,
                            GlobalFunctions.getTxtByKey("Msg_Title_200005", null)/*提醒*/);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged only; the user gets no dialog, and any order already sent
                // before the exception stays sent.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 菜单“反手开仓”点击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void toolStripMenuItem_ConvertOpenMarket_Click(object sender, EventArgs e)
        {
            try
            {
                // Delegates to the button handler with null sender and args; that handler uses
                // neither.
                button_convertkaicang_market_Click(null, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 转换开仓按钮操作
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void button_convertkaicang_market_Click(object sender, EventArgs e)
        {
            try
            {
                // Reverse-open works only on the Futures tab. The HK, CN stock, domestic futures
                // and AM tabs each show their own not-supported message and return.
                GlobalFunctions.logOperation("持仓查询窗体市价反手开仓按钮操作");
                string userId = "";
                string localNumber = "";
                string commandCode = "";
                string direction = "";
                string price = "";
                string qty = "";
                string signalType = "";
                string currentUserStockCN = "";
                //港股交易页签
                if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageStockHK.Text)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100346", null)/*港股交易不支持反手开仓*/);
                    return;
                }
                //国内贵金属页签
                else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageFutures.Text)
                {
                    // Only the first selected row is used. A missing selection gets its own
                    // reverse-open message, which differs from the close handler's.
                    if (dataGrid_HoldFutures.SelectedRows != null && dataGrid_HoldFutures.SelectedRows.Count > 0)
                    {
                        ChiCangInfo holdInfoZD = dataGrid_HoldFutures.SelectedRows[0].DataBoundItem as ChiCangInfo;
                        stockInfo = GlobalFunctions.getStockInfoFutures(holdInfoZD.code);
                        // The instrument must pass checkIsSupportOrderType for its exchange and
                        // commodity with these arguments. Otherwise market orders are refused
                        // before any confirmation is asked.
                        if (!GlobalFunctions.checkIsSupportOrderType(stockInfo.jiaoyisuo, stockInfo.commodityNo, "2", "1"))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062", null)/*当前商品暂不支持市价委托！*/);
                            return;
                        }
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100347", null)/*确定进行市价反手开仓委托操作？*/,
                            GlobalFunctions.getTxtByKey("Msg_Title_200000", null)/*提示*/, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        {
                            return;
                        }
                        // The account lookup happens after the user confirms, so a missing account
                        // is reported only after OK.
                        ZiJinInfo tempzijinCN = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                        if (tempzijinCN != null)
                        {
                            userId = tempzijinCN.accountNo;
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new String[] { stockInfo.currencyNo })/*没有找到可用的账号，或者账号设置有问题，请检查。[货币编号：{0}]*/);
                            return;
                        }
                        commandCode = CommandCode.ORDER;
                        // signalType here is "2", where the futures close uses "1".
                        signalType = "2";
                        currentUserStockCN = FormTradeFutures.userType;
                        if (GlobalFunctions.PaseInt(holdInfoZD.totalHoldBuyNumber) > 0)
                        {
                            localNumber = GlobalFunctions.getNextLocalNumberFutures();
                            direction = "2";
                            // The quantity is twice the held total. Example: buy total "3" gives
                            // qty "6" with direction "2", and sale total "2" gives qty "4" with
                            // direction "1".
                            qty = (GlobalFunctions.PaseInt(holdInfoZD.totalHoldBuyNumber) * 2).ToString();
                            // price is never assigned in this handler, so Order receives its
                            // initial empty value for both sides.
                            Order(userId, commandCode, localNumber, direction, price, qty, signalType, currentUserStockCN,"");
                        }
                        if (GlobalFunctions.PaseInt(holdInfoZD.totalHoldSaleNumber) > 0)
                        {
                            localNumber = GlobalFunctions.getNextLocalNumberFutures();
                            direction = "1";
                            qty = (GlobalFunctions.PaseInt(holdInfoZD.totalHoldSaleNumber) * 2).ToString();
                            Order(userId, commandCode, localNumber, direction, price, qty, signalType, currentUserStockCN, "");
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100348", null)/*没有选择需要进行反手开仓操作的持仓列表记录*/);
                        return;
                    }
                }
                //国内股票页签
                else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageStockCN.Text)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100349", null)/*A股交易不支持反手开仓*/);
                    return;
                }
                //国内期货-股指
                else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageFuturesCN.Text)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100350", null)/*国内期货-股指不支持反手开仓*/);
                    return;
                }
                //A股交易（马来AM市场）页签
                else if (tabControl_GuaDanSearch.SelectedTab.Text == tabPageStockAM.Text)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100351", null)/*A股交易（马来AM市场）不支持反手开仓*/);
                    return;
                }
            }
            catch (Exception ex)
            {
                // As in the close handler, failures are only logged.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化菜单
        /// </summary>
        private void initContentMenu_Hold()
        {
            try
            {
                // Builds a fresh menu and items on each call. The item fields are shared with
                // initContentMenuFutures_Hold, which reassigns them.
                toolStripMenuItem_SetColumnHead_Hold = new System.Windows.Forms.ToolStripMenuItem();
                toolStripMenuItem_SetSkin = new SetSkinMenu(this.InfoHandler, this);
                MarketPopMenu = new ZDContextMenuStrip();
                // One menu instance is shared by eight holding grids, so changes to its items show
                // on all of them. dataGrid_HoldFutures is not among them; it gets its own menu in
                // initContentMenuFutures_Hold.
                dataGrid_HoldStockHK.ContextMenuStrip = MarketPopMenu;
                dataGrid_HoldStockCN.ContextMenuStrip = MarketPopMenu;
                dataGrid_HoldFuturesCN.ContextMenuStrip = MarketPopMenu;
                dataGrid_HoldStockAM.ContextMenuStrip = MarketPopMenu;
                dataGrid_HoldFuturesDetail.ContextMenuStrip = MarketPopMenu;
                dataGrid_HoldSpotGold.ContextMenuStrip = MarketPopMenu;
                dataGrid_HoldStockKRX.ContextMenuStrip = MarketPopMenu;
                dataGrid_HoldINE.ContextMenuStrip = MarketPopMenu;
                MarketPopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                toolStripMenuItem_SetColumnHead_Hold,
                toolStripMenuItem_SetSkin});
                MarketPopMenu.Name = "MarketPopMenu";
                MarketPopMenu.Size = new System.Drawing.Size(181, 44);
                // The same Opening handler is attached to the Futures menu, so it runs for every
                // holding grid's right-click.
                MarketPopMenu.Opening += new System.ComponentModel.CancelEventHandler(this.MarketPopMenu_Hold_Opening);
                //  
                // toolStripMenuItem_SetColumnHead
                //  
                this.toolStripMenuItem_SetColumnHead_Hold.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead_Hold.Size = new System.Drawing.Size(120, 22);
                // Menu text is fetched through getTxtByKey when the menu is built, so it reflects
                // the language active at that moment.
                this.toolStripMenuItem_SetColumnHead_Hold.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1", null)/*表格列配置*/;
                this.toolStripMenuItem_SetColumnHead_Hold.Click += new System.EventHandler(this.toolStripMenuItem_SetColumnHead_Hold_Click);
                //  
                // toolStripMenuItem_SetSkin
                //  
                this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
                this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
                // Only the column-setup item gets a Click handler here; the skin item is used as
                // constructed from SetSkinMenu with this form and its InfoHandler.
                this.toolStripMenuItem_SetSkin.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1", null)/*皮肤切换*/;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化菜单
        /// </summary>
        private void initContentMenuFutures_Hold()
        {
            try
            {
                // Recreates the shared column-head and skin item fields, replacing any items an
                // earlier initContentMenu_Hold call stored in them.
                toolStripMenuItem_SetColumnHead_Hold = new System.Windows.Forms.ToolStripMenuItem();
                toolStripMenuItem_SetSkin = new SetSkinMenu(this.InfoHandler, this);
                toolStripMenuItem_SetYingSun_Hold = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem_StyleSelf = new System.Windows.Forms.ToolStripMenuItem();
                MarketPopMenuFutures_Hold = new ZDContextMenuStrip();
                dataGrid_HoldFutures.ContextMenuStrip = MarketPopMenuFutures_Hold;
                // The take-profit/stop-loss item is added only when canUseYingSunFlag is set and a
                // Futures user is present. Otherwise the menu has just the column-setup and skin
                // entries.
                if (GlobalValues.canUseYingSunFlag && !String.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                {
                    MarketPopMenuFutures_Hold.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    toolStripMenuItem_SetColumnHead_Hold,
                    toolStripMenuItem_SetYingSun_Hold,
                    toolStripMenuItem_SetSkin});
                }
                else
                {
                    MarketPopMenuFutures_Hold.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    toolStripMenuItem_SetColumnHead_Hold,toolStripMenuItem_SetSkin});
                }
                MarketPopMenuFutures_Hold.Name = "MarketPopMenuFutures";
                // The height is 66 rather than 44, leaving room for the third entry when it is
                // added.
                MarketPopMenuFutures_Hold.Size = new System.Drawing.Size(181, 66);
                MarketPopMenuFutures_Hold.Opening += new System.ComponentModel.CancelEventHandler(this.MarketPopMenu_Hold_Opening);
                //  
                // toolStripMenuItem_SetColumnHead
                //  
                this.toolStripMenuItem_SetColumnHead_Hold.Name = "toolStripMenuItem_SetColumnHead";
                this.toolStripMenuItem_SetColumnHead_Hold.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetColumnHead_Hold.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetColumnHead_1", null)/*表格列配置*/;
                this.toolStripMenuItem_SetColumnHead_Hold.Click += new System.EventHandler(this.toolStripMenuItem_SetColumnHead_Hold_Click);
                //  
                // toolStripMenuItem_SetYingSun
                //  
                this.toolStripMenuItem_SetYingSun_Hold.Name = "toolStripMenuItem_SetYingSun";
                this.toolStripMenuItem_SetYingSun_Hold.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_SetYingSun_Hold.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetYingSun_1", null)/*止盈止损*/;
                // This Click handler is attached even when the item was left out of the menu
                // above, in which case it cannot be clicked from this menu.
                this.toolStripMenuItem_SetYingSun_Hold.Click += new System.EventHandler(this.toolStripMenuItem_SetYingSun_Hold_Click);
                //  
                // toolStripMenuItem_SetSkin
                //  
                this.toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
                this.toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
                // The skin item's text is set after it has been added to the menu, so the
                // localized text applies to the item the menu holds.
                this.toolStripMenuItem_SetSkin.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1", null)/*皮肤切换*/;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
