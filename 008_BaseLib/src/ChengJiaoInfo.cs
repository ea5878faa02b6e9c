/*
 * Holds one fill record as strings and brushes for a data-bound grid, with change notification for
 * each property that has a setter. Each property writes a private backing field that differs only
 * in letter case. It raises PropertyChanged under the lower-case property name only when the new
 * value differs. The two public fields ActOkAdvPrice and ActOkAdvNumber carry values without any
 * notification.
 */
namespace BaseLib
{
    using System.ComponentModel;
    using System.Windows.Media;
    using BaseLib.Bean;

    /// <summary>
    /// 成交数据对象
    /// </summary>
    public partial class ChengJiaoInfo : TradeDataInfoBase, INotifyPropertyChanged
    {
        /// <summary>
        /// 通知
        /// </summary>
        /// <param name="propertyName"></param>
        private void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, and the setter just stores the value.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #region 属性

        /// <summary>
        /// The private field Name is not a property, so descriptors and bindings see only the
        /// lower-case name; a BindingCollection sort on name compares text, not decimals.
        /// </summary>
        private string Name = null;
        /// <summary>
        /// 品种名称
        /// </summary>
        public string name
        {
            get { return this.Name; }
            set
            {
                // String != compares contents, so setting the same text again raises nothing,
                // while a change from null to "" does raise an event.
                if (this.Name != value)
                {
                    this.Name = value;
                    // The string passed here must match the property name exactly, or bound cells
                    // will not refresh; a rename has to change both.
                    this.OnPropertyChanged("name");
                }
            }
        }

        private string CurrencyNo = null;
        /// <summary>
        /// 币种 
        /// </summary>
        public string currencyNo
        {
            // The name currencyNo is not in ObjectPropertyCompare's text list, so sorting on this
            // column parses each value as a decimal.
            get { return this.CurrencyNo; }
            set
            {
                if (this.CurrencyNo != value)
                {
                    this.CurrencyNo = value;
                    this.OnPropertyChanged("currencyNo");
                }
            }
        }

        private string CurrencyName = null;
        /// <summary>
        /// 货币名称
        /// </summary>
        public string currencyName
        {
            get { return this.CurrencyName; }
            set
            {
                if (this.CurrencyName != value)
                {
                    this.CurrencyName = value;
                    // currencyName is in the comparer's text list and sorts as a plain string
                    // comparison.
                    this.OnPropertyChanged("currencyName");
                }
            }
        }


        private System.Windows.Media.Brush headerbackcolor = null;
        /// <summary>
        /// 标题背景色
        /// </summary>
        public System.Windows.Media.Brush headerBackColor
        {
            get { return this.headerbackcolor; }
            set
            {
                // Brush has no value equality here, so a new brush instance with the same colour
                // still counts as a change and raises the event.
                if (this.headerbackcolor != value)
                {
                    this.headerbackcolor = value;
                    this.OnPropertyChanged("headerBackColor");
                }
            }
        }

        private System.Windows.Media.Brush headerfontcolor = null;
        /// <summary>
        /// 标题字色
        /// </summary>
        public System.Windows.Media.Brush headerFontColor
        {
            get { return this.headerfontcolor; }
            set
            {
                if (this.headerfontcolor != value)
                {
                    this.headerfontcolor = value;
                    this.OnPropertyChanged("headerFontColor");
                }
            }
        }

        private System.Windows.Media.Brush databackcolor = null;
        /// <summary>
        /// 行背景颜色
        /// </summary>
        public System.Windows.Media.Brush dataBackColor
        {
            get { return this.databackcolor; }
            set
            {
                if (this.databackcolor != value)
                {
                    this.databackcolor = value;
                    this.OnPropertyChanged("dataBackColor");
                }
            }
        }

        private System.Windows.Media.Brush datafontcolor = null;
        /// <summary>
        /// 行字体颜色
        /// </summary>
        public System.Windows.Media.Brush dataFontColor
        {
            get { return this.datafontcolor; }
            set
            {
                if (this.datafontcolor != value)
                {
                    this.datafontcolor = value;
                    this.OnPropertyChanged("dataFontColor");
                }
            }
        }

        /// <summary>
        /// 单个单元格背景色
        /// </summary>
        private System.Windows.Media.Brush cellfontcolor = null;
        /// <summary>
        /// The existing summary for this pair of brushes sits above the field, not above the
        /// property.
        /// </summary>
        public System.Windows.Media.Brush cellFontColor
        {
            get { return this.cellfontcolor; }
            set
            {
                if (this.cellfontcolor != value)
                {
                    this.cellfontcolor = value;
                    this.OnPropertyChanged("cellFontColor");
                }
            }
        }

