/*
 * Applies broker responses for CN, HK and AM stock accounts to the in-memory order (WeiTuoInfo)
 * and holding (HoldInfoDispStockHK) records. The order-response path moves an order's orderState
 * forward only when the current state allows it, then indexes the order in two global
 * dictionaries, one by system number and one by exchange plus order number. The hold handlers
 * parse a HoldResponseInfoStock, find the row with the same FCommodityNo in the matching global
 * list, fill it through the per-market update method, and refresh any open trade forms. The
 * order-status handlers find the order by exchange-and-order-number key and pass it to a
 * market-specific updater. That updater drops stale messages and then derives the displayed
 * status.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;


namespace IxviVel
{
    public partial class FrontServerLogic
    {
        /// <summary>
        /// Form whose Invoke and BeginInvoke run work on the UI thread; every handler below
        /// dereferences it, so it has to be assigned before responses arrive.
        /// </summary>
        FormMain main = null;
        /// <summary>
        /// Merges one order response into info. At most one branch of the chain runs, chosen by the
        /// incoming orderState and the order's current orderState. Returns true when no exception
        /// occurs, otherwise false.
        /// </summary>
        private bool updateWeituoInfoByOrderResponseInner(WeiTuoInfo info, OrderResponseInfo responseInfo, int num)
        {
            bool ret = false;
            try
            {
                // Captured before any branch so the YIQINGQIU to YIPAIDUI transition can be
                // detected after the state update.
                String oldStatus = info.status;
                //更新委托状态
                if (responseInfo.orderState == "a" && (!GlobalFunctions.isNull(responseInfo.orderNo)) && GlobalFunctions.isNull(info.orderState))
                {
                    //报单成功，需更新状态为已排队
                    info.orderState = responseInfo.orderState;
                    // First-acceptance branch for "a": it runs only while the order has no
                    // orderState yet and the response carries an order number. origOrderNo keeps
                    // the raw value and orderNo keeps a trimmed copy, so " 123 " is stored as
                    // "123" and later forms the key exchange + split char + "123".
                    info.origOrderNo = responseInfo.orderNo;
                    info.orderNo = responseInfo.orderNo.Trim();
                    info.date = responseInfo.orderDate;
                    info.time = responseInfo.orderTime;
                    info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    // Status moves to YIPAIDUI only from YIQINGQIU; any other status the order
                    // already has is left unchanged.
                    if (info.status == GlobalConstants.TRADE_STATUS_YIQINGQIU)
                    {
                        info.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                    }
                    // Called after orderNo, date, time and status are set, so the pending-order
                    // data it updates sees the new values.
                    updateGuaDanDataInnerByWeituoInfo(info);
                }
                else if (responseInfo.orderState == "0" && info.orderState != "0" && !GlobalFunctions.isNull(info.orderState))
                {
                    // "0" is accepted only for an order that already has a non-empty state other
                    // than "0". It also clears the cancel time and the cancel user.
                    info.orderState = responseInfo.orderState;
                    info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    info.chedanTime = "";
                    info.chedanUser = "";
                }
                else if (responseInfo.orderState == "1" && info.status == GlobalConstants.TRADE_STATUS_YIPAIDUI && !GlobalFunctions.isNull(info.orderState))
                {
                    // "1" is accepted only while the order's status is YIPAIDUI and it already has
                    // a state.
                    info.orderState = responseInfo.orderState;
                }
                else if (responseInfo.orderState == "2" && info.orderState != "0" && info.orderState != "2" && info.orderState != "5" && !GlobalFunctions.isNull(info.orderState))
                {
                    // "2" is ignored when the current state is "0", "2" or "5", or when the order
                    // has no state yet.
                    info.orderState = responseInfo.orderState;
                }
                else if (responseInfo.orderState == "3" && (GlobalFunctions.isNull(info.orderState)))
                {
                    // "3" acts like "a": it is taken only as the first state, and it copies the
                    // order number, date and time and advances YIQINGQIU in the same way.
                    info.orderState = responseInfo.orderState;
                    info.origOrderNo = responseInfo.orderNo;
                    info.orderNo = responseInfo.orderNo.Trim();
                    info.date = responseInfo.orderDate;
                    info.time = responseInfo.orderTime;
                    if (info.status == GlobalConstants.TRADE_STATUS_YIQINGQIU)
                    {
                        info.status = GlobalConstants.TRADE_STATUS_YIPAIDUI;
                    }
                    info.responseInfo = GlobalConstants.TRADE_RESPONSE_SUCCESS;
                    updateGuaDanDataInnerByWeituoInfo(info);
                }
                else if (responseInfo.orderState == "4" && info.orderState != "0" && info.orderState != "2" && info.orderState != "4" && info.orderState != "5" && !GlobalFunctions.isNull(info.orderState))
                {
                    // "4" and "5" share one guard: neither replaces "0", "2", "4" or "5". For
                    // example, state "1" receiving "5" becomes "5", and a later "4" is then
                    // ignored.
                    info.orderState = responseInfo.orderState;
                }
                else if (responseInfo.orderState == "5" && info.orderState != "0" && info.orderState != "2" && info.orderState != "4" && info.orderState != "5" && !GlobalFunctions.isNull(info.orderState))
                {
                    info.orderState = responseInfo.orderState;
                }
                // These assignments run after the chain whether or not a branch matched, so every
                // response overwrites systemNo and userId. tradeType is always taken from code
                // "C".
                info.systemNo = responseInfo.systemNo;
                info.tradeType = getTradeTypeNameByCode("C");
                info.userId = responseInfo.userId;
                info.xiadanUser = responseInfo.userId;
                // Added only when systemNo is non-empty and the key is absent, so an existing
                // entry for the same system number is kept rather than replaced.
                if (!GlobalFunctions.isNull(info.systemNo) && !GlobalValues.weituoDataDicSystemNo.ContainsKey(info.systemNo))
                {
                    GlobalValues.weituoDataDicSystemNo.TryAdd(info.systemNo, info);
                }
                // The key is the exchange code + split char + trimmed orderNo, the same shape the
                // order-status handlers below pass to getWeituoInfoByOrderNo.
                if (!GlobalFunctions.isNull(info.orderNo) && !GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                {
                    GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, info);
                }
                if (oldStatus == GlobalConstants.TRADE_STATUS_YIQINGQIU && info.status == GlobalConstants.TRADE_STATUS_YIPAIDUI)
                {
                    if (info.excelOrderFlag)
                    {
                        String s = "";
                        s += CommandCode.ORDER; //消息类机
                        s += "@" + info.localNo; //本地编号
                        s += "@" + info.systemNo; //报单引用
                        s += "@" + info.orderNo; //订单编号
                        s += "@" + info.jiaoyisuo_code; //交易所
                        s += "@" + info.code; //合同代码
                        s += "@" + GlobalFunctions.getBuySaleByName(info.buySale); //买卖方向
                        s += "@" + info.tradeNumber; //数量
                        s += "@" + info.tradePrice; //委托价格
                        s += "@" + info.date; //委托日期
                        s += "@" + info.time; //委托时间
                        s += "@" + info.status; //委托状态
                    }
                }
                ret = true;
                return ret;
            }
            catch (Exception ex)
            {
                // Fields assigned before the exception stay changed; the caller sees false.
                GlobalFunctions.logException(ex);
                return ret;
            }
        }


        /// <summary>
        /// CN hold handler. Unlike the HK and AM handlers, it runs the field update on the UI
        /// thread. The new-row flag records whether a row with this FCommodityNo already existed in
        /// the CN list.
        /// </summary>
        public void doReceivedResponseInfoLastHoldStatusStockCN(NetInfo obj)
        {
            try
            {
                HoldResponseInfoStock responseInfo = new HoldResponseInfoStock();
                // MyReadString parses the raw text payload infoT into the response fields.
                responseInfo.MyReadString(obj.infoT);

                // Linear search by commodity number; the first matching row is reused, otherwise a
                // new HoldInfoDispStockHK is created.
                var holdDisp = GlobalValues.ChiCangDetailDataListStockCN.FirstOrDefault(row => row.FCommodityNo == responseInfo.FCommodityNo);
                bool newFlag = false;
                if (holdDisp == null)
                {
                    holdDisp = new HoldInfoDispStockHK();
                    newFlag = true;
                }

                // Invoke blocks until the UI thread finishes the update, so the volume check below
                // reads the refreshed strings.
                main.Invoke(new Action(() =>
                {
                    this.updateHoldDisplayInfoByHoldResponseInfoStockCN(holdDisp, responseInfo);
                }));
                // A holding whose total buy and total sell volumes both parse to 0 counts as
                // empty, and processing stops here.
                if (GlobalFunctions.PaseInt(holdDisp.FTotalBuyVol) == 0 && GlobalFunctions.PaseInt(holdDisp.FTotalSellVol) == 0)
                {
                    if (!newFlag)
                    {
                        main.Invoke(new Action(() =>
                        {

                        }));
                    }
                    return;
                }
                if (newFlag)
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
        /// HK hold handler. It updates the row on the calling thread and can also build the HK
        /// summary rows.
        /// </summary>
        public void doReceivedResponseInfoLastHoldStatusStockHK(NetInfo obj)
        {
            try
            {
                HoldResponseInfoStock responseInfo = new HoldResponseInfoStock();
                responseInfo.MyReadString(obj.infoT);

                var holdDisp = GlobalValues.ChiCangDetailDataListStockHK.FirstOrDefault(row => row.FCommodityNo == responseInfo.FCommodityNo);
                bool newFlag = false;
                if (holdDisp == null)
                {
                    holdDisp = new HoldInfoDispStockHK();
                    newFlag = true;
                }

                // Field update and form refresh; see the HK update method below.
                this.updateHoldDisplayInfoByHoldResponseInfoStockHK(holdDisp, responseInfo);
                // Stops when both totals parse to 0. This return also skips the summary step at
                // the end, even when this packet is the last one.
                if (GlobalFunctions.PaseInt(holdDisp.FTotalBuyVol) == 0 && GlobalFunctions.PaseInt(holdDisp.FTotalSellVol) == 0)
                {
                    main.Invoke(new Action(() =>
                    {

                    }));
                    newFlag = false;
                    return;
                }
                if (newFlag)
                {
                    main.Invoke(new Action(() =>
                    {

                    }));
                }

                // PackageTypeStockHK "1" marks the last packet of a batch; only then are summary
                // rows generated from the HK list.
                if (GlobalValues.PackageTypeStockHK == "1")
                {
                    //最后一个，就生成汇总数据
                    generateAndInsertSumBaseChiCangDetailDataListStockHK();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// AM hold handler; the same flow as the HK handler, without summary generation.
        /// </summary>
        public void doReceivedResponseInfoLastHoldStatusStockAM(NetInfo obj)
        {
            try
            {
                HoldResponseInfoStock responseInfo = new HoldResponseInfoStock();
                responseInfo.MyReadString(obj.infoT);

                var holdDisp = GlobalValues.ChiCangDetailDataListStockAM.FirstOrDefault(row => row.FCommodityNo == responseInfo.FCommodityNo);
                bool newFlag = false;
                if (holdDisp == null)
                {
                    holdDisp = new HoldInfoDispStockHK();
                    newFlag = true;
                }

                // Uses the AM update method, which also refreshes the AM trade forms.
                this.updateHoldDisplayInfoByHoldResponseInfoStockAM(holdDisp, responseInfo);
                if (GlobalFunctions.PaseInt(holdDisp.FTotalBuyVol) == 0 && GlobalFunctions.PaseInt(holdDisp.FTotalSellVol) == 0)
                {
                    main.Invoke(new Action(() =>
                    {

                    }));
                    newFlag = false;
                    return;
                }
                if (newFlag)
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
        /// Copies an HK hold response into a display row as strings. Money fields use the global
        /// money decimal length, and the hold price uses the stock's price decimals plus two.
        /// Afterwards it refreshes the quantities on any open HK trade forms.
        /// </summary>
        public void updateHoldDisplayInfoByHoldResponseInfoStockHK(HoldInfoDispStockHK holdDisp, HoldResponseInfoStock responseInfo)
        {
            try
            {
                holdDisp.FCanTradeVol = responseInfo.FCanTradeVol.ToString();
                holdDisp.FClientNo = responseInfo.FClientNo;
                // When no StockInfo is found, name and currency are left as they were and
                // oldDotLen stays 0, so the hold price is formatted with 2 decimals.
                StockInfo info = GlobalFunctions.getStockInfoStockHK(responseInfo.FCommodityNo);
                int oldDotLen = 0;
                if (info != null)
                {
                    holdDisp.FCommodityName = info.name;
                    // Decimal count taken from the stock's oldTradePrice; for example, a count of
                    // 3 formats FHoldPrice with 5 decimals.
                    oldDotLen = info.getDotLen(GlobalFunctions.PaseDecimal(info.oldTradePrice));
                    holdDisp.currencyName = info.currencyName;
                    holdDisp.currencyNo = info.currencyNo;
                }
                holdDisp.FCommodityNo = responseInfo.FCommodityNo;
                holdDisp.FDirect = getHoldDirectByCode(responseInfo.FDirect);
                holdDisp.FExchangeNo = responseInfo.FExchangeNo;
                holdDisp.FFlatProfit = GlobalFunctions.getFormatMoney(responseInfo.FFlatProfit.ToString(), GlobalValues.moneyDotLen);
                holdDisp.FFrozenVol = responseInfo.FFrozenVol.ToString();
                holdDisp.FHkexT1 = responseInfo.FHkexT1.ToString();
                holdDisp.FHkexT2 = responseInfo.FHkexT2.ToString();
                holdDisp.FHoldPrice = GlobalFunctions.getFormatMoney(responseInfo.FHoldPrice.ToString(), oldDotLen + 2);
                // Net holding is derived here rather than read from the response: 1000 bought and
                // 400 sold gives "600". The CN variant takes FHoldVol directly.
                holdDisp.FHoldVol = (responseInfo.FTotalBuyVol - responseInfo.FTotalSellVol).ToString();
                holdDisp.FOpenDate = GlobalFunctions.nvl(responseInfo.FOpenDate);
                // A value with exactly one space, such as "yyyy/MM/dd HH:mm:ss", is reduced to
                // "yyyy-MM-dd"; any other shape is kept as it is.
                string[] ss = holdDisp.FOpenDate.Split(' ');
                if (ss.Length == 2)
                {
                    holdDisp.FOpenDate = ss[0].Replace("/", "-");
                }
                holdDisp.FTodayBuyVol = responseInfo.FTodayBuyVol.ToString();
                holdDisp.FTotalBuyMoney = GlobalFunctions.getFormatMoney(responseInfo.FTotalBuyMoney.ToString(), GlobalValues.moneyDotLen);
                holdDisp.FTotalBuyVol = responseInfo.FTotalBuyVol.ToString();
                holdDisp.FTotalSellMoney = GlobalFunctions.getFormatMoney(responseInfo.FTotalSellMoney.ToString(), GlobalValues.moneyDotLen);
                holdDisp.FTotalSellVol = responseInfo.FTotalSellVol.ToString();
                // Only the HK variant resets the price: a net holding of 0 shows a hold price of
                // "0" instead of the last average.
                if (GlobalFunctions.PaseInt(holdDisp.FHoldVol) == 0)
                {
                    holdDisp.FHoldPrice = "0";
                }
                holdDisp.FUnsettleVol = responseInfo.FUnsettleVol.ToString();
                holdDisp.FSettledVol = responseInfo.FSettledVol.ToString();
                //刷新委托界面的最大可卖数量
                if (GlobalFunctions.FormIsExist(1002))
                {
                    // Form 1002 refresh is delayed: the action sleeps one second and then queues
                    // the update on the UI thread. It checks again that the form exists, because
                    // the form can close during the wait.
                    Action action = () =>
                    {
                        System.Threading.Thread.Sleep(1000);
                        this.main.BeginInvoke(new Action(() =>
                        {
                            if (GlobalFunctions.FormIsExist(1002))
                            {
                                ((GlobalFunctions.getFormByFormKey(1002) as VelnoVik.FormTradeStockHK)).updateMaxSaleQuantity();
                            }
                        }));
                    };
                    // Running the sleep in a started Task keeps this method from blocking.
                    // BeginInvoke inside it does not wait for the UI either.
                    Task t = new Task(action);
                    t.Start();
                }
                // Forms 1022 and 1044 are refreshed right away with Invoke, without a delay. The
                // calling thread waits until each update finishes.
                if (GlobalFunctions.FormIsExist(1022))
                {
                    this.main.Invoke(new Action(() =>
                    {
                        ((GlobalFunctions.getFormByFormKey(1022) as VelnoVik.FormTradeStockHKOld)).updateMaxOrderQuantity();
                    }));
                }
                if (GlobalFunctions.FormIsExist(1044))
                {
                    this.main.Invoke(new Action(() =>
                    {
                        ((GlobalFunctions.getFormByFormKey(1044) as VelnoVik.FormTradeStockNew)).updateMaxOrderQuantity();
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// AM variant of the hold update. Compared with HK, it also sets FHkexT3 and currencyNo but
        /// not currencyName, keeps the response hold price when the net volume is 0, skips
        /// FSettledVol, and refreshes forms 1016 and 1024.
        /// </summary>
        public void updateHoldDisplayInfoByHoldResponseInfoStockAM(HoldInfoDispStockHK holdDisp, HoldResponseInfoStock responseInfo)
        {
            try
            {
                holdDisp.FCanTradeVol = responseInfo.FCanTradeVol.ToString();
                holdDisp.FClientNo = responseInfo.FClientNo;
                StockInfo info = GlobalFunctions.getStockInfoStockHK(responseInfo.FCommodityNo);
                int oldDotLen = 0;
                if (info != null)
                {
                    holdDisp.FCommodityName = info.name;
                    oldDotLen = info.getDotLen(GlobalFunctions.PaseDecimal(info.oldTradePrice));
                    holdDisp.currencyNo = info.currencyNo;
                }
                holdDisp.FCommodityNo = responseInfo.FCommodityNo;
                holdDisp.FDirect = getHoldDirectByCode(responseInfo.FDirect);
                holdDisp.FExchangeNo = responseInfo.FExchangeNo;
                holdDisp.FFlatProfit = GlobalFunctions.getFormatMoney(responseInfo.FFlatProfit.ToString(), GlobalValues.moneyDotLen);
                holdDisp.FFrozenVol = responseInfo.FFrozenVol.ToString();
                holdDisp.FHkexT1 = responseInfo.FHkexT1.ToString();
                holdDisp.FHkexT2 = responseInfo.FHkexT2.ToString();
                holdDisp.FHkexT3 = responseInfo.FHkexT3.ToString();
                // With no StockInfo, oldDotLen stays 0 and the price has 2 decimals.
                holdDisp.FHoldPrice = GlobalFunctions.getFormatMoney(responseInfo.FHoldPrice.ToString(), oldDotLen + 2);
                // Net volume is total buy minus total sell, as in the HK variant.
                holdDisp.FHoldVol = (responseInfo.FTotalBuyVol - responseInfo.FTotalSellVol).ToString();
                holdDisp.FOpenDate = GlobalFunctions.nvl(responseInfo.FOpenDate);
                // Same date trimming as the HK variant: only a two-part "date time" value is cut
                // to its date with dashes.
                string[] ss = holdDisp.FOpenDate.Split(' ');
                if (ss.Length == 2)
                {
                    holdDisp.FOpenDate = ss[0].Replace("/", "-");
                }
                holdDisp.FTodayBuyVol = responseInfo.FTodayBuyVol.ToString();
                holdDisp.FTotalBuyMoney = GlobalFunctions.getFormatMoney(responseInfo.FTotalBuyMoney.ToString(), GlobalValues.moneyDotLen);
                holdDisp.FTotalBuyVol = responseInfo.FTotalBuyVol.ToString();
                holdDisp.FTotalSellMoney = GlobalFunctions.getFormatMoney(responseInfo.FTotalSellMoney.ToString(), GlobalValues.moneyDotLen);
                holdDisp.FTotalSellVol = responseInfo.FTotalSellVol.ToString();
                holdDisp.FUnsettleVol = responseInfo.FUnsettleVol.ToString();
                //刷新委托界面的最大可卖数量
                if (GlobalFunctions.FormIsExist(1016))
                {
                    // Delayed refresh of form 1016, with the existence check repeated on the UI
                    // thread after the one-second sleep.
                    Action action = () =>
                    {
                        System.Threading.Thread.Sleep(1000);
                        this.main.BeginInvoke(new Action(() =>
                        {
                            if (GlobalFunctions.FormIsExist(1016))
                            {
                                ((GlobalFunctions.getFormByFormKey(1016) as VelnoVik.FormTradeStockAM)).updateMaxSaleQuantity();
                            }
                        }));
                    };
                    Task t = new Task(action);
                    t.Start();
                }
                // Form 1024 is refreshed synchronously with no delay.
                if (GlobalFunctions.FormIsExist(1024))
                {
                    this.main.Invoke(new Action(() =>
                    {
                        ((GlobalFunctions.getFormByFormKey(1024) as VelnoVik.FormTradeStockAMOld)).updateMaxOrderQuantity();
                    }));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// CN variant of the hold update. It takes FHoldVol straight from the response, sets no
        /// currency fields, and refreshes only form 1010.
        /// </summary>
        public void updateHoldDisplayInfoByHoldResponseInfoStockCN(HoldInfoDispStockHK holdDisp, HoldResponseInfoStock responseInfo)
        {
            try
            {
                holdDisp.FCanTradeVol = responseInfo.FCanTradeVol.ToString();
                holdDisp.FClientNo = responseInfo.FClientNo;
                // Stock info is looked up with the same HK lookup as the other variants; when it
                // is missing, the name is unchanged and the price has 2 decimals.
                StockInfo info = GlobalFunctions.getStockInfoStockHK(responseInfo.FCommodityNo);
                int oldDotLen = 0;
                if (info != null)
                {
                    holdDisp.FCommodityName = info.name;
                    oldDotLen = info.getDotLen(GlobalFunctions.PaseDecimal(info.oldTradePrice));
                }
                holdDisp.FCommodityNo = responseInfo.FCommodityNo;
                holdDisp.FDirect = getHoldDirectByCode(responseInfo.FDirect);
                holdDisp.FExchangeNo = responseInfo.FExchangeNo;
                holdDisp.FFlatProfit = GlobalFunctions.getFormatMoney(responseInfo.FFlatProfit.ToString(), GlobalValues.moneyDotLen);
                holdDisp.FFrozenVol = responseInfo.FFrozenVol.ToString();
                holdDisp.FHkexT1 = responseInfo.FHkexT1.ToString();
                holdDisp.FHkexT2 = responseInfo.FHkexT2.ToString();
                holdDisp.FHoldPrice = GlobalFunctions.getFormatMoney(responseInfo.FHoldPrice.ToString(), oldDotLen + 2);
                holdDisp.FHoldVol = responseInfo.FHoldVol.ToString();
                holdDisp.FOpenDate = GlobalFunctions.nvl(responseInfo.FOpenDate);
                // Same two-part date trimming as the other variants.
                string[] ss = holdDisp.FOpenDate.Split(' ');
                if (ss.Length == 2)
                {
                    holdDisp.FOpenDate = ss[0].Replace("/", "-");
                }
                holdDisp.FTodayBuyVol = responseInfo.FTodayBuyVol.ToString();
                holdDisp.FTotalBuyMoney = GlobalFunctions.getFormatMoney(responseInfo.FTotalBuyMoney.ToString(), GlobalValues.moneyDotLen);
                holdDisp.FTotalBuyVol = responseInfo.FTotalBuyVol.ToString();
                holdDisp.FTotalSellMoney = GlobalFunctions.getFormatMoney(responseInfo.FTotalSellMoney.ToString(), GlobalValues.moneyDotLen);
                holdDisp.FTotalSellVol = responseInfo.FTotalSellVol.ToString();
                //刷新委托界面的最大可卖数量
                if (GlobalFunctions.FormIsExist(1010))
                {
                    // Delayed refresh of form 1010, checked again once it runs on the UI thread.
                    Action action = () =>
                    {
                        System.Threading.Thread.Sleep(1000);
                        this.main.BeginInvoke(new Action(() =>
                        {
                            if (GlobalFunctions.FormIsExist(1010))
                            {
                                ((GlobalFunctions.getFormByFormKey(1010) as VelnoVik.FormTradeStockCN)).updateMaxSaleQuantity();
                            }
                        }));
                    };
                    Task t = new Task(action);
                    t.Start();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// HK order-status handler. The lookup key uses the exchange number carried in the response
        /// itself.
        /// </summary>
        public void doReceivedResponseInfoLastOrderStatusStockHK(NetInfo obj)
        {
            try
            {
                OrderStatusInfo responseInfo = new OrderStatusInfo();
                responseInfo.MyReadString(obj.infoT);

                // Key shape is exchange + split char + order number, matching the key written by
                // the order-response merge.
                var weituo = GlobalFunctions.getWeituoInfoByOrderNo(responseInfo.exchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + responseInfo.orderNo);
                if (weituo != null)
                {
                    var heyue = GlobalFunctions.getContractInfoStockHK(weituo.code);
                    int moneydotLen = GlobalFunctions.getMoneyDotLength(heyue);
                    // Average-price decimals are the contract's money decimals plus two; for
                    // example, a money length of 2 formats the filled average price with 4
                    // decimals.
                    int dotLen = moneydotLen + 2;
                    updateWeituoInfoByOrderStatusInfoStockHK(responseInfo, heyue, weituo, dotLen);
                }
                else
                {
                    // An unknown order is only logged; the message is dropped and is not kept for
                    // later.
                    GlobalFunctions.logOperation("没找到委托数据orderno=" + responseInfo.orderNo + "；status=" + responseInfo.status);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// AM order-status handler. Its key uses obj.exchangeCode from the network envelope instead
        /// of the response's exchangeNo.
        /// </summary>
        public void doReceivedResponseInfoLastOrderStatusStockAM(NetInfo obj)
        {
            try
            {
                OrderStatusInfo responseInfo = new OrderStatusInfo();
                responseInfo.MyReadString(obj.infoT);
                var weituo = GlobalFunctions.getWeituoInfoByOrderNo(obj.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + responseInfo.orderNo);
                if (weituo != null)
                {
                    // Contract comes from the AM contract table; the price decimals are worked out
                    // as in the HK handler.
                    var heyue = GlobalFunctions.getContractInfoStockAM(weituo.code);
                    int moneydotLen = GlobalFunctions.getMoneyDotLength(heyue);
                    int dotLen = moneydotLen + 2;
                    updateWeituoInfoByOrderStatusInfoStockAM(responseInfo, heyue, weituo, dotLen);
                }
                else
                {
                    // Unknown AM orders are logged and dropped.
                    GlobalFunctions.logOperation("没找到委托数据orderno=" + responseInfo.orderNo + "；status=" + responseInfo.status);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// CN order-status handler. Its key comes from the response, as in the HK handler, and the
        /// contract comes from getContractInfoStock.
        /// </summary>
        public void doReceivedResponseInfoLastOrderStatusStockCN(NetInfo obj)
        {
            try
            {
                OrderStatusInfo responseInfo = new OrderStatusInfo();
                responseInfo.MyReadString(obj.infoT);
                var weituo = GlobalFunctions.getWeituoInfoByOrderNo(responseInfo.exchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + responseInfo.orderNo);
                if (weituo != null)
                {
                    var heyue = GlobalFunctions.getContractInfoStock(weituo.code);
                    int moneydotLen = GlobalFunctions.getMoneyDotLength(heyue);
                    int dotLen = moneydotLen + 2;
                    updateWeituoInfoByOrderStatusInfoStockCN(responseInfo, heyue, weituo, dotLen);
                }
                else
                {
                    // Unknown CN orders are logged and dropped.
                    GlobalFunctions.logOperation("没找到委托数据orderno=" + responseInfo.orderNo + "；status=" + responseInfo.status);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Applies an HK order-status message to an order. Stale messages are rejected first: by
        /// filled quantity, then by the status sequence. The new status is then derived from the
        /// filled quantity, the ordered quantity and the cancel flag. Finally the color is
        /// refreshed, the pending-order data is updated and a cancel sound may play.
        /// </summary>
        private void updateWeituoInfoByOrderStatusInfoStockHK(OrderStatusInfo responseInfo, ContractStockHK heyue, WeiTuoInfo weituo, int dotLen)
        {
            try
            {
                // A message reporting fewer filled shares than already recorded is treated as out
                // of date. For example, okNumber "300" against an incoming 200 returns with no
                // change.
                if (GlobalFunctions.PaseInt(weituo.okNumber) > responseInfo.filledNumber)
                {
                    return;
                }
                // Status -1 skips the ordering check. Any other status is rejected when the stored
                // statusOrder is -1 or higher than the incoming one, so once -1 is stored, only
                // another -1 gets through.
                if (responseInfo.status == -1)
                {

                }
                else
                {
                    if (weituo.statusOrder == -1 || weituo.statusOrder > responseInfo.status)
                    {
                        return;
                    }
                }
                // Stored before the status is derived, so the next message is compared against
                // this value.
                weituo.statusOrder = responseInfo.status;
                // okNumber is a string and is compared as text with the incoming count. When they
                // match, the fill has not changed and only the cancel flag can change the status.
                if ((weituo.okNumber + "").Equals(responseInfo.filledNumber.ToString()))
                {
                    //已成交数量与已成交均价不需要更新
                    if (responseInfo.filledNumber == 0)
                    {
                        //已成交数量为0

                        //港股增加判断委托性质 为 signalContractNo = c， 订单状态字段位isCanceled = 1时认为全部撤单成功
                        if (heyue.FCommodityType == "S")//认购认沽
                        {

                        }
                        else
                        {
                            // With nothing filled, isCanceled "1" marks the whole order as
                            // cancelled, except for commodity type "S", which is left unchanged.
                            if (responseInfo.isCanceled == "1")
                            {
                                weituo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                            }
                        }
                    }
                    else
                    {
                        //已成交数量不为0
                        if ((weituo.tradeNumber + "").Equals(weituo.okNumber))
                        {
                            // Fully filled when the ordered quantity's text equals okNumber, for
                            // example "1000" and "1000".
                            weituo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                        }
                        else
                        {
                            if (responseInfo.isCanceled == "1")
                            {
                                // Partially filled and cancelled becomes YICHEYUDAN; otherwise the
                                // status stays as it was.
                                weituo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                            }
                        }
                    }
                }
                else
                {
                    // The fill changed: the formatted and raw average prices are updated, and
                    // okNumber is set before the comparisons below so that they use the new count.
                    weituo.okAdvPrice = GlobalFunctions.getFormatMoney(responseInfo.filledAdvPrice.ToString(), dotLen);
                    weituo.ActOkAdvPrice = responseInfo.filledAdvPrice + "";
                    weituo.okNumber = responseInfo.filledNumber.ToString();
                    weituo.cellFontColor4 = getOkNumberColor(weituo.okNumber);
                    // Total fee is formatted with the global money decimal length.
                    weituo.shouxufei = GlobalFunctions.getFormatMoney(responseInfo.filledTotalFee.ToString(), GlobalValues.moneyDotLen);
                    // An order already cancelled with a remainder can still become WANQUAN if
                    // later fills reach the ordered quantity.
                    if (weituo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                    {
                        if ((weituo.tradeNumber + "").Equals(weituo.okNumber))
                        {
                            weituo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                        }
                    }
                    else if (weituo.status == GlobalConstants.TRADE_STATUS_YICHEDAN)
                    {
                        // A fully cancelled order that reports fills becomes WANQUAN when the
                        // fills reach the ordered quantity, otherwise YICHEYUDAN.
                        if ((weituo.tradeNumber + "").Equals(weituo.okNumber))
                        {
                            weituo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                        }
                        else if (responseInfo.filledNumber > 0)
                        {
                            weituo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;//已撤单为数量不为0时的另一种状态
                        }
                    }
                    else
                    {
                        //港股增加判断委托性质 为 signalContractNo = c， 订单状态字段位isCanceled = 1时认为 ，认购证认沽证无余单
                        if (responseInfo.isCanceled == "1")
                        {
                            // Cancel flag set: fully filled is WANQUAN, anything less is
                            // YICHEYUDAN.
                            if ((weituo.tradeNumber + "").Equals(weituo.okNumber))
                            {
                                weituo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                            }
                            else
                            {
                                weituo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                            }
                        }
                        else
                        {
                            // No cancel: ordered 1000 with 400 filled gives BUFEN, and a later
                            // message with 1000 filled gives WANQUAN.
                            if ((weituo.tradeNumber + "").Equals(weituo.okNumber))
                            {
                                weituo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                            }
                            else
                            {
                                weituo.status = GlobalConstants.TRADE_STATUS_BUFEN;
                            }
                        }
                    }
                }

                // Color is recomputed from the final status even when the status did not change,
                // and then the pending-order data is refreshed.
                weituo.cellFontColor = getStatusColor(weituo.status);
                //更新集合中的信息
                updateGuaDanDataByWeituoInfoStockHK(weituo);
                // Every accepted message with isCanceled "1" plays the cancel sound on the UI
                // thread when the common_notice_canceled_flag setting is "1", so repeated cancel
                // messages that pass the guards play it again.
                if (responseInfo.isCanceled == "1")
                {
                    if (GlobalFunctions.getIniValueFromDic("common", "common_notice_canceled_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        this.main.Invoke(new Action(() =>
                        {
                            GlobalFunctions.playVoice(GlobalValues.canceledSoundPlayer, GlobalValues.canceledSoundFile);
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged; fields already written to weituo stay changed.
                GlobalFunctions.logException(ex);
            }
        }
    }
}
