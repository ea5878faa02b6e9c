// Stand-in, not the broker: the A-share broker's gateway that 015_StockCNLib reaches through the
// stock SDK (stubs/T2Sdk), on a port of 127.0.0.1. It speaks the SDK stand-in's frames and packs and
// answers from what arrives: the push subscription, login (its operators and their funds in
// data/stockcn_users.txt), logout, the account, asset unit, position, order, fill and fund queries,
// and orders and cancels. No exchange is rebuilt: an order is pushed as placed and fills at its price
// once the stock's price series (data/prices.txt) reaches it, at once for a stock without a series;
// a working order can be cancelled.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Server
{
    /// <summary>
    /// Each client gets its own thread, which reads frames (function, packet id, two skipped ints,
    /// then length-prefixed head and body packs), keeps only the first record of each pack, and
    /// answers under the accounts lock that price ticks also take. Login maps a fresh token to the
    /// operator and opens that operator's account once; every other function except the
    /// subscription needs the token. A subscription stores its head as a filter, and a push reaches
    /// a session only if every field of one of its filters other than replace equals the push head.
    /// Placed, filled or cancelled orders are pushed after the direct answer.
    /// </summary>
    public class StockCNBroker
    {
        private const int SUBSCRIBE = -1, PUSH = -2;

        private readonly TcpListener listener;
        private readonly Data data;
        private readonly Market market;
        private readonly List<Session> sessions = new List<Session>();
        private readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
        private readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();

        private class Session
        {
            public TcpClient Client;
            public readonly List<Dictionary<string, string>> Topics = new List<Dictionary<string, string>>();
        }

        private class Order
        {
            public int No, SysID, Amount;
            public string Market, Stock, Direction, PriceType, Remark, State, Date, Time;
            public double Price;
        }

        private class Account
        {
            /// <summary>The operator's account code; its asset unit is the code followed by 01.</summary>
            public string Code;
            public string Asset { get { return Code + "01"; } }
            public readonly List<Order> Orders = new List<Order>();
            public readonly List<Dictionary<string, string>> Deals = new List<Dictionary<string, string>>();
            public double Begin, Cash;
            public readonly Dictionary<string, int> Held = new Dictionary<string, int>();
            public readonly Dictionary<string, double> Cost = new Dictionary<string, double>();
        }

        /// <param name="market">the price series orders fill against; none fills every order at once</param>
        public StockCNBroker(int port, Data data, Market market)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            this.data = data;
            this.market = market;
            if (market != null) market.Ticked += () => { lock (accounts) FillReached(); };
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public void Start()
        {
            listener.Start();
            new Thread(Accept) { IsBackground = true, Name = "StockCNBroker" }.Start();
        }

        public void Stop()
        {
            listener.Stop();
            lock (sessions) foreach (Session s in sessions) s.Client.Close();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    var session = new Session { Client = listener.AcceptTcpClient() };
                    lock (sessions) sessions.Add(session);
                    new Thread(() => Serve(session)) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
            }
        }

        private void Serve(Session session)
        {
            try
            {
                var r = new BinaryReader(session.Client.GetStream());
                while (true)
                {
                    int function = r.ReadInt32(), packetId = r.ReadInt32();
                    r.ReadInt32();
                    r.ReadInt32();
                    byte[] head = r.ReadBytes(r.ReadInt32()), body = r.ReadBytes(r.ReadInt32());
                    lock (accounts) Answer(session, function, packetId, Row(head), Row(body));
                }
            }
            catch (Exception)
            {
            }
            lock (sessions) sessions.Remove(session);
        }

        // A pack: datasets split by \x3, rows by \x2, fields by \x1, the first row naming the fields.
        private static Dictionary<string, string> Row(byte[] pack)
        {
            string[] rows = Encoding.UTF8.GetString(pack).Split('\x3')[0].Split('\x2');
            var row = new Dictionary<string, string>();
            if (rows.Length < 2) return row;
            string[] names = rows[0].Split('\x1'), values = rows[1].Split('\x1');
            for (int i = 0; i < names.Length && i < values.Length; i++) row[names[i]] = values[i];
            return row;
        }

        private static string Rows(IEnumerable<Dictionary<string, string>> rows)
        {
            var list = rows.ToList();
            string[] names = list.SelectMany(r => r.Keys).Distinct().ToArray();
            return string.Join("\x1", names) + string.Concat(list.Select(r => "\x2" + string.Join("\x1", names.Select(n => r.ContainsKey(n) ? r[n] : ""))));
        }

        /// <summary>An answer: the result dataset (ErrorCode, ErrorMsg, DataCount), then the records.</summary>
        private static byte[] Result(int errorCode, string errorMsg, IList<Dictionary<string, string>> records)
        {
            var result = new Dictionary<string, string> { { "ErrorCode", errorCode.ToString() }, { "ErrorMsg", errorMsg }, { "MsgDetail", "" }, { "DataCount", records.Count.ToString() } };
            return Encoding.UTF8.GetBytes(Rows(new[] { result }) + "\x3" + Rows(records));
        }

        private static void Write(TcpClient client, int function, int packetId, int errorNo, byte[] head, byte[] body)
        {
            lock (client)
            {
                var w = new BinaryWriter(client.GetStream());
                w.Write(function);
                w.Write(packetId);
                w.Write(errorNo);
                w.Write(0);
                w.Write(head.Length);
                w.Write(head);
                w.Write(body.Length);
                w.Write(body);
                w.Flush();
            }
        }

        private static string Get(Dictionary<string, string> row, string name)
        {
            string value;
            return row.TryGetValue(name, out value) ? value : "";
        }

        private static double Number(string text)
        {
            double value;
            double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            return value;
        }

        private static string Text(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        private void Answer(Session session, int function, int packetId, Dictionary<string, string> head, Dictionary<string, string> request)
        {
            var none = new List<Dictionary<string, string>>();
            if (function == SUBSCRIBE)
            {
                bool ok = Get(request, "login_operator_no") != "" && Get(request, "password") != "";
                if (ok) session.Topics.Add(head);
                Write(session.Client, SUBSCRIBE, packetId, ok ? 0 : -4, new byte[0], Result(ok ? 0 : -4, ok ? "" : "密码输入错误", none));
                return;
            }
            if (function == 10001)
            {
                string op = Get(request, "operator_no");
                User user = data.StockCNUsers.FirstOrDefault(u => u.userId == op);
                if (user == null || user.password != Get(request, "password"))
                {
                    Write(session.Client, function, packetId, 0, new byte[0], Result(-4, user == null ? "操作员不存在" : "密码输入错误", none));
                    return;
                }
                string token = Guid.NewGuid().ToString("N");
                tokens[token] = op;
                if (!accounts.ContainsKey(op)) accounts[op] = new Account { Code = "A" + op, Begin = (double)user.money, Cash = (double)user.money };
                Write(session.Client, function, packetId, 0, new byte[0], Result(0, "", new[] { new Dictionary<string, string> { { "user_token", token }, { "version_no", "1" } } }));
                return;
            }
            string operatorNo;
            if (!tokens.TryGetValue(Get(request, "user_token"), out operatorNo))
            {
                Write(session.Client, function, packetId, 0, new byte[0], Result(-1, "用户未登录", none));
                return;
            }
            Account account = accounts[operatorNo];
            string code = account.Code, asset = account.Asset;
            IList<Dictionary<string, string>> records = none;
            int error = 0;
            string message = "";
            switch (function)
            {
                case 10000:
                    break;
                case 10002:
                    tokens.Remove(Get(request, "user_token"));
                    break;
                case 30001:
                    records = new[] { new Dictionary<string, string> { { "account_code", code }, { "account_name", operatorNo }, { "account_type", "1" } } };
                    break;
                case 30002:
                    records = new[] { new Dictionary<string, string> { { "capital_account", code }, { "account_code", code }, { "asset_no", asset }, { "asset_name", operatorNo } } };
                    break;
                case 31001:
                    records = account.Held.Where(h => h.Value > 0).Select(h => new Dictionary<string, string>
                    {
                        { "account_code", code }, { "asset_no", asset }, { "stock_code", h.Key.Split('.')[1] }, { "market_no", h.Key.Split('.')[0] },
                        { "current_amount", h.Value.ToString() }, { "enable_amount", Enable(account, h.Key).ToString() },
                        { "today_buy_amount", BoughtToday(account, h.Key).ToString() }, { "current_cost", Text(account.Cost[h.Key]) }
                    }).ToList();
                    break;
                case 32001:
                    records = account.Orders.Select(o => Dealt(OrderRecord(o, code, asset), account.Deals.Where(d => d["entrust_no"] == o.No.ToString()))).ToList();
                    break;
                case 33001:
                    records = account.Deals;
                    break;
                case 35003:
                    double stock = account.Cost.Values.Sum();
                    records = new[] { new Dictionary<string, string>
                    {
                        { "account_code", code }, { "currency_code", "CNY" }, { "begin_balance", Text(account.Begin) }, { "current_balance", Text(account.Cash) },
                        { "stock_asset", Text(stock) }, { "total_asset", Text(account.Cash + stock) }
                    } };
                    break;
                case 91001:
                    error = Insert(account, request, operatorNo, code, asset, out message, out records);
                    break;
                case 91101:
                    Order order = account.Orders.FirstOrDefault(o => o.No.ToString() == Get(request, "entrust_no"));
                    bool working = order != null && order.State == "4";
                    error = working ? 0 : -1;
                    message = order == null ? "委托不存在" : working ? "" : "委托已成交，不能撤单";
                    records = new[] { new Dictionary<string, string> { { "entrust_no", Get(request, "entrust_no") }, { "stock_code", order == null ? "" : order.Stock }, { "success_flag", working ? "1" : "2" }, { "fail_cause", message } } };
                    break;
                default:
                    error = -1;
                    message = "功能不支持";
                    break;
            }
            Write(session.Client, function, packetId, 0, new byte[0], Result(error, message, records));
            if (function == 91001 && error == 0)
            {
                Order placed = account.Orders.Last();
                Push(operatorNo, "a", placed.Market, OrderRecord(placed, code, asset));
                if (Reached(placed)) Fill(account, placed, operatorNo, code, asset);
            }
            if (function == 91101 && error == 0) Cancel(account.Orders.First(o => o.No.ToString() == Get(request, "entrust_no")), operatorNo, code, asset);
        }

        /// <summary>A buy fills once the stock's price is at or under its price, a sell at or over; a stock without a series at once.</summary>
        private bool Reached(Order order)
        {
            decimal? last = market?.Last(order.Market == "1" ? "SH" : "SZ", order.Stock + ".CN");
            return last == null || (order.Direction == "1" ? (double)last.Value <= order.Price : (double)last.Value >= order.Price);
        }

        /// <summary>On each price tick the working orders the price has reached fill.</summary>
        private void FillReached()
        {
            foreach (KeyValuePair<string, Account> a in accounts)
                foreach (Order order in a.Value.Orders.Where(o => o.State == "4" && Reached(o)).ToList())
                    Fill(a.Value, order, a.Key, a.Value.Code, a.Value.Asset);
        }

        /// <summary>Takes a working order off and pushes it as cancelled (its number under cancel_entrust_no).</summary>
        private void Cancel(Order order, string operatorNo, string code, string asset)
        {
            order.State = "9";
            Dictionary<string, string> record = OrderRecord(order, code, asset);
            record["cancel_entrust_no"] = order.No.ToString();
            record["cancel_amount"] = order.Amount.ToString();
            Push(operatorNo, "e", order.Market, record);
        }

        /// <summary>Takes an order at a price: a buy needs the cash, a sell the shares held.</summary>
        private int Insert(Account account, Dictionary<string, string> request, string operatorNo, string code, string asset, out string message, out IList<Dictionary<string, string>> records)
        {
            var order = new Order
            {
                No = account.Orders.Count + 1, SysID = (int)Number(Get(request, "extsystem_id")), Market = Get(request, "market_no"), Stock = Get(request, "stock_code"),
                Direction = Get(request, "entrust_direction"), PriceType = Get(request, "price_type"), Price = Number(Get(request, "entrust_price")),
                Amount = (int)Number(Get(request, "entrust_amount")), Remark = Get(request, "third_reff"), State = "4",
                Date = DateTime.Now.ToString("yyyyMMdd"), Time = DateTime.Now.ToString("HHmmss")
            };
            message = order.Amount <= 0 || order.Price <= 0 ? "委托数量或价格有误"
                : order.Direction == "1" && order.Price * order.Amount > account.Cash ? "可用资金不足"
                : order.Direction == "2" && order.Amount > Enable(account, order.Market + "." + order.Stock) ? "可用数量不足"
                : order.Direction != "1" && order.Direction != "2" ? "委托方向有误" : "";
            var record = new Dictionary<string, string> { { "batch_no", "0" }, { "entrush_no", message == "" ? order.No.ToString() : "0" }, { "extsystem_id", order.SysID.ToString() } };
            if (message != "")
            {
                record["entrust_fail_code"] = "1";
                record["fail_cause"] = message;
                records = new[] { record };
                return -1;
            }
            account.Orders.Add(order);
            records = new[] { record };
            return 0;
        }

        private static Dictionary<string, string> OrderRecord(Order o, string code, string asset)
        {
            string now = DateTime.Now.ToString("HHmmss"), today = DateTime.Now.ToString("yyyyMMdd");
            return new Dictionary<string, string>
            {
                { "business_date", today }, { "business_time", now }, { "entrust_date", o.Date }, { "entrust_time", o.Time }, { "batch_no", "0" }, { "entrust_no", o.No.ToString() },
                { "account_code", code }, { "asset_no", asset }, { "instance_no", asset }, { "market_no", o.Market }, { "stock_code", o.Stock }, { "entrust_direction", o.Direction },
                { "price_type", o.PriceType }, { "entrust_price", Text(o.Price) }, { "entrust_amount", o.Amount.ToString() }, { "entrust_state", o.State },
                { "extsystem_id", o.SysID.ToString() }, { "third_reff", o.Remark }
            };
        }

        /// <summary>The shares of a holding bought today, which may be sold only the next day (T+1).</summary>
        private static int BoughtToday(Account account, string key)
        {
            return account.Deals.Where(d => d["market_no"] + "." + d["stock_code"] == key && d["entrust_direction"] == "1" && d["deal_date"] == DateTime.Now.ToString("yyyyMMdd")).Sum(d => (int)Number(d["deal_amount"]));
        }

        /// <summary>What of a holding may be sold: all but today's buys.</summary>
        private static int Enable(Account account, string key)
        {
            int held;
            account.Held.TryGetValue(key, out held);
            return Math.Max(0, held - BoughtToday(account, key));
        }

        /// <summary>An order as the order query answers it: with what its fills dealt (amount, balance, average price).</summary>
        private static Dictionary<string, string> Dealt(Dictionary<string, string> record, IEnumerable<Dictionary<string, string>> deals)
        {
            int amount = deals.Sum(d => (int)Number(d["deal_amount"]));
            double balance = deals.Sum(d => Number(d["deal_balance"]));
            record["deal_amount"] = amount.ToString();
            record["deal_balance"] = Text(balance);
            record["deal_price"] = Text(amount == 0 ? 0 : balance / amount);
            return record;
        }

        /// <summary>Fills the order whole at its price and pushes the fill.</summary>
        private void Fill(Account account, Order order, string operatorNo, string code, string asset)
        {
            order.State = "7";
            double balance = order.Price * order.Amount;
            string key = order.Market + "." + order.Stock;
            int held;
            double cost;
            account.Held.TryGetValue(key, out held);
            account.Cost.TryGetValue(key, out cost);
            bool buy = order.Direction == "1";
            account.Cash += buy ? -balance : balance;
            account.Cost[key] = buy ? cost + balance : held == order.Amount ? 0 : cost * (held - order.Amount) / held;
            account.Held[key] = held + (buy ? order.Amount : -order.Amount);
            Dictionary<string, string> deal = OrderRecord(order, code, asset);
            string now = DateTime.Now.ToString("HHmmss");
            deal["deal_date"] = DateTime.Now.ToString("yyyyMMdd");
            deal["deal_time"] = now;
            deal["deal_no"] = (account.Deals.Count + 1).ToString();
            deal["deal_amount"] = deal["total_deal_amount"] = order.Amount.ToString();
            deal["deal_price"] = Text(order.Price);
            deal["deal_balance"] = deal["total_deal_balance"] = Text(balance);
            deal["deal_fee"] = deal["total_fee"] = "0";
            deal["cancel_amount"] = "0";
            account.Deals.Add(deal);
            Push(operatorNo, "g", order.Market, deal);
        }

        /// <summary>Sends a push to the sessions whose topic filters match its head.</summary>
        private void Push(string operatorNo, string msgType, string market, Dictionary<string, string> record)
        {
            var head = new Dictionary<string, string> { { "topic", "ufx_topic" }, { "msgtype", msgType }, { "operator_no", operatorNo }, { "market_no", market } };
            byte[] headPack = Encoding.UTF8.GetBytes(Rows(new[] { head })), body = Encoding.UTF8.GetBytes(Rows(new[] { record }));
            List<Session> targets;
            lock (sessions) targets = sessions.Where(s => s.Topics.Any(t => t.Where(f => f.Key != "replace").All(f => Get(head, f.Key) == f.Value))).ToList();
            foreach (Session s in targets) Write(s.Client, PUSH, 0, 0, headPack, body);
        }
    }
}
