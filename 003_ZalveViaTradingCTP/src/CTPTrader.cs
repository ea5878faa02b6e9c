/*
 * Wraps a trade session of the futures API. Request methods build a request field from the
 * session's BrokerID and UserID, pass it to Send with an API call code, and return Send's result
 * as the request ID. Replies come back through Answer, which switches on the call code. Single
 * replies raise one typed event at once; list replies go to Collect or Settlement, which buffer
 * records per request ID under a lock and raise a single event when the reply flagged last
 * arrives. Pushed order, trade and instrument status notices arrive through OnReturn, and rejected
 * orders and cancels through OnErrorReturn, both raised with request ID 0.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;

namespace ZalveVia.Trading.CTP
{
    /// <summary>
    /// 交易: logs in to the broker's trade front over the futures API, sends orders, cancels and
    /// queries, and raises each answer as an event. Answers that are lists are gathered until their
    /// last record and raised once.
    /// </summary>
    public class CTPTrader : CTPClient
    {
        /// <summary>
        /// Records gathered so far for each list query, keyed by request ID. Each entry is a List
        /// of that query's record type, created on the first reply and removed when the last one
        /// arrives; every access is made under lock (lists).
        /// </summary>
        private readonly Dictionary<int, IList> lists = new Dictionary<int, IList>();
        /// <summary>
        /// Settlement text gathered per request ID, built up part by part until the last reply; it
        /// is only touched under lock (settlements).
        /// </summary>
        private readonly Dictionary<int, StringBuilder> settlements = new Dictionary<int, StringBuilder>();
        /// <summary>
        /// Instruments by ID, filled as instrument query replies arrive. Entries are added or
        /// replaced and never removed here, so IDs from earlier queries stay; being concurrent, it
        /// can be read by GetInstrument without a lock.
        /// </summary>
        private readonly ConcurrentDictionary<string, CTPInstrument> instruments = new ConcurrentDictionary<string, CTPInstrument>();

        /// <summary>The kind of each pending request whose reply the caller matches by request ID.</summary>
        public ConcurrentDictionary<int, CTPRequestAction> RequestDic { get; } = new ConcurrentDictionary<int, CTPRequestAction>();

        public event EventHandler<CTPEventArgs<CTPExchange>> QueryExchangeResponse;
        public event EventHandler<CTPEventArgs<List<CTPInstrument>>> QueryInstrumentResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcInvestorField>> QueryInvestorResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcTradingAccountField>> QueryTradingAccountResponse;
        /// <summary>
        /// List events carry every record of one query at once, while the other events carry a
        /// single reply; the request ID in the event args matches the value the request method
        /// returned.
        /// </summary>
        public event EventHandler<CTPEventArgs<List<CThostFtdcInvestorPositionField>>> QueryInvestorPositionResponse;
        public event EventHandler<CTPEventArgs<List<CThostFtdcInvestorPositionDetailField>>> QueryInvestorPositionDetailResponse;
        public event EventHandler<CTPEventArgs<List<CThostFtdcOrderField>>> QueryOrderResponse;
        public event EventHandler<CTPEventArgs<List<CThostFtdcTradeField>>> QueryTradeResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcDepthMarketDataField>> QueryDepthMarketDataResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcInputOrderField>> OrderInsertResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcInputOrderActionField>> OrderActionResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcInputOrderField>> ErrorReturnOrderInsertResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcOrderActionField>> ErrorReturnOrderActionResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcOrderField>> ReturnOrderResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcTradeField>> ReturnTradeResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcInstrumentStatusField>> ReturnInstrumentStatusResponse;
        public event EventHandler<CTPEventArgs<CTPSettlementInfo>> QuerySettlementInfoResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcSettlementInfoConfirmField>> QuerySettlementInfoConfirmResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcSettlementInfoConfirmField>> SettlementInfoConfirmResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcUserPasswordUpdateField>> UserPasswordUpdateResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcTradingAccountPasswordUpdateField>> TradingAccountPasswordUpdateResponse;
        public event EventHandler<CTPEventArgs<List<CThostFtdcContractBankField>>> QueryContractBankResponse;
        public event EventHandler<CTPEventArgs<List<CThostFtdcAccountregisterField>>> QueryAccountregisterResponse;
        public event EventHandler<CTPEventArgs<List<CThostFtdcTransferSerialField>>> QueryTransferSerialResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcReqQueryAccountField>> QueryBankAccountMoneyByFutureResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcNotifyQueryAccountField>> ReturnQueryBankBalanceByFutureResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcReqQueryAccountField>> ErrorReturnQueryBankBalanceByFutureResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcReqTransferField>> FromBankToFutureByFutureResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcRspTransferField>> ReturnFromBankToFutureByFutureResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcReqTransferField>> ErrorReturnBankToFutureByFutureResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcReqTransferField>> FromFutureToBankByFutureResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcRspTransferField>> ReturnFromFutureToBankByFutureResponse;
        public event EventHandler<CTPEventArgs<CThostFtdcReqTransferField>> ErrorReturnFutureToBankByFutureResponse;

        /// <summary>The instrument of that ID from the last instrument query, or null.</summary>
        public CTPInstrument GetInstrument(string instrumentID)
        {
            CTPInstrument instrument;
            // A null ID returns null before reaching TryGetValue, which throws on a null key.
            return instrumentID != null && instruments.TryGetValue(instrumentID, out instrument) ? instrument : null;
        }

        /// <summary>A limit order of the day for the whole volume, speculative, sent at once.</summary>
        public int InsertOrder(string instrumentID, double price, CTPDirectionType direction, int volume, CTPOffsetFlagType offset, string orderRef)
        {
            // InvestorID is filled with UserID, so the logged-in user is also the investor. The AV
            // volume condition with MinVolume 1 allows partial fills; the reply to this request ID
            // arrives in OrderInsertResponse, and a rejection arrives in
            // ErrorReturnOrderInsertResponse.
            return Send(CTPApiCall.OrderInsert, new CThostFtdcInputOrderField
            {
                BrokerID = BrokerID, InvestorID = UserID, UserID = UserID, InstrumentID = instrumentID, OrderRef = orderRef,
                OrderPriceType = CTPOrderPriceType.LimitPrice, Direction = direction, OffsetFlag = offset, HedgeFlag = CTPHedgeFlagType.Speculation,
                LimitPrice = price, VolumeTotalOriginal = volume, TimeCondition = CTPTimeConditionType.GFD, VolumeCondition = CTPVolumeConditionType.AV,
                MinVolume = 1, ContingentCondition = CTPContingentConditionType.Immediately, ForceCloseReason = CTPForceCloseReasonType.NotForceClose
            });
        }

        /// <summary>Cancels the order, named by its front, session and reference and by its exchange number.</summary>
        public int DeleteOrder(CThostFtdcOrderField order)
        {
            // Both ways of naming the order are copied from the given record, so pass an order as
            // received from ReturnOrderResponse or QueryOrderResponse. The reply comes in
            // OrderActionResponse, and a rejection comes in ErrorReturnOrderActionResponse.
            return Send(CTPApiCall.OrderAction, new CThostFtdcInputOrderActionField
            {
                BrokerID = BrokerID, InvestorID = UserID, UserID = UserID, OrderRef = order.OrderRef, FrontID = order.FrontID, SessionID = order.SessionID,
                ExchangeID = order.ExchangeID, OrderSysID = order.OrderSysID, InstrumentID = order.InstrumentID, ActionFlag = CTPActionFlagType.Delete
            });
        }

        public int SettlementInfoConfirm()
        {
            // The reply arrives in SettlementInfoConfirmResponse with this request ID.
            return Send(CTPApiCall.SettlementInfoConfirm, new CThostFtdcSettlementInfoConfirmField { BrokerID = BrokerID, InvestorID = UserID });
        }

        /// <summary>
        /// These queries pass null as the field, so no filter is given here; each returns the
        /// request ID that its response event carries back.
        /// </summary>
        public int QuerySettlementInfoConfirm() { return Send(CTPApiCall.QrySettlementInfoConfirm, null); }
        public int QuerySettlementInfo() { return Send(CTPApiCall.QrySettlementInfo, null); }
        public int QueryInstrument() { return Send(CTPApiCall.QryInstrument, null); }
        public int QueryTradingAccount() { return Send(CTPApiCall.QryTradingAccount, null); }
        public int QueryInvestorPosition() { return Send(CTPApiCall.QryInvestorPosition, null); }
        public int QueryOrder() { return Send(CTPApiCall.QryOrder, null); }
        public int QueryTrade() { return Send(CTPApiCall.QryTrade, null); }
        public int QueryContractBank() { return Send(CTPApiCall.QryContractBank, null); }
        public int QueryQueryAccountregister() { return Send(CTPApiCall.QryAccountregister, null); }
        public int QueryTransferSerial() { return Send(CTPApiCall.QryTransferSerial, null); }

        /// <summary>Asks the bank's balance; the request ID is kept in RequestDic as SearchYHZJ.</summary>
        public int QueryBankAccount(CThostFtdcReqQueryAccountField bank)
        {
            int id = Send(CTPApiCall.QueryBankAccountMoneyByFuture, bank);
            // Only a positive ID is recorded, so a failed send leaves no entry; this class never
            // removes the entry.
            if (id > 0) RequestDic[id] = CTPRequestAction.SearchYHZJ;
            return id;
        }

        /// <summary>
        /// The replies arrive in FromBankToFutureByFutureResponse and
        /// FromFutureToBankByFutureResponse respectively.
        /// </summary>
        public int ReqFromBankToFutureByFuture(CThostFtdcReqTransferField transfer) { return Send(CTPApiCall.FromBankToFutureByFuture, transfer); }
        public int ReqFromFutureToBankByFuture(CThostFtdcReqTransferField transfer) { return Send(CTPApiCall.FromFutureToBankByFuture, transfer); }

        /// <summary>Changes the login password, or the fund account's password when accountPassword is set.</summary>
        public int ChangePassword(string oldPassword, string newPassword, bool accountPassword)
        {
            // Both call codes send the same CThostFtdcUserPasswordUpdateField; only the code
            // differs.
            return Send(accountPassword ? CTPApiCall.TradingAccountPasswordUpdate : CTPApiCall.UserPasswordUpdate,
                new CThostFtdcUserPasswordUpdateField { BrokerID = BrokerID, UserID = UserID, OldPassword = oldPassword, NewPassword = newPassword });
        }

        /// <summary>
        /// Routes one reply by its call code and returns true when this class handled it, or false
        /// for any other code. Single replies go straight to their event, list replies go through
        /// Collect, and settlement parts go to Settlement.
        /// </summary>
        protected override bool Answer(CTPApiCall call, object field, CTPResponseInfo info, int requestID, bool isLast)
        {
            switch (call)
            {
                case CTPApiCall.SettlementInfoConfirm: Raise(SettlementInfoConfirmResponse, Value<CThostFtdcSettlementInfoConfirmField>(field), info, requestID); break;
                case CTPApiCall.QrySettlementInfoConfirm: Raise(QuerySettlementInfoConfirmResponse, Value<CThostFtdcSettlementInfoConfirmField>(field), info, requestID); break;
                // Settlement statements arrive in several parts that are joined into one text
                // before the event is raised.
                case CTPApiCall.QrySettlementInfo: Settlement(field, info, requestID, isLast); break;
                case CTPApiCall.QryInstrument:
                    // A reply with no record still reaches Collect with a null item, so the query
                    // still ends with an event.
                    CTPInstrument instrument = field == null ? null : new CTPInstrument((CThostFtdcInstrumentField)field);
                    // Caching happens as each record arrives, before the list event fires; a
                    // duplicate ID overwrites the earlier entry.
                    if (instrument != null) instruments[instrument.ID] = instrument;
                    Collect(QueryInstrumentResponse, instrument, info, requestID, isLast);
                    break;
                case CTPApiCall.QryTradingAccount: Raise(QueryTradingAccountResponse, Value<CThostFtdcTradingAccountField>(field), info, requestID); break;
                case CTPApiCall.QryInvestorPosition: Collect(QueryInvestorPositionResponse, field, info, requestID, isLast); break;
                case CTPApiCall.QryOrder: Collect(QueryOrderResponse, field, info, requestID, isLast); break;
                case CTPApiCall.QryTrade: Collect(QueryTradeResponse, field, info, requestID, isLast); break;
                case CTPApiCall.OrderInsert: Raise(OrderInsertResponse, Value<CThostFtdcInputOrderField>(field), info, requestID); break;
                case CTPApiCall.OrderAction: Raise(OrderActionResponse, Value<CThostFtdcInputOrderActionField>(field), info, requestID); break;
                case CTPApiCall.UserPasswordUpdate: Raise(UserPasswordUpdateResponse, Value<CThostFtdcUserPasswordUpdateField>(field), info, requestID); break;
                case CTPApiCall.TradingAccountPasswordUpdate: Raise(TradingAccountPasswordUpdateResponse, default(CThostFtdcTradingAccountPasswordUpdateField), info, requestID); break;
                case CTPApiCall.QryContractBank: Collect(QueryContractBankResponse, field, info, requestID, isLast); break;
                case CTPApiCall.QryAccountregister: Collect(QueryAccountregisterResponse, field, info, requestID, isLast); break;
                case CTPApiCall.QryTransferSerial: Collect(QueryTransferSerialResponse, field, info, requestID, isLast); break;
                case CTPApiCall.QueryBankAccountMoneyByFuture: Raise(QueryBankAccountMoneyByFutureResponse, Value<CThostFtdcReqQueryAccountField>(field), info, requestID); break;
                case CTPApiCall.FromBankToFutureByFuture: Raise(FromBankToFutureByFutureResponse, Value<CThostFtdcReqTransferField>(field), info, requestID); break;
                case CTPApiCall.FromFutureToBankByFuture: Raise(FromFutureToBankByFutureResponse, Value<CThostFtdcReqTransferField>(field), info, requestID); break;
                default: return false;
            }
            return true;
        }

        /// <summary>
        /// Buffers one record of a list reply and raises the handler once, with every record, when
        /// the part flagged last arrives.
        /// </summary>
        private void Collect<T>(EventHandler<CTPEventArgs<List<T>>> handler, object item, CTPResponseInfo info, int requestID, bool isLast)
        {
            List<T> records;
            lock (lists)
            {
                IList pending;
                // The first part of a request creates the list with this query's record type;
                // later parts reuse it through the cast below.
                if (!lists.TryGetValue(requestID, out pending)) lists[requestID] = pending = new List<T>();
                records = (List<T>)pending;
                // A null item adds nothing, so a query whose only reply carries no record raises
                // an empty list.
                if (item != null) records.Add((T)item);
                // Not the last part yet: keep buffering and raise nothing.
                if (!isLast) return;
                // The entry is removed before raising, so a request ID used again later starts
                // from an empty list.
                lists.Remove(requestID);
            }
            // The handler is raised outside the lock, so handlers never run while the lock is
            // held. Example: request 7 answered in three parts, flagged last only on the third,
            // gives one QueryOrderResponse holding three orders.
            Raise(handler, records, info, requestID);
        }

        private void Settlement(object field, CTPResponseInfo info, int requestID, bool isLast)
        {
            StringBuilder content;
            lock (settlements)
            {
                if (!settlements.TryGetValue(requestID, out content)) settlements[requestID] = content = new StringBuilder();
                // Each part's Content is converted with PInvokeUtility.GetUnicodeString and
                // appended in arrival order; a null field adds nothing.
                if (field != null) content.Append(PInvokeUtility.GetUnicodeString(((CThostFtdcSettlementInfoField)field).Content));
                // Until the last part arrives, the text keeps growing and no event is raised.
                if (!isLast) return;
                settlements.Remove(requestID);
            }
            // The joined text is raised in the Context property, once per request ID.
            Raise(QuerySettlementInfoResponse, new CTPSettlementInfo { Context = content.ToString() }, info, requestID);
        }

        public override void OnReturn(object field)
        {
            // Pushed notices come without reply info of their own, so each one is raised with info
            // built from RspInfo(0, "") and request ID 0.
            CTPResponseInfo ok = new CTPResponseInfo(RspInfo(0, ""));
            // Field types other than the three checked here are ignored.
            if (field is CThostFtdcOrderField) Raise(ReturnOrderResponse, (CThostFtdcOrderField)field, ok, 0);
            else if (field is CThostFtdcTradeField) Raise(ReturnTradeResponse, (CThostFtdcTradeField)field, ok, 0);
            else if (field is CThostFtdcInstrumentStatusField) Raise(ReturnInstrumentStatusResponse, (CThostFtdcInstrumentStatusField)field, ok, 0);
        }

        public override void OnErrorReturn(object field, CThostFtdcRspInfoField rspInfo)
        {
            // The notice's own reply info is wrapped and passed along with request ID 0; other
            // field types are ignored.
            if (field is CThostFtdcInputOrderField) Raise(ErrorReturnOrderInsertResponse, (CThostFtdcInputOrderField)field, new CTPResponseInfo(rspInfo), 0);
            else if (field is CThostFtdcOrderActionField) Raise(ErrorReturnOrderActionResponse, (CThostFtdcOrderActionField)field, new CTPResponseInfo(rspInfo), 0);
        }
    }
}
