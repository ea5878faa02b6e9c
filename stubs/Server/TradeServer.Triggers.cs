// Stand-in, not the maker's servers: the condition orders and stop-loss/take-profit settings of the trade front of
// stubs/Server. They are kept per user, and on each price tick of the stand-in's market a condition whose trigger
// is reached, or a stop whose price the series crosses, sends its order like any other, under the local number the
// client looks for ("TJ" and the condition's sequence, "YS" and the stop's number).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CommonClassLib;

namespace Server
{
    public partial class TradeServer
    {
        /// <summary>The fields of YingSunRequestInfo, in the order its MyToString writes them.</summary>
        private const string StopFields = "yingsunNo@setType@userId@accountNo@status@localNo@exchangeNo@contractNo@buySale@orderQuantity@triggerType@stopLossPrice@stopProfitPrice@stopLossDot@stopProfitDot@isPermanent@orderType@stopLossOrderPrice@stopProfitOrderPrice@closeFlag@traceFlag@openPrice@tracePriceDiff@triggerCondition@activeDateTime";

        private class Condition
        {
            public string userId;
            public ConditionReqInfo req;
        }

        /// <summary>A stop of a user; its status codes are the client's: "1" waiting, "2" fired, "4"/"5" its order part/fully filled, "7" lapsed.</summary>
        private class Stop
        {
            public string userId;
            public YingSunListResponseInfo set;
        }

        private readonly List<Condition> conditions = new List<Condition>();
        private readonly List<Stop> stops = new List<Stop>();

        private bool HandleTrigger(Session session, Account account, NetInfo request)
        {
            switch (request.code)
            {
                case CommandCode.ConditionSet:
                    SetCondition(session, account, request);
                    return true;
                case CommandCode.ConditionDel:
                    ConditionDelInfo del = new ConditionDelInfo();
                    del.MyReadString(request.infoT);
                    Condition gone = conditions.FirstOrDefault(c => c.userId == account.user.userId && c.req.tjSequence == del.conditionNo && c.req.tjStatus == "1");
                    conditions.Remove(gone);
                    session.Send(gone == null ? Error(request, ErrorCode.ERR_ORDER_0031, ErrorCode.ERR_ORDER_0031_MSG) : Reply(request, del.MyToString()));
                    return true;
                case CommandCode.GetConditionList:
                    session.Send(Reply(request, string.Join("^", conditions.Where(c => c.userId == account.user.userId).Select(c => c.req.MyToString()))));
                    return true;
                case CommandCode.SETYINGSUN:
                    SetStop(session, account, request);
                    return true;
                case CommandCode.DELYINGSUN:
                    YingSunDelRequestInfo delStop = new YingSunDelRequestInfo();
                    delStop.MyReadString(request.infoT);
                    Stop stop = stops.FirstOrDefault(s => s.userId == account.user.userId && s.set.yingsunNo == delStop.yingsunNo && s.set.status == "1");
                    stops.Remove(stop);
                    session.Send(stop == null ? Error(request, ErrorCode.ERR_ORDER_0018, ErrorCode.ERR_ORDER_0018_MSG) : Reply(request, new YingSunDelResponseInfo { yingsunNo = delStop.yingsunNo, status = "3", result = "0" }.MyToString()));
                    return true;
                case CommandCode.GETYINGSUNLIST:
                    session.Send(Reply(request, Wire.List(stops.Where(s => s.userId == account.user.userId).Select(s => s.set))));
                    return true;
            }
            return false;
        }

        /// <summary>
        /// ConditionSet: a new condition (no sequence yet) or a change of one still waiting, on a known series with
        /// a quantity and its trigger: a price ("1"), a time ("2", not passed) or both ("3"). It is kept waiting
        /// ("1") under its sequence, which the reply carries.
        /// </summary>
        private void SetCondition(Session session, Account account, NetInfo request)
        {
            ConditionReqInfo req = new ConditionReqInfo();
            req.MyReadString(request.infoT);
            Condition condition = conditions.FirstOrDefault(c => c.userId == account.user.userId && c.req.tjSequence == req.tjSequence && c.req.tjStatus == "1");
            bool byPrice = req.tjTriggerCondition != "2", byTime = req.tjTriggerCondition != "1";
            if (byTime && (req.tjTriggerTime == null || req.tjTriggerTime < DateTime.Now))
            {
                session.Send(req.tjTriggerTime == null ? Error(request, ErrorCode.ERR_ORDER_0048, ErrorCode.ERR_ORDER_0048_MSG) : Error(request, ErrorCode.ERR_ORDER_0049, ErrorCode.ERR_ORDER_0049_MSG));
                return;
            }
            if (market.Last(req.exchangeNo, req.contractNo) == null || req.tjOrderQuentity <= 0 || byPrice && req.tjTriggerPrice <= 0 || !string.IsNullOrEmpty(req.tjSequence) && condition == null)
            {
                session.Send(Error(request, ErrorCode.ERR_ORDER_0030, ErrorCode.ERR_ORDER_0030_MSG));
                return;
            }
            if (condition == null)
            {
                req.tjSequence = (++serial).ToString();
                conditions.Add(condition = new Condition { userId = account.user.userId });
            }
            req.tjStatus = "1";
            req.tjAcceptTime = DateTime.Now;
            condition.req = req;
            session.Send(Reply(request, req.MyToString()));
        }

