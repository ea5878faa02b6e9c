/*
 * Holds the texts for the hold display as string properties that raise change notifications, so
 * WinForms data bindings refresh the bound labels when a setter changes a value. Each setter
 * compares by string contents and raises PropertyChanged with its own name only on a real change.
 * Every backing field starts as GlobalConstants.Market_Space_Char.
 */
namespace BaseLib
{
    public class MainDisplayInfo : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local before the null check, so a handler removed on
            // another thread between the check and the call cannot cause a null invocation.
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;

            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public string HoldBuy
        {
            get { return holdBuy; }
            set
            {
                // String != compares contents, so assigning an equal string raises no event and
                // bound labels are not refreshed for nothing.
                if (holdBuy != value)
                {
                    holdBuy = value;
                    // The name must match the property exactly, because bindings match
                    // PropertyChanged events to the bound member by name.
                    this.OnPropertyChanged("HoldBuy");
                }
            }
        }

        public string HoldSale
        {
            get { return holdSale; }
            set
            {
                if (holdSale != value)
                {
                    holdSale = value;
                    this.OnPropertyChanged("HoldSale");
                }
            }
        }

        /// <summary>
        /// Bound to lbl_AccountTitle1; the paired TodayTotal is bound to lbl_AccountValue1.
        /// </summary>
        public string TodayTotalTitle
        {
            get { return todayTotalTitle; }
            set
            {
                if (todayTotalTitle != value)
                {
                    todayTotalTitle = value;
                    this.OnPropertyChanged("TodayTotalTitle");
                }
            }
        }

        public string TodayTotal
        {
            get { return todayTotal; }
            set
            {
                if (todayTotal != value)
                {
                    todayTotal = value;
                    this.OnPropertyChanged("TodayTotal");
                }
            }
        }

        /// <summary>
        /// CanUse, CanUseTitle, Profit and ProfitTitle are not bound by FormHoldDisplay, which
        /// shows the TodayTotal and Display pairs instead.
        /// </summary>
        public string CanUseTitle
        {
            get { return canUseTitle; }
            set
            {
                if (canUseTitle != value)
                {
                    canUseTitle = value;
                    this.OnPropertyChanged("CanUseTitle");
                }
            }
        }

        public string CanUse
        {
            get { return canUse; }
            set
            {
                if (canUse != value)
                {
                    canUse = value;
                    this.OnPropertyChanged("CanUse");
                }
            }
        }

        public string ProfitTitle
        {
            get { return profitTitle; }
            set
            {
                if (profitTitle != value)
                {
                    profitTitle = value;
                    this.OnPropertyChanged("ProfitTitle");
                }
            }
        }

        public string Profit
        {
            get { return profit; }
            set
            {
                if (profit != value)
                {
                    profit = value;
                    this.OnPropertyChanged("Profit");
                }
            }
        }

        /// <summary>
        /// Bound to lbl_AccountTitle2, with DisplayValue bound to lbl_AccountValue2.
        /// </summary>
        public string DisplayTitle
        {
            get { return displayTitle; }
            set
            {
                if (displayTitle != value)
                {
                    displayTitle = value;
                    this.OnPropertyChanged("DisplayTitle");
                }
            }
        }

        public string DisplayValue
        {
            get { return displayValue; }
            set
            {
                if (displayValue != value)
                {
                    displayValue = value;
                    this.OnPropertyChanged("DisplayValue");
                }
            }
        }

        /// <summary>
        /// Starting every field at the placeholder means bound labels show it rather than the
        /// designer text until real values are set.
        /// </summary>
        private string holdBuy = GlobalConstants.Market_Space_Char;
        private string holdSale = GlobalConstants.Market_Space_Char;
        private string todayTotalTitle = GlobalConstants.Market_Space_Char;
        private string todayTotal = GlobalConstants.Market_Space_Char;
        private string canUseTitle = GlobalConstants.Market_Space_Char;
        private string canUse = GlobalConstants.Market_Space_Char;
        private string profitTitle = GlobalConstants.Market_Space_Char;
        private string profit = GlobalConstants.Market_Space_Char;
        private string displayTitle = GlobalConstants.Market_Space_Char;
        private string displayValue = GlobalConstants.Market_Space_Char;

    }
}
