/*
 * Holds one row of trade data, plus the brushes that colour its header, data area and cells, and
 * tells bound views when any property changes. Every property setter follows the same path. It
 * compares the new value with its private backing field. Only when they differ does it store the
 * value and call OnPropertyChanged with the property's own name. That method copies the
 * PropertyChanged delegate and raises it if anyone is subscribed. The two public fields sit
 * outside this path and never raise an event, and each backing field's name differs from its
 * property's only by letter case.
 */
using System.ComponentModel;
using System.Windows.Media;
namespace BaseLib
{
    /// <summary>
    /// There is no constructor, so every string and brush starts as null until a caller assigns it.
    /// </summary>
    public class ChengJiaoInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// Handlers run synchronously inside the setter that changed the value, so an exception
        /// thrown by a subscriber surfaces from that property assignment.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            // The event is read into a local first, so a handler removed on another thread between
            // the null check and the call cannot make the invocation run on null.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            // With no subscribers, the new value is stored without any notification.
            if (handler != null)
            {
                // The string passed in must match the public property name exactly, because
                // bindings match on it; a mismatched name leaves views showing the old value.
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        private string Name;
        public string name
        {
            get
            {
                return Name;
            }
            set
            {
                // For strings, != compares text, so assigning equal text raises nothing. Going
                // from null to "" does count as a change: for example, Name null and value ""
                // gives null != "", so the event fires.
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged("name");
                }
            }
        }
        private string CurrencyNo;
        public string currencyNo
        {
            get
            {
                return CurrencyNo;
            }
            set
            {
                if (CurrencyNo != value)
                {
                    CurrencyNo = value;
                    OnPropertyChanged("currencyNo");
                }
            }
        }

        private string CurrencyName;
        public string currencyName
        {
            get
            {
                return CurrencyName;
            }
            set
            {
                if (CurrencyName != value)
                {
                    CurrencyName = value;
                    OnPropertyChanged("currencyName");
                }
            }
        }
        private Brush headerbackcolor;
        public Brush headerBackColor
        {
            get
            {
                return headerbackcolor;
            }
            set
            {
                // Brush has no value equality, so this is a reference check. A new brush instance
                // of the same colour still raises an event, while assigning the same instance
                // again does not.
                if (headerbackcolor != value)
                {
                    headerbackcolor = value;
                    OnPropertyChanged("headerBackColor");
                }
            }

        }

        private Brush headerfontcolor;
        public Brush headerFontColor
        {
            get
            {
                return headerfontcolor;
            }
            set
            {
                if (headerfontcolor != value)
                {
                    headerfontcolor = value;
                    OnPropertyChanged("headerFontColor");
                }
            }

        }

        private Brush databackcolor;
        public Brush dataBackColor
        {
            get
            {
                return databackcolor;
            }
            set
            {
                if (databackcolor != value)
                {
                    databackcolor = value;
                    OnPropertyChanged("dataBackColor");
                }
            }

        }

        private Brush datafontcolor;
        public Brush dataFontColor
        {
            get
            {
                return datafontcolor;
            }
            set
            {
                if (datafontcolor != value)
                {
                    datafontcolor = value;
                    OnPropertyChanged("dataFontColor");
                }
            }

        }
        private Brush cellfontcolor;
        public Brush cellFontColor
        {
            get
            {
                return cellfontcolor;
            }
            set
            {
                if (cellfontcolor != value)
                {
                    cellfontcolor = value;
                    OnPropertyChanged("cellFontColor");
                }
            }
        }
        /// <summary>
        /// cellFontColor and cellFontColor2 are separate brushes; setting one never raises a
        /// notification for the other.
        /// </summary>
        private Brush cellfontcolor2;

        public Brush cellFontColor2
        {
            get
            {
                return cellfontcolor2;
            }
            set
            {
                if (cellfontcolor2 != value)
                {
                    cellfontcolor2 = value;
                    OnPropertyChanged("cellFontColor2");
                }
            }
        }
        //成交查询
        private string AccountNo;
        public string accountNo
        {
            get
            {
                return AccountNo;
            }
            set
            {
                if (AccountNo != value)
                {
                    AccountNo = value;
                    OnPropertyChanged("accountNo");
                }
            }
        }
        private string Code;
        public string code
        {
            get
            {
                return Code;
            }
            set
            {
                if (Code != value)
                {
                    Code = value;
                    OnPropertyChanged("code");
                }
            }
        }

        /// <summary>
        /// The text is stored as given; the setter does not limit it to any set of values, so any
        /// string, null included, is accepted.
        /// </summary>
        private string BuySale;
        public string buySale
        {
            get
            {
                return BuySale;
            }
            set
            {
                if (BuySale != value)
                {
                    BuySale = value;
                    OnPropertyChanged("buySale");
                }
            }
        }
        private string AddReduce;
        public string addReduce
        {
            get
            {
                return AddReduce;
            }
            set
            {
                if (AddReduce != value)
                {
                    AddReduce = value;
                    OnPropertyChanged("addReduce");
                }
            }
        }
        /// <summary>
        /// These two are plain public fields, so writes go straight in, skip the equality check and
        /// raise no PropertyChanged. WPF bindings work on properties, not fields, so they cannot
        /// target these.
        /// </summary>
        public string ActOkAdvPrice;
        public string ActOkAdvNumber;
        private string OkAdvPrice;
        /// <summary>
        /// Like the other trade values, this price is kept as text; nothing here parses or formats
        /// it, so a view shows exactly the string the caller supplied.
        /// </summary>
        public string okAdvPrice
        {
            get
            {
                return OkAdvPrice;
            }
            set
            {
                if (OkAdvPrice != value)
                {
                    OkAdvPrice = value;
                    OnPropertyChanged("okAdvPrice");
                }
            }
        }
        private string OkNumber;
        public string okNumber
        {
            get
            {
                return OkNumber;
            }
            set
            {
                if (OkNumber != value)
                {
                    OkNumber = value;
                    OnPropertyChanged("okNumber");
                }
            }
        }
        private string Shouxufei;
        public string shouxufei
        {
            get
            {
                return Shouxufei;
            }
            set
            {
                if (Shouxufei != value)
                {
                    Shouxufei = value;
                    OnPropertyChanged("shouxufei");
                }
            }
        }
        private string Time;
        public string time
        {
            get
            {
                return Time;
            }
            set
            {
                if (Time != value)
                {
                    Time = value;
                    OnPropertyChanged("time");
                }
            }
        }
        private string Jiaoyisuo_code;
        public string jiaoyisuo_code
        {
            get
            {
                return Jiaoyisuo_code;
            }
            set
            {
                if (Jiaoyisuo_code != value)
                {
                    Jiaoyisuo_code = value;
                    OnPropertyChanged("jiaoyisuo_code");
                }
            }
        }
        private string TradeAddress;
        public string tradeAddress
        {
            get
            {
                return TradeAddress;
            }
            set
            {
                if (TradeAddress != value)
                {
                    TradeAddress = value;
                    OnPropertyChanged("tradeAddress");
                }
            }
        }
        private string Royalty;
        public string royalty
        {
            get
            {
                return Royalty;
            }
            set
            {
                if (Royalty != value)
                {
                    Royalty = value;
                    OnPropertyChanged("royalty");
                }
            }
        }
        private string CodeType;
        public string codeType
        {
            get
            {
                return CodeType;
            }
            set
            {
                // As in every setter here, the event name is a string literal, so renaming this
                // property also means changing that string, or bindings stop updating.
                if (CodeType != value)
                {
                    CodeType = value;
                    OnPropertyChanged("codeType");
                }
            }
        }
    }
}
