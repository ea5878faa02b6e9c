/*
 * Handles bank-to-futures fund work for the futures front server: it queries the bank balance,
 * moves funds from bank to futures and from futures to bank, lists transfer serial records and
 * refreshes the account list. The public request methods do not call the trader themselves. They
 * wrap their parameters in a RequestData with a command code and enqueue it on requestDataQueue.
 * Trader callbacks wrap each CTP event in a ResponseData with the matching command code and
 * enqueue it on responseDataQueue. The do_response methods then turn a queued response into a
 * MsgResultEventArgs and raise an event, or they refill TransferSerialList.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Sockets;
using HPSocketCS;

namespace IxviVel
{
    public partial class CommunicationServer_CITT : CommonClassLib.CommunicationServer, BaseLib.IFrontServer
    {
        #region 获取银行账户余额
        

        /// <summary>
        /// 处理获取银行账户余额
        /// </summary>
        /// <param name="obj"></param>
        public void do_responseBankAccountData(BaseLib.ResponseData obj)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("开始处理收到内盘期货返回数据 - 银行余额");
                // A response is handled only if its RequestID was registered in
                // tradeInnerObj.RequestDic. An unknown ID returns at once, so no
                // OnReceivedBankAccount event is raised for it.
                if (!tradeInnerObj.RequestDic.ContainsKey(obj.RequestID))
                {
                    return;
                }
                ZalveVia.Trading.CTP.CTPRequestAction reqAction = tradeInnerObj.RequestDic[obj.RequestID];

                // The registered action must be SearchYHZJ. For any other action the method
                // returns before the removal below, so that entry stays in RequestDic for its own
                // handler.
                if (reqAction != ZalveVia.Trading.CTP.CTPRequestAction.SearchYHZJ)
                {
                    return;
                }
                // The entry is removed only after both checks pass, so a second response with the
                // same RequestID is dropped by the ContainsKey test. The out value overwrites
                // reqAction and is not used after this line.
                tradeInnerObj.RequestDic.TryRemove(obj.RequestID, out reqAction);

                // If responseDataObj matches neither payload type below, this object is passed to
                // the event with its fields as the constructor left them.
                BaseLib.CTPBean.MsgResultEventArgs msgbox = new BaseLib.CTPBean.MsgResultEventArgs();

                // The ReqQueryAccount payload is treated as a failure, and its message comes from
                // ResponseInfo rather than from the field body.
                if (obj.responseDataObj is ZalveVia.Trading.CTP.CTPEventArgs<ZalveVia.Trading.CTP.CThostFtdcReqQueryAccountField>)
                {
                    ZalveVia.Trading.CTP.CTPEventArgs<ZalveVia.Trading.CTP.CThostFtdcReqQueryAccountField> response = (ZalveVia.Trading.CTP.CTPEventArgs<ZalveVia.Trading.CTP.CThostFtdcReqQueryAccountField>)obj.responseDataObj;
                    msgbox.Success = false;
                    msgbox.Value = response.ResponseInfo.Message;
                }
                else if (obj.responseDataObj is ZalveVia.Trading.CTP.CTPEventArgs<ZalveVia.Trading.CTP.CThostFtdcNotifyQueryAccountField>)
                {
                    ZalveVia.Trading.CTP.CTPEventArgs<ZalveVia.Trading.CTP.CThostFtdcNotifyQueryAccountField> response = (ZalveVia.Trading.CTP.CTPEventArgs<ZalveVia.Trading.CTP.CThostFtdcNotifyQueryAccountField>)obj.responseDataObj;
                    // An ErrorID of 0 means success. In that case Value carries BankFetchAmount,
                    // the balance figure, rather than a text message.
                    if (response.Value.ErrorID == 0)
                    {
                        msgbox.Success = true;
                        msgbox.Value = response.Value.BankFetchAmount;
                    }
                    else
                    {
                        msgbox.Success = false;
                        // ErrorMsg is a byte array, decoded here with Encoding.Default, the
                        // platform default encoding.
                        msgbox.Value = System.Text.Encoding.Default.GetString(response.Value.ErrorMsg);
                    }
                }
                // With no subscribers the result is discarded, even though the request entry has
                // already been removed above.
                if (OnReceivedBankAccount != null)
                {
                    OnReceivedBankAccount(this, msgbox);
                }
                BaseLib.GlobalFunctions.logOperation("处理收到内盘期货返回数据结束 - 银行余额");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion

        #region 银行资金转期货
        /// <summary>
        /// 返回 - 银行资金转期货
        /// </summary>
        public event BaseLib.MsgResultEventHandler OnResponseTransferToFuture;

        /// <summary>
        /// Nothing is sent here. The request is queued under TransferMoney, and its outcome arrives
        /// later through OnResponseTransferToFuture once the queued response is processed.
        /// </summary>
        public void FromBankToFuture(ZalveVia.Trading.CTP.CThostFtdcReqTransferField req)
        {
            try
            {
                BaseLib.RequestData rd = new BaseLib.RequestData();
                rd.commandCode = CommonClassLib.CommandCode.TransferMoney;
                rd.requestParam = req;
                requestDataQueue.Enqueue(rd);
                BaseLib.GlobalFunctions.logOperation("请求银行资金转期货");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// Each of the three bank-to-futures callbacks tags its event with TransferMoney and copies
        /// the event's RequestID. do_responseBankToFutureData tells them apart only by the
        /// payload's generic type.
        /// </summary>
        private void Trader_ErrorReturnBankToFutureByFutureResponse(object sender, ZalveVia.Trading.CTP.CTPEventArgs<ZalveVia.Trading.CTP.CThostFtdcReqTransferField> e)
        {
            try
            {
                BaseLib.ResponseData obj = new BaseLib.ResponseData();
                obj.commandCode = CommonClassLib.CommandCode.TransferMoney;
                obj.responseDataObj = e;
                obj.RequestID = e.RequestID;
              
                responseDataQueue.Enqueue(obj);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// This callback carries a RspTransfer payload, the only one of the three that the handler
        /// reads for ErrorID.
        /// </summary>
        private void Trader_ReturnFromBankToFutureByFutureResponse(object sender, ZalveVia.Trading.CTP.CTPEventArgs<ZalveVia.Trading.CTP.CThostFtdcRspTransferField> e)
        {
            try
            {
                BaseLib.ResponseData obj = new BaseLib.ResponseData();
                obj.commandCode = CommonClassLib.CommandCode.TransferMoney;
                obj.responseDataObj = e;
                obj.RequestID = e.RequestID;
                responseDataQueue.Enqueue(obj);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// This payload type is the same ReqTransfer type as the error return above. The handler
        /// therefore treats it as a failure and reports ResponseInfo.Message.
        /// </summary>
        private void Trader_FromBankToFutureByFutureResponse(object sender, ZalveVia.Trading.CTP.CTPEventArgs<ZalveVia.Trading.CTP.CThostFtdcReqTransferField> e)
        {
            try
            {
                BaseLib.ResponseData obj = new BaseLib.ResponseData();
                obj.commandCode = CommonClassLib.CommandCode.TransferMoney;
                obj.responseDataObj = e;
                obj.RequestID = e.RequestID;
                responseDataQueue.Enqueue(obj);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        /// <summary>
        /// 处理资金转期货
        /// </summary>
        /// <param name="obj"></param>
        public void do_responseBankToFutureData(BaseLib.ResponseData obj)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("开始处理收到内盘期货返回数据 - 银行资金转期货");
                // Unlike the balance handler, this one does no RequestDic lookup, so every queued
                // response raises OnResponseTransferToFuture.
                BaseLib.CTPBean.MsgResultEventArgs msgbox = new BaseLib.CTPBean.MsgResultEventArgs();

                // A ReqTransfer payload always yields Success = false, with the message from
                // ResponseInfo.
                if (obj.responseDataObj is ZalveVia.Trading.CTP.CTPEventArgs<ZalveVia.Trading.CTP.CThostFtdcReqTransferField>)
                {
                    ZalveVia.Trading.CTP.CTPEventArgs<ZalveVia.Trading.CTP.CThostFtdcReqTransferField> response = (ZalveVia.Trading.CTP.CTPEventArgs<ZalveVia.Trading.CTP.CThostFtdcReqTransferField>)obj.responseDataObj;
                    msgbox.Success = false;
                    msgbox.Value = response.ResponseInfo.Message;
                } 
                else if (obj.responseDataObj is ZalveVia.Trading.CTP.CTPEventArgs<ZalveVia.Trading.CTP.CThostFtdcRspTransferField>)
                {
                    ZalveVia.Trading.CTP.CTPEventArgs<ZalveVia.Trading.CTP.CThostFtdcRspTransferField> response = (ZalveVia.Trading.CTP.CTPEventArgs<ZalveVia.Trading.CTP.CThostFtdcRspTransferField>)obj.responseDataObj;
                    if (response.Value.ErrorID == 0)
                    {
                        msgbox.Success = true;
                        // On success the user text comes from the resource key
                        // FormBankTransferFCN_Msg_1, not from the response itself.
                        msgbox.Value = BaseLib.ZDExtensionMethods.ResourceValue("FormBankTransferFCN_Msg_1");
                    }
                    else
                    {
                        msgbox.Success = false;
                        msgbox.Value = System.Text.Encoding.Default.GetString(response.Value.ErrorMsg);
                    }
                }

                if (OnResponseTransferToFuture != null)
                {
                    OnResponseTransferToFuture(this, msgbox);
                }
                BaseLib.GlobalFunctions.logOperation("处理收到内盘期货返回数据结束 - 银行资金转期货");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion

        #region // 期货资金转银行
        /// <summary>
        /// 期货资金转银行
        /// </summary>
        public event BaseLib.MsgResultEventHandler OnResponseTransferToBank;

        // 期货资金转银行
        public void FromFutureToBank(ZalveVia.Trading.CTP.CThostFtdcReqTransferField req)
        {
            try
            {
                BaseLib.RequestData rd = new BaseLib.RequestData();
                // MoneyApply is the command code that the three futures-to-bank callbacks below
                // also use, which keeps this direction apart from the TransferMoney flow.
                rd.commandCode = CommonClassLib.CommandCode.MoneyApply;
                rd.requestParam = req;
                requestDataQueue.Enqueue(rd);
                BaseLib.GlobalFunctions.logOperation("请求期货资金转银行");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        // 期货资金转银行 - 错误回应
        private void Trader_ErrorReturnFutureToBankByFutureResponse(object sender, ZalveVia.Trading.CTP.CTPEventArgs<ZalveVia.Trading.CTP.CThostFtdcReqTransferField> e)
        {
            // This handler mirrors the bank-to-futures error callback. Only the command code
            // differs.
            try
            {
                BaseLib.ResponseData obj = new BaseLib.ResponseData();
                obj.commandCode = CommonClassLib.CommandCode.MoneyApply;
                obj.responseDataObj = e;
                obj.RequestID = e.RequestID;
                responseDataQueue.Enqueue(obj);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        // 期货资金转银行
        private void Trader_ReturnFromFutureToBankByFutureResponse(object sender, ZalveVia.Trading.CTP.CTPEventArgs<ZalveVia.Trading.CTP.CThostFtdcRspTransferField> e)
        {
            // This RspTransfer payload is the only futures-to-bank payload whose ErrorID is
            // checked.
            try
            {
                BaseLib.ResponseData obj = new BaseLib.ResponseData();
                obj.commandCode = CommonClassLib.CommandCode.MoneyApply;
                obj.responseDataObj = e;
                obj.RequestID = e.RequestID;
                responseDataQueue.Enqueue(obj);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        // 期货资金转银行
        private void Trader_FromFutureToBankByFutureResponse(object sender, ZalveVia.Trading.CTP.CTPEventArgs<ZalveVia.Trading.CTP.CThostFtdcReqTransferField> e)
        {
            // This payload is a ReqTransfer, so do_responseFutureToBankData reports it as a
            // failure.
            try
            {
                BaseLib.ResponseData obj = new BaseLib.ResponseData();
                obj.commandCode = CommonClassLib.CommandCode.MoneyApply;
                obj.responseDataObj = e;
                obj.RequestID = e.RequestID;

                responseDataQueue.Enqueue(obj);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }

        // 期货资金转银行
        public void do_responseFutureToBankData(BaseLib.ResponseData obj)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("开始处理收到内盘期货返回数据 - 银行资金转期货");
                BaseLib.CTPBean.MsgResultEventArgs msgbox = new BaseLib.CTPBean.MsgResultEventArgs();

                // The branching matches do_responseBankToFutureData, including the resource-key
                // success text. The result is raised on OnResponseTransferToBank instead.
                if (obj.responseDataObj is ZalveVia.Trading.CTP.CTPEventArgs<ZalveVia.Trading.CTP.CThostFtdcReqTransferField>)
                {
                    ZalveVia.Trading.CTP.CTPEventArgs<ZalveVia.Trading.CTP.CThostFtdcReqTransferField> response = (ZalveVia.Trading.CTP.CTPEventArgs<ZalveVia.Trading.CTP.CThostFtdcReqTransferField>)obj.responseDataObj;
                    msgbox.Success = false;
                    msgbox.Value = response.ResponseInfo.Message;
                }
                else if (obj.responseDataObj is ZalveVia.Trading.CTP.CTPEventArgs<ZalveVia.Trading.CTP.CThostFtdcRspTransferField>)
                {
                    ZalveVia.Trading.CTP.CTPEventArgs<ZalveVia.Trading.CTP.CThostFtdcRspTransferField> response = (ZalveVia.Trading.CTP.CTPEventArgs<ZalveVia.Trading.CTP.CThostFtdcRspTransferField>)obj.responseDataObj;
                    if (response.Value.ErrorID == 0)
                    {
                        msgbox.Success = true;
                        msgbox.Value = BaseLib.ZDExtensionMethods.ResourceValue("FormBankTransferFCN_Msg_1");
                    }
                    else
                    {
                        msgbox.Success = false;
                        msgbox.Value = System.Text.Encoding.Default.GetString(response.Value.ErrorMsg);
                    }
                }


                // If no handler is attached, the outcome is lost, because nothing else here stores
                // it.
                if (OnResponseTransferToBank != null)
                {
                    OnResponseTransferToBank(this, msgbox);
                }
                BaseLib.GlobalFunctions.logOperation("处理收到内盘期货返回数据结束 - 银行资金转期货");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion

        #region 查询转账流水
        /// <summary>
        /// 查询转账流水
        /// </summary>
        public void QueryTransferSerial()
        {

            try
            {
                BaseLib.RequestData rd = new BaseLib.RequestData();
                // The query has no parameters, so requestParam is left unset.
                rd.commandCode = CommonClassLib.CommandCode.GetMoneyApplyList;
                requestDataQueue.Enqueue(rd);
                BaseLib.GlobalFunctions.logOperation("请求查询转帐流水");
            }
            catch (Exception ex)
            {
                logException(ex);
            }

        }

        /// <summary>
        /// 响应查询转账流水
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Trader_QueryTransferSerialResponse(object sender, ZalveVia.Trading.CTP.CTPEventArgs<System.Collections.Generic.List<ZalveVia.Trading.CTP.CThostFtdcTransferSerialField>> e)
        {
            try
            {
                BaseLib.ResponseData obj = new BaseLib.ResponseData();
                // Unlike the transfer callbacks, no RequestID is copied. The serial response is
                // therefore not tied to any particular request.
                obj.commandCode = CommonClassLib.CommandCode.GetMoneyApplyList;
                obj.responseDataObj = e;
                responseDataQueue.Enqueue(obj);
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        /// <summary>
        /// 处理查询转账流水
        /// </summary>
        /// <param name="obj"></param>
        public void do_responseTransferSerialData(BaseLib.ResponseData obj)
        {
            try
            {
                BaseLib.GlobalFunctions.logOperation("开始处理收到内盘期货返回数据 - 转帐流水");
                // The as cast yields null for any other payload type. e.Value then throws after
                // the Clear below has run, leaving TransferSerialList empty and the exception
                // logged.
                ZalveVia.Trading.CTP.CTPEventArgs<System.Collections.Generic.List<ZalveVia.Trading.CTP.CThostFtdcTransferSerialField>> e = obj.responseDataObj as ZalveVia.Trading.CTP.CTPEventArgs<System.Collections.Generic.List<ZalveVia.Trading.CTP.CThostFtdcTransferSerialField>>;
                // The list is rebuilt on each response, so it holds only the records of the latest
                // query, never a merge of several.
                TransferSerialList.Clear();

                // An empty result list leaves TransferSerialList empty.
                foreach (ZalveVia.Trading.CTP.CThostFtdcTransferSerialField item in e.Value)
                {
                    // Each CTP record is copied field by field into a BankTransferSerialInfo, and
                    // the records are added in the order the response lists them.
                    BaseLib.CTPBean.BankTransferSerialInfo serialInfo = new BaseLib.CTPBean.BankTransferSerialInfo();
                    serialInfo.PlateSerial = item.PlateSerial;
                    serialInfo.TradeDate = item.TradeDate;
                    serialInfo.TradingDay = item.TradingDay;
                    serialInfo.TradeTime = item.TradeTime;
                    serialInfo.TradeCode = item.TradeCode;
                    serialInfo.SessionID = item.SessionID;
                    serialInfo.BankID = item.BankID;
                    serialInfo.BankBranchID = item.BankBranchID;
                    serialInfo.BankAccType = item.BankAccType;
                    serialInfo.BankAccount = item.BankAccount;
                    serialInfo.BankSerial = item.BankSerial;
                    serialInfo.BrokerID = item.BrokerID;
                    serialInfo.BrokerBranchID = item.BrokerBranchID;
                    serialInfo.FutureAccType = item.FutureAccType;
                    serialInfo.AccountID = item.AccountID;
                    serialInfo.InvestorID = item.InvestorID;
                    serialInfo.FutureSerial = item.FutureSerial;
                    serialInfo.IdCardType = item.IdCardType;
                    serialInfo.IdentifiedCardNo = item.IdentifiedCardNo;
                    serialInfo.CurrencyID = item.CurrencyID;
                    serialInfo.TradeAmount = item.TradeAmount;
                    serialInfo.CustFee = item.CustFee;
                    serialInfo.BrokerFee = item.BrokerFee;
                    serialInfo.AvailabilityFlag = item.AvailabilityFlag;
                    serialInfo.OperatorCode = item.OperatorCode;
                    serialInfo.BankNewAccount = item.BankNewAccount;
                    serialInfo.ErrorID = item.ErrorID;
                    // ErrorMsg is assigned as is here, with no decoding step like the one in the
                    // transfer handlers.
                    serialInfo.ErrorMsg = item.ErrorMsg;
                    TransferSerialList.Add(serialInfo);
                }

                BaseLib.GlobalFunctions.logOperation("处理收到内盘期货返回数据结束 - 转帐流水");
            }
            catch (Exception ex)
            {
                logException(ex);
            }
        }
        #endregion

        public void RequestAccountList(bool isRefresh)
        {
            try
            {
                // The clear runs under a lock on the shared list itself. Any code that reads or
                // fills ZiJinDataListFuturesCNInner must lock the same object for this clear to be
                // consistent.
                lock (BaseLib.GlobalValues.ZiJinDataListFuturesCNInner)
                {
                    BaseLib.GlobalValues.ZiJinDataListFuturesCNInner.Clear();
                }

                // Both refresh flags are set before requestAccountList is called, so they are
                // already true when that request starts.
                BaseLib.GlobalValues.isFrushAccountDataList = true;
                BaseLib.TradeDataManager.FuturesCN.IsRefreshingAccountDataList = true;
                requestAccountList();
            }
            catch (Exception ex)
            {
                // The static GlobalFunctions.logException is used here instead of the instance
                // logException that the other methods call.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

    }
}
