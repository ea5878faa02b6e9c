/*
 * Holds one condition order for display, with two groups of values. The first covers the
 * profit/loss part: stop-loss and take-profit prices and points, quantity, account and flags. The
 * second, the Tj-prefixed values, covers a sub-condition: trigger rule and price, order direction,
 * type, price, quantity and validity. It also carries five brushes for cell, header and data-row
 * colours. Most properties keep a private backing field and raise PropertyChanged only when the
 * new value differs from the stored one. The auto-properties traceFlag, userId, exchangeNo,
 * contractNo, contractName, buySale and frontId raise nothing, so a bound view does not refresh
 * when they change.
 */
namespace BaseLib.bean
{
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// 条件单信息
    /// 字段详见1703协议
    /// </summary>
    public class ConditionOrderInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for yingsunNo; like every string field here it keeps the value exactly as
        /// assigned, with no trimming or parsing, so null and "" count as different values.
        /// </summary>
        private string YingsunNo;
        /// <summary>
        /// Backing field for status; only the status property writes it, so setting it there is the
        /// only way listeners hear of a change.
        /// </summary>
        private string Status;
        private string LocalNo;
        /// <summary>
        /// Price kept as text, so "1.5" and "1.50" compare as different strings and switching
        /// between them raises a change, unlike the decimal StopLossOrderPrice.
        /// </summary>
        private string StopLossPrice;
        /// <summary>
        /// Text form of the take-profit price; nothing in this class links it to
        /// StopProfitOrderPrice, so the two can disagree unless the caller sets both.
        /// </summary>
        private string StopProfitPrice;
        /// <summary>
        /// Text of the profit/loss trigger rule, stored without validation.
        /// </summary>
        private string YingsunTriggerCondition;
        private string TriggerType;
        /// <summary>
        /// Stop-loss distance kept as text; no conversion between points and prices happens in this
        /// class.
        /// </summary>
        private string StopLossDot;
        private string StopProfitDot;
        /// <summary>
        /// Quantity of the profit/loss order as text, while the sub-condition quantity
        /// TjOrderQuentity is an int; a caller moving a value between them must convert it.
        /// </summary>
        private string OrderQuantity;
        private string AccountNo;
        /// <summary>
        /// Flag stored as text rather than bool, so any string is accepted.
        /// </summary>
        private string IsPermanent;
        private string OrderType;
        /// <summary>
        /// Decimal starts at 0m; because decimal equality is numeric, assigning 0m to a fresh
        /// instance raises no change event.
        /// </summary>
        private decimal StopLossOrderPrice;
        /// <summary>
        /// Decimal companion of StopProfitPrice; the two are set independently.
        /// </summary>
        private decimal StopProfitOrderPrice;
        private string CloseFlag;
        /// <summary>
        /// Fields from here to TjOrderValidate describe the sub-condition and are written only
        /// through their tj-prefixed properties.
        /// </summary>
        private string TjSequence;
        private string TjLocalNo;
        private string TjTime;
        private string TjStatus;
        /// <summary>
        /// Trigger condition of the sub-condition as text; its type is held separately in
        /// TjTriggerConditionType.
        /// </summary>
        private string TjTriggerCondition;
        private string TjTriggerConditionType;
        private string TjTriggerOrder;
        /// <summary>
        /// Stored as plain text; this class does not interpret it.
        /// </summary>
        private string ZhisunSet;
        private string PingcangSet;
        /// <summary>
        /// TjTriggerMethod and TjTriggerCompare are independent strings; no combination of them is
        /// checked here.
        /// </summary>
        private string TjTriggerMethod;
        private string TjTriggerCompare;
        /// <summary>
        /// Numeric trigger price; TjTriggerPriceDisplay beside it is a separate string, and setting
        /// one never updates the other.
        /// </summary>
        private decimal TjTriggerPrice;
        private string TjTriggerPriceDisplay;
        private string TjOrderDirect;
        private string TjOrderType;
        /// <summary>
        /// Numeric sub-condition order price, paired with the string TjOrderPriceDisplay that the
        /// caller must keep in step.
        /// </summary>
        private decimal TjOrderPrice;
        private string TjOrderPriceDisplay;
        /// <summary>
        /// Int quantity; its default is 0, so a fresh instance reports 0 until a value is set.
        /// </summary>
        private int TjOrderQuentity;
        private string TjOrderValidate;
        /// <summary>
        /// System.Drawing brushes compare by reference, so a new brush of the same colour still
        /// counts as a change; all five start as null.
        /// </summary>
        private Brush cellfontcolor;
        private Brush Headerbackcolor;
        private Brush Headerfontcolor;
        private Brush Databackcolor;
        private Brush Datafontcolor;

