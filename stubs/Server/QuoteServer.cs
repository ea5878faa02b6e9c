// Stand-in, not the maker's servers and no exchange feed: the quote side of stubs/Server.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using CommonClassLib;

namespace Server
{
    /// <summary>
    /// The prices of prices.txt as a market: each tick moves every contract one step along its series (round
    /// and round), and keeps the day's open, high, low and volume from it.
    /// </summary>
    public class Market
    {
        public class State
        {
            public Series series;
            public decimal[] prices;
            public int step, volume, lastVolume;
            public decimal open, high, low;
            public decimal Last => prices[step % prices.Length];
        }

        private readonly Dictionary<string, State> states = new Dictionary<string, State>();
        private Timer timer;
        /// <summary>The time between ticks and the time of the last one, which date the series' fills.</summary>
        private int interval = 1000;
        private DateTime lastTick = DateTime.Now;

        public event Action Ticked;

        public Market(Data data)
        {
            foreach (Series s in data.Prices)
            {
                decimal[] prices = s.prices.Split(',').Select(p => decimal.Parse(p, CultureInfo.InvariantCulture)).ToArray();
                states[s.exchangeCode + "_" + s.code] = new State { series = s, prices = prices, open = prices[0], high = prices[0], low = prices[0] };
            }
        }

        public IEnumerable<State> All => states.Values;

        public decimal? Last(string exchangeCode, string code)
        {
            State s;
            lock (states)
            {
                return states.TryGetValue(exchangeCode + "_" + code, out s) ? s.Last : (decimal?)null;
            }
        }

        public void Start(int milliseconds)
        {
            interval = milliseconds;
            timer = new Timer(_ => Tick(), null, milliseconds, milliseconds);
        }

        public void Stop()
        {
            if (timer != null) timer.Dispose();
        }

        public void Tick()
        {
            lock (states)
            {
                lastTick = DateTime.Now;
                foreach (State s in states.Values)
                {
                    s.step++;
                    s.lastVolume = 1 + s.step % 7;
                    s.volume += s.lastVolume;
                    s.high = Math.Max(s.high, s.Last);
                    s.low = Math.Min(s.low, s.Last);
                }
            }
            Action ticked = Ticked;
            if (ticked != null) ticked();
        }

        /// <summary>
        /// The quote of one contract as the quote server pushes it: the book's ten levels a tick apart on
        /// each side of the last price (the bid from one step under it, the ask from one step over), their
        /// sizes the series' depth, moved one level on each tick (the ask's half way round from the bid's);
        /// type "A" for the snapshot after login, MarketTypeConst.TRADE for each tick.
        /// </summary>
        public MarketInfo Quote(State s, decimal tick, string type)
        {
            decimal last = s.Last;
            MarketInfo quote = new MarketInfo
            {
                code = s.series.code,
                exchangeCode = s.series.exchangeCode,
                type = type,
                time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                currPrice = Text(last),
                currNumber = s.lastVolume.ToString(),
                filledNum = s.volume.ToString(),
                // no open interest: empty, which the client takes as a whole quote even on a trade tick (with "0" it
                // updates only the last price and quantity of a futures tick, and the change, high and volume stand still)
                holdNum = "",
                open = Text(s.open),
                high = Text(s.high),
                low = Text(s.low),
                oldClose = Text(s.series.oldClose),
            };
            for (int level = 1; level <= 10; level++)
            {
                string n = level == 1 ? "" : level.ToString();
                Wire.Set(quote, "buyPrice" + n, Text(last - level * tick));
                Wire.Set(quote, "buyNumber" + n, Size(s, level, true));
                Wire.Set(quote, "salePrice" + n, Text(last + level * tick));
                Wire.Set(quote, "saleNumber" + n, Size(s, level, false));
            }
            return quote;
        }

        private static string Size(State s, int level, bool buy)
        {
            string[] depth = s.series.depth.Split(',');
            return depth[(level - 1 + s.step + (buy ? 0 : depth.Length / 2)) % depth.Length];
        }

        /// <summary>
        /// The series' last fills, newest first, as GetMarketFilledInfoList's reply carries them: "time,type,price,volume"
        /// a tick, one tick's time apart back from the last, with the volume Tick gives each step (the type is left
        /// empty: a plain matched trade).
        /// </summary>
        public string Fills(State s, int count)
        {
            lock (states)
            {
                return string.Join(";", Enumerable.Range(0, Math.Min(count, s.step)).Select(k => lastTick.AddMilliseconds(-k * interval).ToString("yyyy-MM-dd HH:mm:ss")
                    + ",," + Text(s.prices[(s.step - k) % s.prices.Length]) + "," + (1 + (s.step - k) % 7)));
            }
        }

