/*
 * Processes filled-trade reports for the front server connection and turns them into fill detail
 * rows, per-order progress and per-contract summary rows. generateFilledDataInner parses a NetInfo
 * payload into a FilledResponseInfo and drops a fill whose filledNo and local number are already
 * recorded. Otherwise it builds a ChengJiaoDetailInfo from the report and its contract, adds it to
 * the detail lists through main.Invoke, and applies it to its order through
 * updateWeituoByChengjiaodetailInner. A fill that matches no order is queued.
 * generateChengJiaoTotalDataAccordingToChengJiaoDetailInfo merges a detail into a matching summary
 * row or builds a new one, and the two updateChengjiaoTotal methods place new rows beside rows of
 * the same code. Shared lists live in GlobalValues and are locked one list at a time, while
 * filledDataOnDoingFlag stays true while a fill is being processed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseLib;
using System.Net.Sockets;
using BaseLib.Bean;
using System.Collections.Concurrent;
using WPFFiveTen.Trade;
using System.Windows.Forms;
using CommonClassLib;
using VelnoVik;
using SystemLogin;
using WeifenLuo.WinFormsUI.Docking;

namespace IxviVel
{
    /// <summary>
    /// 主要功能：处理投资通过数据处理逻辑
    /// 
    /// </summary>
    public partial class FrontServerLogic 
    {

        /// <summary>
        /// 根据成交详情生成成交总情况信息
        /// 这里需要特殊注意的是：国内imitation合约还是会发上来成交通知
        /// Imitation合约不需要成交通知
        /// </summary>
        /// <param name="info">成交详情</param>
        /// <returns>成交总情况信息</returns>
        private ChengJiaoInfo generateChengJiaoTotalDataAccordingToChengJiaoDetailInfo(
            BaseLib.Bean.ChengJiaoDetailInfo info)
        {
            // totalInfo is what is returned. When a matching row already exists, that row is
            // updated in place and totalInfo stays a freshly constructed, unfilled ChengJiaoInfo,
            // so only the no-match path yields a populated row. On an exception, whatever was
            // filled in so far is returned.
            ChengJiaoInfo totalInfo = new ChengJiaoInfo();
            try
            {
                ChengJiaoInfo totalInfotmp = null;
                // The list lock covers only the lookup. The in-place update below locks the
                // matched row itself instead.
                lock (BaseLib.GlobalValues.ChengJiaoDataList)
                {
                    // For inner futures contracts the match is on code alone. For other contracts
                    // addReduce must also match, so fills of one code with different addReduce
                    // values form separate summary rows.
                    if (GlobalFunctions.isInnerFuturesContract(info.jiaoyisuo_code))
                    {
                        totalInfotmp = BaseLib.GlobalValues.ChengJiaoDataList.FirstOrDefault(t => t.code.Equals(info.code));
                    }
                    else
                    {
                        totalInfotmp = BaseLib.GlobalValues.ChengJiaoDataList.FirstOrDefault(t =>
                                t.code.Equals(info.code) &&
                                t.addReduce.Equals(info.addReduce));
                    }
                }

                UseContract contractT = GlobalFunctions.getContractInfoFutures(info.code);
                StockInfo stockT = GlobalFunctions.getStockInfoFutures(info.code);
                // priceT converts price times lots into money for the option royalty. dotlen adds
                // two digits to the contract's money precision so averaged prices keep extra
                // decimals.
                decimal priceT = GlobalFunctions.getRealUnitValue(contractT);
                int dotlen = GlobalFunctions.getMoneyDotLength(contractT) + 2;

                if (totalInfotmp != null)
                {
                    //更新成交均价和成交总手
                    lock (totalInfotmp)
                    {
                        // Weighted average over real prices, converted back with getDisplayPrice.
                        // Example: a row of 10 lots at 100 plus a fill of 5 at 106 gives (106*5 +
                        // 100*10) / 15 = 102. If both counts parse to zero the division throws,
                        // the outer catch logs it, and the row keeps its old values.
                        totalInfotmp.ActOkAdvPrice =
                            GlobalFunctions.getDisplayPrice(stockT,
                            (GlobalFunctions.getRealPrice(contractT, GlobalFunctions.PaseDecimal(info.okAdvPrice)) * (decimal)GlobalFunctions.PaseInt(info.okNumber)
                                + GlobalFunctions.getRealPrice(contractT, GlobalFunctions.PaseDecimal(totalInfotmp.ActOkAdvPrice)) * (decimal)GlobalFunctions.PaseInt(totalInfotmp.ActOkAdvNumber))
                                / (decimal)(GlobalFunctions.PaseInt(info.okNumber) + GlobalFunctions.PaseInt(totalInfotmp.ActOkAdvNumber))).ToString();
                        // The lot total is updated only after the average, because the average
                        // above still needs the old count.
                        totalInfotmp.ActOkAdvNumber = (GlobalFunctions.PaseInt(info.okNumber) + GlobalFunctions.PaseInt(totalInfotmp.ActOkAdvNumber)).ToString();
                        // okAdvPrice and okNumber are display copies of the Act values just
                        // computed.
                        totalInfotmp.okAdvPrice = GlobalFunctions.getFormatMoney(totalInfotmp.ActOkAdvPrice, dotlen);
                        totalInfotmp.okNumber = totalInfotmp.ActOkAdvNumber;
                        // Fees accumulate across fills and are rounded to the global money
                        // precision.
                        totalInfotmp.shouxufei = GlobalFunctions.getFormatMoney((GlobalFunctions.PaseDecimal(totalInfotmp.shouxufei) + GlobalFunctions.PaseDecimal(info.shouxufei)).ToString(), GlobalValues.moneyDotLen);
                        if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                        {
                            // Royalty is recomputed from the cumulative average and total lots,
                            // and it is negative for buys. Example: real average 2.5, unit value
                            // 100 and 4 lots give 1000, which becomes -1000 on the buy side.
                            decimal decMoney = GlobalFunctions.getRealPrice(contractT, GlobalFunctions.PaseDecimal(totalInfotmp.ActOkAdvPrice)) * priceT * (decimal)GlobalFunctions.PaseInt(totalInfotmp.okNumber);
                            if (totalInfotmp.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                decMoney *= (-1);
                            }
                            totalInfotmp.royalty = GlobalFunctions.getFormatMoney(decMoney.ToString(), GlobalValues.moneyDotLen);
                        }//end 期货盈亏
                    }//end lock
                }
                else
                {
                    // No matching row exists, so a new summary row is seeded from this single
                    // fill.
                    totalInfo.buySale = info.buySale;
                    totalInfo.code = info.code;
                    totalInfo.jiaoyisuo_code = info.jiaoyisuo_code;
                    totalInfo.ActOkAdvPrice = info.okAdvPrice;
                    totalInfo.okNumber = info.okNumber;
                    totalInfo.ActOkAdvNumber = info.okNumber;
                    totalInfo.codeType = info.codeType;
                    totalInfo.shouxufei = info.shouxufei;

                    // These fields are assigned through main.Invoke and then assigned again
                    // directly below with the same values.
                    server.main.Invoke(new Action(() =>
                    {
                        totalInfo.accountNo = info.accountNo;
                        totalInfo.currencyName = info.currencyName;
                        totalInfo.currencyNo = info.currencyNo;
                        totalInfo.addReduce = info.addReduce;
                        totalInfo.name = info.name;
                    }));
                    totalInfo.accountNo = info.accountNo;
                    totalInfo.currencyName = info.currencyName;
                    totalInfo.currencyNo = info.currencyNo;
                    totalInfo.addReduce = info.addReduce;
                    totalInfo.name = info.name;
                    totalInfo.ActOkAdvPrice = info.okAdvPrice;
                    totalInfo.ActOkAdvNumber = info.okNumber;
                    // Same royalty rule as the merge path, here computed from this fill's price
                    // and lots alone.
                    if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
                    {
                        decimal decMoney = GlobalFunctions.getRealPrice(contractT, GlobalFunctions.PaseDecimal(totalInfo.ActOkAdvPrice)) * priceT * (decimal)GlobalFunctions.PaseInt(totalInfo.okNumber);
                        if (totalInfo.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            decMoney *= (-1);
                        }
                        totalInfo.royalty = GlobalFunctions.getFormatMoney(decMoney.ToString(), GlobalValues.moneyDotLen);
                    }//end 期货盈亏
                    // The display price uses the widened dotlen, matching the merge path.
                    totalInfo.okAdvPrice = GlobalFunctions.getFormatMoney(totalInfo.ActOkAdvPrice, dotlen);
                    // The row time is taken from the local clock at creation, not from the fill's
                    // own time.
                    totalInfo.time = GlobalFunctions.getCurrentTime();
                    totalInfo.tradeAddress = info.tradeAddress;
                }


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return totalInfo;
        }


        /// <summary>
        /// 更新成交总情况数据
        /// 成交总情况数据在显示器上是按合约名称进行排列的
        /// 状态为已成交和撤余时
        /// 已撤余的委托将没有剩余数量,且成交明细里的此委托的显示的剩余数量为零。证明这个委托已被撤余
        /// </summary>
        private void updateChengjiaoTotalDataFutures(BaseLib.ChengJiaoInfo chengjiaoTotalInfo)
        {
            try
            {
                // The scan is unlocked and finds the first row with the same code. A buy is then
                // inserted right after that row, any other side right before it, and a code with
                // no rows goes to the top. Only the Insert calls take the list lock.
                int insertIdx = -1;
                for (int i = 0; i < BaseLib.GlobalValues.ChengJiaoDataList.Count; i++)
                {
                    if (BaseLib.GlobalValues.ChengJiaoDataList[i].code.Equals(chengjiaoTotalInfo.code))
                    {
                        insertIdx = i;
                        break;
                    }
                }
                if (insertIdx != -1)
                {
                    if (chengjiaoTotalInfo.buySale.Equals(BaseLib.GlobalConstants.TRADE_BUYSALE_BUY))
                    {
                        lock (BaseLib.GlobalValues.ChengJiaoDataList)
                        {
                            BaseLib.GlobalValues.ChengJiaoDataList.Insert(insertIdx + 1, chengjiaoTotalInfo);
                        }
                    }
                    else
                    {
                        lock (BaseLib.GlobalValues.ChengJiaoDataList)
                        {
                            BaseLib.GlobalValues.ChengJiaoDataList.Insert(insertIdx, chengjiaoTotalInfo);
                        }
                    }
                }
                else
                {
                    lock (BaseLib.GlobalValues.ChengJiaoDataList)
                    {
                        BaseLib.GlobalValues.ChengJiaoDataList.Insert(0, chengjiaoTotalInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 更新成交总情况数据
        /// 成交总情况数据在显示器上是按合约名称进行排列的
        /// 状态为已成交和撤余时
        /// 已撤余的委托将没有剩余数量,且成交明细里的此委托的显示的剩余数量为零。证明这个委托已被撤余
        /// </summary>
        private void updateChengjiaoTotalDataFuturesInner(BaseLib.ChengJiaoInfo chengjiaoTotalInfo)
        {
            try
            {
                // insertIdx follows each same-code row seen until a row that also matches
                // addReduce stops the loop, and insertIdx1 is set only on that full match.
                // Example: rows [X open, X close] and a new X close fill leave both at 1, so a buy
                // goes to 2 and a sell to 1.
                int insertIdx = -1;
                int insertIdx1 = -1;
                for (int i = 0; i < BaseLib.GlobalValues.ChengJiaoDataListFuturesCN.Count; i++)
                {
                    if (BaseLib.GlobalValues.ChengJiaoDataListFuturesCN[i].code.Equals(chengjiaoTotalInfo.code))
                    {
                        insertIdx = i;
                        if (BaseLib.GlobalValues.ChengJiaoDataListFuturesCN[i].addReduce == (chengjiaoTotalInfo.addReduce))
                        {
                            insertIdx1 = i;
                            break;
                        }
                    }
                }
                if (insertIdx != -1)
                {
                    if (insertIdx1 != -1)
                    {
                        if (chengjiaoTotalInfo.buySale.Equals(BaseLib.GlobalConstants.TRADE_BUYSALE_BUY))
                        {
                            lock (BaseLib.GlobalValues.ChengJiaoDataListFuturesCN)
                            {
                                BaseLib.GlobalValues.ChengJiaoDataListFuturesCN.Insert(insertIdx + 1, chengjiaoTotalInfo);
                            }
                        }
                        else
                        {
                            lock (BaseLib.GlobalValues.ChengJiaoDataListFuturesCN)
                            {
                                BaseLib.GlobalValues.ChengJiaoDataListFuturesCN.Insert(insertIdx, chengjiaoTotalInfo);
                            }
                        }
                    }
                    else
                    {
                        // No row of this code has the same addReduce, so the new row goes before
                        // the last same-code row scanned, whatever its side.
                        lock (BaseLib.GlobalValues.ChengJiaoDataListFuturesCN)
                        {
                            BaseLib.GlobalValues.ChengJiaoDataListFuturesCN.Insert(insertIdx, chengjiaoTotalInfo);
                        }
                    }
                }
                else
                {
                    lock (BaseLib.GlobalValues.ChengJiaoDataListFuturesCN)
                    {
                        BaseLib.GlobalValues.ChengJiaoDataListFuturesCN.Insert(0, chengjiaoTotalInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 处理成交数据
        /// </summary>
        /// <param name="obj"></param>
        public void generateFilledDataInner(NetInfo obj)
        {
            try
            {

            // The flag is raised first. The finally block clears it on every exit, including the
            // unknown-contract return and any exception.
            filledDataOnDoingFlag = true;
            UseContract contractT;
            int dotlen;
            FilledResponseInfo responseInfo = new FilledResponseInfo(); //成交请求信息
            // MyReadString parses the raw payload in obj.infoT into the response fields read
            // below.
            responseInfo.MyReadString(obj.infoT); //加载成交请求信息
            // A duplicate is a row in ChengJiaoDetailDataListFuturesCN with the same filledNo and
            // the same local system code. Such a fill is logged and skipped, so a resent report
            // changes nothing.
            lock (GlobalValues.ChengJiaoDetailDataListFuturesCN)
            {
                if (BaseLib.GlobalValues.ChengJiaoDetailDataListFuturesCN.FirstOrDefault(t
                    =>
                        t.filledNo.Equals(responseInfo.filledNo) &&
                        t.localNo.Equals(obj.localSystemCode)) != null)
                {
                    BaseLib.GlobalFunctions.logOperation("成交数据已经处理过了：filledNo=" + responseInfo.filledNo + ";localNo=" + obj.localSystemCode + ";systemNo=" + obj.systemCode);
                    filledDataOnDoingFlag = false;
                    return;
                }
            }

            contractT = BaseLib.GlobalFunctions.getContractInfoFutures(responseInfo.code);

            // When the contract is unknown, the report is logged and dropped before any list or
            // order is touched.
            if (contractT == null)
            {
                BaseLib.GlobalFunctions.logOperation("generateFilledDataInner处理合约不存在！" + obj.MyToString());
                return;
            }

            dotlen = 0;
            if (contractT != null)
            {
                dotlen = GlobalFunctions.getMoneyDotLength(contractT);
            }

            BaseLib.Bean.ChengJiaoDetailInfo info = new BaseLib.Bean.ChengJiaoDetailInfo();
            info.accountNo = responseInfo.accountNo;
            // Buy/sell, order type and addReduce arrive as codes and are converted through
            // GlobalFunctions lookups.
            info.buySale = GlobalFunctions.getBuySaleByCode(responseInfo.buySale);
            info.code = responseInfo.code;
            info.jiaoyisuo_code = responseInfo.exchangeCode;
            if (contractT != null)
            {
                info.name = contractT.ContractFName;
                info.currencyNo = contractT.CommodityFCurrencyNo;
                info.currencyName = contractT.CurrencyFName;
                info.tradeAddress = contractT.FName;
                info.codeType = getHeYueTypeName(contractT.FCommodityType);
            }
            // filledNo and orderNo are trimmed. The trimmed filledNo is what later lands in the
            // order's filledNos string.
            info.filledNo = responseInfo.filledNo.Trim();
            info.okNumber = responseInfo.filledNumber;
            // A new fill starts with zero closed lots and is marked as a single-leg contract.
            info.pingcangNumber = "0";
            info.okAdvPrice = GlobalFunctions.getFormatMoney(responseInfo.filledPrice, dotlen);
            info.orderNo = responseInfo.orderNo.Trim();
            // A missing commission is treated as "0" so the fee sums below still parse.
            info.shouxufei = GlobalFunctions.getFormatMoney(GlobalFunctions.isNull(responseInfo.commsion) ? "0" : responseInfo.commsion, BaseLib.GlobalValues.moneyDotLen);
            info.systemNo = responseInfo.systemNo;
            info.time = responseInfo.filledTime;
            info.localNo = obj.localSystemCode;
            info.tradeType = BaseLib.GlobalFunctions.getOrderTypeByCd(responseInfo.orderType);
            info.deliveryDate = responseInfo.deliveryDate;
            info.deliveryDateDisplay = GlobalFunctions.getDateDisplay(responseInfo.deliveryDate);
            info.addReduce = GlobalFunctions.getAddReduceByCode(responseInfo.addReduce);
            info.zuheType = GlobalConstants.TRADE_ZUHETYPE_DANTUI_HEYUE;

            // The per-fill option royalty follows the same rule as the summary rows: real price
            // times unit value times lots, made negative for buys.
            if (info.codeType == GlobalConstants.TRADE_HEYUE_TYPE_QIQUAN)
            {
                decimal priceT = GlobalFunctions.getRealUnitValue(contractT);
                decimal decMoney = GlobalFunctions.getRealPrice(contractT, GlobalFunctions.PaseDecimal(info.okAdvPrice)) * priceT * (decimal)GlobalFunctions.PaseInt(info.okNumber);
                if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    decMoney *= (-1);
                }
                info.royalty = GlobalFunctions.getFormatMoney(decMoney.ToString(), BaseLib.GlobalValues.moneyDotLen);
            
            }//end 期货盈亏

                //获取委托数据
            WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoByLocalNo(info.localNo);
            // For a known order, the fill takes its order price. The order is also registered
            // under exchange code plus split char plus orderNo, and the ContainsKey check together
            // with TryAdd keeps the first entry registered.
            if (weituoInfo != null)
            {
                //获取委托价格(行市条比较特殊)
                info.tradePrice = weituoInfo.tradePrice;
                if (!GlobalValues.weituoDataDicOrderNo.ContainsKey(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo))
                {
                    //委托：交易所代码+orderNo
                    GlobalValues.weituoDataDicOrderNo.TryAdd(info.jiaoyisuo_code + GlobalConstants.ExchangeAndContract_SplitChar + info.orderNo, weituoInfo);
                }
            }

            // Both detail lists are appended inside main.Invoke, so their additions happen on that
            // invoke target's thread.
            main.Invoke(new Action(() =>
            {
                GlobalValues.ChengJiaoDetailInnerDataList.Add(info);
                GlobalValues.ChengJiaoDetailDataList.Add(info);
            }));

                //不是初始化加载数据时才更新成交总情况
                if (!main.frontServerConnectionObj_CITT.isLoadDataFlag)
                {
                    //更新持仓数据
                    updateChicangByFilledDataInnerNew(info);

                    //更新成交总情况数据
                    generateChengJiaoTotalDataAccordingToChengJiaoDetailInfoInner(info);

                }
                //更新委托数据
                if (!updateWeituoByChengjiaodetailInner(info))//外盘和国内Imitation
                {
                    // A fill with no matching order waits in this list so it can be applied once
                    // the order is known.
                    waitUpdateWeituoInfoChengJiaoDetailInfoListInner.Add(info);
                }

                // The flag is cleared before the refresh requests are sent.
                filledDataOnDoingFlag = false;
                //操作完，刷新
                if (!main.frontServerConnectionObj_CITT.isLoadDataFlag)
                {
                    // Outside initial loading, each processed fill triggers fresh account and
                    // open-position queries.
                    main.frontServerConnectionObj_CITT.requestData(CommandCode.ACCOUNTSEARCH, "");
                    main.frontServerConnectionObj_CITT.requestData(CommandCode.OPENSEARCH, "");
                }

                // The fill sound plays only when the common_notice_filled_flag setting is "1", and
                // playback goes through main.Invoke.
                if (GlobalFunctions.getIniValueFromDic("common","common_notice_filled_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    main.Invoke(new Action(() => { BaseLib.GlobalFunctions.playVoice(GlobalValues.filledSoundPlayer, GlobalValues.filledSoundFile); }));
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so one bad report does not stop the
                // caller.
                GlobalFunctions.logException(ex);
            }
            finally
            {
                filledDataOnDoingFlag = false;
            }
        }


        /// <summary>
        /// 根据成交明细信息更新委托信息
        /// 即更新他的已委托和总委托数量—当本地委托有这个委托号时
        /// 国内Imitation时外盘也会走这里
        /// </summary>
        /// <param name="info">成交详情信息</param>
        private bool updateWeituoByChengjiaodetailInner(BaseLib.Bean.ChengJiaoDetailInfo info)
        {
            try
            {
                // The order is found by local number. Returning false tells
                // generateFilledDataInner to queue the fill.
                WeiTuoInfo weituoInfo = GlobalFunctions.getWeituoInfoByLocalNo(info.localNo);
                if (weituoInfo != null)
                {
                    // filledNos is a semicolon-joined string and the check is a substring search.
                    // A fill already present counts as handled and returns true without changes.
                    if (weituoInfo.filledNos.IndexOf(info.filledNo) >= 0)
                    {
                        return true;//数据已经处理过了
                    }
                    else
                    {
                        // Quantities, price and fee are applied only while the order still has
                        // unfilled lots. A full order only has its status rechecked below.
                        if (GlobalFunctions.PaseInt(weituoInfo.okNumber) < GlobalFunctions.PaseInt(weituoInfo.tradeNumber))
                        {
                            // The first fill sets the average directly. Later fills weight display
                            // prices directly, unlike the summary path: 3 lots at 10 plus 2 at
                            // 12.5 gives (30 + 25) / 5 = 11.
                            if (GlobalFunctions.isNull(weituoInfo.ActOkAdvPrice))
                            {
                                weituoInfo.ActOkAdvPrice = info.okAdvPrice;
                            }
                            else
                            {
                                weituoInfo.ActOkAdvPrice =
                                    (((decimal)(GlobalFunctions.PaseInt(weituoInfo.okNumber)) * GlobalFunctions.PaseDecimal(weituoInfo.ActOkAdvPrice)
                                    + (decimal)(GlobalFunctions.PaseInt(info.okNumber)) * GlobalFunctions.PaseDecimal(info.okAdvPrice))
                                    / (decimal)(GlobalFunctions.PaseInt(weituoInfo.okNumber) + GlobalFunctions.PaseInt(info.okNumber))).ToString();
                            }
                            // The average is formatted with the contract's money precision plus
                            // two. okNumber is raised only after the average, which still needs
                            // the old count.
                            weituoInfo.okAdvPrice = GlobalFunctions.getFormatMoney(weituoInfo.ActOkAdvPrice, GlobalFunctions.getMoneyDotLength(GlobalFunctions.getContractInfoFutures(info.code)) + 2);
                            weituoInfo.okNumber = (GlobalFunctions.PaseInt(weituoInfo.okNumber) + GlobalFunctions.PaseInt(info.okNumber)) + "";
                            // Fees are summed and stored as an unformatted decimal string.
                            weituoInfo.shouxufei = (GlobalFunctions.PaseDecimal(weituoInfo.shouxufei) + GlobalFunctions.PaseDecimal(info.shouxufei)) + "";
                            // Status compares the lot strings. Equal means fully filled, and
                            // anything else means partly filled.
                            if (weituoInfo.okNumber == weituoInfo.tradeNumber)
                            {
                                weituoInfo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                            }
                            else
                            {
                                weituoInfo.status = GlobalConstants.TRADE_STATUS_BUFEN;
                            }
                            // Recording the fill number here is what lets the check above reject a
                            // repeat of this fill.
                            weituoInfo.filledNos = weituoInfo.filledNos + info.filledNo + ";";
                            // After the order changes, its pending-order entry is refreshed from
                            // it.
                            updateGuaDanDataInnerByWeituoInfo(weituoInfo);
                        }
                        // This check also runs when no lots were added, so an already full order
                        // is marked complete.
                        if (weituoInfo.okNumber == weituoInfo.tradeNumber)
                        {
                            weituoInfo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Returning false after an error makes the caller queue the fill as if no order
                // matched.
                GlobalFunctions.logException(ex);
                return false;
            }
        }
    }
}
