/*
 * Holds one exchange order, with nearly every field kept as the string it is given plus eight
 * brushes for table colouring, and reports changes through INotifyPropertyChanged so a bound grid
 * can redraw single cells. Every settable property compares the new value with its private backing
 * field, stores it and raises PropertyChanged under its own name only on a real change; time also
 * raises dateTime. Two members are computed rather than stored: IsShortSellOrder reads addReduce,
 * and dateTime joins date and time. Nothing here parses, trims or validates the strings, so the
 * caller has to interpret codes, prices and quantities.
 */
using System;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Media;
using System.Windows;
using System.ComponentModel;
namespace BaseLib.Bean
{
    /// <summary>
    /// 交易所挂单情况
    /// </summary>
    public class GuaDanInfo : INotifyPropertyChanged
    {
        /// <summary>
        /// Every string backing field starts as null rather than empty until its setter runs, so a
        /// fresh instance can return null; assigning null over null raises nothing.
        /// </summary>
        private string Jiaoyisuo_code;//交易所代码
        private string Name;
        private string CurrencyNo;
        private string CurrencyName;
        /// <summary>
        /// Nothing in this class assigns the eight Brush fields, so they stay null until a caller
        /// sets the matching properties.
        /// </summary>
        private System.Windows.Media.Brush headerbackcolor;//表格颜色 暂时无用
        private System.Windows.Media.Brush headerfontcolor;//表格颜色 暂时无用
        private System.Windows.Media.Brush databackcolor;//表格颜色 暂时无用
        private System.Windows.Media.Brush datafontcolor;//表格颜色 暂时无用
        private System.Windows.Media.Brush cellfontcolor;//表格颜色 暂时无用2
        private System.Windows.Media.Brush cellfontcolor2;//表格颜色 暂时无用
        private System.Windows.Media.Brush cellfontcolor3;//表格颜色 暂时无用
        private System.Windows.Media.Brush cellfontcolor4;//表格颜色 暂时无用
        /// <summary>
        /// Order fields keep the exact text they arrive with; none of them is converted to a number
        /// or date in this class.
        /// </summary>
        private string OrderNo;//委托流水号
        private string AccountNo;//客户号
        private string Status;//委托状态
        private string Code;//合约代码
        private string BuySale;//买卖方向
        private string AddReduce;//开平标志
        private string TradePrice;//交易价
        private string TradeNumber;//交易数量
        private string OkNumber;//已成交数量
        private string Code2;//合约代码2
        /// <summary>
        /// maxShow and minQty are lower-case fields behind the PascalCase properties MaxShow and
        /// MinQty, the reverse of the naming used for the other fields.
        /// </summary>
        private string maxShow;//商品最大单笔数量
        private string minQty;//商品最小单笔数量
        private string OkAdvPrice;//成交均价
        private string Time;//委托时间
        private string Toubao;//投保标志
        private string OrderType;//委托类型
        private string PriceType;//价格类型
        private string ReduceType;// 平仓类型 
        private string TradeType;//交易类型
        private string TriggerMethod;//触发方式
        private string TriggerCondition;//触发条件
        private string TriggerPrice;//触发价格
        private string ValidDate;//有效日期
        private string SubmitTime;//提交时间
        private string Date;//委托日期
        private string XiadanUser;//操作人员
        private string ChedanUser;//撤单人员
        private string ChedanTime;//撤单时间
        private string ResponseInfo;//响应信息
        private string TradeAddress;//终端地址
        private string LocalNo;//本地委托号
        private string SystemNo;//系统委托号
        private string TradeAccountNo;//交易账号
        private string MenberNo;//会员代码
        private string XiweiNo;//席位号
        private string StopAddPrice;//限价委托上浮价格
        private string StopReducePrice;//限价委托下浮价格
        private string Shouxufei;//委托手续费
        private string Numbers;//委托数量
        private string IpAddress;//终端IP地址
        private string BranchCd;//机构代码
        private string UserId;
        //2009-11-27 增加明细栏
        private string OriginalPrice;//原始价格
        private string ConditionPrice;//条件止损单和断网单委托价格
        private string FillType;//成交类型

