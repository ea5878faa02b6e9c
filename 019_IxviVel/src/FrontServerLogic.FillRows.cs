/*
 * Turns one fill report (FilledResponseInfo) into a ChengJiaoDetailInfo row and files it in the
 * fill-detail list of one market: domestic futures, CN stocks, spot gold, or the HK, KRX and SGXQ
 * stock lists. Each method copies the report's fields and looks up contract and quote data for the
 * name, currency and number of price decimals. It then looks for the matching order (WeiTuoInfo),
 * so the row takes that order's local number, system number, price and type. When the order is
 * found, its commission is added to and its pending-order (GuaDan) entry is refreshed; for
 * futures, its average fill price and filled count are also updated. The row is then inserted at
 * the head of a shared list under that list's lock through main.Invoke, and each method catches
 * and logs any exception instead of letting it reach the caller.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using HPSocketCS;
using BaseLib;
using CommonClassLib;
using BaseLib.Bean;
using System.Windows.Forms;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Handles a futures fill. If the contract is unknown, it hands off to
        /// addFilledDataNoContractFuture; otherwise it builds the row. Unlike the stock handlers,
        /// it finds the order by order number, adds this fill into the order's average price,
        /// filled count and commission, and pushes the order to updateGuaDanDataInnerByWeituoInfo.
        /// It is also the only handler here that calls
        /// generateChengJiaoTotalDataAccordingToChengJiaoDetailInfoInner once the row is in the
        /// list.
        /// </summary>
        public void addFilledDataInner(FilledResponseInfo tmpInfo)
        {
            try
            {
                ChengJiaoDetailInfo cjInfo = new ChengJiaoDetailInfo();
                // A null filledNo throws here, and the catch at the end logs it, so the fill is
                // dropped before anything shared is touched.
                cjInfo.filledNo = tmpInfo.filledNo.Trim();
                // The raw codes are turned into display values by GlobalFunctions. When an order
                // is found below, addReduce is replaced by that order's value.
                cjInfo.addReduce = GlobalFunctions.getAddReduceByCode(tmpInfo.addReduce);
                cjInfo.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.buySale);
                cjInfo.deliveryDate = tmpInfo.deliveryDate;
                cjInfo.deliveryDateDisplay = GlobalFunctions.getDateDisplay(tmpInfo.deliveryDate);
                cjInfo.code = tmpInfo.code;
                cjInfo.jiaoyisuo_code = tmpInfo.exchangeCode;

                // The contract is keyed by both code and exchange. Without it, the whole report
                // goes to the no-contract handler, and this method returns without inserting
                // anything itself.
                UseContract Contractinfo = GlobalFunctions.getContractInfoByCodeAndExchange(cjInfo.code, cjInfo.jiaoyisuo_code);
                if (Contractinfo == null)
                {
                    addFilledDataNoContractFuture(tmpInfo);
                    return;
                }
                // stockInfo may be null even when the contract exists. The lines below then leave
                // the row's name and currency name at whatever ChengJiaoDetailInfo starts with.
                StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(cjInfo.code, cjInfo.jiaoyisuo_code);
                int dotLen_=0;
                if (Contractinfo != null)
                {
                    cjInfo.name = stockInfo != null ? stockInfo.name : cjInfo.name;
                    // The price decimals come from the contract, not from stockInfo, so the fill
                    // price is formatted even when no quote data is loaded.
                    dotLen_ = GlobalFunctions.getMoneyDotLength_Carry(Contractinfo);
                    cjInfo.currencyName = stockInfo != null ? stockInfo.currencyNo : cjInfo.currencyName;
                    cjInfo.currencyNo = Contractinfo.CommodityFCurrencyNo;
                    cjInfo.tradeAddress = Contractinfo.FExchangeNo;
                    // codeType is the translated commodity type, and it is what selects the option
                    // premium branch further down.
                    cjInfo.codeType = getHeYueTypeName(Contractinfo.FCommodityType);
                }
                cjInfo.HTSCode = tmpInfo.HTSCode;
                cjInfo.localNo = tmpInfo.localNo;
                cjInfo.systemNo = tmpInfo.systemNo;
                // okAdvPrice is kept as a formatted string; the premium and average-price steps
                // parse it back with PaseDecimal.
                cjInfo.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, dotLen_);
                cjInfo.okNumber = tmpInfo.filledNumber;
                // Each new fill starts with nothing closed against it.
                cjInfo.pingcangNumber = "0";
                // An empty order number or the literal "0" counts as no order and is stored as "".
                // The lookup key at the order search then ends right after the split character,
                // with nothing after it.
                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    cjInfo.orderNo = tmpInfo.orderNo.Trim();
                }
                else
                {
                    cjInfo.orderNo = "";
                }
                // Commission uses the global money decimals rather than the contract's price
                // decimals, so it is formatted the same way for every contract.
                cjInfo.shouxufei = GlobalFunctions.getFormatMoney(tmpInfo.commsion, GlobalValues.moneyDotLen);
                cjInfo.time = tmpInfo.filledTime;
                cjInfo.date = tmpInfo.filledDate;
                cjInfo.accountNo = tmpInfo.accountNo;
                cjInfo.cellFontColor= getBuySaleFontColor(cjInfo.buySale);
                cjInfo.tradeAccountNo = cjInfo.accountNo;

                // For fill types "C" and "T", the row gets the fixed trade-type label, its own
                // fill price as trade price, and the single-leg combination constant. If an order
                // is matched below, tradePrice and tradeType are overwritten by the order's
                // values, and only zuheType survives.
                if (tmpInfo.filledType=="C" ||tmpInfo.filledType=="T")
                {
                    cjInfo.tradeType = "调期单";
                    cjInfo.tradePrice = cjInfo.okAdvPrice;
                    cjInfo.zuheType = GlobalConstants.TRADE_ZUHETYPE_DANTUI_HEYUE;
                }
                // For options, the premium is the real price times the real unit value times the
                // filled quantity. For example, a real price of 2.5, a unit of 10 and 4 lots give
                // 100.
                if (cjInfo.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                {
                    decimal tmpUnit = GlobalFunctions.getRealUnitValue(Contractinfo);
                    decimal sum = GlobalFunctions.getRealPrice(Contractinfo, GlobalFunctions.PaseDecimal(cjInfo.okAdvPrice)) * tmpUnit * GlobalFunctions.PaseInt(cjInfo.okNumber);
                    // Buys are stored as negative premium and sells as positive, so the 100 above
                    // becomes -100 for a buy.
                    if ( cjInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        sum *= -1;
                    }
                    cjInfo.royalty = GlobalFunctions.getFormatMoney(sum.ToString(), GlobalValues.moneyDotLen);
                }

                // The order is matched by exchange code, the split character and the order number.
                // The stock handlers below match by system number instead.
                WeiTuoInfo wtInfo = GlobalFunctions.getWeituoInfoByOrderNo(cjInfo.jiaoyisuo_code+GlobalConstants.ExchangeAndContract_SplitChar+ cjInfo.orderNo);
                if (wtInfo != null)
                {
                    // The order's identifiers, price, type and open/close flag take precedence
                    // over those carried in the fill report.
                    cjInfo.localNo = wtInfo.localNo;
                    cjInfo.systemNo = wtInfo.systemNo;
                    cjInfo.tradePrice = wtInfo.tradePrice;
                    cjInfo.tradeType = wtInfo.orderType;
                    cjInfo.addReduce = wtInfo.addReduce;

                    // Accumulation into the order is skipped while the fill list is being
                    // refreshed or InnerTradeFlag is set. Outside those modes, every fill handled
                    // here adds to the order's running totals.
                    if (!GlobalValues.isFrushFilledDataList&&!GlobalValues.InnerTradeFlag)
                    {
                        if (stockInfo != null)
                        {
                            // This is a quantity-weighted average of the stored unrounded average
                            // and this fill. For example, 2 lots at 100 followed by a 3-lot fill
                            // at 105 give (200 + 315) / 5 = 103. It must run before okNumber is
                            // increased on the next lines, or the old quantity would be counted
                            // twice.
                            wtInfo.ActOkAdvPrice = ((GlobalFunctions.PaseDecimal(wtInfo.ActOkAdvPrice) * GlobalFunctions.PaseInt(wtInfo.okNumber) + GlobalFunctions.PaseDecimal(cjInfo.okAdvPrice) * GlobalFunctions.PaseInt(cjInfo.okNumber)) / (GlobalFunctions.PaseInt(wtInfo.okNumber) + GlobalFunctions.PaseInt(cjInfo.okNumber))).ToString();
                            // The display price is rounded with stockInfo.getDotLen(0), while
                            // ActOkAdvPrice keeps the unrounded value. That way the next fill
                            // averages against the exact figure and rounding does not build up.
                            wtInfo.okAdvPrice = GlobalFunctions.getFormatMoney(wtInfo.ActOkAdvPrice.ToString(), stockInfo.getDotLen(0));
                            // The filled count grows by this fill's quantity, for example from 2
                            // to 5 in the case above. This step is skipped together with the price
                            // when stockInfo is null.
                            wtInfo.okNumber = (GlobalFunctions.PaseInt(wtInfo.okNumber) + GlobalFunctions.PaseInt(cjInfo.okNumber)).ToString();
                        }
                        // Commission is summed as decimals and reformatted. For example, 1.50
                        // already on the order plus 2.25 from this fill gives 3.75.
                        wtInfo.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(wtInfo.shouxufei) + GlobalFunctions.PaseDecimal(cjInfo.shouxufei)).ToString(), GlobalValues.moneyDotLen);
                    }
                    // The order is pushed on with "insert" whenever it was found, including during
                    // a refresh when its totals were left untouched.
                    updateGuaDanDataInnerByWeituoInfo(wtInfo, "insert");
                }

                // The row is inserted at index 0, so the newest fill is first. The insertion runs
                // through main.Invoke and also holds the lock on the list object itself, which
                // other code locking the same list relies on.
                main.Invoke(
                    new Action(() =>
                    {
                        lock (GlobalValues.ChengJiaoDetailDataListFuturesCN)
                        {
                            GlobalValues.ChengJiaoDetailDataListFuturesCN.Insert(0, cjInfo);

                        }
                    }
                    ));
                // Totals are rebuilt from this row only after it is in the detail list. An
                // exception thrown here is logged, but the row has already been inserted.
                generateChengJiaoTotalDataAccordingToChengJiaoDetailInfoInner(cjInfo);
            }
            catch (Exception ex)
            {
                // Any failure in the steps above is only logged. If it happens after the order was
                // updated but before the insertion, the order keeps the added totals without a
                // matching row.
                GlobalFunctions.logException(ex);
            }
            return;
        }

        /// <summary>
        /// Handles a CN stock fill. There is no fallback for an unknown contract: the row is still
        /// built and inserted, just without name, currency, exchange or type. The order is matched
        /// by system number; only its commission is added to, and its entry in
        /// GuaDanDataListStockCN is refreshed from it.
        /// </summary>
        public void addFilledDataStockCN(FilledResponseInfo tmpInfo)
        {
            try
            {
                ChengJiaoDetailInfo cjInfo = new ChengJiaoDetailInfo();
                cjInfo.filledNo = tmpInfo.filledNo;
                cjInfo.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.buySale);
                // The code is trimmed before the contract and quote lookups, so padded codes still
                // match. A null code throws and the fill is dropped through the catch.
                cjInfo.code = tmpInfo.code.Trim();
                cjInfo.jiaoyisuo_code = tmpInfo.exchangeCode;

                ContractStockHK Contractinfo = GlobalFunctions.getContractInfoStock(cjInfo.code);
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(cjInfo.code);
                int dotLen_ = 0;
                // Both the contract and the quote must be found. If either is missing, the
                // descriptive fields stay unset and dotLen_ stays 0 for the price formatting.
                if (Contractinfo != null && stockInfo != null)
                {
                    cjInfo.name = stockInfo.name;
                    // The decimals depend on the quote's previous trade price, so the same stock
                    // can be formatted with a different precision as its price level changes.
                    dotLen_ = stockInfo.getDotLen(GlobalFunctions.PaseDecimal(stockInfo.oldTradePrice));
                    cjInfo.currencyName = Contractinfo.FCurrencyNo;
                    cjInfo.currencyNo = Contractinfo.FCurrencyNo;
                    cjInfo.tradeAddress = Contractinfo.FExchangeNo;
                    cjInfo.codeType = Contractinfo.FCommodityType;
                }
                cjInfo.HTSCode = tmpInfo.HTSCode;
                cjInfo.localNo = tmpInfo.localNo;
                cjInfo.systemNo = tmpInfo.systemNo;
                cjInfo.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, dotLen_);
                cjInfo.okNumber = tmpInfo.filledNumber;
                cjInfo.pingcangNumber = "0";
                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    // Unlike the futures handler, the order number is stored untrimmed.
                    cjInfo.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    cjInfo.orderNo = "";
                }
                cjInfo.shouxufei = GlobalFunctions.getFormatMoney(tmpInfo.commsion, GlobalValues.moneyDotLen);
                cjInfo.time = tmpInfo.filledTime;
                cjInfo.date = tmpInfo.filledDate;
                cjInfo.accountNo = tmpInfo.accountNo;
                cjInfo.cellFontColor = getBuySaleFontColor(cjInfo.buySale);
                cjInfo.tradeAccountNo = cjInfo.accountNo;

                // The order key is exchange code, split character and the fill's system number.
                // With no system number, the key ends at the split character.
                WeiTuoInfo wtInfo = GlobalFunctions.getWeituoInfoBySystemNo( cjInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + cjInfo.systemNo);
                if (wtInfo != null)
                {
                    cjInfo.localNo = wtInfo.localNo;
                    cjInfo.systemNo = wtInfo.systemNo;
                    cjInfo.tradePrice = wtInfo.tradePrice;
                    cjInfo.tradeType = wtInfo.orderType;

                    // Only commission is accumulated, and only outside a refresh. The order's
                    // filled count and average price are not changed here.
                    if (!GlobalValues.isFrushFilledDataList)
                        wtInfo.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(wtInfo.shouxufei) + GlobalFunctions.PaseDecimal(cjInfo.shouxufei)).ToString(), GlobalValues.moneyDotLen);

                    GuaDanInfo tmpGuaDanInfo = null;
                    // The pending-order entry is only searched for when the order has an order
                    // number, since the match is on orderNo.
                    if (!GlobalFunctions.isNull(wtInfo.orderNo))
                    {
                        lock (GlobalValues.GuaDanDataListStockCN)
                        {
                            // The first entry with the same order number is taken, and the lookup
                            // holds the list's lock.
                            tmpGuaDanInfo = GlobalValues.GuaDanDataListStockCN.FirstOrDefault(p => p.orderNo == wtInfo.orderNo);
                        }
                    }

                    if (tmpGuaDanInfo != null)
                    {
                        // The entry mirrors the order's current fields. The remaining quantity is
                        // the order quantity minus the filled count: for example, 10 ordered and 4
                        // filled leave 6.
                        tmpGuaDanInfo.okAdvPrice = wtInfo.okAdvPrice;
                        tmpGuaDanInfo.okNumber = wtInfo.okNumber;
                        tmpGuaDanInfo.restNumber = (GlobalFunctions.PaseInt(wtInfo.tradeNumber) - GlobalFunctions.PaseInt(wtInfo.okNumber)).ToString();
                        tmpGuaDanInfo.status = wtInfo.status;
                        tmpGuaDanInfo.shouxufei = wtInfo.shouxufei;
                    }
                }

                // The insertion goes to the CN stock list head, routed and locked the same way as
                // in the futures handler.
                main.Invoke(
                    new Action(() =>
                    {
                        lock (GlobalValues.ChengJiaoDetailDataListStockCN)
                        {
                            GlobalValues.ChengJiaoDetailDataListStockCN.Insert(0, cjInfo);

                        }
                    }
                    ));
            }
            catch (Exception ex)
            {
                // As above, a failure is only logged, and the row is not inserted if the failure
                // comes before main.Invoke.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Handles a spot gold fill. It follows the CN stock flow: no fallback for an unknown
        /// contract, order match by system number, and commission-only accumulation. It adds a
        /// mapping of the open/close code and a trade price taken from the report, and refreshes
        /// GuaDanDataListSpot.
        /// </summary>
        public void addFilledDataSpotGold(FilledResponseInfo tmpInfo)
        {
            try
            {
                ChengJiaoDetailInfo cjInfo = new ChengJiaoDetailInfo();
                cjInfo.filledNo = tmpInfo.filledNo;
                cjInfo.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.buySale);
                cjInfo.code = tmpInfo.code.Trim();
                cjInfo.jiaoyisuo_code = tmpInfo.exchangeCode;

                ContractStockHK Contractinfo = GlobalFunctions.getContractInfoStock(cjInfo.code);
                // The contract comes from the general stock contract lookup, while the quote comes
                // from the spot gold source. Both are needed for the descriptive fields.
                StockInfo stockInfo = GlobalFunctions.getStockInfoSpotGold(cjInfo.code);
                int dotLen_ = 0;
                if (Contractinfo != null && stockInfo != null)
                {
                    cjInfo.name = stockInfo.name;
                    dotLen_ = stockInfo.getDotLen(GlobalFunctions.PaseDecimal(stockInfo.oldTradePrice));
                    cjInfo.currencyName = Contractinfo.FCurrencyNo;
                    cjInfo.currencyNo = Contractinfo.FCurrencyNo;
                    cjInfo.tradeAddress = Contractinfo.FExchangeNo;
                    cjInfo.codeType = Contractinfo.FCommodityType;
                }
                cjInfo.HTSCode = tmpInfo.HTSCode;
                cjInfo.localNo = tmpInfo.localNo;
                cjInfo.systemNo = tmpInfo.systemNo;
                cjInfo.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, dotLen_);
                cjInfo.okNumber = tmpInfo.filledNumber;
                cjInfo.pingcangNumber = "0";
                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    cjInfo.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    cjInfo.orderNo = "";
                }
                cjInfo.shouxufei = GlobalFunctions.getFormatMoney(tmpInfo.commsion, GlobalValues.moneyDotLen);
                cjInfo.time = tmpInfo.filledTime;
                cjInfo.date = tmpInfo.filledDate;
                cjInfo.accountNo = tmpInfo.accountNo;

                // The codes "0", "1" and "2" become the auto, open and close constants. Any other
                // value is passed through unchanged, so an unexpected code still shows in the row.
                if (tmpInfo.addReduce == "0")
                {
                    cjInfo.addReduce = GlobalConstants.TRADE_KAIPING_AUTO;
                }
                else if (tmpInfo.addReduce == "1")
                {
                    cjInfo.addReduce = GlobalConstants.TRADE_KAIPING_KAICANG;
                }
                else if (tmpInfo.addReduce == "2")
                {
                    cjInfo.addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                }
                else
                {
                    cjInfo.addReduce = tmpInfo.addReduce;
                }
                cjInfo.cellFontColor = getBuySaleFontColor(cjInfo.buySale);
                cjInfo.tradeAccountNo = cjInfo.accountNo;

                //该字段存储交易价格
                cjInfo.tradePrice = tmpInfo.errorCode;
                // Only the part of the exchange code before the first '_' is used for the order
                // key, so "XYZ_1" is looked up under "XYZ". A code without '_' is used whole.
                var sjysCode = cjInfo.jiaoyisuo_code.Split('_')[0];
                WeiTuoInfo wtInfo = GlobalFunctions.getWeituoInfoBySystemNo(sjysCode + GlobalConstants.ExchangeAndContract_SplitChar + cjInfo.systemNo);
                if (wtInfo != null)
                {
                    cjInfo.localNo = wtInfo.localNo;
                    cjInfo.systemNo = wtInfo.systemNo;
                    // When an order is found, its trade price replaces the value copied from the
                    // report above.
                    cjInfo.tradePrice = wtInfo.tradePrice;
                    cjInfo.tradeType = wtInfo.orderType;

                    if (!GlobalValues.isFrushFilledDataList)
                        wtInfo.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(wtInfo.shouxufei) + GlobalFunctions.PaseDecimal(cjInfo.shouxufei)).ToString(), GlobalValues.moneyDotLen);

                    GuaDanInfo tmpGuaDanInfo = null;
                    if (!GlobalFunctions.isNull(wtInfo.orderNo))
                    {
                        // The pending-order lookup uses the spot list and its lock.
                        lock (GlobalValues.GuaDanDataListSpot)
                        {
                            tmpGuaDanInfo = GlobalValues.GuaDanDataListSpot.FirstOrDefault(p => p.orderNo == wtInfo.orderNo);
                        }
                    }

                    if (tmpGuaDanInfo != null)
                    {
                        tmpGuaDanInfo.okAdvPrice = wtInfo.okAdvPrice;
                        tmpGuaDanInfo.okNumber = wtInfo.okNumber;
                        tmpGuaDanInfo.restNumber = (GlobalFunctions.PaseInt(wtInfo.tradeNumber) - GlobalFunctions.PaseInt(wtInfo.okNumber)).ToString();
                        tmpGuaDanInfo.status = wtInfo.status;
                        tmpGuaDanInfo.shouxufei = wtInfo.shouxufei;
                    }
                }

                // The new row goes to the head of the spot fill list.
                main.Invoke(
                    new Action(() =>
                    {
                        lock (GlobalValues.ChengJiaoDetailDataListSpot)
                        {

                            GlobalValues.ChengJiaoDetailDataListSpot.Insert(0, cjInfo);
                        }
                    }
                    ));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Handles an HK stock fill. Reports with an unknown contract go to
        /// addFilledDataNoContractStock. This handler keeps the raw open/close code with a
        /// description of it and the broker list, matches the order by system number, and refreshes
        /// the HKEX pending-order list. Its lists live on TradeDataManager.StockHKEX rather than
        /// GlobalValues.
        /// </summary>
        public void addFilledDataStockHK(FilledResponseInfo tmpInfo)
        {
            try
            {
                ChengJiaoDetailInfo cjInfo = new ChengJiaoDetailInfo();
                cjInfo.filledNo = tmpInfo.filledNo;
                cjInfo.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.buySale);
                cjInfo.deliveryDate = tmpInfo.deliveryDate;
                cjInfo.deliveryDateDisplay = GlobalFunctions.getDateDisplay(tmpInfo.deliveryDate);
                cjInfo.code = tmpInfo.code;
                cjInfo.jiaoyisuo_code = tmpInfo.exchangeCode;
                // The open/close code is kept as received, not mapped as in the futures and spot
                // handlers. The description is derived from that raw value.
                cjInfo.addReduce = tmpInfo.addReduce;
                cjInfo.OrderTradeType = GlobalFunctions.GetOrderTradeTypeDesc(cjInfo.addReduce);
                // The report's broker list is assigned to the row directly.
                cjInfo.FillBrokerList = tmpInfo.FillBrokerList; 
                ContractStockHK Contractinfo = GlobalFunctions.getContractInfoStockHK(cjInfo.code);
                if (Contractinfo == null)
                {
                    // The no-contract handler takes over the whole report, and this method returns
                    // without building a row.
                    addFilledDataNoContractStock(tmpInfo);
                    return;
                }
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(cjInfo.code);
                int dotLen_ = 0;
                if (Contractinfo != null && stockInfo != null)
                {
                    cjInfo.name = stockInfo.name;
                    dotLen_ = stockInfo.getDotLen(GlobalFunctions.PaseDecimal(stockInfo.oldTradePrice));
                    cjInfo.currencyName = Contractinfo.FCurrencyNo;
                    cjInfo.currencyNo = Contractinfo.FCurrencyNo;
                    cjInfo.tradeAddress = Contractinfo.FExchangeNo;
                    cjInfo.codeType = Contractinfo.FCommodityType;
                }
                cjInfo.HTSCode = tmpInfo.HTSCode;
                cjInfo.localNo = tmpInfo.localNo;
                cjInfo.systemNo = tmpInfo.systemNo;
                cjInfo.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, dotLen_);
                cjInfo.okNumber = tmpInfo.filledNumber;
                cjInfo.pingcangNumber = "0";
                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    cjInfo.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    cjInfo.orderNo = "";
                }
                cjInfo.shouxufei = GlobalFunctions.getFormatMoney(tmpInfo.commsion, GlobalValues.moneyDotLen);
                cjInfo.time = tmpInfo.filledTime;
                cjInfo.date = tmpInfo.filledDate;
                cjInfo.accountNo = tmpInfo.accountNo;

                cjInfo.cellFontColor = getBuySaleFontColor(cjInfo.buySale);
                cjInfo.tradeAccountNo = cjInfo.accountNo;

                // Fill types "C" and "T" get the same label, price and combination treatment as in
                // the futures handler. A matched order still overrides tradePrice and tradeType.
                if (tmpInfo.filledType == "C" || tmpInfo.filledType == "T")
                {
                    cjInfo.tradeType = "调期单";
                    cjInfo.tradePrice = cjInfo.okAdvPrice;
                    cjInfo.zuheType = GlobalConstants.TRADE_ZUHETYPE_DANTUI_HEYUE;
                }

                // The code is not trimmed in this handler, so the contract lookup and the order
                // key use it exactly as received.
                WeiTuoInfo wtInfo = GlobalFunctions.getWeituoInfoBySystemNo(cjInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + cjInfo.systemNo);

                if (wtInfo != null)
                {
                    cjInfo.localNo = wtInfo.localNo;
                    cjInfo.systemNo = wtInfo.systemNo;
                    cjInfo.tradePrice = wtInfo.tradePrice;
                    cjInfo.tradeType = wtInfo.orderType;

                    if (!GlobalValues.isFrushFilledDataList)
                        wtInfo.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(wtInfo.shouxufei) + GlobalFunctions.PaseDecimal(cjInfo.shouxufei)).ToString(), GlobalValues.moneyDotLen);

                    GuaDanInfo tmpGuaDanInfo = null;
                    if (!GlobalFunctions.isNull(wtInfo.orderNo))
                    {
                        // The pending-order lookup and its lock use the HKEX list.
                        lock (TradeDataManager.StockHKEX.GuaDanDataList)
                        {
                            tmpGuaDanInfo = TradeDataManager.StockHKEX.GuaDanDataList.FirstOrDefault(p => p.orderNo == wtInfo.orderNo);
                        }
                    }

                    if (tmpGuaDanInfo != null)
                    {
                        tmpGuaDanInfo.okAdvPrice = wtInfo.okAdvPrice;
                        tmpGuaDanInfo.okNumber = wtInfo.okNumber;
                        tmpGuaDanInfo.restNumber = (GlobalFunctions.PaseInt(wtInfo.tradeNumber) - GlobalFunctions.PaseInt(wtInfo.okNumber)).ToString();
                        tmpGuaDanInfo.status = wtInfo.status;
                        tmpGuaDanInfo.shouxufei = wtInfo.shouxufei;
                    }
                }

                main.Invoke(
                    new Action(() =>
                    {
                        // The new row goes to the head of the HKEX fill-detail list.
                        lock (TradeDataManager.StockHKEX.ChengJiaoDetailDataList)
                        {
                            TradeDataManager.StockHKEX.ChengJiaoDetailDataList.Insert(0, cjInfo);

                        }
                    }
                    ));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Handles a KRX stock fill. It follows the same steps as the HK handler, without the
        /// open/close code, trade type description and broker list. The contract comes from the KRX
        /// lookup, and the results go to TradeDataManager.StockKRX.
        /// </summary>
        public void addFilledDataStockKRX(FilledResponseInfo tmpInfo)
        {
            try
            {
                ChengJiaoDetailInfo cjInfo = new ChengJiaoDetailInfo();
                cjInfo.filledNo = tmpInfo.filledNo;
                cjInfo.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.buySale);
                cjInfo.deliveryDate = tmpInfo.deliveryDate;
                cjInfo.deliveryDateDisplay = GlobalFunctions.getDateDisplay(tmpInfo.deliveryDate);
                cjInfo.code = tmpInfo.code;
                cjInfo.jiaoyisuo_code = tmpInfo.exchangeCode;
                ContractStockHK Contractinfo = GlobalFunctions.getContractInfoStockKRX(cjInfo.code);
                if (Contractinfo == null)
                {
                    // An unknown KRX contract is passed to the same no-contract stock handler the
                    // HK path uses.
                    addFilledDataNoContractStock(tmpInfo);
                    return;
                }
                // The quote comes from the HK quote lookup, even though the contract comes from
                // the KRX lookup.
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(cjInfo.code);
                int dotLen_ = 0;
                if (Contractinfo != null && stockInfo != null)
                {
                    cjInfo.name = stockInfo.name;
                    dotLen_ = stockInfo.getDotLen(GlobalFunctions.PaseDecimal(stockInfo.oldTradePrice));
                    cjInfo.currencyName = Contractinfo.FCurrencyNo;
                    cjInfo.currencyNo = Contractinfo.FCurrencyNo;
                    cjInfo.tradeAddress = Contractinfo.FExchangeNo;
                    cjInfo.codeType = Contractinfo.FCommodityType;
                }
                cjInfo.HTSCode = tmpInfo.HTSCode;
                cjInfo.localNo = tmpInfo.localNo;
                cjInfo.systemNo = tmpInfo.systemNo;
                cjInfo.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, dotLen_);
                cjInfo.okNumber = tmpInfo.filledNumber;
                cjInfo.pingcangNumber = "0";
                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    cjInfo.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    cjInfo.orderNo = "";
                }
                cjInfo.shouxufei = GlobalFunctions.getFormatMoney(tmpInfo.commsion, GlobalValues.moneyDotLen);
                cjInfo.time = tmpInfo.filledTime;
                cjInfo.date = tmpInfo.filledDate;
                cjInfo.accountNo = tmpInfo.accountNo;
                cjInfo.cellFontColor = getBuySaleFontColor(cjInfo.buySale);
                cjInfo.tradeAccountNo = cjInfo.accountNo;

                if (tmpInfo.filledType == "C" || tmpInfo.filledType == "T")
                {
                    cjInfo.tradeType = "调期单";
                    cjInfo.tradePrice = cjInfo.okAdvPrice;
                    cjInfo.zuheType = GlobalConstants.TRADE_ZUHETYPE_DANTUI_HEYUE;
                }

                // The order is matched by exchange code and system number, as in the other stock
                // handlers.
                WeiTuoInfo wtInfo = GlobalFunctions.getWeituoInfoBySystemNo(cjInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + cjInfo.systemNo);

                if (wtInfo != null)
                {
                    cjInfo.localNo = wtInfo.localNo;
                    cjInfo.systemNo = wtInfo.systemNo;
                    cjInfo.tradePrice = wtInfo.tradePrice;
                    cjInfo.tradeType = wtInfo.orderType;

                    if (!GlobalValues.isFrushFilledDataList)
                        wtInfo.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(wtInfo.shouxufei) + GlobalFunctions.PaseDecimal(cjInfo.shouxufei)).ToString(), GlobalValues.moneyDotLen);

                    GuaDanInfo tmpGuaDanInfo = null;
                    if (!GlobalFunctions.isNull(wtInfo.orderNo))
                    {
                        // The pending-order lookup and its lock use the KRX list.
                        lock (TradeDataManager.StockKRX.GuaDanDataList)
                        {
                            tmpGuaDanInfo = TradeDataManager.StockKRX.GuaDanDataList.FirstOrDefault(p => p.orderNo == wtInfo.orderNo);
                        }
                    }

                    if (tmpGuaDanInfo != null)
                    {
                        tmpGuaDanInfo.okAdvPrice = wtInfo.okAdvPrice;
                        tmpGuaDanInfo.okNumber = wtInfo.okNumber;
                        tmpGuaDanInfo.restNumber = (GlobalFunctions.PaseInt(wtInfo.tradeNumber) - GlobalFunctions.PaseInt(wtInfo.okNumber)).ToString();
                        tmpGuaDanInfo.status = wtInfo.status;
                        tmpGuaDanInfo.shouxufei = wtInfo.shouxufei;
                    }
                }

                main.Invoke(
                    new Action(() =>
                    {
                        // The new row goes to the head of the KRX fill-detail list.
                        lock (TradeDataManager.StockKRX.ChengJiaoDetailDataList)
                        {
                            TradeDataManager.StockKRX.ChengJiaoDetailDataList.Insert(0, cjInfo);

                        }
                    }
                    ));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Handles an SGXQ stock fill. It follows the same steps as the KRX handler, with the
        /// contract from the SGXQ lookup and the results in the TradeDataManager.StockSGXQ lists.
        /// </summary>
        public void addFilledDataStockSGXQ(FilledResponseInfo tmpInfo)
        {
            try
            {
                ChengJiaoDetailInfo cjInfo = new ChengJiaoDetailInfo();
                cjInfo.filledNo = tmpInfo.filledNo;
                cjInfo.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.buySale);
                cjInfo.deliveryDate = tmpInfo.deliveryDate;
                cjInfo.deliveryDateDisplay = GlobalFunctions.getDateDisplay(tmpInfo.deliveryDate);
                cjInfo.code = tmpInfo.code;
                cjInfo.jiaoyisuo_code = tmpInfo.exchangeCode;
                ContractStockHK Contractinfo = GlobalFunctions.getContractInfoStockSGXQ(cjInfo.code);
                if (Contractinfo == null)
                {
                    // An unknown SGXQ contract is also routed to the shared no-contract stock
                    // handler.
                    addFilledDataNoContractStock(tmpInfo);
                    return;
                }
                // As with KRX, the quote comes from the HK quote lookup.
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(cjInfo.code);
                int dotLen_ = 0;
                if (Contractinfo != null && stockInfo != null)
                {
                    cjInfo.name = stockInfo.name;
                    dotLen_ = stockInfo.getDotLen(GlobalFunctions.PaseDecimal(stockInfo.oldTradePrice));
                    cjInfo.currencyName = Contractinfo.FCurrencyNo;
                    cjInfo.currencyNo = Contractinfo.FCurrencyNo;
                    cjInfo.tradeAddress = Contractinfo.FExchangeNo;
                    cjInfo.codeType = Contractinfo.FCommodityType;
                }
                cjInfo.HTSCode = tmpInfo.HTSCode;
                cjInfo.localNo = tmpInfo.localNo;
                cjInfo.systemNo = tmpInfo.systemNo;
                cjInfo.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, dotLen_);
                cjInfo.okNumber = tmpInfo.filledNumber;
                cjInfo.pingcangNumber = "0";
                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    cjInfo.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    cjInfo.orderNo = "";
                }
                cjInfo.shouxufei = GlobalFunctions.getFormatMoney(tmpInfo.commsion, GlobalValues.moneyDotLen);
                cjInfo.time = tmpInfo.filledTime;
                cjInfo.date = tmpInfo.filledDate;
                cjInfo.accountNo = tmpInfo.accountNo;
                cjInfo.cellFontColor = getBuySaleFontColor(cjInfo.buySale);
                cjInfo.tradeAccountNo = cjInfo.accountNo;

                if (tmpInfo.filledType == "C" || tmpInfo.filledType == "T")
                {
                    cjInfo.tradeType = "调期单";
                    cjInfo.tradePrice = cjInfo.okAdvPrice;
                    cjInfo.zuheType = GlobalConstants.TRADE_ZUHETYPE_DANTUI_HEYUE;
                }

                WeiTuoInfo wtInfo = GlobalFunctions.getWeituoInfoBySystemNo(cjInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + cjInfo.systemNo);

                if (wtInfo != null)
                {
                    cjInfo.localNo = wtInfo.localNo;
                    cjInfo.systemNo = wtInfo.systemNo;
                    cjInfo.tradePrice = wtInfo.tradePrice;
                    cjInfo.tradeType = wtInfo.orderType;

                    if (!GlobalValues.isFrushFilledDataList)
                        wtInfo.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(wtInfo.shouxufei) + GlobalFunctions.PaseDecimal(cjInfo.shouxufei)).ToString(), GlobalValues.moneyDotLen);

                    GuaDanInfo tmpGuaDanInfo = null;
                    if (!GlobalFunctions.isNull(wtInfo.orderNo))
                    {
                        // The pending-order lookup and its lock use the SGXQ list.
                        lock (TradeDataManager.StockSGXQ.GuaDanDataList)
                        {
                            tmpGuaDanInfo = TradeDataManager.StockSGXQ.GuaDanDataList.FirstOrDefault(p => p.orderNo == wtInfo.orderNo);
                        }
                    }

                    if (tmpGuaDanInfo != null)
                    {
                        tmpGuaDanInfo.okAdvPrice = wtInfo.okAdvPrice;
                        tmpGuaDanInfo.okNumber = wtInfo.okNumber;
                        tmpGuaDanInfo.restNumber = (GlobalFunctions.PaseInt(wtInfo.tradeNumber) - GlobalFunctions.PaseInt(wtInfo.okNumber)).ToString();
                        tmpGuaDanInfo.status = wtInfo.status;
                        tmpGuaDanInfo.shouxufei = wtInfo.shouxufei;
                    }
                }

                main.Invoke(
                    new Action(() =>
                    {
                        // The new row goes to the head of the SGXQ fill-detail list.
                        lock (TradeDataManager.StockSGXQ.ChengJiaoDetailDataList)
                        {
                            TradeDataManager.StockSGXQ.ChengJiaoDetailDataList.Insert(0, cjInfo);

                        }
                    }
                    ));
            }
            catch (Exception ex)
            {
                // A failure is only logged. If it happens before the insertion, the fill does not
                // appear in the SGXQ list.
                GlobalFunctions.logException(ex);
            }
        }

    }
}
