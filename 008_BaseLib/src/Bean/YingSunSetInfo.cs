/*
 * Holds a bindable record of one order setting with stop loss and stop profit prices, trigger
 * details, quantities, status and grid colours. String setters compare with the null-safe ordinal
 * string.Equals (localNo uses !=), decimals and ints compare by value, and brushes by reference.
 * Each setter raises PropertyChanged only on a real change. Four code properties (closeFlag,
 * orderType, triggerType and validity) also translate the new code into a text property through a
 * GlobalFunctions lookup and raise a second notification for it. DisplayLString, DisplayPString
 * and SetTypeDisplay are computed on each read and are never announced.
 */
namespace BaseLib.bean
{
    using BaseLib;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    public partial class YingSunSetInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// chaodanSystemNo and quickhandSystemNo are public fields with empty-string defaults, and
        /// writing them raises no event.
        /// </summary>
        public string chaodanSystemNo = "";
        /// <summary>
        /// Private string fields start null and numbers start at 0. The first assignment of any
        /// non-null string, even "", therefore counts as a change.
        /// </summary>
        private string CloseFlag;
        private string ContractName;
        private string ContractNo;
        private string ExchangeName;
        private string ExchangeNo;
        private string FilledQuantity;
        private decimal OpenPrice;
        private string OrderQuantity;
        private decimal StopLossOrderPrice;
        private string StopLossPrice;
        private decimal StopProfitOrderPrice;
        private string StopProfitPrice;
        private string TraceFlag;
        private int TracePriceDiff;
        private string TriggerConditionDisplay;
        private string TriggerType;
        private string UserId;
        private string Validity;
        private int TriggerCondition;
        private string YingsunNo;
        public string quickhandSystemNo = "";
        private string ActiveDateTime;
        private string BuySale;
        private string CanceledQuantity;
        private Brush Databackcolor;
        private Brush Datafontcolor;
        private Brush Headerbackcolor;
        private Brush Headerfontcolor;
        private string OrderType;
        private string StopLossDot;
        private string StopProfitDot;
        private string Status;
        private string LocalNo;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The local copy of the delegate guards against the last handler being removed between the
        /// check and the call. The method is private, so only setters here raise the event.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Stored as text with no date parsing, so any string is accepted and only an exact textual
        /// difference raises the event.
        /// </summary>
        public string activeDateTime
        {
            get => 
                this.ActiveDateTime;
            set
            {
                if (!string.Equals(this.ActiveDateTime, value))
                {
                    this.ActiveDateTime = value;
                    this.OnPropertyChanged("activeDateTime");
                }
            }
        }

        public string buySale
        {
            get => 
                this.BuySale;
            set
            {
                if (!string.Equals(this.BuySale, value))
                {
                    this.BuySale = value;
                    this.OnPropertyChanged("buySale");
                }
            }
        }

        /// <summary>
        /// Quantities are strings compared as text, so "5" replacing "05" raises the event even
        /// though the numbers match.
        /// </summary>
        public string canceledQuantity
        {
            get => 
                this.CanceledQuantity;
            set
            {
                if (!string.Equals(this.CanceledQuantity, value))
                {
                    this.CanceledQuantity = value;
                    this.OnPropertyChanged("canceledQuantity");
                }
            }
        }

        /// <summary>
        /// A code property with a derived text. The new code is stored and translated by
        /// getCloseFlagByCd, and then both closeFlag and CloseFlagText are announced.
        /// </summary>
        public string closeFlag
        {
            get => 
                this.CloseFlag;
            set
            {
                if (!string.Equals(this.CloseFlag, value))
                {
                    this.CloseFlag = value;
                    // The lookup reads the closeFlag getter after the field is written, so it
                    // translates the new code. The text is in place before either event fires.
                    this.CloseFlagText = GlobalFunctions.getCloseFlagByCd(this.closeFlag);
                    this.OnPropertyChanged("closeFlag");
                    this.OnPropertyChanged("CloseFlagText");
                }
            }
        }

