/*
 * Runs a CTP trader login for inner futures and logs its responses. init stores the server,
 * broker, user and password, and connectAndLoginFuturesInner builds a hidden FormFuturesInnerTrade
 * from those values and subscribes loginSuccessed to its TradeServerLogged event. When that event
 * fires with a CTPTrader as sender, the response handlers are attached and settlement confirmation
 * plus instrument, order, trade, position and account queries are issued. Replies arrive through
 * the trader_* handlers, which write counts to Trace and pass values to PrintObject or
 * PrintObjectList, so init has to run before the form is created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZalveVia.Trading.CTP;
using System.Windows.Forms;
using VelnoVik;
using System.Diagnostics;
using System.Reflection;

namespace IxviVel
{
    public class FuturesInnerTradeObj
    {
        /// <summary>
        /// Assigned only in loginSuccessed; the handlers read its UserKey, which works because they
        /// are attached to this same trader.
        /// </summary>
        CTPTrader trader;
        public string frontServer="";

        /// <summary>
        /// The hidden login form; each connect replaces it after closing the previous one.
        /// </summary>
        FormFuturesInnerTrade furturesInnerTradeWin;

        public string userId = "";
        public string pwd = "";
        public string brokerId = "";

        /// <summary>
        /// Static, so one lock is shared by every instance of this class.
        /// </summary>
        private static object printLocker = new object();//加锁，否则返回出错

        public void connectAndLoginFuturesInner()
        {
            try
            {
                // Closes any earlier form first, so repeated connects leave at most one hidden
                // form held by this object.
                if (furturesInnerTradeWin != null)
                {
                    furturesInnerTradeWin.Close();
                    furturesInnerTradeWin = null;
                }
                // The form receives the field values as they are now, so a later init call affects
                // only the next connect.
                furturesInnerTradeWin = new FormFuturesInnerTrade(
                    frontServer, brokerId, userId, pwd);
                furturesInnerTradeWin.ShowInTaskbar = false;
                // Kept out of the taskbar and placed at (-1000, -500), off-screen, while still
                // being shown.
                furturesInnerTradeWin.Location = new System.Drawing.Point(-1000, -500);//窗体显示看不到
                // Subscribed before Show, so a login that completes while the form is opening
                // still reaches loginSuccessed.
                furturesInnerTradeWin.TradeServerLogged += loginSuccessed;
                furturesInnerTradeWin.Show();
            }
            catch (Exception)
            {
            }
        }

        public void init(string tradeServer, string broker,string user,string pwd)
        {
            this.frontServer = tradeServer;
            this.brokerId = broker;
            this.userId = user;
            this.pwd = pwd;
        }

        /// <summary>
        /// 登录成功回调函数
        /// </summary>
        /// <param name="s"></param>
        /// <param name="args"></param>
        public void loginSuccessed(object s, EventArgs args)
        {
            try
            {
                // If the sender is not a CTPTrader, tempTrader is null, the first call throws and
                // the catch below drops the error silently.
                CTPTrader tempTrader = s as CTPTrader;
                this.trader = tempTrader;
                // Handlers are attached before any request is sent, so the replies to the queries
                // below have listeners.
                RegisterTraderResponseHandler(this.trader);
                tempTrader.SettlementInfoConfirm();
                tempTrader.QueryInstrument();
                tempTrader.QueryOrder();
                tempTrader.QueryTrade();
                tempTrader.QueryInvestorPosition();
                tempTrader.QueryTradingAccount();
            }
            catch (Exception)
            {
            }
        }

        private void RegisterTraderResponseHandler(CTPTrader trader)
        {
            // Each call adds one more subscription per event, so registering the same trader twice
            // delivers every response twice.
            trader.UserLoginResponse += new EventHandler<CTPEventArgs<CThostFtdcRspUserLoginField>>(this.trader_UserLoginResponse);
            trader.QueryExchangeResponse += new EventHandler<CTPEventArgs<CTPExchange>>(this.trader_QueryExchangeResponse);
            trader.QueryInstrumentResponse += new EventHandler<CTPEventArgs<List<CTPInstrument>>>(this.trader_QueryInstrumentResponse);
            trader.QueryInvestorResponse += new EventHandler<CTPEventArgs<CThostFtdcInvestorField>>(this.trader_QueryInvestorResponse);
            trader.QueryTradingAccountResponse += new EventHandler<CTPEventArgs<CThostFtdcTradingAccountField>>(this.trader_QueryTradingAccountResponse);
            trader.QueryInvestorPositionResponse += new EventHandler<CTPEventArgs<List<CThostFtdcInvestorPositionField>>>(this.trader_QueryInvestorPositionResponse);
            trader.QueryInvestorPositionDetailResponse += new EventHandler<CTPEventArgs<List<CThostFtdcInvestorPositionDetailField>>>(this.trader_QueryInvestorPositionDetailResponse);
            trader.QueryOrderResponse += new EventHandler<CTPEventArgs<List<CThostFtdcOrderField>>>(this.trader_QueryOrderResponse);
            trader.QueryTradeResponse += new EventHandler<CTPEventArgs<List<CThostFtdcTradeField>>>(this.trader_QueryTradeResponse);
            trader.OrderInsertResponse += new EventHandler<CTPEventArgs<CThostFtdcInputOrderField>>(this.trader_OrderInsertResponse);
            trader.OrderActionResponse += new EventHandler<CTPEventArgs<CThostFtdcInputOrderActionField>>(this.trader_OrderActionResponse);
            trader.ErrorReturnOrderInsertResponse += new EventHandler<CTPEventArgs<CThostFtdcInputOrderField>>(this.trader_ErrorReturnOrderInsertResponse);
            trader.ReturnOrderResponse += new EventHandler<CTPEventArgs<CThostFtdcOrderField>>(this.trader_ReturnOrderResponse);
            trader.ReturnTradeResponse += new EventHandler<CTPEventArgs<CThostFtdcTradeField>>(this.trader_ReturnTradeResponse);
            trader.ReturnInstrumentStatusResponse += new EventHandler<CTPEventArgs<CThostFtdcInstrumentStatusField>>(this.trader_ReturnInstrumentStatusResponse);
            trader.QueryDepthMarketDataResponse += new EventHandler<CTPEventArgs<CThostFtdcDepthMarketDataField>>(this.trader_QueryDepthMarketDataResponse);
            trader.SettlementInfoConfirmResponse += new EventHandler<CTPEventArgs<CThostFtdcSettlementInfoConfirmField>>(this.trader_SettlementInfoConfirmResponse);
        }

        void trader_SettlementInfoConfirmResponse(object sender, CTPEventArgs<CThostFtdcSettlementInfoConfirmField> e)
        {
            // Settlement confirmation is the reply to the first request sent after login.
            Trace.WriteLine(string.Format("[{0}]:{1}", this.trader.UserKey, "trader_SettlementInfoConfirmResponse初始化完成可以开始交易返回："));
            ShowMessage("初始化完成");
        }

        void quote_DepthMarketDataResponse(object sender, CTPEventArgs<CThostFtdcDepthMarketDataField> e)
        {
            CThostFtdcDepthMarketDataField data = e.Value;
        }

        void trader_ReturnTradeResponse(object sender, CTPEventArgs<CThostFtdcTradeField> e)
        {
            // These handlers pass false, so PrintObject returns at once and nothing is built.
            PrintObject(e.Value, false);
        }
        void trader_ReturnOrderResponse(object sender, CTPEventArgs<CThostFtdcOrderField> e)
        {
            PrintObject(e.Value, false);
        }
        void trader_OrderActionResponse(object sender, CTPEventArgs<CThostFtdcInputOrderActionField> e)
        {           
            PrintObject(e.Value, false);
        }
        void trader_OrderInsertResponse(object sender, CTPEventArgs<CThostFtdcInputOrderField> e)
        {
            // ResponseInfo.Message goes to ShowMessage before the order fields are passed on.
            ShowMessage(e.ResponseInfo.Message);
            PrintObject(e.Value, false);
        }
        void trader_ErrorReturnOrderInsertResponse(object sender, CTPEventArgs<CThostFtdcInputOrderField> e)
        {
            PrintObject(e.Value, false);
        }
        void trader_QueryDepthMarketDataResponse(object sender, CTPEventArgs<CThostFtdcDepthMarketDataField> e)
        {
            PrintObject(e.Value, false);
        }
        void trader_QueryInvestorPositionDetailResponse(object sender, CTPEventArgs<List<CThostFtdcInvestorPositionDetailField>> e)
        {
            PrintObjectList(e.Value);
            List<string> list = new List<string>();
            // Collects the distinct instrument IDs among the position details, skipping IDs the
            // trader cannot resolve, e.g. two detail rows for one instrument add one entry.
            foreach (CThostFtdcInvestorPositionDetailField item in e.Value)
            {
                CTPInstrument ins = this.trader.GetInstrument(item.InstrumentID);
                if (ins != null && !list.Contains(ins.ID))
                {
                    list.Add(ins.ID);
                }
            }
        }
        void trader_ReturnInstrumentStatusResponse(object sender, CTPEventArgs<CThostFtdcInstrumentStatusField> e)
        {
            // Instrument status and investor replies are the only ones that pass true, so only
            // their fields are dumped.
            PrintObject(e.Value, true);
        }
        void trader_QueryTradeResponse(object sender, CTPEventArgs<List<CThostFtdcTradeField>> e)
        {
            // Logs how many trades arrived before handing the list to PrintObjectList.
            Trace.WriteLine(string.Format("[{0}]:{1}", this.trader.UserKey, "trader_QueryTradeResponse成交数据返回：" + e.Value.Count));
            PrintObjectList(e.Value);
        }

        void trader_QueryOrderResponse(object sender, CTPEventArgs<List<CThostFtdcOrderField>> e)
        {
            Trace.WriteLine(string.Format("[{0}]:{1}", this.trader.UserKey, "trader_QueryOrderResponse订单数据返回：" + e.Value.Count));
            PrintObjectList(e.Value);
        }
        void trader_QueryInvestorPositionResponse(object sender, CTPEventArgs<List<CThostFtdcInvestorPositionField>> e)
        {
            Trace.WriteLine(string.Format("[{0}]:{1}",this.trader.UserKey,"trader_QueryInvestorPositionResponse持仓数据返回：" + e.Value.Count));
            PrintObjectList(e.Value);
        }

        void trader_QueryInvestorResponse(object sender, CTPEventArgs<CThostFtdcInvestorField> e)
        {
            PrintObject(e.Value, true);
        }
        void trader_QueryTradingAccountResponse(object sender, CTPEventArgs<CThostFtdcTradingAccountField> e)
        {
            Trace.WriteLine(string.Format("[{0}]:{1}", this.trader.UserKey, "trader_QueryTradingAccountResponse资金数据返回：" ));
            PrintObject(e.Value, false);
        }
        private void trader_QueryExchangeResponse(object sender, CTPEventArgs<CTPExchange> e)
        {
            PrintObject(e.Value, false);
        }
        void trader_QueryInstrumentResponse(object sender, CTPEventArgs<List<CTPInstrument>> e)
        {
            Trace.WriteLine(string.Format("[{0}]:{1}",this.trader.UserKey,"trader_QueryInstrumentResponse合约返回：" + e.Value.Count)); 
            PrintObjectList(e.Value);
        }

        void trader_UserLoginResponse(object sender, CTPEventArgs<CThostFtdcRspUserLoginField> e)
        {
            Trace.WriteLine(string.Format("[{0}]:{1}", this.trader.UserKey, "trader_UserLoginResponse登录返回：" + e.ResponseInfo.ErrorID));
            // ShowMessage is called only for a nonzero ErrorID; the login fields are passed on
            // either way.
            if (e.ResponseInfo.ErrorID != 0)
            {
                ShowMessage(e.ResponseInfo.Message);
            }
            PrintObject(e.Value, false);
        }  

        private void ShowMessage(string s)
        {
        }

        /// <summary>
        /// 输出查询的对象
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="output"></param>
        protected static void PrintObject(object obj, bool output = false)
        {
            // With output false nothing is built, which is the default and what PrintObjectList
            // uses.
            if (!output) return;
            StringBuilder sb = new StringBuilder();
            if (obj == null)
            {
                sb.AppendLine("NULL");
            }
            else
            {
                Type type = obj.GetType();
                sb.AppendLine(type.FullName);
                // GetFields without flags returns only public fields, so private data is not
                // listed.
                FieldInfo[] fields = type.GetFields();
                foreach (FieldInfo fi in fields)
                {
                    // Each field becomes one line, e.g. a Double field Price holding 1.5 gives "
                    // Price[Double]:1.5".
                    sb.AppendLine(string.Format("  {0}[{1}]:{2}", fi.Name, fi.FieldType.Name, fi.GetValue(obj)));
                }
                sb.AppendLine();
            }
            lock (printLocker)
            {
            }
        }

        /// <summary>
        /// 输出查询的对象列表
        /// </summary>
        /// <param name="list"></param>
        protected static void PrintObjectList(System.Collections.IEnumerable list)
        {
            // Every element is passed with output false, so list replies never produce a dump.
            foreach (var i in list)
            {
                PrintObject(i, false);
            }
        }

    }
}