        /// <summary>
        /// Raised with the public camelCase property name after a real change; with no subscribers
        /// nothing happens.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The name passed in must match the public property name exactly, for example
        /// "stopLossPrice", or a listener filtering by name will not react.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local means an unsubscribe on another thread between the
            // null check and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            // A new PropertyChangedEventArgs is built for each raise, with this instance as
            // sender.
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        ///  _noShowCancelFlag
        /// </summary>
        public string traceFlag { get; set; }

        /// <summary>
        /// _ControlOrder
        /// </summary>
        public string yingsunNo
        {
            // Returns null until a value is assigned, because the backing field has no
            // initializer.
            get { return this.YingsunNo; }
            set
            {
                // The equality guard is the pattern every notifying property here follows:
                // assigning the value already stored does nothing, so listeners hear only real
                // changes.
                if (this.YingsunNo != value)
                {
                    this.YingsunNo = value;
                    this.OnPropertyChanged("yingsunNo");
                }
            }
        }

        /// <summary>
        ///userId
        ///_userId
        /// </summary>
        public string userId { get; set; }

        /// <summary>
        /// _Sta
        /// </summary>
        public string status
        {
            get { return this.Status; }
            set
            {
                // String != is an ordinal, case-sensitive comparison, so "a" then "A" raises a
                // change.
                if (this.Status != value)
                {
                    this.Status = value;
                    this.OnPropertyChanged("status");
                }
            }
        }

        /// <summary>
        /// _Local
        /// </summary>
        public string localNo
        {
            get { return this.LocalNo; }
            set
            {
                // Assigning null to a property that already holds null raises nothing; assigning
                // "" to it does raise a change.
                if (this.LocalNo != value)
                {
                    this.LocalNo = value;
                    this.OnPropertyChanged("localNo");
                }
            }
        }

        /// <summary>
        /// ExchangeNo
        /// _Ex
        /// </summary>
        public string exchangeNo { get; set; }

        /// <summary>
        /// Co ContractNo
        /// _Con
        /// </summary>
        public string contractNo { get; set; }

        /// <summary>
        /// Na ContractName
        /// </summary>
        public string contractName { get; set; }

        /// <summary>
        /// Bs
        /// _B/S
        /// </summary>
        public string buySale { get; set; }

        /// <summary>
        /// St StopLossPrice
        /// _StopLoss
        /// </summary>
        public string stopLossPrice
        {
            get { return this.StopLossPrice; }
            set
            {
                // The guard compares text, not numbers: from "10" to "10.0" the value is replaced
                // and stopLossPrice is raised.
                if (this.StopLossPrice != value)
                {
                    this.StopLossPrice = value;
                    this.OnPropertyChanged("stopLossPrice");
                }
            }
        }

        /// <summary>
        ///  StopProfitPrice
        ///  _StopProfit
        /// </summary>
        public string stopProfitPrice
        {
            get { return this.StopProfitPrice; }
            set
            {
                // No range or sign check is done, so any string, including an empty one, is
                // stored.
                if (this.StopProfitPrice != value)
                {
                    this.StopProfitPrice = value;
                    this.OnPropertyChanged("stopProfitPrice");
                }
            }
        }

        /// <summary>
        /// YingsunTriggerCondition
        /// _ProfitlossCondition
        /// 
        /// Tr TriggerCondition
        /// _TriggerCondition
        /// </summary>
        public string yingsunTriggerCondition
        {
            get { return this.YingsunTriggerCondition; }
            set
            {
                // The event name differs in case from the field name; the lowerCamel form is the
                // one listeners receive.
                if (this.YingsunTriggerCondition != value)
                {
                    this.YingsunTriggerCondition = value;
                    this.OnPropertyChanged("yingsunTriggerCondition");
                }
            }
        }

        /// <summary>
        /// _TriggerType
        /// TriggerType
        /// </summary>
        public string triggerType
        {
            get { return this.TriggerType; }
            set
            {
                if (this.TriggerType != value)
                {
                    this.TriggerType = value;
                    this.OnPropertyChanged("triggerType");
                }
            }
        }

        /// <summary>
        /// _StopLossDot
        /// StopLossPoint
        /// </summary>
        public string stopLossDot
        {
            get { return this.StopLossDot; }
            set
            {
                // Point values arrive as text and are kept verbatim; any numeric use must parse
                // them elsewhere.
                if (this.StopLossDot != value)
                {
                    this.StopLossDot = value;
                    this.OnPropertyChanged("stopLossDot");
                }
            }
        }

