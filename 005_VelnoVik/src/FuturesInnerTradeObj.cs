/*
 * Drives a futures trading session through a hidden trading window. Settings are stored by init,
 * then connectAndLoginFuturesInner builds a fresh window and waits for its TradeServerLogged
 * event. On that event loginSuccessed keeps the CTPTrader sender, attaches response handlers and
 * sends the settlement confirmation and the account queries. The replies come back as events,
 * mostly logged through Trace or passed to the reflection-based PrintObject helpers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.Reflection.Emit;
using System.Collections;
using System.Diagnostics;

using ZalveVia.Trading.CTP;
using ZalveVia;

namespace VelnoVik
{
    /// <summary>
    /// Holds one set of session settings, at most one trading window and the trader captured from
    /// that window's login event.
    /// </summary>
    public class FuturesInnerTradeObj
    {       
        /// <summary>
        /// Connection settings; init fills them and connectAndLoginFuturesInner passes them to the
        /// window constructor, so init must run first or the window is built from empty strings.
        /// marketServer is stored but not read elsewhere in this class.
        /// </summary>
        public string frontServer = "";
        public string marketServer = "";
        public string userId = "";
        public string pwd = "";
        public string brokerId = "";
        /// <summary>
        /// Set only in loginSuccessed. The response handlers read its UserKey for log prefixes, so
        /// they depend on that assignment having happened first.
        /// </summary>
        CTPTrader trader;
        FormFuturesInnerTrade furturesInnerTradeWin;

        /// <summary>
        /// Starts or restarts a login. It does not wait for the result, which arrives later through
        /// TradeServerLogged.
        /// </summary>
        public void connectAndLoginFuturesInner()
        {
            try
            { 
                // Closes any earlier window before replacing it, so at most one window is held at
                // a time.
                if(furturesInnerTradeWin != null)
                {
                    furturesInnerTradeWin.Close();
                    furturesInnerTradeWin = null;
                }
                furturesInnerTradeWin = new FormFuturesInnerTrade(frontServer,brokerId,userId,pwd);
                furturesInnerTradeWin.ShowInTaskbar = false;
                furturesInnerTradeWin.Location = new System.Drawing.Point(-1000, -500);//在服务器上运行，窗口不能显示出来,在最左下角不行不然界面会一直刷新                
                // Subscribed before Show so that a login completing during or right after showing
                // still reaches loginSuccessed.
                furturesInnerTradeWin.TradeServerLogged += loginSuccessed;
                
                furturesInnerTradeWin.Show();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Only copies the arguments into the fields. marketServer defaults to an empty string when
        /// omitted.
        /// </summary>
        public void init(string tradeServer,string broker, string user,string pwd,string marketServer= "")
        {
            frontServer = tradeServer;
            brokerId = broker;
            userId = user;
            this.pwd = pwd;
            this.marketServer = marketServer;
        }



        //查询合约信息
        public void loginSuccessed(object s,EventArgs args)
        {
            try
            {
                // The sender of TradeServerLogged is expected to be the CTPTrader. If it is not,
                // the cast yields null, registration throws, and the catch below ends the method
                // before any request is sent.
                var ctpTrader = s as CTPTrader;
                trader = ctpTrader;
                // Handlers are attached before the requests below so that their replies find
                // subscribers when they arrive.
                RegisterTraderResponseHandler(trader);
                // Settlement confirmation is requested first. Its reply handler logs that
                // initialisation is complete.
                ctpTrader.SettlementInfoConfirm();
                ctpTrader.QueryInstrument();
                ctpTrader.QueryOrder();
                ctpTrader.QueryTrade();
                ctpTrader.QueryInvestorPosition();
                ctpTrader.QueryTradingAccount();
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Subscribes the handlers in the region below to the trader's response events. Each call
        /// adds a new subscription, so registering the same trader twice makes each handler run
        /// twice per event.
        /// </summary>
        private void RegisterTraderResponseHandler(CTPTrader trader)
        {
            trader.UserLoginResponse += new EventHandler<CTPEventArgs<CThostFtdcRspUserLoginField>>(trader_UserLoginResponse);
            trader.QueryExchangeResponse += new EventHandler<CTPEventArgs<CTPExchange>>(trader_QueryExchangeResponse);
            trader.QueryInstrumentResponse += new EventHandler<CTPEventArgs<List<CTPInstrument>>>(trader_QueryInstrumentResponse);
            trader.QueryInvestorResponse += new EventHandler<CTPEventArgs<CThostFtdcInvestorField>>(trader_QueryInvestorResponse);
            trader.QueryTradingAccountResponse += new EventHandler<CTPEventArgs<CThostFtdcTradingAccountField>>(trader_QueryTradingAccountResponse);
            trader.QueryInvestorPositionResponse += new EventHandler<CTPEventArgs<List<CThostFtdcInvestorPositionField>>>(trader_QueryInvestorPositionResponse);
            trader.QueryInvestorPositionDetailResponse += new EventHandler<CTPEventArgs<List<CThostFtdcInvestorPositionDetailField>>>(trader_QueryInvestorPositionDetailResponse);
            trader.QueryOrderResponse += new EventHandler<CTPEventArgs<List<CThostFtdcOrderField>>>(trader_QueryOrderResponse);
            trader.QueryTradeResponse += new EventHandler<CTPEventArgs<List<CThostFtdcTradeField>>>(trader_QueryTradeResponse);
            trader.OrderInsertResponse += new EventHandler<CTPEventArgs<CThostFtdcInputOrderField>>(trader_OrderInsertResponse);
            trader.OrderActionResponse += new EventHandler<CTPEventArgs<CThostFtdcInputOrderActionField>>(trader_OrderActionResponse);
            trader.ErrorReturnOrderInsertResponse += new EventHandler<CTPEventArgs<CThostFtdcInputOrderField>>(trader_ErrorReturnOrderInsertResponse);
            trader.ReturnOrderResponse += new EventHandler<CTPEventArgs<CThostFtdcOrderField>>(trader_ReturnOrderResponse);
            trader.ReturnTradeResponse += new EventHandler<CTPEventArgs<CThostFtdcTradeField>>(trader_ReturnTradeResponse);
            trader.ReturnInstrumentStatusResponse += new EventHandler<CTPEventArgs<CThostFtdcInstrumentStatusField>>(trader_ReturnInstrumentStatusResponse);
            trader.QueryDepthMarketDataResponse += new EventHandler<CTPEventArgs<CThostFtdcDepthMarketDataField>>(trader_QueryDepthMarketDataResponse);
            trader.SettlementInfoConfirmResponse += new EventHandler<CTPEventArgs<CThostFtdcSettlementInfoConfirmField>>(trader_SettlementInfoConfirmResponse);
        }

        #region trader响应方法


        private void trader_SettlementInfoConfirmResponse(object sender, CTPEventArgs<CThostFtdcSettlementInfoConfirmField> e)
        {
            Trace.WriteLine(string.Format("[{0}]:{1}", trader.UserKey, "trader_SettlementInfoConfirmResponse初始化完成可以开始交易返回："));
            ShowMessage("初始化完成");
        }

        private void quote_DepthMarketDataResponse(object sender, CTPEventArgs<CThostFtdcDepthMarketDataField> e)
        {
            CThostFtdcDepthMarketDataField tt = e.Value;
        }
        private void trader_ReturnTradeResponse(object sender, CTPEventArgs<CThostFtdcTradeField> e)
        {
            PrintObject(e.Value);
        }

        private void trader_ReturnOrderResponse(object sender, CTPEventArgs<CThostFtdcOrderField> e)
        {
            PrintObject(e.Value);
        }

        private void trader_OrderActionResponse(object sender, CTPEventArgs<CThostFtdcInputOrderActionField> e)
        {
            PrintObject(e.Value);
        }

        private void trader_OrderInsertResponse(object sender, CTPEventArgs<CThostFtdcInputOrderField> e)
        {
            ShowMessage(e.ResponseInfo.Message);
            PrintObject(e.Value);
        }

        private void trader_ErrorReturnOrderInsertResponse(object sender, CTPEventArgs<CThostFtdcInputOrderField> e)
        {
            PrintObject(e.Value);
        }

        private void trader_QueryDepthMarketDataResponse(object sender, CTPEventArgs<CThostFtdcDepthMarketDataField> e)
        {
            PrintObject(e.Value);
        }

        /// <summary>
        /// Prints the detail rows, then collects the distinct instrument IDs that the trader can
        /// resolve. For rows on IDs A, A, B where B is unknown to GetInstrument, the list ends as
        /// [A].
        /// </summary>
        private void trader_QueryInvestorPositionDetailResponse(object sender, CTPEventArgs<List<CThostFtdcInvestorPositionDetailField>> e)
        {
            PrintObjectList(e.Value);
            List<string> lst = new List<string>();
            foreach (var item in e.Value)
            {
                var instr = trader.GetInstrument(item.InstrumentID);
                // A null instrument means the row's InstrumentID was not resolved by the trader;
                // such rows are skipped. Contains keeps an ID from being added twice.
                if (instr != null && !lst.Contains(instr.ID))
                {
                    lst.Add(instr.ID);
                }
            }
        }
        

        private void trader_ReturnInstrumentStatusResponse(object sender, CTPEventArgs<CThostFtdcInstrumentStatusField> e)
        {
            PrintObject(e.Value, true);
        }

        private void trader_QueryTradeResponse(object sender, CTPEventArgs<List<CThostFtdcTradeField>> e)
        {
            // The log line gives the row count only; the rows go to PrintObjectList, which prints
            // nothing for them because it does not pass output as true.
            Trace.WriteLine(string.Format("[{0}]:{1}", trader.UserKey, "trader_QueryTradeResponse成交数据返回：" + e.Value.Count));
            PrintObjectList(e.Value);
        }

        private void trader_QueryOrderResponse(object sender, CTPEventArgs<List<CThostFtdcOrderField>> e)
        {
            Trace.WriteLine(string.Format("[{0}]:{1}", trader.UserKey, "trader_QueryOrderResponse订单数据返回：" + e.Value.Count));
            PrintObjectList(e.Value);
        }

        private void trader_QueryInvestorPositionResponse(object sender, CTPEventArgs<List<CThostFtdcInvestorPositionField>> e)
        {
            Trace.WriteLine(string.Format("[{0}]:{1}", trader.UserKey, "trader_QueryInvestorPositionResponse持仓数据返回：" + e.Value.Count));
            PrintObjectList(e.Value);
        }

        private void trader_QueryInvestorResponse(object sender, CTPEventArgs<CThostFtdcInvestorField> e)
        {
            PrintObject(e.Value, true);
        }

        private void trader_QueryTradingAccountResponse(object sender, CTPEventArgs<CThostFtdcTradingAccountField> e)
        {
            Trace.WriteLine(string.Format("[{0}]:{1}", trader.UserKey, "trader_QueryTradingAccountResponse资金数据返回："));
            PrintObject(e.Value);
        }

        private void trader_QueryExchangeResponse(object sender, CTPEventArgs<CTPExchange> e)
        {
            PrintObject(e.Value);
        }


        private void trader_QueryInstrumentResponse(object sender, CTPEventArgs<List<CTPInstrument>> e)
        {
            Trace.WriteLine(string.Format("[{0}]:{1}", trader.UserKey, "trader_QueryInstrumentResponse合约返回：" + e.Value.Count));
            PrintObjectList(e.Value);
        }

        /// <summary>
        /// Logs the ErrorID. Only a nonzero ErrorID leads to ShowMessage with the server's message.
        /// </summary>
        private void trader_UserLoginResponse(object sender, CTPEventArgs<CThostFtdcRspUserLoginField> e)
        {
            Trace.WriteLine(string.Format("[{0}]:{1}", trader.UserKey, "trader_UserLoginResponse登录返回：" + e.ResponseInfo.ErrorID));
            if (e.ResponseInfo.ErrorID != 0)
            {
                ShowMessage(e.ResponseInfo.Message);
            }
            PrintObject(e.Value);
        }
        #endregion

        private void ShowMessage(string s)
        {
        }


        

        #region helper




        /// <summary>
        /// Static, so every instance shares the same lock object.
        /// </summary>
        static object printLocker = new object();
        /// <summary>
        /// Formats an object's public fields through reflection, but only when output is true. With
        /// the default false it returns at once, so here only the instrument status and investor
        /// handlers reach the formatting.
        /// </summary>
        protected static void PrintObject(object obj, bool output = false)
        {
            if (!output)
                return;

            StringBuilder sb = new StringBuilder();
            if (obj == null)
                sb.AppendLine("NULL");
            else
            {
                // Uses the runtime type, not the declared object type, so the fields of the actual
                // response struct or class are listed.
                Type type = obj.GetType();
                sb.AppendLine(type.FullName);
                foreach (FieldInfo pinfo in type.GetFields())
                {
                    // Each field becomes one indented line. For example, a field Volume of type
                    // Int32 holding 5 gives "  Volume[Int32]:5". Properties are not included,
                    // since only GetFields is read.
                    sb.AppendLine(string.Format("  {0}[{1}]:{2}", pinfo.Name, pinfo.FieldType.Name, pinfo.GetValue(obj)));
                }
                sb.AppendLine();
            }

            lock (printLocker)
            {
            }
        }
        /// <summary>
        /// Calls PrintObject on each item with output left at false, so list items produce no
        /// formatted text.
        /// </summary>
        protected static void PrintObjectList(IEnumerable list)
        {
            foreach (object item in list)
                PrintObject(item);
        }
        #endregion
    }
}
