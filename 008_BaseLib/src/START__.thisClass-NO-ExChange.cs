namespace BaseLib
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Media;

    /// <summary>
    /// One position row bound to the screen. Each property setter raises PropertyChanged only when
    /// the value actually changes, and that event is what refreshes the row.
    /// </summary>
    public partial class ChiCangInfoEx : INotifyPropertyChanged
    {
        private string buySale;
        private string volume;
        private string entryPrice;
        private string Jiaoyisuo_code;
        private string Name;
        private string CurrencyNo;
        private string CurrencyName;
        private System.Windows.Media.Brush headerbackcolor;
        private System.Windows.Media.Brush headerfontcolor;
        private System.Windows.Media.Brush databackcolor;
        private System.Windows.Media.Brush datafontcolor;
        private string AccountNo;
        private string Code;
        private string TotalHoldBuyNumber;
        private string TotalHoldSaleNumber;
        private string TotalHoldBuyAdvPrice;
        private string TotalHoldSaleAdvPrice;
        private string TodayHoldBuyNumber;
        private string TodayHoldSaleNumber;
        private string CodeType;
        private string TradeAddress;
        private string TradeAccountNo;
        private string Fuying;
        private string Commission;
        private string NetProfit;
        private string ZhisunZhiyingFlag;
        private string HoldType;
        private string OpenPrice;
        private string TodayTotalProfit;
        private string Royalty;
        private string OptionValue;
        private string OptionProfit;
        private string CurrPrice;
        private string HoldMargin;
        private string PLOrderCnt;
        private string lOrderCnt;
        private string pOrderCnt;
        private string tlOrderCnt;
        private string nearLOrderString;
        private string nearPOrderString;

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot cause a null reference.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public string BuySale
        {
            get
            {
                return this.buySale;
            }
            set
            {
                // String comparison here is by value, so assigning equal text again raises no
                // event.
                if (this.buySale != value)
                {
                    this.buySale = value;
                    this.OnPropertyChanged("BuySale");
                }
            }
        }

        public string Volume
        {
            get
            {
                return this.volume;
            }
            set
            {
                if (this.volume != value)
                {
                    this.volume = value;
                    this.OnPropertyChanged("Volume");
                }
            }
        }

        public string EntryPrice
        {
            get
            {
                return this.entryPrice;
            }
            set
            {
                if (this.entryPrice != value)
                {
                    this.entryPrice = value;
                    this.OnPropertyChanged("EntryPrice");
                }
            }
        }

        /// <summary>
        /// The name passed to OnPropertyChanged must match the public property name exactly,
        /// including case, or bound cells will not refresh. Here that name is "jiaoyisuo_code", not
        /// the field name.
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

        /// <summary>
        /// The notification uses "name", the property, not "Name", the backing field.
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

        public System.Windows.Media.Brush headerBackColor
        {
            get
            {
                return this.headerbackcolor;
            }
            set
            {
                // Brush has no value equality, so this compares references. Assigning a different
                // brush instance of the same colour still raises a change.
                if (this.headerbackcolor != value)
                {
                    this.headerbackcolor = value;
                    this.OnPropertyChanged("headerBackColor");
                }
            }
        }

        public System.Windows.Media.Brush headerFontColor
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

        public System.Windows.Media.Brush dataBackColor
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

        public System.Windows.Media.Brush dataFontColor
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

        public string totalHoldBuyNumber
        {
            get
            {
                return this.TotalHoldBuyNumber;
            }
            set
            {
                if (this.TotalHoldBuyNumber != value)
                {
                    this.TotalHoldBuyNumber = value;
                    this.OnPropertyChanged("totalHoldBuyNumber");
                }
            }
        }

        public string totalHoldSaleNumber
        {
            get
            {
                return this.TotalHoldSaleNumber;
            }
            set
            {
                if (this.TotalHoldSaleNumber != value)
                {
                    this.TotalHoldSaleNumber = value;
                    this.OnPropertyChanged("totalHoldSaleNumber");
                }
            }
        }

        public string totalHoldBuyAdvPrice
        {
            get
            {
                return this.TotalHoldBuyAdvPrice;
            }
            set
            {
                if (this.TotalHoldBuyAdvPrice != value)
                {
                    this.TotalHoldBuyAdvPrice = value;
                    this.OnPropertyChanged("totalHoldBuyAdvPrice");
                }
            }
        }





        public string totalHoldSaleAdvPrice
        {
            get
            {
                return this.TotalHoldSaleAdvPrice;
            }
            set
            {
                if (this.TotalHoldSaleAdvPrice != value)
                {
                    this.TotalHoldSaleAdvPrice = value;
                    this.OnPropertyChanged("totalHoldSaleAdvPrice");
                }
            }
        }

        public string todayHoldBuyNumber
        {
            get
            {
                return this.TodayHoldBuyNumber;
            }
            set
            {
                if (this.TodayHoldBuyNumber != value)
                {
                    this.TodayHoldBuyNumber = value;
                    this.OnPropertyChanged("todayHoldBuyNumber");
                }
            }
        }

        public string todayHoldSaleNumber
        {
            get
            {
                return this.TodayHoldSaleNumber;
            }
            set
            {
                if (this.TodayHoldSaleNumber != value)
                {
                    this.TodayHoldSaleNumber = value;
                    this.OnPropertyChanged("todayHoldSaleNumber");
                }
            }
        }

        /// <summary>
        /// 品种类型
        /// </summary>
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

        public string fuying
        {
            get
            {
                return this.Fuying;
            }
            set
            {
                if (this.Fuying != value)
                {
                    this.Fuying = value;
                    this.OnPropertyChanged("fuying");
                }
            }
        }

        public string commission
        {
            get
            {
                return this.Commission;
            }
            set
            {
                if (this.Commission != value)
                {
                    this.Commission = value;
                    this.OnPropertyChanged("commission");
                }
            }
        }

        public string netProfit
        {
            get
            {
                return this.NetProfit;
            }
            set
            {
                if (this.NetProfit != value)
                {
                    this.NetProfit = value;
                    this.OnPropertyChanged("netProfit");
                }
            }
        }

        public string zhisunZhiyingFlag
        {
            get
            {
                return this.ZhisunZhiyingFlag;
            }
            set
            {
                if (this.ZhisunZhiyingFlag != value)
                {
                    this.ZhisunZhiyingFlag = value;
                    this.OnPropertyChanged("zhisunZhiyingFlag");
                }
            }
        }

        public string holdType
        {
            get
            {
                return this.HoldType;
            }
            set
            {
                if (this.HoldType != value)
                {
                    this.HoldType = value;
                    this.OnPropertyChanged("holdType");
                }
            }
        }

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

        public string todayTotalProfit
        {
            get
            {
                return this.TodayTotalProfit;
            }
            set
            {
                if (this.TodayTotalProfit != value)
                {
                    this.TodayTotalProfit = value;
                    this.OnPropertyChanged("todayTotalProfit");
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

        public void ClearValue()
        {
            try
            {
                // The values go through the setters, so clearing raises change events. Values
                // already empty stay quiet, while values that were null become empty and do raise
                // an event.
                this.fuying = "";
                this.todayTotalProfit = "";
            }
            catch (System.Exception ex)
            {
                // Exceptions thrown by PropertyChanged subscribers during the clear end up here
                // and are logged. The second field is left uncleared if the first notification
                // throws.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Auto-properties with no notification; changing either does not refresh the row.
        /// </summary>
        public string deliveryDate { get; set; }

        public int status { get; set; }

        #region 挂单信息

        //正反向卖出挂单数量之和
        public string plOrderCnt
        {
            get
            {
                return this.PLOrderCnt;
            }
            set
            {
                if (this.PLOrderCnt != value)
                {
                    this.PLOrderCnt = value;
                    this.OnPropertyChanged("plOrderCnt");
                }
            }
        }
        //反向卖出挂单数量之和
        public string LOrderCnt
        {
            get
            {
                return this.lOrderCnt;
            }
            set
            {
                if (this.lOrderCnt != value)
                {
                    this.lOrderCnt = value;
                    this.OnPropertyChanged("LOrderCnt");
                }
            }
        }
        //正向卖出挂单数量之和
        public string POrderCnt
        {
            get
            {
                return this.pOrderCnt;
            }
            set
            {
                if (this.pOrderCnt != value)
                {
                    this.pOrderCnt = value;
                    this.OnPropertyChanged("POrderCnt");
                }
            }
        }

        /// <summary>
        /// Raises "TLOrderCnt", matching the property name rather than the lower-case field.
        /// </summary>
        public string TLOrderCnt
        {
            get
            {
                return this.tlOrderCnt;
            }
            set
            {
                if (this.tlOrderCnt != value)
                {
                    this.tlOrderCnt = value;
                    this.OnPropertyChanged("TLOrderCnt");
                }
            }
        }

        //近期反向挂单
        public string NearLOrderString
        {
            get
            {
                return this.nearLOrderString;
            }
            set
            {
                if (this.nearLOrderString != value)
                {
                    this.nearLOrderString = value;
                    this.OnPropertyChanged("NearLOrderString");
                }
            }
        }
        //近期正向挂单
        public string NearPOrderString
        {
            get
            {
                return this.nearPOrderString;
            }
            set
            {
                if (this.nearPOrderString != value)
                {
                    this.nearPOrderString = value;
                    this.OnPropertyChanged("NearPOrderString");
                }
            }
        }
        //特定反向挂单列表
        public List<bean.YingSunSetInfo> LOrderDataList { get; set; } = new List<bean.YingSunSetInfo>();
        //特定正向挂单列表
        public List<bean.YingSunSetInfo> POrderDataList { get; set; } = new List<bean.YingSunSetInfo>();

        #endregion
    }

    /// <summary>
    /// Wraps a typed payload in a NetInfo for its text output.
    /// </summary>
    public class NetInfo<T> : CommonClassLib.NetInfo where T: CommonClassLib.NetParent
    {
        public T Value { get; set; }

        public override string MyToString()
        {
            try
            {
                // With no Value, infoT keeps whatever it held before.
                if (this.Value != null)
                {
                    this.infoT = this.Value.MyToString();
                }
                return base.MyToString();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            // If formatting Value throws, the exception is logged and the base output is returned
            // as it stands.
            return base.MyToString();
        }
    }
    /// <summary>
    /// 客户端 数据报
    /// </summary>
    public class ClientNetInfo : CommonClassLib.NetInfo
    {
        /// <summary>
        /// 与某数据报对应的账户类型
        /// </summary>
        public ZDUserType UserType { get; private set; }

        /// <summary>
        /// The account type is fixed at construction and cannot be changed later, because the
        /// setter is private.
        /// </summary>
        public ClientNetInfo(ZDUserType type) {
            this.UserType = type;
        }
    }
}
