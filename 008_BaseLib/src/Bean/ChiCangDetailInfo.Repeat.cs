/*
 * Holds another row of text and Brush values, using the same pattern of comparing, storing and
 * raising PropertyChanged with the public property name through OnPropertyChanged. Compared with a
 * single-row record of this kind it carries a third cell brush and a key string. ClearValue blanks
 * preFuYing and todayFuYing through their setters, so subscribers hear those resets like any other
 * change. The public field pingcangVol sits outside the notification scheme.
 */
namespace BaseLib.Bean
{
    using System;
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// Raises PropertyChanged for each stored change; no property here depends on another, so each
    /// setter raises exactly one event.
    /// </summary>
    public class ChiCangDetailInfo : INotifyPropertyChanged
    {
        private string DeliveryDate;
        private string Jiaoyisuo_code;
        private string Name;
        /// <summary>
        /// Plain public int field, 0 by default, with no property or change notification.
        /// </summary>
        public int pingcangVol;
        private Brush headerbackcolor;
        private Brush headerfontcolor;
        private Brush databackcolor;
        private Brush datafontcolor;
        private Brush cellfontcolor;
        private Brush cellfontcolor2;
        /// <summary>
        /// Third cell brush, with no counterpart among the other brush fields; like them it is
        /// compared by reference and never disposed here.
        /// </summary>
        private Brush cellfontcolor3;
        private string OrderNo;
        private string AccountNo;
        private string FilledNo;
        private string Code;
        private string BuySale;
        private string OkNumber;
        private string OkAdvPrice;
        private string Toubao;
        private string ChicangType;
        private string ZuheType;
        private string CodeType;
        private string TradeAddress;
        private string LocalNo;
        private string SystemNo;
        private string TradeAccountNo;
        /// <summary>
        /// Backing value for key; the class only stores it and does nothing to keep it unique
        /// across rows.
        /// </summary>
        private string Key;
        private string PreFuYing;
        private string TodayFuYing;
        private string SingleYingKui;
        private string OpenPrice;
        private string Royalty;
        private string OptionValue;
        private string OptionProfit;
        private string CurrPrice;
        private string HoldMargin;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Single point through which every setter in this class raises PropertyChanged.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            // Copies the delegate to a local so a subscriber leaving between the check and the
            // call cannot cause a null invocation.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public string deliveryDate
        {
            get
            {
                return this.DeliveryDate;
            }
            set
            {
                // String value comparison: the same text raises nothing, while null versus ""
                // counts as a change.
                if (this.DeliveryDate != value)
                {
                    this.DeliveryDate = value;
                    // Literal must stay equal to the public property name, because subscribers
                    // identify the changed property by this string.
                    this.OnPropertyChanged("deliveryDate");
                }
            }
        }

        public string jiaoyisuo_code
        {
            get
            {
                return this.Jiaoyisuo_code;
            }
            set
            {
                if (this.Jiaoyisuo_code != value)
                {
                    this.Jiaoyisuo_code = value;
                    this.OnPropertyChanged("jiaoyisuo_code");
                }
            }
        }

        public string name
        {
            get
            {
                return this.Name;
            }
            set
            {
                if (this.Name != value)
                {
                    this.Name = value;
                    this.OnPropertyChanged("name");
                }
            }
        }

        /// <summary>
        /// The Brush properties compare object identity, so a new brush with the same colour still
        /// raises its event.
        /// </summary>
        public Brush headerBackColor
        {
            get
            {
                return this.headerbackcolor;
            }
            set
            {
                if (this.headerbackcolor != value)
                {
                    this.headerbackcolor = value;
                    this.OnPropertyChanged("headerBackColor");
                }
            }
        }

        public Brush headerFontColor
        {
            get
            {
                return this.headerfontcolor;
            }
            set
            {
                if (this.headerfontcolor != value)
                {
                    this.headerfontcolor = value;
                    this.OnPropertyChanged("headerFontColor");
                }
            }
        }

        public Brush dataBackColor
        {
            get
            {
                return this.databackcolor;
            }
            set
            {
                if (this.databackcolor != value)
                {
                    this.databackcolor = value;
                    this.OnPropertyChanged("dataBackColor");
                }
            }
        }