        /// <summary>
        /// SETYINGSUN: a new stop (no number yet) or a change of one still waiting, on a held side of a series, for
        /// no more than is held, with a loss or a profit price. It is kept waiting ("1") under its number, which the
        /// reply carries with the client's local number.
        /// </summary>
        private void SetStop(Session session, Account account, NetInfo request)
        {
            YingSunListResponseInfo set = CommonClassLib.CommonFunction.ObjectListFromString<YingSunListResponseInfo>(StopFields, request.infoT).FirstOrDefault() ?? new YingSunListResponseInfo();
            Stop stop = stops.FirstOrDefault(s => s.userId == account.user.userId && s.set.yingsunNo == set.yingsunNo && s.set.status == "1");
            int quantity = CommonClassLib.CommonFunction.PaseInt(set.orderQuantity);
            if (quantity <= 0 || quantity > Held(account, set.exchangeNo, set.contractNo, set.buySale) || Dec(set.stopLossPrice) <= 0 && Dec(set.stopProfitPrice) <= 0
                || !string.IsNullOrEmpty(set.yingsunNo) && stop == null)
            {
                session.Send(Error(request, ErrorCode.ERR_ORDER_0017, ErrorCode.ERR_ORDER_0017_MSG));
                return;
            }
            if (stop == null)
            {
                set.yingsunNo = (++serial).ToString();
                stops.Add(stop = new Stop { userId = account.user.userId });
            }
            set.userId = account.user.userId;
            set.status = "1";
            set.activeDateTime = DateTime.Now.ToString("yyyyMMdd HH:mm:ss");
            stop.set = set;
            session.Send(Reply(request, StopReply(set).MyToString()));
        }

        private int Held(Account account, string exchangeCode, string code, string buySale)
        {
            Position p;
            return account.positions.TryGetValue(exchangeCode + "_" + code, out p) ? (buySale == "1" ? p.buy : p.sale) : 0;
        }

        /// <summary>The stop as the client reads a SETYINGSUN reply (YingSunResponseInfo, its fields by name).</summary>
        private static YingSunResponseInfo StopReply(YingSunListResponseInfo set)
        {
            YingSunResponseInfo reply = new YingSunResponseInfo { subClientNo = set.FSubClientNo };
            foreach (System.Reflection.PropertyInfo p in typeof(YingSunResponseInfo).GetProperties().Where(p => typeof(YingSunListResponseInfo).GetProperty(p.Name) != null))
            {
                Wire.Set(reply, p.Name, Convert.ToString(Wire.Get(set, p.Name), CultureInfo.InvariantCulture));
            }
            return reply;
        }

        /// <summary>
        /// The price a trigger watches: the last price ("1"), the bid ("2") or the ask ("3"), the stand-in's book
        /// being a tick either side of the last price.
        /// </summary>
        private decimal Watched(string exchangeCode, string code, string method)
        {
            decimal last = market.Last(exchangeCode, code) ?? 0;
            decimal tick = data.FuturesContracts.Where(c => c.FExchangeNo == exchangeCode && c.code == code).Select(c => c.FUpperTick).FirstOrDefault();
            return method == "2" ? last - tick : method == "3" ? last + tick : last;
        }

