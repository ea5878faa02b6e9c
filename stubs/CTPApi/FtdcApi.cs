// Stand-in for the broker's futures API (trader and market data) that 003_ZalveViaTradingCTP's
// CTPTrader and CTPMarketData load by name; the library and its fronts are not served. It takes the
// front's place in this process: it answers login, settlement confirm, the instrument, account,
// position, order and trade queries, and order insert and cancel, from what the client sent and
// the instruments of Instruments.txt. No exchange is rebuilt: an order fills at once at its limit
// price, a conditional order rests until cancelled, and no quotes come. Terminal authentication
// is refused, as no key for it can be had here, and this front, like a broker's, logs in only
// after it: a login is checked against the investors of Investors.txt and then refused; the
// other requests answer that they are not available at this front.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using ZalveVia.Trading.CTP;

namespace CTPApi
{
    public class FtdcApi : ICTPApi
    {
        /// <summary>What a fresh account holds before its first trade.</summary>
        private const double InitialBalance = 1000000;

        private readonly BlockingCollection<Action> callbacks = new BlockingCollection<Action>();
        private readonly Dictionary<string, CThostFtdcInstrumentField> instruments = new Dictionary<string, CThostFtdcInstrumentField>();
        private readonly List<CThostFtdcOrderField> orders = new List<CThostFtdcOrderField>();
        private readonly List<CThostFtdcTradeField> trades = new List<CThostFtdcTradeField>();
        /// <summary>"BrokerID,UserID" to password, from Investors.txt.</summary>
        private readonly Dictionary<string, string> investors = new Dictionary<string, string>();
        /// <summary>Set by a test's own call only: the test begins behind the terminal authentication, which
        /// nothing here passes, and the front logs the investor in with the right password.</summary>
        public static bool TestBeginsBehindAuthentication;
        private ICTPSpi spi;
        private volatile bool connected;
        private string broker, investor, tradingDay, confirmDate;
        private int session;

        public FtdcApi()
        {
            string dir = Path.GetDirectoryName(typeof(FtdcApi).Assembly.Location);
            foreach (string[] f in Lines(Path.Combine(dir, "Investors.txt")))
                investors[f[0] + "," + f[1]] = f[2];
            // The instruments come from this file rather than from the exchange, and every one is
            // marked as trading with fixed order volume limits of 1 to 500.
            foreach (string line in File.ReadAllLines(Path.Combine(dir, "Instruments.txt")).Where(l => l.Length > 0 && l[0] != '#'))
            {
                string[] f = line.Split(',');
                string expire = f[7];
                instruments[f[1]] = new CThostFtdcInstrumentField
                {
                    ExchangeID = f[0], InstrumentID = f[1], ExchangeInstID = f[1], InstrumentName = f[2], ProductID = f[3], ProductClass = CTPProductClassType.Futures,
                    PriceTick = double.Parse(f[4], CultureInfo.InvariantCulture), VolumeMultiple = int.Parse(f[5]),
                    LongMarginRatio = double.Parse(f[6], CultureInfo.InvariantCulture), ShortMarginRatio = double.Parse(f[6], CultureInfo.InvariantCulture),
                    DeliveryYear = int.Parse(expire.Substring(0, 4)), DeliveryMonth = int.Parse(expire.Substring(4, 2)), ExpireDate = expire, EndDelivDate = expire,
                    MaxLimitOrderVolume = 500, MinLimitOrderVolume = 1, MaxMarketOrderVolume = 500, MinMarketOrderVolume = 1,
                    InstLifePhase = CTPInstLifePhaseType.Started, IsTrading = true, PositionType = CTPPositionType.Gross, PositionDateType = CTPPositionDateType.UseHistory
                };
            }
        }

        private static IEnumerable<string[]> Lines(string file)
        {
            return File.ReadAllLines(file).Where(l => l.Length > 0 && l[0] != '#').Select(l => l.Split(','));
        }

