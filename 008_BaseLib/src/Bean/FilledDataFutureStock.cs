using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.ComponentModel;

namespace BaseLib.Bean
{
    /// <summary>
    /// 自动做市报表成交信息
    /// </summary>
    public partial class FilledDataFutureStock : INotifyPropertyChanged
    {
        /// <summary>
        /// 现股与期货配对状态
        /// </summary>
        public bool matchedFlag = false;
        /// <summary>
        /// 成交时间
        /// </summary>
        private string FilledDateTime;
        /// <summary>
        /// 期指交易所
        /// </summary>
        public string futureExchange { get; set; }
        /// <summary>
        /// 期指代码
        /// </summary>
        private string FutureCode;

        /// <summary>
        /// 期指申报编号
        /// </summary>
        private string FutureOrderNo;

        /// <summary>
        /// 期指买卖方向
        /// </summary>
        private string FutureBuySale;

        /// <summary>
        /// 期指方向名称
        /// </summary>
        private string futureBuySaleName;

        /// <summary>
        /// 期指成交编号
        /// </summary>
        private string FutureFilledNo;

        /// <summary>
        /// 期指成交价格
        /// </summary>
        private string FutureFilledPrice;

        /// <summary>
        /// 期指成交量
        /// </summary>
        private string FutureFilledVol;

        /// <summary>
        /// 期指管理费
        /// </summary>
        private string FutureFilledFee;

        /// <summary>
        /// 期指浮盈
        /// </summary>
        private string FutureFuYing;

        /// <summary>
        /// 现股交易所
        /// </summary>
        public string stockExchange { get; set; }
        /// <summary>
        /// 现股代码
        /// </summary>
        private string StockCode { get; set; }

        /// <summary>
        /// 现股申报编号（本地厅）
        /// </summary>
        public string stockOrderNo { get; set; }

        /// <summary>
        /// 保存现股申报的本地编号
        /// </summary>
        private string StockLocalNo;

        /// <summary>
        /// 保存现股申报的系统编号
        /// </summary>
        public string stockSystemNo { get; set; }

        /// <summary>
        /// 现股买卖方向
        /// </summary>
        public string stockBuySale { get; set; }

        /// <summary>
        /// 现股申报委托量
        /// </summary>
        public string stockOrderVol { get; set; }

        /// <summary>
        /// 现股平均成交价
        /// </summary>
        private string StockFilledPriceAvg;

        /// <summary>
        /// 现股成交量
        /// </summary>
        private string StockFilledVol;

        /// <summary>
        /// 现股管理费
        /// </summary>
        private string StockFilledFee;

        /// <summary>
        /// 现股浮盈
        /// </summary>
        private string StockFuYing;

        /// <summary>
        /// 成交累计盈亏
        /// </summary>
        public string TotalProfit;



















        /// <summary>
        /// 属性值发生变化时触发
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

    }
}
