/*
 * Parks futures and stock order, fill and position pushes whose contract is not known yet, replays
 * them when handed the contract, and turns futures fill pushes into detail rows. The six
 * NoContract methods file each item in GlobalValues.dicContractTradeData under an "exchange:code"
 * key, with type 0 for futures and 1 for stocks, and then ask a server object for that contract's
 * data. updateTradeDataFuture and updateTradeDataStock build the same kind of key from the
 * contract they receive. They drain that entry's order, fill and position lists under each list's
 * own lock, route every item by exchange group to the add or update method for its market, and
 * then clear the list. addFilledData and addFilledDataINE build a ChengJiaoDetailInfo from a fill,
 * fall back to the futures buffer when the contract is missing, merge fields from the matching
 * order, and insert the row at the head of the shared detail lists.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows.Forms;
namespace IxviVel
{
    public partial class FrontServerLogic
    {
        #region 处理期货实时推送

        /// <summary>
        /// 委托实时推送
        /// </summary>
        /// <param name="useContract"></param>
        public void updateTradeDataFuture(CommonClassLib.UseContract useContract)
        {
            try
            {
                // The key is exchange, a colon, then code, the same shape the futures NoContract
                // methods build from the pushed item; a contract with exchange X and code Y reads
                // the entry "X:Y". When no entry exists under that key the method returns without
                // doing anything.
                string tmpMainKey = useContract.FExchangeNo + ":" + useContract.code;
                if (BaseLib.GlobalValues.dicContractTradeData.ContainsKey(tmpMainKey))
                {
                    BaseLib.Bean.ContractTradeDataInfo contractTradeDataInfo = BaseLib.GlobalValues.dicContractTradeData[tmpMainKey];
                
                    // An entry stored as null is skipped without a message, so nothing below needs
                    // its own null check on contractTradeDataInfo.
                    if (contractTradeDataInfo != null)
                    {
                        // The three lists are drained in a fixed order, orders first, then fills,
                        // then positions. Each drain holds a lock on the list object itself, the
                        // same object the NoContract methods lock before appending to it.
                        if (contractTradeDataInfo.listOrder.Count > 0)
                        {
                            lock (contractTradeDataInfo.listOrder)
                            {
                                // Items are handed on in the order they were buffered, and the
                                // list is cleared only after the loop, so each item is passed on
                                // at most once per call.
                                for (int i = 0; i < contractTradeDataInfo.listOrder.Count; i++)
                                {
                                    CommonClassLib.OrderResponseInfo tmpInfo = contractTradeDataInfo.listOrder[i];

                                    // The inner-futures test runs before the IsFuturesCNOut test,
                                    // so an exchange that passes both takes the inner branch.
                                    // Everything that fails both goes to addOrderData.
                                    if (BaseLib.GlobalFunctions.isInnerFuturesContract(tmpInfo.exchangeCode))
                                    {
                                        // The condition reduces to !isFrushOrderDataList ||
                                        // isFrushFuturesCN. With order-list refresh mode off,
                                        // every inner order is added. With it on and
                                        // isFrushFuturesCN false, the order is skipped here but is
                                        // still removed by the Clear below.
                                        if ((BaseLib.GlobalValues.isFrushFuturesCN && BaseLib.GlobalValues.isFrushOrderDataList) || (!BaseLib.GlobalValues.isFrushOrderDataList))//如果是内盘的委托，并且允许刷新内盘委托时才刷新
                                        {
                                            main.frontserverLogic.addOrderDataInner(tmpInfo);
                                        }
                                    }
                                    else if (BaseLib.ExchangeCode.IsFuturesCNOut(tmpInfo.exchangeCode))
                                    {
                                        // Same gate as the inner branch, but keyed on
                                        // isFrushFutures, which this branch and the fallback
                                        // branch share. An order that fails the gate is dropped
                                        // when the list is cleared.
                                        if ((BaseLib.GlobalValues.isFrushFutures && BaseLib.GlobalValues.isFrushOrderDataList) || (!BaseLib.GlobalValues.isFrushOrderDataList))
                                        {
                                            main.frontserverLogic.addOrderDataINE(tmpInfo);
                                        }
                                    }
                                    else
                                    {
                                        if ((BaseLib.GlobalValues.isFrushFutures && BaseLib.GlobalValues.isFrushOrderDataList) || (!BaseLib.GlobalValues.isFrushOrderDataList))
                                        {
                                            main.frontserverLogic.addOrderData(tmpInfo);
                                        }
                                    }
                                }

                                // The clear runs inside the same lock as the loop, so no append
                                // can slip in between the last item and the clear. The dictionary
                                // entry stays in place for later buffering.
                                contractTradeDataInfo.listOrder.Clear();
                            }
                        }

                        // No refresh flag gates fills. Every queued fill goes to the add method
                        // for its exchange group.
                        if (contractTradeDataInfo.listFill.Count > 0)
                        {
                            lock (contractTradeDataInfo.listFill)
                            {
                                for (int i = 0; i < contractTradeDataInfo.listFill.Count; i++)
                                {
                                    CommonClassLib.FilledResponseInfo tmpInfo = contractTradeDataInfo.listFill[i];

                                    // Routing matches the order drain: inner first, then the
                                    // IsFuturesCNOut group through addFilledDataINE, then
                                    // addFilledData for the rest.
                                    if (BaseLib.GlobalFunctions.isInnerFuturesContract(tmpInfo.exchangeCode))
                                    {
                                        main.frontserverLogic.addFilledDataInner(tmpInfo);
                                    }
                                    else if (BaseLib.ExchangeCode.IsFuturesCNOut(tmpInfo.exchangeCode))
                                    {
                                        main.frontserverLogic.addFilledDataINE(tmpInfo);
                                    }
                                    else
                                    {
                                        main.frontserverLogic.addFilledData(tmpInfo);
                                    }
                                }

                                // Clears the fill buffer under its lock once every fill has been
                                // routed.
                                contractTradeDataInfo.listFill.Clear();
                            }
                        }

                        // Each position carries its own code and exchange, so its contract is
                        // looked up again per item instead of being taken from the useContract
                        // argument.
                        if (contractTradeDataInfo.listHoldFuture.Count > 0)
                        {
                            lock (contractTradeDataInfo.listHoldFuture)
                            {
                                for (int i = 0; i < contractTradeDataInfo.listHoldFuture.Count; i++)
                                {
                                    CommonClassLib.HoldDetailResponseInfo tmpInfo = contractTradeDataInfo.listHoldFuture[i];
                                    CommonClassLib.UseContract contractInfo = BaseLib.GlobalFunctions.getContractInfoByCodeAndExchange(tmpInfo.FCode, tmpInfo.FExchangeNo);
                                    // Position figures use two digits more than the contract's
                                    // money precision. If getMoneyDotLength returns 2, the add
                                    // methods get dotLen 4.
                                    int dotLen = BaseLib.GlobalFunctions.getMoneyDotLength(contractInfo) + 2;
                                    // The inner test reads the exchange from the looked-up
                                    // contract. The IsFuturesCNOut test below reads it from the
                                    // position record itself.
                                    if (BaseLib.GlobalFunctions.isInnerFuturesContract(contractInfo.FExchangeNo))
                                    {
                                        // Gate as for orders, but on isFrushHoldDataList. With
                                        // hold-list refresh mode off every position is added. With
                                        // it on, inner positions also need isFrushFuturesCN.
                                        if ((BaseLib.GlobalValues.isFrushHoldDataList && BaseLib.GlobalValues.isFrushFuturesCN) || (!BaseLib.GlobalValues.isFrushHoldDataList))
                                        {

                                            main.frontserverLogic.addHoldDetailDataInnerByHoldDetailResponseInfo(tmpInfo, contractInfo, dotLen);
                                        }
                                    }else{
                                        // One gate on isFrushFutures covers both the
                                        // IsFuturesCNOut positions and all other non-inner
                                        // positions. The split between them happens only after the
                                        // gate passes.
                                        if ((BaseLib.GlobalValues.isFrushHoldDataList && BaseLib.GlobalValues.isFrushFutures) || (!BaseLib.GlobalValues.isFrushHoldDataList))//如果允许刷新持仓数据列表 且相应的市场被选中时才添加
                                        {
                                            if (BaseLib.ExchangeCode.IsFuturesCNOut(tmpInfo.FExchangeNo))
                                            {

                                                main.frontserverLogic.addHoldDetailDataIneByHoldDetailResponseInfo(tmpInfo, contractInfo, dotLen);
                                            }else{
                                                main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfo(tmpInfo, contractInfo, dotLen);
                                            }
                                        }
                                    }
                                }

                                // Empties the position buffer under the same lock once every
                                // position has been passed on or filtered out.
                                contractTradeDataInfo.listHoldFuture.Clear();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from any lookup or add method ends the whole drain and is only
                // logged. The list being walked then keeps its items, and any later lists are not
                // visited on this call.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 处理证券实时推送

        /// <summary>
        /// 委托实时推送
        /// </summary>
        /// <param name="useContract"></param>
        public void updateTradeDataStock(CommonClassLib.ContractStockHK useContract)
        {
            try
            {
                // The stock key uses FCommodityNo, as addHoldDataNoContractStock does. The stock
                // order and fill buffers build their keys from exchangeCode and code of the pushed
                // item instead.
                string tmpMainKey = useContract.FExchangeNo + ":" + useContract.FCommodityNo;
                if (BaseLib.GlobalValues.dicContractTradeData.ContainsKey(tmpMainKey))
                {
                    BaseLib.Bean.ContractTradeDataInfo contractTradeDataInfo = BaseLib.GlobalValues.dicContractTradeData[tmpMainKey];
                    if (contractTradeDataInfo != null)
                    {
                        if (contractTradeDataInfo.listOrder.Count > 0)
                        {
                            lock (contractTradeDataInfo.listOrder)
                            {
                                // Unlike the futures path, no refresh flag filters stock items.
                                // Each order either updates an existing order row or is added as a
                                // new one.
                                for (int i = 0; i < contractTradeDataInfo.listOrder.Count; i++)
                                {
                                    CommonClassLib.OrderResponseInfo tmpInfo = contractTradeDataInfo.listOrder[i];

                                    // The market is read from the StockInfo that
                                    // getStockInfoStockHK finds by code. When that returns null
                                    // the order is skipped and is still cleared with the rest.
                                    BaseLib.StockInfo stockInfo = BaseLib.GlobalFunctions.getStockInfoStockHK(tmpInfo.code);
                                    if (stockInfo != null)
                                    {
                                        // Existing orders are found by exchange, the split
                                        // character, then the system number. A hit means this push
                                        // updates a row already held, so the update method runs
                                        // instead of an add.
                                        BaseLib.Bean.WeiTuoInfo weituoInfo = BaseLib.GlobalFunctions.getWeituoInfoBySystemNo(stockInfo.jiaoyisuo + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + tmpInfo.systemNo);

                                        // Four market groups are tested in turn: HK, AM, KRX and
                                        // SGQ. An exchange that matches none of them leaves the
                                        // order unhandled before the clear.
                                        if (BaseLib.GlobalFunctions.isStockHKContract(stockInfo.jiaoyisuo))
                                        {
                                            if (weituoInfo != null)
                                            {
                                                main.frontserverLogic.updateWeituoInfoByOrderResponseInfoStockHK(weituoInfo, tmpInfo);
                                            }
                                            else
                                            {
                                                main.frontserverLogic.addOrderDataStockHK(tmpInfo);
                                            }
                                        }
                                        else if (BaseLib.GlobalFunctions.isStockAMContract(stockInfo.jiaoyisuo))
                                        {
                                            if (weituoInfo != null)
                                            {
                                                main.frontserverLogic.updateWeituoInfoByOrderResponseInfoStockAM(weituoInfo, tmpInfo);
                                            }
                                            else
                                            {
                                                main.frontserverLogic.addOrderDataStockAM(tmpInfo);
                                            }
                                        }
                                        else if (BaseLib.GlobalFunctions.isStockKRXContract(stockInfo.jiaoyisuo))
                                        {
                                            if (weituoInfo != null)
                                            {
                                                main.frontserverLogic.updateWeituoInfoByOrderResponseInfoStockKRX(weituoInfo, tmpInfo);
                                            }
                                            else
                                            {
                                                main.frontserverLogic.addOrderDataStockKRX(tmpInfo);
                                            }
                                        }
                                        else if (BaseLib.GlobalFunctions.isStockSGQContract(stockInfo.jiaoyisuo))
                                        {
                                            if (weituoInfo != null)
                                            {
                                                main.frontserverLogic.updateWeituoInfoByOrderResponseInfoStockSGXQ(weituoInfo, tmpInfo);
                                            }
                                            else
                                            {
                                                main.frontserverLogic.addOrderDataStockSGXQ(tmpInfo);
                                            }
                                        }
                                    }
                                }

                                // Empties the stock order buffer under its lock after every order
                                // has been merged, added or skipped.
                                contractTradeDataInfo.listOrder.Clear();
                            }
                        }

                        // Fills are added, never merged. No order lookup is made on this path.
                        if (contractTradeDataInfo.listFill.Count > 0)
                        {
                            lock (contractTradeDataInfo.listFill)
                            {
                                for (int i = 0; i < contractTradeDataInfo.listFill.Count; i++)
                                {
                                    CommonClassLib.FilledResponseInfo tmpInfo = contractTradeDataInfo.listFill[i];

                                    // The contract is searched in the HK table, then the AM table,
                                    // then the KRX table, stopping at the first hit. Fill routing
                                    // covers only those three groups.
                                    CommonClassLib.ContractStockHK contractInfo = BaseLib.GlobalFunctions.getContractInfoStockHK(tmpInfo.code);
                                    if(contractInfo==null){//查找美股
                                        contractInfo = BaseLib.GlobalFunctions.getContractInfoStockAM(tmpInfo.code);
                                    }
                                    if (contractInfo == null)//查找韩股
                                    {
                                        contractInfo = BaseLib.GlobalFunctions.getContractInfoStockKRX(tmpInfo.code);
                                    }
                                    // A fill whose code is in none of the three tables is skipped
                                    // and then cleared with the rest.
                                    if (contractInfo != null)
                                    {
                                        if (BaseLib.GlobalFunctions.isStockHKContract(contractInfo.FExchangeNo))
                                        {
                                            main.frontserverLogic.addFilledDataStockHK(tmpInfo);
                                        }
                                        else if (BaseLib.GlobalFunctions.isStockAMContract(contractInfo.FExchangeNo))
                                        {
                                            main.frontserverLogic.addFilledDataStockAM(tmpInfo);
                                        }
                                        else if (BaseLib.GlobalFunctions.isStockKRXContract(contractInfo.FExchangeNo))
                                        {
                                            main.frontserverLogic.addFilledDataStockKRX(tmpInfo);
                                        }
                                    }
                                }

                                // Empties the stock fill buffer under its lock after the loop.
                                contractTradeDataInfo.listFill.Clear();
                            }
                        }

                        if (contractTradeDataInfo.listHoldStock.Count > 0)
                        {
                            lock (contractTradeDataInfo.listHoldStock)
                            {
                                for (int i = 0; i < contractTradeDataInfo.listHoldStock.Count; i++)
                                {
                                    CommonClassLib.HoldResponseInfoStock tmpInfo = contractTradeDataInfo.listHoldStock[i];
                                    // Positions use the same HK, then AM, then KRX search, keyed
                                    // by FCommodityNo instead of code.
                                    CommonClassLib.ContractStockHK contractInfo = BaseLib.GlobalFunctions.getContractInfoStockHK(tmpInfo.FCommodityNo);
                                    if (contractInfo == null)//查找美股
                                    {
                                        contractInfo = BaseLib.GlobalFunctions.getContractInfoStockAM(tmpInfo.FCommodityNo);
                                    }
                                    if (contractInfo == null)//查找韩股
                                    {
                                        contractInfo = BaseLib.GlobalFunctions.getContractInfoStockKRX(tmpInfo.FCommodityNo);
                                    }
                                    if (contractInfo != null)
                                    {
                                        // As for futures positions, two digits are added to the
                                        // contract's money precision before the add method is
                                        // called.
                                        int dotLen = BaseLib.GlobalFunctions.getMoneyDotLength(contractInfo) + 2;

                                        if (BaseLib.GlobalFunctions.isStockHKContract(contractInfo.FExchangeNo))
                                        {
                                            main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfoStockHK(tmpInfo, contractInfo, dotLen);
                                        }
                                        else if (BaseLib.GlobalFunctions.isStockAMContract(contractInfo.FExchangeNo))
                                        {
                                            main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfoStockAM(tmpInfo, contractInfo, dotLen);
                                        }
                                        else if (BaseLib.GlobalFunctions.isStockKRXContract(contractInfo.FExchangeNo))
                                        {
                                            main.frontserverLogic.addHoldDetailDataByHoldDetailResponseInfoStockKRX(tmpInfo, contractInfo, dotLen);
                                        }
                                    }
                                }

                                // Empties the stock position buffer under its lock after the loop.
                                contractTradeDataInfo.listHoldStock.Clear();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 期货未获取到相应Code和市场合约的数据时再获取（刷新完就删除）

        /// <summary>
        /// Parks a futures position whose contract is unknown and requests that contract.
        /// updateTradeDataFuture later drains listHoldFuture for the same key. A request goes out
        /// on every call, so three positions for one missing contract send three requests.
        /// </summary>
        public void addHoldDataNoContractFuture(CommonClassLib.HoldDetailResponseInfo tmpInfo)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("收到的持仓数据的合约数据不存在，先加到字典中");

                // FExchangeNo and FCode must yield the same key that updateTradeDataFuture builds
                // from the contract's FExchangeNo and code, or the parked position is never
                // drained.
                string tmpMainKey = tmpInfo.FExchangeNo + ":" + tmpInfo.FCode;

                BaseLib.Bean.ContractTradeDataInfo contractTradeDataInfo = null;
                // For an existing entry the append takes the list's lock, the same lock
                // updateTradeDataFuture holds while it walks and clears that list.
                if (BaseLib.GlobalValues.dicContractTradeData.ContainsKey(tmpMainKey))
                {
                    contractTradeDataInfo = BaseLib.GlobalValues.dicContractTradeData[tmpMainKey];
                    lock (contractTradeDataInfo.listHoldFuture)
                    {
                        contractTradeDataInfo.listHoldFuture.Add(tmpInfo);
                    }
                }
                else
                {
                    // For a new entry the list is filled before TryAdd publishes the entry, so no
                    // lock is taken yet. The exchange and contract number stored here are reused
                    // for the request below.
                    contractTradeDataInfo = new BaseLib.Bean.ContractTradeDataInfo();
                    contractTradeDataInfo.exchangeNo = tmpInfo.FExchangeNo;
                    contractTradeDataInfo.contractNo = tmpInfo.FCode;
                    // Type 0 marks a futures entry, while the stock buffers use 1. The value is
                    // sent as text with the contract request.
                    contractTradeDataInfo.type = 0;

                    contractTradeDataInfo.listHoldFuture.Add(tmpInfo);
                    BaseLib.GlobalValues.dicContractTradeData.TryAdd(tmpMainKey, contractTradeDataInfo);
                }

                // isAllServerUseShortConnect chooses the channel: frontServerObj when true,
                // allServerObj otherwise. Both get the same type, exchange and contract number.
                if (BaseLib.GlobalValues.isAllServerUseShortConnect)
                {
                    main.frontServerObj.requestContractData(contractTradeDataInfo.type.ToString(), contractTradeDataInfo.exchangeNo, contractTradeDataInfo.contractNo);
                }
                else
                {
                    main.allServerObj.requestContractData(contractTradeDataInfo.type.ToString(), contractTradeDataInfo.exchangeNo, contractTradeDataInfo.contractNo);
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere, including in the request, is logged. An item already
                // appended stays parked.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Parks a futures order whose contract is unknown and requests that contract. The shape
        /// matches addHoldDataNoContractFuture, but the list is listOrder and the key comes from
        /// exchangeCode and code.
        /// </summary>
        public void addOrderDataNoContractFuture(CommonClassLib.OrderResponseInfo tmpInfo)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("收到的订单数据的合约数据不存在，先加到字典中");

                // The order record supplies exchangeCode and code, which must match the draining
                // contract's FExchangeNo and code for the order to be replayed.
                string tmpMainKey = tmpInfo.exchangeCode + ":" + tmpInfo.code;

                BaseLib.Bean.ContractTradeDataInfo contractTradeDataInfo = null;
                if (BaseLib.GlobalValues.dicContractTradeData.ContainsKey(tmpMainKey))
                {
                    contractTradeDataInfo = BaseLib.GlobalValues.dicContractTradeData[tmpMainKey];
                    // Locks listOrder because the order drain in updateTradeDataFuture holds that
                    // same lock while it iterates and clears.
                    lock (contractTradeDataInfo.listOrder)
                    {
                        contractTradeDataInfo.listOrder.Add(tmpInfo);
                    }
                }
                else
                {
                    contractTradeDataInfo = new BaseLib.Bean.ContractTradeDataInfo();
                    contractTradeDataInfo.exchangeNo = tmpInfo.exchangeCode;
                    contractTradeDataInfo.contractNo = tmpInfo.code;
                    // Type 0 makes the contract request ask for futures data.
                    contractTradeDataInfo.type = 0;

                    contractTradeDataInfo.listOrder.Add(tmpInfo);
                    BaseLib.GlobalValues.dicContractTradeData.TryAdd(tmpMainKey, contractTradeDataInfo);
                }

                if (BaseLib.GlobalValues.isAllServerUseShortConnect)
                {
                    main.frontServerObj.requestContractData(contractTradeDataInfo.type.ToString(), contractTradeDataInfo.exchangeNo, contractTradeDataInfo.contractNo);
                }
                else
                {
                    main.allServerObj.requestContractData(contractTradeDataInfo.type.ToString(), contractTradeDataInfo.exchangeNo, contractTradeDataInfo.contractNo);
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Parks a futures fill whose contract is unknown. addFilledData and addFilledDataINE call
        /// it when their contract lookup fails, then stop.
        /// </summary>
        public void addFilledDataNoContractFuture(CommonClassLib.FilledResponseInfo tmpInfo)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("收到的成交数据的合约数据不存在，先加到字典中");

                string tmpMainKey = tmpInfo.exchangeCode + ":" + tmpInfo.code;

                BaseLib.Bean.ContractTradeDataInfo contractTradeDataInfo = null;
                if (BaseLib.GlobalValues.dicContractTradeData.ContainsKey(tmpMainKey))
                {
                    contractTradeDataInfo = BaseLib.GlobalValues.dicContractTradeData[tmpMainKey];
                    // Locks listFill, the object the fill drain in updateTradeDataFuture locks.
                    lock (contractTradeDataInfo.listFill)
                    {
                        contractTradeDataInfo.listFill.Add(tmpInfo);
                    }
                }
                else
                {
                    contractTradeDataInfo = new BaseLib.Bean.ContractTradeDataInfo();
                    contractTradeDataInfo.exchangeNo = tmpInfo.exchangeCode;
                    contractTradeDataInfo.contractNo = tmpInfo.code;
                    contractTradeDataInfo.type = 0;

                    contractTradeDataInfo.listFill.Add(tmpInfo);
                    BaseLib.GlobalValues.dicContractTradeData.TryAdd(tmpMainKey, contractTradeDataInfo);
                }

                if (BaseLib.GlobalValues.isAllServerUseShortConnect)
                {
                    main.frontServerObj.requestContractData(contractTradeDataInfo.type.ToString(), contractTradeDataInfo.exchangeNo, contractTradeDataInfo.contractNo);
                }
                else
                {
                    main.allServerObj.requestContractData(contractTradeDataInfo.type.ToString(), contractTradeDataInfo.exchangeNo, contractTradeDataInfo.contractNo);
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 证券未获取到相应Code和市场合约的数据时再获取（刷新完就删除）

        /// <summary>
        /// Parks a stock position under FExchangeNo and FCommodityNo with type 1. That key matches
        /// the one updateTradeDataStock builds from the contract's FExchangeNo and FCommodityNo.
        /// </summary>
        public void addHoldDataNoContractStock(CommonClassLib.HoldResponseInfoStock tmpInfo)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("收到的持仓数据的合约数据不存在，先加到字典中");

                string tmpMainKey = tmpInfo.FExchangeNo + ":" + tmpInfo.FCommodityNo;

                BaseLib.Bean.ContractTradeDataInfo contractTradeDataInfo = null;
                if (BaseLib.GlobalValues.dicContractTradeData.ContainsKey(tmpMainKey))
                {
                    contractTradeDataInfo = BaseLib.GlobalValues.dicContractTradeData[tmpMainKey];
                    lock (contractTradeDataInfo.listHoldStock)
                    {
                        contractTradeDataInfo.listHoldStock.Add(tmpInfo);
                    }
                }
                else
                {
                    contractTradeDataInfo = new BaseLib.Bean.ContractTradeDataInfo();
                    contractTradeDataInfo.exchangeNo = tmpInfo.FExchangeNo;
                    contractTradeDataInfo.contractNo = tmpInfo.FCommodityNo;
                    // Type 1 makes the contract request ask for stock data, not futures.
                    contractTradeDataInfo.type = 1;

                    contractTradeDataInfo.listHoldStock.Add(tmpInfo);
                    BaseLib.GlobalValues.dicContractTradeData.TryAdd(tmpMainKey, contractTradeDataInfo);
                }

                if (BaseLib.GlobalValues.isAllServerUseShortConnect)
                {
                    main.frontServerObj.requestContractData(contractTradeDataInfo.type.ToString(), contractTradeDataInfo.exchangeNo, contractTradeDataInfo.contractNo);
                }
                else
                {
                    main.allServerObj.requestContractData(contractTradeDataInfo.type.ToString(), contractTradeDataInfo.exchangeNo, contractTradeDataInfo.contractNo);
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Parks a stock order with type 1, keyed on exchangeCode and code. The request is sent
        /// once per parked order.
        /// </summary>
        public void addOrderDataNoContractStock(CommonClassLib.OrderResponseInfo tmpInfo)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("收到的订单数据的合约数据不存在，先加到字典中");

                string tmpMainKey = tmpInfo.exchangeCode + ":" + tmpInfo.code;

                BaseLib.Bean.ContractTradeDataInfo contractTradeDataInfo = null;
                if (BaseLib.GlobalValues.dicContractTradeData.ContainsKey(tmpMainKey))
                {
                    contractTradeDataInfo = BaseLib.GlobalValues.dicContractTradeData[tmpMainKey];
                    lock (contractTradeDataInfo.listOrder)
                    {
                        contractTradeDataInfo.listOrder.Add(tmpInfo);
                    }
                }
                else
                {
                    contractTradeDataInfo = new BaseLib.Bean.ContractTradeDataInfo();
                    contractTradeDataInfo.exchangeNo = tmpInfo.exchangeCode;
                    contractTradeDataInfo.contractNo = tmpInfo.code;
                    contractTradeDataInfo.type = 1;

                    contractTradeDataInfo.listOrder.Add(tmpInfo);
                    BaseLib.GlobalValues.dicContractTradeData.TryAdd(tmpMainKey, contractTradeDataInfo);
                }

                if (BaseLib.GlobalValues.isAllServerUseShortConnect)
                {
                    main.frontServerObj.requestContractData(contractTradeDataInfo.type.ToString(), contractTradeDataInfo.exchangeNo, contractTradeDataInfo.contractNo);
                }
                else
                {
                    main.allServerObj.requestContractData(contractTradeDataInfo.type.ToString(), contractTradeDataInfo.exchangeNo, contractTradeDataInfo.contractNo);
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Parks a stock fill with type 1, keyed on exchangeCode and code. It appends to listFill,
        /// which updateTradeDataStock drains.
        /// </summary>
        public void addFilledDataNoContractStock(CommonClassLib.FilledResponseInfo tmpInfo)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("收到的成交数据的合约数据不存在，先加到字典中");

                string tmpMainKey = tmpInfo.exchangeCode + ":" + tmpInfo.code;

                BaseLib.Bean.ContractTradeDataInfo contractTradeDataInfo = null;
                if (BaseLib.GlobalValues.dicContractTradeData.ContainsKey(tmpMainKey))
                {
                    contractTradeDataInfo = BaseLib.GlobalValues.dicContractTradeData[tmpMainKey];
                    lock (contractTradeDataInfo.listFill)
                    {
                        contractTradeDataInfo.listFill.Add(tmpInfo);
                    }
                }
                else
                {
                    contractTradeDataInfo = new BaseLib.Bean.ContractTradeDataInfo();
                    contractTradeDataInfo.exchangeNo = tmpInfo.exchangeCode;
                    contractTradeDataInfo.contractNo = tmpInfo.code;
                    contractTradeDataInfo.type = 1;

                    contractTradeDataInfo.listFill.Add(tmpInfo);
                    BaseLib.GlobalValues.dicContractTradeData.TryAdd(tmpMainKey, contractTradeDataInfo);
                }

                if (BaseLib.GlobalValues.isAllServerUseShortConnect)
                {
                    main.frontServerObj.requestContractData(contractTradeDataInfo.type.ToString(), contractTradeDataInfo.exchangeNo, contractTradeDataInfo.contractNo);
                }
                else
                {
                    main.allServerObj.requestContractData(contractTradeDataInfo.type.ToString(), contractTradeDataInfo.exchangeNo, contractTradeDataInfo.contractNo);
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        #endregion

        /// <summary>
        /// Turns one futures fill push into a detail row, merges data from its order, and inserts
        /// the row at the head of a shared detail list. updateTradeDataFuture sends it the fills
        /// that are neither inner nor IsFuturesCNOut.
        /// </summary>
        public void addFilledData(CommonClassLib.FilledResponseInfo tmpInfo)
        {
            try
            {
                BaseLib.Bean.ChengJiaoDetailInfo info = new BaseLib.Bean.ChengJiaoDetailInfo();
                info.filledNo = tmpInfo.filledNo;

                // The converted buy/sell value drives both the row's font colour and the sign of
                // the option premium below.
                info.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.buySale);

                info.deliveryDate = tmpInfo.deliveryDate;
                info.deliveryDateDisplay = BaseLib.GlobalFunctions.getDateDisplay(tmpInfo.deliveryDate);

                info.code = tmpInfo.code;

                info.jiaoyisuo_code = tmpInfo.exchangeCode;

                // Nothing is shown until the contract is known. Without it, the fill is parked in
                // the futures fill buffer, a contract request goes out, and this call returns with
                // no row inserted.
                CommonClassLib.UseContract contractInfo = BaseLib.GlobalFunctions.getContractInfoByCodeAndExchange(info.code, info.jiaoyisuo_code);

                if (contractInfo == null)
                {
                    addFilledDataNoContractFuture(tmpInfo);
                    return;
                }

                // After the return above, dotLen is always replaced from the contract before the
                // price is formatted.
                int dotLen = 0;

                // The StockInfo found by code and exchange supplies the display name and the
                // currency name.
                BaseLib.StockInfo stockInfo = BaseLib.GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.code, info.jiaoyisuo_code);

                //从合约信息中取值
                if (contractInfo != null)
                {
                    info.name = stockInfo.name;

                    // Fill prices use getMoneyDotLength_Carry, not the plus-two precision used for
                    // positions.
                    dotLen = BaseLib.GlobalFunctions.getMoneyDotLength_Carry(contractInfo);

                    // currencyName takes StockInfo's currencyNo, while currencyNo takes the
                    // contract's CommodityFCurrencyNo.
                    info.currencyName = stockInfo.currencyNo;
                    info.currencyNo = contractInfo.CommodityFCurrencyNo;
                    info.tradeAddress = contractInfo.FExchangeNo;

                    info.codeType = getHeYueTypeName(contractInfo.FCommodityType);
                }

                info.HTSCode = tmpInfo.HTSCode;
                info.localNo = tmpInfo.localNo;
                info.systemNo = tmpInfo.systemNo;
                // The fill price is formatted with the contract's digits. The commission below
                // uses the global moneyDotLen instead.
                info.okAdvPrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, dotLen);
                info.okNumber = tmpInfo.filledNumber;
                info.pingcangNumber = "0";

                // An order number that is null, empty or "0" is stored as an empty string.
                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    info.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    info.orderNo = "";
                }

                info.shouxufei = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.commsion, BaseLib.GlobalValues.moneyDotLen);

                info.time = tmpInfo.filledTime;
                info.date = tmpInfo.filledDate;

                info.accountNo = tmpInfo.accountNo;
                info.cellFontColor = getBuySaleFontColor(info.buySale);

                //用于交易账户的依据
                info.tradeAccountNo = info.accountNo;
                // Set only for fill types C and T. Rows with this flag are also inserted into
                // TiaoqiDetailDataList.
                bool onlyAddFilledDataFlag = false;

                //增加对调期单的特殊处理
                if (tmpInfo.filledType == "C" || tmpInfo.filledType == "T")
                {
                    // C and T fills are labelled 调期单, priced at their own fill price and marked
                    // single-leg. If a matching order is found below, its orderType and tradePrice
                    // overwrite these two fields, but the flag still copies the row into
                    // TiaoqiDetailDataList.
                    info.tradeType = "调期单";
                    info.tradePrice = info.okAdvPrice;
                    info.zuheType = BaseLib.GlobalConstants.TRADE_ZUHETYPE_DANTUI_HEYUE;

                    onlyAddFilledDataFlag = true;
                }
                // The premium is computed only for option contracts whose FOptionStyle is not "E".
                // All other fills leave royalty unset.
                if (info.codeType == BaseLib.GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN && contractInfo.FOptionStyle != "E")//期权费实时计算
                {
                    // Premium is getRealPrice(price) × unit value × quantity. For example, if
                    // getRealPrice gives 2.5, the unit value is 100 and 3 lots trade, tmpzongjine
                    // is 750.
                    decimal unitvalue = BaseLib.GlobalFunctions.getRealUnitValue(contractInfo);

                    //因为现在的成交回报里没有金额，故加上计算金额数据
                    decimal tmpzongjine = BaseLib.GlobalFunctions.getRealPrice(contractInfo, BaseLib.GlobalFunctions.PaseDecimal(info.okAdvPrice)) * unitvalue
                        * BaseLib.GlobalFunctions.PaseInt(info.okNumber);
                    // A buy negates the amount, so the 750 example becomes −750 for a buy and
                    // stays 750 for a sell.
                    if (info.buySale == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        tmpzongjine = tmpzongjine * (-1);
                    }
                    // The premium is formatted with the global money precision, like the
                    // commission.
                    info.royalty = BaseLib.GlobalFunctions.getFormatMoney(tmpzongjine.ToString(), BaseLib.GlobalValues.moneyDotLen);
                }

                //根据相应的属性，进一步优化
                BaseLib.Bean.WeiTuoInfo weituoInfo = BaseLib.GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);

                // The order is found with the same exchange, split character and system number key
                // the stock path uses. When found, its localNo, systemNo, tradePrice and orderType
                // replace the fill's own values.
                if (weituoInfo != null)
                {

                    info.localNo = weituoInfo.localNo;
                    info.systemNo = weituoInfo.systemNo;
                    info.tradePrice = weituoInfo.tradePrice;

                    info.tradeType = weituoInfo.orderType;

                    // With fill-list refresh mode off, this fill's commission is added to the
                    // order's running total. For example, 1.20 on the order plus 0.80 here gives
                    // 2.00 when moneyDotLen is 2. With refresh mode on, the order's commission is
                    // left unchanged.
                    if (!BaseLib.GlobalValues.isFrushFilledDataList)
                    {
                        weituoInfo.shouxufei = BaseLib.GlobalFunctions.getFormatMoney((BaseLib.GlobalFunctions.PaseDecimal(weituoInfo.shouxufei) + BaseLib.GlobalFunctions.PaseDecimal(info.shouxufei)).ToString(), BaseLib.GlobalValues.moneyDotLen);
                    }

                    // Refreshes the order's row with the merged data. The mode argument "insert"
                    // is passed here, while the INE variant calls a method without one.
                    updateGuaDanDataByWeituoInfo(weituoInfo, "insert");
                }

                // The list inserts run inside main.Invoke and still lock each list, which is
                // shared with other code. Inserting at index 0 keeps the newest fill first.
                main.Invoke(new Action(() =>
                {
                    // Roll fills go into TiaoqiDetailDataList in addition to, not instead of, the
                    // main detail list chosen below.
                    if (onlyAddFilledDataFlag)
                    {
                        lock (BaseLib.GlobalValues.TiaoqiDetailDataList)
                        {
                            BaseLib.GlobalValues.TiaoqiDetailDataList.Insert(0, info);
                        }
                    }

                    // The target list depends on the fill's exchange, not on which add method was
                    // called, so an IsFuturesCNOut fill passed here still lands in
                    // ChengJiaoDataListDetailIne.
                    if (BaseLib.ExchangeCode.IsFuturesCNOut(info.jiaoyisuo_code))
                    {
                        lock (BaseLib.GlobalValues.ChengJiaoDataListDetailIne)
                        {
                            BaseLib.GlobalValues.ChengJiaoDataListDetailIne.Insert(0, info);
                        }
                    }
                    else
                    {
                        lock (BaseLib.GlobalValues.ChengJiaoDetailDataList)
                        {
                            BaseLib.GlobalValues.ChengJiaoDetailDataList.Insert(0, info);
                        }
                    }
                }));

                // Totals are rebuilt only for fills outside the IsFuturesCNOut group. Those fills
                // get a detail row but no total.
                if (!BaseLib.ExchangeCode.IsFuturesCNOut(info.jiaoyisuo_code))
                {
                    generateChengJiaoTotalDataAccordingToChengJiaoDetailInfo(info);
                }
            }
            catch (Exception ex)
            {
                // An exception from any step is logged. A row already inserted before the failure
                // stays in its list.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same conversion as addFilledData, for the fills updateTradeDataFuture routes to the
        /// IsFuturesCNOut group. It does not feed TiaoqiDetailDataList, and it refreshes the order
        /// through updateGuaDanDataINEByWeituoInfo.
        /// </summary>
        public void addFilledDataINE(CommonClassLib.FilledResponseInfo tmpInfo)
        {
            try
            {
                BaseLib.Bean.ChengJiaoDetailInfo info = new BaseLib.Bean.ChengJiaoDetailInfo();
                info.filledNo = tmpInfo.filledNo;

                info.buySale = GlobalFunctions.getBuySaleByCode(tmpInfo.buySale);

                info.deliveryDate = tmpInfo.deliveryDate;
                info.deliveryDateDisplay = BaseLib.GlobalFunctions.getDateDisplay(tmpInfo.deliveryDate);

                info.code = tmpInfo.code;

                info.jiaoyisuo_code = tmpInfo.exchangeCode;

                // A missing contract parks the fill in the same futures fill buffer addFilledData
                // uses, with type 0, before returning.
                CommonClassLib.UseContract contractInfo = BaseLib.GlobalFunctions.getContractInfoByCodeAndExchange(info.code, info.jiaoyisuo_code);

                if (contractInfo == null)
                {
                    addFilledDataNoContractFuture(tmpInfo);
                    return;
                }

                int dotLen = 0;

                // The StockInfo and contract lookups mirror addFilledData, so name, currency and
                // option data come from the same sources.
                BaseLib.StockInfo stockInfo = BaseLib.GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.code, info.jiaoyisuo_code);

                //从合约信息中取值
                if (contractInfo != null)
                {
                    info.name = stockInfo.name;

                    // The price precision comes from getMoneyDotLength_Carry, as in addFilledData.
                    dotLen = BaseLib.GlobalFunctions.getMoneyDotLength_Carry(contractInfo);

                    info.currencyName = stockInfo.currencyNo;
                    info.currencyNo = contractInfo.CommodityFCurrencyNo;
                    info.tradeAddress = contractInfo.FExchangeNo;

                    info.codeType = getHeYueTypeName(contractInfo.FCommodityType);
                }

                info.HTSCode = tmpInfo.HTSCode;
                info.localNo = tmpInfo.localNo;
                info.systemNo = tmpInfo.systemNo;
                // The price uses the contract's digits and the commission uses moneyDotLen, as in
                // the non-INE method.
                info.okAdvPrice = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.filledPrice, dotLen);
                info.okNumber = tmpInfo.filledNumber;
                info.pingcangNumber = "0";

                // An order number that is null, empty or "0" is stored as an empty string.
                if (!string.IsNullOrEmpty(tmpInfo.orderNo) && tmpInfo.orderNo != "0")
                {
                    info.orderNo = tmpInfo.orderNo;
                }
                else
                {
                    info.orderNo = "";
                }

                info.shouxufei = BaseLib.GlobalFunctions.getFormatMoney(tmpInfo.commsion, BaseLib.GlobalValues.moneyDotLen);

                info.time = tmpInfo.filledTime;
                info.date = tmpInfo.filledDate;

                info.accountNo = tmpInfo.accountNo;
                info.cellFontColor = getBuySaleFontColor(info.buySale);

                //用于交易账户的依据
                info.tradeAccountNo = info.accountNo;

                //增加对调期单的特殊处理
                if (tmpInfo.filledType == "C" || tmpInfo.filledType == "T")
                {
                    // C and T fills are labelled and priced as in addFilledData. With no flag
                    // kept, they are not copied into TiaoqiDetailDataList.
                    info.tradeType = "调期单";
                    info.tradePrice = info.okAdvPrice;
                    info.zuheType = BaseLib.GlobalConstants.TRADE_ZUHETYPE_DANTUI_HEYUE;
                }

                // Same premium rule: only options whose FOptionStyle is not "E" get a premium,
                // negated for a buy.
                if (info.codeType == BaseLib.GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN && contractInfo.FOptionStyle != "E")//期权费实时计算
                {
                    decimal unitvalue = BaseLib.GlobalFunctions.getRealUnitValue(contractInfo);

                    //因为现在的成交回报里没有金额，故加上计算金额数据
                    decimal tmpzongjine = BaseLib.GlobalFunctions.getRealPrice(contractInfo, BaseLib.GlobalFunctions.PaseDecimal(info.okAdvPrice)) * unitvalue
                        * BaseLib.GlobalFunctions.PaseInt(info.okNumber);
                    if (info.buySale == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        tmpzongjine = tmpzongjine * (-1);
                    }
                    info.royalty = BaseLib.GlobalFunctions.getFormatMoney(tmpzongjine.ToString(), BaseLib.GlobalValues.moneyDotLen);
                }

                //根据相应的属性，进一步优化
                BaseLib.Bean.WeiTuoInfo weituoInfo = BaseLib.GlobalFunctions.getWeituoInfoBySystemNo(info.jiaoyisuo_code + BaseLib.GlobalConstants.ExchangeAndContract_SplitChar + info.systemNo);

                // A matching order replaces localNo, systemNo, tradePrice and tradeType,
                // overriding the roll label set above.
                if (weituoInfo != null)
                {

                    info.localNo = weituoInfo.localNo;
                    info.systemNo = weituoInfo.systemNo;
                    info.tradePrice = weituoInfo.tradePrice;

                    info.tradeType = weituoInfo.orderType;

                    // The commission is added to the order's total only while fill-list refresh
                    // mode is off, as in addFilledData.
                    if (!BaseLib.GlobalValues.isFrushFilledDataList)
                    {
                        weituoInfo.shouxufei = BaseLib.GlobalFunctions.getFormatMoney((BaseLib.GlobalFunctions.PaseDecimal(weituoInfo.shouxufei) + BaseLib.GlobalFunctions.PaseDecimal(info.shouxufei)).ToString(), BaseLib.GlobalValues.moneyDotLen);
                    }

                    // The INE order refresh takes the order alone, with no mode argument.
                    updateGuaDanDataINEByWeituoInfo(weituoInfo);
                }

                // The inserts run through main.Invoke under each list's lock, newest first at
                // index 0.
                main.Invoke(new Action(() =>
                {

                    // For the fills this method receives from updateTradeDataFuture, this test is
                    // true and the row goes to ChengJiaoDataListDetailIne.
                    if (BaseLib.ExchangeCode.IsFuturesCNOut(info.jiaoyisuo_code))
                    {
                        lock (BaseLib.GlobalValues.ChengJiaoDataListDetailIne)
                        {
                            BaseLib.GlobalValues.ChengJiaoDataListDetailIne.Insert(0, info);
                        }
                    }
                    else
                    {
                        lock (BaseLib.GlobalValues.ChengJiaoDetailDataList)
                        {
                            BaseLib.GlobalValues.ChengJiaoDetailDataList.Insert(0, info);
                        }
                    }
                }));

                // Fills routed here from updateTradeDataFuture pass IsFuturesCNOut, so no total is
                // generated for them. The call runs only when this method gets a fill from another
                // exchange.
                if (!BaseLib.ExchangeCode.IsFuturesCNOut(info.jiaoyisuo_code))
                {
                    generateChengJiaoTotalDataAccordingToChengJiaoDetailInfo(info);
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
    }
}
