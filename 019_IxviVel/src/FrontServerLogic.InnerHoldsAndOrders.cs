/*
 * Keeps the domestic futures hold list, its summary row and the order records in step as fills and
 * order responses arrive. A fill goes through updateChicangByFilledDataInnerNew, which finds or
 * creates the hold row for the contract, recomputes quantities and weighted-average prices, and
 * drops rows that reach zero. It then calls updateChicangTotalInner to rebuild the summary row. An
 * order response enters through generateOrderDataInner, which parses it, finds or builds the
 * matching WeiTuoInfo and, for a newly built record, replays the stored fills onto it. All state
 * is shared through GlobalValues lists and dictionaries, and every insert or removal of a hold row
 * runs on the UI thread through main.Invoke under a lock on ChiCangDataCNList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using DevExpress.XtraEditors;
using WeifenLuo.WinFormsUI.Docking;
using BaseLib.Bean;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using System.Xml.Linq;
using System.Drawing;
namespace IxviVel
{
    /// <summary>
    /// 服务端事件处理类
    /// </summary>
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Applies one fill to the hold list. An open fill adds to the side it was traded on. A
        /// close fill reduces the opposite side, so a buy close shrinks the sale side. Open fills
        /// re-average the price, for example 2 held at 100 plus 3 filled at 110 gives
        /// (100*2+110*3)/5 = 106. Once the row is changed, the summary row is always recomputed.
        /// </summary>
        private void updateChicangByFilledDataInnerNew(ChengJiaoDetailInfo filledInfo)
        {
            try
            {
                BaseLib.Bean.HoldInfoInner holdInfo = null;
                // The lock covers only the lookup. The field updates below work on the row object
                // that was found.
                lock (GlobalValues.ChiCangDataCNList)
                {
                    if (GlobalValues.isInnerHoldTwoRecordFlag)
                    {
                        // With two records per contract, long and short are separate rows, so the
                        // lookup must also match the hold direction: the fill's side for an open,
                        // the opposite side for a close. Otherwise the first row for the contract
                        // is taken whatever its direction.
                        string holdBuySale = filledInfo.addReduce == GlobalConstants.TRADE_KAIPING_KAICANG ? filledInfo.buySale
                            : (filledInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY ? GlobalConstants.TRADE_BUYSALE_SALE : GlobalConstants.TRADE_BUYSALE_BUY);
                        holdInfo = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => p.code == filledInfo.code && p.buySale == GlobalFunctions.getHoldDirectoryByBuySaleName(holdBuySale));
                    }
                    else
                    {
                        holdInfo = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => p.code == filledInfo.code);
                    }
                }

                int tmpQty = GlobalFunctions.PaseInt(filledInfo.okNumber);

                // When the contract is unknown, dotLen stays 0 and is passed to ChinaRound
                // unchanged for every displayed price.
                int dotLen = 0;
                var heyueInfo = GlobalFunctions.getContractInfoFuturesInner(filledInfo.code);
                if (heyueInfo!=null)
                {
                    dotLen = GlobalFunctions.getMoneyDotLength(heyueInfo);
                }
                // Any addReduce other than the open constant is handled as a close.
                if (filledInfo.addReduce == GlobalConstants.TRADE_KAIPING_KAICANG)
                {
                    if (holdInfo != null)
                    {
                        if (filledInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            // The unrounded average is computed before the quantity is increased,
                            // because the formula needs the old totalHoldBuyNumber as the weight.
                            // Both Act fields use the same weighting, so they stay equal if they
                            // start equal.
                            holdInfo.totalHoldBuyAdvPriceAct = (holdInfo.totalHoldBuyAdvPriceAct * holdInfo.totalHoldBuyNumber + GlobalFunctions.PaseDecimal(filledInfo.okAdvPrice) * tmpQty) / (holdInfo.totalHoldBuyNumber + tmpQty);
                            holdInfo.openPriceBuyAct = (holdInfo.openPriceBuyAct * holdInfo.totalHoldBuyNumber + GlobalFunctions.PaseDecimal(filledInfo.okAdvPrice) * tmpQty) / (holdInfo.totalHoldBuyNumber + tmpQty);
                            // Today, total and pingcang quantities all grow by the same fill
                            // quantity on an open.
                            holdInfo.todayHoldBuyNumber += tmpQty;
                            holdInfo.totalHoldBuyNumber += tmpQty;
                            holdInfo.pingcangBuyNumber += tmpQty;
                            // The display strings are always rebuilt from the unrounded Act
                            // values, so rounding never builds up across fills.
                            holdInfo.openPriceBuy = GlobalFunctions.ChinaRound(holdInfo.openPriceBuyAct, dotLen).ToString();
                            holdInfo.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(holdInfo.totalHoldBuyAdvPriceAct, dotLen).ToString();
                        }
                        else if (filledInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                        {
                            // Mirrors the buy branch for the sale side, again weighting by the
                            // quantity held before the fill.
                            holdInfo.totalHoldSaleAdvPriceAct = (holdInfo.totalHoldSaleAdvPriceAct * holdInfo.totalHoldSaleNumber + GlobalFunctions.PaseDecimal(filledInfo.okAdvPrice) * tmpQty) / (holdInfo.totalHoldSaleNumber + tmpQty);
                            holdInfo.openPriceSaleAct = (holdInfo.openPriceSaleAct * holdInfo.totalHoldSaleNumber + GlobalFunctions.PaseDecimal(filledInfo.okAdvPrice) * tmpQty) / (holdInfo.totalHoldSaleNumber + tmpQty);
                            holdInfo.todayHoldSaleNumber += tmpQty;
                            holdInfo.totalHoldSaleNumber += tmpQty;
                            holdInfo.pingcangSaleNumber += tmpQty;
                            holdInfo.openPriceSale = GlobalFunctions.ChinaRound(holdInfo.openPriceSaleAct, dotLen).ToString();
                            holdInfo.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(holdInfo.totalHoldSaleAdvPriceAct, dotLen).ToString();
                        }
                    }
                    else
                    {
                        // No row matched. A new row is built, and for it the averaging formula
                        // reduces to the fill price when its held quantity starts at zero:
                        // (0*0+p*q)/(0+q) = p.
                        holdInfo = new HoldInfoInner();
                        holdInfo.strategyID = "";
                        holdInfo.strategyName = "";
                        holdInfo.code = filledInfo.code;
                        // The direction is stored through the same conversion that the two-record
                        // lookup compares against, so later fills can find this row.
                        holdInfo.buySale = GlobalFunctions.getHoldDirectoryByBuySaleName(filledInfo.buySale);
                        holdInfo.jiaoyisuo_code = filledInfo.jiaoyisuo_code;
                        holdInfo.currencyName = filledInfo.currencyName;
                        holdInfo.currencyNo = filledInfo.currencyNo;
                        holdInfo.name = filledInfo.name;
                        holdInfo.codeType = filledInfo.codeType;
                        if (filledInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            holdInfo.totalHoldBuyAdvPriceAct = (holdInfo.totalHoldBuyAdvPriceAct * holdInfo.totalHoldBuyNumber + GlobalFunctions.PaseDecimal(filledInfo.okAdvPrice) * tmpQty) / (holdInfo.totalHoldBuyNumber + tmpQty);
                            holdInfo.openPriceBuyAct = (holdInfo.openPriceBuyAct * holdInfo.totalHoldBuyNumber + GlobalFunctions.PaseDecimal(filledInfo.okAdvPrice) * tmpQty) / (holdInfo.totalHoldBuyNumber + tmpQty);
                            holdInfo.todayHoldBuyNumber += tmpQty;
                            holdInfo.totalHoldBuyNumber += tmpQty;
                            holdInfo.pingcangBuyNumber += tmpQty;
                            holdInfo.openPriceBuy = GlobalFunctions.ChinaRound(holdInfo.openPriceBuyAct, dotLen).ToString();
                            holdInfo.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(holdInfo.totalHoldBuyAdvPriceAct, dotLen).ToString();
                        }
                        else if (filledInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                        {
                            holdInfo.totalHoldSaleAdvPriceAct = (holdInfo.totalHoldSaleAdvPriceAct * holdInfo.totalHoldSaleNumber + GlobalFunctions.PaseDecimal(filledInfo.okAdvPrice) * tmpQty) / (holdInfo.totalHoldSaleNumber + tmpQty);
                            holdInfo.openPriceSaleAct = (holdInfo.openPriceSaleAct * holdInfo.totalHoldSaleNumber + GlobalFunctions.PaseDecimal(filledInfo.okAdvPrice) * tmpQty) / (holdInfo.totalHoldSaleNumber + tmpQty);
                            holdInfo.todayHoldSaleNumber += tmpQty;
                            holdInfo.totalHoldSaleNumber += tmpQty;
                            holdInfo.pingcangSaleNumber += tmpQty;
                            holdInfo.openPriceSale = GlobalFunctions.ChinaRound(holdInfo.openPriceSaleAct, dotLen).ToString();
                            holdInfo.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(holdInfo.totalHoldSaleAdvPriceAct, dotLen).ToString();
                        }
                        holdInfo.holdType = GlobalConstants.TRADE_CHICANG_TYPE_TODAY;
                        // Control.Invoke blocks until the UI thread has run the delegate. Index 0
                        // puts new contracts at the top, while the summary row is appended at the
                        // end by updateChicangTotalInner.
                        this.main.Invoke(new Action(() =>
                        {
                            lock (GlobalValues.ChiCangDataCNList)
                            {
                                int tmpInsertIndex = 0;
                                GlobalValues.ChiCangDataCNList.Insert(tmpInsertIndex, holdInfo);
                            }
                        }));
                    }
                }
                else
                {
                    // If no row is found for a close, nothing changes here and only the summary
                    // row is recomputed.
                    if (holdInfo != null)
                    {
                        if (filledInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            // The closing quantity is subtracted from the held quantity. For
                            // example, a sale side of 5 at 106 with a buy close of 2 leaves 3, and
                            // (106*5-106*2)/3 = 106, so a close keeps the average price and only
                            // lowers quantities.
                            if (holdInfo.totalHoldSaleNumber - tmpQty > 0)
                            {
                                holdInfo.totalHoldSaleAdvPriceAct = (holdInfo.totalHoldSaleAdvPriceAct * holdInfo.totalHoldSaleNumber - holdInfo.totalHoldSaleAdvPriceAct * tmpQty) / (holdInfo.totalHoldSaleNumber - tmpQty);
                                holdInfo.openPriceSaleAct = (holdInfo.openPriceSaleAct * holdInfo.totalHoldSaleNumber - holdInfo.openPriceSaleAct * tmpQty) / (holdInfo.totalHoldSaleNumber - tmpQty);
                                holdInfo.todayHoldSaleNumber -= tmpQty;
                                holdInfo.totalHoldSaleNumber -= tmpQty;
                                holdInfo.pingcangSaleNumber -= tmpQty;
                                holdInfo.openPriceSale = GlobalFunctions.ChinaRound(holdInfo.openPriceSaleAct, dotLen).ToString();
                                holdInfo.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(holdInfo.totalHoldSaleAdvPriceAct, dotLen).ToString();
                            }
                            else
                            {
                                // When the close is equal to or larger than the held quantity, the
                                // side is cleared. Any excess is dropped rather than turned into a
                                // negative hold, and the display prices become empty strings.
                                holdInfo.totalHoldSaleAdvPriceAct = 0;
                                holdInfo.openPriceSaleAct = 0;
                                holdInfo.todayHoldSaleNumber = 0;
                                holdInfo.totalHoldSaleNumber = 0;
                                holdInfo.pingcangSaleNumber = 0;
                                holdInfo.openPriceSale = "";
                                holdInfo.totalHoldSaleAdvPrice = "";
                            }
                        }
                        else if (filledInfo.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                        {
                            // Mirrors the buy-close case: a sale close reduces the buy side and
                            // keeps its average price.
                            if (holdInfo.totalHoldBuyNumber - tmpQty > 0)
                            {
                                holdInfo.totalHoldBuyAdvPriceAct = (holdInfo.totalHoldBuyAdvPriceAct * holdInfo.totalHoldBuyNumber - holdInfo.totalHoldBuyAdvPriceAct * tmpQty) / (holdInfo.totalHoldBuyNumber - tmpQty);
                                holdInfo.openPriceBuyAct = (holdInfo.openPriceBuyAct * holdInfo.totalHoldBuyNumber - holdInfo.openPriceBuyAct * tmpQty) / (holdInfo.totalHoldBuyNumber - tmpQty);
                                holdInfo.todayHoldBuyNumber -= tmpQty;
                                holdInfo.totalHoldBuyNumber -= tmpQty;
                                holdInfo.pingcangBuyNumber -= tmpQty;
                                holdInfo.openPriceBuy = GlobalFunctions.ChinaRound(holdInfo.openPriceBuyAct, dotLen).ToString();
                                holdInfo.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(holdInfo.totalHoldBuyAdvPriceAct, dotLen).ToString();
                            }
                            else
                            {
                                holdInfo.totalHoldBuyAdvPriceAct = 0;
                                holdInfo.openPriceBuyAct = 0;
                                holdInfo.todayHoldBuyNumber = 0;
                                holdInfo.totalHoldBuyNumber = 0;
                                holdInfo.pingcangBuyNumber = 0;
                                holdInfo.openPriceBuy = "";
                                holdInfo.totalHoldBuyAdvPrice = "";
                            }
                        }
                    }
                    // The row is removed only when both sides are zero. In single-record mode one
                    // row carries both sides, so an open opposite side keeps it in the list.
                    if (holdInfo != null && holdInfo.totalHoldBuyNumber == 0 && holdInfo.totalHoldSaleNumber == 0)
                    {
                        this.main.Invoke(new Action(() =>
                                {
                                    lock (GlobalValues.ChiCangDataCNList)
                                    {
                                        GlobalValues.ChiCangDataCNList.Remove(holdInfo);
                                    }
                                }));
                    }
                }

                // Runs after every processed fill, including a close that matched no row.
                this.updateChicangTotalInner();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        /// <summary>
        /// Rebuilds the summary row, the row whose code is baseChiCangTotal, from every other row
        /// in the list. The row is overwritten when it exists, appended when it is missing, and
        /// removed or never created when no buy or sale quantity is held. For example, rows holding
        /// 3 and 2 buys give a summary buy quantity of 5.
        /// </summary>
        public void updateChicangTotalInner()
        {
            try
            {
                int tmpTotalBuy = 0;
                int tmpTotalSale = 0;
                int tmpTodayTotalBuy = 0;
                int tmpTodayTotalSale = 0;
                int tmpPingcangBuyTotal = 0;
                int tmpPingcangSaleTotal = 0;
                for (int i = 0; i < GlobalValues.ChiCangDataCNList.Count; i++)
                {
                    // The summary row is skipped so that it is not counted into itself.
                    if (GlobalValues.ChiCangDataCNList[i].code != GlobalConstants.baseChiCangTotal) {
                        tmpTotalBuy += GlobalValues.ChiCangDataCNList[i].totalHoldBuyNumber;
                        tmpTotalSale += GlobalValues.ChiCangDataCNList[i].totalHoldSaleNumber;
                        tmpTodayTotalBuy += GlobalValues.ChiCangDataCNList[i].todayHoldBuyNumber;
                        tmpTodayTotalSale += GlobalValues.ChiCangDataCNList[i].todayHoldSaleNumber;
                        tmpPingcangBuyTotal += GlobalValues.ChiCangDataCNList[i].pingcangBuyNumber;
                        tmpPingcangSaleTotal += GlobalValues.ChiCangDataCNList[i].pingcangSaleNumber;
                    }
                }
                var innerTotal = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => p.code == GlobalConstants.baseChiCangTotal);
                if (innerTotal != null)
                {
                    // Only the total hold quantities decide whether the summary row stays. Nonzero
                    // today or pingcang sums alone do not keep it.
                    if (tmpTotalBuy == 0 && tmpTotalSale == 0)
                    {
                        this.main.Invoke(new Action(() =>
                                {
                                    lock (GlobalValues.ChiCangDataCNList)
                                    {
                                        GlobalValues.ChiCangDataCNList.Remove(innerTotal);
                                    }
                                }));
                    }
                    else
                    {
                        innerTotal.totalHoldBuyNumber = tmpTotalBuy;//sum(增加)-sum(减少)
                        innerTotal.totalHoldSaleNumber = tmpTotalSale;//sum(增加)-sum(减少)
                        innerTotal.todayHoldBuyNumber = tmpTodayTotalBuy;//sum(开多)-sum(平多)
                        innerTotal.todayHoldSaleNumber = tmpTodayTotalSale;//sum(开空)-sum(平空)
                        innerTotal.pingcangBuyNumber = tmpPingcangBuyTotal;//sum(平多)
                        innerTotal.pingcangSaleNumber = tmpPingcangSaleTotal;//sum(平空)
                    }
                }
                else
                {
                    // With nothing held and no summary row, none is created.
                    if (tmpTotalBuy == 0 && tmpTotalSale == 0)
                    {
                        return;
                    }
                    var total = new BaseLib.Bean.HoldInfoInner();
                    total.code = GlobalConstants.baseChiCangTotal;
                    total.todayHoldBuyNumber = tmpTodayTotalBuy;
                    total.todayHoldSaleNumber = tmpTodayTotalSale;
                    total.totalHoldBuyNumber = tmpTotalBuy;
                    total.totalHoldSaleNumber = tmpTotalSale;
                    total.pingcangBuyNumber = tmpPingcangBuyTotal;
                    total.pingcangSaleNumber = tmpPingcangSaleTotal;
                    // The row is appended after the contract rows, which are inserted at index 0,
                    // so it stays at the bottom.
                    this.main.Invoke(new Action(() =>
                                {
                                    lock (GlobalValues.ChiCangDataCNList)
                                    {
                                        GlobalValues.ChiCangDataCNList.Add(total);
                                    }
                                }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Rebuilds the filled quantity and average fill price of one order from the stored fill
        /// details whose orderNo matches. The fields are cleared first so the running sums start
        /// empty. Each matching fill re-averages the price, for example 2 at 100 gives 100, then
        /// adding 3 at 110 gives (100*2+110*3)/5 = 106 with okNumber 5. When no fill matches, the
        /// three fields stay empty.
        /// </summary>
        public void updateFillInfoOfWeiTuoDataFuturesInner(WeiTuoInfo weituo)
        {
            try
            {
                if (weituo == null)
                {
                    return;
                }

                weituo.ActOkAdvPrice = "";
                weituo.okAdvPrice = "";
                weituo.okNumber = "";
                // The list is walked from the end. The weighted average comes out the same in any
                // order.
                for (int i = GlobalValues.ChengJiaoDetailDataListFuturesCN.Count - 1; i >= 0; i--)
                {
                    ChengJiaoDetailInfo c = GlobalValues.ChengJiaoDetailDataListFuturesCN[i];
                    if (c.orderNo == weituo.orderNo)
                    {
                        StockInfo s = GlobalFunctions.getStockInfoFuturesInner(weituo.code);

                        // The unrounded average is computed from the quantity before this fill is
                        // added, so okNumber must be updated only after this line.
                        weituo.ActOkAdvPrice = ((GlobalFunctions.PaseDecimal(weituo.ActOkAdvPrice) * GlobalFunctions.PaseInt(weituo.okNumber) + GlobalFunctions.PaseDecimal(c.okAdvPrice) * GlobalFunctions.PaseInt(c.okNumber)) / (GlobalFunctions.PaseInt(weituo.okNumber) + GlobalFunctions.PaseInt(c.okNumber))).ToString();
                        // okAdvPrice is the display copy, formatted with the contract's decimals.
                        // ActOkAdvPrice keeps the unformatted value for the next step of the sum.
                        weituo.okAdvPrice = GlobalFunctions.getFormatMoney(weituo.ActOkAdvPrice.ToString(), s.getDotLen(0));
                        weituo.okNumber = (GlobalFunctions.PaseInt(weituo.okNumber) + GlobalFunctions.PaseInt(c.okNumber)).ToString();
                        // The order's pending-order view is refreshed with "insert" after each
                        // matching fill, not only once after the loop.
                        updateGuaDanDataInnerByWeituoInfo(weituo, "insert");
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Handles one order response. It parses obj.infoT, finds the order by its local number or
        /// builds it from the response, and copies the response into it. A newly built order gets
        /// its stored fills replayed and processing stops there. For an order already known
        /// locally, a hold list request is sent when the connection's isLoadDataFlag is false.
        /// </summary>
        public void generateOrderDataInner(NetInfo obj, bool isFresh)
        {
            try
            {
                OrderResponseInfo responseInfo = new OrderResponseInfo();
                responseInfo.MyReadString(obj.infoT);
                GlobalFunctions.updateMaxLocalNo(obj.localSystemCode);
                BaseLib.Bean.WeiTuoInfo weituo = GlobalFunctions.getWeituoInfoByLocalNo(obj.localSystemCode);
                var heyueTmpInfo = GlobalFunctions.getContractInfoFuturesInner(responseInfo.code);
                // Without contract data there are no decimals to format with, so the response is
                // logged and dropped.
                if (heyueTmpInfo == null)
                {
                    GlobalFunctions.logOperation("generateOrderDataInner处理合约不存在！" + obj.MyToString());
                    return;
                }
                int dotLen = 0;
                dotLen = GlobalFunctions.getMoneyDotLength(heyueTmpInfo);
                bool weituoExists = true;//本地是否已有该委托
                if (weituo == null)
                {
                    weituoExists = false;
                    //主要是集合竞价阶段发单，报单回报是在开盘阶段才收到
                    weituo = this.generateWeituoInfoByOrderResponseInfoInner(responseInfo, heyueTmpInfo);
                }
                // The builder returns null when it hits an exception, so the update is skipped in
                // that case.
                if (weituo != null)
                {
                    this.updateWeituoInfoByOrderResponseInner(weituo,responseInfo, dotLen);
                }
                // Fills stored under this order number before the record existed are folded into
                // it. If the builder returned null, the replay method returns at its null check.
                if (!weituoExists)
                {
                    this.updateFillInfoOfWeiTuoDataFuturesInner(weituo);
                    return;
                }
                // The hold list refresh is requested only for orders that were already known
                // locally.
                if (!main.frontServerConnectionObj_CITT.isLoadDataFlag)
                {
                    main.frontServerConnectionObj_CITT.requestHoldList();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Builds a WeiTuoInfo from an order response that has no local record. It fills in
        /// defaults and contract fields, indexes the order by local number and by exchange plus
        /// order number, and shows it in the order list when the response carries no strategy id.
        /// It may then derive a strategy id from the local number, raises OrderReceived, and
        /// returns the order, or null after logging an exception.
        /// </summary>
        private BaseLib.Bean.WeiTuoInfo generateWeituoInfoByOrderResponseInfoInner(OrderResponseInfo responseInfo, UseContract heyueTmpInfo)
        {
            try
            {
                BaseLib.Bean.WeiTuoInfo weituo = new WeiTuoInfo();
                weituo.orderNo = "";
                weituo.triggerMethod = "无";
                weituo.triggerCondition = "无";
                weituo.triggerPrice = "0";
                weituo.triggerCancelFlag = "0";
                weituo.triggerCancelSeconds = "0";
                weituo.triggerReOrderFlag = "0";
                weituo.localNo = "";
                weituo.systemNo = responseInfo.systemNo;
                weituo.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                // This overwrites the status set on the line above with the status mapped from the
                // response state, and the font color is taken from that mapped value.
                weituo.status = GlobalFunctions.getStatusFuturesInnerByUpperState(responseInfo.orderState);
                weituo.cellFontColor = getStatusColor(weituo.status);
                weituo.tradeType = GlobalConstants.TRADE_TRADETYPE_MARKET;
                // submitTime is the local clock at the time the record is built, while date and
                // time below come from the response.
                weituo.submitTime = BaseLib.GlobalFunctions.getCurrentDateTime("yyyy-MM-dd HH:mm:ss");
                int dotLen = 0;
                if (heyueTmpInfo != null)
                {
                    dotLen = GlobalFunctions.getMoneyDotLength(heyueTmpInfo);
                    weituo.code = GlobalFunctions.nvl(heyueTmpInfo.code); ;
                    BaseLib.StockInfo s = GlobalFunctions.getStockInfoFuturesInner(heyueTmpInfo.code);
                    weituo.name = GlobalFunctions.nvl(s.name);
                    weituo.buySale = GlobalFunctions.getBuySaleByCode(responseInfo.buySale);
                    weituo.currencyNo = heyueTmpInfo.CommodityFCurrencyNo;
                    weituo.currencyName = s.currencyNo;
                    weituo.jiaoyisuo_code = heyueTmpInfo.FExchangeNo;
                    weituo.priceType = responseInfo.priceType;
                    // Prices and the zero fill price are formatted with the contract's money
                    // decimals.
                    weituo.triggerPrice = GlobalFunctions.getFormatMoney(responseInfo.triggerPrice, dotLen); ;
                    weituo.orderType = GlobalFunctions.getOrderTypeByCd(weituo.priceType);
                    weituo.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLen);
                }
                weituo.tradeNumber = responseInfo.orderNumber.Trim();
                weituo.tradePrice = responseInfo.orderPrice.Trim();//0为市价或排队价
                weituo.accountNo = GlobalValues.CurrentUserFuturesInner;



                // Buy orders are colored red and all other directions green.
                if (weituo.buySale.Equals(GlobalConstants.TRADE_BUYSALE_BUY)) //买
                {
                    weituo.cellFontColor2 = Brushes.Red;
                }
                else
                {
                    weituo.cellFontColor2 = Brushes.Green;
                }

                weituo.addReduce = GlobalFunctions.getAddReduceByCode(responseInfo.addReduce);
                // An addReduce code of 2 or more is forced to close on any exchange other than
                // SHFE. For example, code 2 on DCE becomes TRADE_KAIPING_PINGCANG, while on SHFE
                // the mapped value is kept.
                if (GlobalFunctions.PaseInt(responseInfo.addReduce) >= 2 && weituo.jiaoyisuo_code != "SHFE")//平开是上期所才有的功能
                {
                    weituo.addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                }
                // Open orders are colored red and anything else green.
                if (weituo.addReduce.Equals(GlobalConstants.TRADE_KAIPING_KAICANG))//加减
                {
                    weituo.cellFontColor3 = Brushes.Red;
                }
                else
                {
                    weituo.cellFontColor3 = Brushes.Green;
                }

                

                // The fill quantity starts at "0". For a new order, generateOrderDataInner later
                // replaces the fill fields through updateFillInfoOfWeiTuoDataFuturesInner.
                weituo.okNumber = "0";//成交数量

                weituo.code2 = "";
                weituo.reduceType = "";

                weituo.date = responseInfo.orderDate;
                weituo.time = responseInfo.orderTime;
                weituo.xiadanUser = GlobalValues.CurrentUserFuturesInner;
                weituo.chedanUser = "";
                weituo.chedanTime = "";
                weituo.validDate = GlobalFunctions.getValidateByCode(responseInfo.validDate);
                weituo.localNo = responseInfo.localNo;
                weituo.strategyId = responseInfo.strategyId;
                weituo.orderNo = responseInfo.orderNo.Trim();
                weituo.stopAddPrice = "0";
                weituo.stopReducePrice = "0";
                weituo.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);
                // The first record stored under a local number wins, and an existing entry is not
                // replaced.
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(weituo.localNo))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(weituo.localNo, weituo);
                }
                // The order-number index key is the exchange code, the split character and the
                // order number joined. It is added only when the order number is not empty.
                if (!GlobalFunctions.isNull(weituo.orderNo) && !GlobalValues.weituoDataDicOrderNo.ContainsKey(weituo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituo.orderNo))
                {
                    GlobalValues.weituoDataDicOrderNo.TryAdd(weituo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + weituo.orderNo, weituo);
                }
                // Invoke runs synchronously, so this check sees the strategyId taken from the
                // response, before the derivation below can set one. An order listed here can
                // therefore still get a derived strategy id afterwards.
                this.main.Invoke(new Action(() =>
                {
                    if (GlobalFunctions.isNull(weituo.strategyId))
                    {
                        this.addWeituoInfoToWeituoDataListAndDisplayList(weituo, GlobalValues.WeiTuoDataListFuturesCN);
                    }
                }));
                // A local number longer than six characters supplies its last six as the strategy
                // id. For a 22-character value, Substring(16) returns the final six digits, and
                // the id is skipped when it equals FuturesCNEndLocalNo.
                if (GlobalFunctions.isNull(weituo.strategyId) && weituo.localNo!=null && weituo.localNo.Length>6)
                {
                    //行情推送过来的报单回报和成交通知要设定初始值，方便行情联动
                    string strategyId = weituo.localNo.Substring(weituo.localNo.Length - 6);//WS20180101163253000001
                    if (strategyId != GlobalConstants.FuturesCNEndLocalNo)
                    {
                        weituo.strategyId = strategyId;
                    }
                }
                // Subscribers are notified only after the order is indexed and, where it applies,
                // listed.
                if (this.OrderReceived != null)
                {
                    this.OrderReceived(weituo);
                }
                return weituo;
            }
            catch (Exception ex)
            {
                // The exception is logged and null is returned, which generateOrderDataInner
                // checks before updating the order.
                GlobalFunctions.logException(ex);
                return null;
            }
        }
    }
}
