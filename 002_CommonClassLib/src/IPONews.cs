/*
 * Builds an IPO news item from one XML fragment. The constructor loads the text into an
 * XmlDocument and takes the inner text of the first StockID, Symbol, StockName, ListingDate,
 * LotSize and IssuePrice element found anywhere in it. Language is not filled by the constructor
 * and stays null until a caller sets it.
 */
using System;
using System.Xml;

namespace CommonClassLib
{
    /// <summary>
    /// IPO资讯数据项
    /// </summary>
    public class IPONews
    {
        public IPONews(String xmlText)
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(xmlText); //xmlText为IPO结点中节点xml数据
            // GetElementsByTagName returns an empty list when a tag is absent, so [0] yields null
            // and InnerText throws NullReferenceException; each of the six tags must therefore be
            // present.
            StockID = xmlDocument.GetElementsByTagName("StockID")[0].InnerText;
            Symbol = xmlDocument.GetElementsByTagName("Symbol")[0].InnerText;
            StockName = xmlDocument.GetElementsByTagName("StockName")[0].InnerText;
            String strDateTime = xmlDocument.GetElementsByTagName("ListingDate")[0].InnerText;
            DateTime dt;
            // An unparsable ListingDate does not throw, because TryParse leaves dt at
            // DateTime.MinValue and that value is stored.
            DateTime.TryParse(strDateTime, out dt);
            ListingDate = dt;
            int lotSize;
            // An empty or non-numeric LotSize becomes 0 the same way, since TryParse sets lotSize
            // to 0 on failure.
            int.TryParse(xmlDocument.GetElementsByTagName("LotSize")[0].InnerText, out lotSize);
            LotSize = lotSize;
            // The issue price is kept as the raw element text, with no numeric parsing, so its
            // format is whatever the XML carries.
            IssuePriceStr = xmlDocument.GetElementsByTagName("IssuePrice")[0].InnerText;
        }
        /// <summary>
        /// 股票Id
        /// </summary>
        public string StockID
        {
            get;
            set;
        }
        /// <summary>
        /// 股票代码
        /// </summary>
        public string Symbol
        {
            get;
            set;
        }
        /// <summary>
        /// 股票英文名称
        /// </summary>
        public string StockName
        {
            get;
            set;
        }
        /// <summary>
        /// 打新截至日期
        /// </summary>
        public DateTime ListingDate
        {
            get;
            set;
        }
        /// <summary>
        /// 一手数量
        /// </summary>
        public int LotSize
        {
            get;
            set;
        }
        /// <summary>
        /// 发行价
        /// </summary>
        public string IssuePriceStr
        {
            get;
            set;
        }
        /// <summary>
        /// 语言
        /// </summary>
        public String Language
        {
            get;
            set;
        }
    }
}
