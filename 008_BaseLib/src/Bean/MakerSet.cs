/*
 * Holds the run state and settings of one market-making pairing. These are the main contract, a
 * futures detail and a stock detail, each linked to its live quote object, plus price limits, the
 * list of placed orders and the last seen order-book values kept for change detection. Changing
 * IsRunning switches the localised status text and pushes it to the main contract's MakerStatus.
 * Setting MinChangePrice derives dotLen from its decimal places.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib.Bean
{
    /// <summary>
    /// 做市设置
    /// </summary>
    public partial class MakerSet
    {
        #region 启动过程
        private bool isRunning;
        
        /// <summary>
        /// 是否处于当前场次开启状态
        /// </summary>
        public bool IsRunning
        {
            get { return isRunning; }
            set
            {
                // The guard means a repeated start or stop leaves the status text and mainStock
                // untouched.
                if (isRunning != value)
                {
                    isRunning = value;
                    if (isRunning)
                    {
                        // Status text comes from localised resources, so it follows the current
                        // language rather than a fixed string.
                        status = GlobalFunctions.getTxtByKey("FormMakerMain_MakerSet_Status_Start");
                    }
                    else
                    {
                        status = GlobalFunctions.getTxtByKey("FormMakerMain_MakerSet_Status_Stop");
                    }
                    // 当前主合约的做市界面(从上往下第一栏的状态同步显示)
                    mainStock.MakerStatus = status;
                }
            }
        }

        /// <summary>
        /// 是否在交易时间内
        /// </summary>
        public bool isInTradeTimeFlag = true;

        /// <summary>
        /// Initialised to the stop text so Status reads as stopped before IsRunning is ever set.
        /// Because isRunning starts false, setting IsRunning to false first changes nothing.
        /// </summary>
        private string status = GlobalFunctions.getTxtByKey("FormMakerMain_MakerSet_Status_Stop");
        /// <summary>
        /// 做市状态
        /// </summary>
        public string Status
        {
            get { return status; }
        }

        #endregion

        #region 市场行情变化标识
        /// <summary>
        /// 市场行情变化标识
        /// </summary>
        public bool hasMarketChanged = true;

        /// <summary>
        /// 期指_申买板档价格
        /// </summary>
        public string oldBuyPriceFuture = "";

        /// <summary>
        /// 期指_申买板档量
        /// </summary>
        public string oldBuyNumberFuture = "";

        /// <summary>
        /// 期指_申卖板档价格
        /// </summary>
        public string oldSalePriceFuture = "";

        /// <summary>
        /// 期指_申卖板档量
        /// </summary>
        public string oldSaleNumberFuture = "";

        /// <summary>
        /// 现股_申买板档价格
        /// </summary>
        public string oldBuyPriceStock = "";

        /// <summary>
        /// 现股_申买板档量
        /// </summary>
        public string oldBuyNumberStock = "";

        /// <summary>
        /// 现股_申卖板档价格
        /// </summary>
        public string oldSalePriceStock = "";

        /// <summary>
        /// 现股_申卖板档量
        /// </summary>
        public string oldSaleNumberStock = "";

        #endregion

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserId { get; set; }

        #region KEY：二级菜单：做市状态监控（主）
        /// <summary>
        /// KeyId
        /// </summary>
        public string KeyId { get; set; }
        #endregion

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 主合约代码
        /// </summary>
        public string Code { get; set; }

        #region 主界面保存
        /// <summary>
        /// 比价公式
        /// </summary>
        public string PriceFormula { get; set; }
        /// <summary>
        /// 有效小数位
        /// </summary>
        public int dotLen { get; private set; }

        decimal minChangePrice;
        /// <summary>
        /// 最小变动价
        /// </summary>
        public decimal MinChangePrice
        {
            get { return minChangePrice; }
            set
            {
                if (minChangePrice != value)
                {
                    minChangePrice = value;
                    // Counts the significant decimals of the tick size after dropping trailing
                    // zeros. For example, 0.05 gives "05" and so 2, 0.50 gives "5" and so 1, and a
                    // whole number such as 1 has no '.' and gives 0. dotLen is only recomputed
                    // when the value actually changes.
                    dotLen = minChangePrice.ToString().Contains(".") ? minChangePrice.ToString().Split('.')[1].TrimEnd('0').Length : 0;
                }
            }
        }
        #endregion
        /// <summary>
        /// 界面不保存
        /// </summary>
        public decimal BuyPriceDifference { get; set; }
        public decimal SellPriceDifference { get; set; }
        public decimal BuyUpperLimit { get; set; }
        public decimal SellUpperLimit { get; set; }
        /// <summary>
        /// 最大价差
        /// </summary>
        public decimal MaxPriceDifference { get; set; }
        public decimal MaxOnceOrderQuantity { get; set; }
        public List<DateTime[]> RunTimeList { get; set; }

        private MakerSetDeatil futureDetail;
        /// <summary>
        /// 期指
        /// </summary>
        public MakerSetDeatil FutureDetail
        {
            get { return futureDetail; }
            set 
            {
                this.futureDetail = value;
                // Setting FutureDetail replaces marketFuture with the quote looked up by the
                // detail's code. A null detail fails on the code access, and reassigning the same
                // detail repeats the lookup because there is no equality guard.
                this.marketFuture = GlobalFunctions.getStockInfoFutures(this.futureDetail.code);
            }
        }
        private MakerSetDeatil stockDetail;
        /// <summary>
        /// 现股
        /// </summary>
        public MakerSetDeatil StockDetail
        {
            get { return stockDetail; }
            set 
            {
                this.stockDetail = value;
                // Same pattern for the stock side, but the quote comes from the Hong Kong stock
                // lookup rather than the futures one.
                this.marketStock = GlobalFunctions.getStockInfoStockHK(this.stockDetail.code);
            }
        }
                
        /// <summary>
        /// 申报板档是否发生变化
        /// </summary>
        public bool hasOrderStatusChanged;

        /// <summary>
        /// 下一次可以发生变化的时间
        /// </summary>
        public DateTime NextChangeTime { get; set; }

        /// <summary>
        /// 期指行情
        /// </summary>
        public StockInfo marketFuture;

        /// <summary>
        /// 现股行情
        /// </summary>
        public StockInfo marketStock;

        /// <summary>
        /// 买卖板档数量是否一致
        /// </summary>
        public bool buySaleOrderVolSameFlag = true;

        /// <summary>
        /// 记录初始化时现股锁仓数量
        /// </summary>
        public int stockHoldInit = 0;
        /// <summary>
        /// 更新之前对冲头寸的期指买量
        /// </summary>
        public int oldHoldVolBuyFuture = 0;
        /// <summary>
        /// 更新之前对冲头寸的期指卖量
        /// </summary>
        public int oldHoldVolSaleFuture = 0;
        /// <summary>
        /// 已挂申报列表
        /// </summary>
        public List<WeiTuoInfo> orderedList = new List<WeiTuoInfo>();

        /// <summary>
        /// 主合约信息
        /// </summary>
        public StockInfo mainStock;

        /// <summary>
        /// 数据异常标识
        /// </summary>
        public bool hasDataException = false;

        /// <summary>
        /// 大单处理开关（保留 现在没用）
        /// </summary>
        public decimal paramP1 = 1;
        /// <summary>
        /// 现股价处理开关（保留 现在没用）
        /// </summary>
        public decimal paramP2 = 1;
        /// <summary>
        /// 期指价处理开关
        /// </summary>
        public decimal paramC = 0;
    }
}
