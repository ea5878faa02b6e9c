using CommonClassLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BaseLib.Bean
{
    /// <summary>
    /// One market maker's settings and run state, linking a futures contract and a stock contract,
    /// with the last quoted prices and volumes for each.
    /// </summary>
    public partial class MakerSet
    {
        private bool isRunning = false;
        public bool IsRunning
        {
            get { return isRunning; }
            set
            {
                // The status text updates only on a real change. mainStock is dereferenced here,
                // so it must be set before IsRunning changes.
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


        private decimal minChangePrice;
        public decimal MinChangePrice
        {
            get { return minChangePrice; }
            set
            {
                if (this.minChangePrice != value)
                {
                    this.minChangePrice = value;
                    // Counts the tick's decimal places after trailing zeros are dropped, e.g.
                    // 0.010 gives 2 and 5 gives 0. It stays 0 until a nonzero tick is assigned.
                    dotLen = this.minChangePrice.ToString().Contains(".") ? this.minChangePrice.ToString().Split('.')[1].TrimEnd('0').Length : 0;
                }
            }
        }














        public bool hasOrderStatusChanged = false;






        /// <summary>
        /// 第一次进入该合约时委托的现货合约
        /// </summary>
        public StockInfo mainStock = null;

        public decimal paramP1 = decimal.One;
        public decimal paramP2 = decimal.One;

    }
}