        public string contractName
        {
            get => 
                this.ContractName;
            set
            {
                if (!string.Equals(this.ContractName, value))
                {
                    this.ContractName = value;
                    this.OnPropertyChanged("contractName");
                }
            }
        }

        public string contractNo
        {
            get => 
                this.ContractNo;
            set
            {
                if (!string.Equals(this.ContractNo, value))
                {
                    this.ContractNo = value;
                    this.OnPropertyChanged("contractNo");
                }
            }
        }

        /// <summary>
        /// Only closeFlag's setter assigns this. It stays null until that setter runs with a
        /// changed value, and setting the same code again leaves it as it is.
        /// </summary>
        public string CloseFlagText { get; private set; }

        /// <summary>
        /// Compared by reference, so a different brush object always counts as a change and the
        /// same object never does.
        /// </summary>
        public Brush dataBackColor
        {
            get => 
                this.Databackcolor;
            set
            {
                if (this.Databackcolor != value)
                {
                    this.Databackcolor = value;
                    this.OnPropertyChanged("dataBackColor");
                }
            }
        }

        public Brush dataFontColor
        {
            get => 
                this.Datafontcolor;
            set
            {
                if (this.Datafontcolor != value)
                {
                    this.Datafontcolor = value;
                    this.OnPropertyChanged("dataFontColor");
                }
            }
        }

        /// <summary>
        /// Built on each read from stopLossPrice, two spaces and orderQuantity. For "3500" and "2"
        /// it gives "3500  2"; a null part becomes empty, giving "  2". No setter raises a change
        /// for it, so a binding will not refresh on its own.
        /// </summary>
        public string DisplayLString =>
            this.stopLossPrice + "  " + this.orderQuantity;

        /// <summary>
        /// Same shape using stopProfitPrice, and it is also never announced.
        /// </summary>
        public string DisplayPString =>
            this.stopProfitPrice + "  " + this.orderQuantity;

        public string exchangeName
        {
            get => 
                this.ExchangeName;
            set
            {
                if (!string.Equals(this.ExchangeName, value))
                {
                    this.ExchangeName = value;
                    this.OnPropertyChanged("exchangeName");
                }
            }
        }

        /// <summary>
        /// exchangeNo and exchangeName are independent, and setting one does not fill the other.
        /// </summary>
        public string exchangeNo
        {
            get => 
                this.ExchangeNo;
            set
            {
                if (!string.Equals(this.ExchangeNo, value))
                {
                    this.ExchangeNo = value;
                    this.OnPropertyChanged("exchangeNo");
                }
            }
        }

        public string filledQuantity
        {
            get => 
                this.FilledQuantity;
            set
            {
                if (!string.Equals(this.FilledQuantity, value))
                {
                    this.FilledQuantity = value;
                    this.OnPropertyChanged("filledQuantity");
                }
            }
        }

        public Brush headerBackColor
        {
            get => 
                this.Headerbackcolor;
            set
            {
                if (this.Headerbackcolor != value)
                {
                    this.Headerbackcolor = value;
                    this.OnPropertyChanged("headerBackColor");
                }
            }
        }

        public Brush headerFontColor
        {
            get => 
                this.Headerfontcolor;
            set
            {
                if (this.Headerfontcolor != value)
                {
                    this.Headerfontcolor = value;
                    this.OnPropertyChanged("headerFontColor");
                }
            }
        }

        public string localNo
        {
            get => 
                this.LocalNo;
            set
            {
                // String != compares contents ordinally, so it behaves like the string.Equals
                // checks elsewhere.
                if (value != this.LocalNo)
                {
                    this.LocalNo = value;
                    this.OnPropertyChanged("localNo");
                }
            }
        }

        /// <summary>
        /// Set only by the orderType setter from getOrderTypeByCd, and null until orderType first
        /// changes.
        /// </summary>
        public string OrderTypeTypeText { get; private set; }

