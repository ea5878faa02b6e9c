/*
 * Holds one order's data for display and for the order-handling logic. Most of the values are
 * strings kept behind hand-written properties. Each setter stores a new value only when it differs
 * from the current one, then raises PropertyChanged with the property's own name, so bound grids
 * refresh only the changed cell. Some setters also raise the name of a derived read-only property:
 * status also announces StatusStrategy, and both time and date also announce dateTime. Beside the
 * properties sit many plain public fields (flags, counters, decimal amounts and links to other
 * WeiTuoInfo objects). Assigning those fields raises no event. The DEBUG symbol defined here
 * applies to this file only, whatever the build configuration.
 */
#define DEBUG
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace BaseLib.Bean
{
    /// <summary>
    /// Derives from TradeDataInfoBase and implements INotifyPropertyChanged through the single
    /// PropertyChanged event declared further down. An instance can point to other instances
    /// through its WeiTuoInfo fields, and it also owns a BindingList of WeiTuoInfo, so one order
    /// can carry related orders both as direct links and as a list.
    /// </summary>
    public class WeiTuoInfo : TradeDataInfoBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the notifying properties. Each is exposed by a property of the same
        /// name with a lower-case first letter, and that property is where the change events are
        /// raised. Code inside this class that writes a backing field directly skips the
        /// notification.
        /// </summary>
        private string Name; //商品名
        private string Shouxufei;//手续费
        private string TriggerPrice;//委托触发价格

        private string CurrencyNo;//商品号
        /// <summary>
        /// OrderNo, LocalNo, SystemNo, OrigOrderNo and UpOrderNo are separate identifiers with
        /// separate properties; setting one leaves the others unchanged.
        /// </summary>
        private string OrderNo;//委托号
        private string AccountNo;//账户号

        /// <summary>
        /// The code stored here drives StatusStrategy. "1" or "2", "3", "5", "6" or "7", and "4"
        /// each map to a label there, and any other code maps to an empty label.
        /// </summary>
        private string Status; // 委托状态
        private string statusStrategy;         //标准铜持仓商品状态

        private string Jiaoyisuo_code;
        private string Code;
        private string BuySale; // 买卖方向：0-多，1-空
        private string AddReduce; // 开平仓方向：0-开，1-平
        private string TradePrice;//委托价格
        private string TradeNumber;//委托数量
        private string OkNumber;//成交数量
        private string OkAdvPrice;//成交均价
        private string Time;//时间
        private string OrderType;//开平类型：LMT-限价，STP_LMT-限价止损
        private string TradeType;//开平方式：0-开仓，1-平
        private string ValidDate;//有效期
        /// <summary>
        /// Exposed through MaxShow and MinQty, whose change events use the capitalised names,
        /// unlike most of the properties around them.
        /// </summary>
        private string maxShow;      
        private string minQty;     
        private string Date;// 委托时间：2015-08-29 16:00:09.0     

        private string XiadanUser;//下单用户
        private string ChedanUser;//撤单用户
        private string ChedanTime;//撤单时间

        //测试添加
        private string ResponseInfo;//错误信息
        private string LocalNo;//客户端委托编号      


        //本地String
        private string SystemNo;//系统委托编号
        
        //本地
        public bool ZhuDongPingCangFlag;//(主动平仓)
        public bool BeiDongZhuiJiaFlag;//(被动追价)
        public bool BeiDongDealedFlag;//(被动已经成交)
        public bool IsManualComplementFlag;//(自动补单)

        /// <summary>
        /// From here on the public members are plain fields with no property wrapper, so assigning
        /// them raises no PropertyChanged event. A bound view learns of such a change only if a
        /// notifying property is set as well.
        /// </summary>
        public bool isMarketMakerTriggered = false;
        public bool isPingZhuDong;//撮合单,主动平仓
        public bool isPingZhuDongAutoTimer;//定时单,主动平仓
        public bool isPingZhuDongAutoZhiSun;//止损单,主动平仓

        public bool isZhuiDan;//主动撤单，被动制定
        public bool isZhuiDanOrder;//追单，被动下单
        public bool isZhuiJia;//追价（设定追价）
        public bool isZhiSunZhuiDan;//止损追单（设定追单）
        public bool isAutoTimerZhuiDan;//定时追单
        public bool isAutoTimerZhuiJia;//定时追价
        public bool isZhuiDanOrdered;//已经追单
        public bool isZhuiJiaOrdered;//已经追价
        /// <summary>
        /// Starts at zero; nothing in this class increments or resets it, so its value is whatever
        /// callers write.
        /// </summary>
        public int TimerOrderPriceTriggeredNum = 0;

        public int NotifyTimes = 10;//前10次都需要提示

        /// <summary>
        /// Starts as an empty string rather than null, so callers can concatenate to it or call
        /// string methods on it without a null check. orderState starts the same way.
        /// </summary>
        public string filledNos = "";//被动成交的委托号
        public string orderState = "";
        public bool canModifyFlag = true;
        public bool canCancelFlag=true;

        /// <summary>
        /// These flags and the ones just above and below all start true. A new instance keeps them
        /// true until a caller clears them; nothing in this class clears them.
        /// </summary>
        public bool canTriggerFlagInner=true;
        public bool canTriggerFlagOut=true;

        public bool isDirectOrder = true;
        public bool triggerOrderFlag = true;
        public bool triggerOrderFlagInner = true;
        public bool triggerZhuDongFlag = true;
        /// <summary>
        /// Empty strings rather than null until a caller fills them.
        /// </summary>
        public string marketMakerModifyPrice = "";
        public string marketMakerModifyVol = "";

        //创建被动委托对象，冗余主动委托信息后并下单。
        public WeiTuoInfo beidongWeituoInfo2 = null;
        //记录所有的历史委托单：包括追单和追价等
        public WeiTuoInfo oldWeituoInfo = null;
        //记录所有的遗留挂单：剔除了追单和追价等
        public WeiTuoInfo zhudongWeituoInfo = null;
        /// <summary>
        /// Like the other WeiTuoInfo links above, this holds a reference to another live instance,
        /// not a copy. A change made through it is seen by every holder of that instance, and the
        /// field stays null unless a caller assigns it.
        /// </summary>
        public WeiTuoInfo beidongWeituoInfoPingZhuDong;//记录主动追单或追价后的被动单
        //记录平仓单对应的持仓单
        public string zhudongOrderNum;

        //该订单是否已经被分组
        public bool hasFilledFlag = false;
        /// <summary>
        /// Null by default, so code that reads it must check for null before using it.
        /// </summary>
        public WeiTuoInfo strategyWeituoInfo = null;

        //该订单是否已经自动修改过
        public bool isAutoModify = false;
        //自动撤单标记：触发主动追价或者追单时，将原主动追价和追单对应的被动挂单自动撤销
        public bool isInnerCloseAutoCanceled = false;
        //设立内部自动撤单重下单标记：只有自动撤单或价格优化时需要自动撤单并重新下单
        public bool isAutoZhudongCancelAndReorder = false;
        //设置盈损标记：如果多次设置盈损单，应该只执行一次
        public bool hasYingSunSetFlag = false;

        //被动追单已下的单
        public int zhudongOrderIndex = 2;

        //Excel下单标记
        public bool excelOrderFlag = false;

        //超价下单标志
        public bool chaodanFlag = false;
        //超价平仓单
        public bool chaodanPingCangFlag = false;


        //施加的主动委托或委托查询时的已成交量
        public bool zhudongFilledFlag = false;
        //主动建仓单Num
        public int zhudongFilledNum = 0;
        //主动平仓单Num
        public int zhudongPingcangFilledNum = 0;
        //主动建仓单均价
        public decimal zhudongFilledAdvPrice = 0;

        //新规则：去掉提示框，所有撤单自动执行，直接修改主动单
        //主动修改和撤单后对应的被动单提示。
        public bool triggeredFlag = false;//提示被动单(主动修改和撤单后)

        //保存holder传来的WeituoDetail
        private BindingList<WeiTuoInfo> weiTuoDataList;
        /// <summary>
        /// Exposes the per-instance list of related WeiTuoInfo rows. The setter replaces the whole
        /// list and notifies under "WeiTuoDataList". Adding or removing items is reported by the
        /// BindingList's own ListChanged event, not by this object's PropertyChanged.
        /// </summary>
        public BindingList<WeiTuoInfo> WeiTuoDataList
        {
            get { return this.weiTuoDataList; }
            set
            {
                // Compares by reference: assigning the same list instance again does nothing,
                // while assigning a different list with identical contents still raises the event.
                if (weiTuoDataList != value)
                {
                    this.weiTuoDataList = value;
                    this.OnPropertyChanged("WeiTuoDataList");
                }
            }
        }

        //强制平仓标志
        public bool isForcePingCang = false;

        //委托状态
        public int statusOrder = 0;//0：正常，1：被动；2：主动

        /// <summary>
        /// Display brushes for this row in a grid. They start null and are set only by callers,
        /// through the properties in the grid-colour region.
        /// </summary>
        private System.Drawing.Brush headerbackcolor;              // 网格头背景色
        private System.Drawing.Brush headerfontcolor;               // 网格头字体色
        private System.Drawing.Brush databackcolor;                 // 网格数据背景色
        private System.Drawing.Brush datafontcolor;                 // 网格数据字体色
        private System.Drawing.Brush cellfontcolor;                 // 单元格字体色
        private System.Drawing.Brush cellfontcolor2;                 // 单元格字体色
        private System.Drawing.Brush cellfontcolor3;                 // 单元格字体色
        private System.Drawing.Brush cellfontcolor4;                 // 单元格字体色


        private string OrigOrderNo;//原始委托号
        private string UpOrderNo;//上手委托号   

        //手动撤单标志
        public bool manualCancelFlag = false;

        //保留本地平价用于重新计算盈损点
        public decimal tradePriceHiddenBiZhi = 0;
        /// <summary>
        /// Decimal working values default to zero. Nothing in this class parses them from, or keeps
        /// them in step with, string properties such as tradePrice or okAdvPrice.
        /// </summary>
        public decimal zhudongMin = 0;
        public decimal zhudongMax = 0;

        public bool isSafeOrder = false;//安全单

        public int oldFilledNum = 0;//主动更改前的成交数量

        public int beidongFilledNum = 0;  //由购入调用的已经成交
        /// <summary>
        /// The two pairs, with and without the suffix 2, are separate counters; nothing here adds
        /// them together.
        /// </summary>
        public decimal beidongFilledAdvPrice = 0;

        public int beidongFilledNum2 = 0;  //由售出调用的已经成交
        public decimal beidongFilledAdvPrice2 = 0;

        private string Code2;      //T1906T&P/1906&03
        /// <summary>
        /// Plain int starting at zero, independent of zhudongOrderIndex, which starts at 2.
        /// </summary>
        public int OrderIndex;

        public decimal ActOkAdvPriceOld;//记录最后一次赋值均价
        /// <summary>
        /// Kept as strings, unlike the decimal ActOkAdvPriceOld, so any conversion between the
        /// string and decimal forms is left to callers.
        /// </summary>
        public string ActOkAdvPrice;//主动成交均价
        public string ActOkAdvNumber;//主动成交数量

        //新增部分
        private string Toubao;//投保标志

        /// <summary>
        /// Trigger settings are stored as text. Nothing here parses or validates them, so an empty,
        /// null or malformed value is kept as given.
        /// </summary>
        private string ReduceType;//强减类型
        private string TriggerMethod;//触发方式
        private string TriggerCondition;//触发条件
        private string TriggerFlag;//稍后生效
        private string TriggerCancelFlag;//触发后自动撤单
        private string TriggerCancelSeconds;//自动撤单时间
        private string TriggerReOrderFlag;//触发后自动重新委托

        private string SubmitTime;//委托时间

        private string TradeAccountNo;//交易账号

        private string MenberNo;//会员号
        private string XiweiNo;//席位号
        private string StopAddPrice;//添价
        private string StopReducePrice;//减价
        /// <summary>
        /// A separate field from TradeNumber, even though both comments describe order quantity;
        /// setting one does not change the other.
        /// </summary>
        private string Numbers;//委托数量
        private string IpAddress;//IP地址
        private string BranchCd;//地区代码
        private string UserId;//用户代码

        private string OriginalPrice;//基准价
        private string ConditionPrice;//触发价
        private string FillType;//成交类型
        private string PriceType;//委托类型
        private string HtsType;//Hts买卖方向
        private string ConditionType;//触发类型--即委托单类型
        private string ErrorCd;//错误代码

        //额外字段
        private string CurrencyName;//商品名称     
        private string YingsunNo;//关联委托    
        //targetData
        public StrategyCombination strategyInfo = null;
        /// <summary>
        /// Strategy links start null; they are object references that callers set.
        /// </summary>
        public StrategyDetailDef StrategyDetail = null;
        //新增属性
        private string StrategyId;//策略组合号
        /// <summary>
        /// Stop-loss and take-profit values are stored as text in both price and point form, and
        /// nothing here checks that the two forms agree.
        /// </summary>
        private string StopLossPrice;//止损价格
        private string StopLossDot;//止损点数
        private string StopProfitPrice;//止盈价格
        private string StopProfitDot;//止盈点数
        private string YingsunTriggerType;//盈损触发订单属性
        private string YingsunOrderType;//盈损触发委托类型

        public bool hasStartTriggerFlag = false;//是否已经开始触发止损 
        
        //新增属性
        private string orderTradeType;//委托成交类型，用于区分保证金类型为OTHERDEAL的委托
        
        /// <summary>
        /// Each property below follows the same pattern. The getter returns the backing field. The
        /// setter compares with != (value equality for strings), and only when the values differ
        /// does it store the new value and raise PropertyChanged with the property's exact name.
        /// Setting the same text twice raises one event; setting null over null raises none.
        /// </summary>
        public string name
        {
            get
            {
                return this.Name;
            }
            set
            {
                if (this.Name != value)
                {
                    this.Name = value;
                    // This string must match the property name exactly, because binding looks the
                    // property up by name. Renaming the property without changing this string
                    // leaves bound cells stale.
                    this.OnPropertyChanged("name");
                }
            }
        }
        /// <summary>
        /// The fee stays a string, so any arithmetic on it needs the caller to parse it first.
        /// </summary>
        public string shouxufei
        {
            get
            {
                return this.Shouxufei;
            }
            set
            {
                if (this.Shouxufei != value)
                {
                    this.Shouxufei = value;
                    this.OnPropertyChanged("shouxufei");
                }
            }
        }
        public string triggerPrice
        {
            get
            {
                return this.TriggerPrice;
            }
            set
            {
                if (this.TriggerPrice != value)
                {
                    this.TriggerPrice = value;
                    this.OnPropertyChanged("triggerPrice");
                }
            }
        }
        public string currencyNo
        {
            get
            {
                return this.CurrencyNo;
            }
            set
            {
                if (this.CurrencyNo != value)
                {
                    this.CurrencyNo = value;
                    this.OnPropertyChanged("currencyNo");
                }
            }
        }
        public string orderNo
        {
            get
            {
                return this.OrderNo;
            }
            set
            {
                if (this.OrderNo != value)
                {
                    this.OrderNo = value;
                    this.OnPropertyChanged("orderNo");
                }
            }
        }
        public string accountNo
        {
            get
            {
                return this.AccountNo;
            }
            set
            {
                if (this.AccountNo != value)
                {
                    this.AccountNo = value;
                    this.OnPropertyChanged("accountNo");
                }
            }
        }
        /// <summary>
        /// StatusStrategy is computed from status, so changing status raises both names.
        /// </summary>
        public string status
        {
            get
            {
                return this.Status;
            }
            set
            {
                if (this.Status != value)
                {
                    this.Status = value;
                    this.OnPropertyChanged("status");
                    // Needed because StatusStrategy has no setter and no stored value of its own.
                    // Without this line, a grid column bound to it would keep showing the old
                    // label.
                    this.OnPropertyChanged("StatusStrategy");
                }
            }
        }
        /// <summary>
        /// Computes a label from status. Null gives an empty string; "4" gives 完全成交; "3", "5", "6"
        /// or "7" give 已缺腿; "1" or "2" give 追单中; any other code, including an empty string, gives
        /// an empty string. For example, a change from "1" to "5" turns 追单中 into 已缺腿.
        /// </summary>
        public string StatusStrategy
        {
            get {
                // The null check must come first, because CompareTo is an instance call and would
                // throw on a null status.
                if (this.status == null)
                {
                    return "";
                }
                // A CompareTo result of 0 is used as an equality test on the code string.
                if (this.status.CompareTo("4") == 0)
                {
                    return "完全成交";
                }
                else if (this.status.CompareTo("3") == 0 || this.status.CompareTo("5") == 0 ||
                     this.status.CompareTo("6") == 0 || this.status.CompareTo("7") == 0)
                {//缺腿
                    return "已缺腿";
                }
                else if (this.status.CompareTo("1") == 0 || this.status.CompareTo("2") == 0)
                {
                    return "追单中";
                }
                else
                {
                    // Unlisted codes such as "0" or "8" fall through to an empty label instead of
                    // raising an error.
                    return "";
                }
            }
            
        }
        public string jiaoyisuo_code
        {
            get
            {
                return this.Jiaoyisuo_code;
            }
            set
            {
                if (this.Jiaoyisuo_code != value)
                {
                    this.Jiaoyisuo_code = value;
                    this.OnPropertyChanged("jiaoyisuo_code");
                }
            }
        }
        public string code
        {
            get
            {
                return this.Code;
            }
            set
            {
                if (this.Code != value)
                {
                    this.Code = value;
                    this.OnPropertyChanged("code");
                }
            }
        }
        /// <summary>
        /// The direction stays a string code; nothing here limits it to the two codes listed on its
        /// field.
        /// </summary>
        public string buySale
        {
            get
            {
                return this.BuySale;
            }
            set
            {
                if (this.BuySale != value)
                {
                    this.BuySale = value;
                    this.OnPropertyChanged("buySale");
                }
            }
        }

        public string addReduce
        {
            get
            {
                return this.AddReduce;
            }
            set
            {
                if (this.AddReduce != value)
                {
                    this.AddReduce = value;
                    this.OnPropertyChanged("addReduce");
                }
            }
        }
        /// <summary>
        /// Prices and quantities are strings, so the setter compares them as text: "10" and "10.0"
        /// count as different and raise an event.
        /// </summary>
        public string tradePrice
        {
            get
            {
                return this.TradePrice;
            }
            set
            {
                if (this.TradePrice != value)
                {
                    this.TradePrice = value;
                    this.OnPropertyChanged("tradePrice");
                }
            }
        }
        public string tradeNumber
        {
            get
            {
                return this.TradeNumber;
            }
            set
            {
                if (this.TradeNumber != value)
                {
                    this.TradeNumber = value;
                    this.OnPropertyChanged("tradeNumber");
                }
            }
        }
        public string okNumber
        {
            get
            {
                return this.OkNumber;
            }
            set
            {
                if (this.OkNumber != value)
                {
                    this.OkNumber = value;
                    this.OnPropertyChanged("okNumber");
                }
            }
        }
        public string okAdvPrice
        {
            get
            {
                return this.OkAdvPrice;
            }
            set
            {
                if (this.OkAdvPrice != value)
                {
                    this.OkAdvPrice = value;
                    this.OnPropertyChanged("okAdvPrice");
                }
            }
        }
        /// <summary>
        /// Changing time raises both time and dateTime, because dateTime is built from it.
        /// </summary>
        public string time
        {
            get
            {
                return this.Time;
            }
            set
            {
                if (this.Time != value)
                {
                    this.Time = value;
                    this.OnPropertyChanged("time");
                    this.OnPropertyChanged("dateTime");
                }
            }
        }
        /// <summary>
        /// Read-only join of date and time with one space between them. With date "D" and time "T"
        /// it returns "D T". String concatenation treats null as empty, so a missing date gives "
        /// T" and both missing give " ".
        /// </summary>
        public string dateTime
        {
            get
            {
                return this.date + " " + this.time;
            }
        }

        public string orderType
        {
            get
            {
                return this.OrderType;
            }
            set
            {
                if (this.OrderType != value)
                {
                    this.OrderType = value;
                    this.OnPropertyChanged("orderType");
                }
            }
        }
        public string tradeType
        {
            get
            {
                return this.TradeType;
            }
            set
            {
                if (this.TradeType != value)
                {
                    this.TradeType = value;
                    this.OnPropertyChanged("tradeType");
                }
            }
        }
        public string validDate
        {
            get
            {
                return this.ValidDate;
            }
            set
            {
                if (this.ValidDate != value)
                {
                    this.ValidDate = value;
                    this.OnPropertyChanged("validDate");
                }
            }
        }

        /// <summary>
        /// Raises "MaxShow" with a capital M, matching this property's own name rather than the
        /// lower-case style of most others.
        /// </summary>
        public string MaxShow
        {
            get
            {
                return this.maxShow;
            }
            set
            {
                if (this.maxShow != value)
                {
                    this.maxShow = value;
                    this.OnPropertyChanged("MaxShow");
                }
            }
        }

        public string MinQty
        {
            get
            {
                return this.minQty;
            }
            set
            {
                if (this.minQty != value)
                {
                    this.minQty = value;
                    this.OnPropertyChanged("MinQty");
                }
            }
        }

        public string date
        {
            get
            {
                return this.Date;
            }
            set
            {
                if (this.Date != value)
                {
                    this.Date = value;
                    this.OnPropertyChanged("date");
                    // dateTime depends on date as well as on time, so this second event keeps a
                    // combined column current.
                    this.OnPropertyChanged("dateTime");
                }
            }
        }

        public string xiadanUser
        {
            get
            {
                return this.XiadanUser;
            }
            set
            {
                if (this.XiadanUser != value)
                {
                    this.XiadanUser = value;
                    this.OnPropertyChanged("xiadanUser");
                }
            }
        }

        public string chedanUser
        {
            get
            {
                return this.ChedanUser;
            }
            set
            {
                if (this.ChedanUser != value)
                {
                    this.ChedanUser = value;
                    this.OnPropertyChanged("chedanUser");
                }
            }
        }
        public string chedanTime
        {
            get
            {
                return this.ChedanTime;
            }
            set
            {
                if (this.ChedanTime != value)
                {
                    this.ChedanTime = value;
                    this.OnPropertyChanged("chedanTime");
                }
            }
        }
        /// <summary>
        /// Stores whatever response text a caller sets. errorCd holds the code separately, and
        /// neither property sets the other.
        /// </summary>
        public string responseInfo
        {
            get
            {
                return this.ResponseInfo;
            }
            set
            {
                if (this.ResponseInfo != value)
                {
                    this.ResponseInfo = value;
                    this.OnPropertyChanged("responseInfo");
                }
            }
        }

        public string localNo
        {
            get
            {
                return this.LocalNo;
            }
            set
            {
                if (this.LocalNo != value)
                {
                    this.LocalNo = value;
                    this.OnPropertyChanged("localNo");
                }
            }
        }

        public string systemNo
        {
            get
            {
                return this.SystemNo;
            }
            set
            {
                if (this.SystemNo != value)
                {
                    this.SystemNo = value;
                    this.OnPropertyChanged("systemNo");
                }
            }
        }

        /// <summary>
        /// One change event serves every notifying property here. Subscribers receive this instance
        /// as sender and the property name in the event args.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Shared by all the setters. It raises nothing when there are no subscribers, so setters
        /// can run during construction or before binding without error.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            // Copies the delegate into a local first, so the null check and the call see the same
            // value even if another thread removes the last handler in between.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>  
        /// 构造函数
        /// </summary>
        public WeiTuoInfo()
        {
            // Every instance starts with its own empty list, so WeiTuoDataList is not null unless
            // a caller later sets it to null. The assignment goes through the setter, but no
            // handler can be attached yet, so no event is raised.
            WeiTuoDataList = new BindingList<WeiTuoInfo>();
        }

        /// <summary>
        /// Auto-property: unlike the others it raises no PropertyChanged, and it starts at zero.
        /// </summary>
        public int ZhiSunOrder { get; set; }
        
        private void logException(Exception ex)
        {
           }


        #region -网格颜色-
        /// <summary>
        /// 网格头背景色
        /// </summary>
        public System.Drawing.Brush headerBackColor
        {
            // Brush properties follow the same pattern as the string ones, but
            // System.Drawing.Brush does not overload !=, so the test is by reference. Assigning a
            // new brush of the same colour still raises the event, while assigning the same brush
            // object again does not.
            get { return headerbackcolor; }
            set
            {
                if (headerbackcolor != value)
                {
                    headerbackcolor = value;
                    OnPropertyChanged("headerBackColor");
                }
            }
        }
        /// <summary>
        /// 网格头字体色
        /// </summary>
        public System.Drawing.Brush headerFontColor
        {
            get { return headerfontcolor; }
            set
            {
                if (headerfontcolor != value)
                {
                    headerfontcolor = value;
                    OnPropertyChanged("headerFontColor");
                }
            }
        }
        /// <summary>
        /// 网格数据背景色
        /// </summary>
        public System.Drawing.Brush dataBackColor
        {
            get { return databackcolor; }
            set
            {
                if (databackcolor != value)
                {
                    databackcolor = value;
                    OnPropertyChanged("dataBackColor");
                }
            }
        }
        /// <summary>
        /// 网格数据字体色
        /// </summary>
        public System.Drawing.Brush dataFontColor
        {
            get { return datafontcolor; }
            set
            {
                if (datafontcolor != value)
                {
                    datafontcolor = value;
                    OnPropertyChanged("dataFontColor");
                }
            }
        }
        /// <summary>
        /// 单元格字体色
        /// </summary>
        public System.Drawing.Brush cellFontColor
        {
            get { return cellfontcolor; }
            set
            {
                if (cellfontcolor != value)
                {
                    cellfontcolor = value;
                    OnPropertyChanged("cellFontColor");
                }
            }
        }

        /// <summary>
        /// 单元格字体色2
        /// </summary>
        public System.Drawing.Brush cellFontColor2
        {
            // The four cell font brushes are independent; setting one does not change the others
            // or dataFontColor.
            get { return cellfontcolor2; }
            set
            {
                if (cellfontcolor2 != value)
                {
                    cellfontcolor2 = value;
                    OnPropertyChanged("cellFontColor2");
                }
            }
        }
        /// <summary>
        /// 单元格字体色3
        /// </summary>
        public System.Drawing.Brush cellFontColor3
        {
            get { return cellfontcolor3; }
            set
            {
                if (cellfontcolor3 != value)
                {
                    cellfontcolor3 = value;
                    OnPropertyChanged("cellFontColor3");
                }
            }
        }
        /// <summary>
        /// 单元格字体色4
        /// </summary>
        public System.Drawing.Brush cellFontColor4
        {
            get { return cellfontcolor4; }
            set
            {
                if (cellfontcolor4 != value)
                {
                    cellfontcolor4 = value;
                    OnPropertyChanged("cellFontColor4");
                }
            }
        }

        #endregion
 
        public string origOrderNo
        {
            get
            {
                return this.OrigOrderNo;
            }
            set
            {
                if (this.OrigOrderNo != value)
                {
                    this.OrigOrderNo = value;
                    this.OnPropertyChanged("origOrderNo");
                }
            }
        }

        public string upOrderNo
        {
            get
            {
                return this.UpOrderNo;
            }
            set
            {
                if (this.UpOrderNo != value)
                {
                    this.UpOrderNo = value;
                    this.OnPropertyChanged("upOrderNo");
                }
            }
        }
        /// <summary>
        /// Notifies as "code2", separately from code; changing one never updates the other.
        /// </summary>
        public string code2
        {
            get
            {
                return this.Code2;
            }
            set
            {
                if (this.Code2 != value)
                {
                    this.Code2 = value;
                    this.OnPropertyChanged("code2");
                }
            }
        }

        //新增属性
        public string toubao
        {
            get
            {
                return this.Toubao;
            }
            set
            {
                if (this.Toubao != value)
                {
                    this.Toubao = value;
                    this.OnPropertyChanged("toubao");
                }
            }
        }

        public string reduceType
        {
            get
            {
                return this.ReduceType;
            }
            set
            {
                if (this.ReduceType != value)
                {
                    this.ReduceType = value;
                    this.OnPropertyChanged("reduceType");
                }
            }
        }

        public string triggerMethod
        {
            get
            {
                return this.TriggerMethod;
            }
            set
            {
                if (this.TriggerMethod != value)
                {
                    this.TriggerMethod = value;
                    this.OnPropertyChanged("triggerMethod");
                }
            }
        }
        
        public string triggerCondition
        {
            get
            {
                return this.TriggerCondition;
            }
            set
            {
                if (this.TriggerCondition != value)
                {
                    this.TriggerCondition = value;
                    this.OnPropertyChanged("triggerCondition");
                }
            }
        }

        public string triggerFlag
        {
            get
            {
                return this.TriggerFlag;
            }
            set
            {
                if (this.TriggerFlag != value)
                {
                    this.TriggerFlag = value;
                    this.OnPropertyChanged("triggerFlag");
                }
            }
        }

        public string triggerCancelFlag
        {
            get
            {
                return this.TriggerCancelFlag;
            }
            set
            {
                if (this.TriggerCancelFlag != value)
                {
                    this.TriggerCancelFlag = value;
                    this.OnPropertyChanged("triggerCancelFlag");
                }
            }
        }

        /// <summary>
        /// The number of seconds stays text, so a caller scheduling the cancel must parse it and
        /// handle empty or non-numeric values.
        /// </summary>
        public string triggerCancelSeconds
        {
            get
            {
                return this.TriggerCancelSeconds;
            }
            set
            {
                if (this.TriggerCancelSeconds != value)
                {
                    this.TriggerCancelSeconds = value;
                    this.OnPropertyChanged("triggerCancelSeconds");
                }
            }
        }

        public string triggerReOrderFlag
        {
            get
            {
                return this.TriggerReOrderFlag;
            }
            set
            {
                if (this.TriggerReOrderFlag != value)
                {
                    this.TriggerReOrderFlag = value;
                    this.OnPropertyChanged("triggerReOrderFlag");
                }
            }
        }

        /// <summary>
        /// Kept apart from date, time and chedanTime; it does not feed dateTime.
        /// </summary>
        public string submitTime
        {
            get
            {
                return this.SubmitTime;
            }
            set
            {
                if (this.SubmitTime != value)
                {
                    this.SubmitTime = value;
                    this.OnPropertyChanged("submitTime");
                }
            }
        }

        /// <summary>
        /// Distinct from accountNo; the two are stored and notified independently.
        /// </summary>
        public string tradeAccountNo
        {
            get
            {
                return this.TradeAccountNo;
            }
            set
            {
                if (this.TradeAccountNo != value)
                {
                    this.TradeAccountNo = value;
                    this.OnPropertyChanged("tradeAccountNo");
                }
            }
        }

        public string menberNo
        {
            get
            {
                return this.MenberNo;
            }
            set
            {
                if (this.MenberNo != value)
                {
                    this.MenberNo = value;
                    this.OnPropertyChanged("menberNo");
                }
            }
        }

        public string xiweiNo
        {
            get
            {
                return this.XiweiNo;
            }
            set
            {
                if (this.XiweiNo != value)
                {
                    this.XiweiNo = value;
                    this.OnPropertyChanged("xiweiNo");
                }
            }
        }

        public string stopAddPrice
        {
            get
            {
                return this.StopAddPrice;
            }
            set
            {
                if (this.StopAddPrice != value)
                {
                    this.StopAddPrice = value;
                    this.OnPropertyChanged("stopAddPrice");
                }
            }
        }

        public string stopReducePrice
        {
            get
            {
                return this.StopReducePrice;
            }
            set
            {
                if (this.StopReducePrice != value)
                {
                    this.StopReducePrice = value;
                    this.OnPropertyChanged("stopReducePrice");
                }
            }
        }

        /// <summary>
        /// Raises only "numbers"; no event for tradeNumber is raised when this changes.
        /// </summary>
        public string numbers
        {
            get
            {
                return this.Numbers;
            }
            set
            {
                if (this.Numbers != value)
                {
                    this.Numbers = value;
                    this.OnPropertyChanged("numbers");
                }
            }
        }

        public string ipAddress
        {
            get
            {
                return this.IpAddress;
            }
            set
            {
                if (this.IpAddress != value)
                {
                    this.IpAddress = value;
                    this.OnPropertyChanged("ipAddress");
                }
            }
        }

        public string branchCd
        {
            get
            {
                return this.BranchCd;
            }
            set
            {
                if (this.BranchCd != value)
                {
                    this.BranchCd = value;
                    this.OnPropertyChanged("branchCd");
                }
            }
        }

        public string userId
        {
            get
            {
                return this.UserId;
            }
            set
            {
                if (this.UserId != value)
                {
                    this.UserId = value;
                    this.OnPropertyChanged("userId");
                }
            }
        }

        /// <summary>
        /// Base price and trigger price are independent strings; nothing here derives one from the
        /// other or from tradePrice.
        /// </summary>
        public string originalPrice
        {
            get
            {
                return this.OriginalPrice;
            }
            set
            {
                if (this.OriginalPrice != value)
                {
                    this.OriginalPrice = value;
                    this.OnPropertyChanged("originalPrice");
                }
            }
        }

        public string conditionPrice
        {
            get
            {
                return this.ConditionPrice;
            }
            set
            {
                if (this.ConditionPrice != value)
                {
                    this.ConditionPrice = value;
                    this.OnPropertyChanged("conditionPrice");
                }
            }
        }

        public string fillType
        {
            get
            {
                return this.FillType;
            }
            set
            {
                if (this.FillType != value)
                {
                    this.FillType = value;
                    this.OnPropertyChanged("fillType");
                }
            }
        }

        public string priceType
        {
            get
            {
                return this.PriceType;
            }
            set
            {
                if (this.PriceType != value)
                {
                    this.PriceType = value;
                    this.OnPropertyChanged("priceType");
                }
            }
        }

        public string htsType
        {
            get
            {
                return this.HtsType;
            }
            set
            {
                if (this.HtsType != value)
                {
                    this.HtsType = value;
                    this.OnPropertyChanged("htsType");
                }
            }
        }

        public string conditionType
        {
            get
            {
                return this.ConditionType;
            }
            set
            {
                if (this.ConditionType != value)
                {
                    this.ConditionType = value;
                    this.OnPropertyChanged("conditionType");
                }
            }
        }

        public string errorCd
        {
            get
            {
                return this.ErrorCd;
            }
            set
            {
                if (this.ErrorCd != value)
                {
                    this.ErrorCd = value;
                    this.OnPropertyChanged("errorCd");
                }
            }
        }

        /// <summary>
        /// currencyName, name and currencyNo are separate properties with separate events, and
        /// nothing copies one into another.
        /// </summary>
        public string currencyName
        {
            get
            {
                return this.CurrencyName;
            }
            set
            {
                if (this.CurrencyName != value)
                {
                    this.CurrencyName = value;
                    this.OnPropertyChanged("currencyName");
                }
            }
        }

        /// <summary>
        /// Holds a related order number as text; it is not resolved to a WeiTuoInfo object here.
        /// </summary>
        public string yingsunNo
        {
            get
            {
                return this.YingsunNo;
            }
            set
            {
                if (this.YingsunNo != value)
                {
                    this.YingsunNo = value;
                    this.OnPropertyChanged("yingsunNo");
                }
            }
        }
        /// <summary>
        /// 对标准铜可转策略组合
        /// 1、策略组合号
        /// 2、止损价格
        /// 3、止损点数
        /// 4、止盈价格
        /// 5、止盈点数
        /// 
        /// 20151222修改：
        /// 策略组合号由策略详情表strategyDetails组合而成：方便建仓和持仓查询
        /// </summary>
        ///
        
        ///<summary> 
        ///第9、10列第10、11列字段
        ///</summary>

        public string strategyId
        {
            // Like the stop values after it, this is a plain notifying string; nothing in this
            // class builds it from StrategyDetail or strategyInfo.
            get
            {
                return this.StrategyId;
            }
            set
            {
                if (this.StrategyId != value)
                {
                    this.StrategyId = value;
                    this.OnPropertyChanged("strategyId");
                }
            }
        }/// <summary>
        /// 止价格
        ///第11列
        /// </summary>
        public string stopLossPrice
        {
            get
            {
                return this.StopLossPrice;
            }
            set
            {
                if (this.StopLossPrice != value)
                {
                    this.StopLossPrice = value;
                    this.OnPropertyChanged("stopLossPrice");
                }
            }
        }///<summary> 
        ///第12列
        ///</summary>
        public string stopLossDot
        {
            get
            {
                return this.StopLossDot;
            }
            set
            {
                if (this.StopLossDot != value)
                {
                    this.StopLossDot = value;
                    this.OnPropertyChanged("stopLossDot");
                }
            }
        }///<summary> 
         ///第13列
         ///</summary>
        public string stopProfitPrice
        {
            get
            {
                return this.StopProfitPrice;
            }
            set
            {
                if (this.StopProfitPrice != value)
                {
                    this.StopProfitPrice = value;
                    this.OnPropertyChanged("stopProfitPrice");
                }
            }
        }///<summary> 
         ///第14列
         ///</summary>
        public string stopProfitDot
        {
            get
            {
                return this.StopProfitDot;
            }
            set
            {
                if (this.StopProfitDot != value)
                {
                    this.StopProfitDot = value;
                    this.OnPropertyChanged("stopProfitDot");
                }
            }
        }

        ///<summary> 
        ///第15列
        ///盈损触发单类型属性
        ///</summary>
        public string yingsunTriggerType
        {
            // Trigger type codes are kept as given; unlike status, they have no mapping to display
            // labels.
            get
            {
                return this.YingsunTriggerType;
            }
            set
            {
                if (this.YingsunTriggerType != value)
                {
                    this.YingsunTriggerType = value;
                    this.OnPropertyChanged("yingsunTriggerType");
                }
            }
        }
        ///<summary> 
        ///第16列
        ///盈损触发委托类型
        ///</summary>
        public string yingsunOrderType
        {
            get
            {
                return this.YingsunOrderType;
            }
            set
            {
                if (this.YingsunOrderType != value)
                {
                    this.YingsunOrderType = value;
                    this.OnPropertyChanged("yingsunOrderType");
                }
            }
        }
        ///<summary> 
        ///第17列
        ///OrderTradeType是否订单类型（是否普通、STRATEGY_MARKET、OTHERDEAL）
        ///</summary>
        public string OrderTradeType
        {
            // The property name starts with a capital O while its backing field is lower case, the
            // reverse of most properties here. The event name "OrderTradeType" must keep matching
            // the property name.
            get
            {
                return this.orderTradeType;
            }
            set
            {
                if (this.orderTradeType != value)
                {
                    this.orderTradeType = value;
                    this.OnPropertyChanged("OrderTradeType");
                }
            }
        }
    }
}
