/*
 * Represents one news item for data binding, with each of its eight text fields wrapped by a
 * notifying property. The fields begin as null. A setter only stores a value and fires
 * PropertyChanged with the public property's name when the value differs from the stored one.
 * Dates, category, author and the related stocks are all raw strings, so any parsing or splitting
 * is left to the code that reads them.
 */
using System.ComponentModel;

namespace BaseLib.Bean
{
    public class NewsInfo : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // Reading the event once into a local avoids a race where the last handler
            // unsubscribes after the null test.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private string NewsID;
        public string newsID
        {
            set
            {
                // Setting newsID to "N1" and then to "N1" again raises exactly one notification,
                // because the second comparison finds equal text.
                if (NewsID != value)
                {
                    NewsID = value;
                    OnPropertyChanged("newsID");
                }
            }
            get { return NewsID; }
        }

        private string NewsDate;
        public string newsDate
        {
            set
            {
                if (NewsDate != value)
                {
                    NewsDate = value;
                    OnPropertyChanged("newsDate");
                }
            }
            get { return NewsDate; }
        }

        /// <summary>
        /// newsDateTime is stored independently of newsDate, and setting one never updates or
        /// checks the other.
        /// </summary>
        private string NewsDateTime;
        public string newsDateTime
        {
            set
            {
                if (NewsDateTime != value)
                {
                    NewsDateTime = value;
                    OnPropertyChanged("newsDateTime");
                }
            }
            get { return NewsDateTime; }
        }

        private string Category;
        public string category
        {
            set
            {
                if (Category != value)
                {
                    Category = value;
                    OnPropertyChanged("category");
                }
            }
            get { return Category; }
        }

        private string Author;
        public string author
        {
            set
            {
                if (Author != value)
                {
                    Author = value;
                    OnPropertyChanged("author");
                }
            }
            get { return Author; }
        }

        private string Headline;
        public string headline
        {
            set
            {
                if (Headline != value)
                {
                    Headline = value;
                    OnPropertyChanged("headline");
                }
            }
            get { return Headline; }
        }

        private string Content;
        public string content
        {
            set
            {
                if (Content != value)
                {
                    Content = value;
                    OnPropertyChanged("content");
                }
            }
            get { return Content; }
        }

        /// <summary>
        /// All related stocks sit in this one string, and no separator is interpreted here.
        /// </summary>
        private string Related_Stocks;
        public string related_Stocks
        {
            set
            {
                if (Related_Stocks != value)
                {
                    Related_Stocks = value;
                    // The name passed keeps the underscore and lower-case start of the public
                    // property so bindings resolve it.
                    OnPropertyChanged("related_Stocks");
                }
            }
            get { return Related_Stocks; }
        }
    }
}
