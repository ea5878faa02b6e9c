/*
 * Carries the text details of one listing and notifies bound views through PropertyChanged when
 * any of them changes. Every value, including the listing date, lot size and issue price, is kept
 * as a plain string, so nothing here parses, validates or formats it. The backing fields have no
 * initializer and read as null until first set. Each setter stores the value and raises the event
 * only when the new value differs from the current one.
 */
using System.ComponentModel;

namespace BaseLib.Bean
{
    public class IPOInfo : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // The local copy keeps a concurrent unsubscribe from leaving a null delegate between
            // the check and the call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private string StockID;
        public string stockID
        {
            set
            {
                // The first assignment of any non-null value differs from the initial null and so
                // always raises the event; assigning null while the field is still null raises
                // nothing.
                if (StockID != value)
                {
                    StockID = value;
                    // Listeners receive the lower-case public name, which is what a binding path
                    // must use.
                    OnPropertyChanged("stockID");
                }
            }
            get { return StockID; }
        }

        private string Symbol;
        public string symbol
        {
            set
            {
                if (Symbol != value)
                {
                    Symbol = value;
                    OnPropertyChanged("symbol");
                }
            }
            get { return Symbol; }
        }

        private string StockName;
        public string stockName
        {
            set
            {
                if (StockName != value)
                {
                    StockName = value;
                    OnPropertyChanged("stockName");
                }
            }
            get { return StockName; }
        }

        private string ListingDate;
        public string listingDate
        {
            set
            {
                if (ListingDate != value)
                {
                    ListingDate = value;
                    OnPropertyChanged("listingDate");
                }
            }
            get { return ListingDate; }
        }

        private string LotSize;
        public string lotSize
        {
            set
            {
                if (LotSize != value)
                {
                    LotSize = value;
                    OnPropertyChanged("lotSize");
                }
            }
            get { return LotSize; }
        }

        private string IssuePrice;
        public string issuePrice
        {
            set
            {
                if (IssuePrice != value)
                {
                    IssuePrice = value;
                    OnPropertyChanged("issuePrice");
                }
            }
            get { return IssuePrice; }
        }
    }
}
