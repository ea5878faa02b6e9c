/*
 * Merges an order response into a shared order record, with one add method per market. Each add
 * method looks up an existing WeiTuoInfo by exchange code joined to the system number, creates one
 * if none is found, and fills it through a market-specific update method. It then registers the
 * record in three shared dictionaries: exchange plus system number, local number, and exchange
 * plus order number. Only a record created by this call is appended to a display list, on the
 * thread that owns main, with the list chosen by market, strategy id or contract-type checks.
 * updateWeituoInfoByOrderResponseInfo is the futures filler shared by the INE and inner methods;
 * it formats prices, sets status and colours, updates a linked yingsun setting and refreshes
 * pending-order data.
 */
using BaseLib;
using BaseLib.Bean;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using CommonClassLib;
using BaseLib.bean;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Concurrent;
using CommonFunction;
using System.Linq.Expressions;
using DevExpress.Data.Filtering;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using IxviVel;
using System.Runtime.CompilerServices;

namespace IxviVel
{
    public partial class FrontServerLogic
    {

        /// <summary>
        /// 增加委托信息（INE）
        /// </summary>
        /// <param name="tmpInfo"></param>
        public void addOrderDataINE(OrderResponseInfo tmpInfo)
        {
            // Any exception in the body, including one raised inside the invoked delegate, is
            // logged and swallowed. The caller never learns of a failure, and a record may be left
            // indexed but not listed.
            try
            {
                WeiTuoInfo thisWeituoInfo = null;
                bool isAdd = false;

                // The key is the raw response exchange code, the split char and the system number.
                // An exchange "X" with system number "123" gives "X", then the split char, then
                // "123".
                thisWeituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(tmpInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);
                if (thisWeituoInfo == null)
                {
                    // A null lookup means this is the first response for the order. Only then is
                    // the record appended to a list, so later responses update the same object in
                    // place instead of adding a second row.
                    thisWeituoInfo = new WeiTuoInfo();
                    isAdd = true;
                }

                // If no contract is found for the code and exchange, the filler hands off to
                // addOrderDataNoContractFuture and returns early. In that case only the order
                // number, original order number, code and exchange are set before indexing
                // continues here.
                this.updateWeituoInfoByOrderResponseInfo(thisWeituoInfo, tmpInfo);
                // The key is rebuilt from info.jiaoyisuo_code, which the filler replaces with the
                // contract's exchange number, not from the raw response code used at the lookup.
                // The ContainsKey guard means the first object stored under a key stays; a second
                // object is never swapped in.
                if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.systemNo))
                {
                    GlobalValues.weituoDataDicSystemNo.TryAdd(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.systemNo, thisWeituoInfo);
                }
                // The local-number index has no exchange prefix, so local numbers are treated as
                // unique across exchanges.
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(thisWeituoInfo.localNo))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(thisWeituoInfo.localNo, thisWeituoInfo);
                }
                // orderNo is empty when the response carried none or carried "0". Such an order is
                // left out of this index now, and it is added on a later call once a real order
                // number arrives, because the check runs on every response.
                if (!(string.IsNullOrEmpty(thisWeituoInfo.orderNo)) && !GlobalValues.weituoDataDicOrderNo.ContainsKey(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.orderNo))
                {
                    GlobalValues.weituoDataDicOrderNo.TryAdd(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.orderNo, thisWeituoInfo);
                }
                // Existing records need no list work, since the object already in the list is the
                // one just updated.
                if (isAdd)
                {
                    // The append runs on the thread owning main, and this method waits until it
                    // finishes.
                    main.Invoke((Action)delegate
                    {
                        // With a strategy id, a non-INE record is inserted at index 0, at the top.
                        // Without one it is appended at the end. The INE list appends in both
                        // cases.
                        if (!string.IsNullOrEmpty(thisWeituoInfo.strategyId))
                        {
                            // IsFuturesCNOut on the exchange chooses between the INE list and the
                            // general list. The same test is repeated in the else branch below.
                            if (ExchangeCode.IsFuturesCNOut(thisWeituoInfo.jiaoyisuo_code))
                            {
                                lock (GlobalValues.WeiTuoDataListIne)
                                {
                                    GlobalValues.WeiTuoDataListIne.Add(thisWeituoInfo);
                                }
                            }
                            else
                            {
                                lock (GlobalValues.WeiTuoDataList)
                                {
                                    GlobalValues.WeiTuoDataList.Insert(0, thisWeituoInfo);
                                }
                            }
                        }
                        else
                        {
                            if (ExchangeCode.IsFuturesCNOut(thisWeituoInfo.jiaoyisuo_code))
                            {
                                lock (GlobalValues.WeiTuoDataListIne)
                                {
                                    GlobalValues.WeiTuoDataListIne.Add(thisWeituoInfo);
                                }
                            }
                            else
                            {
                                lock (GlobalValues.WeiTuoDataList)
                                {
                                    GlobalValues.WeiTuoDataList.Add(thisWeituoInfo);
                                }
                            }
                        }
                    });
                }
            }
            catch (Exception tex)
            {
                GlobalFunctions.logException(tex);
            }
        }

        /// <summary>
        /// 增加委托信息（INNER）
        /// </summary>
        /// <param name="tmpInfo"></param>
        public void addOrderDataInner(OrderResponseInfo tmpInfo)
        {
            try
            {
                WeiTuoInfo thisWeituoInfo = null;
                bool isAdd = false;

                // Same lookup, fill and index steps as the INE method; only the final list
                // differs.
                thisWeituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(tmpInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);
                if (thisWeituoInfo == null)
                {
                    thisWeituoInfo = new WeiTuoInfo();
                    isAdd = true;
                }

                this.updateWeituoInfoByOrderResponseInfo(thisWeituoInfo, tmpInfo);
                if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.systemNo))
                {
                    GlobalValues.weituoDataDicSystemNo.TryAdd(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.systemNo, thisWeituoInfo);
                }
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(thisWeituoInfo.localNo))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(thisWeituoInfo.localNo, thisWeituoInfo);
                }
                if (!(string.IsNullOrEmpty(thisWeituoInfo.orderNo)) && !GlobalValues.weituoDataDicOrderNo.ContainsKey(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.orderNo))
                {
                    GlobalValues.weituoDataDicOrderNo.TryAdd(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.orderNo, thisWeituoInfo);
                }
                if (isAdd)
                {
                    main.Invoke((Action)delegate
                    {
                        // Both branches append to WeiTuoDataListFuturesCN, so the strategy id has
                        // no effect on where an inner-futures record goes.
                        if (!string.IsNullOrEmpty(thisWeituoInfo.strategyId))
                        {
                            lock (GlobalValues.WeiTuoDataListFuturesCN)
                            {
                                GlobalValues.WeiTuoDataListFuturesCN.Add(thisWeituoInfo);
                            }
                        }
                        else
                        {
                            lock (GlobalValues.WeiTuoDataListFuturesCN)
                            {
                                GlobalValues.WeiTuoDataListFuturesCN.Add(thisWeituoInfo);
                            }
                        }
                    });
                }
            }
            catch (Exception tex)
            {
                GlobalFunctions.logException(tex);
            }
        }

        /// <summary>
        /// 增加委托信息（STOCK CN）
        /// </summary>
        /// <param name="tmpInfo"></param>
        public void addOrderDataStockCN(OrderResponseInfo tmpInfo)
        {
            try
            {
                WeiTuoInfo thisWeituoInfo = null;
                bool isAdd = false;

                // The key uses the raw response exchange code, as in the futures methods.
                thisWeituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(tmpInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);
                if (thisWeituoInfo == null)
                {
                    thisWeituoInfo = new WeiTuoInfo();
                    isAdd = true;
                }

                // Uses the stock-CN filler, which sets the fields read by the indexing below.
                this.updateWeituoInfoByOrderResponseInfoStockCN(thisWeituoInfo, tmpInfo);
                if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.systemNo))
                {
                    GlobalValues.weituoDataDicSystemNo.TryAdd(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.systemNo, thisWeituoInfo);
                }
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(thisWeituoInfo.localNo))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(thisWeituoInfo.localNo, thisWeituoInfo);
                }
                if (!(string.IsNullOrEmpty(thisWeituoInfo.orderNo)) && !GlobalValues.weituoDataDicOrderNo.ContainsKey(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.orderNo))
                {
                    GlobalValues.weituoDataDicOrderNo.TryAdd(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.orderNo, thisWeituoInfo);
                }
                if (isAdd)
                {
                    main.Invoke((Action)delegate
                    {
                        // Records carrying a strategy id are indexed but never appended to the
                        // stock-CN list.
                        if (string.IsNullOrEmpty(thisWeituoInfo.strategyId))
                        {
                            lock (GlobalValues.WeiTuoDataListStockCN)
                            {
                                GlobalValues.WeiTuoDataListStockCN.Add(thisWeituoInfo);
                            }
                        }
                    });
                }
            }
            catch (Exception tex)
            {
                GlobalFunctions.logException(tex);
            }
        }

        /// <summary>
        /// 增加委托信息（SPOT GOLD）
        /// </summary>
        /// <param name="tmpInfo"></param>
        public void addOrderDataSpotGold(OrderResponseInfo tmpInfo)
        {
            try
            {
                WeiTuoInfo thisWeituoInfo = null;
                bool isAdd = false;

                // The exchange code is cut at the first underscore, so "AB_CD" becomes "AB". A
                // code without an underscore is used whole. A null code throws, and the exception
                // is logged by the catch below.
                var tmpExchange = tmpInfo.exchangeCode.Split('_')[0];

                // The lookup uses the trimmed exchange, while indexing below uses whatever
                // jiaoyisuo_code the spot-gold filler sets.
                thisWeituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(tmpExchange + GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);
                if (thisWeituoInfo == null)
                {
                    thisWeituoInfo = new WeiTuoInfo();
                    isAdd = true;
                }

                this.updateWeituoInfoByOrderResponseInfoSpotGold(thisWeituoInfo, tmpInfo);
                // A spot-gold record may have no system number yet. It is then kept out of the
                // system-number index, so no key made of only the exchange and the split char is
                // stored.
                if (!(string.IsNullOrEmpty(thisWeituoInfo.systemNo)) && !GlobalValues.weituoDataDicSystemNo.ContainsKey(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.systemNo))
                {

                    GlobalValues.weituoDataDicSystemNo.TryAdd(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.systemNo, thisWeituoInfo);
                }
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(thisWeituoInfo.localNo))
                {

                    GlobalValues.weituoDataDicLocal.TryAdd(thisWeituoInfo.localNo, thisWeituoInfo);
                }
                // Indexed by order number only when one is present.
                if (!(string.IsNullOrEmpty(thisWeituoInfo.orderNo)) && !(string.IsNullOrEmpty(thisWeituoInfo.orderNo)) && !GlobalValues.weituoDataDicOrderNo.ContainsKey(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.orderNo))
                {

                    GlobalValues.weituoDataDicOrderNo.TryAdd(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.orderNo, thisWeituoInfo);
                }
                if (isAdd)
                {
                    // A new record is listed only if it has a system number or an order number. A
                    // response with neither is still indexed by local number but shows in no list.
                    if (!(string.IsNullOrEmpty(thisWeituoInfo.systemNo)) || !(string.IsNullOrEmpty(thisWeituoInfo.orderNo)))
                    {

                        main.Invoke((Action)delegate
                        {
                            // As in the stock-CN method, only records without a strategy id are
                            // appended.
                            if (string.IsNullOrEmpty(thisWeituoInfo.strategyId))
                            {
                                lock (GlobalValues.WeiTuoDataListSpot)
                                { GlobalValues.WeiTuoDataListSpot.Add(thisWeituoInfo); }
                            }
                        });
                    }
                }
            }
            catch (Exception tex)
            {
                GlobalFunctions.logException(tex);
            }
        }

        /// <summary>
        /// 增加委托信息（STOCK HK）
        /// </summary>
        /// <param name="tmpInfo"></param>
        public void addOrderDataStockHK(OrderResponseInfo tmpInfo)
        {
            try
            {
                WeiTuoInfo thisWeituoInfo = null;
                bool isAdd = false;

                // Same steps as the other stock methods, using the HK filler.
                thisWeituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(tmpInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);
                if (thisWeituoInfo == null)
                {
                    thisWeituoInfo = new WeiTuoInfo();
                    isAdd = true;
                }

                this.updateWeituoInfoByOrderResponseInfoStockHK(thisWeituoInfo, tmpInfo);
                if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.systemNo))
                {
                    GlobalValues.weituoDataDicSystemNo.TryAdd(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.systemNo, thisWeituoInfo);
                }
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(thisWeituoInfo.localNo))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(thisWeituoInfo.localNo, thisWeituoInfo);
                }
                if (!(string.IsNullOrEmpty(thisWeituoInfo.orderNo)) && !GlobalValues.weituoDataDicOrderNo.ContainsKey(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.orderNo))
                {
                    GlobalValues.weituoDataDicOrderNo.TryAdd(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.orderNo, thisWeituoInfo);
                }
                if (isAdd)
                {
                    main.Invoke((Action)delegate
                    {
                        // HK contracts go to the HKEX list, and every other exchange falls back to
                        // the stock-CN list. There is no strategy-id filter here.
                        if (GlobalFunctions.isStockHKContract(thisWeituoInfo.jiaoyisuo_code))
                        {
                            lock (TradeDataManager.StockHKEX.WeiTuoDataList)
                            {
                                TradeDataManager.StockHKEX.WeiTuoDataList.Add(thisWeituoInfo);
                            }
                        }
                        else
                        {
                            lock (GlobalValues.WeiTuoDataListStockCN)
                            {
                                GlobalValues.WeiTuoDataListStockCN.Add(thisWeituoInfo);
                            }
                        }
                    });
                }
            }
            catch (Exception tex)
            {
                GlobalFunctions.logException(tex);
            }
        }

        /// <summary>
        /// 增加委托信息（STOCK AM）
        /// </summary>
        /// <param name="tmpInfo"></param>
        public void addOrderDataStockAM(OrderResponseInfo tmpInfo)
        {
            try
            {
                WeiTuoInfo thisWeituoInfo = null;
                bool isAdd = false;
                string strExchangeNo = "";
                // The response exchange code is not used for the key. The exchange comes from the
                // contract found by code. If no contract is found, strExchangeNo stays empty and
                // the lookup key is just the split char and the system number.
                ContractStockHK commodityinfo = GlobalFunctions.getContractInfoStockAM(tmpInfo.code);
                if (commodityinfo != null)
                {
                    strExchangeNo = commodityinfo.FExchangeNo;
                }

                thisWeituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(strExchangeNo + GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);
                if (thisWeituoInfo == null)
                {
                    thisWeituoInfo = new WeiTuoInfo();
                    isAdd = true;
                }

                // The AM filler sets jiaoyisuo_code, which all three index keys below use.
                this.updateWeituoInfoByOrderResponseInfoStockAM(thisWeituoInfo, tmpInfo);
                if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.systemNo))
                {
                    GlobalValues.weituoDataDicSystemNo.TryAdd(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.systemNo, thisWeituoInfo);
                }
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(thisWeituoInfo.localNo))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(thisWeituoInfo.localNo, thisWeituoInfo);
                }
                if (!(string.IsNullOrEmpty(thisWeituoInfo.orderNo)) && !GlobalValues.weituoDataDicOrderNo.ContainsKey(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.orderNo))
                {
                    GlobalValues.weituoDataDicOrderNo.TryAdd(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.orderNo, thisWeituoInfo);
                }
                if (isAdd)
                {
                    main.Invoke((Action)delegate
                    {
                        // Records with a strategy id are indexed only.
                        if (string.IsNullOrEmpty(thisWeituoInfo.strategyId))
                        {

                            // The contract-type checks run in order HK, inner stock, then AM, and
                            // the first match decides the list. A record matching none is indexed
                            // but not listed.
                            if (GlobalFunctions.isStockHKContract(thisWeituoInfo.jiaoyisuo_code))
                            {

                                lock (TradeDataManager.StockHKEX.WeiTuoDataList)
                                {
                                    TradeDataManager.StockHKEX.WeiTuoDataList.Add(thisWeituoInfo);
                                }
                            }
                            else if (GlobalFunctions.isInnerStockContract(thisWeituoInfo.jiaoyisuo_code))
                            {

                                lock (GlobalValues.WeiTuoDataListStockCN)
                                {
                                    GlobalValues.WeiTuoDataListStockCN.Add(thisWeituoInfo);
                                }
                            }
                            else if (GlobalFunctions.isStockAMContract(thisWeituoInfo.jiaoyisuo_code))
                            {

                                lock (TradeDataManager.StockNASD.WeiTuoDataList)
                                {
                                    TradeDataManager.StockNASD.WeiTuoDataList.Add(thisWeituoInfo);
                                }
                            }
                        }
                    });
                }
            }
            catch (Exception tex)
            {
                GlobalFunctions.logException(tex);
            }
        }


        /// <summary>
        /// 增加委托信息（STOCK KRX）
        /// </summary>
        /// <param name="tmpInfo"></param>
        public void addOrderDataStockKRX(OrderResponseInfo tmpInfo)
        {
            try
            {
                WeiTuoInfo thisWeituoInfo = null;
                bool isAdd = false;

                // Same lookup and indexing as the other stock methods, with the KRX filler.
                thisWeituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(tmpInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);
                if (thisWeituoInfo == null)
                {
                    thisWeituoInfo = new WeiTuoInfo();
                    isAdd = true;
                }

                this.updateWeituoInfoByOrderResponseInfoStockKRX(thisWeituoInfo, tmpInfo);
                if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.systemNo))
                {
                    GlobalValues.weituoDataDicSystemNo.TryAdd(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.systemNo, thisWeituoInfo);
                }
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(thisWeituoInfo.localNo))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(thisWeituoInfo.localNo, thisWeituoInfo);
                }
                if (!(string.IsNullOrEmpty(thisWeituoInfo.orderNo)) && !GlobalValues.weituoDataDicOrderNo.ContainsKey(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.orderNo))
                {
                    GlobalValues.weituoDataDicOrderNo.TryAdd(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.orderNo, thisWeituoInfo);
                }
                if (isAdd)
                {
                    main.Invoke((Action)delegate
                    {
                        // A new record is listed only when its exchange passes the KRX contract
                        // check; otherwise it stays in the dictionaries only.
                        if (GlobalFunctions.isStockKRXContract(thisWeituoInfo.jiaoyisuo_code))
                        {

                            lock (TradeDataManager.StockKRX.WeiTuoDataList)
                            {
                                TradeDataManager.StockKRX.WeiTuoDataList.Add(thisWeituoInfo);
                            }
                        }
                    });
                }
            }
            catch (Exception tex)
            {
                GlobalFunctions.logException(tex);
            }
        }


        /// <summary>
        /// 增加委托信息（STOCK SGXQ）
        /// </summary>
        /// <param name="tmpInfo"></param>
        public void addOrderDataStockSGXQ(OrderResponseInfo tmpInfo)
        {
            try
            {
                WeiTuoInfo thisWeituoInfo = null;
                bool isAdd = false;

                // Same lookup and indexing as the other stock methods, with the SGXQ filler.
                thisWeituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(tmpInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);
                if (thisWeituoInfo == null)
                {
                    thisWeituoInfo = new WeiTuoInfo();
                    isAdd = true;
                }

                this.updateWeituoInfoByOrderResponseInfoStockSGXQ(thisWeituoInfo, tmpInfo);
                if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.systemNo))
                {
                    GlobalValues.weituoDataDicSystemNo.TryAdd(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.systemNo, thisWeituoInfo);
                }
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(thisWeituoInfo.localNo))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(thisWeituoInfo.localNo, thisWeituoInfo);
                }
                if (!(string.IsNullOrEmpty(thisWeituoInfo.orderNo)) && !GlobalValues.weituoDataDicOrderNo.ContainsKey(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.orderNo))
                {
                    GlobalValues.weituoDataDicOrderNo.TryAdd(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.orderNo, thisWeituoInfo);
                }
                if (isAdd)
                {
                    main.Invoke((Action)delegate
                    {
                        // A new record is listed only when its exchange passes the SGQ contract
                        // check.
                        if (GlobalFunctions.isStockSGQContract(thisWeituoInfo.jiaoyisuo_code))
                        {

                            lock (TradeDataManager.StockSGXQ.WeiTuoDataList)
                            {
                                TradeDataManager.StockSGXQ.WeiTuoDataList.Add(thisWeituoInfo);
                            }
                        }
                    });
                }
            }
            catch (Exception tex)
            {
                GlobalFunctions.logException(tex);
            }
        }


        /// <summary>
        /// 增加委托信息（STOCK）
        /// </summary>
        /// <param name="tmpInfo"></param>
        public void addOrderDataStock(OrderResponseInfo tmpInfo)
        {
            try
            {
                WeiTuoInfo thisWeituoInfo = null;
                bool isAdd = false;

                // Generic stock path: the list and trade configuration are both found by the raw
                // response exchange code.
                thisWeituoInfo = GlobalFunctions.getWeituoInfoBySystemNo(tmpInfo.exchangeCode + GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);
                if (thisWeituoInfo == null)
                {
                    thisWeituoInfo = new WeiTuoInfo();
                    isAdd = true;
                }

                // The stock filler sets jiaoyisuo_code and the other fields used by the keys
                // below.
                this.updateWeituoInfoByOrderResponseInfoStock(thisWeituoInfo, tmpInfo);
                if (!GlobalValues.weituoDataDicSystemNo.ContainsKey(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.systemNo))
                {
                    GlobalValues.weituoDataDicSystemNo.TryAdd(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.systemNo, thisWeituoInfo);
                }
                if (!GlobalValues.weituoDataDicLocal.ContainsKey(thisWeituoInfo.localNo))
                {
                    GlobalValues.weituoDataDicLocal.TryAdd(thisWeituoInfo.localNo, thisWeituoInfo);
                }
                if (!(string.IsNullOrEmpty(thisWeituoInfo.orderNo)) && !GlobalValues.weituoDataDicOrderNo.ContainsKey(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.orderNo))
                {
                    GlobalValues.weituoDataDicOrderNo.TryAdd(thisWeituoInfo.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + thisWeituoInfo.orderNo, thisWeituoInfo);
                }
                // Read on every call, before the isAdd test, so a failing configuration lookup
                // aborts even updates of existing records after they have been indexed.
                TradeType tt = TradeConfigDataManager.StockInstance[tmpInfo.exchangeCode].TradeType;
                if (isAdd)
                {
                    main.Invoke((Action)delegate
                    {
                        // True only when tt has no bits outside TradeType.Stock, so Stock alone or
                        // no bits. For example, Stock combined with any other flag makes the
                        // masked value differ from tt, and the record is not listed.
                        if ((tt & TradeType.Stock) == tt)
                        {
                            // The list is chosen by tmpInfo.exchangeCode, not by the exchange the
                            // filler stored on the record.
                            lock (TradeDataManager.Instance[tmpInfo.exchangeCode].WeiTuoDataList)
                            {
                                TradeDataManager.Instance[tmpInfo.exchangeCode].WeiTuoDataList.Add(thisWeituoInfo);
                            }
                        }
                    });
                }
            }
            catch (Exception tex)
            {
                GlobalFunctions.logException(tex);
            }
        }

        /// <summary>
        /// 更新委托信息
        /// </summary>
        /// <param name="info"></param>
        /// <param name="tmpInfo"></param>
        public void updateWeituoInfoByOrderResponseInfo(BaseLib.Bean.WeiTuoInfo info, OrderResponseInfo tmpInfo)
        {
            try
            {
                var status = info.status;
                // An order number of "0" counts as absent. Storing "" keeps such orders out of the
                // order-number index in the add methods.
                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    info.orderNo = tmpInfo.orderNo.Trim();
                }
                else
                {
                    info.orderNo = "";
                }
                info.origOrderNo = tmpInfo.origOrderNo;
                info.code = tmpInfo.code;
                // A provisional value used for the contract lookup. It is replaced by the
                // contract's own exchange number once the contract is found.
                info.jiaoyisuo_code = tmpInfo.exchangeCode;

                // With no contract, the order goes to addOrderDataNoContractFuture and every later
                // step is skipped, including status, colours and pending-order updates.
                UseContract comm = GlobalFunctions.getContractInfoByCodeAndExchange(info.code, info.jiaoyisuo_code);
                if (comm == null)
                {
                    this.addOrderDataNoContractFuture(tmpInfo);
                    return;
                }
                // The display name and currency name come from this stock info; the currency
                // number and final exchange come from the contract.
                StockInfo stockInfo = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.code, info.jiaoyisuo_code);

                int dotLength = 0;
                if (comm != null)
                {
                    info.name = stockInfo.name;

                    // The contract's decimal count drives every price formatted below.
                    dotLength = GlobalFunctions.getMoneyDotLength(comm);

                    info.currencyName = stockInfo.currencyNo;
                    info.currencyNo = comm.CommodityFCurrencyNo;
                    info.jiaoyisuo_code = comm.FExchangeNo;
                }

                info.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.buySale);

                info.tradeNumber = tmpInfo.orderNumber;
                // For price types "2" and "4", tradePrice is not touched. A new record keeps its
                // default, and an existing one keeps its earlier price.
                if (tmpInfo.priceType != "2" && tmpInfo.priceType != "4")//如果不是市价单&停价单
                {
                    info.tradePrice = GlobalFunctions.getFormatMoney(tmpInfo.orderPrice, dotLength);
                }
                info.okNumber = tmpInfo.filledNumber;

                // The average fill price gets two more decimals than order prices, so a contract
                // with 2 decimals shows it with 4.
                info.okAdvPrice = GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, dotLength + 2);

                info.localNo = tmpInfo.localNo;

                // Every local number seen in a response is passed on here, so existing orders feed
                // into the maximum tracked for later ones.
                GlobalFunctions.updateMaxLocalNo(info.localNo);

                info.systemNo = tmpInfo.systemNo;
                info.time = tmpInfo.orderTime;
                // The submit time is the order date, one space, then the order time.
                info.submitTime = tmpInfo.orderDate + " " + tmpInfo.orderTime;
                info.date = tmpInfo.orderDate;

                info.fillType = tmpInfo.tradeType;
                info.userId = tmpInfo.userId;
                info.chedanUser = tmpInfo.cancelUserId;
                info.xiadanUser = tmpInfo.userId;

                info.addReduce = GlobalFunctions.getAddReduceByCode(tmpInfo.addReduce);
                info.priceType = tmpInfo.priceType;
                info.orderType = getOrderTypeByCd(info.priceType);
                // A null strategy id becomes "". Trimming makes a whitespace-only id count as
                // empty in the add methods' IsNullOrEmpty checks.
                info.strategyId = tmpInfo.strategyId == null ? "" : tmpInfo.strategyId.Trim();
                var acceptType = tmpInfo.acceptType;
                info.accountNo = tmpInfo.accountNo;

                // Passed by ref and run before the colour and yingsun steps, because both read
                // info.status.
                GlobalFunctions.setOrderStatusByOrderStateCode(ref info, tmpInfo);

                // The status colour goes through nvl on the status; the second colour follows the
                // buy/sell side.
                info.cellFontColor = getStatusColor(GlobalFunctions.nvl(info.status));
                info.cellFontColor2 = getBuySaleFontColor(info.buySale);
                // An empty fill count becomes "0", so the numeric test below and the yingsun
                // cancel sum always have a value.
                if (string.IsNullOrEmpty(info.okNumber))
                {
                    info.okNumber = "0";
                }
                // Any positive fill count turns the fourth cell font red.
                if (GlobalFunctions.PaseInt(info.okNumber) > 0)
                {
                    info.cellFontColor4 = Brushes.Red;
                }
                // An empty average price is replaced by zero formatted with the contract's
                // decimals, not the wider average-price decimals.
                if (string.IsNullOrEmpty(info.okAdvPrice))
                {
                    info.okAdvPrice = GlobalFunctions.getFormatMoney("0", dotLength);
                }

                // The trade type name comes from the risk-order flag, the same flag tested for
                // yingsun orders below.
                info.tradeType = getTradeTypeNameByCode(tmpInfo.FIsRiskOrder);

                info.triggerPrice = GlobalFunctions.getFormatMoney(tmpInfo.triggerPrice, dotLength);
                // The trigger price falls back to zero formatted with the contract's decimals when
                // formatting yields nothing.
                info.triggerPrice = string.IsNullOrEmpty(info.triggerPrice) ? GlobalFunctions.getFormatMoney("0", dotLength) : info.triggerPrice;

                info.validDate = GlobalFunctions.getValidateByCode(tmpInfo.validDate);

                info.MaxShow = tmpInfo.MaxShow;
                info.MinQty = tmpInfo.MinQty;

                // The commission is always set to zero here, formatted with the global money
                // decimals rather than the contract's.
                info.shouxufei = GlobalFunctions.getFormatMoney("0", GlobalValues.moneyDotLen);

                // Applied after status and colours are set.
                updateResponseInfoByErrorCode(tmpInfo.errorCode, info);

                // Only risk orders whose local number starts with the yingsun prefix are linked to
                // a setting.
                if (tmpInfo.FIsRiskOrder == "Y" && info.localNo.StartsWith(GlobalConstants.YINGSUN_ORDER_LOCALNO_START))
                {
                    // Exactly two characters are dropped, whatever the prefix: a seven-character
                    // local number gives a five-character yingsun number.
                    info.yingsunNo = info.localNo.Substring(2);

                    // The first setting with that number is used; if there is none, nothing else
                    // happens.
                    YingSunSetInfo yingsun = GlobalValues.yingsunsetDataList.FirstOrDefault(p => p.yingsunNo == info.yingsunNo);

                    if (yingsun != null)
                    {
                        // The status names are set from codes "5", "4" and "3" according to full
                        // fill, partial fill or cancellation, and the filled quantity is copied
                        // each time.
                        if (info.status == GlobalConstants.TRADE_STATUS_WANQUAN)
                        {
                            yingsun.status = GlobalFunctions.getYingSunSetStatusNameByCode("5");
                            yingsun.filledQuantity = info.okNumber;
                        }
                        else if (info.status == GlobalConstants.TRADE_STATUS_BUFEN)
                        {
                            yingsun.status = GlobalFunctions.getYingSunSetStatusNameByCode("4");
                            yingsun.filledQuantity = info.okNumber;
                        }
                        else if (info.status == GlobalConstants.TRADE_STATUS_YICHEDAN || info.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                        {
                            yingsun.status = GlobalFunctions.getYingSunSetStatusNameByCode("3");
                            yingsun.filledQuantity = info.okNumber;
                            // Cancelled quantity is ordered minus filled, so 10 ordered with 3
                            // filled gives "7".
                            yingsun.canceledQuantity = (GlobalFunctions.PaseInt(info.tradeNumber) - GlobalFunctions.PaseInt(info.okNumber)).ToString();
                        }
                    }
                }

                // Uses jiaoyisuo_code after it was replaced by the contract's exchange. Inner
                // futures call the inner updater with "insert", INE calls its own updater, and all
                // others call the general one with "add".
                if (GlobalFunctions.isInnerFuturesContract(info.jiaoyisuo_code))
                {
                    updateGuaDanDataInnerByWeituoInfo(info, "insert");
                }
                else if (ExchangeCode.IsFuturesCNOut(info.jiaoyisuo_code))
                {
                    updateGuaDanDataINEByWeituoInfo(info);
                }
                else
                {
                    updateGuaDanDataByWeituoInfo(info, "add");
                }
            }
            catch (Exception tex)
            {
                GlobalFunctions.logException(tex);
            }
        }


    }
}
