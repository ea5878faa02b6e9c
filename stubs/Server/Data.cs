// Stand-in, not the maker's servers: the data files the stand-in servers of stubs/Server answer from.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using BaseLib;
using CommonClassLib;

namespace Server
{
    /// <summary>
    /// A user of users.txt: who may log in to the trade front, with what password, as which user type
    /// ("0" futures, "1" stock), the account and starting funds that orders then move, and the rights
    /// (LoginResponseInfo's flags, comma-separated) the login grants; the password changes with MODIFYPW, and
    /// the security question (an id of questions.txt) and its answer, that a first login is checked with, with
    /// SetVerifyQA.
    /// </summary>
    public class User
    {
        public string userId { get; set; }
        public string password { get; set; }
        public string userType { get; set; }
        public string userName { get; set; }
        public string accountNo { get; set; }
        public string currencyNo { get; set; }
        public decimal money { get; set; }
        public string rights { get; set; }
        /// <summary>"1" for a user whose logins are first logins, which the client confirms with its security certificate.</summary>
        public string isFirstLogin { get; set; }
        public string question { get; set; }
        public string answer { get; set; }
        /// <summary>The mobile number the first login's security certificate shows (masked).</summary>
        public string userMobile { get; set; }
    }

    /// <summary>
    /// A price series of prices.txt: the quote server walks it, one price a tick, and orders fill against it;
    /// depth holds the sizes of the book's ten levels.
    /// </summary>
    public class Series
    {
        public string exchangeCode { get; set; }
        public string code { get; set; }
        public decimal oldClose { get; set; }
        public string prices { get; set; }
        public string depth { get; set; }
    }

    /// <summary>
    /// One bar of bars.txt: type M1 (minute) or D (day), fields as the history reply carries them.
    /// </summary>
    public class Bar
    {
        public string exchangeCode { get; set; }
        public string code { get; set; }
        public string type { get; set; }
        public string time { get; set; }
        public decimal open { get; set; }
        public decimal close { get; set; }
        public decimal high { get; set; }
        public decimal low { get; set; }
        public decimal volume { get; set; }
        public decimal hold { get; set; }
    }

    /// <summary>
    /// A news item of news.txt.
    /// </summary>
    public class NewsItem
    {
        public string id { get; set; }
        public string time { get; set; }
        public string code { get; set; }
        public string title { get; set; }
        public string content { get; set; }
    }

    /// <summary>
    /// The data directory: each file a table, its first line the field names and each further line one
    /// record, fields split by '@' ('#' starts a comment line). Values are kept as the client's own record
    /// classes where it has one.
    /// </summary>
    public class Data
    {
        public List<Exchange> FuturesExchanges, StockExchanges;
        public List<UseContract> FuturesContracts;
        public List<ContractStockHK> StockContracts;
        public List<CurrencyInfo> Currencies;
        public List<PlateCommodityInfo> FuturesPlates, StockPlates;
        public List<MainContractInfo> MainContracts;
        public List<UpperTick> UpperTicks;
        public List<BrokerInfo> Brokers;
        public List<User> Users;
        /// <summary>The bank cards each user starts with (BankInfo fields, clientNo the user).</summary>
        public List<BankInfo> BankCards;
        /// <summary>The security questions a user picks from (type "0" futures users', "1" stock users').</summary>
        public List<QuestionInfo> Questions;
        /// <summary>The A-share broker's operators (userId, password, userName, money: the starting funds).</summary>
        public List<User> StockCNUsers;
        public List<Series> Prices;
        public List<Bar> Bars;
        public List<NewsItem> News;
        /// <summary>The message server's notices (ZDMessage fields; a personal one's msgLength names its account).</summary>
        public List<ZDMessage> Messages;
        public TradeTimeInfo TradeTime;
        public VersionInfo Version;
        /// <summary>Trade sessions per commodity, in the history server's CS text form (one per line).</summary>
        public List<string> Sessions;
        /// <summary>The stock exchanges' trade sessions, in the stock history server's CS text form.</summary>
        public List<string> StockSessions;

