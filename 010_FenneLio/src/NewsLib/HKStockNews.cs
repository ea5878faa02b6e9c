using System;
using System.Xml;

namespace CommonClassLib
{
    /// <summary>
    /// One item of the HK news feed (the news library's, beside its IPONews), read from its News node as CommonClassLib.IPONews reads an IPO
    /// node: ID, Time, Category (NOW, RUM, TA, .HK, REC; empty is read as NOW), Author, Title,
    /// Content and RelatedStocks (codes without the market suffix, comma separated).
    /// </summary>
    public class HKStockNews
    {
        public HKStockNews(string xmlText)
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(xmlText);
            XmlElement e = xmlDocument.DocumentElement;
            ID = e["ID"]?.InnerText;
            DateTime dt;
            DateTime.TryParse(e["Time"]?.InnerText, out dt);
            Time = dt;
            Category = e["Category"]?.InnerText ?? "";
            Author = e["Author"]?.InnerText;
            Title = e["Title"]?.InnerText;
            Content = e["Content"]?.InnerText;
            string related = e["RelatedStocks"]?.InnerText;
            RelatedStocks = string.IsNullOrEmpty(related) ? new string[0] : related.Split(',');
        }

        public string ID { get; set; }
        public DateTime Time { get; set; }
        public string Category { get; set; }
        public string Author { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
        public string[] RelatedStocks { get; set; }
    }
}
