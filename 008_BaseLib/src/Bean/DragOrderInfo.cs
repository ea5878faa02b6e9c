using System;
using System.ComponentModel;


namespace BaseLib.Bean
{
    /// <summary>
    /// 快速委托窗口专用的Info
    /// 增加了 INotifyPropertyChanged 相关的代码实现
    /// </summary>
    public partial class DragOrderInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// 事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;




        /// <summary>
        /// 报价
        /// </summary>
        private string Price;


        /// <summary>
        /// 买方在委单量
        /// </summary>
        private string BuyOrderVol;

        /// <summary>
        /// 买方在委单量(用于存放真实的委单数量)
        /// </summary>
        public int buyOrderVolReal = 0;
        
        /// <summary>
        /// 卖方在委单量(用于存放真实的委单数量)
        /// </summary>
        public int saleOrderVolReal = 0;


        /// <summary>
        /// 买方数量
        /// </summary>
        private string BuyVol;

        /// <summary>
        /// 台帐买入数量，用于好多判断
        /// </summary>
        public int buyVolReal = 0;


        

        /// <summary>
        /// 卖方在委单量
        /// </summary>
        private string SaleOrderVol;


        /// <summary>
        /// 卖方数量
        /// </summary>
        private string SaleVol;

        /// <summary>
        /// 台帐卖出数量，用于好多判断
        /// </summary>
        public int saleVolReal = 0;

        /// <summary>
        /// 买卖方向显示标志,默认为买方显示
        /// </summary>
        public int buySaleFlag = 1;

         
        /// <summary>
        /// 报价
        /// </summary>
        public decimal priceReal = 0M;





        /// <summary>
        /// 点价区域
        /// </summary>
        public ClickOrderRangeType BuyRangeType { get; set; }

        /// <summary>
        /// 买方止损止盈-止损限价
        /// </summary>
        public bool BuyStopLimitFlag { get; set; }
        

        /// <summary>
        /// 买方止损止盈-止损市价
        /// </summary>
        public bool BuyStopMarketFlag { get; set; }

        /// <summary>
        /// 点价区域
        /// </summary>
        public ClickOrderRangeType SaleRangeType { get; set; }

        /// <summary>
        /// 卖方止损止盈-止损限价
        /// </summary>
        public bool SaleStopLimitFlag { get; set; }
        
        /// <summary>
        /// 卖方止损止盈-止损市价
        /// </summary>
        public bool SaleStopMarketFlag { get; set; }


        /// <summary>
        /// 复制一个DragOrderInfo的内容
        /// </summary>
        /// <param name="info"></param>
        public void Copy(DragOrderInfo info)
        {
            // Exceptions from change handlers are logged and swallowed, which can leave the copy
            // only partly done.
            try
            {
                // A null source clears exactly the fields the else branch copies: resting volumes
                // and stop flags. Price, filled and ledger volumes and range types are never
                // touched by Copy.
                if (null == info)
                {
                    buyOrderVol = "";
                    buyOrderVolReal = 0;
                    saleOrderVol = "";
                    saleOrderVolReal = 0;
                    //订单类型单独处理
                    BuyStopLimitFlag = false;
                    BuyStopMarketFlag = false;
                    SaleStopLimitFlag = false;
                    SaleStopMarketFlag = false;
                }
                else
                {//复制相关
                    buyOrderVol = info.buyOrderVol;
                    buyOrderVolReal = info.buyOrderVolReal;
                    saleOrderVol = info.saleOrderVol;
                    saleOrderVolReal = info.saleOrderVolReal;
                    //订单类型单独处理
                    BuyStopLimitFlag = info.BuyStopLimitFlag;
                    BuyStopMarketFlag = info.BuyStopMarketFlag;
                    SaleStopLimitFlag = info.SaleStopLimitFlag;
                    SaleStopMarketFlag = info.SaleStopMarketFlag;
                }
            }
            catch (Exception ex)
            {
                //--记录LOG
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 当前方向  是否存在 止损止盈锁定档
        /// </summary>
        /// <param name="direct">方向</param>
        /// <returns>是否存在止损止盈锁定档</returns>
        public bool ExistStopOrder(BuySellDirection direct)
        {
            // Both checks all four flags; any other direction returns false.
            if (direct == BuySellDirection.Buy)
            {
                return BuyStopLimitFlag || BuyStopMarketFlag;
            }
            else if (direct == BuySellDirection.Sell)
            {
                return SaleStopLimitFlag || SaleStopMarketFlag;
            }
            else if (direct == BuySellDirection.Both)
            {
                return (BuyStopLimitFlag || BuyStopMarketFlag || SaleStopLimitFlag || SaleStopMarketFlag);
            }

            return false;
        }

        /// <summary>
        /// 当前方向是否属于止损区域
        /// </summary>
        /// <param name="direct">方向</param>
        /// <returns>当前方向是否属于止损区域</returns>
        public bool InStopRegion(BuySellDirection direct)
        {
            // Unlike ExistStopOrder, Both is not handled here and falls through to false, as does
            // any other direction.
            if (direct == BuySellDirection.Buy)
            {
                return BuyRangeType == ClickOrderRangeType.Stop;
            }
            else if (direct == BuySellDirection.Sell)
            {
                return SaleRangeType == ClickOrderRangeType.Stop;
            }

            return false;
        }
    }
}