        public Brush dataFontColor
        {
            get
            {
                return this.datafontcolor;
            }
            set
            {
                if (this.datafontcolor != value)
                {
                    this.datafontcolor = value;
                    this.OnPropertyChanged("dataFontColor");
                }
            }
        }

        public Brush cellFontColor
        {
            get
            {
                return this.cellfontcolor;
            }
            set
            {
                if (this.cellfontcolor != value)
                {
                    this.cellfontcolor = value;
                    this.OnPropertyChanged("cellFontColor");
                }
            }
        }

        public Brush cellFontColor2
        {
            get
            {
                return this.cellfontcolor2;
            }
            set
            {
                if (this.cellfontcolor2 != value)
                {
                    this.cellfontcolor2 = value;
                    this.OnPropertyChanged("cellFontColor2");
                }
            }
        }

        /// <summary>
        /// Raises "cellFontColor3", which only exists in this class among the row types shown.
        /// </summary>
        public Brush cellFontColor3
        {
            get
            {
                return this.cellfontcolor3;
            }
            set
            {
                if (this.cellfontcolor3 != value)
                {
                    this.cellfontcolor3 = value;
                    this.OnPropertyChanged("cellFontColor3");
                }
            }
        }

        /// <summary>
        /// The identifier strings from here on are stored verbatim, so leading zeros or spaces make
        /// a value differ and raise the event.
        /// </summary>
        public string orderNo
        {
            get
            {
                return this.OrderNo;
            }
            set
            {
                if (this.OrderNo != value)
                {
                    this.OrderNo = value;
                    this.OnPropertyChanged("orderNo");
                }
            }
        }

        public string accountNo
        {
            get
            {
                return this.AccountNo;
            }
            set
            {
                if (this.AccountNo != value)
                {
                    this.AccountNo = value;
                    this.OnPropertyChanged("accountNo");
                }
            }
        }

        public string filledNo
        {
            get
            {
                return this.FilledNo;
            }
            set
            {
                if (this.FilledNo != value)
                {
                    this.FilledNo = value;
                    this.OnPropertyChanged("filledNo");
                }
            }
        }

        public string code
        {
            get
            {
                return this.Code;
            }
            set
            {
                if (this.Code != value)
                {
                    this.Code = value;
                    this.OnPropertyChanged("code");
                }
            }
        }

        public string buySale
        {
            get
            {
                return this.BuySale;
            }
            set
            {
                if (this.BuySale != value)
                {
                    this.BuySale = value;
                    this.OnPropertyChanged("buySale");
                }
            }
        }

        public string okNumber
        {
            get
            {
                return this.OkNumber;
            }
            set
            {
                if (this.OkNumber != value)
                {
                    this.OkNumber = value;
                    this.OnPropertyChanged("okNumber");
                }
            }
        }

        public string okAdvPrice
        {
            get
            {
                return this.OkAdvPrice;
            }
            set
            {
                if (this.OkAdvPrice != value)
                {
                    this.OkAdvPrice = value;
                    this.OnPropertyChanged("okAdvPrice");
                }
            }
        }

        public string toubao
        {
            get
            {
                return this.Toubao;
            }
            set
            {
                if (this.Toubao != value)
                {
                    this.Toubao = value;
                    this.OnPropertyChanged("toubao");
                }
            }
        }

        public string chicangType
        {
            get
            {
                return this.ChicangType;
            }
            set
            {
                if (this.ChicangType != value)
                {
                    this.ChicangType = value;
                    this.OnPropertyChanged("chicangType");
                }
            }
        }

        public string zuheType
        {
            get
            {
                return this.ZuheType;
            }
            set
            {
                if (this.ZuheType != value)
                {
                    this.ZuheType = value;
                    this.OnPropertyChanged("zuheType");
                }
            }
        }

        public string codeType
        {
            get
            {
                return this.CodeType;
            }
            set
            {
                if (this.CodeType != value)
                {
                    this.CodeType = value;
                    this.OnPropertyChanged("codeType");
                }
            }
        }

        public string tradeAddress
        {
            get
            {
                return this.TradeAddress;
            }
            set
            {
                if (this.TradeAddress != value)
                {
                    this.TradeAddress = value;
                    this.OnPropertyChanged("tradeAddress");
                }
            }
        }