        /// <summary>
        /// 单个单元格字体色
        /// </summary>
        private System.Windows.Media.Brush cellfontcolor2 = null;
        /// <summary>
        /// A second per-cell brush with its own notification name, independent of cellFontColor.
        /// </summary>
        public System.Windows.Media.Brush cellFontColor2
        {
            get { return this.cellfontcolor2; }
            set
            {
                if (this.cellfontcolor2 != value)
                {
                    this.cellfontcolor2 = value;
                    this.OnPropertyChanged("cellFontColor2");
                }
            }
        }
        private string AccountNo = null;
        /// <summary>
        /// 账户编号
        /// </summary>
        public string accountNo
        {
            // accountNo is outside the comparer's text list, so a sort on it goes through the
            // decimal comparison and then the text tie-break.
            get { return this.AccountNo; }
            set
            {
                if (this.AccountNo != value)
                {
                    this.AccountNo = value;
                    this.OnPropertyChanged("accountNo");
                }
            }
        }

        private string Code = null;
        /// <summary>
        /// 品种号
        /// </summary>
        public string code
        {
            get { return Code; }
            set
            {
                if (this.Code != value)
                {
                    this.Code = value;
                    // code is one of the names the comparer treats as text.
                    this.OnPropertyChanged("code");
                }
            }
        }

        /// <summary>
        /// 多空方向
        /// </summary>
        private string BuySale = null;
        /// <summary>
        /// The direction is kept only as text; unlike the position class, no direction value is
        /// derived from it here.
        /// </summary>
        public string buySale
        {
            get { return BuySale; }
            set
            {
                if (this.BuySale != value)
                {
                    this.BuySale = value;
                    this.OnPropertyChanged("buySale");
                }
            }
        }
        private string AddReduce = null;
        /// <summary>
        /// Stored and notified exactly like the other string properties; no other member reads it.
        /// </summary>
        public string addReduce
        {
            get { return AddReduce; }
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
        /// 成交均价
        /// </summary>

        public string ActOkAdvPrice= null;
        /// <summary>
        /// 成交张数
        /// </summary>
        public string ActOkAdvNumber = null;


        /// <summary>
        /// Separate from the public ActOkAdvPrice field: only this property raises PropertyChanged,
        /// so a grid bound to okAdvPrice ignores writes to that field.
        /// </summary>
        private string OkAdvPrice = null;
        /// <summary>
        /// 成交均价
        /// </summary>
        public string okAdvPrice
        {
            get { return OkAdvPrice; }
            set
            {
                if (this.OkAdvPrice != value)
                {
                    this.OkAdvPrice = value;
                    this.OnPropertyChanged("okAdvPrice");
                }
            }
        }

        private string OkNumber = null;
        /// <summary>
        ///成交张数
        /// </summary>
        public string okNumber
        {
            // The count stays a string; any arithmetic on it has to parse it first.
            get { return OkNumber; }
            set
            {
                if (this.OkNumber != value)
                {
                    this.OkNumber = value;
                    this.OnPropertyChanged("okNumber");
                }
            }
        }

        private string Shouxufei = null;
        /// <summary>
        ///手续费
        /// </summary>
        public string shouxufei
        {
            get { return Shouxufei; }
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
        /// The time is held as text, and a sort on this column tries to parse it as a decimal
        /// before falling back to string order for equal parsed values.
        /// </summary>
        private string Time = null;
        /// <summary>
        ///时间
        /// </summary>
        public string time
        {
            get { return Time; }
            set
            {
                if (this.Time != value)
                {
                    this.Time = value;
                    this.OnPropertyChanged("time");
                }
            }
        }

        private string Jiaoyisuo_code = null;
        /// <summary>
        ///交易所编号
        /// </summary>
        public string jiaoyisuo_code
        {
            // Only the exchange code is stored here; no name for it is kept on this type.
            get { return Jiaoyisuo_code; }
            set
            {
                if (this.Jiaoyisuo_code != value)
                {
                    this.Jiaoyisuo_code = value;
                    this.OnPropertyChanged("jiaoyisuo_code");
                }
            }
        }

        private string TradeAddress = null;
        /// <summary>
        ///交割地
        /// </summary>
        public string tradeAddress
        {
            get { return TradeAddress; }
            set
            {
                if (this.TradeAddress != value)
                {
                    this.TradeAddress = value;
                    this.OnPropertyChanged("tradeAddress");
                }
            }
        }

        private string Royalty = null;
        public string royalty
        {
            // Like the other fields, it starts as null until a setter assigns it.
            get { return Royalty; }
            set
            {
                if (this.Royalty != value)
                {
                    this.Royalty = value;
                    this.OnPropertyChanged("royalty");
                }
            }
        }

        private string CodeType = null;
        /// <summary>
        /// 品种类型
        /// </summary>
        public string codeType
        {
            // The last property with notification in this type; all of them follow the same
            // compare, assign, then notify order.
            get { return CodeType; }
            set
            {
                if (this.CodeType != value)
                {
                    this.CodeType = value;
                    this.OnPropertyChanged("codeType");
                }
            }
        }
        #endregion
    }
}