        /// <summary>Callbacks come on the API's own thread, in order; the front connects at once.</summary>
        public void Init(string[] fronts, ICTPSpi spi)
        {
            this.spi = spi;
            var thread = new Thread(() => { foreach (Action a in callbacks.GetConsumingEnumerable()) a(); }) { IsBackground = true, Name = "CTPApi" };
            thread.Start();
            // The fronts argument is ignored and the front counts as connected at once, with no
            // network; the real API connects to the given front addresses.
            connected = true;
            callbacks.Add(spi.OnFrontConnected);
        }

        public int Request(CTPApiCall call, object field, int requestID)
        {
            if (!connected) return -1;
            callbacks.Add(() => Handle(call, field, requestID));
            return 0;
        }

        public void Release()
        {
            connected = false;
            callbacks.CompleteAdding();
        }

        private static CThostFtdcRspInfoField Info(int errorID, string message)
        {
            return new CThostFtdcRspInfoField { ErrorID = errorID, ErrorMsg = Encoding.GetEncoding(936).GetBytes(message) };
        }

        private void Answer(CTPApiCall call, object field, int requestID, int errorID = 0, string message = "")
        {
            spi.OnResponse(call, field, Info(errorID, message), requestID, true);
        }

        private void AnswerList<T>(CTPApiCall call, IList<T> records, int requestID)
        {
            if (records.Count == 0) Answer(call, null, requestID);
            for (int i = 0; i < records.Count; i++)
                spi.OnResponse(call, records[i], Info(0, ""), requestID, i == records.Count - 1);
        }

        private void Handle(CTPApiCall call, object field, int requestID)
        {
            if (call == CTPApiCall.Authenticate)
            {
                var a = (CThostFtdcReqAuthenticateField)field;
                // Authentication is always refused here with error 63, while a real front accepts
                // a valid app ID and auth code.
                Answer(call, new CThostFtdcRspAuthenticateField { BrokerID = a.BrokerID, UserID = a.UserID, UserProductInfo = a.UserProductInfo }, requestID, 63, "CTP:客户端认证失败");
                return;
            }
            if (call == CTPApiCall.UserLogin)
            {
                var login = (CThostFtdcReqUserLoginField)field;
                string password;
                if (!investors.TryGetValue(login.BrokerID + "," + login.UserID, out password) || password != login.Password)
                {
                    Answer(call, null, requestID, 3, "CTP:不合法的登录");
                    return;
                }
                if (!TestBeginsBehindAuthentication)
                {
                    Answer(call, null, requestID, 63, "CTP:客户端未认证");
                    return;
                }
                broker = login.BrokerID;
                investor = login.UserID;
                tradingDay = DateTime.Now.ToString("yyyyMMdd");
                session = Environment.TickCount & 0x7fff;
                string now = DateTime.Now.ToString("HH:mm:ss");
                Answer(call, new CThostFtdcRspUserLoginField { TradingDay = tradingDay, LoginTime = now, SHFETime = now, BrokerID = broker, UserID = investor, SystemName = "CTPApi", FrontID = 1, SessionID = session, MaxOrderRef = "0" }, requestID);
                return;
            }
            if (investor == null)
            {
                Answer(call, null, requestID, 4, "CTP:还没有登录");
                return;
            }
            switch (call)
            {
                case CTPApiCall.UserLogout:
                    investor = null;
                    Answer(call, null, requestID);
                    break;
                case CTPApiCall.SettlementInfoConfirm:
                    confirmDate = tradingDay;
                    Answer(call, new CThostFtdcSettlementInfoConfirmField { BrokerID = broker, InvestorID = investor, ConfirmDate = confirmDate }, requestID);
                    break;
                case CTPApiCall.QrySettlementInfoConfirm:
                    Answer(call, confirmDate == null ? null : (object)new CThostFtdcSettlementInfoConfirmField { BrokerID = broker, InvestorID = investor, ConfirmDate = confirmDate }, requestID);
                    break;
                case CTPApiCall.QrySettlementInfo:
                    Answer(call, new CThostFtdcSettlementInfoField { TradingDay = tradingDay, BrokerID = broker, InvestorID = investor, Content = Encoding.GetEncoding(936).GetBytes(Statement()) }, requestID);
                    break;
                case CTPApiCall.QryInstrument:
                    AnswerList(call, instruments.Values.ToList(), requestID);
                    break;
                case CTPApiCall.QryTradingAccount:
                    Answer(call, Account(), requestID);
                    break;
                case CTPApiCall.QryInvestorPosition:
                    AnswerList(call, Positions(), requestID);
                    break;
                case CTPApiCall.QryOrder:
                    AnswerList(call, orders.ToList(), requestID);
                    break;
                case CTPApiCall.QryTrade:
                    AnswerList(call, trades.ToList(), requestID);
                    break;
                case CTPApiCall.OrderInsert:
                    Insert((CThostFtdcInputOrderField)field, requestID);
                    break;
                case CTPApiCall.OrderAction:
                    Cancel((CThostFtdcInputOrderActionField)field, requestID);
                    break;
                // Subscriptions get no reply and no quotes ever follow; the real market API
                // answers each subscription and then pushes depth quotes.
                case CTPApiCall.SubscribeMarketData:
                case CTPApiCall.UnSubscribeMarketData:
                    break;
                default:
                    Answer(call, field, requestID, 90, "CTP:前置不提供该功能");
                    break;
            }
        }

