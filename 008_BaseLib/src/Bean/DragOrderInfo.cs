/*
 * Holds one price row of the quick-order window. Each side has display strings that raise
 * PropertyChanged for the bound view, plus plain int fields holding the true counts used in
 * calculations, which raise nothing. The range type and stop-limit and stop-market flags for each
 * side drive ExistStopOrder and InStopRegion. initData resets the counts and display text for a
 * row. Copy moves only the resting-order volumes and the four stop flags from another row, or
 * clears them when given null.
 */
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
        /// 事件触发
        /// </summary>
        /// <param name="propertyName"></param>
        private void OnPropertyChanged(string propertyName)
        {
            // The null check covers the case with no subscribers, when the event field is null.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }



        /// <summary>
        /// 报价
        /// </summary>
        private string Price;
        /// <summary>
        /// Displayed price text; the numeric price lives in priceReal, which raises no event, so
        /// the two must be set together to stay consistent.
        /// </summary>
        public string price
        {
            get { return Price; }
            set
            {
                if (Price != value)
                {
                    Price = value;
                    OnPropertyChanged("price");
                }
            }
        }

        /// <summary>
        /// 买方已成交量
        /// </summary>
        private int BuyFilledVol;
        /// <summary>
        /// An int property, so the equality check is numeric; setting 0 again after initData raises
        /// nothing.
        /// </summary>
        public int buyFilledVol
        {
            get { return BuyFilledVol; }
            set
            {
                if (BuyFilledVol != value)
                {
                    BuyFilledVol = value;
                    OnPropertyChanged("buyFilledVol");
                }
            }
        }

        /// <summary>
        /// 买方在委单量
        /// </summary>
        private string BuyOrderVol;
        /// <summary>
        /// Resting buy volume as display text; buyOrderVolReal holds the numeric count and is not
        /// updated by this setter.
        /// </summary>
        public string buyOrderVol
        {
            get { return BuyOrderVol; }
            set
            {
                if (BuyOrderVol != value)
                {
                    BuyOrderVol = value;
                    OnPropertyChanged("buyOrderVol");
                }
            }
        }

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
        public string buyVol
        {
            get { return BuyVol; }
            set
            {
                if (BuyVol != value)
                {
                    BuyVol = value;
                    OnPropertyChanged("buyVol");
                }
            }
        }

        /// <summary>
        /// 台帐买入数量，用于好多判断
        /// </summary>
        public int buyVolReal = 0;


        /// <summary>
        /// 卖方已成交量
        /// </summary>
        private int SaleFilledVol;
        public int saleFilledVol
        {
            get { return SaleFilledVol; }
            set
            {
                if (SaleFilledVol != value)
                {
                    SaleFilledVol = value;
                    OnPropertyChanged("saleFilledVol");
                }
            }
        }
        

        /// <summary>
        /// 卖方在委单量
        /// </summary>
        private string SaleOrderVol;
        public string saleOrderVol
        {
            get { return SaleOrderVol; }
            set
            {
                if (SaleOrderVol != value)
                {
                    SaleOrderVol = value;
                    OnPropertyChanged("saleOrderVol");
                }
            }
        }


        /// <summary>
        /// 卖方数量
        /// </summary>
        private string SaleVol;
        public string saleVol
        {
            get { return SaleVol; }
            set
            {
                if (SaleVol != value)
                {
                    SaleVol = value;
                    OnPropertyChanged("saleVol");
                }
            }
        }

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


        /// 初始化所有数据
        public void initData()
        {
            // Price is reset to GlobalConstants.Market_Space_Char, not an empty string, while the
            // volume texts are reset to "".
            price = GlobalConstants.Market_Space_Char;
            // Only the display properties raise PropertyChanged; the *Real fields are plain
            // fields, so a view bound to the row sees only the property resets.
            buyFilledVol = 0;
            buyOrderVol = "";
            buyOrderVolReal = 0;
            buyVol = "";
            buyVolReal = 0;
            priceReal = 0.0M;
            saleFilledVol = 0;
            saleOrderVol = "";
            saleOrderVolReal = 0;
            saleVol = "";
            saleVolReal = 0;
        }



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
            // Any exception, for example from a PropertyChanged handler, is logged through
            // GlobalFunctions.logException, so the copy may stop partway.
            try
            {
                // A null source clears the resting volumes and all four stop flags, so this row
                // ends up with no orders and no stop orders.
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
                    // Only the resting-order volumes and stop flags are copied; price, filled
                    // volumes, buy and sell volumes and the range types keep this row's own
                    // values.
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
            // Either stop flag on the asked side counts; for example, Buy with only
            // BuyStopMarketFlag true returns true.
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
                // Both returns true if any one of the four flags is set.
                return (BuyStopLimitFlag || BuyStopMarketFlag || SaleStopLimitFlag || SaleStopMarketFlag);
            }

            // Any direction other than Buy, Sell or Both returns false.
            return false;
        }

        /// <summary>
        /// 当前方向是否属于止损区域
        /// </summary>
        /// <param name="direct">方向</param>
        /// <returns>当前方向是否属于止损区域</returns>
        public bool InStopRegion(BuySellDirection direct)
        {
            // Only Buy and Sell are checked against their own range type; Both falls through to
            // false even when a side is in the Stop range.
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
