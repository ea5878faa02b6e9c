/*
 * Handles the close-position and cancel actions of the lightning order form for the currently
 * selected stock, and refreshes the labels that show its holding and pending orders. Each method
 * branches on stock.MarketType across the HK, AM, CN, KRX and SGQ markets and reads that market's
 * shared list, filtering rows by stock.code; CN reads lists kept in GlobalValues, the others read
 * TradeDataManager instances. Closing runs a chain of checks and confirmations, any of which can
 * stop with a message, before one call to Order. Cancelling does not send anything itself: it
 * raises an InfoEvent through DummyDoc.TriggerEvent carrying the stock code. Every method catches
 * and logs its own exceptions, so errors never reach the calling UI handler.
 */
using System;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using System.Linq;

namespace VelnoVik
{
    public partial class FormLightningHandOrder : BaseLib.TelnoRio.Forms.FormLayoutContentBase, BaseLib.FormInterface
    {
        /// <summary>
        ///平仓
        /// </summary>
        private void DoCounterPingCang()
        {
            // Closes the holding of the current stock in one order for its whole tradable volume.
            // The shared gates (trading allowed, HK-group validation, non-zero price) run first;
            // then the market branch looks up the holding row, asks for confirmation, resolves the
            // account, checks volumes and builds the order fields. Any exception, including one
            // raised by a missing holding row or stock, is logged by the catch at the end and no
            // order is sent.
            try
            {
                // The order fields start empty and are filled only inside the branch that matches
                // the market; if no branch matches, nothing is sent.
                string cAccountNo = "";
                bool b = true;
                string userType = "";
                string cUserNo = "";
                string cCommandNo = "";
                string cTradeType = "";
                string cCommodityNo = "";
                string cHoldVol = "";
                string sPriceHide = "";
                string message = "";
                // istradeCan fills message through ref when trading is refused, and that text is
                // shown as is before returning.
                if (!GlobalFunctions.istradeCan(stock, ref message))
                {
                    MessageBox.Show(message);
                    return;
                }
                // The extra buy/sell validation applies only to stocks in the HK group; it shows
                // no message here, so any notice has to come from inside StcokBuySellValidate.
                if (GlobalFunctions.IsStockHKGroup(stock) && !GlobalFunctions.StcokBuySellValidate(stock))
                {
                    return;
                }
                if (stock != null)
                {
                    // The price used for the close is stock.buyPrice passed through
                    // getMarketHideData; a result that parses to 0 stops the close before any
                    // dialog, so no order is sent at a zero price.
                    sPriceHide = GlobalFunctions.getMarketHideData(stock.buyPrice);
                    if (GlobalFunctions.PaseDecimal(sPriceHide) == 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457"));
                        return;
                    }
                }
                // The market branches are exclusive and share the same sequence: find the holding,
                // confirm, resolve the account, check volumes, then send.
                if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    // The first holding row whose FCommodityNo equals the stock code is used;
                    // other rows for the same code are ignored.
                    HoldInfoDispStockHK hold = TradeDataManager.StockHKEX.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == stock.code);
                    // The confirmation defaults to Cancel (Button2), so pressing Enter does not
                    // send the close.
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345")
                                    , GlobalFunctions.getTxtByKey("Msg_Title_200000")
                                    , MessageBoxButtons.OKCancel
                                    , MessageBoxIcon.Question
                                    , MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        return;
                    }
                    // The account is resolved from the stock's funds info; without it the close
                    // stops and the message includes stock.currencyNo.
                    ZiJinInfo userinfo = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                    if (userinfo != null)
                    {
                        cAccountNo = userinfo.accountNo;
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stock.currencyNo));
                        return;
                    }

                    // A tradable volume of 0 stops the close with a notice, since the order volume
                    // below is taken from FCanTradeVol.
                    if (GlobalFunctions.PaseInt(hold.FCanTradeVol) == 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"), GlobalFunctions.getTxtByKey("Msg_Title_200004"));
                        return;
                    }
                    // When part of the holding is not tradable, a second confirmation is needed;
                    // for example held 1000 with 600 tradable asks again and, on OK, sends an
                    // order for 600.
                    if (GlobalFunctions.PaseInt(hold.FCanTradeVol) < GlobalFunctions.PaseInt(hold.FHoldVol))
                    {
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015"), GlobalFunctions.getTxtByKey("Msg_Title_200004"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    if (b)
                    {
                        // HK orders use the HK form's user type and a local order number from the
                        // HK sequence; the command, trade type and commodity values are passed to
                        // Order as they stand.
                        userType = FormTradeStockHK.userType;
                        cUserNo = GlobalFunctions.getNextLocalNumberStockHK();
                        cCommandNo = CommandCode.OrderStockHK;
                        cTradeType = "2";
                        cHoldVol = hold.FCanTradeVol;
                        cCommodityNo = "7";
                        // The price is read again from stock.buyPrice after the dialogs, so the
                        // value sent is the one current at send time, not the one checked above.
                        sPriceHide = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        Order(cAccountNo, cCommandNo, cUserNo, cTradeType, sPriceHide, cHoldVol, cCommodityNo, userType, "");
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    // Same sequence as the HK branch, reading the NASD holdings list and the AM
                    // user type and local number sequence.
                    HoldInfoDispStockHK hold = TradeDataManager.StockNASD.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == stock.code);
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345")
                                    , GlobalFunctions.getTxtByKey("Msg_Title_200000")
                                    , MessageBoxButtons.OKCancel
                                    , MessageBoxIcon.Question
                                    , MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        return;
                    }
                    ZiJinInfo userinfo = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                    if (userinfo != null)
                    {
                        cAccountNo = userinfo.accountNo;
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stock.currencyNo));
                        return;
                    }

                    if (GlobalFunctions.PaseInt(hold.FCanTradeVol) == 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"), GlobalFunctions.getTxtByKey("Msg_Title_200004"));
                        return;
                    }
                    if (GlobalFunctions.PaseInt(hold.FCanTradeVol) < GlobalFunctions.PaseInt(hold.FHoldVol))
                    {
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015"), GlobalFunctions.getTxtByKey("Msg_Title_200004"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    if (b)
                    {
                        userType = FormTradeStockAM.userType;
                        cUserNo = GlobalFunctions.getNextLocalNumberStockAM();
                        // The command sent is CommandCode.OrderStockHK here as well; the AM branch
                        // differs from HK only in user type, number sequence and commodity value.
                        cCommandNo = CommandCode.OrderStockHK;
                        cTradeType = "2";
                        cHoldVol = hold.FCanTradeVol;
                        cCommodityNo = "1";
                        sPriceHide = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        Order(cAccountNo, cCommandNo, cUserNo, cTradeType, sPriceHide, cHoldVol, cCommodityNo, userType, "");
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    // CN holdings come from GlobalValues.ChiCangDetailDataListStockCN rather than
                    // a TradeDataManager instance.
                    HoldInfoDispStockHK hold = GlobalValues.ChiCangDetailDataListStockCN.FirstOrDefault(p => p.FCommodityNo == stock.code);
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345")
                                    , GlobalFunctions.getTxtByKey("Msg_Title_200000")
                                    , MessageBoxButtons.OKCancel
                                    , MessageBoxIcon.Question
                                    , MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        return;
                    }
                    ZiJinInfo userinfo = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                    if (userinfo != null)
                    {
                        cAccountNo = userinfo.accountNo;
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stock.currencyNo));
                        return;
                    }

                    if (GlobalFunctions.PaseInt(hold.FCanTradeVol) == 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"), GlobalFunctions.getTxtByKey("Msg_Title_200004"));
                        return;
                    }
                    if (GlobalFunctions.PaseInt(hold.FCanTradeVol) < GlobalFunctions.PaseInt(hold.FHoldVol))
                    {
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015"), GlobalFunctions.getTxtByKey("Msg_Title_200004"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    if (b)
                    {
                        // For CN the account found through the funds info is replaced by
                        // GlobalValues.CurrentUserStockCN, so the funds lookup above only gates
                        // the close and does not choose the account.
                        cAccountNo = GlobalValues.CurrentUserStockCN;
                        userType = FormTradeStockCN.userType;
                        cUserNo = GlobalFunctions.getNextLocalNumberStockCN();
                        cCommandNo = CommandCode.OrderStockHK;
                        cTradeType = "2";
                        cHoldVol = hold.FCanTradeVol;
                        cCommodityNo = "1";
                        sPriceHide = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        Order(cAccountNo, cCommandNo, cUserNo, cTradeType, sPriceHide, cHoldVol, cCommodityNo, userType, "");
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_KRX)
                {
                    // The KRX branch reads the KRX holdings list but takes its user type from the
                    // HK form.
                    HoldInfoDispStockHK hold = TradeDataManager.StockKRX.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == stock.code);
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345")
                                    , GlobalFunctions.getTxtByKey("Msg_Title_200000")
                                    , MessageBoxButtons.OKCancel
                                    , MessageBoxIcon.Question
                                    , MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        return;
                    }
                    ZiJinInfo userinfo = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                    if (userinfo != null)
                    {
                        cAccountNo = userinfo.accountNo;
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stock.currencyNo));
                        return;
                    }

                    if (GlobalFunctions.PaseInt(hold.FCanTradeVol) == 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"), GlobalFunctions.getTxtByKey("Msg_Title_200004"));
                        return;
                    }
                    if (GlobalFunctions.PaseInt(hold.FCanTradeVol) < GlobalFunctions.PaseInt(hold.FHoldVol))
                    {
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015"), GlobalFunctions.getTxtByKey("Msg_Title_200004"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    if (b)
                    {
                        userType = FormTradeStockHK.userType;
                        // The local order number comes from the KRX sequence, so KRX numbering
                        // stays separate from HK.
                        cUserNo = GlobalFunctions.getNextLocalNumberStockKRX();
                        cCommandNo = CommandCode.OrderStockHK;
                        cTradeType = "2";
                        cHoldVol = hold.FCanTradeVol;
                        cCommodityNo = "1";
                        sPriceHide = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        Order(cAccountNo, cCommandNo, cUserNo, cTradeType, sPriceHide, cHoldVol, cCommodityNo, userType, "");
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_SGQ)
                {
                    // The SGQ branch reads the SGXQ holdings list and, like KRX, uses the HK
                    // form's user type.
                    HoldInfoDispStockHK hold = TradeDataManager.StockSGXQ.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == stock.code);
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345")
                                    , GlobalFunctions.getTxtByKey("Msg_Title_200000")
                                    , MessageBoxButtons.OKCancel
                                    , MessageBoxIcon.Question
                                    , MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        return;
                    }
                    ZiJinInfo userinfo = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                    if (userinfo != null)
                    {
                        cAccountNo = userinfo.accountNo;
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stock.currencyNo));
                        return;
                    }

                    if (GlobalFunctions.PaseInt(hold.FCanTradeVol) == 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"), GlobalFunctions.getTxtByKey("Msg_Title_200004"));
                        return;
                    }
                    if (GlobalFunctions.PaseInt(hold.FCanTradeVol) < GlobalFunctions.PaseInt(hold.FHoldVol))
                    {
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015"), GlobalFunctions.getTxtByKey("Msg_Title_200004"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    if (b)
                    {
                        userType = FormTradeStockHK.userType;
                        // The local order number comes from the SGQ sequence; everything else
                        // matches the KRX branch.
                        cUserNo = GlobalFunctions.getNextLocalNumberStockSGQ();
                        cCommandNo = CommandCode.OrderStockHK;
                        cTradeType = "2";
                        cHoldVol = hold.FCanTradeVol;
                        cCommodityNo = "1";
                        sPriceHide = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        Order(cAccountNo, cCommandNo, cUserNo, cTradeType, sPriceHide, cHoldVol, cCommodityNo, userType, "");
                    }
                }
            }
            catch (Exception ex)
            { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// Refreshes the close-position button and labels for the current stock; it does nothing
        /// when no stock is set.
        /// </summary>
        private void searchChiCangStock()
        {
            try
            {
                if (stock == null)
                {
                    return;
                }
                // Unlike the other methods, the holdings list is picked by indexing
                // TradeDataManager.Instance with stock.TradeType instead of branching on
                // MarketType.
                HoldInfoDispStockHK hold = TradeDataManager.Instance[stock.TradeType].ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == stock.code);
                // With no holding row, the label shows the "none" text in the main font colour,
                // the price is cleared, the profit label is hidden and the close button is
                // disabled.
                if (hold == null)
                {
                    label_pingcangNum.Text = GlobalFunctions.getTxtByKey("FormLightningHandOrder_label_pingcangNum_Nonedesc"); label_pingcangNum.ForeColor = GlobalValues.MainFontColor;
                    btn_PingCang.PriceText = "";
                    label_FuYing.Visible = false;
                    btn_PingCang.Enabled = false;
                    return;
                }
                string strDesc = "";
                // The volume text is added only when FHoldVol parses above 0; otherwise the label
                // is set to an empty string while the button still gets enabled below.
                if (GlobalFunctions.PaseInt(hold.FHoldVol) > 0)
                {
                    strDesc += string.Format(GlobalFunctions.getTxtByKey("FormLightningHandOrder_label_pingcangNum_buydesc"), hold.FHoldVol);
                }
                // The close button shows the holding price taken straight from the row.
                btn_PingCang.PriceText = hold.FHoldPrice;
                label_pingcangNum.Text = strDesc;
                label_FuYing.Visible = true;

                // preFuYing is parsed and then passed through FormatDecimal before the sign test,
                // so the colour and the displayed number come from the same value.
                decimal assetInfoFuYing = GlobalFunctions.PaseDecimal(hold.preFuYing);
                assetInfoFuYing = GlobalFunctions.FormatDecimal(assetInfoFuYing, 1, 0);
                // Zero counts as non-negative and gets the buy colour; only a value below zero
                // gets the sale colour, applied to both labels.
                if (assetInfoFuYing >= 0)
                {
                    label_FuYing.ForeColor = GlobalValues.buyForeColor;
                    label_pingcangNum.ForeColor = GlobalValues.buyForeColor;
                }
                else
                {
                    label_FuYing.ForeColor = GlobalValues.saleForeColor;
                    label_pingcangNum.ForeColor = GlobalValues.saleForeColor;
                }
                // The label text is the localized prefix followed by the decimal's ToString
                // output.
                label_FuYing.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel_LightningOrder_label_FuYing") + assetInfoFuYing.ToString();
                btn_PingCang.Enabled = true;
            }
            catch (Exception ex)
            { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 查询当前的股票的挂单总数
        /// </summary>
        public void getstockguadanTotal()
        {
            // Counts the remaining volume of this stock's pending orders per side and shows or
            // hides the summary label and cancel link.
            try
            {
                if (stock == null)
                {
                    return;
                }
                // Both totals start at 0 and stay 0 when the market matches no branch, which hides
                // the summary.
                int intbuyNum = 0;
                int intsaleNum = 0;
                // Each branch scans its market's pending-order list in full; only the list differs
                // between branches.
                if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    for (int i = 0; i < TradeDataManager.StockHKEX.GuaDanDataList.Count; i++)
                    {
                        GuaDanInfo jsonData = TradeDataManager.StockHKEX.GuaDanDataList[i];
                        // Rows for other codes are skipped, so the totals cover only the current
                        // stock.
                        if (jsonData.code == stock.code)
                        {
                            // Any buySale other than TRADE_BUYSALE_BUY is counted on the sale
                            // side.
                            if (jsonData.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                intbuyNum += GlobalFunctions.PaseInt(jsonData.restNumber);
                            }
                            else
                            {
                                intsaleNum += GlobalFunctions.PaseInt(jsonData.restNumber);
                            }
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    for (int i = 0; i < TradeDataManager.StockNASD.GuaDanDataList.Count; i++)
                    {
                        GuaDanInfo jsonData = TradeDataManager.StockNASD.GuaDanDataList[i];
                        if (jsonData.code == stock.code)
                        {
                            if (jsonData.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                intbuyNum += GlobalFunctions.PaseInt(jsonData.restNumber);
                            }
                            else
                            {
                                intsaleNum += GlobalFunctions.PaseInt(jsonData.restNumber);
                            }
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    for (int i = 0; i < GlobalValues.GuaDanDataListStockCN.Count; i++)
                    {
                        GuaDanInfo jsonData = GlobalValues.GuaDanDataListStockCN[i];
                        if (jsonData.code == stock.code)
                        {
                            if (jsonData.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                intbuyNum += GlobalFunctions.PaseInt(jsonData.restNumber);
                            }
                            else
                            {
                                intsaleNum += GlobalFunctions.PaseInt(jsonData.restNumber);
                            }
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_KRX)
                {
                    for (int i = 0; i < TradeDataManager.StockKRX.GuaDanDataList.Count; i++)
                    {
                        GuaDanInfo jsonData = TradeDataManager.StockKRX.GuaDanDataList[i];
                        if (jsonData.code == stock.code)
                        {
                            if (jsonData.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                intbuyNum += GlobalFunctions.PaseInt(jsonData.restNumber);
                            }
                            else
                            {
                                intsaleNum += GlobalFunctions.PaseInt(jsonData.restNumber);
                            }
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_SGQ)
                {
                    for (int i = 0; i < TradeDataManager.StockSGXQ.GuaDanDataList.Count; i++)
                    {
                        GuaDanInfo jsonData = TradeDataManager.StockSGXQ.GuaDanDataList[i];
                        if (jsonData.code == stock.code)
                        {
                            if (jsonData.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                intbuyNum += GlobalFunctions.PaseInt(jsonData.restNumber);
                            }
                            else
                            {
                                intsaleNum += GlobalFunctions.PaseInt(jsonData.restNumber);
                            }
                        }
                    }
                }

                // The summary is built before switching threads; for example buy rows with
                // restNumber "3" and "2" and one sale row with "5" give "(挂买5手,挂卖5手)".
                string tmpView = "(挂买" + intbuyNum + "手,挂卖" + intsaleNum + "手)";
                // The label changes go through Invoke so this method can be called from a non-UI
                // thread; the form's handle must exist for Invoke to run.
                this.Invoke(new Action(() =>
                {
                    // The summary and cancel link are shown when either side has volume, and both
                    // are hidden together otherwise.
                    if (intbuyNum > 0 || intsaleNum > 0)
                    {

                        lbl_guadanView.Text = tmpView;

                        lbl_guadanView.Visible = true;

                        linkLabel_cancelguadan.Visible = true;

                    }
                    else
                    {
                        lbl_guadanView.Visible = false;
                        linkLabel_cancelguadan.Visible = false;
                    }
                }));
            }
            catch (Exception ex)
            { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 极速委托界面的撤单
        /// </summary>
        /// <param name="isQuickCancel">
        /// 标识是否为极速撤单
        /// true-极速撤单
        /// false-普通撤单
        /// </param>
        public void cancelstockAll(bool isQuickCancel)
        {
            try
            {
                // Cancels the pending orders of the current stock by raising an event keyed by
                // stock code; stock must be set, since MarketType is read before any check.
                if (stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    // The emptiness check looks at the whole market's list, not just rows for this
                    // stock; an empty list does nothing and shows nothing for HK.
                    if (TradeDataManager.StockHKEX.GuaDanDataList.Count > 0)
                    {
                        string message = "";
                        // Unlike the close path, the trading check here takes the market type
                        // constant rather than the stock.
                        if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockHK, ref message))
                        {
                            MessageBox.Show(message);
                            return;
                        }
                        // The confirmation is asked only when the saved setting
                        // common_cancel_notice_flag is "1" and the call is not a quick cancel; any
                        // other value sends without asking.
                        string cancelConfirmFlag = GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig);
                        if (cancelConfirmFlag == "1" && !isQuickCancel)
                        {
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title")
                                                , MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                        // The event payload is just the stock code with a market-specific
                        // InfoType; the handler subscribed to DummyDoc decides which orders are
                        // cancelled.
                        InfoData infoData = new InfoData();
                        infoData.Info = stock.code;
                        infoData.InfoType = InfoType.LightningHang_Send_CancelInfoStockHKbyCode;
                        DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    if (TradeDataManager.StockNASD.GuaDanDataList.Count > 0)
                    {
                        string message = "";
                        if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_StockAM, ref message))
                        {
                            MessageBox.Show(message);
                            return;
                        }
                        string cancelConfirmFlag = GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig);
                        if (cancelConfirmFlag == "1" && !isQuickCancel)
                        {
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title")
                                                , MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                        InfoData infoData = new InfoData();
                        infoData.Info = stock.code;
                        infoData.InfoType = InfoType.LightningHang_Send_CancelInfoStockAMbyCode;
                        DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                    }
                    else
                    {
                        // Only the AM branch tells the user there is nothing to cancel, and only
                        // for a normal cancel; quick cancels stay silent.
                        if (!isQuickCancel)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100008"));
                        }
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    // The CN branch has no trading-allowed check and reads its pending orders from
                    // GlobalValues.GuaDanDataListStockCN.
                    if (GlobalValues.GuaDanDataListStockCN.Count > 0)
                    {
                        string cancelConfirmFlag = GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig);
                        if (cancelConfirmFlag == "1" && !isQuickCancel)
                        {
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title")
                                                , MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                        InfoData infoData = new InfoData();
                        infoData.Info = stock.code;
                        infoData.InfoType = InfoType.LightningHang_Send_CancelInfoStockCNbyCode;
                        DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_KRX)
                {
                    // KRX follows the HK pattern: market-wide emptiness check, trading check,
                    // optional confirmation, then the KRX event type.
                    if (TradeDataManager.StockKRX.GuaDanDataList.Count > 0)
                    {
                        string message = "";
                        if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_KRX, ref message))
                        {
                            MessageBox.Show(message);
                            return;
                        }
                        string cancelConfirmFlag = GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig);
                        if (cancelConfirmFlag == "1" && !isQuickCancel)
                        {
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title")
                                                , MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                        InfoData infoData = new InfoData();
                        infoData.Info = stock.code;
                        infoData.InfoType = InfoType.LightningHang_Send_CancelInfoStockKRXbyCode;
                        DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                    }
                }
                else if (stock.MarketType == GlobalConstants.MarketType_SGQ)
                {
                    // SGQ follows the same pattern and raises the SGXQ event type.
                    if (TradeDataManager.StockSGXQ.GuaDanDataList.Count > 0)
                    {
                        string message = "";
                        if (!GlobalFunctions.istradeCan(GlobalConstants.MarketType_SGQ, ref message))
                        {
                            MessageBox.Show(message);
                            return;
                        }
                        string cancelConfirmFlag = GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig);
                        if (cancelConfirmFlag == "1" && !isQuickCancel)
                        {
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title")
                                                , MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                        InfoData infoData = new InfoData();
                        infoData.Info = stock.code;
                        infoData.InfoType = InfoType.LightningHang_Send_CancelInfoStockSGXQbyCode;
                        DummyDoc.TriggerEvent(this, new InfoEvent(infoData));
                    }
                }


            }
            catch (Exception ex)
            { GlobalFunctions.logException(ex); }
        }

        public bool showLogin()
        {
            // Works out the user type for the current stock, or for the active market form when no
            // stock is set, and passes its login state to showOrHideLogin.
            try
            {


                bool isShow = true;
                // The checkbox handler is called directly with null sender and args, so it must
                // not rely on them.
                checkBox_SaveUser_CheckedChanged(null, null);

                if (stock != null)
                {
                    // The result is stored in the userType member, so later code in this form sees
                    // the type chosen here.
                    userType = GlobalFunctions.getCurrentUserTypeByStockInfoOrActiveMarketForm(stock);
                }
                else
                {
                    userType = GlobalFunctions.getCurrentUserTypeByStockInfoOrActiveMarketForm(null);
                }
                // isShow is overwritten with the login state for that user type, replacing its
                // initial true.
                isShow = GlobalFunctions.isUserLoginByUserType(userType);

                showOrHideLogin(isShow);
            }
            catch (Exception ex)
            { GlobalFunctions.logException(ex); }
            return false;
        }

        private void showOrHideLogin(bool isShow)
        {
        }

        private void checkBox_SaveUser_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
