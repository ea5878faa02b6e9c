using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;
using BaseLib.bean;
namespace BaseLib
{
    /// <summary>
    /// Bindable row for one open position. Every value is held as display text, so parsing and
    /// formatting belong to the code that fills it. Apart from the notified BuySale, Volume and
    /// EntryPrice, its members match ChiCangInfo one for one. LOrderDataList and POrderDataList
    /// start as empty lists and stay non-null unless a caller assigns null. Adding to them or
    /// replacing them raises no change notification.
    /// </summary>
    public partial class ChiCangInfoEx : INotifyPropertyChanged
    {








        /// <summary>
        /// These are public fields, not properties. WPF bindings cannot target them, and writing
        /// them notifies nothing. They start at 0, and this class does not keep them in step with
        /// the matching string properties.
        /// </summary>
        public decimal totalHoldBuyAdvPriceAct = 0;
        public decimal totalHoldSaleAdvPriceAct = 0;
        public decimal openPriceAct = 0;
        public int dotLen = 0;







    }
}