        private void Insert(CThostFtdcInputOrderField input, int requestID)
        {
            CThostFtdcInstrumentField instrument;
            string error = null;
            int errorID = 0;
            bool close = input.OffsetFlag != CTPOffsetFlagType.Open;
            if (!instruments.TryGetValue(input.InstrumentID ?? "", out instrument)) { errorID = 16; error = "CTP:找不到合约"; }
            else if (input.VolumeTotalOriginal <= 0 || input.LimitPrice <= 0 || Math.Abs(Math.Round(input.LimitPrice / instrument.PriceTick) * instrument.PriceTick - input.LimitPrice) > 1e-9)
            { errorID = 15; error = "CTP:报单字段有误"; }
            else if (close && Held(input.InstrumentID, input.Direction == CTPDirectionType.Buy ? CTPPositionDirectionType.Short : CTPPositionDirectionType.Long) < input.VolumeTotalOriginal)
            { errorID = 30; error = "CTP:平仓量超过持仓量"; }
            else if (!close && input.LimitPrice * input.VolumeTotalOriginal * instrument.VolumeMultiple * instrument.LongMarginRatio > Account().Available)
            { errorID = 31; error = "CTP:资金不足"; }
            if (error != null)
            {
                Answer(CTPApiCall.OrderInsert, input, requestID, errorID, error);
                spi.OnErrorReturn(input, Info(errorID, error));
                return;
            }
            string now = DateTime.Now.ToString("HH:mm:ss");
            var order = new CThostFtdcOrderField
            {
                BrokerID = broker, InvestorID = investor, UserID = input.UserID, InstrumentID = input.InstrumentID, ExchangeID = instrument.ExchangeID, ExchangeInstID = input.InstrumentID,
                OrderRef = input.OrderRef, OrderPriceType = input.OrderPriceType, Direction = input.Direction, OffsetFlag = input.OffsetFlag, HedgeFlag = input.HedgeFlag,
                LimitPrice = input.LimitPrice, VolumeTotalOriginal = input.VolumeTotalOriginal, VolumeTotal = input.VolumeTotalOriginal, TimeCondition = input.TimeCondition,
                VolumeCondition = input.VolumeCondition, MinVolume = input.MinVolume, ContingentCondition = input.ContingentCondition, StopPrice = input.StopPrice,
                ForceCloseReason = input.ForceCloseReason, RequestID = requestID, FrontID = 1, SessionID = session, TradingDay = tradingDay, InsertDate = tradingDay, InsertTime = now,
                OrderSysID = (orders.Count + 1).ToString().PadLeft(12), OrderLocalID = (orders.Count + 1).ToString(), BrokerOrderSeq = orders.Count + 1,
                OrderSubmitStatus = CTPOrderSubmitStatusType.InsertSubmitted, OrderStatus = CTPOrderStatusType.Unknown
            };
            orders.Add(order);
            Push(order.OrderSysID, null);
            // A conditional order stays NotTouched for good, because no prices come here to
            // trigger it.
            if (input.ContingentCondition != CTPContingentConditionType.Immediately)
            {
                Push(order.OrderSysID, (ref CThostFtdcOrderField o) => { o.OrderSubmitStatus = CTPOrderSubmitStatusType.Accepted; o.OrderStatus = CTPOrderStatusType.NotTouched; });
                return;
            }
            // Unlike an exchange, which matches against the order book, this stub fills every
            // immediate order in full at once at its limit price. The client sees the order
            // reported as submitted, then accepted and queueing, then the trade, and then the
            // order as all traded.
            Push(order.OrderSysID, (ref CThostFtdcOrderField o) => { o.OrderSubmitStatus = CTPOrderSubmitStatusType.Accepted; o.OrderStatus = CTPOrderStatusType.NoTradeQueueing; });
            var trade = new CThostFtdcTradeField
            {
                BrokerID = broker, InvestorID = investor, UserID = input.UserID, InstrumentID = order.InstrumentID, ExchangeID = order.ExchangeID, ExchangeInstID = order.InstrumentID,
                OrderRef = order.OrderRef, OrderSysID = order.OrderSysID, TradeID = (trades.Count + 1).ToString().PadLeft(12), Direction = order.Direction,
                OffsetFlag = order.OffsetFlag, HedgeFlag = order.HedgeFlag, Price = order.LimitPrice, Volume = order.VolumeTotalOriginal, TradeDate = tradingDay, TradeTime = now
            };
            trades.Add(trade);
            spi.OnReturn(trade);
            Push(order.OrderSysID, (ref CThostFtdcOrderField o) => { o.OrderStatus = CTPOrderStatusType.AllTraded; o.VolumeTraded = o.VolumeTotalOriginal; o.VolumeTotal = 0; o.UpdateTime = now; });
        }

