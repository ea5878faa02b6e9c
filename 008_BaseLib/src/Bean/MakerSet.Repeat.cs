/*
 * Holds the settings and running state of one maker configuration that pairs a futures detail with
 * a stock detail. Assigning FutureDetail or StockDetail also looks up the matching StockInfo into
 * marketFuture or marketStock. Changing IsRunning swaps the localized status text and copies it to
 * mainStock.MakerStatus, so mainStock must be assigned before that, or the setter throws. The
 * old-price, old-volume, flag and parameter fields carry no logic here and are read and written by
 * the caller.
 */
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BaseLib.Bean
{
    public class MakerSet
    {
        public string UserId { get; set; }
        public string KeyId { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public string PriceFormula { get; set; }
        private bool isRunning = false;
        public bool IsRunning
        {
            get { return isRunning; }
            set
            {
                // Only an actual change triggers the status update, so setting false while already
                // stopped does not touch mainStock.
                if (this.isRunning != value)
                {
                    this.isRunning = value;
                    if (this.isRunning)
                    {
                        status = GlobalFunctions.getTxtByKey("FormMakerMain_MakerSet_Status_Start");
                    }
                    else
                    {
                        status = GlobalFunctions.getTxtByKey("FormMakerMain_MakerSet_Status_Stop");
                    }
                    this.mainStock.MakerStatus = status;
                }
            }

        }

        /// <summary>
        /// Starts as the stop text to match isRunning's default of false, because the IsRunning
        /// setter updates status only on a change.
        /// </summary>
        private string status = GlobalFunctions.getTxtByKey("FormMakerMain_MakerSet_Status_Stop");
        public string Status
        {
            get { return status; }
        }

        private decimal minChangePrice;
        public int dotLen { get; private set; }
        public decimal MinChangePrice
        {
            get { return minChangePrice; }
            set
            {
                if (this.minChangePrice != value)
                {
                    this.minChangePrice = value;
                    // Counts the significant decimal places of the value. For example, 0.050
                    // prints as "0.050", so the split part is "050", trimmed to "05", giving
                    // dotLen 2. A whole number such as 5 has no "." and gives 0.
                    dotLen = this.minChangePrice.ToString().Contains(".") ? this.minChangePrice.ToString().Split('.')[1].TrimEnd('0').Length : 0;
                }
            }
        }

        public decimal BuyPriceDifference { get; set; }
        public decimal SellPriceDifference { get; set; }
        public decimal BuyUpperLimit { get; set; }
        public decimal SellUpperLimit { get; set; }
        public decimal MaxPriceDifference { get; set; }
        public decimal MaxOnceOrderQuantity { get; set; }
        public List<DateTime[]> RunTimeList { get; set; }

        /// <summary>
        /// hasMarketChanged starts true, while hasDataException and hasOrderStatusChanged start
        /// false.
        /// </summary>
        public bool hasMarketChanged = true;

        public bool buySaleOrderVolSameFlag = true;

        public List<WeiTuoInfo> orderedList = new List<WeiTuoInfo>();

        private MakerSetDeatil futureDetail;

        public MakerSetDeatil FutureDetail
        {
            get { return futureDetail; }
            set
            {
                futureDetail = value;
                // futureDetail.code is read right after the field is stored, so assigning null
                // throws with the field already set. StockDetail behaves the same way.
                this.marketFuture = GlobalFunctions.getStockInfoFutures(futureDetail.code);
            }
        }

        public string oldBuyPriceFuture = "";
        public string oldBuyNumberFuture = "";
        public string oldSalePriceFuture = "";
        public string oldSaleNumberFuture = "";

        private MakerSetDeatil stockDetail;
        public MakerSetDeatil StockDetail
        {
            get { return stockDetail; }
            set { stockDetail = value;
            this.marketStock = GlobalFunctions.getStockInfoStockHK(stockDetail.code);
            }
        }

        public string oldBuyPriceStock = "";
        public string oldBuyNumberStock = "";
        public string oldSalePriceStock = "";
        public string oldSaleNumberStock = "";


        public DateTime NextChangeTime { get; set; }

        public bool hasDataException = false;

        public bool isInTradeTimeFlag = true;

        public bool hasOrderStatusChanged = false;

        public StockInfo marketFuture;
        public StockInfo marketStock;

        /// <summary>
        /// 初始的1价期货持有量
        /// </summary>
        public int stockHoldInit = 0;


        public int oldHoldVolBuyFuture = 0;
        public int oldHoldVolSaleFuture = 0;


        /// <summary>
        /// 第一次进入该合约时委托的现货合约
        /// </summary>
        public StockInfo mainStock = null;

        /// <summary>
        /// paramP1 and paramP2 start at 1 and paramC at 0, and nothing in this class reads them.
        /// </summary>
        public decimal paramP1 = decimal.One;
        public decimal paramP2 = decimal.One;

        public decimal paramC = 0;
    }
}
