/*
 * Receives order, cancel and deal pushes from a T2 subscription and turns each one into an
 * OrderRaw or DealRaw record that is passed to subscribers through three events. The constructor
 * configures and creates the connection, Connect opens it, and Register then creates the
 * subscriber on it and subscribes to a topic filtered by operator, sending a login pack. After
 * that the SDK calls OnReceived, which reads the message type, operator and market from the filter
 * header, parses the body according to that type and raises the matching event. Dispose releases
 * the subscriber first and the connection after it.
 */
using System;
using CommonClassLib.Log;
using hundsun.t2sdk;
using hundsun.mcapi;

namespace StockCNLib
{
    /// <summary>
    /// Serves as its own subscription callback: Register passes this instance to NewSubscriber, so
    /// the SDK delivers messages to OnReceived and OnRecvTickMsg.
    /// </summary>
    internal class UFXNotifyHandler : CT2SubCallbackInterface, IDisposable
    {
        /// <summary>
        /// Created in the constructor and shared by Connect, Register, the error reporting in
        /// Register, and Dispose.
        /// </summary>
        protected CT2Connection conn;
        /// <summary>
        /// Null until the first Register call creates it, and null again after Dispose.
        /// </summary>
        protected CT2SubscribeInterface subOperator;

        /// <summary>
        /// Set only after a successful connect, so repeated Connect calls do not reconnect.
        /// </summary>
        protected bool IsConnect = false;

        /// <summary>
        /// Each delegate starts as an empty lambda, so OnReceived can call it without a null check.
        /// Outside code can only remove the handlers it added itself, so the empty lambda always
        /// stays in the chain.
        /// </summary>
        private Action<OrderRaw> orderNotifyCallback = (i) => { };
        private Action<OrderRaw> orderCancelNotifyCallback = i => { };
        private Action<DealRaw> dealNotifyCallback = (i) => { };

        /// <summary>
        /// Raised for types a, b, c and g. For g, the record carries deal totals and an average
        /// price.
        /// </summary>
        public event Action<OrderRaw> OnOrderNotifyArrived
        {
            add { orderNotifyCallback += value; }
            remove { orderNotifyCallback -= value; }
        }

        /// <summary>
        /// Raised for types e and f. In both, OrderNo holds the cancel order number instead of the
        /// original one.
        /// </summary>
        public event Action<OrderRaw> OnOrderCancelNotifyArrived
        {
            add { orderCancelNotifyCallback += value; }
            remove { orderCancelNotifyCallback -= value; }
        }

        /// <summary>
        /// Raised once for each type g message, before the matching order update is raised.
        /// </summary>
        public event Action<DealRaw> OnDealNotifyArrived
        {
            add { dealNotifyCallback += value; }
            remove { dealNotifyCallback -= value; }
        }

        /// <summary>
        /// The host and port are combined into a single "ip:port" entry in the t2sdk servers
        /// setting. The license file name is relative, so it is resolved from the working
        /// directory.
        /// </summary>
        public UFXNotifyHandler(string ip = "203.0.113.10", int port = 8012)
        {
            CT2Configinterface config = new CT2Configinterface();
            config.SetString("t2sdk", "servers", (ip + ":" + port.ToString()));
            config.SetString("t2sdk", "license_file", "license.dat");

            conn = new CT2Connection(config);
            // The connection is created without a general callback. Pushes arrive through the
            // subscriber callback set up in Register.
            conn.Create((CT2CallbackInterface)null);
        }

        /// <summary>
        /// Returns true if the connection was already open or if conn.Connect returns 0. Any
        /// nonzero code returns false and leaves IsConnect unset, so the next call tries again.
        /// </summary>
        public bool Connect(uint timeOut = 5000)
        {
            if (!IsConnect)
            {

                if (conn.Connect(timeOut) != 0)
                {
                    return false;
                }

                IsConnect = true;
            }

            return IsConnect;
        }