        /// <summary>
        /// _StopProfitDot
        /// StopProfitPoint
        /// </summary>
        public string stopProfitDot
        {
            get { return this.StopProfitDot; }
           
            set
            {
                if (this.StopProfitDot != value)
                {
                    this.StopProfitDot = value;
                    this.OnPropertyChanged("stopProfitDot");
                }
            }
        }

        /// <summary>
        /// _OrderQuantity
        ///  OrderQuantity
        /// </summary>
        public string orderQuantity
        {
            get { return this.OrderQuantity; }
            set
            {
                // Quantity text is stored unchanged, so a non-numeric string is accepted and
                // announced like any other.
                if (this.OrderQuantity != value)
                {
                    this.OrderQuantity = value;
                    this.OnPropertyChanged("orderQuantity");
                }
            }
        }

        /// <summary>
        /// _FrontNo
        /// FrontId
        /// </summary>
        public string frontId { get; set; }

        /// <summary>
        /// _AccountID
        /// AccountNo     
        /// </summary>
        public string accountNo
        {
            get { return this.AccountNo; }
            set
            {
                // No notification is sent for the neighbouring auto-property frontId, only for
                // accountNo through this setter.
                if (this.AccountNo != value)
                {
                    this.AccountNo = value;
                    this.OnPropertyChanged("accountNo");
                }
            }
        }

        /// <summary>
        /// _IsPermanent
        /// IsPermanent
        /// </summary>
        public string isPermanent
        {
            get { return this.IsPermanent; }
            set
            {
                // Only changes to the text raise isPermanent; two different spellings of the same
                // flag still count as a change.
                if (this.IsPermanent != value)
                {
                    this.IsPermanent = value;
                    this.OnPropertyChanged("isPermanent");
                }
            }
        }

        /// <summary>
        /// OrderType
        /// _OrderType
        /// </summary>
        public string orderType
        {
            get { return this.OrderType; }
            set
            {
                if (this.OrderType != value)
                {
                    this.OrderType = value;
                    this.OnPropertyChanged("orderType");
                }
            }
        }

        /// <summary>
        /// _StopLossOrderPrice
        /// </summary>
        public decimal stopLossOrderPrice
        {
            get { return this.StopLossOrderPrice; }
            set
            {
                // Decimal != ignores scale: with 1.0m stored, assigning 1.00m is equal, so the
                // field keeps 1.0m and nothing is raised.
                if (this.StopLossOrderPrice != value)
                {
                    this.StopLossOrderPrice = value;
                    this.OnPropertyChanged("stopLossOrderPrice");
                }
            }
        }

        /// <summary>
        /// _StopProfitOrderPrice
        /// </summary>
        public decimal stopProfitOrderPrice
        {
            get { return this.StopProfitOrderPrice; }
            set
            {
                // Same numeric guard as stopLossOrderPrice; the text StopProfitPrice is left
                // untouched by this setter.
                if (this.StopProfitOrderPrice != value)
                {
                    this.StopProfitOrderPrice = value;
                    this.OnPropertyChanged("stopProfitOrderPrice");
                }
            }
        }

        /// <summary>
        /// _CloseFlag
        /// </summary>
        public string closeFlag
        {
            get { return this.CloseFlag; }
            set
            {
                // Flag text passes through unchanged; the class gives it no meaning.
                if (this.CloseFlag != value)
                {
                    this.CloseFlag = value;
                    this.OnPropertyChanged("closeFlag");
                }
            }
        }

        /// <summary>
        /// 触发子条件序号
        /// 
        /// _tjSequenceNo
        /// </summary>
        public string tjSequence
        {
            get { return this.TjSequence; }
            set
            {
                // Sequence number of the sub-condition is text, so "01" and "1" are different
                // values here.
                if (this.TjSequence != value)
                {
                    this.TjSequence = value;
                    this.OnPropertyChanged("tjSequence");
                }
            }
        }

        /// <summary>
        ///_SubConditionLocal
        /// TjLocalNo
        /// </summary>
        public string tjLocalNo
        {
            get { return this.TjLocalNo; }
            set
            {
                if (this.TjLocalNo != value)
                {
                    this.TjLocalNo = value;
                    this.OnPropertyChanged("tjLocalNo");
                }
            }
        }

        /// <summary>
        ///_Dt Column
        ///_DateTime Column
        ///Ti TjTime
        /// </summary>
        public string tjTime
        {
            get { return this.TjTime; }
            set
            {
                if (this.TjTime != value)
                {
                    this.TjTime = value;
                    this.OnPropertyChanged("tjTime");
                }
            }
        }

