using System.ComponentModel;
using System.Windows.Media;

namespace BaseLib.bean
{
    /// <summary>
    /// 资金申请数据用于资金申请可查询列表的显示
    /// </summary>
    public class MoneyApplyDisplayInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// These are WPF System.Windows.Media brushes, unlike the System.Drawing brushes in
        /// ConditionOrderInfo.
        /// </summary>
        private Brush headerbackcolor;
        private Brush headerfontcolor;
        private Brush databackcolor;
        private Brush datafontcolor;
        private string SequenceNo;
        private string ApplyDateTime;
        private string ApplyStatus;

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // The handler is copied first, so an unsubscribe between the check and the call cannot
            // make it null.
            PropertyChangedEventHandler handler = this.PropertyChanged;

            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// 表头颜色
        /// </summary>
        public Brush headerBackColor
        {
            get { return this.headerbackcolor; }
            set
            {
                // Brushes compare by reference, so a new brush of the same colour still notifies.
                if (this.headerbackcolor != value)
                {
                    this.headerbackcolor = value;
                    this.OnPropertyChanged("headerBackColor");
                }
            }
            
        }

        /// <summary>
        /// 表头文字颜色
        /// </summary>
        public Brush headerFontColor
        {
            get { return this.headerfontcolor; }
            set
            {
                if(this.headerfontcolor != value)
                {
                    this.headerfontcolor = value;
                    this.OnPropertyChanged("headerFontColor");
                }
            }
           
        }

        /// <summary>
        /// 数据行背景颜色
        /// </summary>
        public Brush dataBackColor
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

        /// <summary>
        /// 数据行文本颜色
        /// </summary>
        public Brush dataFontColor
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
        /// 资金账户
        /// AccountNo
        /// </summary>
        public string clientNo { get; set; }

        /// <summary>
        /// 申请类型
        /// ApplyType
        /// 1:入金
        ///-1:出金
        /// </summary>
        public string type { get; set; }

        /// <summary>
        /// 入金方式
        /// PayMode
        /// 1入金,2出金,3调拨
        /// </summary>
        public string inMethod { get; set; }

        /// <summary>
        /// 用途
        /// </summary>
        public string moneyUsing { get; set; }

        /// <summary>
        /// 币种
        /// Currency
        /// </summary>
        public string currencyNo { get; set; }

        /// <summary>
        /// 金额
        /// Money
        /// </summary>
        public decimal money { get; set; }

        /// <summary>
        /// 入金银行
        /// 
        /// 现金，工商，中行，增金方
        /// 
        /// 调转金额,客户持仓资金,客户流动资金,客户信用资金,中间户质押资金,中间户流动资金,中间户冻结资金,部分流动资金,风险准备金,交易手续费,印花税,客户保证金,投资者平仓盈亏,投资者持仓盈亏,客户资金余额
        /// </summary>
        public string inBankName { get; set; }

        /// <summary>
        /// 入金户名
        /// </summary>
        public string inUserName { get; set; }

        /// <summary>
        /// 入金卡号
        /// InAccountName
        /// </summary>
        public string inAccountNo { get; set; }

        /// <summary>
        /// 出金银行
        /// 
        /// 现金，工商，中行，增金方
        /// (非)客户持仓资金,客户流动资金,客户信用资金,中间户质押资金,中间户流动资金,中间户冻结资金,部分流动资金,风险准备金,交易手续费,印花税,客户保证金,投资者平仓盈亏,投资者持仓盈亏,客户资金余额
        /// </summary>
        public string outBankName { get; set; }

        /// <summary>
        /// 出金卡号
        /// OutAccountNo
        /// </summary>
        public string outAccountNo { get; set; }

        /// <summary>
        /// 摘要
        /// Memo
        /// </summary>
        public string memo { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        public string sequenceNo
        {
            get { return SequenceNo;  }
            set
            {
                // Only sequenceNo, applyDateTime, applyStatus and the four colours notify.
                // Changing clientNo, money or any other auto-property after binding leaves the
                // view stale.
                if(SequenceNo != value)
                {
                    SequenceNo = value;
                    this.OnPropertyChanged("sequenceNo");
                }
            }
        }

        /// <summary>
        /// 出金账户名
        /// OutUserName
        /// </summary>
        public string outUserName { get; set; }

        /// <summary>
        /// 申请时间
        /// ApplyAppTime    应用申请时间格式： yyyyMMddHHmmss
        /// HHmmss	存托申请时间格式： HHmmss
        /// </summary>
        public string applyDateTime
        {
            get { return ApplyDateTime; }
            set
            {
                if(ApplyDateTime != value)
                {
                    // Stored as given with no parsing, so both documented formats can appear in
                    // one list. Ordering them as text compares a 14-character value with a
                    // 6-character one.
                    ApplyDateTime = value;
                    this.OnPropertyChanged("applyDateTime");
                }
            }
        }

        /// <summary>
        /// 申请状态
        /// ApplyStatus
        /// 0：未审核（默认状态）    0	未审核
        ///1：页面提交审核    1	待审核
        ///2：银期已审核    2	待处理
        ///3：第三方审核    3	处理中
        ///4：第三方审核 ==》用于待应用审核处理    4	已处理
        ///5：系统已审核    5	已审核
        ///6：页面取消审核    6	已拒绝
        ///7：申请撤单    7	已撤销
        ///8：申请部撤    8	已部撤
        ///9：已撤销    9	已超时
        ///10：已部撤
        ///11：资金操作中    11	充值中
        ///12：充值成功    12	已充值
        ///13：充值失败
        ///14：回滚成功
        ///15:回滚失败    15	充值失败
        /// </summary>
        public string applyStatus
        {
            get { return ApplyStatus; }
            set
            {
                // Status codes are compared as text, so "1" and "01" are distinct values and
                // switching between them notifies.
                if(ApplyStatus != value)
                {
                    ApplyStatus = value;
                    this.OnPropertyChanged("applyStatus");
                }
            }
        }
    }
}
