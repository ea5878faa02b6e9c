/*
 * Holds the data for one price level: display texts and the counts behind them for the buy and
 * sell sides, plus per-side stop flags and range types. The properties with setters raise
 * PropertyChanged only when the value really changes. The public numeric fields and the
 * auto-properties raise nothing. initData resets the row, Copy takes over working-order volumes
 * and stop flags from another row, and ExistStopOrder and InStopRegion answer per-direction
 * questions from those flags and range types.
 */
using System;
using System.ComponentModel;

namespace BaseLib.Bean
{
    public class DragOrderInfo : INotifyPropertyChanged
    {
        public int buySaleFlag = 1;
        private string Price;//价格
        public Decimal priceReal = 0;//真实价格
        /// <summary>
        /// A public field that also backs the buyFilledVol property; assigning the field directly
        /// changes the value without raising PropertyChanged.
        /// </summary>
        public int BuyFilledVol = 0;//已成交委买数量//买一档数量 -- 数字
        private string BuyOrderVol;//委托买入数量 -文案 //买一档数量 -- 文案
        /// <summary>
        /// The ...Real counts are plain public fields, so writing them notifies no listener; only
        /// the text properties such as buyOrderVol raise events.
        /// </summary>
        public int buyOrderVolReal = 0;//委托买入数量 - 真实数量
        public int saleOrderVolReal = 0;//委托卖出数量 - 真实数量
        public int buyVolReal = 0;//委买数量 - 真实数量
        public int saleVolReal = 0;//委卖数量 - 真实数量
        public event PropertyChangedEventHandler PropertyChanged;
        private string BuyVol;//委托买入数量
        private int SaleFilledVol = 0;//已成交委卖数量 //卖一档数量 -- 数字
        private string SaleOrderVol;//委托卖出数量 -文案 //卖一档数量 -- 文案
        private string SaleVol;//委托卖出数量
        /// <summary>
        /// Each setter compares with the stored value first (strings by content, ints by value) and
        /// raises its own name only on a change; assigning "5" over "5" raises nothing.
        /// </summary>
        public string price
        {
            set
            {
                if (this.Price != value)
                {
                    this.Price = value;
                    OnPropertyChanged("price");
                }
            }
            get { return this.Price; }
        }
        public int buyFilledVol
        {
            set
            {
                if (this.BuyFilledVol != value)
                {
                    this.BuyFilledVol = value;
                    OnPropertyChanged("buyFilledVol");
                }
            }
            get { return this.BuyFilledVol; }
        }
        public string buyOrderVol
        {
            set
            {
                if (this.BuyOrderVol != value)
                {
                    this.BuyOrderVol = value;
                    OnPropertyChanged("buyOrderVol");
                }
            }
            get { return this.BuyOrderVol; }
        }
        public string buyVol
        {
            set
            {
                if (this.BuyVol != value)
                {
                    this.BuyVol = value;
                    OnPropertyChanged("buyVol");
                }
            }
            get { return this.BuyVol; }
        }
        public int saleFilledVol
        {
            set
            {
                if (this.SaleFilledVol != value)
                {
                    this.SaleFilledVol = value;
                    OnPropertyChanged("saleFilledVol");
                }
            }
            get { return this.SaleFilledVol; }
        }
        public string saleOrderVol
        {
            set
            {
                if (this.SaleOrderVol != value)
                {
                    this.SaleOrderVol = value;
                    OnPropertyChanged("saleOrderVol");
                }
            }
            get { return this.SaleOrderVol; }
        }
        public string saleVol
        {
            set
            {
                if (this.SaleVol != value)
                {
                    this.SaleVol = value;
                    OnPropertyChanged("saleVol");
                }
            }
            get { return this.SaleVol; }
        }
        /// <summary>
        /// With no handler attached nothing is raised, but the setters have already stored their
        /// values.
        /// </summary>
        private void OnPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        public void initData()
        {
            // price becomes GlobalConstants.Market_Space_Char rather than an empty string. Values
            // that differ raise events through the properties, while the Real fields reset
            // silently. Range types, stop flags and buySaleFlag keep their values.
            this.price = GlobalConstants.Market_Space_Char;
            buyFilledVol = 0;
            buyOrderVol = "";
            buyOrderVolReal = 0;
            buyVol = "";
            buyVolReal = 0;
            priceReal = 0;
            saleFilledVol = 0;
            saleOrderVol = "";
            saleOrderVolReal = 0;
            saleVol = "";
            saleVolReal = 0;
        }

        public ClickOrderRangeType BuyRangeType { get; set; }
        public bool BuyStopLimitFlag { get; set; }
        public bool BuyStopMarketFlag { get; set; }
        public ClickOrderRangeType SaleRangeType { get; set; }
        public bool SaleStopLimitFlag { get; set; }
        public bool SaleStopMarketFlag { get; set; }

        /// <summary>
        /// Takes over only the working-order volumes (text and count) for both sides and the four
        /// stop flags; price, filled volumes, buyVol/saleVol and the range types stay as they are.
        /// A null source clears those same eight members instead.
        /// </summary>
        public void Copy(DragOrderInfo info)
        {
            try
            {
                if (info == null)
                {
                    buyOrderVol = "";
                    buyOrderVolReal = 0;
                    saleOrderVol = "";
                    saleOrderVolReal = 0;
                    BuyStopLimitFlag = false;
                    BuyStopMarketFlag = false;
                    SaleStopLimitFlag = false;
                    SaleStopMarketFlag = false;
                }
                else
                {
                    buyOrderVol = info.buyOrderVol;
                    buyOrderVolReal = info.buyOrderVolReal;
                    saleOrderVol = info.saleOrderVol;
                    saleOrderVolReal = info.saleOrderVolReal;
                    BuyStopLimitFlag = info.BuyStopLimitFlag;
                    BuyStopMarketFlag = info.BuyStopMarketFlag;
                    SaleStopLimitFlag = info.SaleStopLimitFlag;
                    SaleStopMarketFlag = info.SaleStopMarketFlag;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so members assigned before the failure
                // keep their new values and the caller gets no signal.
                GlobalFunctions.logException(ex);
            }
        }

        //是否存在条件止损单
        public bool ExistStopOrder(BuySellDirection direct)
        {
            // Example: with only SaleStopMarketFlag set, Buy gives false while Sell and Both give
            // true. Any other direction value returns false.
            if (direct == BuySellDirection.Buy)
                return BuyStopLimitFlag || BuyStopMarketFlag;
            else if (direct == BuySellDirection.Sell)
                return SaleStopLimitFlag || SaleStopMarketFlag;
            else if (direct == BuySellDirection.Both)
                return BuyStopLimitFlag || BuyStopMarketFlag || SaleStopLimitFlag || SaleStopMarketFlag;
            else
                return false;
        }
        //是否处于止损区域
        public bool InStopRegion(BuySellDirection direct)
        {
            // Both is not handled here and falls through to false, even when both range types are
            // Stop.
            if (direct == BuySellDirection.Buy)
                return BuyRangeType == ClickOrderRangeType.Stop;
            else if (direct == BuySellDirection.Sell)
                return SaleRangeType == ClickOrderRangeType.Stop;
            else
                return false;
        }
    }

}