        /// <summary>
        /// Decimal equality ignores scale, so 10.0 replacing 10.00 stores nothing and raises
        /// nothing.
        /// </summary>
        public decimal openPrice
        {
            get => 
                this.OpenPrice;
            set
            {
                if (this.OpenPrice != value)
                {
                    this.OpenPrice = value;
                    this.OnPropertyChanged("openPrice");
                }
            }
        }

        public string orderQuantity
        {
            get => 
                this.OrderQuantity;
            set
            {
                if (!string.Equals(this.OrderQuantity, value))
                {
                    this.OrderQuantity = value;
                    this.OnPropertyChanged("orderQuantity");
                }
            }
        }

        public string orderType
        {
            get => 
                this.OrderType;
            set
            {
                if (!string.Equals(this.OrderType, value))
                {
                    this.OrderType = value;
                    // Reads the field directly. The text is updated before the two events, as in
                    // closeFlag.
                    this.OrderTypeTypeText = GlobalFunctions.getOrderTypeByCd(this.OrderType);
                    this.OnPropertyChanged("orderType");
                    this.OnPropertyChanged("OrderTypeTypeText");
                }
            }
        }

        /// <summary>
        /// Only setType "1" maps to the simple label. Null, empty or any other code gives the
        /// advanced label.
        /// </summary>
        public string SetTypeDisplay
        {
            get
            {
                if (this.setType != "1")
                {
                    return GlobalConstants.YingSunSetType_Advanced;
                }
                return GlobalConstants.YingSunSetType_Simple;
            }
        }

        /// <summary>
        /// A plain auto-property, so changing setType raises nothing, and neither does
        /// SetTypeDisplay, which depends on it.
        /// </summary>
        public string setType { get; set; }

        /// <summary>
        /// status is stored as a raw code with no text translation, unlike closeFlag or validity.
        /// </summary>
        public string status
        {
            get => 
                this.Status;
            set
            {
                if (!string.Equals(this.Status, value))
                {
                    this.Status = value;
                    this.OnPropertyChanged("status");
                }
            }
        }

        /// <summary>
        /// stopLossOrderPrice (a decimal) and stopLossPrice (a string) are separate fields. Neither
        /// setter updates the other, and only the string one feeds DisplayLString.
        /// </summary>
        public decimal stopLossOrderPrice
        {
            get => 
                this.StopLossOrderPrice;
            set
            {
                if (this.StopLossOrderPrice != value)
                {
                    this.StopLossOrderPrice = value;
                    this.OnPropertyChanged("stopLossOrderPrice");
                }
            }
        }

        public string stopLossPrice
        {
            get => 
                this.StopLossPrice;
            set
            {
                if (!string.Equals(this.StopLossPrice, value))
                {
                    this.StopLossPrice = value;
                    this.OnPropertyChanged("stopLossPrice");
                }
            }
        }

        /// <summary>
        /// Same split as the stop-loss pair: stopProfitPrice, not this decimal, feeds
        /// DisplayPString.
        /// </summary>
        public decimal stopProfitOrderPrice
        {
            get => 
                this.StopProfitOrderPrice;
            set
            {
                if (this.StopProfitOrderPrice != value)
                {
                    this.StopProfitOrderPrice = value;
                    this.OnPropertyChanged("stopProfitOrderPrice");
                }
            }
        }

        public string stopProfitPrice
        {
            get => 
                this.StopProfitPrice;
            set
            {
                if (!string.Equals(this.StopProfitPrice, value))
                {
                    this.StopProfitPrice = value;
                    this.OnPropertyChanged("stopProfitPrice");
                }
            }
        }

        /// <summary>
        /// traceFlag is stored as text and is not checked against tracePriceDiff.
        /// </summary>
        public string traceFlag
        {
            get => 
                this.TraceFlag;
            set
            {
                if (!string.Equals(this.TraceFlag, value))
                {
                    this.TraceFlag = value;
                    this.OnPropertyChanged("traceFlag");
                }
            }
        }

