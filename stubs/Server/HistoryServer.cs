// Stand-in, not the maker's servers: the history (K-line) and message servers of stubs/Server.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CommonClassLib;

namespace Server
{
    /// <summary>
    /// The history server, on a compressed link: LOGIN, then SENDMSG requests carrying a ZDMessage. msgID MD
    /// asks for the trade day, CS for the trade sessions (the futures server's sessions.txt, the stock
    /// server's sessions_stock.txt), SW for summer/winter times (none
    /// here), MainC for the main contracts; any other msgID is a chart asking for bars, msgDetail
    /// "exchange,code,type[,count]" (type M1, M5, H1 or D1 as MarketDataAnalysis.changeKtype names them, T for
    /// ticks; count: only the last so many bars) and insertTime "TT:" with the two ends of the time range (or none: all). Daily bars come from
    /// bars.txt, minute bars from its M1 bars laid over the contract's session minutes (Minutes; M5 and H1 are
    /// built from them), ticks from the price series, in one reply titled RES-E.
    /// </summary>
    public class HistoryServer : Role
    {
        private readonly Data data;
        private readonly bool stock;

        public HistoryServer(int port, Data data, bool stock) : base(port)
        {
            this.data = data;
            this.stock = stock;
        }

        protected override bool Compressed => true;

        protected override void Handle(Session session, NetInfo request)
        {
            if (request.code != CommandCode.SENDMSG)
            {
                session.Send(Reply(request, ""));
                return;
            }
            ZDMessage ask = Wire.Read<ZDMessage>(request.infoT);
            string detail;
            if (ask.msgID == MarketConst.TRADE_DAY)
            {
                detail = data.TradeDay().ToString("yyyy-MM-dd");
            }
            else if (ask.msgID == MarketConst.TRADE_TIME_INFO)
            {
                detail = string.Join(";", stock ? data.StockSessions : data.Sessions);
            }
            else if (ask.msgID == MarketConst.MAIN_CONTRACT_INFO)
            {
                detail = string.Join(";", data.MainContracts.Select(m => m.FCommodityNo + "," + m.FContractNo + "," + m.FBeginTime + "," + m.FEndTime));
            }
            else if (ask.msgID == MarketConst.DST_INFO)
            {
                detail = "";
            }
            else
            {
                detail = Bars(ask);
            }
            ZDMessage answer = new ZDMessage { msgType = ask.msgType, insertTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), msgID = ask.msgID, msgTitle = "RES-E", msgLength = detail.Length.ToString(), msgDetail = detail, State = "0" };
            session.Send(Reply(request, Wire.Line(answer)));
        }

        private string Bars(ZDMessage ask)
        {
            string[] parts = (ask.msgDetail ?? "").Split(',');
            if (parts.Length < 3)
            {
                return "";
            }
            string exchange = parts[0], code = parts[1], type = parts[2];
            DateTime from = DateTime.MinValue, to = DateTime.MaxValue;
            string[] range = (ask.insertTime ?? "").Replace(MarketConst.SEND_MESSAGE_TT, "").Replace(MarketConst.SEND_MESSAGE_TO, "").Split(',');
            DateTime a, b;
            if (range.Length == 2 && DateTime.TryParse(range[0], out a) && DateTime.TryParse(range[1], out b))
            {
                // the charts send the two ends in either order
                from = a < b ? a : b;
                to = a < b ? b : a;
            }
            if (type == "T")
            {
                Series s = data.SeriesOf(exchange, code);
                if (s == null) return "";
                DateTime start = DateTime.Now.AddSeconds(-s.prices.Split(',').Length);
                return string.Join(";", s.prices.Split(',').Select((p, i) => start.AddSeconds(i).ToString("yyyy-MM-dd HH:mm:ss") + "," + p + "," + (1 + i % 7)));
            }
            bool daily = type.StartsWith("D");
            int minutes = type == "M5" ? 5 : type == "H1" ? 60 : 1;
            List<Bar> bars = data.Bars.Where(b => b.exchangeCode == exchange && b.code == code && b.type == (daily ? "D" : "M1")).ToList();
            // the chart's bar count, or 0: all
            int count;
            if (parts.Length < 4 || !int.TryParse(parts[3], out count) || count < 0) count = 0;
            if (!daily)
            {
                bars = Minutes(exchange, code, bars, count);
                bars = bars.GroupBy(b => Bucket(DateTime.Parse(b.time, CultureInfo.InvariantCulture), minutes)).Select(g => new Bar
                {
                    time = g.Key.ToString("yyyy-MM-dd HH:mm:ss"),
                    open = g.First().open,
                    close = g.Last().close,
                    high = g.Max(b => b.high),
                    low = g.Min(b => b.low),
                    volume = g.Sum(b => b.volume),
                    hold = g.Last().hold,
                }).ToList();
            }
            bars = bars.Where(b => InRange(b.time, from, to)).ToList();
            if (count > 0 && count < bars.Count)
            {
                // the minute chart asks for its last "count" bars
                bars = bars.Skip(bars.Count - count).ToList();
            }
            return string.Join(";", bars.Select(b => string.Join(",", b.time, Num(b.open), Num(b.close), Num(b.high), Num(b.low), Num(b.volume), Num(b.hold))));
        }

