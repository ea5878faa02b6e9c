/*
 * Turns the holding selected in dgvOrder into orders on the opposite side, either closing it at
 * the quoted price or, for plain futures, reversing it with no price set. Both methods read only
 * the first selected row. They pick the row type and contract lookup from the form's StockType,
 * find a funds account and ask the confirmations that chkNeedConfirm and the holding call for.
 * They then pass the account, command code, a fresh local counter number, direction, price,
 * quantity, delegate type, user type and open/close type, all as strings, to Order. Every failure
 * ends in a message, a silent return or a logged exception. Nothing is undone once an order has
 * gone out.
 */
using System;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoVik.search
{
    /// <summary>
    /// 委托单查询窗体
    /// </summary>
    public partial class FormSearchOrderAll : DummyDoc, FormInterface
    {
	    




        /// <summary>
        /// Closes the selected holding at the opposite quoted price. Each branch is chosen by
        /// StockType and reads its own row type. Any exception is logged and the trader is not
        /// shown an error.
        /// </summary>
        private void CounterPingCang()
        {
            // The try spans the whole method. If any step throws, including an Order call in the
            // middle of a multi-order close, the remaining orders are skipped and the exception is
            // only logged. Orders already sent stay sent.
            try
            {
                // The log entry is written before any check, so every press is recorded, even one
                // with no row selected.
                BaseLib.GlobalFunctions.logOperation("持仓查询窗体对价平仓按钮操作");
                // These locals carry the arguments for Order. Each branch overwrites the ones it
                // needs right before each call, so one holding row can reuse them for several
                // orders in a row.
                string weituoFrom = "";
                string counterId = "";
                string weituoStyle = "";
                string weituoLX = "";
                string weituoPrice = "";
                string weituoNum = "";
                string delegateType = "";
                string userType = "";
                // This is separate from the openCloseType locals declared inside the futures
                // branches. Only the spot gold branch assigns it. The stock branch passes an empty
                // literal instead.
                string OpenCloseType = "";
                // Only the locked-quantity prompts in the stock and spot gold branches clear this
                // flag. The futures branches never change it, so their placeOrder tests always
                // pass.
                Boolean placeOrder = true;
                // Holds the contract that the branch's own lookup returns for the holding's code.
                // Order receives it together with the string arguments.
                StockInfo si = null;

                // Every branch needs a selected row. Only the first selected row is used.
                if (dgvOrder.SelectedRows != null && dgvOrder.SelectedRows.Count > 0)
                {
                    // The first branch shares one path across five stock markets. FUTURE and
                    // FUTURE_INE share the next branch and are split inside it. FUTURE_CN and
                    // SPOTGOLD each have their own branch. Any other StockType with a selected row
                    // matches nothing, so no order and no message result.
                    if (this.StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_AM || this.StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_HK || this.StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_KR || this.StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_SGQ || this.StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_ASX)
                    {
                        // Filled by istradeCan through ref and shown unchanged when trading is
                        // refused.
                        String reason = "";
                        // These defaults cover HK and India. The branches below replace the
                        // market, delegate type and local counter for the other markets, so each
                        // market draws numbers from its own sequence.
                        String marketType = GlobalConstants.MarketType_StockHK;
                        delegateType = "7";
                        counterId = BaseLib.GlobalFunctions.getNextLocalNumberStockHK();
                        // STOCK_HK and STOCK_ASX match none of the cases below, so they keep the
                        // HK market type, delegate type "7" and the HK counter number.
                        if (this.StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_AM)
                        {
                            marketType = GlobalConstants.MarketType_StockAM;
                            delegateType = "1";
                            counterId = BaseLib.GlobalFunctions.getNextLocalNumberStockAM();

                        }
                        else if (this.StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_KR)//韩交所
                        {
                            marketType = GlobalConstants.MarketType_KRX;
                            delegateType = "1";
                            counterId = BaseLib.GlobalFunctions.getNextLocalNumberStockKRX();
                        }
                        else if (this.StockType == BaseLib.DraraVio.ZDEnumCls.StockType.STOCK_SGQ)//新交所
                        {
                            marketType = GlobalConstants.MarketType_SGQ;
                            delegateType = "1";
                            counterId = BaseLib.GlobalFunctions.getNextLocalNumberStockSGQ();

                        }
                        // Trading hours are checked before the row is read, so a closed market
                        // stops here without any further prompts.
                        if (!BaseLib.GlobalFunctions.istradeCan(marketType, ref reason))
                        {
                            // The text shown is whatever istradeCan put into reason. No title is
                            // given.
                            MessageBox.Show(reason);
                            return;
                        }

                        // Read as HoldInfoDispStockHK, the same row type the spot gold branch
                        // uses. The quantity fields FCanTradeVol and FHoldVol on it are parsed as
                        // needed.
                        BaseLib.Bean.HoldInfoDispStockHK holdInfo = dgvOrder.SelectedRows[0].DataBoundItem as BaseLib.Bean.HoldInfoDispStockHK;
                        // Only long holdings are closed from this form. A sale-direction holding
                        // is refused with a message.
                        if (holdInfo != null && holdInfo.FDirect == GlobalConstants.HOLD_DIRECTORY_SALE)
                        {
                            // The message and title texts are both fetched by key through
                            // getTxtByKey. Most prompts in this branch share the Msg_Title_200000
                            // title.
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100683"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));//不支持逼仓平仓
                            return;
                        }
                        // All five stock markets use the same getStockInfoStockHK lookup, keyed by
                        // the holding's commodity number.
                        si = BaseLib.GlobalFunctions.getStockInfoStockHK(holdInfo.FCommodityNo);
                        // A missing contract is only logged, and the trader gets no message.
                        if (si == null)
                        {
                            // The note goes only to the operation log, and the method returns
                            // before any dialog.
                            BaseLib.GlobalFunctions.logOperation("未找到对价平仓合约");
                            return;
                        }

                        // The contract lookup must return the same code as the holding. If it
                        // doesn't, the branch ends without doing anything.
                        if (holdInfo.FCommodityNo == si.code)
                        {
                            // The buy price is taken here only to refuse a zero price, and it is
                            // read again right before the order is sent.
                            weituoPrice = BaseLib.GlobalFunctions.getMarketHideData(si.buyPrice);
                            // A price that parses to 0 stops the close before any confirmation is
                            // asked, so the trader is never prompted for an order that cannot be
                            // sent.
                            if (BaseLib.GlobalFunctions.PaseDecimal(weituoPrice) == 0)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457"));//当前价格为0，不允许委托，请注意！
                                return;
                            }
                            // The pending quantity is read before any dialog because it decides
                            // which prompt comes next, and it is subtracted again when the
                            // quantity is built below.
                            int pendingNum = FormTradeClsLogic.GetIncompleteStockQty(si).Int();
                            // This value is used twice: here to choose between the pending prompt
                            // and the optional confirmation, and later as the amount subtracted
                            // from the order quantity.
                            if (pendingNum != 0)
                            {
                                // With orders still open, the close goes ahead only if at least
                                // one lot's worth is closable. Otherwise the trader is told and
                                // nothing is sent.
                                if (holdInfo.FCanTradeVol.Int() >= si.FLotSize.Int())
                                {
                                    // Example: 1000 closable with a lot size of 500 passes the lot
                                    // test and reaches this OK/Cancel question. Anything but OK,
                                    // including closing the box, ends the method.
                                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100835"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel) != DialogResult.OK)
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    // Example: 300 closable with a lot size of 500 fails the lot
                                    // test and lands here. The method ends without asking anything
                                    // further.
                                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100837"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                                    return;
                                }
                            }
                            else
                            {
                                // The optional confirmation is asked only when nothing is pending,
                                // since the pending branch has already asked its own question.
                                if (this.chkNeedConfirm.Checked)
                                {
                                    // With MessageBoxDefaultButton.Button2 on an OKCancel box,
                                    // Cancel is the default, so pressing Enter right away cancels
                                    // the close.
                                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                }
                            }

                            // The account is looked up from the contract. Its accountNo becomes
                            // the sending account for the order built below.
                            BaseLib.Bean.ZiJinInfo zijin = BaseLib.GlobalFunctions.getZiJinInfoByStockInfo(si);
                            if (zijin != null)
                            {
                                weituoFrom = zijin.accountNo;
                            }
                            else
                            {
                                // The contract's currency number is passed to getTxtByKey as the
                                // argument that fills the message's placeholder.
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", si.currencyNo));//此合约未找到有效的资金账户,合约币制[{0}]！
                                return;
                            }

                            // A holding with nothing closable is refused outright instead of
                            // sending a zero-quantity order.
                            if (BaseLib.GlobalFunctions.PaseInt(holdInfo.FCanTradeVol) == 0)
                            {
                                // Because of the order of checks, this is reached with 0 closable
                                // only when nothing is pending. Example: 100 pending, 0 closable
                                // and a lot size of 100 fail the lot test first (0 < 100) and
                                // return at the pending message.
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"), GlobalFunctions.getTxtByKey("Msg_Title_200004"));//合约实时持仓量为0，不允许平仓
                                return;
                            }

                            // When part of the holding is locked, the trader has to confirm.
                            // Choosing Cancel clears placeOrder, and no order is sent.
                            if (BaseLib.GlobalFunctions.PaseInt(holdInfo.FCanTradeVol) < BaseLib.GlobalFunctions.PaseInt(holdInfo.FHoldVol))
                            {
                                // Example: 1000 held with 600 closable triggers this prompt.
                                // Cancel clears placeOrder, and with nothing after the if below,
                                // the method ends without a message.
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015"), GlobalFunctions.getTxtByKey("Msg_Title_200004"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)//当前实际可平数量小于当前实际持仓量，请注意！是否确认？
                                {
                                    placeOrder = false;
                                }
                            }


                            if (placeOrder)
                            {
                                // The user type and command code come from the HK stock trading
                                // form and command set for all five stock markets, whatever market
                                // was chosen above.
                                userType = FormTradeStockHK.userType;
                                weituoStyle = CommandCode.OrderStockHK;
                                // Direction "2" sells the long holding, matching the buy price
                                // used below.
                                weituoLX = "2";
                                // Subtracting the unfilled quantity keeps this close from stacking
                                // on an earlier one still working. Example: 500 closable with 200
                                // pending gives an order for 300, so the two together never exceed
                                // the holding.
                                weituoNum = (holdInfo.FCanTradeVol.Int() - pendingNum).ToString();//减去未完成的手数,否则会出现双向对价平仓的情况
                                //买价平仓
                                weituoPrice = BaseLib.GlobalFunctions.getMarketHideData(si.buyPrice);
                                // The last argument is an empty open/close type. Stock orders
                                // carry no open/close flag here.
                                Order(si, weituoFrom, weituoStyle, counterId, weituoLX, weituoPrice, weituoNum, delegateType, userType, "");
                            }
                        }
                    }
                    else if (this.StockType == BaseLib.DraraVio.ZDEnumCls.StockType.FUTURE || this.StockType == BaseLib.DraraVio.ZDEnumCls.StockType.FUTURE_INE)
                    {
                        // FUTURE_INE rows are HoldInfoInner with separate today and total counts
                        // per side. Plain FUTURE rows are ChiCangInfo with string totals and no
                        // today split.
                        if (this.StockType == BaseLib.DraraVio.ZDEnumCls.StockType.FUTURE_INE)
                        {
                            BaseLib.Bean.HoldInfoInner holdInfo = dgvOrder.SelectedRows[0].DataBoundItem as BaseLib.Bean.HoldInfoInner;
                            // The lookup is the general getStockInfoFutures, keyed by the row's
                            // code, even though the row type is HoldInfoInner.
                            si = BaseLib.GlobalFunctions.getStockInfoFutures(holdInfo.code);
                            // If the codes differ, the branch ends with no message and no order.
                            if (holdInfo.code == si.code)
                            {
                                // This branch asks the optional confirmation without testing a
                                // price first. Prices are read only as each order is built.
                                if (this.chkNeedConfirm.Checked)
                                {
                                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                }
                                // If no funds account matches the contract, the trader is told and
                                // nothing is sent.
                                BaseLib.Bean.ZiJinInfo zijin = BaseLib.GlobalFunctions.getZiJinInfoByStockInfo(si);
                                if (zijin != null)
                                {
                                    weituoFrom = zijin.accountNo;
                                }
                                else
                                {
                                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", si.currencyNo));//此合约未找到有效的资金账户,合约币制[{0}]！
                                    return;
                                }

                                // placeOrder is still true here, so the order-building block
                                // always runs once the account is found.
                                if (placeOrder)
                                {
                                    weituoStyle = CommandCode.ORDER;
                                    delegateType = "1";
                                    string openCloseType = "";
                                    // The futures user type is read from FormTradeFutures for
                                    // every order built from this row.
                                    userType = FormTradeFutures.userType;
                                    // Where the exchange separates today's position, today's long
                                    // lots are closed with open/close type "3" and older lots with
                                    // type "2" as a second order. Example: 10 held with 4 today
                                    // gives a "3" order for 4 and a "2" order for 6.
                                    if (holdInfo.todayHoldBuyNumber > 0 && BaseLib.GlobalFunctions.isSupportPingJin(holdInfo.jiaoyisuo_code))
                                    {
                                        // Each Order call draws its own number from the futures
                                        // counter, so the two orders for today's and older lots
                                        // never share a counter id.
                                        counterId = BaseLib.GlobalFunctions.getNextLocalNumberFutures();
                                        // Direction is the opposite of the holding: "2" here
                                        // closes a long, "1" further down closes a short.
                                        weituoLX = "2";//与下单模块操作相反
                                        openCloseType = "3";//平今
                                        weituoNum = holdInfo.todayHoldBuyNumber.ToString();
                                        weituoPrice = BaseLib.GlobalFunctions.getMarketHideData(si.buyPrice);
                                        Order(si, weituoFrom, weituoStyle, counterId, weituoLX, weituoPrice, weituoNum, delegateType, userType, openCloseType);

                                        // The older-lots order is sent only when the total exceeds
                                        // today's count. Example: 4 held, all today, sends just
                                        // the "3" order for 4.
                                        if (holdInfo.totalHoldBuyNumber > holdInfo.todayHoldBuyNumber)
                                        {
                                            counterId = BaseLib.GlobalFunctions.getNextLocalNumberFutures();
                                            weituoLX = "2";//与下单模块操作相反
                                            openCloseType = "2";
                                            weituoNum = (holdInfo.totalHoldBuyNumber - holdInfo.todayHoldBuyNumber).ToString();
                                            weituoPrice = BaseLib.GlobalFunctions.getMarketHideData(si.buyPrice);
                                            Order(si, weituoFrom, weituoStyle, counterId, weituoLX, weituoPrice, weituoNum, delegateType, userType, openCloseType);
                                        }
                                    }
                                    else if (holdInfo.totalHoldBuyNumber > 0)
                                    {
                                        // Reached when no long lots are today's or when
                                        // isSupportPingJin refuses the exchange. Example: 10 held
                                        // with 4 today on such an exchange gives a single "2"
                                        // order for 10.
                                        counterId = BaseLib.GlobalFunctions.getNextLocalNumberFutures();
                                        weituoLX = "2";//与下单模块操作相反
                                        openCloseType = "2";
                                        weituoNum = holdInfo.totalHoldBuyNumber.ToString();
                                        weituoPrice = BaseLib.GlobalFunctions.getMarketHideData(si.buyPrice);
                                        Order(si, weituoFrom, weituoStyle, counterId, weituoLX, weituoPrice, weituoNum, delegateType, userType, openCloseType);
                                    }

                                    // Short lots are handled separately from long lots, so one
                                    // holding row can produce up to four orders. Shorts are bought
                                    // back at the sale price, longs are sold at the buy price.
                                    if (holdInfo.todayHoldSaleNumber > 0 && BaseLib.GlobalFunctions.isSupportPingJin(holdInfo.jiaoyisuo_code))
                                    {
                                        // Mirrors the long side with direction "1" and the sale
                                        // price. Today's short lots go out as open/close type "3".
                                        counterId = BaseLib.GlobalFunctions.getNextLocalNumberFutures();
                                        weituoLX = "1";//与下单模块操作相反
                                        openCloseType = "3";//平今
                                        weituoNum = holdInfo.todayHoldSaleNumber.ToString();
                                        weituoPrice = BaseLib.GlobalFunctions.getMarketHideData(si.salePrice);
                                        Order(si, weituoFrom, weituoStyle, counterId, weituoLX, weituoPrice, weituoNum, delegateType, userType, openCloseType);

                                        // Example: 8 short with 5 today gives a "3" order for 5
                                        // here and a "2" order for 3 in the block below.
                                        if (holdInfo.totalHoldSaleNumber > holdInfo.todayHoldSaleNumber)
                                        {
                                            counterId = BaseLib.GlobalFunctions.getNextLocalNumberFutures();
                                            weituoLX = "1";//与下单模块操作相反
                                            openCloseType = "2";
                                            weituoNum = (holdInfo.totalHoldSaleNumber - holdInfo.todayHoldSaleNumber).ToString();
                                            weituoPrice = BaseLib.GlobalFunctions.getMarketHideData(si.salePrice);
                                            Order(si, weituoFrom, weituoStyle, counterId, weituoLX, weituoPrice, weituoNum, delegateType, userType, openCloseType);
                                        }
                                    }
                                    else if (holdInfo.totalHoldSaleNumber > 0)
                                    {
                                        // Sends the whole short total as one "2" order when the
                                        // today split is not used.
                                        counterId = BaseLib.GlobalFunctions.getNextLocalNumberFutures();
                                        weituoLX = "1";//与下单模块操作相反
                                        openCloseType = "2";
                                        weituoNum = holdInfo.totalHoldSaleNumber.ToString();
                                        weituoPrice = BaseLib.GlobalFunctions.getMarketHideData(si.salePrice);
                                        Order(si, weituoFrom, weituoStyle, counterId, weituoLX, weituoPrice, weituoNum, delegateType, userType, openCloseType);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The ChiCangInfo totals are strings. They are parsed with PaseInt for
                            // the tests and passed as they stand as the order quantity.
                            BaseLib.ChiCangInfo holdInfo = dgvOrder.SelectedRows[0].DataBoundItem as BaseLib.ChiCangInfo;
                            si = BaseLib.GlobalFunctions.getStockInfoFutures(holdInfo.code);

                            // A code mismatch ends the branch with no message and no order.
                            if (holdInfo.code == si.code)
                            {
                                // When a row holds both sides, the price check uses the sale
                                // price, because the short-side assignment runs last. Each order
                                // then takes its own side's price again below.
                                if (BaseLib.GlobalFunctions.PaseInt(holdInfo.totalHoldBuyNumber) > 0)
                                {
                                    weituoPrice = BaseLib.GlobalFunctions.getMarketHideData(si.buyPrice);
                                }
                                if (BaseLib.GlobalFunctions.PaseInt(holdInfo.totalHoldSaleNumber) > 0)
                                {
                                    weituoPrice = BaseLib.GlobalFunctions.getMarketHideData(si.salePrice);
                                }
                                // Example: a long-only row tests the buy price and a short-only
                                // row tests the sale price. A zero result stops both sides before
                                // the confirmation.
                                if (BaseLib.GlobalFunctions.PaseDecimal(weituoPrice) == 0)
                                {
                                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457"));//当前价格为0，不允许委托，请注意！
                                    return;
                                }

                                // The optional confirmation comes after the price test, so a zero
                                // price is refused without any prompt.
                                if (this.chkNeedConfirm.Checked)
                                {
                                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                }
                                // One account lookup serves both sides of the row.
                                BaseLib.Bean.ZiJinInfo zijin = BaseLib.GlobalFunctions.getZiJinInfoByStockInfo(si);
                                if (zijin != null)
                                {
                                    weituoFrom = zijin.accountNo;
                                }
                                else
                                {
                                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", si.currencyNo));//此合约未找到有效的资金账户,合约币制[{0}]！
                                    return;
                                }

                                if (placeOrder)
                                {
                                    // Delegate type "1" and an empty open/close type apply to both
                                    // sides in this branch.
                                    weituoStyle = CommandCode.ORDER;
                                    delegateType = "1";
                                    userType = FormTradeFutures.userType;
                                    if (BaseLib.GlobalFunctions.PaseInt(holdInfo.totalHoldBuyNumber) > 0)
                                    {
                                        // The counter number is drawn before YingSunSetMsg is
                                        // asked, so a side that the check refuses still uses up
                                        // one number.
                                        counterId = BaseLib.GlobalFunctions.getNextLocalNumberFutures();
                                        weituoLX = "2";
                                        // The string total is used directly as the quantity, so
                                        // the order carries exactly the text held in the row.
                                        weituoNum = holdInfo.totalHoldBuyNumber;
                                        weituoPrice = BaseLib.GlobalFunctions.getMarketHideData(si.buyPrice);
                                        // Each side is sent only if this check on the code,
                                        // direction and quantity returns true. A false result
                                        // skips that side and leaves the other side alone.
                                        if (BaseLib.GlobalFunctions.YingSunSetMsg(si.code, weituoLX, weituoNum))
                                            Order(si, weituoFrom, weituoStyle, counterId, weituoLX, weituoPrice, weituoNum, delegateType, userType, "");
                                    }
                                    // This is a separate if, not an else. A row that holds both
                                    // sides sends a sell and a buy, each checked on its own.
                                    if (BaseLib.GlobalFunctions.PaseInt(holdInfo.totalHoldSaleNumber) > 0)
                                    {
                                        counterId = BaseLib.GlobalFunctions.getNextLocalNumberFutures();
                                        weituoLX = "1";
                                        weituoNum = holdInfo.totalHoldSaleNumber;
                                        weituoPrice = BaseLib.GlobalFunctions.getMarketHideData(si.salePrice);
                                        if (BaseLib.GlobalFunctions.YingSunSetMsg(si.code, weituoLX, weituoNum))
                                            Order(si, weituoFrom, weituoStyle, counterId, weituoLX, weituoPrice, weituoNum, delegateType, userType, "");
                                    }
                                }
                            }
                        }
                    }
                    else if (this.StockType == BaseLib.DraraVio.ZDEnumCls.StockType.FUTURE_CN)
                    {
                        // FUTURE_CN reads the same HoldInfoInner row type as FUTURE_INE but looks
                        // the contract up with getStockInfoFuturesInner.
                        BaseLib.Bean.HoldInfoInner holdInfo = dgvOrder.SelectedRows[0].DataBoundItem as BaseLib.Bean.HoldInfoInner;
                        si = BaseLib.GlobalFunctions.getStockInfoFuturesInner(holdInfo.code);

                        // A code mismatch ends the branch with no message and no order.
                        if (holdInfo.code == si.code)
                        {
                            // As in the INE branch, no price is tested before this optional
                            // confirmation.
                            if (this.chkNeedConfirm.Checked)
                            {
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                            // Depending on InnerTradeFlag, the account comes from the funds lookup
                            // or from the first inner account with the same currency. If no
                            // currency matches, weituoFrom stays empty.
                            if (GlobalValues.InnerTradeFlag)
                            {
                                // With InnerTradeFlag set, a missing account stops the close with
                                // the currency message, as in the other branches.
                                BaseLib.Bean.ZiJinInfo zijin = BaseLib.GlobalFunctions.getZiJinInfoByStockInfo(si);
                                if (zijin != null)
                                {
                                    weituoFrom = zijin.accountNo;
                                }
                                else
                                {
                                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", si.currencyNo));//此合约未找到有效的资金账户,合约币制[{0}]！
                                    return;
                                }
                            }
                            else
                            {
                                // The first account in ZiJinDataListFuturesCNInner whose currency
                                // matches the contract is used, and the loop stops there. List
                                // order decides between accounts with the same currency.
                                foreach (BaseLib.Bean.AccountInfoInner ai in GlobalValues.ZiJinDataListFuturesCNInner)
                                {
                                    if (ai.currencyNo == si.currencyNo)
                                    {
                                        // This path takes the account's userID as the sending
                                        // account, not an accountNo.
                                        weituoFrom = ai.userID;
                                        break;
                                    }
                                }
                            }

                            // placeOrder is never cleared in this branch, so this block always
                            // runs.
                            if (placeOrder)
                            {
                                weituoStyle = CommandCode.ORDER;
                                delegateType = "1";
                                string openCloseType = "";
                                // The user type comes from FormTradeFuturesCNOld, not
                                // FormTradeFutures.
                                userType = FormTradeFuturesCNOld.userType;
                                if (holdInfo.todayHoldBuyNumber > 0 && BaseLib.GlobalFunctions.isSupportPingJin(holdInfo.jiaoyisuo_code))
                                {
                                    // The order logic matches the INE branch, except that every
                                    // counter number here comes from the FuturesCN sequence.
                                    counterId = BaseLib.GlobalFunctions.getNextLocalNumberFuturesCN();
                                    weituoLX = "2";//与下单模块操作相反
                                    openCloseType = "3";//平今
                                    weituoNum = holdInfo.todayHoldBuyNumber.ToString();
                                    weituoPrice = BaseLib.GlobalFunctions.getMarketHideData(si.buyPrice);
                                    Order(si, weituoFrom, weituoStyle, counterId, weituoLX, weituoPrice, weituoNum, delegateType, userType, openCloseType);

                                    // Example: 7 long with 2 today gives a "3" order for 2, then
                                    // this "2" order for 5.
                                    if (holdInfo.totalHoldBuyNumber > holdInfo.todayHoldBuyNumber)
                                    {
                                        counterId = BaseLib.GlobalFunctions.getNextLocalNumberFuturesCN();
                                        weituoLX = "2";//与下单模块操作相反
                                        openCloseType = "2";
                                        weituoNum = (holdInfo.totalHoldBuyNumber - holdInfo.todayHoldBuyNumber).ToString();
                                        weituoPrice = BaseLib.GlobalFunctions.getMarketHideData(si.buyPrice);
                                        Order(si, weituoFrom, weituoStyle, counterId, weituoLX, weituoPrice, weituoNum, delegateType, userType, openCloseType);
                                    }
                                }
                                else if (holdInfo.totalHoldBuyNumber > 0)
                                {
                                    // When the today split is not used, the whole long total goes
                                    // out as one "2" order at the buy price.
                                    counterId = BaseLib.GlobalFunctions.getNextLocalNumberFuturesCN();
                                    weituoLX = "2";//与下单模块操作相反
                                    openCloseType = "2";
                                    weituoNum = holdInfo.totalHoldBuyNumber.ToString();
                                    weituoPrice = BaseLib.GlobalFunctions.getMarketHideData(si.buyPrice);
                                    Order(si, weituoFrom, weituoStyle, counterId, weituoLX, weituoPrice, weituoNum, delegateType, userType, openCloseType);
                                }

                                if (holdInfo.todayHoldSaleNumber > 0 && BaseLib.GlobalFunctions.isSupportPingJin(holdInfo.jiaoyisuo_code))
                                {
                                    // Short lots are bought back with direction "1" at the sale
                                    // price. Today's lots use open/close type "3".
                                    counterId = BaseLib.GlobalFunctions.getNextLocalNumberFuturesCN();
                                    weituoLX = "1";//与下单模块操作相反
                                    openCloseType = "3";//平今
                                    weituoNum = holdInfo.todayHoldSaleNumber.ToString();
                                    weituoPrice = BaseLib.GlobalFunctions.getMarketHideData(si.salePrice);
                                    Order(si, weituoFrom, weituoStyle, counterId, weituoLX, weituoPrice, weituoNum, delegateType, userType, openCloseType);

                                    // The older-lots order is sent only when the short total
                                    // exceeds today's count.
                                    if (holdInfo.totalHoldSaleNumber > holdInfo.todayHoldSaleNumber)
                                    {
                                        counterId = BaseLib.GlobalFunctions.getNextLocalNumberFuturesCN();
                                        weituoLX = "1";//与下单模块操作相反
                                        openCloseType = "2";
                                        weituoNum = (holdInfo.totalHoldSaleNumber - holdInfo.todayHoldSaleNumber).ToString();
                                        weituoPrice = BaseLib.GlobalFunctions.getMarketHideData(si.salePrice);
                                        Order(si, weituoFrom, weituoStyle, counterId, weituoLX, weituoPrice, weituoNum, delegateType, userType, openCloseType);
                                    }
                                }
                                else if (holdInfo.totalHoldSaleNumber > 0)
                                {
                                    // When the today split is not used, the whole short total goes
                                    // out as one "2" order at the sale price.
                                    counterId = BaseLib.GlobalFunctions.getNextLocalNumberFuturesCN();
                                    weituoLX = "1";//与下单模块操作相反
                                    openCloseType = "2";
                                    weituoNum = holdInfo.totalHoldSaleNumber.ToString();
                                    weituoPrice = BaseLib.GlobalFunctions.getMarketHideData(si.salePrice);
                                    Order(si, weituoFrom, weituoStyle, counterId, weituoLX, weituoPrice, weituoNum, delegateType, userType, openCloseType);
                                }
                            }
                        }
                    }
                    else if (this.StockType == BaseLib.DraraVio.ZDEnumCls.StockType.SPOTGOLD)
                    {
                        // Spot gold reads the same HoldInfoDispStockHK row as the stock branch but
                        // uses its own getStockInfoSpotGold lookup.
                        BaseLib.Bean.HoldInfoDispStockHK holdInfo = dgvOrder.SelectedRows[0].DataBoundItem as BaseLib.Bean.HoldInfoDispStockHK;
                        si = BaseLib.GlobalFunctions.getStockInfoSpotGold(holdInfo.FCommodityNo);

                        // A code mismatch ends the branch with no message and no order.
                        if (holdInfo.FCommodityNo == si.code)
                        {
                            weituoPrice = BaseLib.GlobalFunctions.getMarketHideData(si.buyPrice);
                            // A zero buy price stops the close before any prompt. Unlike the stock
                            // branch, no trading-hours check comes first.
                            if (BaseLib.GlobalFunctions.PaseDecimal(weituoPrice) == 0)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100457"));//当前价格为0，不允许委托，请注意！
                                return;
                            }
                            // This branch has no pending-order step, so the optional confirmation
                            // is the only question asked before the account lookup.
                            if (this.chkNeedConfirm.Checked)
                            {
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100345"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                            // If no funds account matches the contract, the trader is told and
                            // nothing is sent.
                            BaseLib.Bean.ZiJinInfo zijin = BaseLib.GlobalFunctions.getZiJinInfoByStockInfo(si);
                            if (zijin != null)
                            {
                                weituoFrom = zijin.accountNo;
                            }
                            else
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", si.currencyNo));//此合约未找到有效的资金账户,合约币制[{0}]！
                                return;
                            }
                            // In this branch the zero check comes after the confirmation and the
                            // account lookup, so a trader who confirmed can still be refused here.
                            if (BaseLib.GlobalFunctions.PaseInt(holdInfo.FCanTradeVol) == 0)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034"), GlobalFunctions.getTxtByKey("Msg_Title_200004"));//合约实时持仓量为0，不允许平仓
                                return;
                            }
                            // Example: 50 held with 30 closable triggers the prompt. Cancel clears
                            // placeOrder and the method ends without an order.
                            if (BaseLib.GlobalFunctions.PaseInt(holdInfo.FCanTradeVol) < BaseLib.GlobalFunctions.PaseInt(holdInfo.FHoldVol))
                            {
                                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100015"), GlobalFunctions.getTxtByKey("Msg_Title_200004"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)//当前实际可平数量小于当前实际持仓量，请注意！是否确认？
                                {
                                    placeOrder = false;
                                }
                            }
                            if (placeOrder)
                            {
                                // The user type comes from FormTradeSpotGoldOld and the counter
                                // from the spot sequence. The command code OrderStockHK is the
                                // same one the stock branch uses.
                                userType = FormTradeSpotGoldOld.userType;
                                counterId = BaseLib.GlobalFunctions.getNextLocalNumberSpot();
                                weituoStyle = CommandCode.OrderStockHK;
                                // Direction "2" sells the holding, matching the buy price read
                                // below.
                                weituoLX = "2";
                                // Spot gold closes the whole closable quantity. Nothing pending is
                                // subtracted, unlike the stock branch.
                                weituoNum = holdInfo.FCanTradeVol;
                                delegateType = "1";
                                //买价平仓
                                OpenCloseType = GlobalConstants.TRADE_KAIPING_PINGCANG;
                                weituoPrice = BaseLib.GlobalFunctions.getMarketHideData(si.buyPrice);
                                Order(si, weituoFrom, weituoStyle, counterId, weituoLX, weituoPrice, weituoNum, delegateType, userType, OpenCloseType);
                            }
                        }
                    }
                }
                else
                {
                    // This message is shown for every StockType when no row is selected, including
                    // types that have no branch above.
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100029"), GlobalFunctions.getTxtByKey("Msg_Title_200005"));//"当前并无选中任何记录,请选中记录后再点击！"
                }

            }
            catch (System.Exception exp)
            {
                BaseLib.GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// Market reversal for futures only. For any other StockType this does nothing and shows no
        /// message.
        /// </summary>
        private void ConvertKaicangMarket()
        {
            // As in the close, any exception ends the method and is only logged. The first side's
            // order stays sent if the second side throws.
            try
            {
                // The press is logged before any check, even for a StockType that will do nothing.
                BaseLib.GlobalFunctions.logOperation("查询窗体市价反手开仓按钮操作");
                string weituoFrom = "";
                string counterId = "";
                string weituoStyle = "";
                string weituoLX = "";
                string weituoPrice = "";
                string weituoNum = "";
                string delegateType = "";
                string userType = "";
                // Delegate type, user type, account and counter are set below. weituoPrice is
                // never assigned, so every order from this method carries an empty price.
                StockInfo si = null;

                // Only plain FUTURE is handled. FUTURE_INE and FUTURE_CN do nothing here, and
                // because the selection check sits inside this if, they get no message either.
                if (this.StockType == BaseLib.DraraVio.ZDEnumCls.StockType.FUTURE)
                {
                    if (dgvOrder.SelectedRows != null && dgvOrder.SelectedRows.Count > 0)
                    {
                        // Read as ChiCangInfo, the same row type as the plain FUTURE close, with
                        // string totals for each side.
                        BaseLib.ChiCangInfo holdInfo = dgvOrder.SelectedRows[0].DataBoundItem as BaseLib.ChiCangInfo;
                        si = BaseLib.GlobalFunctions.getStockInfoFutures(holdInfo.code);
                        // The reversal is refused unless the exchange accepts this order type for
                        // the commodity, so no order goes out that the exchange would reject.
                        if (!GlobalFunctions.checkIsSupportOrderType(si.jiaoyisuo, si.commodityNo, "2", "1"))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062"));//交易所不支持此类型下单
                            return;
                        }
                        // The reversal uses its own prompt key, 100347, not the close prompt
                        // 100345. Cancel is again the default button.
                        if (this.chkNeedConfirm.Checked)
                        {
                            if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100347"), GlobalFunctions.getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                            {
                                return;
                            }
                        }

                        // One account lookup serves both sides of the row.
                        BaseLib.Bean.ZiJinInfo zijin = BaseLib.GlobalFunctions.getZiJinInfoByStockInfo(si);
                        if (zijin != null)
                        {
                            weituoFrom = zijin.accountNo;
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", si.currencyNo));//此合约未找到有效的资金账户,合约币制[{0}]！
                            return;
                        }


                        weituoStyle = CommandCode.ORDER;
                        // Delegate type "2" goes together with the "2","1" order-type check above.
                        // The price stays empty because this order is sent without a limit price.
                        delegateType = "2";
                        // The user type comes from FormTradeFutures, as in the plain futures
                        // close.
                        userType = FormTradeFutures.userType;

                        // The two sides are tested independently, so a row holding both sides
                        // produces two reversal orders.
                        if (BaseLib.GlobalFunctions.PaseInt(holdInfo.totalHoldBuyNumber) > 0)
                        {
                            // The counter number is drawn before YingSunSetMsg is asked, so a
                            // refused side still uses up one number.
                            counterId = BaseLib.GlobalFunctions.getNextLocalNumberFutures();
                            weituoLX = "2";
                            // Reversing at market sends twice the held quantity on the opposite
                            // side: one half closes the holding and the other opens the reverse.
                            // For example, a long of 3 becomes a sell of 6.
                            weituoNum = (BaseLib.GlobalFunctions.PaseInt(holdInfo.totalHoldBuyNumber) * 2).ToString();
                            // YingSunSetMsg receives the doubled quantity, not the held quantity,
                            // so its check sees the full size of the order.
                            if (BaseLib.GlobalFunctions.YingSunSetMsg(si.code, weituoLX, weituoNum))
                                Order(si, weituoFrom, weituoStyle, counterId, weituoLX, weituoPrice, weituoNum, delegateType, userType, "");
                        }
                        // A short holding is reversed with direction "1", a buy.
                        if (BaseLib.GlobalFunctions.PaseInt(holdInfo.totalHoldSaleNumber) > 0)
                        {
                            counterId = BaseLib.GlobalFunctions.getNextLocalNumberFutures();
                            weituoLX = "1";
                            // Example: a short of 4 becomes a buy of 8, which closes the 4 and
                            // opens a long of 4.
                            weituoNum = (BaseLib.GlobalFunctions.PaseInt(holdInfo.totalHoldSaleNumber) * 2).ToString();
                            if (BaseLib.GlobalFunctions.YingSunSetMsg(si.code, weituoLX, weituoNum))
                                Order(si, weituoFrom, weituoStyle, counterId, weituoLX, weituoPrice, weituoNum, delegateType, userType, "");
                        }
                    }
                    else
                    {
                        // The no-selection message here uses key 100348, not 100029 as in the
                        // close.
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100348"));//当前并无选中任何记录,请选中记录后再点击！
                    }
                }
            }
            catch (System.Exception exp)
            {
                // The exception is only logged. The trader sees no error for a failed reversal.
                BaseLib.GlobalFunctions.logException(exp);
            }
        }
    }
}