        /// <summary>
        /// Subscribes to "ufx_topic" for a single operator and authenticates with that operator's
        /// number and password. Returns false when SubscribeTopicEx reports a count of zero or
        /// less, after logging every error detail the connection exposes.
        /// </summary>
        public bool Register(string operatorID, string password)
        {
            // The subscriber is created once and reused. Calling Register again for another
            // operator adds a subscription on the same subscriber.
            if (subOperator == null)
                subOperator = conn.NewSubscriber(this, "ufx_provider", 5000, 1024 * 10, 1024);

            using (var param = new CT2SubscribeParamInterface())
            {
                param.SetTopicName("ufx_topic");
                // With replace set to false, this subscription is added alongside any earlier ones
                // rather than replacing them.
                param.SetReplace(false);
                // The filter on operator_no restricts delivery to messages whose header carries
                // this operator number. OnReceived reads that same header field back.
                param.SetFilter("operator_no", operatorID);

                using (var requestPack = new CT2Packer(2) ) 
                {
                    requestPack.BeginPack();
                    // All field definitions must come before any values. Values are then matched
                    // to fields by position, so the two AddStr calls must keep this order.
                    requestPack.AddField("login_operator_no", (sbyte)'S', 16, 4);
                    requestPack.AddField("password", (sbyte)'S', 16, 4);

                    requestPack.AddStr(operatorID);
                    requestPack.AddStr(password);

                    requestPack.EndPack();

                    CT2UnPacker ansPack;
                    // The packed login is sent together with the subscription request. The answer
                    // pack is returned through ansPack but is not read here.
                    int nRetCode = subOperator.SubscribeTopicEx(param, 5000, out ansPack, requestPack);

                    if (nRetCode <= 0)
                    {
                        // The error text is collected from several sources: the answer error in
                        // both modes, the connection error code and its message, and the last MC
                        // error. All of it goes into one log entry.
                        string asErrorMsgTrue = conn.GetLastAnsError(true);
                        string asErrorMsgFalse = conn.GetLastAnsError(false);
                        int iErrorCode = conn.GetConnectError();
                        string mcRetCode = conn.GetMCLastError();
                        string connRetCode = conn.GetErrorMsg(iErrorCode);

                        Log(string.Format("sub error!\r\n ans_error_true:{0}\r\n ans_error_false:{1}\r\n conn_error_code:{2}\r\n conn_error_msg:{3}\r\n mc_error:{4}"
                            ,asErrorMsgTrue,asErrorMsgFalse, iErrorCode.ToString(), connRetCode, mcRetCode));

                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Runs on a T2 SDK callback for every message on the subscribed topic. The header decides
        /// which record is built, and the body is read with field names matching that message type.
        /// Parse failures inside the object initializers are caught and logged by the try blocks,
        /// and that record is dropped.
        /// </summary>
        public override unsafe void OnReceived(CT2SubscribeInterface lpSub, int subscribeIndex, void* lpData, int nLength, tagSubscribeRecvData lpRecvData)
        {
            // In this log line, attachLength is the application data length and headLength is the
            // filter data length.
            Log(string.Format("OnReceived. attachLength:{0} headLength:{1} msgLength:{2}",
                lpRecvData.iAppDataLen.ToString(),
                lpRecvData.iFilterDataLen.ToString(), 
                nLength.ToString()));

            if (lpRecvData.iAppDataLen > 0)
            {
                // The string is read from the pointer up to its terminator. iAppDataLen only
                // decides whether the read happens, not how much is read.
                string attachData = System.Runtime.InteropServices.Marshal.PtrToStringAuto(new IntPtr(lpRecvData.lpAppData));

                Log(string.Format("attach data OnReceived. {0}", attachData));
            };

            // All three values default to empty. If a message has no filter header, msgType stays
            // empty and no branch below matches, so the body is ignored.
            string operatorID = string.Empty, market = string.Empty, msgType = string.Empty;

            if (lpRecvData.iFilterDataLen > 0)
            {
                using (var heads = new CT2UnPacker(lpRecvData.lpFilterData, (uint)lpRecvData.iFilterDataLen))
                {
                    // msgType selects the branch below. market_no from this header sets Market for
                    // every type except g, which reads the market from the body instead.
                    msgType = heads.GetStr("msgtype");
                    operatorID = heads.GetStr("operator_no");
                    market = heads.GetStr("market_no");

                    Log(string.Format("head OnReceived. mgsType:{0} operatorID:{1} market:{2}", msgType, operatorID, market));
                }
            }

            if (nLength > 0)
            {
                using (var upacker = new CT2UnPacker(lpData, (uint)nLength))
                {
                    // The branches are separate if statements, not an else chain. Since msgType
                    // holds a single value, at most one of them runs per message.
                    if ("a" == msgType)
                    {
                        // Taking element [0] of price_type and entrust_state casts the first
                        // character to the enum. An empty string there throws
                        // IndexOutOfRangeException, which the try logs.
                        try
                        {
                            // Market comes from the header string, so an empty market makes
                            // int.Parse throw a FormatException. The catch then drops this order.
                            var item = new OrderRaw()
                            {
                                OperatorID = operatorID,
                                OrderDate = upacker.GetInt("business_date"),
                                OrderTime = upacker.GetInt("business_time"),
                                BatchNo = upacker.GetInt("batch_no"),
                                OrderNo = upacker.GetInt("entrust_no"),
                                ReportNo = upacker.GetStr("report_no"),
                                AccountCode = upacker.GetStr("account_code"),
                                AssetCode = upacker.GetStr("instance_no"),
                                StockHolderID = upacker.GetStr("stockholder_id"),
                                ReportSeat = upacker.GetStr("report_seat"),
                                Market = (UFX_Market)int.Parse(market),
                                StockCode = upacker.GetStr("stock_code"),
                                Direction = (UFX_Direction)int.Parse(upacker.GetStr("entrust_direction")),
                                PriceType = (UFX_PriceType)upacker.GetStr("price_type")[0],
                                Price = upacker.GetDouble("entrust_price"),
                                Vol = upacker.GetInt("entrust_amount"),
                                Status = (UFX_OrderStatus)upacker.GetStr("entrust_state")[0],
                                OrderSysID = upacker.GetInt("extsystem_id"),
                                Remark = upacker.GetStr("third_reff"),
                                ConfirmNo = upacker.GetStr("confirm_no")
                            };

                            Log("OrderNotify. {0}", item);
                            // The handler runs inside the try, so an exception thrown by a
                            // subscriber is also caught and logged here.
                            orderNotifyCallback(item);

                        }
                        catch (Exception ex)
                        {
                            LogException(ex);
                        }
                    }

                    if ("b" == msgType)
                    {
                        try
                        {
                            // Type b uses the same mapping as type a, except that confirm_no is
                            // not read.
                            var item = new OrderRaw()
                            {
                                OperatorID = operatorID,
                                OrderDate = upacker.GetInt("business_date"),
                                OrderTime = upacker.GetInt("business_time"),
                                BatchNo = upacker.GetInt("batch_no"),
                                OrderNo = upacker.GetInt("entrust_no"),
                                ReportNo = upacker.GetStr("report_no"),
                                AccountCode = upacker.GetStr("account_code"),
                                AssetCode = upacker.GetStr("instance_no"),
                                StockHolderID = upacker.GetStr("stockholder_id"),
                                ReportSeat = upacker.GetStr("report_seat"),
                                Market = (UFX_Market)int.Parse(market),
                                StockCode = upacker.GetStr("stock_code"),
                                Direction = (UFX_Direction)int.Parse(upacker.GetStr("entrust_direction")),
                                PriceType = (UFX_PriceType)upacker.GetStr("price_type")[0],
                                Price = upacker.GetDouble("entrust_price"),
                                Vol = upacker.GetInt("entrust_amount"),
                                Status = (UFX_OrderStatus)upacker.GetStr("entrust_state")[0],
                                OrderSysID = upacker.GetInt("extsystem_id"),
                                Remark = upacker.GetStr("third_reff")
                            };

                            Log("OrderNotify. {0}", item);
                            orderNotifyCallback(item);
                        }
                        catch (Exception ex)
                        {
                            LogException(ex);
                        }
                    }

                    if ("c" == msgType)
                    {
                        try
                        {
                            // Type c reads a smaller set of fields and adds revoke_cause as
                            // Reason. entrust_state is still parsed here, so an empty value drops
                            // the record.
                            var item = new OrderRaw()
                            {
                                OperatorID = operatorID,
                                OrderDate = upacker.GetInt("business_date"),
                                BatchNo = upacker.GetInt("batch_no"),
                                OrderNo = upacker.GetInt("entrust_no"),
                                Market = (UFX_Market)int.Parse(market),
                                StockCode = upacker.GetStr("stock_code"),
                                Direction = (UFX_Direction)int.Parse(upacker.GetStr("entrust_direction")),
                                Vol = upacker.GetInt("entrust_amount"),
                                Status = (UFX_OrderStatus)upacker.GetStr("entrust_state")[0],
                                OrderSysID = upacker.GetInt("extsystem_id"),
                                Remark = upacker.GetStr("third_reff"),
                                Reason = upacker.GetStr("revoke_cause")
                            };

                            // The parsed status is replaced with Failed, so subscribers see Failed
                            // whatever entrust_state held.
                            item.Status = UFX_OrderStatus.Failed;
                            Log("OrderNotify. {0}", item);
                            orderNotifyCallback(item);
                        }
                        catch (Exception ex)
                        {
                            LogException(ex);
                        }
                    }

                    if ("d" == msgType)
                    {
                        try
                        {
                            // Type d reads cancel_entrust_no and revoke_cause along with the order
                            // identity fields.
                            var item = new OrderRaw()
                            {
                                OperatorID = operatorID,
                                OrderDate = upacker.GetInt("business_date"),
                                BatchNo = upacker.GetInt("batch_no"),
                                OrderNo = upacker.GetInt("entrust_no"),
                                OrderSysID = upacker.GetInt("extsystem_id"),
                                Remark = upacker.GetStr("third_reff"),
                                Market = (UFX_Market)int.Parse(market),
                                StockCode = upacker.GetStr("stock_code"),
                                Status = (UFX_OrderStatus)upacker.GetStr("entrust_state")[0],
                                CancelOrderNo = upacker.GetInt("cancel_entrust_no"),
                                Reason = upacker.GetStr("revoke_cause")
                            };

                            // OrderNo is overwritten with the cancel order number. The original
                            // entrust_no is no longer kept in the record.
                            item.OrderNo = item.CancelOrderNo;
                            Log("OrderCancleNotify. {0}", item);
                        }
                        catch (Exception ex)
                        {
                            LogException(ex);
                        }
                    }

                    if ("e" == msgType)
                    {
                        try
                        {
                            // Type e reads cancel_amount into CancelVol next to the original
                            // entrust_amount, so subscribers can compare the cancelled volume with
                            // the ordered volume.
                            var item = new OrderRaw()
                            {
                                OperatorID = operatorID,
                                OrderDate = upacker.GetInt("business_date"),
                                BatchNo = upacker.GetInt("batch_no"),
                                OrderNo = upacker.GetInt("entrust_no"),
                                CancelOrderNo = upacker.GetInt("cancel_entrust_no"),
                                OrderSysID = upacker.GetInt("extsystem_id"),
                                Remark = upacker.GetStr("third_reff"),
                                AccountCode = upacker.GetStr("account_code"),
                                AssetCode = upacker.GetStr("instance_no"),
                                StockHolderID = upacker.GetStr("stockholder_id"),
                                ReportSeat = upacker.GetStr("report_seat"),
                                Market = (UFX_Market)int.Parse(market),
                                StockCode = upacker.GetStr("stock_code"),
                                Direction = (UFX_Direction)int.Parse(upacker.GetStr("entrust_direction")),
                                Vol = upacker.GetInt("entrust_amount"),
                                CancelVol = upacker.GetInt("cancel_amount"),
                                Status = (UFX_OrderStatus)upacker.GetStr("entrust_state")[0]
                            };

                            // As in types d and f, OrderNo ends up holding the cancel order number
                            // before the record is raised.
                            item.OrderNo = item.CancelOrderNo;
                            // Subscribers are called before the log line, so a handler exception
                            // skips the log entry.
                            orderCancelNotifyCallback(item);

                            Log("OrderCancelNotify. {0}", item);
                        }
                        catch (Exception ex)
                        {
                            LogException(ex);
                        }
                    }

                    if ("f" == msgType)
                    {
                        try
                        {
                            var item = new OrderRaw()
                            {
                                OperatorID = operatorID,
                                BatchNo = upacker.GetInt("batch_no"),
                                OrderNo = upacker.GetInt("entrust_no"),
                                OrderSysID = upacker.GetInt("extsystem_id"),
                                Remark = upacker.GetStr("third_reff"),
                                Market = (UFX_Market)int.Parse(market),
                                StockCode = upacker.GetStr("stock_code"),
                                Status = (UFX_OrderStatus)upacker.GetStr("entrust_state")[0],
                                CancelOrderNo = upacker.GetInt("cancel_entrust_no"),
                                Reason = upacker.GetStr("revoke_cause")
                            };

                            item.OrderNo = item.CancelOrderNo;
                            // Status is forced to CancelFailed after the parse, whatever
                            // entrust_state held.
                            item.Status = UFX_OrderStatus.CancelFailed;

                            Log("OrderCancelNotify. {0}", item);
                            orderCancelNotifyCallback(item);
                        }
                        catch (Exception ex)
                        {
                            LogException(ex);
                        }
                    }

                    if ("g" == msgType)
                    {
                        try
                        {
                            // Type g produces two records from the same body, a deal and an order
                            // update. Each has its own try block, so a parse failure in one does
                            // not stop the other.
                            var deal = new DealRaw()
                            {
                                OperatorID = operatorID,
                                Date = upacker.GetInt("deal_date"),
                                Time = upacker.GetInt("deal_time"),
                                DealNo = upacker.GetStr("deal_no"),
                                OrderNo = upacker.GetInt("entrust_no"),
                                OrderSysID = upacker.GetInt("extsystem_id"),
                                OrderRemark = upacker.GetStr("third_reff"),
                                AccountCode = upacker.GetStr("account_code"),
                                InstanceNo = upacker.GetStr("instance_no"),
                                StockHolderID = upacker.GetStr("stockholder_id"),

                                Market = (UFX_Market)int.Parse(upacker.GetStr("market_no")),
                                StockCode = upacker.GetStr("stock_code"),
                                Direction = (UFX_Direction)int.Parse(upacker.GetStr("entrust_direction")),

                                DealAmt = upacker.GetInt("deal_amount"),
                                Price = upacker.GetDouble("deal_price"),
                                DealBalance = upacker.GetDouble("deal_balance"),
                                Cost = upacker.GetDouble("deal_fee")
                            };

                            Log("DealNotify. {0}", deal);
                            dealNotifyCallback(deal);
                        }
                        catch (Exception ex)
                        {
                            LogException(ex);
                        }

                        try
                        {
                            // The order update for a deal carries the running totals
                            // total_deal_amount and total_deal_balance, plus cancel_amount.
                            var od = new OrderRaw()
                            {
                                OperatorID = operatorID,
                                BatchNo = upacker.GetInt("batch_no"),
                                OrderNo = upacker.GetInt("entrust_no"),
                                OrderSysID = upacker.GetInt("extsystem_id"),
                                Remark = upacker.GetStr("third_reff"),
                                AccountCode = upacker.GetStr("account_code"),
                                AssetCode = upacker.GetStr("instance_no"),
                                StockHolderID = upacker.GetStr("stockholder_id"),
                                ReportSeat = upacker.GetStr("report_seat"),

                                Market = (UFX_Market)int.Parse(upacker.GetStr("market_no")),
                                StockCode = upacker.GetStr("stock_code"),
                                Direction = (UFX_Direction)int.Parse(upacker.GetStr("entrust_direction")),
                                Vol = upacker.GetInt("entrust_amount"),
                                Status = (UFX_OrderStatus)upacker.GetStr("entrust_state")[0],

                                DealTotalVol = upacker.GetInt("total_deal_amount"),
                                DealTotalBalance = upacker.GetDouble("total_deal_balance"),
                                CancelVol = upacker.GetInt("cancel_amount")
                            };

                            // The average price is total balance divided by total volume. For
                            // example, a balance of 10500.0 over 1000 shares gives 10.5.
                            od.DealAvgPrice = od.DealTotalBalance / od.DealTotalVol;

                            Log("OrderNotify. {0}", od);
                            orderNotifyCallback(od);
                        }
                        catch (Exception ex)
                        {
                            LogException(ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes to the UFX log under the "ufx_notify" name, at Message level unless another level
        /// is passed.
        /// </summary>
        private void Log(string log, Level level = Level.Message)
        {
            LogManagement.Log(LogManagement.UFX, "ufx_notify", level, log);
        }

        /// <summary>
        /// Formats formatLog with the model through the generic LogManagement overload. The order
        /// and deal records are logged this way.
        /// </summary>
        private void Log<T>(string formatLog, T model, Level level = Level.Message)
        {
            LogManagement.Log<T>(LogManagement.UFX, "ufx_notify", level, formatLog, model);
        }

        /// <summary>
        /// Exceptions go under the "exception" name at Error level, with the message and the stack
        /// trace on separate lines.
        /// </summary>
        private void LogException(Exception ex)
        {
            LogManagement.Log(LogManagement.UFX, "exception", Level.Error, "{0}\r\n\t{1}"
                , ex.Message, ex.StackTrace);
        }

        /// <summary>
        /// Heartbeat messages from the subscriber are accepted and ignored.
        /// </summary>
        public override void OnRecvTickMsg(CT2SubscribeInterface lpSub,
           int subscribeIndex, string TickMsgInfo)
        {
        }

        #region IDisposable Members

        /// <summary>
        /// The subscriber is disposed before the connection it was created from. Any exception is
        /// swallowed, so Dispose never throws. Calling it a second time throws inside the try
        /// because conn is null, and that exception is swallowed too.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (subOperator != null)
                {
                    subOperator.Dispose();
                    subOperator = null;
                }
                conn.Dispose();
                conn = null;
            }
            catch
            {

            }
        }
        #endregion
    }

}