        private string ConditionType;//条件指令种类
        private string ErrorCd;//操作错误代码
        /// <summary>
        /// RestNumber is stored independently of TradeNumber and OkNumber; no rule in this class
        /// keeps the three consistent.
        /// </summary>
        private string RestNumber;//未成交数量

        private string YingsunNo;//止损单/止赢单标志
        private string StrategyId;//策略批次号
        /// <summary>
        /// 订单成交方向
        /// </summary>
        private string orderTradeType;
        /// <summary>
        /// 平空挂单的冻结资金
        /// </summary>
        private decimal sellFreezenMoney;
        /// <summary>
        /// 判断是否是卖单
        /// </summary>
        public bool IsShortSellOrder
        {
            // Recomputed on every read from addReduce, so it has no backing field and no setter.
            get
            {
                // Ordinal match on exactly "1" or "2": null, "", "0" or " 1" all give false.
                if (addReduce == "1" || addReduce == "2")
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 属性发生变化时调用
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every setter calls this after storing the new value, so a handler that reads the
        /// property sees the new value. Handlers run synchronously on the setter's thread.
        /// </summary>
        private void OnPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// String != compares content case-sensitively. Replacing "ab" with "AB" raises
        /// jiaoyisuo_code, while assigning an equal string held in a different instance raises
        /// nothing.
        /// </summary>
        public String jiaoyisuo_code
        {
            set
            {
                if (this.Jiaoyisuo_code != value)
                {
                    this.Jiaoyisuo_code = value;
                    OnPropertyChanged("jiaoyisuo_code");
                }
            }
            get { return this.Jiaoyisuo_code; }
        }
        /// <summary>
        /// name, currencyNo and currencyName are independent; changing currencyNo neither updates
        /// nor announces currencyName.
        /// </summary>
        public String name
        {
            set
            {
                if (this.Name != value)
                {
                    this.Name = value;
                    OnPropertyChanged("name");
                }
            }
            get { return this.Name; }
        }
        public String currencyNo
        {
            set
            {
                if (this.CurrencyNo != value)
                {
                    this.CurrencyNo = value;
                    OnPropertyChanged("currencyNo");
                }
            }
            get { return this.CurrencyNo; }
        }
        public String currencyName
        {
            set
            {
                if (this.CurrencyName != value)
                {
                    this.CurrencyName = value;
                    OnPropertyChanged("currencyName");
                }
            }
            get { return this.CurrencyName; }
        }
        /// <summary>
        /// Brush defines no value equality, so != compares references. A new brush of the same
        /// colour still counts as a change and raises headerBackColor, while assigning the same
        /// instance again does not.
        /// </summary>
        public System.Windows.Media.Brush headerBackColor
        {
            set
            {
                if (this.headerbackcolor != value)
                {
                    this.headerbackcolor = value;
                    OnPropertyChanged("headerBackColor");
                }
            }
            get { return this.headerbackcolor; }
        }
        public System.Windows.Media.Brush headerFontColor
        {
            set
            {
                if (this.headerfontcolor != value)
                {
                    this.headerfontcolor = value;
                    OnPropertyChanged("headerFontColor");
                }
            }
            get { return this.headerfontcolor; }
        }
        public System.Windows.Media.Brush dataBackColor
        {
            set
            {
                if (this.databackcolor != value)
                {
                    this.databackcolor = value;
                    OnPropertyChanged("dataBackColor");
                }
            }
            get { return this.databackcolor; }
        }
        public System.Windows.Media.Brush dataFontColor
        {
            set
            {
                if (this.datafontcolor != value)
                {
                    this.datafontcolor = value;
                    OnPropertyChanged("dataFontColor");
                }
            }
            get { return this.datafontcolor; }
        }
        /// <summary>
        /// cellFontColor and its numbered variants each raise their own exact name, such as
        /// "cellFontColor3", so a change to one colour does not refresh a binding to another.
        /// </summary>
        public System.Windows.Media.Brush cellFontColor
        {
            set
            {
                if (this.cellfontcolor != value)
                {
                    this.cellfontcolor = value;
                    OnPropertyChanged("cellFontColor");
                }
            }
            get { return this.cellfontcolor; }
        }
        public System.Windows.Media.Brush cellFontColor2
        {
            set
            {
                if (this.cellfontcolor2 != value)
                {
                    this.cellfontcolor2 = value;
                    OnPropertyChanged("cellFontColor2");
                }
            }
            get { return this.cellfontcolor2; }
        }
        public System.Windows.Media.Brush cellFontColor3
        {
            set
            {
                if (this.cellfontcolor3 != value)
                {
                    this.cellfontcolor3 = value;
                    OnPropertyChanged("cellFontColor3");
                }
            }
            get { return this.cellfontcolor3; }
        }
        public System.Windows.Media.Brush cellFontColor4
        {
            set
            {
                if (this.cellfontcolor4 != value)
                {
                    this.cellfontcolor4 = value;
                    OnPropertyChanged("cellFontColor4");
                }
            }
            get { return this.cellfontcolor4; }
        }
        /// <summary>
        /// Identifiers such as orderNo and accountNo are compared as text, so "007" and "7" are
        /// different values and switching between them raises an event.
        /// </summary>
        public String orderNo
        {
            set
            {
                if (this.OrderNo != value)
                {
                    this.OrderNo = value;
                    OnPropertyChanged("orderNo");
                }
            }
            get { return this.OrderNo; }
        }
        public String accountNo
        {
            set
            {
                if (this.AccountNo != value)
                {
                    this.AccountNo = value;
                    OnPropertyChanged("accountNo");
                }
            }
            get { return this.AccountNo; }
        }
        /// <summary>
        /// -1：不存在 0：正常 1：成交 2:部成 3：部撤 4：全撤 5：已发送 6：错单 7：废单 8: 正在发送，表示该笔委托正在由服务器向上手单子
        /// </summary>
        public String status
        {
            // The state is text, so code elsewhere has to compare it as a string. A change from
            // "2" to "1" raises only "status"; no member of this class derives anything from it.
            set
            {
                if (this.Status != value)
                {
                    this.Status = value;
                    OnPropertyChanged("status");
                }
            }
            get { return this.Status; }
        }
        public String code
        {
            set
            {
                if (this.Code != value)
                {
                    this.Code = value;
                    OnPropertyChanged("code");
                }
            }
            get { return this.Code; }
        }
        /// <summary>
        /// 0:buy 1:sale
        /// </summary>
        public String buySale
        {
            // Kept as raw text; IsShortSellOrder does not read this field, it reads addReduce.
            set
            {
                if (this.BuySale != value)
                {
                    this.BuySale = value;
                    OnPropertyChanged("buySale");
                }
            }
            get { return this.BuySale; }
        }
        /// <summary>
        /// 0:kai cang 1:ping cang 2:ping zuo
        /// </summary>
        public String addReduce
        {
            set
            {
                if (this.AddReduce != value)
                {
                    // Only "addReduce" is raised here. IsShortSellOrder changes with this value
                    // but gets no event of its own, so a listener bound to it sees the new result
                    // only when it reads it again.
                    this.AddReduce = value;
                    OnPropertyChanged("addReduce");
                }
            }
            get { return this.AddReduce; }
        }
        /// <summary>
        /// Prices are text, so replacing "10" with "10.0" raises tradePrice even though the number
        /// is the same.
        /// </summary>
        public String tradePrice
        {
            set
            {
                if (this.TradePrice != value)
                {
                    this.TradePrice = value;
                    OnPropertyChanged("tradePrice");
                }
            }
            get { return this.TradePrice; }
        }
        /// <summary>
        /// Quantities arrive as text, so no arithmetic or range check happens here; "", "-1" or
        /// "abc" are stored as given.
        /// </summary>
        public String tradeNumber
        {
            set
            {
                if (this.TradeNumber != value)
                {
                    this.TradeNumber = value;
                    OnPropertyChanged("tradeNumber");
                }
            }
            get { return this.TradeNumber; }
        }
        /// <summary>
        /// okNumber is not checked against tradeNumber, so an okNumber larger than tradeNumber is
        /// accepted as it is.
        /// </summary>
        public String okNumber
        {
            set
            {
                if (this.OkNumber != value)
                {
                    this.OkNumber = value;
                    OnPropertyChanged("okNumber");
                }
            }
            get { return this.OkNumber; }
        }
        /// <summary>
        /// code2 is a separate field from code; setting one neither copies into nor announces the
        /// other.
        /// </summary>
        public String code2
        {
            set
            {
                if (this.Code2 != value)
                {
                    this.Code2 = value;
                    OnPropertyChanged("code2");
                }
            }
            get { return this.Code2; }
        }
        public String MaxShow
        {
            set
            {
                if (this.maxShow != value)
                {
                    this.maxShow = value;
                    // The event name "MaxShow" keeps the PascalCase property name, so a binding
                    // has to use that exact casing to be refreshed.
                    OnPropertyChanged("MaxShow");
                }
            }
            get { return this.maxShow; }
        }
        public String MinQty
        {
            set
            {
                if (this.minQty != value)
                {
                    this.minQty = value;
                    OnPropertyChanged("MinQty");
                }
            }
            get { return this.minQty; }
        }
        /// <summary>
        /// The average fill price is set by the caller; it is not computed from tradePrice or
        /// okNumber here.
        /// </summary>
        public String okAdvPrice
        {
            set
            {
                if (this.OkAdvPrice != value)
                {
                    this.OkAdvPrice = value;
                    OnPropertyChanged("okAdvPrice");
                }
            }
            get { return this.OkAdvPrice; }
        }
        public String time
        {
            set
            {
                if (this.Time != value)
                {
                    this.Time = value;
                    OnPropertyChanged("time");
                    // Raising dateTime as well keeps a view of the combined value current when
                    // only the time changes.
                    OnPropertyChanged("dateTime");
                }
            }
            get { return this.Time; }
        }
        public String dateTime
        {
            get
            {
                // Joins date and time with one space, and null parts become empty: date "D" with
                // time null gives "D ", and both null give " ".
                return this.date + " " + this.time;
            }
        }
        public String toubao
        {
            set
            {
                if (this.Toubao != value)
                {
                    this.Toubao = value;
                    OnPropertyChanged("toubao");
                }
            }
            get { return this.Toubao; }
        }
        /// <summary>
        /// 订单类型, AB01:限价交易 AB02:市价交易 AB03:条件指令
        /// </summary>
        public String orderType
        {
            // The order-type code is compared exactly, so "ab01" and "AB01" are different values
            // here.
            set
            {
                if (this.OrderType != value)
                {
                    this.OrderType = value;
                    OnPropertyChanged("orderType");
                }
            }
            get { return this.OrderType; }
        }
        /// <summary>
        /// 价格类型
        /// </summary>
        public String priceType
        {
            set
            {
                if (this.PriceType != value)
                {
                    this.PriceType = value;
                    OnPropertyChanged("priceType");
                }
            }
            get { return this.PriceType; }
        }
        /// <summary>
        /// 平仓类型,对上海黄金交易所来说是延期交易
        /// </summary>
        public String reduceType
        {
            // Stored as given and independent of addReduce, so IsShortSellOrder ignores it.
            set
            {
                if (this.ReduceType != value)
                {
                    this.ReduceType = value;
                    OnPropertyChanged("reduceType");
                }
            }
            get { return this.ReduceType; }
        }
        /// <summary>
        /// 交易类型 AB01：订单申报交易（指造市商的报价） AB02：大宗商品交易 AB03：延期补偿金交易 AB04：订单申报成交交易  AB05：公开成交交易（指意向双方通过交易系统撮合形成的交易）
        /// </summary>
        public String tradeType
        {
            // Codes are kept as given; nothing here maps them to trading modes or rejects unknown
            // ones.
            set
            {
                if (this.TradeType != value)
                {
                    this.TradeType = value;
                    OnPropertyChanged("tradeType");
                }
            }
            get { return this.TradeType; }
        }
        /// <summary>
        /// -1:NA 0:last 1:bid 2:ask
        /// </summary>
        public String triggerMethod
        {
            // An unset trigger method is null, not "-1", so a test for the not-applicable case has
            // to handle both.
            set
            {
                if (this.TriggerMethod != value)
                {
                    this.TriggerMethod = value;
                    OnPropertyChanged("triggerMethod");
                }
            }
            get { return this.TriggerMethod; }
        }
        /// <summary>
        /// -1:NA 0:+ 1:-
        /// </summary>
        public String triggerCondition
        {
            // Like triggerMethod, the condition is a code string, so "-1" has to be compared as
            // text rather than as a number.
            set
            {
                if (this.TriggerCondition != value)
                {
                    this.TriggerCondition = value;
                    OnPropertyChanged("triggerCondition");
                }
            }
            get { return this.TriggerCondition; }
        }
        public String triggerPrice
        {
            set
            {
                // triggerPrice is separate from conditionPrice and tradePrice; setting one leaves
                // the others unchanged.
                if (this.TriggerPrice != value)
                {
                    this.TriggerPrice = value;
                    OnPropertyChanged("triggerPrice");
                }
            }
            get { return this.TriggerPrice; }
        }
        public String validDate
        {
            set
            {
                // validDate is stored as received, with no parsing and no comparison against date.
                if (this.ValidDate != value)
                {
                    this.ValidDate = value;
                    OnPropertyChanged("validDate");
                }
            }
            get { return this.ValidDate; }
        }
        /// <summary>
        /// 提交时间
        /// </summary>
        public String submitTime
        {
            // submitTime is independent of time and date and plays no part in dateTime.
            set
            {
                if (this.SubmitTime != value)
                {
                    this.SubmitTime = value;
                    OnPropertyChanged("submitTime");
                }
            }
            get { return this.SubmitTime; }
        }
        /// <summary>
        /// 下单日期
        /// </summary>
        public String date
        {
            // date feeds dateTime, but this setter raises only "date", so a binding to dateTime is
            // refreshed by a time change and not by a date change.
            set
            {
                if (this.Date != value)
                {
                    this.Date = value;
                    OnPropertyChanged("date");
                }
            }
            get { return this.Date; }
        }
        /// <summary>
        /// 下单人员
        /// </summary>
        public String xiadanUser
        {
            set
            {
                if (this.XiadanUser != value)
                {
                    this.XiadanUser = value;
                    OnPropertyChanged("xiadanUser");
                }
            }
            get { return this.XiadanUser; }
        }
        /// <summary>
        /// 撤单人员
        /// </summary>
        public String chedanUser
        {
            // chedanUser and chedanTime are set separately; setting one does not fill or clear the
            // other.
            set
            {
                if (this.ChedanUser != value)
                {
                    this.ChedanUser = value;
                    OnPropertyChanged("chedanUser");
                }
            }
            get { return this.ChedanUser; }
        }
        /// <summary>
        /// 撤单时间
        /// </summary>
        public String chedanTime
        {
            set
            {
                if (this.ChedanTime != value)
                {
                    this.ChedanTime = value;
                    OnPropertyChanged("chedanTime");
                }
            }
            get { return this.ChedanTime; }
        }
        /// <summary>
        /// 响应信息
        /// </summary>
        public String responseInfo
        {
            // responseInfo is free text kept as given; errorCd is a separate field and is not
            // derived from it.
            set
            {
                if (this.ResponseInfo != value)
                {
                    this.ResponseInfo = value;
                    OnPropertyChanged("responseInfo");
                }
            }
            get { return this.ResponseInfo; }
        }
        /// <summary>
        /// 终端地址
        /// </summary>
        public String tradeAddress
        {
            set
            {
                if (this.TradeAddress != value)
                {
                    this.TradeAddress = value;
                    OnPropertyChanged("tradeAddress");
                }
            }
            get { return this.TradeAddress; }
        }
        /// <summary>
        /// 本地委托号
        /// </summary>
        public String localNo
        {
            // localNo and systemNo are independent strings, so an order can carry one while the
            // other is still null.
            set
            {
                if (this.LocalNo != value)
                {
                    this.LocalNo = value;
                    OnPropertyChanged("localNo");
                }
            }
            get { return this.LocalNo; }
        }
        /// <summary>
        /// 系统委托号
        /// </summary>
        public String systemNo
        {
            set
            {
                if (this.SystemNo != value)
                {
                    this.SystemNo = value;
                    OnPropertyChanged("systemNo");
                }
            }
            get { return this.SystemNo; }
        }
        /// <summary>
        /// 交易账号
        /// </summary>
        public String tradeAccountNo
        {
            // tradeAccountNo is a separate field from accountNo; setting one neither changes nor
            // announces the other.
            set
            {
                if (this.TradeAccountNo != value)
                {
                    this.TradeAccountNo = value;
                    OnPropertyChanged("tradeAccountNo");
                }
            }
            get { return this.TradeAccountNo; }
        }
        /// <summary>
        /// 会员代码
        /// </summary>
        public String menberNo
        {
            // The event name keeps the spelling "menberNo", which a binding has to match exactly.
            set
            {
                if (this.MenberNo != value)
                {
                    this.MenberNo = value;
                    OnPropertyChanged("menberNo");
                }
            }
            get { return this.MenberNo; }
        }
        /// <summary>
        /// 席位号
        /// </summary>
        public String xiweiNo
        {
            set
            {
                if (this.XiweiNo != value)
                {
                    this.XiweiNo = value;
                    OnPropertyChanged("xiweiNo");
                }
            }
            get { return this.XiweiNo; }
        }
        public String stopAddPrice
        {
            set
            {
                // stopAddPrice and stopReducePrice are plain strings with no link to tradePrice;
                // no offset is applied in this class.
                if (this.StopAddPrice != value)
                {
                    this.StopAddPrice = value;
                    OnPropertyChanged("stopAddPrice");
                }
            }
            get { return this.StopAddPrice; }
        }
        public String stopReducePrice
        {
            set
            {
                if (this.StopReducePrice != value)
                {
                    this.StopReducePrice = value;
                    OnPropertyChanged("stopReducePrice");
                }
            }
            get { return this.StopReducePrice; }
        }
        /// <summary>
        /// 委托手续费
        /// </summary>
        public String shouxufei
        {
            set
            {
                // The fee is text, so an empty string and "0" are different values, and swapping
                // them raises shouxufei.
                if (this.Shouxufei != value)
                {
                    this.Shouxufei = value;
                    OnPropertyChanged("shouxufei");
                }
            }
            get { return this.Shouxufei; }
        }
        public String numbers
        {
            set
            {
                // numbers is its own field, separate from tradeNumber; neither setter touches the
                // other.
                if (this.Numbers != value)
                {
                    this.Numbers = value;
                    OnPropertyChanged("numbers");
                }
            }
            get { return this.Numbers; }
        }
        /// <summary>
        /// 终端IP地址
        /// </summary>
        public String ipAddress
        {
            set
            {
                // ipAddress and tradeAddress are stored as given, with no format check.
                if (this.IpAddress != value)
                {
                    this.IpAddress = value;
                    OnPropertyChanged("ipAddress");
                }
            }
            get { return this.IpAddress; }
        }
        /// <summary>
        /// 机构代码
        /// </summary>
        public String branchCd
        {
            set
            {
                // branchCd is stored as given and is not checked against accountNo or
                // tradeAccountNo.
                if (this.BranchCd != value)
                {
                    this.BranchCd = value;
                    OnPropertyChanged("branchCd");
                }
            }
            get { return this.BranchCd; }
        }
        public String userId
        {
            set
            {
                // userId has no description here; like the fields around it, it is held as text
                // and raised under its own camelCase name.
                if (this.UserId != value)
                {
                    this.UserId = value;
                    OnPropertyChanged("userId");
                }
            }
            get { return this.UserId; }
        }
        public String originalPrice
        {
            set
            {
                // originalPrice keeps its own value when tradePrice or conditionPrice change;
                // nothing copies between them.
                if (this.OriginalPrice != value)
                {
                    this.OriginalPrice = value;
                    OnPropertyChanged("originalPrice");
                }
            }
            get { return this.OriginalPrice; }
        }
        public String conditionPrice
        {
            set
            {
                if (this.ConditionPrice != value)
                {
                    // conditionPrice is not derived from originalPrice or triggerPrice; each one
                    // is set on its own.
                    this.ConditionPrice = value;
                    OnPropertyChanged("conditionPrice");
                }
            }
            get { return this.ConditionPrice; }
        }
        /// <summary>
        /// 成交类型 1:EX Fill 同方成交 2:出盘 3:BID 出市价交易半价成交 4:ASK 出市价交易半价成交
        /// </summary>
        public String fillType
        {
            set
            {
                // fillType codes are text; a value outside the listed ones is still stored and
                // announced.
                if (this.FillType != value)
                {
                    this.FillType = value;
                    OnPropertyChanged("fillType");
                }
            }
            get { return this.FillType; }
        }
        /// <summary>
        /// 条件指令种类 0最新价，1买价，2卖价
        /// </summary>
        public String conditionType
        {
            set
            {
                // When unset, conditionType is null, which matches none of the listed codes.
                if (this.ConditionType != value)
                {
                    this.ConditionType = value;
                    OnPropertyChanged("conditionType");
                }
            }
            get { return this.ConditionType; }
        }
        /// <summary>
        /// 操作错误代码
        /// </summary>
        public String errorCd
        {
            set
            {
                // An error code is text, and an empty string and null are different values, so
                // moving between them raises errorCd.
                if (this.ErrorCd != value)
                {
                    this.ErrorCd = value;
                    OnPropertyChanged("errorCd");
                }
            }
            get { return this.ErrorCd; }
        }
        /// <summary>
        /// 未成交数量。向服务端查询委托的时候返回报价状态为“部分成交”或“部分撤单”时客户端就认为委托部分成交了
        /// </summary>
        public String restNumber
        {
            set
            {
                // Nothing here keeps restNumber in step with tradeNumber and okNumber: with
                // tradeNumber "10" and okNumber "3", a restNumber of "5" is accepted unchanged.
                if (this.RestNumber != value)
                {
                    this.RestNumber = value;
                    OnPropertyChanged("restNumber");
                }
            }
            get { return this.RestNumber; }
        }

        /// <summary>
        /// 止损单/止赢单标志
        /// </summary>
        public String yingsunNo
        {
            set
            {
                // yingsunNo and strategyId are plain text values; no member of this class reads
                // them.
                if (this.YingsunNo != value)
                {
                    this.YingsunNo = value;
                    OnPropertyChanged("yingsunNo");
                }
            }
            get { return this.YingsunNo; }
        }

        /// <summary>
        /// 策略批次号
        /// </summary>
        public String strategyId
        {
            set
            {
                if (this.StrategyId != value)
                {
                    this.StrategyId = value;
                    OnPropertyChanged("strategyId");
                }
            }
            get { return this.StrategyId; }
        }

        /// <summary>
        /// 订单是否是卖单
        /// </summary>
        public string OrderTradeType
        {
            get { return orderTradeType; }
            set
            {
                // The event name "OrderTradeType" matches the PascalCase property. Any string is
                // accepted, with no check against a fixed set.
                if (orderTradeType != value)
                {
                    orderTradeType = value;
                    OnPropertyChanged("OrderTradeType");
                }
            }
        }

        /// <summary>
        /// 平空挂单冻结资金
        /// </summary>
        public decimal SellFreezenMoney
        {
            get { return sellFreezenMoney; }
            set
            {
                // Decimal equality ignores trailing zeros, so assigning 1.00 over 1.0 raises
                // nothing and the stored value keeps its old scale 1.0. The field starts at 0, so
                // a first assignment of 0 raises nothing either.
                if (sellFreezenMoney != value)
                {
                    sellFreezenMoney = value;
                    OnPropertyChanged("SellFreezenMoney");
                }
            }
        }
    }
}