        private delegate void Change(ref CThostFtdcOrderField order);

        /// <summary>Changes the order as kept and pushes it to the client.</summary>
        private void Push(string orderSysID, Change change)
        {
            int i = orders.FindIndex(o => o.OrderSysID == orderSysID);
            CThostFtdcOrderField order = orders[i];
            if (change != null) change(ref order);
            orders[i] = order;
            spi.OnReturn(order);
        }

        private void Cancel(CThostFtdcInputOrderActionField action, int requestID)
        {
            int i = orders.FindIndex(o => (o.OrderSysID == action.OrderSysID && o.ExchangeID == action.ExchangeID)
                || (o.FrontID == action.FrontID && o.SessionID == action.SessionID && o.OrderRef == action.OrderRef));
            if (i < 0)
                Answer(CTPApiCall.OrderAction, action, requestID, 25, "CTP:撤单找不到相应报单");
            else if (orders[i].OrderStatus == CTPOrderStatusType.AllTraded || orders[i].OrderStatus == CTPOrderStatusType.Canceled)
                Answer(CTPApiCall.OrderAction, action, requestID, 26, "CTP:报单已全成交或已撤销，不能再撤");
            else
                Push(orders[i].OrderSysID, (ref CThostFtdcOrderField o) => { o.OrderStatus = CTPOrderStatusType.Canceled; o.CancelTime = DateTime.Now.ToString("HH:mm:ss"); });
        }
        /// <summary>Open volume of the instrument on that side, from the trades so far.</summary>
        private int Held(string instrumentID, CTPPositionDirectionType side)
        {
            return Positions().Where(p => p.InstrumentID == instrumentID && p.PosiDirection == side).Sum(p => p.Position);
        }