        /// <summary>
        /// On a price tick: each waiting condition whose price (compare "1" at or above, "2" at or below) and time
        /// are reached sends its order; each waiting stop whose loss or profit price the watched price has crossed
        /// (down for a long holding's loss, up for its profit, the other way for a short one) is pushed as fired
        /// and sends the closing order for what is still held.
        /// </summary>
        private void Trigger()
        {
            foreach (Condition c in conditions.Where(c => c.req.tjStatus == "1").ToList())
            {
                ConditionReqInfo r = c.req;
                decimal price = Watched(r.exchangeNo, r.contractNo, r.tjTriggerMethod);
                bool priceReached = r.tjTriggerCondition == "2" || (r.tjTriggerCompare == "2" ? price <= r.tjTriggerPrice : price >= r.tjTriggerPrice);
                bool timeReached = r.tjTriggerCondition == "1" || DateTime.Now >= r.tjTriggerTime;
                if (!priceReached || !timeReached)
                {
                    continue;
                }
                r.tjStatus = "2";
                r.tjRealTriggerTime = DateTime.Now;
                OrderInfo info = new OrderInfo { userId = c.userId, accountNo = r.accountNo, exchangeCode = r.exchangeNo, code = r.contractNo, buySale = r.tjOrderDirect, orderNumber = r.tjOrderQuentity.ToString(), orderPrice = Text(r.tjOrderPrice), priceType = r.tjOrderType, tradeType = "1", validDate = r.tjOrderValidate };
                Enter(accounts[c.userId], info, BaseLib.GlobalConstants.CONDITION_ORDER_LOCALNO_START + r.tjSequence);
            }
            foreach (Stop s in stops.Where(s => s.set.status == "1").ToList())
            {
                YingSunListResponseInfo set = s.set;
                bool held = set.buySale == "1";
                decimal price = Watched(set.exchangeNo, set.contractNo, set.triggerType), loss = Dec(set.stopLossPrice), gain = Dec(set.stopProfitPrice);
                bool lossHit = loss > 0 && (held ? price <= loss : price >= loss), gainHit = gain > 0 && (held ? price >= gain : price <= gain);
                if (!lossHit && !gainHit)
                {
                    continue;
                }
                Account account = accounts[s.userId];
                int number = Math.Min(CommonClassLib.CommonFunction.PaseInt(set.orderQuantity), Held(account, set.exchangeNo, set.contractNo, set.buySale));
                set.status = number > 0 ? "2" : "7";
                Send(s.userId, new NetInfo { code = CommandCode.SETYINGSUN, todayCanUse = "0", errorCode = ErrorCode.SUCCESS, accountNo = s.userId, clientNo = "0", infoT = StopReply(set).MyToString() });
                if (number > 0)
                {
                    OrderInfo info = new OrderInfo { userId = s.userId, accountNo = FundsOf(account, set.exchangeNo, set.contractNo).accountNo, exchangeCode = set.exchangeNo, code = set.contractNo, buySale = held ? "2" : "1", orderNumber = number.ToString(), orderPrice = Text(lossHit ? set.stopLossOrderPrice : set.stopProfitOrderPrice), priceType = set.orderType, tradeType = "1", FIsRiskOrder = "Y", addReduce = set.closeFlag };
                    Enter(account, info, BaseLib.GlobalConstants.YINGSUN_ORDER_LOCALNO_START + set.yingsunNo);
                }
            }
        }

        /// <summary>
        /// An order the front sends itself: refused as a client's would be (pushed as the failed order), else
        /// announced, pushed as the order reply and matched.
        /// </summary>
        private void Enter(Account account, OrderInfo info, string localNo)
        {
            string[] refusal = Refusal(account, info, false);
            if (refusal != null)
            {
                Send(account.user.userId, new NetInfo { code = CommandCode.ORDER, localSystemCode = localNo, todayCanUse = account.user.userId, errorCode = refusal[0], errorMsg = refusal[1], accountNo = info.accountNo, exchangeCode = info.exchangeCode, clientNo = "0", infoT = Wire.Line(info) });
                return;
            }
            Order order = Open(account, info, localNo, false);
            Send(order.userId, Push(FuturesCodes.Order, order, Wire.Line(OrderResponse(order))));
            SendStatus(order);
            Match(order);
        }

        /// <summary>
        /// After a fill of an order the front sent: a stop's order moves the stop to part or fully filled; a
        /// condition's, once fully filled, starts the condition's own stop-loss/take-profit (if it set one) on the
        /// new position, pushed under the condition's stop local number.
        /// </summary>
        private void Filled(Order order)
        {
            Stop stop = stops.FirstOrDefault(s => order.localNo == BaseLib.GlobalConstants.YINGSUN_ORDER_LOCALNO_START + s.set.yingsunNo);
            if (stop != null)
            {
                stop.set.status = order.filled >= order.number ? "5" : "4";
                stop.set.filledQuantity = order.filled.ToString();
            }
            Condition c = conditions.FirstOrDefault(x => order.localNo == BaseLib.GlobalConstants.CONDITION_ORDER_LOCALNO_START + x.req.tjSequence);
            if (c == null || order.filled < order.number || string.IsNullOrEmpty(c.req.localNo) || Dec(c.req.stopLossPrice) <= 0 && Dec(c.req.stopProfitPrice) <= 0)
            {
                return;
            }
            ConditionReqInfo r = c.req;
            YingSunListResponseInfo set = new YingSunListResponseInfo
            {
                yingsunNo = (++serial).ToString(), userId = c.userId, status = "1", localNo = r.localNo, exchangeNo = r.exchangeNo, contractNo = r.contractNo,
                buySale = r.tjOrderDirect, stopLossPrice = r.stopLossPrice, stopProfitPrice = r.stopProfitPrice, triggerType = r.triggerType,
                stopLossDot = r.stopLossDot, stopProfitDot = r.stopProfitDot, orderQuantity = r.orderQuantity, isPermanent = r.isPermanent,
                orderType = r.orderType, stopLossOrderPrice = r.stopLossOrderPrice, stopProfitOrderPrice = r.stopProfitOrderPrice,
                closeFlag = r.closeFlag, activeDateTime = DateTime.Now.ToString("yyyyMMdd HH:mm:ss"), triggerCondition = 1,
            };
            stops.Add(new Stop { userId = c.userId, set = set });
            Send(c.userId, new NetInfo { code = CommandCode.SETYINGSUN, todayCanUse = "0", errorCode = ErrorCode.SUCCESS, accountNo = c.userId, clientNo = "0", infoT = StopReply(set).MyToString() });
        }
    }
}