        public Data(string dir)
        {
            FuturesExchanges = Table<Exchange>(dir, "exchanges_futures.txt");
            StockExchanges = Table<Exchange>(dir, "exchanges_stock.txt");
            FuturesContracts = Table<UseContract>(dir, "contracts_futures.txt");
            // a contract carries its exchange's name (FName), which the client shows and saves with it
            FuturesContracts.ForEach(c => c.FName = FuturesExchanges.Where(e => e.FExchangeNo == c.FExchangeNo).Select(e => e.FName).FirstOrDefault());
            StockContracts = Table<ContractStockHK>(dir, "contracts_stock.txt");
            Currencies = Table<CurrencyInfo>(dir, "currencies.txt");
            FuturesPlates = Table<PlateCommodityInfo>(dir, "plates_futures.txt");
            StockPlates = Table<PlateCommodityInfo>(dir, "plates_stock.txt");
            MainContracts = Table<MainContractInfo>(dir, "maincontracts.txt");
            UpperTicks = Table<UpperTick>(dir, "uppertick.txt");
            Brokers = Table<BrokerInfo>(dir, "brokers.txt");
            Users = Table<User>(dir, "users.txt");
            BankCards = Table<BankInfo>(dir, "bankcards.txt");
            Questions = Table<QuestionInfo>(dir, "questions.txt");
            StockCNUsers = Table<User>(dir, "stockcn_users.txt");
            Prices = Table<Series>(dir, "prices.txt");
            Sessions = Lines(dir, "sessions.txt").ToList();
            StockSessions = Lines(dir, "sessions_stock.txt").ToList();
            Bars = Table<Bar>(dir, "bars.txt");
            // the bars end on the trade day when the server starts: their dates move by the same number of days
            int shift = Bars.Count == 0 ? 0 : (TradeDay() - Bars.Max(b => DateTime.Parse(b.time).Date)).Days;
            Bars.ForEach(b => b.time = DateTime.Parse(b.time).AddDays(shift).ToString("yyyy-MM-dd HH:mm:ss"));
            News = Table<NewsItem>(dir, "news.txt");
            Messages = Table<ZDMessage>(dir, "messages.txt");
            TradeTime = Table<TradeTimeInfo>(dir, "tradetime.txt").First();
            Version = Table<VersionInfo>(dir, "version.txt").First();
        }

        /// <summary>
        /// The trade day: today, but before the earliest session open of sessions.txt (HHmm) the sessions that
        /// cross midnight still run from the day before, and so does the trade day.
        /// </summary>
        public DateTime TradeDay()
        {
            int now = DateTime.Now.Hour * 100 + DateTime.Now.Minute;
            bool early = Sessions.Count > 0 && now < Sessions.Min(l => int.Parse(l.Split(',')[5]));
            return early && Sessions.Any(l => l.Split(',')[2] == "1") ? DateTime.Today.AddDays(-1) : DateTime.Today;
        }

        private static IEnumerable<string> Lines(string dir, string file)
        {
            return File.ReadAllLines(Path.Combine(dir, file), Encoding.UTF8).Where(l => l.Trim().Length > 0 && !l.StartsWith("#"));
        }

        public static List<T> Table<T>(string dir, string file) where T : new()
        {
            List<string> lines = Lines(dir, file).ToList();
            string[] names = lines[0].Split('@');
            List<T> list = new List<T>();
            foreach (string line in lines.Skip(1))
            {
                string[] values = line.Split('@');
                T record = new T();
                for (int i = 0; i < names.Length && i < values.Length; i++)
                {
                    Wire.Set(record, names[i], values[i]);
                }
                list.Add(record);
            }
            return list;
        }

        public Series SeriesOf(string exchangeCode, string code)
        {
            return Prices.FirstOrDefault(s => s.exchangeCode == exchangeCode && s.code == code);
        }

        public bool IsStockExchange(string exchangeCode)
        {
            return StockExchanges.Any(e => e.FExchangeNo == exchangeCode);
        }
    }
}