        /// <summary>
        /// The broker queue of one side of the book ("1" bid, "2" ask) as BrokerMarketDataInfo reads it,
        /// buySale@code@BQMoreFlag@itemCnt@items: each of the first five levels a "level,S" item and then its
        /// brokers ("id,B"), one to four of brokers.txt by the level's size (one more for every 10 of it, round and
        /// round), taken in turn from where the tick's step points.
        /// </summary>
        public string BrokerQueue(State s, string buySale, List<BrokerInfo> brokers)
        {
            List<string> items = new List<string>();
            int next = s.step;
            for (int level = 1; level <= 5 && brokers.Count > 0; level++)
            {
                items.Add(level + ",S");
                int count = 1 + int.Parse(Size(s, level, buySale == "1")) / 10 % 4;
                for (int i = 0; i < count; i++)
                {
                    items.Add(brokers[next++ % brokers.Count].BrokerId + ",B");
                }
            }
            return string.Join("@", buySale, s.series.code, "0", items.Count, string.Join(";", items));
        }

        private static string Text(decimal d)
        {
            return d.ToString("0.######", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// A quote server (stock or futures): after LOGIN it sends a snapshot of every contract of its side, and
    /// on each tick the contracts asked for by the last MARKET01 (all of its side until one comes; a contract
    /// is asked for when its code stands in the request text), each followed by its two broker queues (code "B").
    /// A Hong Kong stock's quote carries its nominal price (按盘价) in hideBuyPrice. GetMarketFilledInfoList
    /// (the code in todayCanUse) is answered with the contract's last fills, AskMarketBrokerList (the code in
    /// infoT) with its bid and ask broker queues.
    /// </summary>
    public class QuoteServer : Role
    {
        private readonly Data data;
        private readonly Market market;
        private readonly bool stock;
        private readonly Dictionary<Session, string> requests = new Dictionary<Session, string>();

        public QuoteServer(int port, Data data, Market market, bool stock) : base(port)
        {
            this.data = data;
            this.market = market;
            this.stock = stock;
            market.Ticked += Push;
        }

        private IEnumerable<Market.State> Side => market.All.Where(s => data.IsStockExchange(s.series.exchangeCode) == stock);

        protected override void Handle(Session session, NetInfo request)
        {
            if (request.code == CommandCode.LOGIN)
            {
                session.User = request.accountNo;
                session.Send(Reply(request, ""));
                foreach (Market.State s in Side)
                {
                    Send(session, s, "A");
                }
            }
            else if (request.code == CommandCode.MARKET01)
            {
                requests[session] = request.infoT ?? "";
            }
            else if (request.code == CommandCode.GetMarketFilledInfoList)
            {
                Market.State s = market.All.FirstOrDefault(x => x.series.code == request.todayCanUse);
                session.Send(Reply(request, s == null ? "" : market.Fills(s, 20)));
            }
            else if (request.code == CommandCode.AskMarketBrokerList)
            {
                Market.State s = market.All.FirstOrDefault(x => x.series.code == request.infoT);
                foreach (string side in s == null ? new string[0] : new[] { "1", "2" })
                {
                    session.Send(Reply(request, market.BrokerQueue(s, side, data.Brokers)));
                }
            }
            else if (request.code == CommandCode.GetSettlePrice)
            {
                session.Send(Reply(request, Wire.List(Side.Select(s => new SettlePriceInfo { code = s.series.code, oldSettlePrice = s.series.oldClose }))));
            }
            else
            {
                session.Send(Reply(request, ""));
            }
        }

        private void Push()
        {
            lock (sync)
            {
                foreach (Session session in sessions.Where(s => s.User != null && !s.Closed).ToList())
                {
                    string asked;
                    requests.TryGetValue(session, out asked);
                    HashSet<string> tokens = asked == null ? null : new HashSet<string>(asked.Split(',', ';', '^', '@', '&', ' ', '_', '|'));
                    foreach (Market.State s in Side.Where(s => tokens == null || tokens.Contains(s.series.code)))
                    {
                        Send(session, s, MarketTypeConst.TRADE);
                        foreach (string side in new[] { "1", "2" })
                        {
                            session.Send(new NetInfo { code = "B", errorCode = ErrorCode.SUCCESS, exchangeCode = s.series.exchangeCode, infoT = market.BrokerQueue(s, side, data.Brokers) });
                        }
                    }
                }
            }
        }

        private void Send(Session session, Market.State s, string type)
        {
            decimal tick = stock
                ? data.StockContracts.Where(c => c.FExchangeNo == s.series.exchangeCode && c.FCommodityNo == s.series.code).Select(c => c.FUpperTick).FirstOrDefault()
                : data.FuturesContracts.Where(c => c.FExchangeNo == s.series.exchangeCode && c.code == s.series.code).Select(c => c.FUpperTick).FirstOrDefault();
            MarketInfo quote = market.Quote(s, tick, type);
            if (stock && data.StockExchanges.Any(e => e.FExchangeNo == s.series.exchangeCode && e.FSettleType == "HK"))
            {
                // the nominal price: the last price, as it lies within the best bid and ask the book is built around
                quote.hideBuyPrice = quote.currPrice;
            }
            NetInfo info = new NetInfo { code = CommandCode.MARKET01, errorCode = ErrorCode.SUCCESS, exchangeCode = s.series.exchangeCode, infoT = Wire.Line(quote) };
            session.Send(info);
        }
    }
}
