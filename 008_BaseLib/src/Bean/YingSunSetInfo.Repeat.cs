/*
 * Holds one stop-loss and stop-profit setting as a bindable row. Most values, prices and
 * quantities included, are kept as strings; a few order prices and counters are numeric. Four
 * coded properties (trigger type, validity, order type, close flag) look up a display text through
 * GlobalFunctions when they change and raise change events for both the code and the text. Several
 * read-only properties build their text on every read and raise no events of their own. The colour
 * properties here are System.Drawing brushes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace BaseLib.bean
{
    /// <summary>
    /// The two public system-number fields start as empty strings and are plain fields, so writing
    /// them raises no PropertyChanged. Bindings on them will not see later changes.
    /// </summary>
    public class YingSunSetInfo : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same local-copy pattern: the delegate read once cannot become null between the check and
        /// the call, and with no subscribers nothing happens.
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
        /// Prices, dots and quantities are strings, so nothing here parses or validates them. Only
        /// the two order prices, openPrice, tracePriceDiff and triggerCondition are numeric, and
        /// they start at 0.
        /// </summary>
        private String YingsunNo;
        private String UserId;
        private string Status;
        private String LocalNo;
        private String ExchangeNo;
        private String ExchangeName;
        private String ContractNo;
        private String ContractName;
        private String BuySale;
        private String StopLossPrice;
        private String StopProfitPrice;
        private String TriggerType;
        private String StopLossDot;
        private String StopProfitDot;
        private String OrderQuantity;
        private String FilledQuantity;
        private String CanceledQuantity;
        private String Validity;
        private String OrderType;
        private decimal StopLossOrderPrice;
        private decimal StopProfitOrderPrice;
        private String CloseFlag;
        private String TraceFlag;
        private decimal OpenPrice;
        private int TracePriceDiff;
        private String ActiveDateTime;
        private int TriggerCondition;
        /// <summary>
        /// Set on its own, independent of triggerCondition. Changing triggerCondition does not
        /// refresh this text.
        /// </summary>
        private String TriggerConditionDisplay;

        /// <summary>
        /// GDI+ brushes from System.Drawing, not WPF media brushes. The properties below spell out
        /// the same type.
        /// </summary>
        private Brush Headerbackcolor;

        private Brush Headerfontcolor;

        private Brush Databackcolor;

        private Brush Datafontcolor;
        //止损止盈的系统委托号拆弹
        public String chaodanSystemNo = "";
        //止损止盈的系统委托号快手
        public String quickhandSystemNo = "";

        /// <summary>
        /// String setters compare by content. Re-assigning an equal string raises nothing, and null
        /// and empty count as different values.
        /// </summary>
        public String yingsunNo
        {
            get
            {
                return YingsunNo;
            }
            set
            {
                if (YingsunNo != value)
                {
                    YingsunNo = value;
                    OnPropertyChanged("yingsunNo");
                }
            }
        }
        public String userId
        {
            get
            {
                return UserId;
            }
            set
            {
                if (UserId != value)
                {
                    UserId = value;
                    OnPropertyChanged("userId");
                }
            }
        }
        public String status
        {
            get
            {
                return Status;
            }
            set
            {
                if (Status != value)
                {
                    Status = value;
                    OnPropertyChanged("status");
                }
            }
        }
        public String localNo
        {
            get
            {
                return LocalNo;
            }
            set
            {
                if (LocalNo != value)
                {
                    LocalNo = value;
                    OnPropertyChanged("localNo");
                }
            }
        }
        public String exchangeNo
        {
            get
            {
                return ExchangeNo;
            }
            set
            {
                if (ExchangeNo != value)
                {
                    ExchangeNo = value;
                    OnPropertyChanged("exchangeNo");
                }
            }
        }
        public String exchangeName
        {
            get
            {
                return ExchangeName;
            }
            set
            {
                if (ExchangeName != value)
                {
                    ExchangeName = value;
                    OnPropertyChanged("exchangeName");
                }
            }
        }
        public String contractNo
        {
            get
            {
                return ContractNo;
            }
            set
            {
                if (ContractNo != value)
                {
                    ContractNo = value;
                    OnPropertyChanged("contractNo");
                }
            }
        }
        public String contractName
        {
            get
            {
                return ContractName;
            }
            set
            {
                if (ContractName != value)
                {
                    ContractName = value;
                    OnPropertyChanged("contractName");
                }
            }


        }

        /// <summary>
        /// Stored as given with no check against a set of allowed codes. Any string is accepted.
        /// </summary>
        public String buySale
        {
            get
            {
                return BuySale;
            }
            set
            {
                if (BuySale != value)
                {
                    BuySale = value;
                    OnPropertyChanged("buySale");
                }
            }
        }

        /// <summary>
        /// Price kept as text. DisplayLString concatenates it unchanged, so the formatting the
        /// caller supplies is what the view shows.
        /// </summary>
        public String stopLossPrice
        {
            get
            {
                return StopLossPrice;
            }
            set
            {
                if (StopLossPrice != value)
                {
                    StopLossPrice = value;
                    OnPropertyChanged("stopLossPrice");
                }
            }
        }
        public String stopProfitPrice
        {
            get
            {
                return StopProfitPrice;
            }
            set
            {
                if (StopProfitPrice != value)
                {
                    StopProfitPrice = value;
                    OnPropertyChanged("stopProfitPrice");
                }
            }
        }
        /// <summary>
        /// Only this setter refreshes TriggerTypeText. Until triggerType is first set to a non-null
        /// value the text stays null, and assigning an equal code skips both the lookup and the
        /// events.
        /// </summary>
        public String triggerType
        {
            get
            {
                return TriggerType;
            }
            set
            {
                if (TriggerType != value)
                {
                    TriggerType = value;
                    // Reads the code back through the getter, which already returns the value just
                    // stored. The text is therefore derived from the new code, not the old one.
                    TriggerTypeText = GlobalFunctions.getYingSunSetTriggerTypeNameByCode(triggerType);
                    // The text is computed before either event fires, so a handler of
                    // "triggerType" already sees the matching TriggerTypeText. A second event is
                    // raised so that bindings on the text column refresh too.
                    OnPropertyChanged("triggerType");
                    OnPropertyChanged("TriggerTypeText");
                }
            }
        }

        /// <summary>
        /// 显示在表格中的条件名称
        /// </summary>
        public String TriggerTypeText { get; private set; }
        public String stopLossDot
        {
            get
            {
                return StopLossDot;
            }
            set
            {
                if (StopLossDot != value)
                {
                    StopLossDot = value;
                    OnPropertyChanged("stopLossDot");
                }
            }
        }

        public String stopProfitDot
        {
            get
            {
                return StopProfitDot;
            }
            set
            {
                if (StopProfitDot != value)
                {
                    StopProfitDot = value;
                    OnPropertyChanged("stopProfitDot");
                }
            }
        }

        /// <summary>
        /// Quantity as text. DisplayLString and DisplayPString append it after two spaces, but they
        /// raise no event when it changes.
        /// </summary>
        public String orderQuantity
        {
            get
            {
                return OrderQuantity;
            }
            set
            {
                if (OrderQuantity != value)
                {
                    OrderQuantity = value;
                    OnPropertyChanged("orderQuantity");
                }
            }
        }

        public String filledQuantity
        {
            get
            {
                return FilledQuantity;
            }
            set
            {
                if (FilledQuantity != value)
                {
                    FilledQuantity = value;
                    OnPropertyChanged("filledQuantity");
                }
            }
        }

        public String canceledQuantity
        {
            get
            {
                return CanceledQuantity;
            }
            set
            {
                if (CanceledQuantity != value)
                {
                    CanceledQuantity = value;
                    OnPropertyChanged("canceledQuantity");
                }
            }
        }

        /// <summary>
        /// Same derive-then-notify order as triggerType. If the lookup throws, the field already
        /// holds the new code, but no event fires and ValidityText keeps the previous text.
        /// </summary>
        public String validity
        {
            get
            {
                return Validity;
            }
            set
            {
                if (Validity != value)
                {
                    Validity = value;
                    ValidityText = GlobalFunctions.getValidityByCode(validity);
                    OnPropertyChanged("validity");
                    OnPropertyChanged("ValidityText");
                }
            }
        }

        /// <summary>
        /// 显示在表格中的委托有效类型名称
        /// </summary>
        public String ValidityText { get; private set; }

        public String orderType
        {
            get
            {
                return OrderType;
            }
            set
            {
                if (OrderType != value)
                {
                    OrderType = value;
                    // Passes the backing field where the other coded setters use the getter. Both
                    // hold the new value at this point, so the result is the same.
                    OrderTypeTypeText = GlobalFunctions.getOrderTypeByCd(OrderType);
                    OnPropertyChanged("orderType");
                    OnPropertyChanged("OrderTypeTypeText");
                }
            }
        }

        /// <summary>
        /// 显示在表格中的委托类型名称
        /// </summary>
        public String OrderTypeTypeText { get; private set; }

        public decimal stopLossOrderPrice
        {
            get
            {
                return StopLossOrderPrice;
            }
            set
            {
                if (StopLossOrderPrice != value)
                {
                    StopLossOrderPrice = value;
                    OnPropertyChanged("stopLossOrderPrice");
                }
            }
        }

        public decimal stopProfitOrderPrice
        {
            get
            {
                return StopProfitOrderPrice;
            }
            set
            {
                if (StopProfitOrderPrice != value)
                {
                    StopProfitOrderPrice = value;
                    OnPropertyChanged("stopProfitOrderPrice");
                }
            }
        }

        public String closeFlag
        {
            get
            {
                return CloseFlag;
            }
            set
            {
                if (CloseFlag != value)
                {
                    CloseFlag = value;
                    // A caller that assigns an equal close flag gets neither a new lookup nor
                    // events. CloseFlagText stays whatever the last real change produced.
                    CloseFlagText = GlobalFunctions.getCloseFlagByCd(closeFlag);
                    OnPropertyChanged("closeFlag");
                    OnPropertyChanged("CloseFlagText");
                }
            }
        }

        /// <summary>
        /// 显示在表格中的开平仓标志名称
        /// </summary>
        public String CloseFlagText { get; private set; }

        public String traceFlag
        {
            get
            {
                return TraceFlag;
            }
            set
            {
                if (TraceFlag != value)
                {
                    TraceFlag = value;
                    OnPropertyChanged("traceFlag");
                }
            }
        }

        /// <summary>
        /// Decimal equality ignores scale, so assigning 10.50m over a stored 10.5m raises nothing
        /// and keeps the old scale.
        /// </summary>
        public decimal openPrice
        {
            get
            {
                return OpenPrice;
            }
            set
            {
                if (OpenPrice != value)
                {
                    OpenPrice = value;
                    OnPropertyChanged("openPrice");
                }
            }
        }

        /// <summary>
        /// On a fresh instance this holds 0, so assigning 0 first raises no event. A view bound to
        /// it shows 0 without ever being notified.
        /// </summary>
        public int tracePriceDiff
        {
            get
            {
                return TracePriceDiff;
            }
            set
            {
                if (TracePriceDiff != value)
                {
                    TracePriceDiff = value;
                    OnPropertyChanged("tracePriceDiff");
                }
            }
        }

        public String activeDateTime
        {
            get
            {
                return ActiveDateTime;
            }
            set
            {
                if (ActiveDateTime != value)
                {
                    ActiveDateTime = value;
                    OnPropertyChanged("activeDateTime");
                }
            }
        }

        /// <summary>
        /// A plain int setter with no derived text. Unlike triggerType, it leaves
        /// triggerConditionDisplay untouched.
        /// </summary>
        public int triggerCondition
        {
            get
            {
                return TriggerCondition;
            }
            set
            {
                if (TriggerCondition != value)
                {
                    TriggerCondition = value;
                    OnPropertyChanged("triggerCondition");
                }
            }
        }

        public String triggerConditionDisplay
        {
            get
            {
                return TriggerConditionDisplay;
            }
            set
            {
                if (TriggerConditionDisplay != value)
                {
                    TriggerConditionDisplay = value;
                    OnPropertyChanged("triggerConditionDisplay");
                }
            }
        }

        /// <summary>
        /// System.Drawing.Brush does not overload equality, so this check compares references. A
        /// new brush object of the same colour still notifies.
        /// </summary>
        public System.Drawing.Brush headerBackColor
        {
            get
            {
                return Headerbackcolor;
            }

            set
            {
                if (Headerbackcolor != value)
                {
                    Headerbackcolor = value;
                    OnPropertyChanged("headerBackColor");
                }
            }
        }

        public System.Drawing.Brush headerFontColor
        {
            get
            {
                return Headerfontcolor;
            }

            set
            {
                if (Headerfontcolor != value)
                {
                    Headerfontcolor = value;
                    OnPropertyChanged("headerFontColor");
                }
            }
        }
        public System.Drawing.Brush dataBackColor
        {
            get
            {
                return Databackcolor;
            }

            set
            {
                if (Databackcolor != value)
                {
                    Databackcolor = value;
                    OnPropertyChanged("dataBackColor");
                }
            }
        }

        public System.Drawing.Brush dataFontColor
        {
            get
            {
                return Datafontcolor;
            }

            set
            {
                if (Datafontcolor != value)
                {
                    Datafontcolor = value;
                    OnPropertyChanged("dataFontColor");
                }
            }
        }

        /// <summary>
        /// An auto-property with no PropertyChanged. A binding on SetTypeDisplay picks up a changed
        /// setType only when it is re-read for some other reason.
        /// </summary>
        public String setType { get; set; }


        /// <summary>
        /// Only the exact string "1" gives the simple label. Anything else, such as "2" or null,
        /// falls through to the advanced label.
        /// </summary>
        public String SetTypeDisplay
        {
            get
            {
                if (setType == "1")
                {
                    return GlobalConstants.YingSunSetType_Simple;
                }
                else
                {
                    return GlobalConstants.YingSunSetType_Advanced;
                }
            }
        }
        /// <summary>
        /// Built on every read from stopLossPrice, two spaces, then orderQuantity. For example,
        /// "3500" and "2" give "3500  2". A null part adds nothing, so with neither set the result
        /// is just the two spaces.
        /// </summary>
        public string DisplayLString
        {
            get
            {
                return stopLossPrice + "  " + orderQuantity;
            }

        }
        /// <summary>
        /// Same construction with stopProfitPrice in place of stopLossPrice. It raises no event of
        /// its own, so it refreshes only when a view re-reads it.
        /// </summary>
        public string DisplayPString
        {
            get
            {
                return stopProfitPrice + "  " + orderQuantity;
            }

        }
    }
}
