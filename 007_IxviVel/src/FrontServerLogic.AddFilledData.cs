/*
 * Turns incoming fill reports into fill-detail rows (ChengJiaoDetailInfo) for six markets:
 * domestic futures, domestic stocks, spot gold, and the HKEX, KRX and SGXQ stock venues. Each
 * method copies the report's fields and looks up contract and quote data to get the name,
 * currency, market and price decimals. It then finds the matching order record (WeiTuoInfo) and
 * takes over its local number, system number, price and order type. It adds the fill's commission
 * to that order and, outside the futures path, refreshes the matching pending-order row. Each
 * method ends by inserting the row at the top of its market's fill list, on the UI thread through
 * main.Invoke and under a lock on that list. Only the futures path also updates the order's
 * average fill price and filled quantity, pushes the order to the pending-order data, and rebuilds
 * the fill totals; any exception is logged and that fill is dropped.
 */
using System;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;

using BaseLib;
using CommonClassLib;
using BaseLib.Bean;
using MarketMessageConvert;
using BaseLib.Bean.Request;
using CTPInvoke.InteractiveObject;
using BaseLib.Bean.Response;
using HPSocketCS.Exception;
using BaseLib.Bean.BaseParam;
using System.Linq;
using BaseLib.Wpf.InnerMessage;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        //***********************************
        //成交回报处理
        //***********************************
        ///**
        // * 国内期货成交数据的处理
        // **/
        public void addFilledDataInner(CommonClassLib.FilledResponseInfo tmpInfo)
        {
            // Every lookup, parse and list update below runs inside this try, so a failure
            // anywhere before the Invoke means the row is never inserted and the only trace is the
            // logged exception.
            try
            {
                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();

                // Only the futures path trims filledNo; the other methods store the fill number
                // exactly as received.
                info.filledNo = tmpInfo.filledNo.Trim();
                // This mapped open/close value is provisional: when an order record is found
                // below, it is replaced with the order's own addReduce.
                info.addReduce = GlobalFunctions.getAddReduceByCode(tmpInfo.addReduce);
                info.buySale = getBuySaleByCode(tmpInfo.buySale);
                info.deliveryDate = tmpInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(tmpInfo.deliveryDate);
                info.code = tmpInfo.code;
                info.jiaoyisuo_code = tmpInfo.exchangeCode;

                // The futures contract is keyed by both code and exchange. If it is not found, the
                // report goes to addFilledDataNoContractFuture and nothing further happens here:
                // no order update, no list insert, no totals.
                UseContract contractInfo = GlobalFunctions.getContractInfoByCodeAndExchange(info.code, info.jiaoyisuo_code);
                if (contractInfo == null)
                {
                    addFilledDataNoContractFuture(tmpInfo);
                    return;
                }

                StockInfo stockInfoFutures = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.code, info.jiaoyisuo_code);
                //如果没有合约信息
                int moneyDotLen = 0;
                // contractInfo cannot be null at this point, so only the quote lookup decides this
                // branch. Without a quote, name, currency and codeType keep their initial values
                // and moneyDotLen stays 0 for the price formatting below.
                if (contractInfo != null && stockInfoFutures != null)
                {
                    info.name = stockInfoFutures.name;
                    moneyDotLen = GlobalFunctions.getMoneyDotLength_Carry(contractInfo);
                    info.currencyName = stockInfoFutures.currencyNo;
                    info.currencyNo = contractInfo.CommodityFCurrencyNo;
                    info.tradeAddress = contractInfo.FExchangeNo;
                    info.codeType = getHeYueTypeName(contractInfo.FCommodityType);
                }
                info.HTSCode = tmpInfo.HTSCode;
                info.localNo = tmpInfo.localNo;
                info.systemNo = tmpInfo.systemNo;
                // The price is stored as a formatted string; the option and averaging steps below
                // parse it back with PaseDecimal, so they work on the rounded value rather than
                // the raw report price.
                info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, moneyDotLen);
                info.okNumber = tmpInfo.filledNumber;
                info.pingcangNumber = "0";

                // An empty order number or "0" both mean no order number, which leaves the order
                // lookup key as just the exchange code followed by the split character.
                if (!String.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    info.orderNo = tmpInfo.orderNo.Trim();
                }
                else
                {
                    info.orderNo = "";
                }

                // Commission is formatted with the global GlobalValues.moneyDotLen, not the
                // per-contract moneyDotLen used for the fill price.
                info.shouxufei = GlobalFunctions.getFormatMoney(tmpInfo.commsion, GlobalValues.moneyDotLen);
                info.time = tmpInfo.filledTime;
                info.date = tmpInfo.filledDate;
                info.accountNo = tmpInfo.accountNo;

                info.cellFontColor = getBuySaleFontColor(info.buySale);
                info.tradeAccountNo = info.accountNo;
                // Fill types "C" and "T" get the 调期单 label, use the fill price as trade price and
                // the single-leg combination type. If an order record is found, tradeType and
                // tradePrice are overwritten, but zuheType is kept.
                if (tmpInfo.filledType == "C" || tmpInfo.filledType == "T")
                {
                    info.tradeType = "调期单";
                    info.tradePrice = info.okAdvPrice;
                    info.zuheType = GlobalConstants.TRADE_ZUHETYPE_DANTUI_HEYUE;
                }
                // For options, the premium is real price × real unit value × filled quantity, and
                // it is negative for buys. Example: real price 2.5, unit value 100 and quantity 3
                // give 750, stored as -750 for a buy and 750 for a sell.
                if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                {
                    decimal unitValueReal = GlobalFunctions.getRealUnitValue(contractInfo);
                    decimal moneyReal = GlobalFunctions.getRealPrice(contractInfo, GlobalFunctions.PaseDecimal(info.okAdvPrice)) * unitValueReal * GlobalFunctions.PaseInt(info.okNumber);
                    if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        moneyReal = -1 * moneyReal;
                    }
                    info.royalty = GlobalFunctions.getFormatMoney(moneyReal.ToString(), GlobalValues.moneyDotLen);
                }

                //查找委托回报信息
                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoByOrderNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo);
                // The futures order is located by exchange code + split character + orderNo; the
                // stock and spot methods key by systemNo instead.
                if (weituoInfo != null)
                {
                    // When the order is known, its identifiers, trade price, order type and
                    // open/close flag take precedence over the values copied from the fill report.
                    info.localNo = weituoInfo.localNo;
                    info.systemNo = weituoInfo.systemNo;
                    info.tradePrice = weituoInfo.tradePrice;
                    info.tradeType = weituoInfo.orderType;
                    info.addReduce = weituoInfo.addReduce;
                    // The order's running totals are changed only while the futures fill list is
                    // not being refreshed and InnerTradeFlag is false; otherwise the order keeps
                    // its existing average price, quantity and commission.
                    if (!AccountManager.FuturesCN.isFrushFilledDataList && !GlobalValues.InnerTradeFlag)
                    {
                        if (stockInfoFutures != null)
                        {
                            // This is a quantity-weighted average of the order's previous average
                            // and this fill. Example: previous average 100 on 2 lots plus a fill
                            // of 1 lot at 103 gives (200 + 103) / 3 = 101. It must run before
                            // okNumber is increased at the next steps, because it reads the old
                            // quantity. If both quantities are 0, the decimal division throws, the
                            // exception is logged and the fill is not inserted.
                            weituoInfo.ActOkAdvPrice = ((GlobalFunctions.PaseDecimal(weituoInfo.ActOkAdvPrice) * GlobalFunctions.PaseInt(weituoInfo.okNumber) + GlobalFunctions.PaseDecimal(info.okAdvPrice) * GlobalFunctions.PaseInt(info.okNumber)) / (GlobalFunctions.PaseInt(weituoInfo.okNumber) + GlobalFunctions.PaseInt(info.okNumber))).ToString();
                            // ActOkAdvPrice keeps the unrounded average as text, while okAdvPrice
                            // holds the display value rounded with the quote's getDotLen(0).
                            weituoInfo.okAdvPrice = GlobalFunctions.getFormatMoney(weituoInfo.ActOkAdvPrice.ToString(), stockInfoFutures.getDotLen(0));
                            weituoInfo.okNumber = (GlobalFunctions.PaseInt(weituoInfo.okNumber) + GlobalFunctions.PaseInt(info.okNumber)).ToString();
                        }
                        // The commission is added even when there is no quote, which is not the
                        // case for the price and quantity updates just above.
                        weituoInfo.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(weituoInfo.shouxufei) + GlobalFunctions.PaseDecimal(info.shouxufei)).ToString(), GlobalValues.moneyDotLen);
                    }
                    // The order, with any updated totals, is passed on with the "insert" action
                    // whether or not the totals were changed.
                    updateGuaDanDataInnerByWeituoInfo(weituoInfo, "insert");
                }

                // main.Invoke runs the insert on the UI thread and waits for it to finish. Index 0
                // keeps the newest fill first, and the lock serialises access with other users of
                // the same list.
                this.main.Invoke(new Action(() =>
                {
                    lock (GlobalValues.ChengJiaoDetailDataListFuturesCN)
                    {
                        GlobalValues.ChengJiaoDetailDataListFuturesCN.Insert(0, info);
                    }
                }));

                // Totals are rebuilt from this row only after it has been inserted; none of the
                // other fill methods do this step.
                generateChengJiaoTotalDataAccordingToChengJiaoDetailInfoInner(info);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        ///**
        // * 国内证券成交数据的处理
        // **/
        public void addFilledDataStockCN(CommonClassLib.FilledResponseInfo tmpInfo)
        {
            try
            {
                // Domestic stock fills have no early return for an unknown contract. The row is
                // still built and inserted, with name, currency and market left unset and 0 price
                // decimals.
                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();

                info.filledNo = tmpInfo.filledNo;
                info.buySale = getBuySaleByCode(tmpInfo.buySale);

                info.code = tmpInfo.code.Trim();
                info.jiaoyisuo_code = tmpInfo.exchangeCode;

                // The contract is found by code alone, and the quote comes from the HK stock quote
                // lookup, even though this is the domestic stock path.
                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStock(info.code);
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                //如果没有合约信息
                int moneyDotLen = 0;
                if (contractInfo != null && stockInfo != null)
                {
                    info.name = stockInfo.name;
                    // Price decimals depend on the quote's last trade price (oldTradePrice), so
                    // the same instrument can be formatted differently as its price level changes.
                    moneyDotLen = stockInfo.getDotLen(GlobalFunctions.PaseDecimal(stockInfo.oldTradePrice));
                    info.currencyName = contractInfo.FCurrencyNo;
                    info.currencyNo = contractInfo.FCurrencyNo;
                    info.tradeAddress = contractInfo.FExchangeNo;
                    info.codeType = contractInfo.FCommodityType;
                }

                info.HTSCode = tmpInfo.HTSCode;
                info.localNo = tmpInfo.localNo;
                info.systemNo = tmpInfo.systemNo;
                info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, moneyDotLen);
                info.okNumber = tmpInfo.filledNumber;
                info.pingcangNumber = "0";

                if (!String.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    // Here the order number is stored untrimmed, unlike the futures path.
                    info.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    info.orderNo = "";
                }

                info.shouxufei = GlobalFunctions.getFormatMoney(tmpInfo.commsion, GlobalValues.moneyDotLen);
                info.time = tmpInfo.filledTime;
                info.date = tmpInfo.filledDate;
                info.accountNo = tmpInfo.accountNo;

                info.cellFontColor = getBuySaleFontColor(info.buySale);

                info.tradeAccountNo = info.accountNo;


                //找委托数据
                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                // The order is found by exchange code + split character + systemNo, so a fill
                // whose system number does not match any order is inserted without order data.
                if (weituoInfo != null)
                {
                    info.localNo = weituoInfo.localNo;
                    info.systemNo = weituoInfo.systemNo;
                    info.tradePrice = weituoInfo.tradePrice;
                    info.tradeType = weituoInfo.orderType;

                    // Only the commission is added to the order here; its average price and filled
                    // quantity are not changed, so the pending row below copies whatever the order
                    // already holds.
                    if (!AccountManager.StockCN.isFrushFilledDataList)
                    {
                        weituoInfo.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(weituoInfo.shouxufei) + GlobalFunctions.PaseDecimal(info.shouxufei)).ToString(), GlobalValues.moneyDotLen);
                    }

                    GuaDanInfo guaDanInfo = null;

                    // The pending-order row is matched by orderNo, and only the first match is
                    // updated; with an empty order number the search is skipped.
                    if (!GlobalFunctions.isNull(weituoInfo.orderNo))
                    {
                        lock (GlobalValues.GuaDanDataListStockCN)
                        {
                            guaDanInfo = GlobalValues.GuaDanDataListStockCN.FirstOrDefault(p => p.orderNo == weituoInfo.orderNo);
                        }
                    }
                    if (guaDanInfo != null)
                    {
                        guaDanInfo.okAdvPrice = weituoInfo.okAdvPrice;
                        guaDanInfo.okNumber = weituoInfo.okNumber;
                        // The remaining quantity is ordered minus filled, parsed from strings.
                        // Example: tradeNumber "10" and okNumber "4" give restNumber "6".
                        guaDanInfo.restNumber = (GlobalFunctions.PaseInt(weituoInfo.tradeNumber) - GlobalFunctions.PaseInt(weituoInfo.okNumber)).ToString();
                        guaDanInfo.status = weituoInfo.status;
                        guaDanInfo.shouxufei = weituoInfo.shouxufei;
                    }
                }
                // The row goes to the top of the domestic stock fill list on the UI thread, under
                // that list's lock.
                this.main.Invoke(new Action(() =>
                {
                    lock (GlobalValues.ChengJiaoDetailDataListStockCN)
                    {
                        GlobalValues.ChengJiaoDetailDataListStockCN.Insert(0, info);
                    }
                }));
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        ///**
        // * 现货黄金成交数据的处理
        // **/
        public void addFilledDataSpotGold(CommonClassLib.FilledResponseInfo tmpInfo)
        {
            try
            {
                // Spot gold follows the domestic stock flow, but uses the spot quote lookup, maps
                // the open/close code itself, and trims the exchange code before the order lookup.
                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();

                info.filledNo = tmpInfo.filledNo;
                info.buySale = getBuySaleByCode(tmpInfo.buySale);

                info.code = tmpInfo.code.Trim();
                info.jiaoyisuo_code = tmpInfo.exchangeCode;

                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStock(info.code);
                // As with domestic stocks, a missing contract or quote does not stop processing;
                // the row is still inserted with default name and currency and 0 price decimals.
                StockInfo stockInfo = GlobalFunctions.getStockInfoSpotGold(info.code);
                //如果没有合约信息
                int moneyDotLen = 0;
                if (contractInfo != null && stockInfo != null)
                {
                    info.name = stockInfo.name;
                    moneyDotLen = stockInfo.getDotLen(GlobalFunctions.PaseDecimal(stockInfo.oldTradePrice));
                    info.currencyName = contractInfo.FCurrencyNo;
                    info.currencyNo = contractInfo.FCurrencyNo;
                    info.tradeAddress = contractInfo.FExchangeNo;
                    info.codeType = contractInfo.FCommodityType;
                }

                info.HTSCode = tmpInfo.HTSCode;
                info.localNo = tmpInfo.localNo;
                info.systemNo = tmpInfo.systemNo;
                info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, moneyDotLen);
                info.okNumber = tmpInfo.filledNumber;
                info.pingcangNumber = "0";

                if (!String.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    info.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    info.orderNo = "";
                }

                info.shouxufei = GlobalFunctions.getFormatMoney(tmpInfo.commsion, GlobalValues.moneyDotLen);
                info.time = tmpInfo.filledTime;
                info.date = tmpInfo.filledDate;
                info.accountNo = tmpInfo.accountNo;

                // Report codes "0", "1" and "2" map to auto, open and close; any other value is
                // stored as received.
                if (tmpInfo.addReduce == "0")
                {
                    info.addReduce = GlobalConstants.TRADE_KAIPING_AUTO;
                }
                else if (tmpInfo.addReduce == "1")
                {
                    info.addReduce = GlobalConstants.TRADE_KAIPING_KAICANG;
                }
                else if (tmpInfo.addReduce == "2")
                {
                    info.addReduce = GlobalConstants.TRADE_KAIPING_PINGCANG;
                }
                else
                {
                    info.addReduce = tmpInfo.addReduce;
                }

                info.cellFontColor = getBuySaleFontColor(info.buySale);

                info.tradeAccountNo = info.accountNo;
                info.tradePrice = tmpInfo.errorCode;


                // The order key uses only the part of the exchange code before the first '_'. For
                // example, "AB_1" becomes "AB", and a code without '_' is used whole. A null
                // exchange code throws here and the fill is dropped after logging.
                string exchange = info.jiaoyisuo_code.Split('_')[0];
                //找委托数据
                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(exchange + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                if (weituoInfo != null)
                {
                    info.localNo = weituoInfo.localNo;
                    info.systemNo = weituoInfo.systemNo;
                    info.tradePrice = weituoInfo.tradePrice;
                    info.tradeType = weituoInfo.orderType;

                    // The commission gate here checks the spot order-list refresh flag
                    // (isFrushOrderDataList); the other paths check their fill-list flag.
                    if (!AccountManager.Spot.isFrushOrderDataList)
                    {
                        weituoInfo.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(weituoInfo.shouxufei) + GlobalFunctions.PaseDecimal(info.shouxufei)).ToString(), GlobalValues.moneyDotLen);
                    }

                    GuaDanInfo guaDanInfo = null;

                    if (!GlobalFunctions.isNull(weituoInfo.orderNo))
                    {
                        // The spot pending-order list is searched under its own lock, using the
                        // same first-match-by-orderNo rule as the other stock paths.
                        lock (GlobalValues.GuaDanDataListSpot)
                        {
                            guaDanInfo = GlobalValues.GuaDanDataListSpot.FirstOrDefault(p => p.orderNo == weituoInfo.orderNo);
                        }
                    }
                    if (guaDanInfo != null)
                    {
                        guaDanInfo.okAdvPrice = weituoInfo.okAdvPrice;
                        guaDanInfo.okNumber = weituoInfo.okNumber;
                        guaDanInfo.restNumber = (GlobalFunctions.PaseInt(weituoInfo.tradeNumber) - GlobalFunctions.PaseInt(weituoInfo.okNumber)).ToString();
                        guaDanInfo.status = weituoInfo.status;
                        guaDanInfo.shouxufei = weituoInfo.shouxufei;
                    }
                }

                // The spot fill row is inserted first in GlobalValues.ChengJiaoDetailDataListSpot
                // on the UI thread.
                this.main.Invoke(new Action(() =>
                {
                    lock (GlobalValues.ChengJiaoDetailDataListSpot)
                    {
                        GlobalValues.ChengJiaoDetailDataListSpot.Insert(0, info);
                    }
                }));
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        ///**
        // * 港香股成交数据的处理
        // **/
        public void addFilledDataStockHK(CommonClassLib.FilledResponseInfo tmpInfo)
        {
            try
            {
                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();

                info.filledNo = tmpInfo.filledNo;
                info.buySale = getBuySaleByCode(tmpInfo.buySale);
                info.deliveryDate = tmpInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(tmpInfo.deliveryDate);

                info.code = tmpInfo.code;
                info.jiaoyisuo_code = tmpInfo.exchangeCode;
                // The raw open/close code is kept as is, and the order trade type description is
                // derived from it; later order data does not overwrite either value here.
                info.addReduce = tmpInfo.addReduce;
                info.OrderTradeType = GlobalFunctions.GetOrderTradeTypeDesc(info.addReduce);
                // The broker list from the report is passed through unchanged; only the HKEX path
                // copies it.
                info.FillBrokerList = tmpInfo.FillBrokerList;

                // With no HK contract, the report is handed to addFilledDataNoContractStock and
                // this method returns without inserting a row.
                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStockHK(info.code);
                if (contractInfo == null)
                {
                    addFilledDataNoContractStock(tmpInfo);
                    return;
                }
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                //如果没有合约信息
                int moneyDotLen = 0;
                // A found contract with no quote still continues, leaving the name and currency
                // unset and the price at 0 decimals.
                if (contractInfo != null && stockInfo != null)
                {
                    info.name = stockInfo.name;
                    moneyDotLen = stockInfo.getDotLen(GlobalFunctions.PaseDecimal(stockInfo.oldTradePrice));
                    // The currency code comes from the quote via GetCommissionCurrencyCode and is
                    // also used as the currency name, instead of the contract's currency field.
                    info.currencyNo = DataManager.Contract.ContractDataManager.GetCommissionCurrencyCode(stockInfo);
                    info.currencyName = info.currencyNo;
                    info.tradeAddress = contractInfo.FExchangeNo;
                    info.codeType = contractInfo.FCommodityType;
                }

                info.HTSCode = tmpInfo.HTSCode;
                info.localNo = tmpInfo.localNo;
                info.systemNo = tmpInfo.systemNo;
                info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, moneyDotLen);
                info.okNumber = tmpInfo.filledNumber;
                info.pingcangNumber = "0";

                if (!String.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    info.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    info.orderNo = "";
                }

                info.shouxufei = GlobalFunctions.getFormatMoney(tmpInfo.commsion, GlobalValues.moneyDotLen);
                info.time = tmpInfo.filledTime;
                info.date = tmpInfo.filledDate;
                info.accountNo = tmpInfo.accountNo;

                info.cellFontColor = getBuySaleFontColor(info.buySale);

                info.tradeAccountNo = info.accountNo;

                // The same "C"/"T" handling as futures: an order record found later replaces the
                // label and trade price, while the combination type stays.
                if (tmpInfo.filledType == "C" || tmpInfo.filledType == "T")
                {
                    info.tradeType = "调期单";
                    info.tradePrice = info.okAdvPrice;
                    info.zuheType = GlobalConstants.TRADE_ZUHETYPE_DANTUI_HEYUE;
                }


                //找委托数据
                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                if (weituoInfo != null)
                {
                    info.localNo = weituoInfo.localNo;
                    info.systemNo = weituoInfo.systemNo;
                    info.tradePrice = weituoInfo.tradePrice;
                    info.tradeType = weituoInfo.orderType;

                    // Commission is added to the order only while the HK fill list is not being
                    // refreshed.
                    if (!AccountManager.StockHK.isFrushFilledDataList)
                    {
                        weituoInfo.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(weituoInfo.shouxufei) + GlobalFunctions.PaseDecimal(info.shouxufei)).ToString(), GlobalValues.moneyDotLen);
                    }

                    GuaDanInfo guaDanInfo = null;

                    if (!GlobalFunctions.isNull(weituoInfo.orderNo))
                    {
                        // HKEX pending orders and fills are held in TradeDataManager.StockHKEX
                        // rather than in GlobalValues.
                        lock (TradeDataManager.StockHKEX.GuaDanDataList)
                        {
                            guaDanInfo = TradeDataManager.StockHKEX.GuaDanDataList.FirstOrDefault(p => p.orderNo == weituoInfo.orderNo);
                        }
                    }
                    // The pending row mirrors the order's price, filled quantity, status and
                    // commission, with the remaining quantity recomputed as ordered minus filled.
                    if (guaDanInfo != null)
                    {
                        guaDanInfo.okAdvPrice = weituoInfo.okAdvPrice;
                        guaDanInfo.okNumber = weituoInfo.okNumber;
                        guaDanInfo.restNumber = (GlobalFunctions.PaseInt(weituoInfo.tradeNumber) - GlobalFunctions.PaseInt(weituoInfo.okNumber)).ToString();
                        guaDanInfo.status = weituoInfo.status;
                        guaDanInfo.shouxufei = weituoInfo.shouxufei;
                    }
                }
                // The new row goes first in the HKEX fill list, inserted synchronously on the UI
                // thread.
                this.main.Invoke(new Action(() =>
                {
                    lock (TradeDataManager.StockHKEX.ChengJiaoDetailDataList)
                    {
                        TradeDataManager.StockHKEX.ChengJiaoDetailDataList.Insert(0, info);
                    }
                }));
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// Same flow as the HKEX method, but with the KRX contract lookup and
        /// TradeDataManager.StockKRX lists; the raw open/close code, order trade type and broker
        /// list are not copied.
        /// </summary>
        public void addFilledDataStockKRX(CommonClassLib.FilledResponseInfo tmpInfo)
        {
            try
            {
                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();

                info.filledNo = tmpInfo.filledNo;
                info.buySale = getBuySaleByCode(tmpInfo.buySale);
                info.deliveryDate = tmpInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(tmpInfo.deliveryDate);

                info.code = tmpInfo.code;
                info.jiaoyisuo_code = tmpInfo.exchangeCode;

                // An unknown KRX contract sends the report to the same no-contract stock handler
                // as HKEX and SGXQ, and this method then returns.
                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStockKRX(info.code);
                if (contractInfo == null)
                {
                    addFilledDataNoContractStock(tmpInfo);
                    return;
                }
                // The quote, and with it the name, price decimals and commission currency, still
                // comes from the HK stock quote lookup.
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                //如果没有合约信息
                int moneyDotLen = 0;
                if (contractInfo != null && stockInfo != null)
                {
                    info.name = stockInfo.name;
                    moneyDotLen = stockInfo.getDotLen(GlobalFunctions.PaseDecimal(stockInfo.oldTradePrice));
                    info.currencyNo = DataManager.Contract.ContractDataManager.GetCommissionCurrencyCode(stockInfo);
                    info.currencyName = info.currencyNo;
                    info.tradeAddress = contractInfo.FExchangeNo;
                    info.codeType = contractInfo.FCommodityType;
                }

                info.HTSCode = tmpInfo.HTSCode;
                info.localNo = tmpInfo.localNo;
                info.systemNo = tmpInfo.systemNo;
                info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, moneyDotLen);
                info.okNumber = tmpInfo.filledNumber;
                info.pingcangNumber = "0";

                if (!String.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    info.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    info.orderNo = "";
                }

                info.shouxufei = GlobalFunctions.getFormatMoney(tmpInfo.commsion, GlobalValues.moneyDotLen);
                info.time = tmpInfo.filledTime;
                info.date = tmpInfo.filledDate;
                info.accountNo = tmpInfo.accountNo;

                info.cellFontColor = getBuySaleFontColor(info.buySale);

                info.tradeAccountNo = info.accountNo;

                // Fill types "C" and "T" are labelled and priced as in the other paths, unless an
                // order record is found.
                if (tmpInfo.filledType == "C" || tmpInfo.filledType == "T")
                {
                    info.tradeType = "调期单";
                    info.tradePrice = info.okAdvPrice;
                    info.zuheType = GlobalConstants.TRADE_ZUHETYPE_DANTUI_HEYUE;
                }


                //找委托数据
                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                if (weituoInfo != null)
                {
                    info.localNo = weituoInfo.localNo;
                    info.systemNo = weituoInfo.systemNo;
                    info.tradePrice = weituoInfo.tradePrice;
                    info.tradeType = weituoInfo.orderType;

                    // The KRX commission accumulation is gated on the HK stock fill-list refresh
                    // flag, AccountManager.StockHK.
                    if (!AccountManager.StockHK.isFrushFilledDataList)
                    {
                        weituoInfo.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(weituoInfo.shouxufei) + GlobalFunctions.PaseDecimal(info.shouxufei)).ToString(), GlobalValues.moneyDotLen);
                    }

                    GuaDanInfo guaDanInfo = null;

                    if (!GlobalFunctions.isNull(weituoInfo.orderNo))
                    {
                        // The KRX pending-order list is searched by orderNo under its own lock,
                        // and only the first match is refreshed.
                        lock (TradeDataManager.StockKRX.GuaDanDataList)
                        {
                            guaDanInfo = TradeDataManager.StockKRX.GuaDanDataList.FirstOrDefault(p => p.orderNo == weituoInfo.orderNo);
                        }
                    }
                    if (guaDanInfo != null)
                    {
                        guaDanInfo.okAdvPrice = weituoInfo.okAdvPrice;
                        guaDanInfo.okNumber = weituoInfo.okNumber;
                        // Example: an order for 500 with 200 filled leaves restNumber "200"
                        // subtracted from "500", which is "300".
                        guaDanInfo.restNumber = (GlobalFunctions.PaseInt(weituoInfo.tradeNumber) - GlobalFunctions.PaseInt(weituoInfo.okNumber)).ToString();
                        guaDanInfo.status = weituoInfo.status;
                        guaDanInfo.shouxufei = weituoInfo.shouxufei;
                    }
                }
                // The KRX fill row is inserted at index 0 on the UI thread and under the KRX fill
                // list's lock.
                this.main.Invoke(new Action(() =>
                {
                    lock (TradeDataManager.StockKRX.ChengJiaoDetailDataList)
                    {
                        TradeDataManager.StockKRX.ChengJiaoDetailDataList.Insert(0, info);
                    }
                }));
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        /// <summary>
        /// SGX成交数据的处理
        /// </summary>
        /// <param name="tmpInfo"></param>
        public void addFilledDataStockSGXQ(CommonClassLib.FilledResponseInfo tmpInfo)
        {
            try
            {
                ChengJiaoDetailInfo info = new ChengJiaoDetailInfo();

                info.filledNo = tmpInfo.filledNo;
                info.buySale = getBuySaleByCode(tmpInfo.buySale);
                info.deliveryDate = tmpInfo.deliveryDate;
                info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(tmpInfo.deliveryDate);

                info.code = tmpInfo.code;
                info.jiaoyisuo_code = tmpInfo.exchangeCode;

                // The SGXQ contract decides whether processing continues; without it, the
                // no-contract stock handler takes the report and nothing is inserted here.
                ContractStockHK contractInfo = GlobalFunctions.getContractInfoStockSGXQ(info.code);
                if (contractInfo == null)
                {
                    addFilledDataNoContractStock(tmpInfo);
                    return;
                }
                // As with KRX, the quote data comes from the HK stock quote lookup, keyed only by
                // code.
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                //如果没有合约信息
                int moneyDotLen = 0;
                if (contractInfo != null && stockInfo != null)
                {
                    info.name = stockInfo.name;
                    moneyDotLen = stockInfo.getDotLen(GlobalFunctions.PaseDecimal(stockInfo.oldTradePrice));
                    // The commission currency is taken from the quote and copied into
                    // currencyName.
                    info.currencyNo = DataManager.Contract.ContractDataManager.GetCommissionCurrencyCode(stockInfo);
                    info.currencyName = info.currencyNo;
                    info.tradeAddress = contractInfo.FExchangeNo;
                    info.codeType = contractInfo.FCommodityType;
                }

                info.HTSCode = tmpInfo.HTSCode;
                info.localNo = tmpInfo.localNo;
                info.systemNo = tmpInfo.systemNo;
                info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, moneyDotLen);
                info.okNumber = tmpInfo.filledNumber;
                info.pingcangNumber = "0";

                if (!String.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    info.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    info.orderNo = "";
                }

                info.shouxufei = GlobalFunctions.getFormatMoney(tmpInfo.commsion, GlobalValues.moneyDotLen);
                info.time = tmpInfo.filledTime;
                info.date = tmpInfo.filledDate;
                info.accountNo = tmpInfo.accountNo;

                info.cellFontColor = getBuySaleFontColor(info.buySale);

                info.tradeAccountNo = info.accountNo;

                // Fill types "C" and "T" are labelled and priced as in the other paths; an order
                // record found below replaces tradeType and tradePrice.
                if (tmpInfo.filledType == "C" || tmpInfo.filledType == "T")
                {
                    info.tradeType = "调期单";
                    info.tradePrice = info.okAdvPrice;
                    info.zuheType = GlobalConstants.TRADE_ZUHETYPE_DANTUI_HEYUE;
                }


                //找委托数据
                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);
                if (weituoInfo != null)
                {
                    info.localNo = weituoInfo.localNo;
                    info.systemNo = weituoInfo.systemNo;
                    info.tradePrice = weituoInfo.tradePrice;
                    info.tradeType = weituoInfo.orderType;

                    // The SGXQ commission accumulation also depends on the HK stock fill-list
                    // refresh flag.
                    if (!AccountManager.StockHK.isFrushFilledDataList)
                    {
                        weituoInfo.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(weituoInfo.shouxufei) + GlobalFunctions.PaseDecimal(info.shouxufei)).ToString(), GlobalValues.moneyDotLen);
                    }

                    GuaDanInfo guaDanInfo = null;

                    if (!GlobalFunctions.isNull(weituoInfo.orderNo))
                    {
                        // Pending SGXQ orders live in TradeDataManager.StockSGXQ and are matched
                        // by orderNo under that list's lock.
                        lock (TradeDataManager.StockSGXQ.GuaDanDataList)
                        {
                            guaDanInfo = TradeDataManager.StockSGXQ.GuaDanDataList.FirstOrDefault(p => p.orderNo == weituoInfo.orderNo);
                        }
                    }
                    if (guaDanInfo != null)
                    {
                        guaDanInfo.okAdvPrice = weituoInfo.okAdvPrice;
                        guaDanInfo.okNumber = weituoInfo.okNumber;
                        // The remaining quantity is again ordered minus filled; unparsable strings
                        // go through PaseInt, whose result decides the value.
                        guaDanInfo.restNumber = (GlobalFunctions.PaseInt(weituoInfo.tradeNumber) - GlobalFunctions.PaseInt(weituoInfo.okNumber)).ToString();
                        guaDanInfo.status = weituoInfo.status;
                        guaDanInfo.shouxufei = weituoInfo.shouxufei;
                    }
                }
                // Finally the row goes first in the SGXQ fill list, inserted on the UI thread, and
                // no totals are rebuilt for this market.
                this.main.Invoke(new Action(() =>
                {
                    lock (TradeDataManager.StockSGXQ.ChengJiaoDetailDataList)
                    {
                        TradeDataManager.StockSGXQ.ChengJiaoDetailDataList.Insert(0, info);
                    }
                }));
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
    }

}