        /// <summary>
        /// _Status
        /// _ConditionStatus
        /// TjStatus
        /// </summary>
        public string tjStatus
        {
            get { return this.TjStatus; }
            set
            {
                // tjStatus is independent of status; updating one does not raise or change the
                // other.
                if (this.TjStatus != value)
                {
                    this.TjStatus = value;
                    this.OnPropertyChanged("tjStatus");
                }
            }
        }

        /// <summary>
        /// TriggerCondition
        /// _SubCondition
        /// TjTriggerCondition
        /// </summary>
        public string tjTriggerCondition
        {
            get { return this.TjTriggerCondition; }
            set
            {
                if (this.TjTriggerCondition != value)
                {
                    this.TjTriggerCondition = value;
                    this.OnPropertyChanged("tjTriggerCondition");
                }
            }
        }

        /// <summary>
        /// _ChildConditionType
        /// 
        /// 
        /// TriggerConditionType
        /// 
        /// TjTriggerConditionType
        /// </summary>
        public string tjTriggerConditionType
        {
            get { return this.TjTriggerConditionType; }
            set
            {
                // Stored independently of TjTriggerCondition, so the caller sets the pair together
                // if they belong together.
                if (this.TjTriggerConditionType != value)
                {
                    this.TjTriggerConditionType = value;
                    this.OnPropertyChanged("tjTriggerConditionType");
                }
            }
        }

        /// <summary>
        /// _SubConditionOrderID
        /// _ConditionOrderID
        /// TriggerOrder
        /// TjTriggerOrder
        /// </summary>
        public string tjTriggerOrder
        {
            get { return this.TjTriggerOrder; }
            set
            {
                if (this.TjTriggerOrder != value)
                {
                    this.TjTriggerOrder = value;
                    this.OnPropertyChanged("tjTriggerOrder");
                }
            }
        }

        /// <summary>
        /// _SubConditionEntrustID
        /// ZhisunSet
        /// </summary>
        public string zhisunSet
        {
            get { return this.ZhisunSet; }
            set
            {
                if (this.ZhisunSet != value)
                {
                    // Plain text setter; no link to stopLossPrice or stopLossDot is maintained.
                    this.ZhisunSet = value;
                    this.OnPropertyChanged("zhisunSet");
                }
            }
        }

        /// <summary>
        /// PingcangSet
        /// _SubConditionEntrustNo
        /// </summary>
        public string pingcangSet
        {
            get { return this.PingcangSet; }
            set
            {
                if (this.PingcangSet != value)
                {
                    this.PingcangSet = value;
                    this.OnPropertyChanged("pingcangSet");
                }
            }
        }

        /// <summary>
        /// Mt
        /// TriggerMethod
        /// _TriggerMethod
        /// </summary>
        public string tjTriggerMethod
        {
            get { return this.TjTriggerMethod; }
            set
            {
                if (this.TjTriggerMethod != value)
                {
                    this.TjTriggerMethod = value;
                    this.OnPropertyChanged("tjTriggerMethod");
                }
            }
        }

        /// <summary>
        /// _TriggerCompare
        /// </summary>
        public string tjTriggerCompare
        {
            get { return this.TjTriggerCompare; }
            set
            {
                // Comparison operator for the trigger is kept as text and announced on change
                // only.
                if (this.TjTriggerCompare != value)
                {
                    this.TjTriggerCompare = value;
                    this.OnPropertyChanged("tjTriggerCompare");
                }
            }
        }

        /// <summary>
        /// _TriggerPrice
        /// </summary>
        public decimal tjTriggerPrice
        {
            get { return this.TjTriggerPrice; }
            set
            {
                // Setting 5.0m when 5m is stored raises nothing because the decimals are equal;
                // tjTriggerPriceDisplay must be updated separately if its text should change.
                if (this.TjTriggerPrice != value)
                {
                    this.TjTriggerPrice = value;
                    this.OnPropertyChanged("tjTriggerPrice");
                }
            }
        }

        /// <summary>
        /// _TriggerDisplayPrice
        /// </summary>
        public string tjTriggerPriceDisplay
        {
            get { return this.TjTriggerPriceDisplay; }
            set
            {
                if (this.TjTriggerPriceDisplay != value)
                {
                    // Display text may differ from tjTriggerPrice; this class does not derive one
                    // from the other.
                    this.TjTriggerPriceDisplay = value;
                    this.OnPropertyChanged("tjTriggerPriceDisplay");
                }
            }
        }