        /// <summary>
        /// An int compare. Zero and negative differences are accepted without any check.
        /// </summary>
        public int tracePriceDiff
        {
            get => 
                this.TracePriceDiff;
            set
            {
                if (this.TracePriceDiff != value)
                {
                    this.TracePriceDiff = value;
                    this.OnPropertyChanged("tracePriceDiff");
                }
            }
        }

        /// <summary>
        /// Set only by the triggerType setter through getYingSunSetTriggerTypeNameByCode.
        /// </summary>
        public string TriggerTypeText { get; private set; }

        public string triggerType
        {
            get => 
                this.TriggerType;
            set
            {
                if (!string.Equals(this.TriggerType, value))
                {
                    this.TriggerType = value;
                    // Translated through the getter after the field is written, so the lookup sees
                    // the new code.
                    this.TriggerTypeText = GlobalFunctions.getYingSunSetTriggerTypeNameByCode(this.triggerType);
                    this.OnPropertyChanged("triggerType");
                    this.OnPropertyChanged("TriggerTypeText");
                }
            }
        }

        /// <summary>
        /// userId and yingsunNo are plain notified strings with no lookup.
        /// </summary>
        public string userId
        {
            get => 
                this.UserId;
            set
            {
                if (!string.Equals(this.UserId, value))
                {
                    this.UserId = value;
                    this.OnPropertyChanged("userId");
                }
            }
        }

        public string yingsunNo
        {
            get => 
                this.YingsunNo;
            set
            {
                if (!string.Equals(this.YingsunNo, value))
                {
                    this.YingsunNo = value;
                    this.OnPropertyChanged("yingsunNo");
                }
            }
        }

        /// <summary>
        /// stopLossDot and stopProfitDot are text values that are independent of the price fields.
        /// </summary>
        public string stopLossDot
        {
            get => 
                this.StopLossDot;
            set
            {
                if (!string.Equals(this.StopLossDot, value))
                {
                    this.StopLossDot = value;
                    this.OnPropertyChanged("stopLossDot");
                }
            }
        }

        public string stopProfitDot
        {
            get => 
                this.StopProfitDot;
            set
            {
                if (!string.Equals(this.StopProfitDot, value))
                {
                    this.StopProfitDot = value;
                    this.OnPropertyChanged("stopProfitDot");
                }
            }
        }

        /// <summary>
        /// triggerCondition is an int, while triggerConditionDisplay is a separate string, and
        /// nothing keeps the two in step.
        /// </summary>
        public int triggerCondition
        {
            get => 
                this.TriggerCondition;
            set
            {
                if (this.TriggerCondition != value)
                {
                    this.TriggerCondition = value;
                    this.OnPropertyChanged("triggerCondition");
                }
            }
        }

        public string triggerConditionDisplay
        {
            get => 
                this.TriggerConditionDisplay;
            set
            {
                if (!string.Equals(this.TriggerConditionDisplay, value))
                {
                    this.TriggerConditionDisplay = value;
                    this.OnPropertyChanged("triggerConditionDisplay");
                }
            }
        }

        /// <summary>
        /// Same pattern as closeFlag: the code is stored, ValidityText is refreshed by
        /// getValidityByCode, and then both names are announced.
        /// </summary>
        public string validity
        {
            get => 
                this.Validity;
            set
            {
                if (!string.Equals(this.Validity, value))
                {
                    this.Validity = value;
                    this.ValidityText = GlobalFunctions.getValidityByCode(this.validity);
                    this.OnPropertyChanged("validity");
                    this.OnPropertyChanged("ValidityText");
                }
            }
        }

        /// <summary>
        /// Written only by the validity setter. Reading it before validity is first set to a
        /// non-null value returns null.
        /// </summary>
        public string ValidityText { get; private set; }
    }
}
