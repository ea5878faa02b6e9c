using System.Xml.Serialization;
using System.ComponentModel;

namespace BaseLib.Bean
{
    /// <summary>
    /// 成交查询（大表）
    /// </summary>
    public partial class ChengJiaoDetailInfo : TradeDataInfoBase, INotifyPropertyChanged
    {
        /// <summary>
        /// 属性值改变激发
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Backing fields use the capitalized name and properties the lowercase one. The string
        /// passed to OnPropertyChanged must be the public property name, or the grid binding misses
        /// the change.
        /// </summary>
        private string DeliveryDate;
        private string DeliveryDateDisplay;

        private string Name;
        private string CurrencyNo;
        private string CurrencyName;

        // Color 结构包含在 System.Drawing 中。
        // Brush 类也包含在 System.Drawing 中。
        private System.Drawing.Brush headerbackcolor;
        private System.Drawing.Brush headerfontcolor;
        private System.Drawing.Brush databackcolor;
        private System.Drawing.Brush datafontcolor;
        private System.Drawing.Brush cellfontcolor;
        private System.Drawing.Brush cellfontcolor2;

        private string OrderNo;

        private string AccountNo;

        /// <summary>
        /// filledNo, systemNo, orderNo, localNo and liuNo are stored separately. Setting one never
        /// updates another.
        /// </summary>
        private string FilledNo;

        private string AccountName;
        private string SystemNo;

        private string Code;
        private string BuySale;
        private string AddReduce;
        private string TradePrice;
        private string OkAdvPrice;
        /// <summary>
        /// Public field with no notification. Changing it does not refresh a bound grid.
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

        /// <summary>
        /// Kept apart from code. Setting HTSCode leaves code unchanged, and the reverse is also
        /// true.
        /// </summary>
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

        private string fillBrokerList;

        /// <summary>
        /// 做市商
        /// </summary>
        public string FillBrokerNameList { get; set; }

        /// <summary>
        /// Plain field with no notification, so a bound grid does not see changes to it.
        /// </summary>
        public int selfFilledNum; // 选中的自定义顺序
    }
}
