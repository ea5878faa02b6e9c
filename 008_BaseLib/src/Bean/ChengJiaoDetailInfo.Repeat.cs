/*
 * Holds one row of text and Brush values, each behind a property whose setter stores the new value
 * and raises PropertyChanged with that property's own name, but only when the value differs from
 * the stored one. Every notification goes through OnPropertyChanged, which reads the event once
 * and invokes it with this instance as sender. Two setters raise more than one event: date and
 * time also announce the computed dateTime, and FillBrokerList copies itself into
 * FillBrokerNameList and announces both names. The public fields selfFilledNum and pingcangNumber
 * are outside this scheme, so writing them raises nothing.
 */
namespace BaseLib.Bean
{
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// Implements INotifyPropertyChanged, so subscribers learn of changes through the event;
    /// nothing in the class parses, validates or converts the values it stores.
    /// </summary>
    public class ChengJiaoDetailInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// Plain public field with no property around it, so it starts at 0 and no subscriber is
        /// told when it changes.
        /// </summary>
        public int selfFilledNum;
        /// <summary>
        /// Backing fields for the properties below, named like them but with the first letter's
        /// case flipped; any code in this class that writes one of these directly skips the change
        /// notification.
        /// </summary>
        private string DeliveryDate;
        private string DeliveryDateDisplay;
        private string Name;
        private string CurrencyNo;
        private string CurrencyName;
        /// <summary>
        /// The six Brush fields are compared by reference in their setters, because
        /// System.Drawing.Brush defines no == operator; the class never disposes them, so whoever
        /// creates a brush keeps that duty.
        /// </summary>
        private Brush headerbackcolor;
        private Brush headerfontcolor;
        private Brush databackcolor;
        private Brush datafontcolor;
        private Brush cellfontcolor;
        private Brush cellfontcolor2;
        private string OrderNo;
        private string AccountNo;
        private string FilledNo;
        private string AccountName;
        private string SystemNo;
        private string Code;
        private string BuySale;
        private string AddReduce;
        private string TradePrice;
        private string OkAdvPrice;
        /// <summary>
        /// Public field with no property, so writes to it raise no PropertyChanged, unlike the
        /// string fields around it.
        /// </summary>
        public string pingcangNumber;
        private string OkNumber;
        private string Date;
        private string Time;
        private string Toubao;
        private string TradeType;
        private string Jiaoyisuo_code;
        private string TradeAddress;
        private string LocalNo;
        private string MenberNo;
        private string XiweiNo;
        private string ZuheType;
        private string LiuNo;
        private string Shouxufei;
        private string RestNumber;
        private string BeforeNumber;
        private string BeforeAmendNumber;
        private string BeforeCancelNumber;
        private string ReverseTradeType;
        private string hTSCode;
        private string OpenCode;
        private string OpenQuantity;
        private string OpenOrderQuantity;
        private string OpenAdvPrice;
        private string OpenNowPrice;
        private string OpenProfit;
        private string OpenAmount;
        private string TradeAccountNo;
        private string Royalty;
        private string CodeType;
        private string orderTradeType;
        /// <summary>
        /// Backing value for FillBrokerList; its setter also copies each new value into
        /// FillBrokerNameList.
        /// </summary>
        private string fillBrokerList;

