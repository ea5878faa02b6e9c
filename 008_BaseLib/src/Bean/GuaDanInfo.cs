using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Media;

namespace BaseLib.Bean
{
    public partial class GuaDanInfo : TradeDataInfoBase, INotifyPropertyChanged
    {

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }



#endregion
        private string Jiaoyisuo_code;

        private string Name;

        private string CurrencyNo;

        private string CurrencyName;














        private string OrderNo;

        private string AccountNo;

        private string Status;

        private string Code;

        private string BuySale;
        public string buySale
        {
            get { return BuySale; }
            set
            {
                if (BuySale != value)
                {
                    BuySale = value;
                    OnPropertyChanged("buySale");
                    Direction = (BuySellDirection)GlobalFunctions.getBuySaleByName(buySale).Int();
                }
            }
        }

        public BuySellDirection Direction { get; set; }

        private string AddReduce;
        public string AddReduceText
        {
            get
            {
                if (BaseLib.TradeType.Stock.Contains(TradeDataType) || TradeDataType == BaseLib.TradeType.Futures)
                {
                    return "";
                }
                return addReduce;
            }
        }

        private string TradePrice;

        private string TradeNumber;

        private string OkNumber;

        private string Code2;

        private string maxShow;

        private string minQty;

        private string OkAdvPrice;

        private string Time;


        private string Toubao;

        private string OrderType;

        private string PriceType;

        private string ReduceType;

        private string TradeType;

        private string TriggerMethod;

        private string TriggerCondition;

        private string TriggerPrice;

        private string ValidDate;

        private string validDateValue;
        public string ValidDateValue
        {
            get { return validDateValue; }
            set
            {
                if (validDateValue != value)
                {
                    validDateValue = value;
                    OnPropertyChanged("ValidDateValue");
                    if (this.jiaoyisuo_code == "NASD")
                    {
                        if (validDateValue == "1")
                        {
                            ValidDateText = "panel_tradingSection_chk_tradingSection_not_allow".ResourceValue();
                        }
                        else
                        {
                            ValidDateText = "panel_tradingSection_chk_tradingSection_allow".ResourceValue();
                        }
                        OnPropertyChanged("ValidDateText");
                    }
                }
            }
        }
        public string ValidDateText
        {
            get;
            private set;
        }
        private string SubmitTime;

        private string Date;

        private string XiadanUser;

        private string ChedanUser;

        private string ChedanTime;

        private string ResponseInfo;

        private string TradeAddress;

        private string LocalNo;

        private string SystemNo;

        private string TradeAccountNo;

        private string MenberNo;

        private string XiweiNo;

        private string StopAddPrice;

        private string StopReducePrice;

        private string Shouxufei;

        private string Numbers;

        //ipAddress
        private string IpAddress;

        //branchCd
        private string BranchCd;

        //userId
        private string UserId;

        //originalPrice                   //原始价格
        private string OriginalPrice;

        //conditionPrice                  //条件价格
        private string ConditionPrice;

        //fillType                        //成交类型
        private string FillType;

        //conditionType                   //条件价格类型
        private string ConditionType;

        //errorCd                         //错误码
        private string ErrorCd;

        //restNumber                      //剩余数量
        private string RestNumber;

        //yingsunNo                       //止损单ID
        private string YingsunNo;
        /// <summary>
        /// 策略编号
        /// </summary>
        private string StrategyId;

        private string orderTradeType;

        public string OrderTradeType
        {
            get { return orderTradeType; }
            set
            {
                if (orderTradeType != value)
                {
                    orderTradeType = value;
                    OnPropertyChanged("OrderTradeType");
                }
            }
        }

        private decimal sellFreezenMoney;

        public decimal SellFreezenMoney
        {
            get { return sellFreezenMoney; }
            set
            {
                if (sellFreezenMoney != value)
                {
                    sellFreezenMoney = value;
                    OnPropertyChanged("SellFreezenMoney");
                }
            }
        }
    }
}
