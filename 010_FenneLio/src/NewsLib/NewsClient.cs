using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Security;
using System.Xml;
using CommonClassLib;

namespace NewsLib
{
    /// <summary>
    /// Client of the HK news feed (the project's own news library, written from its callers in
    /// FormStockHAList, FormStockHKList, FormNewsInfo and NewsInfoClientObj).
    /// Wire format: one XML document per line, UTF-8, over TCP.
    ///   client: &lt;Login&gt;&lt;User/&gt;&lt;Password/&gt;&lt;/Login&gt;
    ///           &lt;Query&gt;&lt;Category&gt;NOW&lt;/Category&gt;&lt;Count&gt;100&lt;/Count&gt;[&lt;Cursor&gt;newsID&lt;/Cursor&gt;&lt;Cursor&gt;newsDate&lt;/Cursor&gt;]&lt;/Query&gt;
    ///   server: &lt;LoginResult&gt;&lt;Result&gt;true&lt;/Result&gt;&lt;Msg/&gt;&lt;/LoginResult&gt;
    ///           &lt;NewsList&gt;&lt;News&gt;(ID, Time, Category, Author, Title, Content, RelatedStocks)&lt;/News&gt;...&lt;/NewsList&gt;
    ///           &lt;IPOList&gt;&lt;IPO&gt;(StockID, Symbol, StockName, ListingDate, LotSize, IssuePrice)&lt;/IPO&gt;...&lt;/IPOList&gt;
    /// A query for "IPO" is answered with an IPOList, every other category with a NewsList. The
    /// cursor, when given, asks for the items older than that one (the next page of a list).
    /// </summary>
    public class NewsClient
    {
        private readonly string ip;
        private readonly int port;
        private readonly bool autoReconnect;
        private TcpClient tcp;
        private StreamWriter writer;

        public event EventHandler OnConnected;
        public event Action<bool, string> OnLoginResultArrived;
        public event Action<List<HKStockNews>> OnStockNewsArrived;
        public event Action<List<IPONews>> OnIPONewsArrived;

        public NewsClient(string ip, int port) : this(ip, port, false)
        {
        }

        /// <param name="autoReconnect">connect again when the server closes the connection</param>
        public NewsClient(string ip, int port, bool autoReconnect)
        {
            this.ip = ip;
            this.port = port;
            this.autoReconnect = autoReconnect;
        }

        public bool IsConnected
        {
            get { return tcp != null && tcp.Connected; }
        }

        /// <summary>
        /// Connects in the background; OnConnected is raised once the connection stands.
        /// </summary>
        public void Connect()
        {
            new Thread(Run) { IsBackground = true, Name = "NewsClient" }.Start();
        }

        public void Login(string user, string password)
        {
            Send("<Login><User>" + Esc(user) + "</User><Password>" + Esc(password) + "</Password></Login>");
        }

        public void QueryHKStock(string category, int count)
        {
            QueryHKStock(category, count, null);
        }

        public void QueryHKStock(string category, int count, string[] cursor)
        {
            var req = new StringBuilder("<Query><Category>" + Esc(category) + "</Category><Count>" + count + "</Count>");
            foreach (var c in cursor ?? new string[0])
                req.Append("<Cursor>" + Esc(c) + "</Cursor>");
            Send(req.Append("</Query>").ToString());
        }

        public void Close()
        {
            var c = tcp;
            tcp = null;
            if (c != null)
                c.Close();
        }

        private static string Esc(string s)
        {
            return SecurityElement.Escape(s ?? "");
        }

        private void Send(string msg)
        {
            var w = writer;
            if (w == null)
                throw new InvalidOperationException("news server not connected");
            lock (w)
            {
                w.Write(msg + "\n");
                w.Flush();
            }
        }

        private void Run()
        {
            try
            {
                tcp = new TcpClient();
                tcp.Connect(ip, port);
                var stream = tcp.GetStream();
                writer = new StreamWriter(stream, new UTF8Encoding(false));
                var reader = new StreamReader(stream, Encoding.UTF8);
                OnConnected?.Invoke(this, EventArgs.Empty);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Trim().Length > 0)
                        Dispatch(line);
                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
            writer = null;
            if (autoReconnect && tcp != null)
            {
                Thread.Sleep(5000);
                Connect();
            }
        }

        /// <summary>
        /// Hands one message from the server to the event it answers.
        /// </summary>
        public void Dispatch(string line)
        {
            var doc = new XmlDocument();
            doc.LoadXml(line);
            var root = doc.DocumentElement;
            switch (root.Name)
            {
                case "LoginResult":
                    OnLoginResultArrived?.Invoke(root["Result"]?.InnerText == "true", root["Msg"]?.InnerText ?? "");
                    break;
                case "NewsList":
                    var news = new List<HKStockNews>();
                    foreach (XmlNode n in root.SelectNodes("News"))
                        news.Add(new HKStockNews(n.OuterXml));
                    OnStockNewsArrived?.Invoke(news);
                    break;
                case "IPOList":
                    var ipos = new List<IPONews>();
                    foreach (XmlNode n in root.SelectNodes("IPO"))
                        ipos.Add(new IPONews(n.OuterXml));
                    OnIPONewsArrived?.Invoke(ipos);
                    break;
            }
        }
    }
}