        /// <summary>
        /// Raised with the public property name after a setter stores a changed value; stays null
        /// until something subscribes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // Reads the delegate into a local once, so a subscriber removed between the null check
            // and the call cannot leave a null delegate to invoke.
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
                // String != compares by value, so assigning the same text raises nothing; null and
                // "" count as different, so replacing one with the other does raise the event.
                if (this.DeliveryDate != value)
                {
                    this.DeliveryDate = value;
                    // The literal must match the public property name exactly, since subscribers
                    // match on this string; renaming the property without changing it makes
                    // notifications name a property that no longer exists.
                    this.OnPropertyChanged("deliveryDate");
                }
            }
        }

        public string deliveryDateDisplay
        {
            get
            {
                return this.DeliveryDateDisplay;
            }
            set
            {
                if (this.DeliveryDateDisplay != value)
                {
                    this.DeliveryDateDisplay = value;
                    this.OnPropertyChanged("deliveryDateDisplay");
                }
            }
        }

        /// <summary>
        /// Same compare, store and notify pattern as deliveryDate; the event string is "name", the
        /// public spelling, not the field's.
        /// </summary>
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

        public string currencyNo
        {
            get
            {
                return this.CurrencyNo;
            }
            set
            {
                if (this.CurrencyNo != value)
                {
                    this.CurrencyNo = value;
                    this.OnPropertyChanged("currencyNo");
                }
            }
        }

        public string currencyName
        {
            get
            {
                return this.CurrencyName;
            }
            set
            {
                if (this.CurrencyName != value)
                {
                    this.CurrencyName = value;
                    this.OnPropertyChanged("currencyName");
                }
            }
        }

        /// <summary>
        /// Brush property: two distinct Brush objects of the same colour still count as a change,
        /// because only object identity is compared.
        /// </summary>
        public Brush headerBackColor
        {
            get
            {
                return this.headerbackcolor;
            }
            set
            {
                // Example: assigning a new brush of the colour already shown raises
                // headerBackColor, while reassigning the very same instance raises nothing.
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
        /// Identifiers such as this one are kept as text, so "007" and "7" are different values and
        /// switching between them raises the event.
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

        public string accountName
        {
            get
            {
                return this.AccountName;
            }
            set
            {
                if (this.AccountName != value)
                {
                    this.AccountName = value;
                    this.OnPropertyChanged("accountName");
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

        public string addReduce
        {
            get
            {
                return this.AddReduce;
            }
            set
            {
                if (this.AddReduce != value)
                {
                    this.AddReduce = value;
                    this.OnPropertyChanged("addReduce");
                }
            }
        }

        /// <summary>
        /// Prices are stored as text and compared as text, so moving from "1.0" to "1.00" raises
        /// the event although the number is unchanged.
        /// </summary>
        public string tradePrice
        {
            get
            {
                return this.TradePrice;
            }
            set
            {
                if (this.TradePrice != value)
                {
                    this.TradePrice = value;
                    this.OnPropertyChanged("tradePrice");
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

        /// <summary>
        /// Quantity held as text with no parsing; any string, including one that is not a number,
        /// is stored as given.
        /// </summary>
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

        public string date
        {
            get
            {
                return this.Date;
            }
            set
            {
                if (this.Date != value)
                {
                    // The field is written before either event is raised, so a handler that reads
                    // dateTime during the second event already sees the new date.
                    this.Date = value;
                    this.OnPropertyChanged("date");
                    // dateTime has no setter or field of its own, so these extra events from date
                    // and time are the only way its subscribers learn it changed.
                    this.OnPropertyChanged("dateTime");
                }
            }
        }

        public string time
        {
            get
            {
                return this.Time;
            }
            set
            {
                if (this.Time != value)
                {
                    this.Time = value;
                    this.OnPropertyChanged("time");
                    // Same second event as in date; without it, a change to time alone would leave
                    // dateTime subscribers with stale text.
                    this.OnPropertyChanged("dateTime");
                }
            }
        }

        /// <summary>
        /// Computed on every read from date and time joined by one space; it stores nothing.
        /// </summary>
        public string dateTime
        {
            get
            {
                // Concatenation treats null as empty: with date "D" and time "T" the result is "D
                // T", with date null it is " T", and with both null it is a single space.
                return (this.date + " " + this.time);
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

        public string tradeType
        {
            get
            {
                return this.TradeType;
            }
            set
            {
                if (this.TradeType != value)
                {
                    this.TradeType = value;
                    this.OnPropertyChanged("tradeType");
                }
            }
        }

        /// <summary>
        /// The underscore is part of the public name, and the event string keeps it.
        /// </summary>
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

        public string menberNo
        {
            get
            {
                return this.MenberNo;
            }
            set
            {
                if (this.MenberNo != value)
                {
                    this.MenberNo = value;
                    this.OnPropertyChanged("menberNo");
                }
            }
        }

        public string xiweiNo
        {
            get
            {
                return this.XiweiNo;
            }
            set
            {
                if (this.XiweiNo != value)
                {
                    this.XiweiNo = value;
                    this.OnPropertyChanged("xiweiNo");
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

        public string liuNo
        {
            get
            {
                return this.LiuNo;
            }
            set
            {
                if (this.LiuNo != value)
                {
                    this.LiuNo = value;
                    this.OnPropertyChanged("liuNo");
                }
            }
        }

        /// <summary>
        /// Held as text and never converted to a number in this class, like the other amount
        /// fields.
        /// </summary>
        public string shouxufei
        {
            get
            {
                return this.Shouxufei;
            }
            set
            {
                if (this.Shouxufei != value)
                {
                    this.Shouxufei = value;
                    this.OnPropertyChanged("shouxufei");
                }
            }
        }

        /// <summary>
        /// This and the three before-numbers below are independent strings; setting one never
        /// updates or checks another.
        /// </summary>
        public string restNumber
        {
            get
            {
                return this.RestNumber;
            }
            set
            {
                if (this.RestNumber != value)
                {
                    this.RestNumber = value;
                    this.OnPropertyChanged("restNumber");
                }
            }
        }

        public string beforeNumber
        {
            get
            {
                return this.BeforeNumber;
            }
            set
            {
                if (this.BeforeNumber != value)
                {
                    this.BeforeNumber = value;
                    this.OnPropertyChanged("beforeNumber");
                }
            }
        }

        public string beforeAmendNumber
        {
            get
            {
                return this.BeforeAmendNumber;
            }
            set
            {
                if (this.BeforeAmendNumber != value)
                {
                    this.BeforeAmendNumber = value;
                    this.OnPropertyChanged("beforeAmendNumber");
                }
            }
        }

        public string beforeCancelNumber
        {
            get
            {
                return this.BeforeCancelNumber;
            }
            set
            {
                if (this.BeforeCancelNumber != value)
                {
                    this.BeforeCancelNumber = value;
                    this.OnPropertyChanged("beforeCancelNumber");
                }
            }
        }

        public string reverseTradeType
        {
            get
            {
                return this.ReverseTradeType;
            }
            set
            {
                if (this.ReverseTradeType != value)
                {
                    this.ReverseTradeType = value;
                    this.OnPropertyChanged("reverseTradeType");
                }
            }
        }

        /// <summary>
        /// Here the public name begins in upper case and the field in lower case, the reverse of
        /// most members above; the event string follows the public name "HTSCode".
        /// </summary>
        public string HTSCode
        {
            get
            {
                return this.hTSCode;
            }
            set
            {
                if (this.hTSCode != value)
                {
                    this.hTSCode = value;
                    this.OnPropertyChanged("HTSCode");
                }
            }
        }

        public string openCode
        {
            get
            {
                return this.OpenCode;
            }
            set
            {
                if (this.OpenCode != value)
                {
                    this.OpenCode = value;
                    this.OnPropertyChanged("openCode");
                }
            }
        }

        public string openQuantity
        {
            get
            {
                return this.OpenQuantity;
            }
            set
            {
                if (this.OpenQuantity != value)
                {
                    this.OpenQuantity = value;
                    this.OnPropertyChanged("openQuantity");
                }
            }
        }

        public string openOrderQuantity
        {
            get
            {
                return this.OpenOrderQuantity;
            }
            set
            {
                if (this.OpenOrderQuantity != value)
                {
                    this.OpenOrderQuantity = value;
                    this.OnPropertyChanged("openOrderQuantity");
                }
            }
        }

        public string openAdvPrice
        {
            get
            {
                return this.OpenAdvPrice;
            }
            set
            {
                if (this.OpenAdvPrice != value)
                {
                    this.OpenAdvPrice = value;
                    this.OnPropertyChanged("openAdvPrice");
                }
            }
        }

        public string openNowPrice
        {
            get
            {
                return this.OpenNowPrice;
            }
            set
            {
                if (this.OpenNowPrice != value)
                {
                    this.OpenNowPrice = value;
                    this.OnPropertyChanged("openNowPrice");
                }
            }
        }

        public string openProfit
        {
            get
            {
                return this.OpenProfit;
            }
            set
            {
                if (this.OpenProfit != value)
                {
                    this.OpenProfit = value;
                    this.OnPropertyChanged("openProfit");
                }
            }
        }

        public string openAmount
        {
            get
            {
                return this.OpenAmount;
            }
            set
            {
                if (this.OpenAmount != value)
                {
                    this.OpenAmount = value;
                    this.OnPropertyChanged("openAmount");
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

        /// <summary>
        /// Same reversed casing as HTSCode, so the raised name is "OrderTradeType" with a capital
        /// O.
        /// </summary>
        public string OrderTradeType
        {
            get
            {
                return this.orderTradeType;
            }
            set
            {
                if (this.orderTradeType != value)
                {
                    this.orderTradeType = value;
                    this.OnPropertyChanged("OrderTradeType");
                }
            }
        }

        public string FillBrokerList
        {
            get
            {
                return this.fillBrokerList;
            }
            set
            {
                // When the value is unchanged neither property is touched, so a FillBrokerNameList
                // assigned directly keeps its own text until FillBrokerList really changes.
                if (this.fillBrokerList != value)
                {
                    this.fillBrokerList = value;
                    // Copies the raw list text into FillBrokerNameList; example: setting
                    // FillBrokerList to "A" leaves both properties as "A" and then raises
                    // "FillBrokerList" followed by "FillBrokerNameList".
                    this.FillBrokerNameList = value;
                    this.OnPropertyChanged("FillBrokerList");
                    this.OnPropertyChanged("FillBrokerNameList");
                }
            }
        }

        /// <summary>
        /// Auto-property that raises nothing when written directly, and is overwritten on the next
        /// real change to FillBrokerList.
        /// </summary>
        public string FillBrokerNameList { get; set; }
    }
}
