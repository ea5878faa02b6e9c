/*
 * Holds one row of a position query as properties a grid can bind to. Each value sits in one
 * private field. It is exposed by a lowercase property and, for fifteen values, also by an
 * override of a HoldInfoDetailBase property. Both setters of a pair write the same field and raise
 * PropertyChanged under both names, so a binding on either name refreshes. A setter does nothing
 * when the new value equals the stored one. The brush properties give grid cells their background
 * and text colors, setting buySale or BuySale also recomputes the inherited Direction, and
 * ClearValue blanks the two profit fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;

/**************************************************
 * 持仓查询的 Bean
 **************************************************/
namespace BaseLib.Bean
{
    /// <summary>
    /// 持仓表
    /// </summary>
    public partial class ChiCangDetailInfo : HoldInfoDetailBase, INotifyPropertyChanged
    {
        /// <summary>
        /// 事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 事件触发
        /// </summary>
        /// <param name="propertyName"></param>
        private void OnPropertyChanged(string propertyName)
        {
            // The event field is null while nothing has subscribed, so it is checked first;
            // without the check, the first property set on an unbound instance would throw
            // NullReferenceException.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// 交割日
        /// </summary>
        private string _deliveryDate;
        /// <summary>
        /// Shares _deliveryDate with the DeliveryDate override below, so both names are raised and
        /// a cell bound to either one updates.
        /// </summary>
        public string deliveryDate
        {
            get { return _deliveryDate; }
            set
            {
                if (_deliveryDate != value)
                {
                    _deliveryDate = value;
                    // The PascalCase name is raised alongside the lowercase one because the
                    // override DeliveryDate reads the same field; raising only one would leave
                    // bindings on the other name stale.
                    OnPropertyChanged("DeliveryDate");
                    OnPropertyChanged("deliveryDate");
                }
            }
        }
        /// <summary>
        /// 交易所
        /// </summary>
        private string Jiaoyisuo_code;
        /// <summary>
        /// The field behind this property is also read and written by the ExchangeCode override,
        /// which is why "ExchangeCode" is raised here as well.
        /// </summary>
        public string jiaoyisuo_code
        {
            get { return Jiaoyisuo_code; }
            set
            {
                if (Jiaoyisuo_code != value)
                {
                    Jiaoyisuo_code = value;
                    OnPropertyChanged("ExchangeCode");
                    OnPropertyChanged("jiaoyisuo_code");
                }
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        private string _name;
        /// <summary>
        /// String == compares by value, so setting the same text again raises nothing; a change
        /// from null to "" does count as a change and notifies.
        /// </summary>
        public string name
        {
            get { return _name; }
            set
            {
                if(_name!=value)
                {
                    _name = value;
                    OnPropertyChanged("name");
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// 平仓量
        /// </summary>
        public int pingcangVol = 0;

        #region 界面显示专用

        /// <summary>
        /// 以下实现3个色彩刷字段，因为使用的是afControl的自定义控件来显示持仓查询的
        /// 因此需要再bean中，有表示颜色的字段，供grid的cell自动根据这个字段判断，从而显示不同的颜色
        /// 其中：色彩刷的背景色，是由grid的cell自动根据这个刷片的值，生成（使用了cell的形状绘制了颜色）
        ///       而：字体色彩刷，grid的cell并没有直接支持，因此通过重绘cell的文本来实现的
        ///                      重绘的时候，根据字体色彩刷的值来显示不同颜色字体
        /// 表头的背景色彩刷
        private Brush headerbackcolor;
        /// <summary>
        /// Brush comparisons below use reference equality because System.Drawing.Brush does not
        /// overload ==, so assigning a new brush object of the same color still raises
        /// PropertyChanged and makes the grid repaint.
        /// </summary>
        public Brush headerBackColor
        { 
            get { return headerbackcolor; }
            set
            {
                if (headerbackcolor != value)
                {
                    headerbackcolor = value;
                    OnPropertyChanged("headerBackColor");
                }
            }
        }

        /// <summary>
        /// 表头的字体色彩刷
        /// </summary>
        private Brush headerfontcolor;
        public Brush headerFontColor
        {
            get { return headerfontcolor; }
            set
            {
                if (headerfontcolor != value)
                {
                    headerfontcolor = value;
                    OnPropertyChanged("headerFontColor");
                }
            }
        }

        /// <summary>
        /// 详细数据的背景色彩刷
        /// </summary>
        private Brush databackcolor;
        /// <summary>
        /// Background brush for the detail rows; like the header brushes it has no base-class
        /// counterpart, so only its own name is raised.
        /// </summary>
        public Brush dataBackColor
        {
            get { return databackcolor; }
            set
            {
                if (databackcolor != value)
                {
                    databackcolor = value;
                    OnPropertyChanged("dataBackColor");
                }
            }
        }

        /// <summary>
        /// 详细数据的字体色彩刷
        /// </summary>
        private Brush datafontcolor;
        /// <summary>
        /// The grid does not apply a font brush directly; a cell that redraws its text reads this
        /// value, so a change must be raised for the redraw to pick up the new color.
        /// </summary>
        public Brush dataFontColor
        {
            get { return datafontcolor; }
            set
            {
                if (datafontcolor != value)
                {
                    datafontcolor = value;
                    OnPropertyChanged("dataFontColor");
                }
            }
        }

        /// <summary>
        /// 单元格字体色彩刷
        /// </summary>
        private Brush cellfontcolor;
        /// <summary>
        /// cellFontColor, cellFontColor2 and cellFontColor3 are separate brushes with their own
        /// fields and notifications, so setting one leaves the other two unchanged.
        /// </summary>
        public Brush cellFontColor
        {
            get { return cellfontcolor; }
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
        /// 单元格字体色彩刷
        /// </summary>
        private Brush cellfontcolor2;
        public Brush cellFontColor2
        {
            get { return cellfontcolor2; }
            set
            {
                if (cellfontcolor2 != value)
                {
                    cellfontcolor2 = value;
                    OnPropertyChanged("cellFontColor2");
                }
            }
        }

        /// <summary>
        /// 单元格字体色彩刷
        /// </summary>
        private Brush cellfontcolor3;
        public Brush cellFontColor3
        {
            get { return cellfontcolor3; }
            set
            {
                if (cellfontcolor3 != value)
                {
                    cellfontcolor3 = value;
                    OnPropertyChanged("cellFontColor3");
                }
            }
        }
        #endregion


        /// <summary>
        /// 10. 委托流水号
        /// </summary>
        private string OrderNo;
        /// <summary>
        /// This property and the others below that raise a single name have no base-class override,
        /// so only the lowercase name is announced.
        /// </summary>
        public string orderNo
        {
            get { return OrderNo; }
            set
            {
                if (OrderNo != value)
                {
                    OrderNo = value;
                    OnPropertyChanged("orderNo");
                }
            }
        }

        /// <summary>
        /// 2. 资金账号
        /// </summary>
        private string _accountNo;
        public string accountNo
        {
            get { return _accountNo; }
            set
            {
                if(_accountNo!=value)
                {
                    _accountNo = value;
                    OnPropertyChanged("AccountNo");
                    OnPropertyChanged("accountNo");
                }
            }
        }


        /// <summary>
        /// 12.成交流水号
        /// </summary>
        private string FilledNo;
        public string filledNo
        {
            get { return FilledNo; }
            set
            {
                if (FilledNo != value)
                {
                    FilledNo = value;
                    OnPropertyChanged("filledNo");
                }
            }
        }


        /// <summary>
        /// 7. 合约号/股票代码
        /// </summary>
        private string _code;
        public string code
        {
            get { return _code; }
            set
            {
                if(_code!=value)
                {
                    _code = value;
                    OnPropertyChanged("code");
                    OnPropertyChanged("Code");
                }
            }
        }

        /// <summary>
        /// 8. 买/卖方向
        ///     @0--买入
        ///     @1--卖出
        /// </summary>
        private string _buySale;
        public string buySale
        {
            get { return _buySale; }
            set
            {
                if(_buySale!=value)
                {
                    // The field must hold the new value before the Direction conversion that
                    // follows, because that conversion reads it back through the buySale getter.
                    _buySale = value;
                    OnPropertyChanged("buySale");
                    OnPropertyChanged("BuySale");

                    //--转换为Direction
                    Direction = (BuySellDirection)GlobalFunctions.getBuySaleByName(buySale).Int();
                }
            }
        }

        /// <summary>
        /// 14. 持仓量
        /// </summary>
        private string OkNumber;
        /// <summary>
        /// Volume is kept as text, not a number; the HoldVol override reads and writes the same
        /// OkNumber field, so both names are raised.
        /// </summary>
        public string okNumber
        {
            get { return OkNumber; }
            set
            {
                if(OkNumber!=value)
                {
                    OkNumber = value;
                    OnPropertyChanged("okNumber");
                    OnPropertyChanged("HoldVol");
                }
            }
        }


        /// <summary>
        /// 15. 成交均价
        /// </summary>
        private string OkAdvPrice;
        /// <summary>
        /// Shares OkAdvPrice with the HoldPrice override, which is why "HoldPrice" is raised here
        /// too.
        /// </summary>
        public string okAdvPrice
        {
            get { return OkAdvPrice; }
            set
            {
                if (OkAdvPrice != value)
                {
                    OkAdvPrice = value;
                    OnPropertyChanged("okAdvPrice");
                    OnPropertyChanged("HoldPrice");
                }
            }
        }


        /// <summary>
        /// 23. 投机标志
        ///     @0--投机    @1--套保
        /// </summary>
        private string Toubao;
        public string toubao
        {
            get { return Toubao; }
            set
            {
                if (Toubao != value)
                {
                    Toubao = value;
                    OnPropertyChanged("toubao");
                }
            }
        }


        /// <summary>
        /// 股指独有
        ///     @0--穿仓单
        ///     @1--正常单
        /// </summary>
        private string ChicangType;
        /// <summary>
        /// Shares ChicangType with the HoldType override, so both names are raised.
        /// </summary>
        public string chicangType
        {
            get { return ChicangType; }
            set
            {
                if (ChicangType != value)
                {
                    ChicangType = value;
                    OnPropertyChanged("HoldType");
                    OnPropertyChanged("chicangType");
                }
            }
        }

        /// <summary>
        /// 股指 独有
        ///       @1--普通合约
        ///       @2--套利合约
        /// </summary>
        private string ZuheType;
        public string zuheType
        {
            get { return ZuheType; }
            set
            {
                if (ZuheType != value)
                {
                    ZuheType = value;
                    OnPropertyChanged("zuheType");
                }
            }
        }



        #region 以下几个字段跟行情关联密切

        /// <summary>
        /// 9. 代码类别
        /// </summary>
        private string _codeType;
        public string codeType
        {
            get { return _codeType; }
            set
            {
                if(_codeType!=value)
                {
                    _codeType = value;
                    OnPropertyChanged("codeType");
                    OnPropertyChanged("CodeType");
                }
            }
        }

        /// <summary>
        /// 19. 交易场所
        /// </summary>
        private string TradeAddress;
        public string tradeAddress
        {
            get { return TradeAddress; }
            set
            {
                if (TradeAddress != value)
                {
                    TradeAddress = value;
                    OnPropertyChanged("tradeAddress");
                }
            }
        }


        /// <summary>
        /// 20. 本地号
        /// </summary>
        private string LocalNo;
        public string localNo
        {
            get { return LocalNo; }
            set
            {
                if (LocalNo != value)
                {
                    LocalNo = value;
                    OnPropertyChanged("localNo");
                }
            }
        }


        /// <summary>
        /// 18. 系统号
        /// </summary>
        private string SystemNo;
        public string systemNo
        {
            get { return SystemNo; }
            set
            {
                if (SystemNo != value)
                {
                    SystemNo = value;
                    OnPropertyChanged("systemNo");
                }
            }
        }

        /// <summary>
        /// 17. 交易账户
        /// </summary>
        private string TradeAccountNo;
        public string tradeAccountNo
        {
            get { return TradeAccountNo; }
            set
            {
                if (TradeAccountNo != value)
                {
                    TradeAccountNo = value;
                    OnPropertyChanged("tradeAccountNo");
                }
            }
        }


        /// <summary>
        /// 4. 键
        /// </summary>
        private string Key;
        public string key
        {
            get { return Key; }
            set
            {
                if (Key != value)
                {
                    Key = value;
                    OnPropertyChanged("key");
                }
            }
        }


        /// <summary>
        /// 16. 浮动盈亏
        /// </summary>
        private string PreFuYing;
        /// <summary>
        /// Shares PreFuYing with the FloatingPL override; ClearValue clears this field through this
        /// setter.
        /// </summary>
        public string preFuYing
        {
            get { return PreFuYing; }
            set
            {
                if (PreFuYing != value)
                {
                    PreFuYing = value;
                    OnPropertyChanged("preFuYing");
                    OnPropertyChanged("FloatingPL");
                }
            }
        }

        /// <summary>
        /// 当日浮盈
        /// </summary>
        private string TodayFuYing;
        /// <summary>
        /// Shares TodayFuYing with the TodayTotalProfit override; ClearValue also resets this one.
        /// </summary>
        public string todayFuYing
        {
            get { return TodayFuYing; }
            set
            {
                if (TodayFuYing != value)
                {
                    TodayFuYing = value;
                    OnPropertyChanged("TodayTotalProfit");
                    OnPropertyChanged("todayFuYing");
                }
            }
        }

        /// <summary>
        /// 单笔盈亏
        /// </summary>
        private string SingleYingKui;
        public string singleYingKui
        {
            get { return SingleYingKui; }
            set
            {
                if (SingleYingKui != value)
                {
                    SingleYingKui = value;
                    OnPropertyChanged("singleYingKui");
                }
            }
        }
        #endregion



        ////////////////////////////////////////////////////////////
        //以下是 WebT4 里批量持仓接口返回数据中的特有字段定义
        ////////////////////////////////////////////////////////////

        /// <summary>
        /// 开仓价格
        /// </summary>
        private string _openPrice;
        public string openPrice
        {
            get { return _openPrice; }
            set
            {
                if(_openPrice!=value)
                {
                    _openPrice = value;
                    OnPropertyChanged("openPrice");
                    OnPropertyChanged("OpenPrice");
                }
            }
        }

        /// <summary>
        /// 二次开仓算法权利金(单独期权才有)
        /// </summary>
        private string Royalty;
        public string royalty
        {
            get { return Royalty; }
            set
            {
                if (Royalty != value)
                {
                    Royalty = value;
                    OnPropertyChanged("royalty");
                }
            }
        }

        /// <summary>
        /// 期权价值 = 市值
        /// </summary>
        private string _optionValue;
        public string optionValue
        {
            get { return _optionValue; }
            set
            {
                if(_optionValue!=value)
                {
                    _optionValue = value;
                    OnPropertyChanged("OptionValue");
                    OnPropertyChanged("optionValue");
                }
            }
        }

        /// <summary>
        /// 期权收益 = 盈亏
        /// </summary>
        private string OptionProfit;
        public string optionProfit
        {
            get { return OptionProfit; }
            set
            {
                if(OptionProfit!=value)
                {
                    OptionProfit = value;
                    OnPropertyChanged("optionProfit");
                }
            }
        }

        /// <summary>
        /// 昨价 或者 当前价？
        /// PS: 期权保证金也用到了这个字段
        /// </summary>
        private string CurrPrice;
        /// <summary>
        /// Shares CurrPrice with the LatestPrice override, so both names are raised on change.
        /// </summary>
        public string currPrice
        {
            get { return CurrPrice; }
            set
            {
                if (CurrPrice != value)
                {
                    CurrPrice = value;
                    OnPropertyChanged("currPrice");
                    OnPropertyChanged("LatestPrice");
                }
            }
        }

        /// <summary>
        /// 保证金
        /// </summary>
        private string HoldMargin;
        public string holdMargin
        {
            get { return HoldMargin; }
            set
            {
                if (HoldMargin != value)
                {
                    HoldMargin = value;
                    OnPropertyChanged("holdMargin");
                }
            }
        }


        /// <summary>
        /// 清楚客户端自己赛选定义的值
        /// </summary>
        public void ClearValue()
        {
            // Any exception raised here, including one thrown by a PropertyChanged handler, is
            // passed to GlobalFunctions.logException and not rethrown.
            try
            {
                // Each assignment goes through the public setter, so it raises
                // preFuYing/FloatingPL and todayFuYing/TodayTotalProfit; if a field already holds
                // "", that setter returns and raises nothing.
                preFuYing = "";
                todayFuYing = "";
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        #region 继承HoldInfoDetailBase的属性实现

        /// <summary>
        /// Each override below is the PascalCase view of a field the lowercase property already
        /// owns; it writes the same field and raises both names, so the two views stay in step.
        /// </summary>
        public override string Code {
            get
            {
                return _code;
            }
            set
            {
                // An early return on an equal value keeps an unchanged write from raising events;
                // for example, setting Code to the text it already holds raises nothing.
                if (_code == value) return;

                _code = value;
                OnPropertyChanged("Code");
                OnPropertyChanged("code");
            }
        }

        /// <summary>
        /// Reads and writes _name, the same field as name.
        /// </summary>
        public override string Name {
            get
            {
                return _name;
            }
            set
            {
                if (_name == value) return;

                _name = value;
                OnPropertyChanged("Name");
                OnPropertyChanged("name");
            }
        }

        /// <summary>
        /// Mirrors the buySale setter: the field is stored, both names are raised, and then
        /// Direction is recomputed.
        /// </summary>
        public override string BuySale {
            get
            {
                return _buySale;
            }
            set
            {
                if (_buySale == value) return;

                _buySale = value;

                // These events go out before Direction is updated, so a handler that reads
                // Direction during this event still sees the previous direction.
                OnPropertyChanged("BuySale");
                OnPropertyChanged("buySale");

                //--转换为Direction
                Direction = (BuySellDirection)GlobalFunctions.getBuySaleByName(buySale).Int();
            }
        }

        /// <summary>
        /// HoldVol has no field of its own; it maps onto OkNumber, the field behind okNumber.
        /// </summary>
        public override string HoldVol {
            get
            {
                return OkNumber;
            }
            set
            {
                if (OkNumber == value) return;

                OkNumber = value;
                OnPropertyChanged("HoldVol");
                OnPropertyChanged("okNumber");
            }
        }

        /// <summary>
        /// Reads and writes _openPrice, the same field as openPrice.
        /// </summary>
        public override string OpenPrice {
            get
            {
                return _openPrice;
            }
            set
            {
                if (_openPrice == value) return;

                _openPrice = value;
                OnPropertyChanged("OpenPrice");
                OnPropertyChanged("openPrice");
            }
        }


        /// <summary>
        /// FloatingPL maps onto PreFuYing, so a value set here appears through preFuYing as well.
        /// </summary>
        public override string FloatingPL
        {
            get
            {
                return PreFuYing;
            }
            set
            {
                if (PreFuYing == value) return;

                PreFuYing = value;

                OnPropertyChanged("FloatingPL");
                OnPropertyChanged("preFuYing");
            }
        }

        /// <summary>
        /// HoldPrice maps onto OkAdvPrice, the field behind okAdvPrice.
        /// </summary>
        public override string HoldPrice
        {
            get
            {
                return OkAdvPrice;
            }
            set
            {
                if (OkAdvPrice == value) return;

                OkAdvPrice = value;

                OnPropertyChanged("HoldPrice");
                OnPropertyChanged("okAdvPrice");
            }
        }

        /// <summary>
        /// The getter and the equality check go through currPrice, which returns the CurrPrice
        /// field, so they see the same value as a direct field read.
        /// </summary>
        public override string LatestPrice {
            get
            {
                return currPrice;
            }
            set
            {
                if (currPrice == value) return;

                CurrPrice = value;
                OnPropertyChanged("currPrice");
                OnPropertyChanged("LatestPrice");
            }
        }

        /// <summary>
        /// TodayTotalProfit maps onto TodayFuYing, so ClearValue empties it as well.
        /// </summary>
        public override string TodayTotalProfit {
            get
            {
                return TodayFuYing;
            }
            set
            {
                if (TodayFuYing == value) return;

                TodayFuYing = value;

                OnPropertyChanged("todayFuYing");
                OnPropertyChanged("TodayTotalProfit");
            }
        }

        public override string DeliveryDate {
            get
            {
                return _deliveryDate;
            }
            set
            {
                if (_deliveryDate == value) return;

                _deliveryDate = value;
                OnPropertyChanged("deliveryDate");
                OnPropertyChanged("DeliveryDate");
            }
        }

        /// <summary>
        /// HoldType maps onto ChicangType, the field behind chicangType.
        /// </summary>
        public override string HoldType {
            get
            {
                return ChicangType;
            }
            set
            {
                if (ChicangType == value) return;

                ChicangType = value;

                OnPropertyChanged("chicangType");
                OnPropertyChanged("HoldType");
            }
        }

        /// <summary>
        /// Reads through the codeType getter but writes _codeType directly, so only this setter's
        /// own two events are raised.
        /// </summary>
        public override string CodeType {
            get
            {
                return codeType;
            }
            set
            {
                if (codeType == value) return;

                _codeType = value;
                OnPropertyChanged("codeType");
                OnPropertyChanged("CodeType");
            }
        }

        /// <summary>
        /// ExchangeCode maps onto Jiaoyisuo_code, the field behind jiaoyisuo_code.
        /// </summary>
        public override string ExchangeCode {
            get
            {
                return Jiaoyisuo_code;
            }
            set
            {
                if (Jiaoyisuo_code == value) return;

                Jiaoyisuo_code = value;
                OnPropertyChanged("jiaoyisuo_code");
                OnPropertyChanged("ExchangeCode");
            }
        }

        /// <summary>
        /// Compares through the accountNo getter and writes _accountNo directly; the result matches
        /// what the lowercase setter does.
        /// </summary>
        public override string AccountNo {
            get
            {
                return accountNo;
            }
            set
            {
                if (accountNo == value) return;

                _accountNo = value;
                OnPropertyChanged("accountNo");
                OnPropertyChanged("AccountNo");
            }
        }


        /// <summary>
        /// Compares through optionValue and writes _optionValue, then raises both names.
        /// </summary>
        public override string OptionValue {
            get
            {
                return optionValue;
            }
            set
            {
                if (optionValue == value) return;

                _optionValue = value;
                OnPropertyChanged("optionValue");
                OnPropertyChanged("OptionValue");
            }
        }

        #endregion
    }
}