        /// <summary>
        /// The minute bars of the last trade days up to the current minute (the bars of the minutes gone by): every
        /// minute of the contract's sessions (sessions.txt by commodity or sessions_stock.txt by exchange, open and
        /// close HHmm, a close not after the open on the next day) on the trade day and the weekdays before it takes
        /// a bar of the pattern (the M1 bars of bars.txt), which runs back and forth so that each bar opens where the
        /// one before it closed: back from the last minute, the pattern from its first bar, open and close turned
        /// (the last minute closes at the pattern's first open, the day's start), then forward again. The days are
        /// as many as the chart's bar count asks for at the sessions' minutes a day (D3: three), all ten a chart
        /// can show when it asks for a time range instead.
        /// </summary>
        private List<Bar> Minutes(string exchange, string code, List<Bar> pattern, int count)
        {
            string commodity = data.FuturesContracts.Where(c => c.FExchangeNo == exchange && c.code == code).Select(c => c.FCommodityNo).FirstOrDefault() ?? exchange;
            List<string[]> lines = (stock ? data.StockSessions : data.Sessions).Select(l => l.Split(',')).Where(l => l[9] == exchange).ToList();
            lines = lines.Where(l => l[0] == (lines.Any(m => m[0] == commodity) ? commodity : lines.Select(m => m[0]).FirstOrDefault())).ToList();
            Func<DateTime, string, DateTime> at = (day, hhmm) => day.AddHours(int.Parse(hhmm.Substring(0, 2))).AddMinutes(int.Parse(hhmm.Substring(2, 2)));
            Func<DateTime, IEnumerable<DateTime>> minutes = day => lines.SelectMany(l =>
            {
                DateTime open = at(day, l[5]), close = at(day, l[6]);
                return Enumerable.Range(0, (int)(close > open ? close - open : close.AddDays(1) - open).TotalMinutes).Select(m => open.AddMinutes(m));
            });
            int perDay = minutes(DateTime.Today).Count();
            if (pattern.Count == 0 || perDay == 0)
            {
                return new List<Bar>();
            }
            int days = count > 0 ? Math.Min(10, Math.Max(1, (count + perDay / 2) / perDay)) : 10;
            DateTime now = DateTime.Now.Date.AddHours(DateTime.Now.Hour).AddMinutes(DateTime.Now.Minute);
            List<DateTime> trade = new List<DateTime>();
            for (DateTime day = data.TradeDay(); trade.Count < days; day = day.AddDays(-1))
            {
                if (day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday) trade.Insert(0, day);
            }
            List<DateTime> times = trade.SelectMany(minutes).Where(t => t < now).ToList();
            int n = pattern.Count;
            return times.Select((t, i) =>
            {
                int p = (times.Count - 1 - i) % (2 * n);
                Bar b = pattern[p < n ? p : 2 * n - 1 - p];
                return new Bar { time = t.ToString("yyyy-MM-dd HH:mm:ss"), open = p < n ? b.close : b.open, close = p < n ? b.open : b.close, high = b.high, low = b.low, volume = b.volume, hold = b.hold };
            }).ToList();
        }

        private static DateTime Bucket(DateTime t, int minutes)
        {
            return t.Date.AddMinutes((int)(t.TimeOfDay.TotalMinutes / minutes) * minutes);
        }

        private static bool InRange(string time, DateTime from, DateTime to)
        {
            DateTime t = DateTime.Parse(time, CultureInfo.InvariantCulture);
            return t >= from && t <= to;
        }

        private static string Num(decimal d)
        {
            return d.ToString("0.######", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// The message server: the reports (ReportDaily, ReportSettleDaily, SearchHistoryAccount) are the trade
    /// front's answers; the rest is answered with success, and a LOGIN (accountNo the futures account, empty
    /// before its login) is followed by the notices of messages.txt as SENDMSG pushes: the system notices
    /// (type 0, the last marked "end" in exchangeCode, which tells the client the batch is over), the instant
    /// ones (1) and the account's own (P, whose msgLength names the account).
    /// </summary>
    public class MsgServer : Role
    {
        private readonly Data data;
        /// <summary>The trade front, whose books answer the reports the client asks here.</summary>
        public TradeServer Trade;

        public MsgServer(int port, Data data) : base(port)
        {
            this.data = data;
        }

        protected override void Handle(Session session, NetInfo request)
        {
            IEnumerable<NetInfo> report = Trade == null ? null : Trade.Report(request);
            foreach (NetInfo reply in report ?? new[] { Reply(request, "") })
            {
                session.Send(reply);
            }
            if (request.code == CommandCode.LOGIN)
            {
                string account = request.accountNo ?? "";
                List<ZDMessage> system = data.Messages.Where(m => m.msgType == "0").ToList();
                foreach (ZDMessage m in system.Concat(data.Messages.Where(m => m.msgType == "1" || (m.msgType == "P" && m.msgLength == account))))
                {
                    string end = m == system.LastOrDefault() ? "end" : "";
                    session.Send(new NetInfo { code = CommandCode.SENDMSG, errorCode = ErrorCode.SUCCESS, accountNo = account, exchangeCode = end, infoT = Wire.Line(m) });
                }
            }
        }
    }

    /// <summary>
    /// The news feed: after LOGIN, any request is answered with the items of news.txt (newest first) whose
    /// code stands in the request's exchangeCode field, or all of them when it is empty; fields in the
    /// order id@time@code@title@content.
    /// </summary>
    public class NewsServer : Role
    {
        private readonly Data data;

        public NewsServer(int port, Data data) : base(port)
        {
            this.data = data;
        }

        protected override void Handle(Session session, NetInfo request)
        {
            if (request.code == CommandCode.LOGIN)
            {
                session.Send(Reply(request, ""));
                return;
            }
            IEnumerable<NewsItem> items = data.News.Where(n => string.IsNullOrEmpty(request.exchangeCode) || n.code == request.exchangeCode).OrderByDescending(n => n.time);
            session.Send(Reply(request, string.Join("^", items.Select(n => string.Join("@", n.id, n.time, n.code, n.title, n.content)))));
        }
    }
}
