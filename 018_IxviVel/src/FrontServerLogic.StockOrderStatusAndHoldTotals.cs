/*
 * Applies pushed order-status and position-summary reports to the in-memory trading records and
 * refreshes the UI from them. The AM and CN stock methods share identical logic: they reject stale
 * reports, copy fill data only when the filled count changes, and derive a display status and
 * colours. Each then hands the order record to its own updateGuaDanDataByWeituoInfoStock* call and
 * may play a cancel sound on the UI thread. doReceivedResponseInfoLastHoldStatus parses a NetInfo
 * into an OrderStatusInfo and dispatches it by exchange to a position-total updater. The general
 * updater keeps ChiCangDataList and chicangTotalList in step, one entry each per contract and
 * account, and adds or removes both on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;

using CommonClassLib;
using CommonFunctionLib;
using BaseLib;
using BaseLib.Bean;
using BaseLib.Tip;
using VelnoVik;

namespace IxviVel
{
    public partial class FrontServerLogic
    {
        #region 初始化
        /// <summary>
        /// Merges one order-status report into an existing order record for the AM path; dotLen is
        /// the number of decimals used when formatting the average fill price.
        /// </summary>
        private void updateWeituoInfoByOrderStatusInfoStockAM(OrderStatusInfo responseInfo, ContractStockHK heyue, WeiTuoInfo weituo, int dotLen)
        {
            try
            {
                // A record that already shows more fills than the report means the report is
                // older, so it is ignored; for example okNumber "30" against filledNumber 20
                // returns at once.
                if (GlobalFunctions.PaseInt(weituo.okNumber) > responseInfo.filledNumber) return;

                // A report with status -1 skips the sequence check. Otherwise it is dropped when
                // the record's statusOrder is -1 or larger than the incoming status; an equal
                // status passes, so repeated reports with the same status are processed again.
                if (responseInfo.status == -1)
                {
                }
                else
                {
                    if (weituo.statusOrder == -1 || weituo.statusOrder > responseInfo.status) return;
                }

                // Storing the sequence rejects later older reports; once -1 has been stored here,
                // every later report with a status other than -1 returns at the check above.
                weituo.statusOrder = responseInfo.status;

                // This is a string comparison. When it matches, no new fills arrived, so only
                // cancel-driven status changes are applied and the price, count and fee fields are
                // left alone.
                if (weituo.okNumber == responseInfo.filledNumber.ToString())
                {
                    #region
                    // With nothing filled, only contracts whose FCommodityType is not "S" move to
                    // TRADE_STATUS_YICHEDAN on a cancel flag; for "S" the status is left as it
                    // was.
                    if (responseInfo.filledNumber == 0)
                    {
                        if (heyue.FCommodityType == "S")
                        {
                        }
                        else
                        {
                            if (responseInfo.isCanceled == "1")
                            {
                                weituo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                            }
                        }
                    }
                    else
                    {
                        // tradeNumber and okNumber are both strings, so "fully filled" means their
                        // text is identical.
                        if (weituo.tradeNumber == weituo.okNumber)
                        {
                            weituo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                        }
                        else
                        {
                            //这里应该是部分成交部分撤单
                            if (responseInfo.isCanceled == "1")
                            {
                                weituo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    // The filled count changed, so the average price is stored twice, rounded to
                    // dotLen and raw. The count, its colour and the fee, which is formatted with
                    // moneyDotLen, are then refreshed before the status is derived from the new
                    // okNumber.
                    weituo.okAdvPrice = GlobalFunctions.getFormatMoney(responseInfo.filledAdvPrice.ToString(), dotLen);
                    weituo.ActOkAdvPrice = responseInfo.filledAdvPrice.ToString();
                    weituo.okNumber = responseInfo.filledNumber.ToString();
                    weituo.cellFontColor4 = getOkNumberColor(weituo.okNumber);

                    weituo.shouxufei = GlobalFunctions.getFormatMoney(responseInfo.filledTotalFee.ToString(), GlobalValues.moneyDotLen);

                    #region 状态
                    // An order already at TRADE_STATUS_YICHEYUDAN can only advance to
                    // TRADE_STATUS_WANQUAN, and only once okNumber equals tradeNumber.
                    if (weituo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                    {
                        if (weituo.tradeNumber == weituo.okNumber)
                        {
                            weituo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                        }
                    }
                    else if (weituo.status == GlobalConstants.TRADE_STATUS_YICHEDAN)
                    {
                        if (weituo.tradeNumber == weituo.okNumber)
                        {
                            weituo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                        }
                        else if (responseInfo.filledNumber > 0)
                        {
                            weituo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                        }
                    }
                    else
                    {
                        //这里开始修改状态
                        if (responseInfo.isCanceled == "1")
                        {
                            if (weituo.tradeNumber == weituo.okNumber)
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
                            if (weituo.tradeNumber == weituo.okNumber)
                            {
                                weituo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                            }
                            else
                            {
                                weituo.status = GlobalConstants.TRADE_STATUS_BUFEN;
                            }
                        }
                    }
                    #endregion
                }

                // The status colour is recomputed after every accepted report, even when the
                // status did not change.
                weituo.cellFontColor = getStatusColor(weituo.status);

                // The updated order record is passed on so the AM hang-order data reflects the new
                // fill and status.
                updateGuaDanDataByWeituoInfoStockAM(weituo);

                // The cancel sound plays for every accepted report carrying isCanceled "1", not
                // only the first one, when the common_notice_canceled_flag setting is "1". Invoke
                // runs playback on the UI thread and blocks this thread until it returns.
                if (responseInfo.isCanceled == "1")
                {
                    if (GlobalFunctions.getIniValueFromDic("common", "common_notice_canceled_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        main.Invoke((Action)delegate
                        {
                            GlobalFunctions.playVoice(GlobalValues.canceledSoundPlayer, GlobalValues.canceledSoundFile);
                        });
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed, so a failure partway through can leave the
                // record partly updated.
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// Same merge rules as the AM method above; only the hang-order update it calls at the end
        /// differs.
        /// </summary>
        private void updateWeituoInfoByOrderStatusInfoStockCN(OrderStatusInfo responseInfo, ContractStockHK heyue, WeiTuoInfo weituo, int dotLen)
        {
            try
            {
                // Stale-report guard: a record showing more fills than the report is left
                // untouched.
                if (GlobalFunctions.PaseInt(weituo.okNumber) > responseInfo.filledNumber) return;

                if (responseInfo.status == -1)
                {
                }
                else
                {
                    // Sequence check: the report is dropped when statusOrder is -1 or newer than
                    // the incoming status, unless the incoming status is -1.
                    if (weituo.statusOrder == -1 || weituo.statusOrder > responseInfo.status) return;
                }

                weituo.statusOrder = responseInfo.status;

                // String comparison of old and new fill counts; a match means only cancel-driven
                // status changes apply.
                if (weituo.okNumber == responseInfo.filledNumber.ToString())
                {
                    #region
                    if (responseInfo.filledNumber == 0)
                    {
                        if (heyue.FCommodityType == "S")
                        {
                        }
                        else
                        {
                            if (responseInfo.isCanceled == "1")
                            {
                                weituo.status = GlobalConstants.TRADE_STATUS_YICHEDAN;
                            }
                        }
                    }
                    else
                    {
                        if (weituo.tradeNumber == weituo.okNumber)
                        {
                            weituo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                        }
                        else
                        {
                            //这里应该是部分成交部分撤单
                            if (responseInfo.isCanceled == "1")
                            {
                                weituo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    // New fills arrived: price (rounded to dotLen and raw), count, count colour
                    // and fee (moneyDotLen) are all refreshed.
                    weituo.okAdvPrice = GlobalFunctions.getFormatMoney(responseInfo.filledAdvPrice.ToString(), dotLen);
                    weituo.ActOkAdvPrice = responseInfo.filledAdvPrice.ToString();
                    weituo.okNumber = responseInfo.filledNumber.ToString();
                    weituo.cellFontColor4 = getOkNumberColor(weituo.okNumber);

                    weituo.shouxufei = GlobalFunctions.getFormatMoney(responseInfo.filledTotalFee.ToString(), GlobalValues.moneyDotLen);

                    #region 状态
                    // Status derivation uses the freshly stored okNumber; see the AM method for
                    // the worked example.
                    if (weituo.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN)
                    {
                        if (weituo.tradeNumber == weituo.okNumber)
                        {
                            weituo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                        }
                    }
                    else if (weituo.status == GlobalConstants.TRADE_STATUS_YICHEDAN)
                    {
                        if (weituo.tradeNumber == weituo.okNumber)
                        {
                            weituo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                        }
                        else if (responseInfo.filledNumber > 0)
                        {
                            weituo.status = GlobalConstants.TRADE_STATUS_YICHEYUDAN;
                        }
                    }
                    else
                    {
                        //这里开始修改状态
                        if (responseInfo.isCanceled == "1")
                        {
                            if (weituo.tradeNumber == weituo.okNumber)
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
                            if (weituo.tradeNumber == weituo.okNumber)
                            {
                                weituo.status = GlobalConstants.TRADE_STATUS_WANQUAN;
                            }
                            else
                            {
                                weituo.status = GlobalConstants.TRADE_STATUS_BUFEN;
                            }
                        }
                    }
                    #endregion
                }

                weituo.cellFontColor = getStatusColor(weituo.status);

                // The CN hang-order data is updated from the same record.
                updateGuaDanDataByWeituoInfoStockCN(weituo);

                // The cancel notice works as in the AM method: it depends on the setting flag and
                // blocks on the UI thread.
                if (responseInfo.isCanceled == "1")
                {
                    if (GlobalFunctions.getIniValueFromDic("common", "common_notice_canceled_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        main.Invoke((Action)delegate
                        {
                            GlobalFunctions.playVoice(GlobalValues.canceledSoundPlayer, GlobalValues.canceledSoundFile);
                        });
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        #endregion

        #region 接收返回数据 根据推送持仓回报结果
        /// <summary>
        /// 推送持仓汇总信息对象
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool doReceivedResponseInfoLastHoldStatus(NetInfo obj)
        {
            // ret stays false unless parsing, contract lookup and dispatch all finish without
            // throwing.
            bool ret = false;
            try
            {
                OrderStatusInfo responseInfo = new OrderStatusInfo();
                // Fills responseInfo from the payload carried in obj.infoT.
                responseInfo.MyReadString(obj.infoT);

                UseContract heyue = GlobalFunctions.getContractInfoFutures(responseInfo.contractNo);
                // Prices are kept at two more decimals than the contract's money precision; for
                // example, a money length of 2 gives dotLen 4.
                int dotLen = GlobalFunctions.getMoneyDotLength(heyue) + 2;

                // Inner futures are recognised from the contract's FExchangeNo. The LME split
                // below instead tests the report's own exchangeNo.
                if (GlobalFunctions.isInnerFuturesContract(heyue.FExchangeNo))
                {
                    updateChicangTotalByOrderStatusInfoInner(responseInfo, heyue, dotLen);
                }
                else
                {

                    if (responseInfo.exchangeNo != "LME")
                        updateChicangTotalByOrderStatusInfo(responseInfo, heyue, dotLen);
                    else
                        updateChicangTotalByOrderStatusInfo_LME(responseInfo, heyue, dotLen);
                }

                // The general updater catches its own exceptions, so a failure inside it still
                // returns true here.
                ret = true;
            }
            catch (Exception e)
            {
                // Only a failure in parsing, lookup or dispatch itself reaches here and yields
                // false.
                GlobalFunctions.logException(e);
                ret = false;
            }

            return ret;
        }


        /// <summary>
        /// ChiCangDataList holds the displayed position rows and chicangTotalList the companion
        /// memo rows. Each is matched by contract code plus account. This method creates, updates
        /// or removes the pair for one report.
        /// </summary>
        private void updateChicangTotalByOrderStatusInfo(OrderStatusInfo responseInfo, UseContract heyue, int dotLen)
        {
            try
            {
                ChiCangInfo chicangTotal = null;
                ChiCangInfo chicangTotalMemo = null;

                // Each list is locked only for its own lookup, so the two results come from
                // separate moments and the later mutation happens under a separate lock.
                lock (GlobalValues.ChiCangDataList) chicangTotal = GlobalValues.ChiCangDataList.FirstOrDefault(w => { return w.code == responseInfo.contractNo && w.accountNo == responseInfo.accountNo; });
                lock (GlobalValues.chicangTotalList) chicangTotalMemo = GlobalValues.chicangTotalList.FirstOrDefault(w => { return w.code == responseInfo.contractNo && w.accountNo == responseInfo.accountNo; });

                bool needAdd = false;
                bool needDel = false;
                if (chicangTotal != null)
                {

                    // Reports older than the stored status are ignored; an equal status is
                    // reapplied.
                    if (chicangTotal.status > responseInfo.status) return;

                    chicangTotal.status = responseInfo.status;


                    // With both sides flat, the row is zeroed and marked for removal. The memo row
                    // is not updated but is removed together with it below.
                    if (responseInfo.buyHoldNumber == 0 && responseInfo.saleHoldNumber == 0)
                    {
                        chicangTotal.totalHoldBuyNumber = "0";
                        chicangTotal.totalHoldBuyAdvPrice = "0";

                        chicangTotal.totalHoldSaleNumber = "0";
                        chicangTotal.totalHoldSaleAdvPrice = "0";

                        needDel = true;
                    }
                    else
                    {
                        // Display prices are rounded with ChinaRound to dotLen, and counts are
                        // stored as strings.
                        chicangTotal.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(responseInfo.buyHoldPrice, dotLen).ToString();
                        chicangTotal.totalHoldBuyNumber = responseInfo.buyHoldNumber.ToString();

                        chicangTotal.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(responseInfo.saleHoldPrice, dotLen).ToString();
                        chicangTotal.totalHoldSaleNumber = responseInfo.saleHoldNumber.ToString();

                        // Direction is buy whenever any buy quantity is held, so a two-sided
                        // position counts as buy. For example, buyHoldNumber 3 with saleHoldNumber
                        // 2 takes openPrice and holdMargin from the buy fields.
                        if (responseInfo.buyHoldNumber > 0)
                        {
                            chicangTotal.buySale = GlobalConstants.TRADE_BUYSALE_BUY;
                            chicangTotal.openPrice = GlobalFunctions.ChinaRound(responseInfo.buyHoldOpenPrice, dotLen).ToString();
                            chicangTotal.holdMargin = GlobalFunctions.ChinaRound(responseInfo.holdMarginBuy, GlobalValues.moneyDotLen).ToString();
                        }
                        else
                        {
                            chicangTotal.buySale = GlobalConstants.TRADE_BUYSALE_SALE;
                            chicangTotal.openPrice = GlobalFunctions.ChinaRound(responseInfo.saleHoldOpenPrice, dotLen).ToString();
                            chicangTotal.holdMargin = GlobalFunctions.ChinaRound(responseInfo.holdMarginSale, GlobalValues.moneyDotLen).ToString();
                        }

                        // If no memo row exists, only the display row is updated and no memo is
                        // created here.
                        if (chicangTotalMemo != null)
                        {
                            // The memo keeps the unrounded hold prices but copies the rounded
                            // openPrice and holdMargin from the display row.
                            chicangTotalMemo.totalHoldBuyAdvPrice = responseInfo.buyHoldPrice.ToString();
                            chicangTotalMemo.totalHoldBuyNumber = responseInfo.buyHoldNumber.ToString();
                            chicangTotalMemo.openPrice = chicangTotal.openPrice.ToString();

                            chicangTotalMemo.totalHoldSaleAdvPrice = responseInfo.saleHoldPrice.ToString();
                            chicangTotalMemo.totalHoldSaleNumber = responseInfo.saleHoldNumber.ToString();

                            chicangTotalMemo.status = responseInfo.status;
                            chicangTotalMemo.holdMargin = chicangTotal.holdMargin;
                        }
                    }
                }
                else
                {
                    // With no existing row and nothing held, there is nothing to show, so no rows
                    // are created and the UI is not refreshed.
                    if (responseInfo.buyHoldNumber == 0 && responseInfo.saleHoldNumber == 0)
                    {
                        return;
                    }

                    needAdd = true;

                    // A new memo row is built from the report plus the contract's names, currency
                    // and type, using the same rounding and direction rules as an update.
                    chicangTotalMemo = new ChiCangInfo();
                    chicangTotalMemo.dotLen = dotLen;
                    chicangTotalMemo.code = responseInfo.contractNo;
                    chicangTotalMemo.jiaoyisuo_code = responseInfo.exchangeNo;
                    chicangTotalMemo.accountNo = responseInfo.accountNo;

                    chicangTotalMemo.codeType = getHeYueTypeName(heyue.FCommodityType);
                    chicangTotalMemo.currencyNo = heyue.CommodityFCurrencyNo;
                    chicangTotalMemo.currencyName = heyue.CurrencyFName;
                    chicangTotalMemo.name = heyue.ContractFName;
                    chicangTotalMemo.tradeAddress = heyue.FName;
                    chicangTotalMemo.totalHoldBuyAdvPrice = GlobalFunctions.ChinaRound(responseInfo.buyHoldPrice, dotLen).ToString();
                    chicangTotalMemo.totalHoldBuyNumber = responseInfo.buyHoldNumber.ToString();
                    chicangTotalMemo.totalHoldSaleAdvPrice = GlobalFunctions.ChinaRound(responseInfo.saleHoldPrice, dotLen).ToString();
                    chicangTotalMemo.totalHoldSaleNumber = responseInfo.saleHoldNumber.ToString();

                    if (responseInfo.buyHoldNumber > 0)
                    {
                        chicangTotalMemo.buySale = GlobalConstants.TRADE_BUYSALE_BUY;
                        chicangTotalMemo.openPrice = GlobalFunctions.ChinaRound(responseInfo.buyHoldOpenPrice, dotLen).ToString();
                        chicangTotalMemo.holdMargin = GlobalFunctions.ChinaRound(responseInfo.holdMarginBuy, GlobalValues.moneyDotLen).ToString();
                    }
                    else
                    {
                        chicangTotalMemo.buySale = GlobalConstants.TRADE_BUYSALE_SALE;
                        chicangTotalMemo.openPrice = GlobalFunctions.ChinaRound(responseInfo.saleHoldOpenPrice, dotLen).ToString();

                        chicangTotalMemo.holdMargin = GlobalFunctions.ChinaRound(responseInfo.holdMarginSale, GlobalValues.moneyDotLen).ToString();
                    }

                    chicangTotalMemo.status = responseInfo.status;

                    // The display row is produced from the memo by cloneChiCangInfo, and both are
                    // queued for adding.
                    chicangTotal = cloneChiCangInfo(chicangTotalMemo);
                }

                // List changes run on the UI thread via a blocking Invoke. Both lists are changed
                // while holding only the ChiCangDataList lock.
                main.Invoke((Action)delegate
                {
                    try
                    {
                        #region
                        lock (GlobalValues.ChiCangDataList)
                        {
                            // A null chicangTotal cannot reach here from the paths above. The
                            // guard also returns before the UI refresh below.
                            if (chicangTotal == null) return;

                            if (needAdd)
                            {
                                // New pairs are added together so the two lists keep one entry
                                // each per contract and account.
                                GlobalValues.ChiCangDataList.Add(chicangTotal);
                                GlobalValues.chicangTotalList.Add(chicangTotalMemo);
                            }
                            else
                            {
                                if (needDel)
                                {
                                    // Removal uses the objects found earlier. If the memo lookup
                                    // returned null, Remove on chicangTotalList simply finds
                                    // nothing.
                                    GlobalValues.ChiCangDataList.Remove(chicangTotal);
                                    GlobalValues.chicangTotalList.Remove(chicangTotalMemo);
                                }
                            }
                        }
                        #endregion
                        // UpdateChiCangInfo is called for added, updated and removed rows alike; a
                        // removed row arrives with its counts and prices set to "0".
                        NetInfo info = new NetInfo();
                        info.infoT = chicangTotal;
                        main.UpdateChiCangInfo(info);
                    }
                    catch (Exception e)
                    {
                        GlobalFunctions.logException(e);
                    }
                });
            }
            catch (Exception e)
            {
                // Errors outside the UI delegate are logged and swallowed, leaving any fields
                // already written in place.
                GlobalFunctions.logException(e);
            }
        }
        #endregion
    }
}
