/*
 * Applies server responses for HK stock money and goods applications, AM stock fills and order
 * reports to shared lists in GlobalValues and to the main window. An application response is
 * matched to a display row by sequence number; if none matches, it is written onto the first row
 * in the list, but only while that row still has the ShenQing status. A fill becomes a new row in
 * the filled-data panel. The fill also looks up its order by exchange code, separator and system
 * number, adds its commission to that order and copies the order's progress into the GuaDan list.
 * Order reports find or create a WeiTuoInfo and refresh it through a market-specific update
 * method. They then register it under its system-number, local-number and order-number keys, and
 * new orders are passed to the UI through main.Invoke. Every method here catches and logs its
 * exceptions, so callers never see a failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonClassLib;
using WPFFiveTen;
using BaseLib.bean;
using BaseLib;
using System.Windows.Media;
using BaseLib.Bean;
using SystemLogin.SOCK;
using System.Windows;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Updates the status of a row in GlobalValues.moneyApplyDataListStockHK from a
        /// money-application response. A row found by sequence number only has its status updated.
        /// Without a match, row 0 takes the status, time and sequence number, and only if row 0 is
        /// still in the ShenQing status; otherwise the response changes nothing.
        /// </summary>
        public void doReceivedMoneyApplyInfoStockHK(NetInfo obj)
        {
            try
            {
                MoneyApplyResponseInfo info = new MoneyApplyResponseInfo();
                // Fills the response fields by parsing the raw text carried in obj.infoT.
                info.MyReadString(obj.infoT);

                if (!GlobalFunctions.isNull(info.sequenceNo))
                {
                    // FirstOrDefault means that if several rows share a sequence number, only the
                    // first one is updated.
                    MoneyApplyDisplayInfo infoB = GlobalValues.moneyApplyDataListStockHK.FirstOrDefault(item => item.sequenceNo == info.sequenceNo);
                    if (infoB != null)
                    {
                        // A known row keeps its existing applyDateTime and sequenceNo; only the
                        // mapped status changes.
                        infoB.applyStatus = GlobalFunctions.getApplyStatusByCodeStockHK(info.applyStatus);
                    }
                    else
                    {
                        // The Count check keeps the index 0 access safe on an empty list; a first
                        // row in any status other than ShenQing leaves the response unapplied.
                        if (GlobalValues.moneyApplyDataListStockHK.Count > 0 && GlobalValues.moneyApplyDataListStockHK[0].applyStatus == GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenQing)
                        {
                            infoB = GlobalValues.moneyApplyDataListStockHK[0];
                            infoB.applyStatus = GlobalFunctions.getApplyStatusByCodeStockHK(info.applyStatus);
                            infoB.applyDateTime = info.applyDateTime;
                            // Once the sequence number is copied, later responses with the same
                            // number are found by the lookup above instead of this fallback.
                            infoB.sequenceNo = info.sequenceNo;
                        }
                    }
                }
                else
                {

                    // A response whose sequence number isNull rejects can only be applied through
                    // row 0. The row is given that same rejected value, so it stays reachable only
                    // this way while its status is ShenQing.
                    if (GlobalValues.moneyApplyDataListStockHK.Count > 0 && GlobalValues.moneyApplyDataListStockHK[0].applyStatus == GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenQing)
                    {
                        MoneyApplyDisplayInfo infoB = GlobalValues.moneyApplyDataListStockHK[0];
                        infoB.applyStatus = GlobalFunctions.getApplyStatusByCodeStockHK(info.applyStatus);
                        infoB.applyDateTime = info.applyDateTime;
                        infoB.sequenceNo = info.sequenceNo;

                    }
                }


            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed, so a row may be left with only some of
                // its fields updated.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Uses the same matching and fallback as the money handler, but on
        /// GlobalValues.depositGoodsDataListStockHK and keyed by seqNo. It reuses the
        /// money-application ShenQing constant and the same status-code mapper.
        /// </summary>
        public void doReceivedDepositGoodsInfoStockHK(NetInfo obj)
        {
            try
            {
                GoodsApplyResponseInfo info = new GoodsApplyResponseInfo();
                info.MyReadString(obj.infoT);

                if (!GlobalFunctions.isNull(info.seqNo))
                {
                    DepositGoodsDisplayInfo infoB = GlobalValues.depositGoodsDataListStockHK.FirstOrDefault(item => item.seqNo == info.seqNo);
                    if (infoB != null)
                    {
                        // A matched row only has its status changed; its date and seqNo are kept.
                        infoB.status = GlobalFunctions.getApplyStatusByCodeStockHK(info.status);
                    }
                    else
                    {
                        // The fallback applies only to a non-empty list whose first row is still
                        // ShenQing; otherwise nothing is written.
                        if (GlobalValues.depositGoodsDataListStockHK.Count > 0 && GlobalValues.depositGoodsDataListStockHK[0].status == GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenQing)
                        {

                            infoB = GlobalValues.depositGoodsDataListStockHK[0];
                            infoB.status = GlobalFunctions.getApplyStatusByCodeStockHK(info.status);
                            infoB.applyDateTime = info.applyDateTime;
                            infoB.seqNo = info.seqNo;
                        }
                    }
                }
                else
                {
                    // An empty seqNo in the response goes straight to row 0 under the same status
                    // condition.
                    if (GlobalValues.depositGoodsDataListStockHK.Count > 0 && GlobalValues.depositGoodsDataListStockHK[0].status == GlobalConstants.MONEY_APPLY_STATUS_StockHK_ShenQing)
                    {

                        DepositGoodsDisplayInfo infoB = GlobalValues.depositGoodsDataListStockHK[0];
                        infoB.status = GlobalFunctions.getApplyStatusByCodeStockHK(info.status);
                        infoB.applyDateTime = info.applyDateTime;
                        infoB.seqNo = info.seqNo;

                    }
                }


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Builds a ChengJiaoDetailInfo display row from an AM stock fill, enriches it from the
        /// contract, the stock and the matching order, and appends it to the filled-data panel on
        /// the UI thread.
        /// </summary>
        public void addFilledDataStockAM(FilledResponseInfo tmpInfo)
        {
            try
            {
                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();

                info.filledNo = tmpInfo.filledNo;

                info.buySale = getBuySaleByCode(tmpInfo.buySale);
                info.deliveryDate = tmpInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(tmpInfo.deliveryDate);

                info.code = tmpInfo.code;
                // Contract data comes from the AM lookup and price precision from the HK stock
                // lookup; both must be found before any of that data is used.
                var contractInfo = GlobalFunctions.getContractInfoStockAM(info.code);
                var stockInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                // dotLen stays 0 when either lookup fails, so the fill price is then formatted
                // with no decimals.
                int dotLen = 0;
                if (contractInfo != null && stockInfo != null)
                {

                    info.name = contractInfo.FCommodityName;
                    // The number of decimals is derived from the stock's previous trade price via
                    // getDotLen and is used to format the fill price.
                    dotLen = stockInfo.getDotLen(GlobalFunctions.PaseDecimal(stockInfo.oldTradePrice));
                    info.currencyName = contractInfo.FCurrencyName;


                    info.currencyNo = contractInfo.FCurrencyNo;
                    info.tradeAddress = contractInfo.FExchangeNo;
                    info.codeType = contractInfo.FCommodityType;
                    // jiaoyisuo_code is set only here, so a fill with no contract data builds an
                    // order key that starts with the separator.
                    info.jiaoyisuo_code = contractInfo.FExchangeNo;
                }

                info.HTSCode = tmpInfo.HTSCode;
                info.localNo = tmpInfo.localNo;
                info.systemNo = tmpInfo.systemNo;

                info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, dotLen);
                info.okNumber = tmpInfo.filledNumber;

                // Fills handled here always show zero closed quantity.
                info.pingcangNumber = "0";
                // An order number of "0" or empty is shown as an empty string, matching how
                // updateWeituoInfoByOrderResponseInfo normalizes it.
                if (!String.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    info.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    info.orderNo = "";
                }
                // Commission uses the global money precision, not the contract dotLen, so it
                // formats the same way as the order's commission total.
                info.shouxufei = GlobalFunctions.getFormatMoney(tmpInfo.commsion, GlobalValues.moneyDotLen);
                info.time = tmpInfo.filledTime;

                info.accountNo = tmpInfo.accountNo;

                info.cellFontColor = getBuySaleFontColor(info.buySale);
                info.tradeAccountNo = info.accountNo;

                // Fill types C and T are labelled as roll orders and priced at the fill price;
                // both values are overwritten below if the order is found.
                if (tmpInfo.filledType == "C" || tmpInfo.filledType == "T")
                {
                    //调期，合约号是一样的，
                    info.tradeType = "调期单";

                    info.tradePrice = info.okAdvPrice;
                    info.zuheType = GlobalConstants.TRADE_ZUHETYPE_DANTUI_HEYUE;
                }

                // The key has the same exchange-separator-systemNo form under which the
                // addOrderData methods register orders in weituoDataDicSystemNo.
                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                if (weituoInfo != null)
                {
                    // The order's local and system numbers replace the fill's own values, so the
                    // row shows the order's identifiers.
                    info.localNo = weituoInfo.localNo;
                    info.systemNo = weituoInfo.systemNo;

                    info.tradePrice = weituoInfo.tradePrice;
                    info.tradeType = weituoInfo.orderType;

                    // While GlobalValues.isFrushFilledDataList is true, the order's commission is
                    // not changed. Otherwise each call adds this fill's commission, so a fill
                    // processed twice is counted twice. Example: 1.50 already on the order plus a
                    // 0.75 fill gives 2.25 at two decimals.
                    if (!GlobalValues.isFrushFilledDataList)
                    {
                        weituoInfo.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(weituoInfo.shouxufei) + GlobalFunctions.PaseDecimal(info.shouxufei)).ToString(), GlobalValues.moneyDotLen);
                    }


                    //更新委托列表中的信息
                    GuaDanInfo fillowInfo = null;

                    if (!GlobalFunctions.isNull(weituoInfo.orderNo))
                    {
                        // The lock covers only the search; the field writes below happen after it
                        // is released.
                        lock (GlobalValues.GuaDanDataListStockHK)
                        {

                            fillowInfo = GlobalValues.GuaDanDataListStockHK.FirstOrDefault(item => item.orderNo == weituoInfo.orderNo);

                        }
                    }

                    if (fillowInfo != null)
                    {


                        fillowInfo.okAdvPrice = weituoInfo.okAdvPrice;
                        fillowInfo.okNumber = weituoInfo.okNumber;
                        // Remaining quantity is ordered minus filled, parsed with PaseInt; 10
                        // ordered and 4 filled gives "6".
                        fillowInfo.restNumber = (GlobalFunctions.PaseInt(weituoInfo.tradeNumber) - GlobalFunctions.PaseInt(weituoInfo.okNumber)).ToString();
                        fillowInfo.status = weituoInfo.status;
                        fillowInfo.shouxufei = weituoInfo.shouxufei;
                    }

                }

                // The fill row is added on the UI thread whether or not a matching order was
                // found.
                main.Invoke(new Action(() =>
                {
                    main.panelFilledData1.addRow(info);
                }));

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Handles a general order report. It looks the order up by the response's exchange code,
        /// separator and system number, or creates a new one, and refreshes it with
        /// updateWeituoInfoByOrderResponseInfo. The update may replace jiaoyisuo_code with the
        /// contract's exchange, so the registration key can differ from the lookup key.
        /// </summary>
        public void addOrderData(OrderResponseInfo tmpInfo)
        {
            try
            {
                WeiTuoInfo info = null;
                bool needAddRow = false;
                info = GlobalFunctions.getWeituoInfoBySystemNo(tmpInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);
                if (info == null)
                {
                    info = new WeiTuoInfo();
                    needAddRow = true;
                }

                // An existing object is updated in place, so every dictionary entry and UI row
                // that refers to it sees the new values.
                updateWeituoInfoByOrderResponseInfo(info, tmpInfo);

                // The ContainsKey check together with TryAdd never replaces an existing entry, so
                // the first object registered under a key stays there.
                if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo))
                {
                    GlobalValues.weituoDataDicSystemNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo, info);
                }

                // The local-number index is not prefixed with the exchange, so equal local numbers
                // on different exchanges share one entry.
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(info.localNo))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(info.localNo, info);
                }

                // An order with no order number yet, or whose number was "0" and normalized to
                // empty, is not indexed here until a later report carries a real number.
                if (!String.IsNullOrEmpty(info.orderNo))
                {
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, info);
                    }
                }

                // Only newly created orders get a row; known orders were already changed in place
                // above.
                if (needAddRow)
                {
                    main.Invoke(new Action(() =>
                    {
                        main.panelGuaDan1.panelHuiBao.InsertGuaDanDataRow(info);
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }


        /// <summary>
        /// Takes the same steps with the same update method as addOrderData: lookup by the
        /// response's exchange code and system number, in-place refresh, three dictionary
        /// registrations and a row only for new orders.
        /// </summary>
        public void addOrderDataInner(OrderResponseInfo tmpInfo)
        {
            try
            {
                WeiTuoInfo info = null;
                bool needAddRow = false;
                info = GlobalFunctions.getWeituoInfoBySystemNo(tmpInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);
                if (info == null)
                {
                    info = new WeiTuoInfo();
                    needAddRow = true;
                }

                updateWeituoInfoByOrderResponseInfo(info, tmpInfo);

                if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo))
                {
                    GlobalValues.weituoDataDicSystemNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo, info);
                }

                if (!GlobalValues.weituoDataDicLocal.ContainsKey(info.localNo))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(info.localNo, info);
                }

                if (!String.IsNullOrEmpty(info.orderNo))
                {
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, info);
                    }
                }

                if (needAddRow)
                {
                    main.Invoke(new Action(() =>
                    {
                        main.panelGuaDan1.panelHuiBao.InsertGuaDanDataRow(info);
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Same flow as addOrderData, but the fields are filled by
        /// updateWeituoInfoByOrderResponseInfoStockCN.
        /// </summary>
        public void addOrderDataStockCN(OrderResponseInfo tmpInfo)
        {
            try
            {
                WeiTuoInfo info = null;
                bool needAddRow = false;
                info = GlobalFunctions.getWeituoInfoBySystemNo(tmpInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);
                if (info == null)
                {
                    info = new WeiTuoInfo();
                    needAddRow = true;
                }

                updateWeituoInfoByOrderResponseInfoStockCN(info, tmpInfo);

                if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo))
                {
                    GlobalValues.weituoDataDicSystemNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo, info);
                }

                if (!GlobalValues.weituoDataDicLocal.ContainsKey(info.localNo))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(info.localNo, info);
                }

                if (!String.IsNullOrEmpty(info.orderNo))
                {
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, info);
                    }
                }

                if (needAddRow)
                {
                    main.Invoke(new Action(() =>
                    {
                        main.panelGuaDan1.panelHuiBao.InsertGuaDanDataRow(info);
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Same lookup and registration flow as addOrderData, with the fields filled by
        /// updateWeituoInfoByOrderResponseInfoStockHK.
        /// </summary>
        public void addOrderDataStockHK(OrderResponseInfo tmpInfo)
        {
            try
            {
                WeiTuoInfo info = null;
                bool needAddRow = false;
                info = GlobalFunctions.getWeituoInfoBySystemNo(tmpInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);
                if (info == null)
                {
                    info = new WeiTuoInfo();
                    needAddRow = true;
                }

                updateWeituoInfoByOrderResponseInfoStockHK(info, tmpInfo);

                if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo))
                {
                    GlobalValues.weituoDataDicSystemNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo, info);
                }

                if (!GlobalValues.weituoDataDicLocal.ContainsKey(info.localNo))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(info.localNo, info);
                }

                if (!String.IsNullOrEmpty(info.orderNo))
                {
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, info);
                    }
                }

                if (needAddRow)
                {
                    main.Invoke(new Action(() =>
                    {
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }




        /// <summary>
        /// AM variant: the lookup key uses the exchange from the AM contract data rather than the
        /// exchange code in the response.
        /// </summary>
        public void addOrderDataStockAM(OrderResponseInfo tmpInfo)
        {
            try
            {
                WeiTuoInfo info = null;
                bool needAddRow = false;

                //使用优选的交易所
                string jiaoYiSuoCode = "";
                // If the contract is not found, jiaoYiSuoCode stays empty and the lookup key is
                // just the separator plus the system number.
                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStockAM(tmpInfo.code);
                if (contractInfo != null)
                {
                    jiaoYiSuoCode = contractInfo.FExchangeNo;
                }

                info = GlobalFunctions.getWeituoInfoBySystemNo(jiaoYiSuoCode + GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);
                if (info == null)
                {
                    info = new WeiTuoInfo();
                    needAddRow = true;
                }

                // Registration below uses info.jiaoyisuo_code as set by the AM update method,
                // which may differ from the key used for the lookup.
                updateWeituoInfoByOrderResponseInfoStockAM(info, tmpInfo);

                if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo))
                {
                    GlobalValues.weituoDataDicSystemNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo, info);
                }

                if (!GlobalValues.weituoDataDicLocal.ContainsKey(info.localNo))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(info.localNo, info);
                }

                if (!String.IsNullOrEmpty(info.orderNo))
                {
                    if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                    {
                        GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, info);
                    }
                }

                if (needAddRow)
                {
                    main.Invoke(new Action(() =>
                    {
                        main.panelGuaDan1.panelHuiBao.InsertGuaDanDataRow(info);
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }



        /// <summary>
        /// Copies an order report into a WeiTuoInfo: identifiers, contract data, prices,
        /// quantities, times, users and a status mapped from the order state. It then updates any
        /// linked stop-loss or take-profit entry and forwards the order to the inner or outer
        /// GuaDan update.
        /// </summary>
        public void updateWeituoInfoByOrderResponseInfo(WeiTuoInfo info, OrderResponseInfo tmpInfo)
        {
            try
            {
                // Empty order numbers and "0" both become "", which keeps such orders out of the
                // order-number index.
                if (!String.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    info.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    info.orderNo = "";
                }

                info.origOrderNo = tmpInfo.origOrderNo;

                info.code = tmpInfo.code;
                // The response's exchange code is only the default; a contract found by code
                // overrides it with FExchangeNo.
                info.jiaoyisuo_code = tmpInfo.exchangeCode;

                var contractInfo = GlobalFunctions.getContractInfoFutures(info.code);

                // Without contract data, dotLen stays 0 and every price is formatted with no
                // decimals.
                int dotLen = 0;
                if (contractInfo != null)
                {
                    info.name = contractInfo.ContractFName;
                    dotLen = GlobalFunctions.getMoneyDotLength(contractInfo);
                    info.currencyName = contractInfo.CurrencyFName;
                    info.currencyNo = contractInfo.CommodityFCurrencyNo;
                    info.jiaoyisuo_code = contractInfo.FExchangeNo;
                }

                info.buySale = getBuySaleByCode(tmpInfo.buySale);
                info.tradeNumber = tmpInfo.orderNumber;

                // Market orders (types 2 and 4) leave tradePrice untouched, so a new order keeps
                // no price and an existing one keeps its old value.
                if (tmpInfo.priceType != "2" && tmpInfo.priceType != "4")//市价=2 市价即成剩转限=4
                {
                    info.tradePrice = GlobalFunctions.getFormatMoney(tmpInfo.orderPrice, dotLen);
                }

                info.okNumber = tmpInfo.filledNumber;
                // The average fill price gets two more decimals than the order price; with a
                // dotLen of 2 it is shown with 4.
                info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, dotLen + 2);

                info.localNo = tmpInfo.localNo;
                // Every local number seen is passed to updateMaxLocalNo, including those of orders
                // already known.
                updateMaxLocalNo(info.localNo);

                info.systemNo = tmpInfo.systemNo;

                info.time = tmpInfo.orderTime;
                info.submitTime = tmpInfo.orderTime;
                info.date = tmpInfo.orderDate;

                info.fillType = tmpInfo.tradeType;//1 普通交易 9平仓交易

                info.userId = tmpInfo.userId;
                info.chedanUser = tmpInfo.cancelUserId;
                info.xiadanUser = tmpInfo.userId;

                info.addReduce = GlobalFunctions.getAddReduceByCode(tmpInfo.addReduce);
                info.priceType = tmpInfo.priceType;
                info.orderType = getOrderTypeByCd(info.priceType);

                info.accountNo = tmpInfo.accountNo;

                // Status is cleared first, so an order state outside 1–7 leaves it empty. States
                // 1, 7 and unknown ones leave responseInfo with whatever value it already had.
                info.status = "";

                //1-用户请求 2-已排队 3-部分成交 4-完全成交 5-已撤消 6-已撤单 7-指令失败
                if (GlobalFunctions.nvl(tmpInfo.orderState) == "1")
                {
                    info.status = GlobalConstants.TRADE_STATUS_YIQINGQIU;
                }
                else if (GlobalFunctions.nvl(tmpInfo.orderState) == "2")
                {
                    info.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                    info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                }
                else if (GlobalFunctions.nvl(tmpInfo.orderState) == "3")
                {
                    info.status = GlobalConstants.TRADE_STATUS_BUFEN;
                    info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                }
                else if (GlobalFunctions.nvl(tmpInfo.orderState) == "4")
                {
                    info.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                    info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                }
                else if (GlobalFunctions.nvl(tmpInfo.orderState) == "5")
                {
                    info.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                    info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;
                    info.chedanTime = tmpInfo.cancelTime;
                    info.chedanUser = tmpInfo.cancelUserId;
                }
                else if (GlobalFunctions.nvl(tmpInfo.orderState) == "6")
                {
                    info.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                    info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS_CANCELED;
                    info.chedanTime = tmpInfo.cancelTime;
                    info.chedanUser = tmpInfo.cancelUserId;
                }
                else if (GlobalFunctions.nvl(tmpInfo.orderState) == "7")
                {
                    info.status = GlobalConstants.TRADE_STATUS_ZHILING_FAIL;
                }
                // Row colors depend on status and on buy or sell; nvl keeps an empty status from
                // reaching getStatusColor as null.
                info.cellFontColor = getStatusColor(GlobalFunctions.nvl(info.status));
                info.cellFontColor2 = getBuySaleFontColor(info.buySale);

                // A missing filled quantity becomes "0", so the PaseInt comparison below and later
                // remaining-quantity arithmetic use a number.
                if (String.IsNullOrEmpty(info.okNumber))
                {
                    info.okNumber = "0";
                }

                // Any order with at least one filled unit has its fill column shown in red.
                if (GlobalFunctions.PaseInt(info.okNumber) > 0)
                {
                    info.cellFontColor4 = System.Drawing.Brushes.Red;
                }

                if (string.IsNullOrEmpty(info.okAdvPrice))
                {
                    info.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLen);
                }

                info.tradeType = getTradeTypeNameByCode(tmpInfo.FIsRiskOrder);
                info.triggerPrice = GlobalFunctions.getFormatMoney(tmpInfo.triggerPrice, dotLen);
                // An empty formatted trigger price falls back to zero at the contract's precision,
                // e.g. "0.00" when dotLen is 2.
                info.triggerPrice = string.IsNullOrEmpty(info.triggerPrice) ? GlobalFunctions.getFormatMoney("0", dotLen) : info.triggerPrice;

                info.validDate = getValidateByCode(tmpInfo.validDate);

                info.MaxShow = tmpInfo.MaxShow;
                info.MinQty = tmpInfo.MinQty;

                // Each pass through here resets shouxufei to zero at moneyDotLen, replacing any
                // value already on the object.
                info.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                //止损止盈设置
                if (tmpInfo.FIsRiskOrder == "Y")
                {
                    // Only risk orders whose local number starts with the stop-loss/take-profit
                    // prefix are linked back to a setting.
                    if (info.localNo.StartsWith(GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
                    {
                        // Substring(2) drops the first two characters, so a local number made of a
                        // two-character prefix followed by 123 gives yingsunNo "123".
                        info.yingsunNo = info.localNo.Substring(2);
                        var yingsunSetInfo = GlobalValues.yingsunsetDataList.FirstOrDefault(item => item.yingSunNo == info.yingsunNo);
                        if (yingsunSetInfo != null)
                        {
                            // Fully filled maps the setting to status code 5, partly filled to 4,
                            // and either cancel state to 3; other states leave the setting
                            // unchanged.
                            if (info.status == GlobalConstants.TRADE_STATUS_WANQUAN)
                            {
                                yingsunSetInfo.status = GlobalFunctions.getYingSunSetStatusNameByCode("5");
                                yingsunSetInfo.filledQuantity = info.okNumber;
                            }
                            else if (info.status == GlobalConstants.TRADE_STATUS_BUFEN)
                            {
                                yingsunSetInfo.status = GlobalFunctions.getYingSunSetStatusNameByCode("4");
                                yingsunSetInfo.filledQuantity = info.okNumber;
                            }
                            else if (info.status == GlobalConstants.TRADE_STATUS_YICHEDAN || info.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                            {
                                yingsunSetInfo.status = GlobalFunctions.getYingSunSetStatusNameByCode("3");
                                yingsunSetInfo.filledQuantity = info.okNumber;
                                // The canceled quantity is ordered minus filled; 10 ordered and 3
                                // filled gives "7".
                                yingsunSetInfo.canceledQuantity = (GlobalFunctions.PaseInt(info.tradeNumber) - GlobalFunctions.PaseInt(info.okNumber)).ToString();
                            }
                        }
                    }
                }

                // The exchange code, possibly replaced from the contract data above, decides which
                // GuaDan update receives the order.
                if (GlobalFunctions.isInnerFuturesContract(info.jiaoyisuo_code))
                {
                    updateGuaDanDataInnerByWeituoInfo(info);
                }
                else
                {
                    updateGuaDanDataByWeituoInfo(info);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

    }
}