        public string localNo
        {
            get
            {
                return this.LocalNo;
            }
            set
            {
                if (this.LocalNo != value)
                {
                    this.LocalNo = value;
                    this.OnPropertyChanged("localNo");
                }
            }
        }

        public string systemNo
        {
            get
            {
                return this.SystemNo;
            }
            set
            {
                if (this.SystemNo != value)
                {
                    this.SystemNo = value;
                    this.OnPropertyChanged("systemNo");
                }
            }
        }

        public string tradeAccountNo
        {
            get
            {
                return this.TradeAccountNo;
            }
            set
            {
                if (this.TradeAccountNo != value)
                {
                    this.TradeAccountNo = value;
                    this.OnPropertyChanged("tradeAccountNo");
                }
            }
        }

        /// <summary>
        /// Exposes the key as an ordinary notifying string; changing it does not update any other
        /// property.
        /// </summary>
        public string key
        {
            get
            {
                return this.Key;
            }
            set
            {
                if (this.Key != value)
                {
                    this.Key = value;
                    this.OnPropertyChanged("key");
                }
            }
        }

        /// <summary>
        /// One of the two values that ClearValue resets to "".
        /// </summary>
        public string preFuYing
        {
            get
            {
                return this.PreFuYing;
            }
            set
            {
                if (this.PreFuYing != value)
                {
                    this.PreFuYing = value;
                    this.OnPropertyChanged("preFuYing");
                }
            }
        }

        /// <summary>
        /// The other value reset by ClearValue; a null here is replaced by "", which counts as a
        /// change and raises the event.
        /// </summary>
        public string todayFuYing
        {
            get
            {
                return this.TodayFuYing;
            }
            set
            {
                if (this.TodayFuYing != value)
                {
                    this.TodayFuYing = value;
                    this.OnPropertyChanged("todayFuYing");
                }
            }
        }

        public string singleYingKui
        {
            get
            {
                return this.SingleYingKui;
            }
            set
            {
                if (this.SingleYingKui != value)
                {
                    this.SingleYingKui = value;
                    this.OnPropertyChanged("singleYingKui");
                }
            }
        }

        /// <summary>
        /// Prices and amounts below are text; the class never parses them, so "1.0" and "1.00" are
        /// different values.
        /// </summary>
        public string openPrice
        {
            get
            {
                return this.OpenPrice;
            }
            set
            {
                if (this.OpenPrice != value)
                {
                    this.OpenPrice = value;
                    this.OnPropertyChanged("openPrice");
                }
            }
        }

        public string royalty
        {
            get
            {
                return this.Royalty;
            }
            set
            {
                if (this.Royalty != value)
                {
                    this.Royalty = value;
                    this.OnPropertyChanged("royalty");
                }
            }
        }

        public string optionValue
        {
            get
            {
                return this.OptionValue;
            }
            set
            {
                if (this.OptionValue != value)
                {
                    this.OptionValue = value;
                    this.OnPropertyChanged("optionValue");
                }
            }
        }

        public string optionProfit
        {
            get
            {
                return this.OptionProfit;
            }
            set
            {
                if (this.OptionProfit != value)
                {
                    this.OptionProfit = value;
                    this.OnPropertyChanged("optionProfit");
                }
            }
        }

        public string currPrice
        {
            get
            {
                return this.CurrPrice;
            }
            set
            {
                if (this.CurrPrice != value)
                {
                    this.CurrPrice = value;
                    this.OnPropertyChanged("currPrice");
                }
            }
        }

        public string holdMargin
        {
            get
            {
                return this.HoldMargin;
            }
            set
            {
                if (this.HoldMargin != value)
                {
                    this.HoldMargin = value;
                    this.OnPropertyChanged("holdMargin");
                }
            }
        }

        /// <summary>
        /// Resets preFuYing and todayFuYing to "" and leaves every other value as it is.
        /// </summary>
        public void ClearValue()
        {
            try
            {
                // Goes through the properties rather than the fields, so each reset raises its
                // event unless the value was already "".
                this.preFuYing = "";
                this.todayFuYing = "";
            }
            catch (Exception e)
            {
                // Any exception thrown while raising the events, such as from a subscriber, is
                // logged here and not passed on to the caller.
                GlobalFunctions.logException(e);
            }
        }
    }
}
