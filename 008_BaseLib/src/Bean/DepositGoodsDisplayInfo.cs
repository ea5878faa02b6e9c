namespace BaseLib.bean
{
    using System.ComponentModel;

    /// <summary>
    /// 存货申请
    /// </summary>
    public class DepositGoodsDisplayInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// Only these three values notify. The auto-properties below change without raising
        /// PropertyChanged.
        /// </summary>
        private string SeqNo;
        private string ApplyDateTime;
        private string Status;
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local so an unsubscribe between the check and the call
            // cannot make it null.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));

        }

        /// <summary>
        /// 110 FundAccount
        /// </summary>
        public string clientNo { get; set; }

        /// <summary>
        /// 501 ApplyType
        /// 1:存入
        /// -1:提出
        /// </summary>
        public string type { get; set; }

        /// <summary>
        /// 1405 FundId
        /// </summary>
        public string accountNo { get; set; }

        /// <summary>
        /// 155 StockCode
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// 160 StockName
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 215 Quantity
        /// </summary>
        public string quantity { get; set; }

        /// <summary>
        /// 20 MatterNo
        /// 2长期质押 1滚动质押 3入金 4转托管  5货币转换 6银期转账 8投资收益 9转帐 A补扣费 C成交回报  D资金成交  E交保证金  F申报费 G杂项、调整 I取保证金 J撤单解冻 L回购 M分仓 N担保品  R转质押股票
        /// 先进先出 后进先出
        /// 担保品处分时发送的流水原因为：处分担保品（11） 担保品处分回滚时发送的流水原因为：处分担保品回滚（12）
        /// 国结申请-1  						国结申请退回-2
        /// 资金不足（未冻结）-3（预约自动-1）	资金不足（已冻结）-4（预约自动失败）
        /// 可重试-1	 						不可重试-0
        /// </summary>
        public string memo { get; set; }

        /// <summary>
        /// SettleType
        /// </summary>
        public string payWay { get; set; }

        /// <summary>
        /// SettleExecQty
        /// </summary>
        public string settleMoney { get; set; }

        /// <summary>
        /// 150 OppositeName
        /// </summary>
        public string opponentInfo { get; set; }

        /// <summary>
        /// 序号
        /// SequenceNo
        /// </summary>
        public string seqNo
        {
            get { return this.SeqNo; }
            set
            {
                // Compared as strings, so re-assigning the same text raises nothing.
                if (this.SeqNo != value)
                {
                    this.SeqNo = value;
                    this.OnPropertyChanged("seqNo");
                }
            }
        }

        /// <summary>
        /// 申请时间
        /// ApplyTime
        /// </summary>
        public string applyDateTime
        {
            get { return this.ApplyDateTime; }
            set
            {
                if (this.ApplyDateTime != value)
                {
                    this.ApplyDateTime = value;
                    this.OnPropertyChanged("applyDateTime");
                }
            }
        }

        /// <summary>
        /// 状态
        /// Status
        /// </summary>
        public string status
        {
            get { return this.Status; }
            set
            {
                // Status is kept as raw text and is not validated here.
                if (this.Status != value)
                {
                    this.Status = value;
                    this.OnPropertyChanged("status");
                }
            }
        }

    }
}
