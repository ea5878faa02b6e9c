/*
 * Runs the close-position actions for the selected holding in this form. Each handler takes the
 * focused row object, checks it, asks the user through message boxes, looks up the contract and
 * the funds account, and then calls Order once for each side to be closed. CounterPingCang is the
 * override entry point: it picks a stock, futures or FuturesCNOut handler from the row's
 * TradeDataType, and that handler casts the same object to its own row type. A failed check
 * returns before Order is called, usually after a message box or a log line. Prices come from the
 * contract's buyPrice or salePrice through getMarketHideData, and exceptions are caught and logged
 * rather than shown.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BaseLib.Bean;
using CommonClassLib;
using DevExpress.XtraGrid.Columns;
using BaseLib;

namespace VelnoVik.TradeSearch
{
    public partial class FormTradeSearchTELNORIO : FormTradeSearchBase
    {
        /// <summary>
        /// Closes the whole tradable quantity of a NASD stock row with a market order. Checks run
        /// in order: row type and exchange, market open for StockAM, row direction, optional
        /// market-order notice, optional confirmation, account lookup, and quantity. Order is
        /// called only if every check passes.
        /// </summary>
        private void MarketPingCangStock(object FocusedRow)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体市价平仓按钮操作");
                // All order fields start empty and are filled only inside the isCanOrder block, so
                // an early return leaves nothing half built.
                var accountNo = "";
                var LocalNumer = "";
                var sendCode = "";
                var dealMethod = default(BuySellDirection);
                var price = "";
                var sellVol = "";
                var orderType = "";
                var userType = "";
                bool isCanOrder = true;
                StockInfo stockInfo = null;

                // The cast yields null for any other row type, and that case gets the same message
                // as a row whose FExchangeNo is not exactly "NASD".
                var focusedRow = FocusedRow as HoldInfoDispStockHK;
                if (focusedRow == null || focusedRow.FExchangeNo != "NASD")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100028"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                    return;
                }
                string msg = "";
                // istradeCan fills msg itself, and the text is shown unchanged when trading is
                // refused for the StockAM market.
                if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockAM, ref msg))
                {
                    MessageBox.Show(msg);
                    return;
                }
                // A row whose Direction is already Passive is refused, because the close order
                // built below also uses Passive.
                if (focusedRow != null && focusedRow.Direction == BuySellDirection.BuySellDirection_Passive)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100683"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
                // The notice dialog is modal and appears only while the global flag is set. Only a
                // No result stops the close; any other result goes on.
                if (GlobalValues.isStockAMMarketOrderNoticeFlag)
                {
                    var msgFrm = new FormMsgWithCheckBox();
                    var Text = GlobalFunctions.getTxtByKey("Msg_Content_100467");
                    var Text2 = GlobalFunctions.getTxtByKey("Msg_Content_100468");
                    var captionText = GlobalFunctions.getTxtByKey("Msg_Title_200005");
                    msgFrm.Init(Text, Text2, captionText, true);
                    msgFrm.TopMost = true;
                    msgFrm.StartPosition = FormStartPosition.CenterScreen;
                    msgFrm.ShowInTaskbar = false;
                    msgFrm.ShowDialog();
                    if (msgFrm.DialogResult == DialogResult.No)
                    {
                        return;
                    }
                }

                // The confirm box is shown only when the form's chkNeedConfirm box is ticked.
                // Button2 (Cancel) is the default, so pressing Enter cancels.
                if (chkNeedConfirm.Checked && MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100344"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return;
                }

                stockInfo = GlobalFunctions.getStockInfoStockHK(focusedRow.FCommodityNo);

                // The account number comes from the funds record matched to the contract. When no
                // record is found, the message is filled in with the contract's currencyNo.
                var zijin = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                if (zijin != null)
                {
                    accountNo = zijin.accountNo;
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new[] { stockInfo.currencyNo }));
                    return;
                }

                // Text that PaseInt reads as zero counts as nothing to close, and no order is
                // sent.
                if (GlobalFunctions.PaseInt(focusedRow.FCanTradeVol) == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"), GlobalFunctions.getTxtByKey("Msg_Title_200004"));
                    return;
                }

                // Example: FHoldVol "500" and FCanTradeVol "300" bring up this prompt. OK sends
                // 300, and Cancel clears isCanOrder so nothing is sent.
                if (GlobalFunctions.PaseInt(focusedRow.FCanTradeVol) < GlobalFunctions.PaseInt(focusedRow.FHoldVol))
                {
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015"), GlobalFunctions.getTxtByKey("Msg_Title_200004"),
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        isCanOrder = false;
                    }
                }

                if (isCanOrder)
                {
                    // Market order: the volume is the full FCanTradeVol text, orderType is "2" and
                    // price is left empty. The local number is drawn only here, after every check
                    // has passed.
                    userType = FormTradeStockAM.userType;
                    LocalNumer = GlobalFunctions.getNextLocalNumberStockAM();
                    sendCode = CommandCode.OrderStockHK;
                    dealMethod = BuySellDirection.BuySellDirection_Passive;
                    sellVol = focusedRow.FCanTradeVol;
                    orderType = "2";
                    var cengBuyUnit = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo));
                    price = "";

                    Order(stockInfo, accountNo, sendCode, LocalNumer, dealMethod, price, sellVol, orderType, userType);
                }
            }
            catch (System.Exception Ex)
            {
                // Any exception ends the action with a log entry only; the user sees no message.
                GlobalFunctions.logException(Ex);
            }
        }

        /// <summary>
        /// Takes the same steps as MarketPingCangStock, with the same row type, the same NASD and
        /// StockAM checks and the same order fields. The only difference is the direction test,
        /// which compares FDirect with HOLD_DIRECTORY_SALE instead of testing Direction.
        /// </summary>
        private void MarketPingCangFuturesCNOut(object FocusedRow)
        {
            try
            {
                GlobalFunctions.logOperation("持仓查询窗体市价平仓按钮操作");
                var accountNo = "";
                var LocalNumer = "";
                var sendCode = "";
                var dealMethod = default(BuySellDirection);
                var price = "";
                var sellVol = "";
                var orderType = "";
                var userType = "";

                bool isCanOrder = true;

                StockInfo stockInfo = null;

                var focusedRow = FocusedRow as HoldInfoDispStockHK;
                if (focusedRow == null || focusedRow.FExchangeNo != "NASD")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100028"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                    return;
                }
                string msg = "";
                if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockAM, ref msg))
                {
                    MessageBox.Show(msg);
                    return;
                }
                // Rows whose FDirect equals HOLD_DIRECTORY_SALE are refused with the same message
                // that the stock handler uses for Passive rows.
                if (focusedRow != null && focusedRow.FDirect == GlobalConstants.HOLD_DIRECTORY_SALE)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100683"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }
                if (GlobalValues.isStockAMMarketOrderNoticeFlag)
                {
                    var msgFrm = new FormMsgWithCheckBox();
                    var Text = GlobalFunctions.getTxtByKey("Msg_Content_100467");
                    var Text2 = GlobalFunctions.getTxtByKey("Msg_Content_100468");
                    var captionText = GlobalFunctions.getTxtByKey("Msg_Title_200005");
                    msgFrm.Init(Text, Text2, captionText, true);
                    msgFrm.TopMost = true;
                    msgFrm.StartPosition = FormStartPosition.CenterScreen;
                    msgFrm.ShowInTaskbar = false;
                    msgFrm.ShowDialog();
                    if (msgFrm.DialogResult == DialogResult.No)
                    {
                        return;
                    }
                }

                if (chkNeedConfirm.Checked && MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100344"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return;
                }
                stockInfo = GlobalFunctions.getStockInfoStockHK(focusedRow.FCommodityNo);

                ZiJinInfo zijin = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                if (zijin != null)
                {
                    accountNo = zijin.accountNo;
                }
                else
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new[] { stockInfo.currencyNo }));
                    return;
                }

                if (GlobalFunctions.PaseInt(focusedRow.FCanTradeVol) == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"), GlobalFunctions.getTxtByKey("Msg_Title_200004"));
                    return;
                }

                if (GlobalFunctions.PaseInt(focusedRow.FCanTradeVol) < GlobalFunctions.PaseInt(focusedRow.FHoldVol))
                {
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015"), GlobalFunctions.getTxtByKey("Msg_Title_200004"),
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        isCanOrder = false;
                    }
                }

                if (isCanOrder)
                {
                    // The order is built exactly as in MarketPingCangStock: StockAM user type and
                    // local number, OrderStockHK code, Passive direction, full tradable volume,
                    // orderType "2" and an empty price.
                    userType = FormTradeStockAM.userType;
                    LocalNumer = GlobalFunctions.getNextLocalNumberStockAM();
                    sendCode = CommandCode.OrderStockHK;
                    dealMethod = BuySellDirection.BuySellDirection_Passive;
                    sellVol = focusedRow.FCanTradeVol;
                    orderType = "2";
                    var cengBuyUnit = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stockInfo)); //最小变动价位
                    price = "";

                    this.Order(stockInfo, accountNo, sendCode, LocalNumer, dealMethod, price, sellVol, orderType, userType);
                }
            }
            catch (System.Exception Ex)
            {
                GlobalFunctions.logException(Ex);
            }
        }

        /// <summary>
        /// Entry point for a counter-price close. It sends the row to the first matching TradeType
        /// set, testing StockOrForexes, then Futures, then FuturesCNOut. A row whose TradeDataType
        /// is in none of the sets does nothing and shows no message.
        /// </summary>
        protected override void CounterPingCang(object FocusedRow)
        {
            try
            {
                // Only the base type is needed to choose a handler. The original object is passed
                // on unchanged, and each handler casts it to its own row class.
                var focusedRow = FocusedRow as TradeDataInfoBase;
                if (focusedRow == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100028"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));
                    return;
                }

                if (TradeType.StockOrForexes.Contains(focusedRow.TradeDataType))
                {
                    CounterPingCangStock(FocusedRow);
                }
                else if (TradeType.Futures.Contains(focusedRow.TradeDataType))
                {
                    CounterPingCangFutures(FocusedRow);
                }
                else if (TradeType.FuturesCNOut.Contains(focusedRow.TradeDataType))
                {
                    CounterPingCangFuturesCNOut(FocusedRow);
                }
            }
            catch (System.Exception Ex)
            {
                // This catch sees only failures in the dispatch itself, because each handler
                // catches and logs its own exceptions.
                GlobalFunctions.logException(Ex);
            }
        }

        #region  方法

        /// <summary>
        /// 对价平仓(期货保证金交易)
        /// </summary>
        /// <param name="FocusedRow"></param>
        private void CounterPingCangFutures(object FocusedRow)
        {
            try
            {
                // Closes both the long and short quantities of a futures holding at the opposing
                // quote. It may first cancel working orders that go in the same direction as the
                // close.
                GlobalFunctions.logOperation("持仓查询窗体对价平仓按钮操作");
                var accountNo = "";
                var LocalNumer = "";
                var sendCode = "";
                BuySellDirection dealMethod = default(BuySellDirection);
                var price = "";
                var sellVol = "";
                var orderType = "";
                var userType = "";
                var openClose = "";
                bool isCanOrder = true;
                StockInfo stockInfo = null;

                // The row is read as ChiCangInfo, and the contract is looked up by its code. If
                // the returned contract's code differs, the whole body is skipped with no message.
                var hold = FocusedRow as ChiCangInfo;
                //获取合约信息
                stockInfo = GlobalFunctions.getStockInfoFutures(hold.code);
                if (hold.code == stockInfo.code)
                {
                    if (GlobalFunctions.PaseInt(hold.totalHoldBuyNumber) > 0)
                    {
                        // The buy price is checked for zero here, and the sale price by the check
                        // below. Each order reads its own side's price
                        // again when it is built.
                        price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                        if (GlobalFunctions.PaseDecimal(price) == 0)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457"));
                            return;
                        }
                    }
                    // When both sides are held, price is overwritten with the sale price, so the
                    // zero check below tests salePrice. When only buys are held, it tests buyPrice
                    // a second time.
                    if (GlobalFunctions.PaseInt(hold.totalHoldSaleNumber) > 0)
                    {
                        price = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                    }
                    // If neither total is above zero, price is still the empty string here, and
                    // whatever PaseDecimal returns for it decides this check.
                    if (GlobalFunctions.PaseDecimal(price) == 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457"));
                        return;
                    }


                    //增加引用系统参数-“持仓查询窗体对价平仓操作是否撤与本次下单同方向未成交单”
                    var isHasSameDerectionOrder = TradeDataManager.Instance[TradeType].GuaDanDataList.Where(x => x.code == hold.code && x.buySale != hold.buySale).Count();
                    // With no such orders, or with the IsNeedCancelSameDirectionOrder setting on,
                    // only the usual confirm is shown, and only if chkNeedConfirm is ticked.
                    // Otherwise a separate prompt always appears, and OK cancels those orders
                    // before closing.
                    if (isHasSameDerectionOrder == 0 || GlobalValues.ParameterConfig.Common.IsNeedCancelSameDirectionOrder)
                    {
                        if (chkNeedConfirm.Checked && MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345"), GlobalFunctions.getTxtByKey("Msg_Title_200000"),
                                       MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100843"), GlobalFunctions.getTxtByKey("Msg_Title_200000"),
                                             MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        {
                            return;
                        }
                        else//撤消与本次下单同方向的委托
                        {
                            // The direction passed matches the close order sent below: Passive for
                            // a buy holding and Initiative otherwise.
                            CancelWeituoInfo(stockInfo, (hold.buySale == GlobalConstants.TRADE_BUYSALE_BUY) ? BuySellDirection.BuySellDirection_Passive : BuySellDirection.BuySellDirection_Initiative);
                        }
                    }


                    // When no funds record is found, the user is told after any cancellation above
                    // has already been requested.
                    ZiJinInfo zijin = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                    if (zijin != null)
                    {
                        accountNo = zijin.accountNo;
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new[] { stockInfo.currencyNo }));
                        return;
                    }
                    if (isCanOrder)
                    {
                        // These fields are shared by both sides: ORDER command, orderType "1" and
                        // the futures user type.
                        sendCode = CommandCode.ORDER;
                        orderType = "1";
                        userType = FormTradeFutures.userType;
                        // Buy side: closes totalHoldBuyNumber as a Passive order at buyPrice, with
                        // its own local number. If YingSunSetMsg returns false, only this side is
                        // skipped.
                        if (GlobalFunctions.PaseInt(hold.totalHoldBuyNumber) > 0)
                        {
                            LocalNumer = GlobalFunctions.getNextLocalNumberFutures();
                            dealMethod = BuySellDirection.BuySellDirection_Passive;
                            sellVol = hold.totalHoldBuyNumber;
                            price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                            if (GlobalFunctions.YingSunSetMsg(stockInfo.code, dealMethod, sellVol))
                            {
                                Order(stockInfo, accountNo, sendCode, LocalNumer, dealMethod, price, sellVol, orderType, userType);
                            }
                        }
                        // Sale side: closes totalHoldSaleNumber as an Initiative order at
                        // salePrice. Example: 3 long and 2 short give two separate orders, 3 at
                        // buyPrice and 2 at salePrice, each with a distinct local number.
                        if (GlobalFunctions.PaseInt(hold.totalHoldSaleNumber) > 0)
                        {
                            LocalNumer = GlobalFunctions.getNextLocalNumberFutures();
                            dealMethod = BuySellDirection.BuySellDirection_Initiative;
                            sellVol = hold.totalHoldSaleNumber;
                            price = GlobalFunctions.getMarketHideData(stockInfo.salePrice);
                            if (GlobalFunctions.YingSunSetMsg(stockInfo.code, dealMethod, sellVol))
                            {
                                Order(stockInfo, accountNo, sendCode, LocalNumer, dealMethod, price, sellVol, orderType, userType);
                            }
                        }
                    }
                }
            }
            catch (System.Exception Ex)
            {
                GlobalFunctions.logException(Ex);
            }
        }

        /// <summary>
        /// 对价平仓(股票)
        /// </summary>
        /// <param name="FocusedRow"></param>
        private void CounterPingCangStock(object FocusedRow)
        {
            try
            {
                // Closes a stock holding at the buy quote. The market, orderType and local-number
                // source depend on the contract's TradeType.
                GlobalFunctions.logOperation("持仓查询窗体对价平仓按钮操作");
                var accountNo = "";
                var LocalNumer = "";
                var sendCode = "";
                var dealMethod = default(BuySellDirection);
                var price = "";
                var sellVol = "";
                var orderType = "";
                var userType = "";
                bool isCanOrder = true;

                StockInfo stockInfo = null;

                // If the contract is not found, the only trace is a log line; the user gets no
                // message.
                var focusedRow = FocusedRow as HoldInfoDispStockHK;
                //获取合约信息
                stockInfo = GlobalFunctions.getStockInfoStockHK(focusedRow.FCommodityNo);
                if (stockInfo == null)
                {
                    GlobalFunctions.logOperation("未找到对价平仓合约");
                    return;
                }
                string msg = "";
                // StockHK uses orderType "7"; StockAM, StockKR, StockSGQ and any other type use
                // "1". Any other type takes its market text from its TradeTypeConfig and its local
                // number from the per-exchange config keyed by jiaoyisuo. The number is drawn
                // here, before the checks below.
                var transType = "";
                if (stockInfo.TradeType == TradeType.StockHK)
                {
                    transType = GlobalConstants.MarketType_StockHK;
                    orderType = "7";
                    LocalNumer = GlobalFunctions.getNextLocalNumberStockHK();
                }
                else if (stockInfo.TradeType == TradeType.StockAM)
                {
                    transType = GlobalConstants.MarketType_StockAM;
                    orderType = "1";
                    LocalNumer = GlobalFunctions.getNextLocalNumberStockAM();
                }
                else if (stockInfo.TradeType == TradeType.StockKR)
                {
                    transType = GlobalConstants.MarketType_KRX;
                    orderType = "1";
                    LocalNumer = GlobalFunctions.getNextLocalNumberStockKRX();
                }
                else if (stockInfo.TradeType == TradeType.StockSGQ)
                {
                    transType = GlobalConstants.MarketType_SGQ;
                    orderType = "1";
                    LocalNumer = GlobalFunctions.getNextLocalNumberStockSGQ();
                }
                else
                {
                    transType = stockInfo.TradeType.GetTradeTypeConfig().Text;
                    orderType = "1";
                    LocalNumer = TradeConfigDataManager.StockInstance[stockInfo.jiaoyisuo].GetNextLocalNumber();
                }

                // The trading-allowed check uses the market chosen above, unlike the market-order
                // handlers, which always check StockAM.
                if (!GlobalFunctions.istradeCan(transType, ref msg))
                {
                    MessageBox.Show(msg);
                    return;
                }

                // As in the market-order path, a row whose Direction is already Passive is
                // refused.
                if (focusedRow != null && focusedRow.Direction == BuySellDirection.BuySellDirection_Passive)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100683"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                    return;
                }

                // The body runs only when the contract code matches the row's FCommodityNo;
                // otherwise the method ends without a message.
                if (focusedRow.FCommodityNo == stockInfo.code)
                {
                    price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                    //判断价格
                    if (GlobalFunctions.PaseDecimal(price) == 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457"));
                        return;
                    }

                    // BuyPingJinSL is the quantity returned by GetIncompleteStockQty. When it is
                    // nonzero, the usual chkNeedConfirm prompt is replaced by the prompts below.
                    var BuyPingJinSL = FormTradeClsLogic.GetIncompleteStockQty(stockInfo).Int();
                    if (BuyPingJinSL != 0)
                    {
                        //提示平仓零散剩余仓位
                        if (focusedRow.FCanTradeVol.Int() >= stockInfo.FLotSize.Int())
                        {
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100835"), GlobalFunctions.getTxtByKey("Msg_Title_200000")
                                                 , MessageBoxButtons.OKCancel) != DialogResult.OK)
                            {
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100837"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                            return;
                        }
                    }
                    //询问
                    else if (chkNeedConfirm.Checked && MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345"), GlobalFunctions.getTxtByKey("Msg_Title_200000"),
                                                  MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        return;
                    }
                    //获取账号
                    var zijin = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                    if (zijin != null)
                    {
                        accountNo = zijin.accountNo;
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new[] { stockInfo.currencyNo }));
                        return;
                    }


                    if (GlobalFunctions.PaseInt(focusedRow.FCanTradeVol) == 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"), GlobalFunctions.getTxtByKey("Msg_Title_200004"));
                        return;
                    }

                    // Same partial-quantity prompt as the market path. Cancel clears isCanOrder,
                    // and nothing is sent.
                    if (GlobalFunctions.PaseInt(focusedRow.FCanTradeVol) < GlobalFunctions.PaseInt(focusedRow.FHoldVol))
                    {
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015"), GlobalFunctions.getTxtByKey("Msg_Title_200004"),
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        {
                            isCanOrder = false;
                        }
                    }

                    if (isCanOrder)
                    {
                        // userType and sendCode come from the StockHK form and command for every
                        // market. Only orderType and the local number differ between markets.
                        userType = FormTradeStockHK.userType;
                        sendCode = CommandCode.OrderStockHK;
                        dealMethod = BuySellDirection.BuySellDirection_Passive;
                        // The volume excludes BuyPingJinSL. Example: FCanTradeVol "1250" with
                        // BuyPingJinSL 50 sends "1200"; with BuyPingJinSL 0, the full 1250 is
                        // sent.
                        sellVol = (focusedRow.FCanTradeVol.Int() - BuyPingJinSL).ToString();
                        price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);

                        Order(stockInfo, accountNo, sendCode, LocalNumer, dealMethod, price, sellVol, orderType, userType);
                    }
                }
            }
            catch (System.Exception Ex)
            {
                GlobalFunctions.logException(Ex);
            }
        }

        private void CounterPingCangFuturesCNOut(object FocusedRow)
        {
            try
            {
                // Closes FuturesCNOut holdings read as HoldInfoInner, whose hold counts are
                // numbers, not text. On exchanges that support it, today's and older positions are
                // closed as separate orders with different flags.
                GlobalFunctions.logOperation("持仓查询窗体对价平仓按钮操作");

                var accountNo = "";
                var LocalNumer = "";
                var sendCode = "";
                var dealMethod = default(BuySellDirection);
                var price = "";
                var sellVol = "";
                var orderType = "";
                var userType = "";
                bool isCanOrder = true;
                bool isNeedPrompt = false;

                StockInfo stockInfo = null;

                var focusedRow = FocusedRow as HoldInfoInner;
                //获取合约信息
                stockInfo = GlobalFunctions.getStockInfoFutures(focusedRow.code);
                // A missing contract or a code mismatch is logged together with the row's code and
                // ends the action without a message.
                if (stockInfo == null || focusedRow.code != stockInfo.code)
                {
                    GlobalFunctions.logOperation("上海能源对价平仓 合约不存在 code：" + focusedRow.code);
                    return;
                }

                // The isNeedw flags record which sides are held, and the isW...Price flags record
                // which of those sides have a nonzero quote. Only sides with a quote are ordered
                // later.
                var isNeedwBuy = false;
                var isNeedwSale = false;

                var isWBuyPrice = false;
                var isWSalePrice = false;

                if (focusedRow.totalHoldBuyNumber > 0)
                {
                    isNeedwBuy = true;

                    if (GlobalFunctions.getMarketHideData(stockInfo.buyPrice).Decimal() != 0)
                    {
                        isWBuyPrice = true;
                    }
                }

                if (focusedRow.totalHoldSaleNumber > 0)
                {
                    isNeedwSale = true;
                    if (GlobalFunctions.getMarketHideData(stockInfo.salePrice).Decimal() != 0)
                    {
                        isWSalePrice = true;
                    }
                }

                // Stops when no held side has a quote; this also covers a row with nothing held on
                // either side.
                if (!isWBuyPrice && !isWSalePrice)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457"));
                    return;
                }
                else

                //（分为买，卖，都有价格，买，卖都没价格，买有价格，卖没价格，买没价格，卖有价格等情况）
                    //当出现买，卖都有价格或者全部都没有价格的情况时，不弹出
                    //当出现部分有价格，部分没有的时候出现警告框，确定之后正常弹出【对方报价不合理确定该操作吗？】
                    if (isNeedwBuy && !isWBuyPrice || isNeedwSale && !isWSalePrice)
                    {
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100844"), GlobalFunctions.getTxtByKey("Msg_Title_200000"),
                           MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }


                    }
                    else if (chkNeedConfirm.Checked && MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345"), GlobalFunctions.getTxtByKey("Msg_Title_200000"),
                                                  MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        return;
                    }


                    //获取账号
                    var zijin = GlobalFunctions.getZiJinInfoByStockInfo(stockInfo);
                    if (zijin != null)
                    {
                        accountNo = zijin.accountNo;
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new[] { stockInfo.currencyNo }));
                        return;
                    }

                    //可以下单
                    if (isCanOrder)
                    {
                        // All orders here share the ORDER command, orderType "1" and the futures
                        // user type. mOrderFlag is passed to Order as an extra argument.
                        sendCode = CommandCode.ORDER;
                        orderType = "1";
                        string mOrderFlag = "";
                        userType = FormTradeFutures.userType;

                        // Buy side with today's longs on an exchange where isSupportPingJin is
                        // true: today's quantity is sent with flag "3", and any older remainder is
                        // sent as a second order with flag "2".
                        if (isWBuyPrice && (focusedRow.todayHoldBuyNumber > 0) && (GlobalFunctions.isSupportPingJin(focusedRow.jiaoyisuo_code)))
                        {
                            LocalNumer = GlobalFunctions.getNextLocalNumberFutures();
                            dealMethod = BuySellDirection.BuySellDirection_Passive;
                            mOrderFlag = "3";//平今仓-上证能源特色
                            sellVol = focusedRow.todayHoldBuyNumber.ToString();
                            price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                            Order(stockInfo, accountNo, sendCode, LocalNumer, dealMethod, price, sellVol, orderType, userType, mOrderFlag);

                            // Example: totalHoldBuyNumber 5 and todayHoldBuyNumber 2 give a first
                            // order of 2 and then this order of 3. If the two counts are equal, no
                            // second order is sent.
                            if (focusedRow.totalHoldBuyNumber > focusedRow.todayHoldBuyNumber)
                            {
                                LocalNumer = GlobalFunctions.getNextLocalNumberFutures();
                                dealMethod = BuySellDirection.BuySellDirection_Passive;
                                mOrderFlag = "2";//平仓-上证能源特色
                                sellVol = (focusedRow.totalHoldBuyNumber - focusedRow.todayHoldBuyNumber).ToString();
                                price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);
                                Order(stockInfo, accountNo, sendCode, LocalNumer, dealMethod, price, sellVol, orderType, userType, mOrderFlag);
                            }
                        }
                        else if (isWBuyPrice && focusedRow.totalHoldBuyNumber > 0)
                        {
                            // Used when nothing was bought today or the exchange does not support
                            // the split: the whole long quantity goes out as one order with flag
                            // "2".
                            LocalNumer = GlobalFunctions.getNextLocalNumberFutures();
                            dealMethod = BuySellDirection.BuySellDirection_Passive;
                            mOrderFlag = "2";//平仓-上证能源特色
                            sellVol = (focusedRow.totalHoldBuyNumber).ToString();
                            price = GlobalFunctions.getMarketHideData(stockInfo.buyPrice);

                            Order(stockInfo, accountNo, sendCode, LocalNumer, dealMethod, price, sellVol, orderType, userType, mOrderFlag);
                        }
                        // Mirrors the buy side for shorts, using Initiative direction and
                        // salePrice. Each order again draws its own local number.
                        if (isWSalePrice && (focusedRow.todayHoldSaleNumber > 0) && GlobalFunctions.isSupportPingJin(focusedRow.jiaoyisuo_code))
                        {
                            LocalNumer = GlobalFunctions.getNextLocalNumberFutures();
                            dealMethod = BuySellDirection.BuySellDirection_Initiative;
                            mOrderFlag = "3";//平今仓-上证能源特色
                            sellVol = focusedRow.todayHoldSaleNumber.ToString();
                            price = GlobalFunctions.getMarketHideData(stockInfo.salePrice);

                            Order(stockInfo, accountNo, sendCode, LocalNumer, dealMethod, price, sellVol, orderType, userType, mOrderFlag);
                            // Example: totalHoldSaleNumber 4 and todayHoldSaleNumber 1 give orders
                            // of 1 with flag "3" and 3 with flag "2".
                            if (focusedRow.totalHoldSaleNumber > focusedRow.todayHoldSaleNumber)
                            {
                                LocalNumer = GlobalFunctions.getNextLocalNumberFutures();
                                dealMethod = BuySellDirection.BuySellDirection_Initiative;
                                mOrderFlag = "2";//平仓-上证能源特色
                                sellVol = (focusedRow.totalHoldSaleNumber - focusedRow.todayHoldSaleNumber).ToString();
                                price = GlobalFunctions.getMarketHideData(stockInfo.salePrice);

                                Order(stockInfo, accountNo, sendCode, LocalNumer, dealMethod, price, sellVol, orderType, userType, mOrderFlag);
                            }
                        }
                        else if (isWSalePrice && focusedRow.totalHoldSaleNumber > 0)
                        {
                            // Shorts with nothing sold today, or on an exchange without split
                            // support, close in one order with flag "2".
                            LocalNumer = GlobalFunctions.getNextLocalNumberFutures();
                            dealMethod = BuySellDirection.BuySellDirection_Initiative;
                            mOrderFlag = "2";//平仓-上证能源特色
                            sellVol = (focusedRow.totalHoldSaleNumber).ToString();
                            price = GlobalFunctions.getMarketHideData(stockInfo.salePrice);

                            Order(stockInfo, accountNo, sendCode, LocalNumer, dealMethod, price, sellVol, orderType, userType, mOrderFlag);
                        }
                    }
                }
            catch (System.Exception Ex)
            {
                // An exception after some orders were already sent is only logged; orders already
                // passed to Order are not undone here.
                GlobalFunctions.logException(Ex);
            }
        }

        #endregion
    }
}
