/*
 * Part of a holding row that raises PropertyChanged for each changed value, so a bound refresh
 * panel can redraw it. Setting FDirect is the one step with logic. It derives a sign from the
 * direction and rewrites the signed display volumes from the raw volume fields. For a sale holding
 * it moves the tradable quantity into FAvailableForSale. The other properties store a string and
 * notify only when the text really differs.
 */
using System;
using System.ComponentModel;
using CommonClassLib;

namespace BaseLib.Bean
{
    public  partial class HoldInfoDispStockHK:INotifyPropertyChanged
    {
        #region 属性
        /// <summary>
        ///  属性字段由字母组成,如FClientNo,matchPrice,workVol
        ///  目的:refreshPanel 刷新时，通过反射 根据字段的简写 目录检索显示
        ///  此类在refreshPanel时，最好能动态新建
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copies the delegate to a local first, so a handler removed on another thread between the
        /// null test and the call cannot cause a null reference. The name passed must match the
        /// property name exactly, since bound views look properties up by that name.
        /// </summary>
        private void OnPropertyChanged(String propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public string FDirect
        {
            get
            {
                return fDirect;
            }
            set
            {
                // Nothing is recomputed when the same direction is set again, so this setter does
                // not reconvert raw volumes that change later under an unchanged direction.
                if (fDirect != value)
                {
                    fDirect = value;
                    this.OnPropertyChanged("FDirect");
                    // The sign is -1 for a sale holding and 1 for any other direction; each
                    // display volume below is its raw volume times this sign.
                    coefficient = (fDirect == GlobalConstants.HOLD_DIRECTORY_SALE) ? -1 : 1;
                    FCanTradeVolDisplay = (coefficient * GlobalFunctions.PaseInt(fCanTradeVol)).ToString();
                    // This is reset first so that a non-sale holding shows zero here. For a sale,
                    // the negated display is negated again: raw 500 gives FCanTradeVolDisplay
                    // -500, then FAvailableForSale 500 and FCanTradeVolDisplay 0. A non-sale
                    // holding with raw 500 shows 500 and 0.
                    FAvailableForSale = "0";
                    if (fDirect == GlobalConstants.HOLD_DIRECTORY_SALE)
                    {
                        FAvailableForSale = (0 - GlobalFunctions.PaseInt(FCanTradeVolDisplay)).ToString();
                        FCanTradeVolDisplay = "0";
                    }
                    FFrozenVolDisplay =  (coefficient * GlobalFunctions.PaseInt(fFrozenVol)).ToString();
                    FHkexT2Display = (coefficient * GlobalFunctions.PaseInt(fHkexT2)).ToString();
                    FHkexT3Display = (coefficient * GlobalFunctions.PaseInt(fHkexT3)).ToString();
                    FUnsettleVolDisplay = (coefficient * GlobalFunctions.PaseInt(fUnsettleVol)).ToString();
                }
            }
        }


        public string profitRate
        {
            get
            {
                return ProfitRate;
            }
            set
            {
                if (ProfitRate != value)
                {
                    ProfitRate = value;
                    this.OnPropertyChanged("profitRate");
                }
            }
        }


        private string Royalty;
        public string royalty
        {
            get
            {
                return Royalty;
            }
            set
            {
                if (Royalty != value)
                {
                    Royalty = value;
                    this.OnPropertyChanged("royalty");
                }
            }
        }
        private string OptionValue;
        public string optionValue
        {
            get
            {
                return OptionValue;
            }
            set
            {
                if (OptionValue != value)
                {
                    OptionValue = value;
                    this.OnPropertyChanged("optionValue");
                }
            }
        }
        private string OptionProfit;
        public string optionProfit
        {
            get
            {
                return OptionProfit;
            }
            set
            {
                if (OptionProfit != value)
                {
                    OptionProfit = value;
                    this.OnPropertyChanged("optionProfit");
                }
            }
        }
        #region 平仓参考相关字段
        #endregion
        #endregion
        #region 缓存区
        #endregion

    }
}