        /// <summary>
        /// _OrderDirect
        /// _SubConditionDirection
        /// TjOrderDirect
        /// </summary>
        public string tjOrderDirect
        {
            get { return this.TjOrderDirect; }
            set
            {
                if (this.TjOrderDirect != value)
                {
                    this.TjOrderDirect = value;
                    this.OnPropertyChanged("tjOrderDirect");
                }
            }
        }

        /// <summary>
        /// _OrderType
        /// _SubConditionOrderType
        /// </summary>
        public string tjOrderType
        {
            get { return this.TjOrderType; }
            set
            {
               
                // tjOrderType has its own backing field, separate from OrderType, so the two order
                // types change independently.
                if (this.TjOrderType != value)
                {
                    this.TjOrderType = value;
                    this.OnPropertyChanged("tjOrderType");
                }
            }
        }

        /// <summary>
        /// _OrderPrice
        /// </summary>
        public decimal tjOrderPrice
        {
            get { return this.TjOrderPrice; }
            set
            {
                // Numeric guard as for tjTriggerPrice; tjOrderPriceDisplay is not refreshed by
                // this setter.
                if (this.TjOrderPrice != value)
                {
                    this.TjOrderPrice = value;
                    this.OnPropertyChanged("tjOrderPrice");
                }
            }
        }

        /// <summary>
        /// _OrderDisplayPrice
        /// </summary>
        public string tjOrderPriceDisplay
        {
            get { return this.TjOrderPriceDisplay; }
            set
            {
                
                if (this.TjOrderPriceDisplay != value)
                {
                    this.TjOrderPriceDisplay = value;
                    this.OnPropertyChanged("tjOrderPriceDisplay");
                }
            }
        }

        /// <summary>
        /// _OrderQuentity
        /// </summary>
        public int tjOrderQuentity
        {
            get { return this.TjOrderQuentity; }
            set
            {
                // Int comparison: from 0 to 3 raises tjOrderQuentity once; assigning 3 again
                // raises nothing.
                if (this.TjOrderQuentity != value)
                {
                    this.TjOrderQuentity = value;
                    this.OnPropertyChanged("tjOrderQuentity");
                }
            }
        }

        /// <summary>
        /// _OrderValidate
        /// </summary>
        public string tjOrderValidate
        {
            get { return this.TjOrderValidate; }
            set
            {
                // Validity text is stored as given, with no check against any list of allowed
                // values.
                if (this.TjOrderValidate != value)
                {
                    this.TjOrderValidate = value;
                    this.OnPropertyChanged("tjOrderValidate");
                }
            }
        }

        /// <summary>
        /// _CellFontColor
        /// </summary>
        public Brush cellFontColor
        {
            get { return this.cellfontcolor; }
            set
            {
                // Brush comparison is by reference; reusing the same brush object raises nothing,
                // while a new brush of equal colour raises cellFontColor.
                if (this.cellfontcolor != value)
                {
                    this.cellfontcolor = value;
                    this.OnPropertyChanged("cellFontColor");
                }
            }
        }

        /// <summary>
        /// _HBackColor
        /// </summary>
        public Brush headerBackColor
        {
            get { return this.Headerbackcolor; }
            set
            {
               
                // The header background is stored by reference; this class neither copies nor
                // disposes the brush, so whoever creates it keeps responsibility for it.
                if (this.Headerbackcolor != value)
                {
                    this.Headerbackcolor = value;
                    this.OnPropertyChanged("headerBackColor");
                }
            }

        }

        /// <summary>
        /// _HFontColor
        /// </summary>
        public Brush headerFontColor
        {
            get { return this.Headerfontcolor; }
            set
            {
               
                // The header font brush follows the same reference-equality guard.
                if (this.Headerfontcolor != value)
                {
                    this.Headerfontcolor = value;
                    this.OnPropertyChanged("headerFontColor");
                }
            }
        }

        /// <summary>
        /// _DBackColor
        /// </summary>
        public Brush dataBackColor
        {
            get { return this.Databackcolor; }
            set
            {
                
                // Data-row background brush, announced as dataBackColor when the reference
                // changes.
                if (this.Databackcolor != value)
                {
                    this.Databackcolor = value;
                    this.OnPropertyChanged("dataBackColor");
                }
            }
        }

        /// <summary>
        /// _DFontColor
        /// </summary>
        public Brush dataFontColor
        {
            get { return this.Datafontcolor; }
            set
            {
               
                // Last of the five colour properties; like the others it accepts null, and
                // clearing a non-null brush raises dataFontColor.
                if (this.Datafontcolor != value)
                {
                    this.Datafontcolor = value;
                    this.OnPropertyChanged("dataFontColor");
                }
            }
        }
    }
}
