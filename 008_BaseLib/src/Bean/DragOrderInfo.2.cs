using System;
using System.ComponentModel;

namespace BaseLib.Bean
{
    /// <summary>
    /// One row of the click-to-trade ladder. price and the four volume strings are display text
    /// with notices. priceReal and the *VolReal fields are plain public fields that carry the
    /// numbers and raise no notice, so the caller must keep each number in step with its text.
    /// </summary>
    public partial class DragOrderInfo : INotifyPropertyChanged
    {
//真实价格
        /// <summary>
        /// Public, so writing BuyFilledVol directly skips the buyFilledVol setter and no view is
        /// notified.
        /// </summary>
        public int BuyFilledVol = 0;//委托买入数量
        private int SaleFilledVol = 0;//委托卖出数量
        public string price
        {
            set
            {
                // The notice is raised only when the text actually changes. Assigning equal text,
                // or null again, is silent.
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
        /// Does nothing when no view has subscribed.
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
            // Clears price, every volume and each numeric partner together, so text and number
            // stay paired. Range types, stop flags and buySaleFlag are left as they were.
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



    }

}
