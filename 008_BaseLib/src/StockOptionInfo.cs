/*
 * Holds one display row of quote text for two related instruments side by side, and raises
 * property change notifications so that data-bound views can refresh. Update takes a StockInfo and
 * uses its FOptionType to choose a target: "R" fills the unsuffixed group of string properties and
 * colour fields, and "F" fills the F-suffixed group. The string setters store a value and raise
 * PropertyChanged only when the text actually differs. A few setters also ignore empty input or
 * replace it. The Color fields are plain fields, so they change without any notification, and
 * Update writes them before the strings.
 */
namespace BaseLib {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// One instance carries two parallel sets of quote values, the unsuffixed set and the F set, so
    /// a single bound row can show both at once. Only FOptionStrikePrice and the row colours at the
    /// end exist once rather than twice.
    /// </summary>
    [Serializable]
    public class StockOptionInfo : INotifyPropertyChanged {
        /// <summary>
        /// Raised only from OnPropertyChanged, which means only when a string property's stored
        /// text changes. Handlers run synchronously inside the setter that triggered them, before
        /// that setter returns.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The name passed in must match the public property name exactly, for example "currPrice"
        /// and not the field name "CurrPrice". Otherwise a binding listening for that property will
        /// not refresh. The null check covers the case where nothing has subscribed yet, because
        /// the event field is then null.
        /// </summary>
        private void OnPropertyChanged(String propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #region PropertyChanged
        #region H
        /// <summary>
        /// Each property in this region follows the same pattern: compare the incoming string with
        /// != (ordinal value equality), store it, then notify. Assigning "12.5" twice in a row
        /// therefore raises one event, not two. Assigning null over null raises nothing.
        /// </summary>
        private string CurrPrice;
        public string currPrice {
            get {
                return this.CurrPrice;
            }
            set {
                if (this.CurrPrice != value) {
                    this.CurrPrice = value;
                    // The notification comes after the field is written, so a handler that reads
                    // currPrice back sees the new value.
                    this.OnPropertyChanged("currPrice");
                }
            }
        }

        /// <summary>
        /// Paired with upDownPercent below. Both are stored exactly as received, with no parsing or
        /// sign handling in this class.
        /// </summary>
        private string UpDown;
        public string upDown {
            get {
                return this.UpDown;
            }
            set {
                if (this.UpDown != value) {
                    this.UpDown = value;
                    this.OnPropertyChanged("upDown");
                }
            }
        }

        private string UpDownPercent;
        public string upDownPercent {
            get {
                return this.UpDownPercent;
            }
            set {
                if (this.UpDownPercent != value) {
                    this.UpDownPercent = value;
                    this.OnPropertyChanged("upDownPercent");
                }
            }
        }

        private string BuyPrice;
        public string buyPrice {
            get {
                return this.BuyPrice;
            }
            set {
                if (this.BuyPrice != value) {
                    this.BuyPrice = value;
                    this.OnPropertyChanged("buyPrice");
                }
            }
        }

        /// <summary>
        /// Like every quantity here, buyNumber is kept as text. Any arithmetic on it must parse the
        /// string first.
        /// </summary>
        private string BuyNumber;
        public string buyNumber {
            get {
                return this.BuyNumber;
            }
            set {
                if (this.BuyNumber != value) {
                    this.BuyNumber = value;
                    this.OnPropertyChanged("buyNumber");
                }
            }
        }

        private string SalePrice;
        public string salePrice {
            get {
                return this.SalePrice;
            }
            set {
                if (this.SalePrice != value) {
                    this.SalePrice = value;
                    this.OnPropertyChanged("salePrice");
                }
            }
        }

        private string SaleNumber;
        public string saleNumber {
            get {
                return this.SaleNumber;
            }
            set {
                if (this.SaleNumber != value) {
                    this.SaleNumber = value;
                    this.OnPropertyChanged("saleNumber");
                }
            }
        }

        private string CurrNumber;
        public string currNumber {
            get {
                return this.CurrNumber;
            }
            set {
                if (this.CurrNumber != value) {
                    this.CurrNumber = value;
                    this.OnPropertyChanged("currNumber");
                }
            }
        }

        /// <summary>
        /// Unlike most properties, totalNumber refuses the empty string but still accepts null.
        /// </summary>
        private string TotalNumber;
        public string totalNumber {
            get {
                return this.TotalNumber;
            }
            set {
                // Worked case: the stored value is "1500". Setting "" leaves "1500" in place and
                // fires no event. Setting null stores null and fires "totalNumber", because null
                // != "" is true.
                if (this.TotalNumber != value && value != "") {
                    this.TotalNumber = value;
                    this.OnPropertyChanged("totalNumber");
                }
            }
        }

        private string Total;
        public string total {
            get {
                return this.Total;
            }
            set {
                if (this.Total != value) {
                    this.Total = value;
                    this.OnPropertyChanged("total");
                }
            }
        }

        /// <summary>
        /// Guarded the same way as totalNumber: an incoming "" is dropped and the previous holding
        /// count stays visible.
        /// </summary>
        private string HoldNumber;
        public string holdNumber {
            get {
                return this.HoldNumber;
            }
            set {
                if (this.HoldNumber != value && value != "") {
                    this.HoldNumber = value;
                    this.OnPropertyChanged("holdNumber");
                }
            }
        }

        private string OldNumber;
        public string oldNumber {
            get {
                return this.OldNumber;
            }
            set {
                if (this.OldNumber != value) {
                    this.OldNumber = value;
                    this.OnPropertyChanged("oldNumber");
                }
            }
        }

        /// <summary>
        /// The backing field is spelled Hhigh, but the property and the notification name are both
        /// "high". Bindings must use "high".
        /// </summary>
        private string Hhigh;
        public string high {
            get {
                return this.Hhigh;
            }
            set {
                if (this.Hhigh != value) {
                    this.Hhigh = value;
                    this.OnPropertyChanged("high");
                }
            }
        }

        private string Low;
        public string low {
            get {
                return this.Low;
            }
            set {
                if (this.Low != value) {
                    this.Low = value;
                    this.OnPropertyChanged("low");
                }
            }
        }

        /// <summary>
        /// maxAddPrice and minReducePrice are plain stored strings. Nothing in this class checks
        /// them against currPrice or against each other.
        /// </summary>
        private string MaxAddPrice;
        public string maxAddPrice {
            get {
                return this.MaxAddPrice;
            }
            set {
                if (this.MaxAddPrice != value) {
                    this.MaxAddPrice = value;
                    this.OnPropertyChanged("maxAddPrice");
                }
            }
        }

        private string MinReducePrice;
        public string minReducePrice {
            get {
                return this.MinReducePrice;
            }
            set {
                if (this.MinReducePrice != value) {
                    this.MinReducePrice = value;
                    this.OnPropertyChanged("minReducePrice");
                }
            }
        }

        /// <summary>
        /// open, close, oldClose and oldTradePrice are set independently. This class never derives
        /// one from another.
        /// </summary>
        private string Open;
        public string open {
            get {
                return this.Open;
            }
            set {
                if (this.Open != value) {
                    this.Open = value;
                    this.OnPropertyChanged("open");
                }
            }
        }

        private string Close;
        public string close {
            get {
                return this.Close;
            }
            set {
                if (this.Close != value) {
                    this.Close = value;
                    this.OnPropertyChanged("close");
                }
            }
        }

        private string TradePrice;
        public string tradePrice {
            get {
                return this.TradePrice;
            }
            set {
                if (this.TradePrice != value) {
                    this.TradePrice = value;
                    this.OnPropertyChanged("tradePrice");
                }
            }
        }

        private string OldClose;
        public string oldClose {
            get {
                return this.OldClose;
            }
            set {
                if (this.OldClose != value) {
                    this.OldClose = value;
                    this.OnPropertyChanged("oldClose");
                }
            }
        }

        private string OldTradePrice;
        public string oldTradePrice {
            get {
                return this.OldTradePrice;
            }
            set {
                if (this.OldTradePrice != value) {
                    this.OldTradePrice = value;
                    this.OnPropertyChanged("oldTradePrice");
                }
            }
        }

        private string AdvPrice;
        public string advPrice {
            get {
                return this.AdvPrice;
            }
            set {
                if (this.AdvPrice != value) {
                    this.AdvPrice = value;
                    this.OnPropertyChanged("advPrice");
                }
            }
        }

        /// <summary>
        /// code and name are overwritten by every "R" update, just like the price fields, so the
        /// row takes whatever identity the latest StockInfo carries.
        /// </summary>
        private string Code;
        public string code {
            get {
                return this.Code;
            }
            set {
                if (this.Code != value) {
                    this.Code = value;
                    this.OnPropertyChanged("code");
                }
            }
        }

        private string Name;
        public string name {
            get {
                return this.Name;
            }
            set {
                if (this.Name != value) {
                    this.Name = value;
                    this.OnPropertyChanged("name");
                }
            }
        }

        /// <summary>
        /// currencyNo and jiaoyisuo have setters with notification, but Update in this file assigns
        /// neither of them.
        /// </summary>
        private string CurrencyNo;
        public string currencyNo {
            get {
                return this.CurrencyNo;
            }
            set {
                if (this.CurrencyNo != value) {
                    this.CurrencyNo = value;
                    this.OnPropertyChanged("currencyNo");
                }
            }
        }

        private string CurrencyName;
        public string currencyName {
            get {
                return this.CurrencyName;
            }
            set {
                if (this.CurrencyName != value) {
                    this.CurrencyName = value;
                    this.OnPropertyChanged("currencyName");
                }
            }
        }

        private string Jiaoyisuo;
        public string jiaoyisuo {
            get {
                return this.Jiaoyisuo;
            }
            set {
                if (this.Jiaoyisuo != value) {
                    this.Jiaoyisuo = value;
                    this.OnPropertyChanged("jiaoyisuo");
                }
            }
        }

        private string Jiaoyisuo_name;
        public string jiaoyisuo_name {
            get {
                return this.Jiaoyisuo_name;
            }
            set {
                if (this.Jiaoyisuo_name != value) {
                    this.Jiaoyisuo_name = value;
                    this.OnPropertyChanged("jiaoyisuo_name");
                }
            }
        }

        /// <summary>
        /// These are public fields, not properties. Assigning them raises no PropertyChanged, so a
        /// view that depends on a colour only repaints when some string property it watches also
        /// fires.
        /// </summary>
        public Color Color_currPrice;
        public Color Color_buyPrice;
        public Color Color_salePrice;
        public Color Color_highPrice;
        public Color Color_lowPrice;
        public Color Color_openPrice;
        public Color Color_closePrice;
        public Color Color_nominalPrice;
        public Color Color_upDown;
        /// <summary>
        /// upColor, downColor, changeColor and sameColor are copied from the StockInfo as they are.
        /// This class holds them and does not choose between them.
        /// </summary>
        public Color upColor;
        public Color downColor;
        public Color changeColor;
        public Color sameColor;
        #endregion

        /// <summary>
        /// Fixed text with no setter. It cannot be changed after construction, and it raises no
        /// notifications.
        /// </summary>
        private string Up = "C";
        public string up {
            get {
                return Up;
            }
        }
        /// <summary>
        /// Fixed companion to up, also exposed read-only.
        /// </summary>
        private string Down = "P";
        public string down {
            get {
                return Down;
            }
        }

        /// <summary>
        /// A single strike price shared by both groups: Update writes it from both the "R" and "F"
        /// branches. Whichever kind of update arrives last decides what it shows.
        /// </summary>
        private string fOptionStrikePrice;
        public string FOptionStrikePrice {
            get {
                return fOptionStrikePrice;
            }
            set {
                if (fOptionStrikePrice != value) {
                    // A null or empty input is replaced with GlobalConstants.Market_Space_Char, so
                    // the stored value is never null or "" once it has been set through this
                    // property.
                    if (string.IsNullOrEmpty(value)) {
                        fOptionStrikePrice = GlobalConstants.Market_Space_Char;
                    } else {
                        fOptionStrikePrice = value;
                    }
                    // The equality check runs against the raw input, not the replaced one. So if
                    // the stored value is already Market_Space_Char and "" arrives, the two
                    // differ: the same placeholder is stored again and the event fires again.
                    this.OnPropertyChanged("FOptionStrikePrice");
                }
            }
        }
        #region F
        /// <summary>
        /// The F region mirrors the unsuffixed one property for property. Each member carries an F
        /// suffix in both its name and its notification string, and the same change and empty-input
        /// rules apply.
        /// </summary>
        private string CurrPriceF;
        public string currPriceF {
            get {
                return this.CurrPriceF;
            }
            set {
                if (this.CurrPriceF != value) {
                    this.CurrPriceF = value;
                    this.OnPropertyChanged("currPriceF");
                }
            }
        }

        private string UpDownF;
        public string upDownF {
            get {
                return this.UpDownF;
            }
            set {
                if (this.UpDownF != value) {
                    this.UpDownF = value;
                    this.OnPropertyChanged("upDownF");
                }
            }
        }

        private string UpDownPercentF;
        public string upDownPercentF {
            get {
                return this.UpDownPercentF;
            }
            set {
                if (this.UpDownPercentF != value) {
                    this.UpDownPercentF = value;
                    this.OnPropertyChanged("upDownPercentF");
                }
            }
        }

        private string BuyPriceF;
        public string buyPriceF {
            get {
                return this.BuyPriceF;
            }
            set {
                if (this.BuyPriceF != value) {
                    this.BuyPriceF = value;
                    this.OnPropertyChanged("buyPriceF");
                }
            }
        }

        private string BuyNumberF;
        public string buyNumberF {
            get {
                return this.BuyNumberF;
            }
            set {
                if (this.BuyNumberF != value) {
                    this.BuyNumberF = value;
                    this.OnPropertyChanged("buyNumberF");
                }
            }
        }

        private string SalePriceF;
        public string salePriceF {
            get {
                return this.SalePriceF;
            }
            set {
                if (this.SalePriceF != value) {
                    this.SalePriceF = value;
                    this.OnPropertyChanged("salePriceF");
                }
            }
        }

        private string SaleNumberF;
        public string saleNumberF {
            get {
                return this.SaleNumberF;
            }
            set {
                if (this.SaleNumberF != value) {
                    this.SaleNumberF = value;
                    this.OnPropertyChanged("saleNumberF");
                }
            }
        }

        private string CurrNumberF;
        public string currNumberF {
            get {
                return this.CurrNumberF;
            }
            set {
                if (this.CurrNumberF != value) {
                    this.CurrNumberF = value;
                    this.OnPropertyChanged("currNumberF");
                }
            }
        }

        private string TotalNumberF;
        public string totalNumberF {
            get {
                return this.TotalNumberF;
            }
            set {
                // Same rule as totalNumber: "" is ignored and null is accepted.
                if (this.TotalNumberF != value && value != "") {
                    this.TotalNumberF = value;
                    this.OnPropertyChanged("totalNumberF");
                }
            }
        }

        private string TotalF;
        public string totalF {
            get {
                return this.TotalF;
            }
            set {
                if (this.TotalF != value) {
                    this.TotalF = value;
                    this.OnPropertyChanged("totalF");
                }
            }
        }

        private string HoldNumberF;
        public string holdNumberF {
            get {
                return this.HoldNumberF;
            }
            set {
                // Same rule as holdNumber: "" keeps the previous value and raises nothing.
                if (this.HoldNumberF != value && value != "") {
                    this.HoldNumberF = value;
                    this.OnPropertyChanged("holdNumberF");
                }
            }
        }

        private string OldNumberF;
        public string oldNumberF {
            get {
                return this.OldNumberF;
            }
            set {
                if (this.OldNumberF != value) {
                    this.OldNumberF = value;
                    this.OnPropertyChanged("oldNumberF");
                }
            }
        }

        /// <summary>
        /// The backing field HhighF sits behind the property highF. Notification uses "highF".
        /// </summary>
        private string HhighF;
        public string highF {
            get {
                return this.HhighF;
            }
            set {
                if (this.HhighF != value) {
                    this.HhighF = value;
                    this.OnPropertyChanged("highF");
                }
            }
        }

        private string LowF;
        public string lowF {
            get {
                return this.LowF;
            }
            set {
                if (this.LowF != value) {
                    this.LowF = value;
                    this.OnPropertyChanged("lowF");
                }
            }
        }

        private string MaxAddPriceF;
        public string maxAddPriceF {
            get {
                return this.MaxAddPriceF;
            }
            set {
                if (this.MaxAddPriceF != value) {
                    this.MaxAddPriceF = value;
                    this.OnPropertyChanged("maxAddPriceF");
                }
            }
        }

        private string MinReducePriceF;
        public string minReducePriceF {
            get {
                return this.MinReducePriceF;
            }
            set {
                if (this.MinReducePriceF != value) {
                    this.MinReducePriceF = value;
                    this.OnPropertyChanged("minReducePriceF");
                }
            }
        }

        private string OpenF;
        public string openF {
            get {
                return this.OpenF;
            }
            set {
                if (this.OpenF != value) {
                    this.OpenF = value;
                    this.OnPropertyChanged("openF");
                }
            }
        }

        private string CloseF;
        public string closeF {
            get {
                return this.CloseF;
            }
            set {
                if (this.CloseF != value) {
                    this.CloseF = value;
                    this.OnPropertyChanged("closeF");
                }
            }
        }

        private string TradePriceF;
        public string tradePriceF {
            get {
                return this.TradePriceF;
            }
            set {
                if (this.TradePriceF != value) {
                    this.TradePriceF = value;
                    this.OnPropertyChanged("tradePriceF");
                }
            }
        }

        private string OldCloseF;
        public string oldCloseF {
            get {
                return this.OldCloseF;
            }
            set {
                if (this.OldCloseF != value) {
                    this.OldCloseF = value;
                    this.OnPropertyChanged("oldCloseF");
                }
            }
        }

        private string OldTradePriceF;
        public string oldTradePriceF {
            get {
                return this.OldTradePriceF;
            }
            set {
                if (this.OldTradePriceF != value) {
                    this.OldTradePriceF = value;
                    this.OnPropertyChanged("oldTradePriceF");
                }
            }
        }

        private string AdvPriceF;
        public string advPriceF {
            get {
                return this.AdvPriceF;
            }
            set {
                if (this.AdvPriceF != value) {
                    this.AdvPriceF = value;
                    this.OnPropertyChanged("advPriceF");
                }
            }
        }

        private string CodeF;
        public string codeF {
            get {
                return this.CodeF;
            }
            set {
                if (this.CodeF != value) {
                    this.CodeF = value;
                    this.OnPropertyChanged("codeF");
                }
            }
        }

        private string NameF;
        public string nameF {
            get {
                return this.NameF;
            }
            set {
                if (this.NameF != value) {
                    this.NameF = value;
                    this.OnPropertyChanged("nameF");
                }
            }
        }

        private string CurrencyNoF;
        public string currencyNoF {
            get {
                return this.CurrencyNoF;
            }
            set {
                if (this.CurrencyNoF != value) {
                    this.CurrencyNoF = value;
                    this.OnPropertyChanged("currencyNoF");
                }
            }
        }

        private string CurrencyNameF;
        public string currencyNameF {
            get {
                return this.CurrencyNameF;
            }
            set {
                if (this.CurrencyNameF != value) {
                    this.CurrencyNameF = value;
                    this.OnPropertyChanged("currencyNameF");
                }
            }
        }

        private string JiaoyisuoF;
        public string jiaoyisuoF {
            get {
                return this.JiaoyisuoF;
            }
            set {
                if (this.JiaoyisuoF != value) {
                    this.JiaoyisuoF = value;
                    this.OnPropertyChanged("jiaoyisuoF");
                }
            }
        }

        private string Jiaoyisuo_nameF;
        public string jiaoyisuo_nameF {
            get {
                return this.Jiaoyisuo_nameF;
            }
            set {
                if (this.Jiaoyisuo_nameF != value) {
                    this.Jiaoyisuo_nameF = value;
                    this.OnPropertyChanged("jiaoyisuo_nameF");
                }
            }
        }

        /// <summary>
        /// These F colour fields get no notification either. Update writes them only in the "F"
        /// branch.
        /// </summary>
        public Color Color_currPriceF;
        public Color Color_buyPriceF;
        public Color Color_salePriceF;
        public Color Color_highPriceF;
        public Color Color_lowPriceF;
        public Color Color_openPriceF;
        public Color Color_closePriceF;
        public Color Color_nominalPriceF;
        public Color Color_upDownF;
        public Color upColorF;
        public Color downColorF;
        public Color changeColorF;
        public Color sameColorF;

        /// <summary>
        /// The row-level colours are never written by Update. Whatever sets them elsewhere owns
        /// their values, and an "R" or "F" update leaves them untouched.
        /// </summary>
        public Color rowFontColor_market;
        public Color rowBackColor_market;
        public Color rowBorderColor_market;
        #endregion
        #endregion

        /// <summary>
        /// Copies one quote into either the unsuffixed or the F group, chosen by stock.FOptionType.
        /// Any other value, including a different letter case such as "r", changes nothing. A null
        /// stock throws NullReferenceException at the first check. Each string assignment goes
        /// through its setter, so only values that actually changed raise events.
        /// </summary>
        public void Update(StockInfo stock)
        {
            // Ordinal comparison: only exactly "R" selects this branch.
            if (stock.FOptionType == "R") {
                // Colours are assigned before any string property. Handlers fired by the string
                // setters further down therefore already see this update's colours.
                Color_buyPrice = stock.Color_currPrice;
                Color_salePrice = stock.Color_salePrice;
                Color_currPrice = stock.Color_currPrice;// currPrice
                Color_highPrice = stock.Color_highPrice;
                Color_lowPrice = stock.Color_lowPrice;
                Color_nominalPrice = stock.Color_nominalPrice;
                Color_closePrice = stock.Color_closePrice;
                Color_openPrice = stock.Color_openPrice;
                Color_upDown = stock.Color_upDown;
                upColor = stock.upColor;
                downColor = stock.downColor;
                changeColor = stock.changeColor;
                sameColor = stock.sameColor;

                // Written in both branches, so an "R" update followed by an "F" update leaves the
                // F strike price here.
                FOptionStrikePrice = stock.FOptionStrikePrice;
                currPrice = stock.currPrice;
                upDown = stock.upDown;
                upDownPercent = stock.upDownPercent;
                buyPrice = stock.buyPrice;
                buyNumber = stock.buyNumber;
                salePrice = stock.salePrice;
                saleNumber = stock.saleNumber;
                currNumber = stock.currNumber;
                // If stock.totalNumber is "", the setter keeps the previous total and holdNumber
                // likewise. All other fields in the group are replaced even when their new value
                // is empty.
                totalNumber = stock.totalNumber;
                total = stock.total;
                holdNumber = stock.holdNumber;
                oldNumber = stock.oldNumber;
                high = stock.high;
                low = stock.low;
                maxAddPrice = stock.maxAddPrice;
                minReducePrice = stock.minReducePrice;
                open = stock.open;
                close = stock.close;
                tradePrice = stock.tradePrice;
                oldClose = stock.oldClose;
                oldTradePrice = stock.oldTradePrice;
                advPrice = stock.advPrice;
                code = stock.code;
                name = stock.name;
                currencyName = stock.currencyName;
                jiaoyisuo_name = stock.jiaoyisuo_name;
            } else if (stock.FOptionType == "F") {
                // As in the "R" branch, colours go in first, so handlers raised by the F string
                // setters below read up-to-date F colours.
                Color_buyPriceF = stock.Color_currPrice;
                Color_salePriceF = stock.Color_salePrice;
                Color_currPriceF = stock.Color_currPrice;// currPrice
                Color_highPriceF = stock.Color_highPrice;
                Color_lowPriceF = stock.Color_lowPrice;
                Color_nominalPriceF = stock.Color_nominalPrice;
                Color_closePriceF = stock.Color_closePrice;
                Color_openPriceF = stock.Color_openPrice;
                Color_upDownF = stock.Color_upDown;
                upColorF = stock.upColor;
                downColorF = stock.downColor;
                changeColorF = stock.changeColor;
                sameColorF = stock.sameColor;

                // Shared with the "R" branch. See the note on the FOptionStrikePrice property
                // about how it replaces empty input.
                FOptionStrikePrice = stock.FOptionStrikePrice;
                currPriceF = stock.currPrice;
                upDownF = stock.upDown;
                upDownPercentF = stock.upDownPercent;
                buyPriceF = stock.buyPrice;
                buyNumberF = stock.buyNumber;
                salePriceF = stock.salePrice;
                saleNumberF = stock.saleNumber;
                currNumberF = stock.currNumber;
                // The empty-string guard on totalNumberF and holdNumberF applies here, so an empty
                // total in the incoming quote keeps the last F total on screen.
                totalNumberF = stock.totalNumber;
                totalF = stock.total;
                holdNumberF = stock.holdNumber;
                oldNumberF = stock.oldNumber;
                highF = stock.high;
                lowF = stock.low;
                maxAddPriceF = stock.maxAddPrice;
                minReducePriceF = stock.minReducePrice;
                openF = stock.open;
                closeF = stock.close;
                tradePriceF = stock.tradePrice;
                oldCloseF = stock.oldClose;
                oldTradePriceF = stock.oldTradePrice;
                advPriceF = stock.advPrice;
                codeF = stock.code;
                nameF = stock.name;
                currencyNameF = stock.currencyName;
                jiaoyisuo_nameF = stock.jiaoyisuo_name;
            }
        }
    }
}