        /// <summary>Positions from the trades: opens add at their price, closes take from the other side at its average cost and book the profit.</summary>
        private List<CThostFtdcInvestorPositionField> Positions()
        {
            var positions = new Dictionary<string, CThostFtdcInvestorPositionField>();
            foreach (CThostFtdcTradeField t in trades)
            {
                bool open = t.OffsetFlag == CTPOffsetFlagType.Open;
                bool buy = t.Direction == CTPDirectionType.Buy;
                CTPPositionDirectionType side = open == buy ? CTPPositionDirectionType.Long : CTPPositionDirectionType.Short;
                CThostFtdcInstrumentField instrument = instruments[t.InstrumentID];
                double amount = t.Price * t.Volume * instrument.VolumeMultiple;
                CThostFtdcInvestorPositionField p;
                if (!positions.TryGetValue(t.InstrumentID + side, out p))
                    p = new CThostFtdcInvestorPositionField { InstrumentID = t.InstrumentID, BrokerID = broker, InvestorID = investor, PosiDirection = side, HedgeFlag = t.HedgeFlag, PositionDate = CTPPositionDateType.Today, TradingDay = tradingDay };
                if (open)
                {
                    p.OpenVolume += t.Volume;
                    p.OpenAmount += amount;
                    p.OpenCost += amount;
                    p.Position += t.Volume;
                    p.TodayPosition += t.Volume;
                }
                else
                {
                    double cost = p.OpenCost / p.Position * t.Volume;
                    p.CloseVolume += t.Volume;
                    p.CloseAmount += amount;
                    p.CloseProfit += side == CTPPositionDirectionType.Long ? amount - cost : cost - amount;
                    p.OpenCost -= cost;
                    p.Position -= t.Volume;
                    p.TodayPosition -= t.Volume;
                }
                p.PositionCost = p.OpenCost;
                p.UseMargin = p.OpenCost * (side == CTPPositionDirectionType.Long ? instrument.LongMarginRatio : instrument.ShortMarginRatio);
                positions[t.InstrumentID + side] = p;
            }
            return positions.Values.ToList();
        }

        /// <summary>
        /// Neither commission nor position profit is counted, since no prices come here, while a
        /// real account reports both.
        /// </summary>
        private CThostFtdcTradingAccountField Account()
        {
            List<CThostFtdcInvestorPositionField> positions = Positions();
            double margin = positions.Sum(p => p.UseMargin), closeProfit = positions.Sum(p => p.CloseProfit);
            return new CThostFtdcTradingAccountField
            {
                BrokerID = broker, AccountID = investor, PreBalance = InitialBalance, CurrMargin = margin, CloseProfit = closeProfit,
                Balance = InitialBalance + closeProfit, Available = InitialBalance + closeProfit - margin, WithdrawQuota = InitialBalance + closeProfit - margin, TradingDay = tradingDay
            };
        }

        /// <summary>The settlement statement: the day's trades and the account.</summary>
        private string Statement()
        {
            CThostFtdcTradingAccountField account = Account();
            var text = new StringBuilder();
            text.AppendLine("交易结算单 " + tradingDay + " " + broker + " " + investor);
            foreach (CThostFtdcTradeField t in trades)
                text.AppendLine(string.Join(" ", t.TradeID.Trim(), t.InstrumentID, t.Direction, t.OffsetFlag, t.Price.ToString(CultureInfo.InvariantCulture), t.Volume));
            text.AppendLine("期初结存 " + account.PreBalance.ToString("F2", CultureInfo.InvariantCulture) + " 平仓盈亏 " + account.CloseProfit.ToString("F2", CultureInfo.InvariantCulture)
                + " 保证金占用 " + account.CurrMargin.ToString("F2", CultureInfo.InvariantCulture) + " 可用资金 " + account.Available.ToString("F2", CultureInfo.InvariantCulture));
            return text.ToString();
        }
    }
}
