/*
 * Shows account fund figures for the market of the selected instrument on one tool strip: two
 * hold-count labels, up to seven title/value label pairs, a show/hide-amounts toggle and a deposit
 * button. Static handlers keep one fund snapshot per market (stock, futures, the INE futures
 * account, inner futures) as fund lists arrive. Each change of trade type first rebuilds the
 * titles and visible pairs in ChangeFundItemDisplay, then fills the values from the matching
 * snapshot in showbuttomAccountStatus; the two are matched only by position.
 * RefreshMainDisplayInfo copies the same snapshot into GlobalValues.MainDisplayInfo. The show/hide
 * choice is saved in GlobalValues.SelfSystemSetConfig and restored on Load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using StockCNLib;

namespace BaseLib
{
    public partial class ZDFunDisplayOneControl : ZDBaseUserControl
    {
        /// <summary>
        /// Every new control overwrites this, so the static handlers below act on the most recently
        /// created instance only.
        /// </summary>
        public static ZDFunDisplayOneControl Instance;

        /// <summary>
        /// These snapshots are shared by all instances. Each stays null until its market's fund
        /// list arrives with a matching record, and it is read whenever the display is refilled.
        /// </summary>
        static BaseLib.Bean.ZiJinInfo stock;
        static BaseLib.Bean.ZiJinInfo futures;
        static BaseLib.Bean.ZiJinInfo futuresine;

        #region 公开属性
        /// <summary>
        /// Starts as None, so the first assignment of any other type passes the setter's equality
        /// check and rebuilds the display.
        /// </summary>
        TradeType tradeType = TradeType.None;

        #endregion

        #region 构造
        /// <summary>
        /// A static constructor runs once per type, so the global events are subscribed a single
        /// time however many controls are created. The handlers are static and reach a control only
        /// through Instance.
        /// </summary>
        static ZDFunDisplayOneControl()
        {
            AccountManager.OnLoginExit += AccountManager_OnLoginStateChanged;
            GlobalValues.OnFundListReceived += GlobalValues_OnFundListReceived;
            GlobalValues.AfterChangeLayoutType += GlobalValues_AfterChangeLayoutType;
        }

        public ZDFunDisplayOneControl()
        {
            InitializeComponent();
            // The pairs must be registered after InitializeComponent has created the labels, or
            // the list would hold null labels.
            InstanceList.Add(this);

            Instance = this;

            InitFundControlKeyValueList();

            // Unlike the static subscriptions, this one is per instance, so each control follows
            // selection changes itself.
            GlobalValues.SelectedStockInfoChanged += GlobalValues_SelectedStockInfoChanged;
            this.t_in_money.Text = ZDExtensionMethods.ResourceValue("ZDFundDisplayControl_t_in_money");
        }
        #endregion

        void ZDFunDisplayOneControl_Load(object sender, EventArgs e)
        {
            try
            {
                // A stored flag of "0" means amounts were hidden last time. Because showMoney
                // starts true, one simulated toggle click flips it to false, writes "0" back and
                // blanks the values before Init sets the titles.
                if (GlobalFunctions.getIniValueFromDic("showFundDisplayMoney", "ShowFlag", GlobalValues.SelfSystemSetConfig) == "0")
                {
                    toolStripButtonmode_Click(null, null);
                }

                Init();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void Init()
        {
            try
            {
                //固定部分
                this.label_holdBuy_title.Text = GlobalFunctions.getTxtByKey("Common_curSelHoldBuy_1");
                this.label_holdSale_title.Text = GlobalFunctions.getTxtByKey("Common_curSelHoldSale_1");

                //初始化二级科目列表，主要用于开户公司对显示内容 动态增减
                ChangeFundItemDisplay();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化科目标题+科目值键值列表
        /// </summary>
        private void InitFundControlKeyValueList()
        {
            try
            {
                // The order here defines the slots. Title i from ChangeFundItemDisplay and value i
                // from showbuttomAccountStatus both land in pair i, and only seven slots exist.
                fundControlKeyValueList.Add(new KeyValuePair<ToolStripLabel, ToolStripLabel>(label_fund_title1, label_fund_value1));
                fundControlKeyValueList.Add(new KeyValuePair<ToolStripLabel, ToolStripLabel>(label_fund_title2, label_fund_value2));
                fundControlKeyValueList.Add(new KeyValuePair<ToolStripLabel, ToolStripLabel>(label_fund_title3, label_fund_value3));
                fundControlKeyValueList.Add(new KeyValuePair<ToolStripLabel, ToolStripLabel>(label_fund_title4, label_fund_value4));
                fundControlKeyValueList.Add(new KeyValuePair<ToolStripLabel, ToolStripLabel>(label_fund_title5, label_fund_value5));
                fundControlKeyValueList.Add(new KeyValuePair<ToolStripLabel, ToolStripLabel>(label_fund_title6, label_fund_value6));
                fundControlKeyValueList.Add(new KeyValuePair<ToolStripLabel, ToolStripLabel>(label_fund_title7, label_fund_value7));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }




        #region 资金结构
        void FundSummaryControl_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 根据公司参数 动态增减二级科目的显示个数和显示位置
        /// 租金结构显示的科目
        /// 变动方位为：初始化+交易市场切换+租金结构需要切换
        /// </summary>
        void ChangeFundItemDisplay()
        {
            try
            {
                // Picks the title keys and the index of the row that gets the TextChanged handler,
                // based on TradeType. With None, CanUseStockHKAMFlag chooses between the
                // stock-style and futures-style layouts. FuturesInner switches on InnerTradeFlag,
                // and only its second layout puts that row at index 2.
                List<string> keyList = new List<string>();//科目标题列表
                int tradeValueIndex = -1;//交易额位置索引

                switch (this.TradeType)
                {
                    case TradeType.None:
                        //此处假定A股超市市场都可以操作，所以此时 总资金 显示为 交易额，可取为 可取额
                        if (GlobalValues.CanUseStockHKAMFlag)
                        {
                            keyList.Add("Common_Fund_BaseAccountNo");
                            keyList.Add("Common_Money_todayTotalDisplay");
                            keyList.Add("Common_Money_todayCanUse");
                            keyList.Add("Common_Money_preFuYing");
                            keyList.Add("Common_Money_promiseMoney");
                            tradeValueIndex = 3;
                        }
                        else
                        {
                            keyList.Add("Common_Fund_BaseAccountNo");
                            keyList.Add("Common_Money_Rights");
                            keyList.Add("Common_Money_Available");
                            keyList.Add("Common_Money_FloatingPL");
                            tradeValueIndex = 3;
                        }
                        break;
                    case TradeType.Stock:
                        keyList.Add("Common_Fund_BaseAccountNo");
                        keyList.Add("Common_Money_todayTotalDisplay");
                        keyList.Add("Common_Money_todayCanUse");
                        keyList.Add("Common_Money_preFuYing");
                        keyList.Add("Common_Money_promiseMoney");
                        tradeValueIndex = 3;
                        break;
                    case TradeType.Futures:
                        keyList.Add("Common_Fund_BaseAccountNo");
                        keyList.Add("Common_Money_Rights");
                        keyList.Add("Common_Money_Available");
                        keyList.Add("Common_Money_FloatingPL");
                        keyList.Add("panel_RiskRate_label_RiskRateTitle");
                        tradeValueIndex = 3;
                        break;
                    case TradeType.FuturesCNOut:
                        keyList.Add("Common_Fund_BaseAccountNo");
                        keyList.Add("Common_Money_Rights");
                        keyList.Add("Common_Money_Available");
                        keyList.Add("Common_Money_FloatingPL");
                        keyList.Add("panel_RiskRate_label_RiskRateTitle");
                        tradeValueIndex = 3;

                        break;
                    case TradeType.FuturesInner:
                        if (GlobalValues.InnerTradeFlag)
                        {
                            keyList.Add("Common_Fund_BaseAccountNo");
                            keyList.Add("Common_Money_Rights");
                            keyList.Add("Common_Money_Available");
                            keyList.Add("Common_Money_FloatingPL");
                            tradeValueIndex = 3;
                        }
                        else
                        {
                            keyList.Add("Common_Fund_BaseAccountNo");
                            keyList.Add("Common_Money_Available");
                            keyList.Add("Common_Money_FloatingPL");
                            keyList.Add("Common_Money_ClosePL");
                            keyList.Add("Common_Money_Bond");
                            tradeValueIndex = 2;
                        }
                        break;

                    // Any other trade type leaves keyList empty, so the second loop hides all
                    // seven pairs.
                    default:
                        break;
                }

                //换位置及显示，交易额部分不显示
                for (int i = 0; i < keyList.Count; i++)
                {
                    // Titles are normalised by stripping a trailing ASCII or full-width colon and
                    // surrounding spaces, then appending one ASCII colon, so "Available：" and
                    // "Available:" both become "Available:".
                    fundControlKeyValueList[i].Key.Visible = true;
                    fundControlKeyValueList[i].Key.Text = GlobalFunctions.getTxtByKey(keyList[i])
                        .TrimEnd(':')
                        .TrimEnd('：')
                        .Trim() + ":";
                    fundControlKeyValueList[i].Value.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                    fundControlKeyValueList[i].Value.Visible = true;
                    // The handler is removed from every shown value and re-added to at most the
                    // row at tradeValueIndex, so repeated calls never stack subscriptions. Tag ""
                    // marks that row and null marks the others; RefreshStyle reads the tag to
                    // decide how to color each value.
                    fundControlKeyValueList[i].Value.TextChanged -= Value_TextChanged;
                    fundControlKeyValueList[i].Value.Tag = null;

                    if (i == tradeValueIndex)
                    {
                        fundControlKeyValueList[i].Value.TextChanged += Value_TextChanged;
                        fundControlKeyValueList[i].Value.Tag = "";
                    }
                }
                // Rows beyond the current layout are hidden. For example, the four-key
                // futures-style layout under None hides pairs 5 to 7.
                for (int i = keyList.Count; i < fundControlKeyValueList.Count; i++)
                {
                    fundControlKeyValueList[i].Key.Visible = false;
                    fundControlKeyValueList[i].Value.Visible = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        #endregion

        #region 事件

        private static void GlobalValues_AfterChangeLayoutType()
        {
            try
            {
                // Uses Instance because the handler is static. If no control exists yet, the
                // resulting NullReferenceException is caught and logged.
                Instance.TradeType = GlobalValues.currSelectedStockInfo.MarketTypeConvert();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        private void GlobalValues_SelectedStockInfoChanged()
        {
            try
            {
                // Assigning the property reruns the layout only when the converted type differs
                // from the current one.
                TradeType = GlobalValues.currSelectedStockInfo.MarketTypeConvert();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        private static void AccountManager_OnLoginStateChanged(object sender, EventArgs e)
        {
            try
            {
                // The sender is expected to be the AccountDataInfo of the account that exited; any
                // other sender is ignored.
                AccountDataInfo accountData = sender as AccountDataInfo;
                if (accountData == null)
                {
                    return;
                }

                Instance.GlobalValues_OnFundListClear(accountData.TradeType);
                // A Futures logout also clears FuturesCNOut, matching
                // GlobalValues_OnFundListReceived, which reloads the FuturesCNOut snapshot
                // whenever Futures data arrives.
                if (accountData.TradeType == TradeType.Futures)
                {
                    Instance.GlobalValues_OnFundListClear(TradeType.FuturesCNOut);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        static void GlobalValues_OnFundListReceived(TradeType stockType)
        {
            try
            {
                // Only the static snapshot for the given market is replaced. FirstOrDefault leaves
                // it null when no record matches the configured account, and the labels read it on
                // the next showbuttomAccountStatus or RefreshMainDisplayInfo call.
                switch (stockType)
                {
                    case TradeType.Stock:
                        stock = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(x => x.accountNo == GlobalConstants.baseAccountNo);
                        if (stock != null)
                        {
                            _ = stock.currencyRate;
                        }

                        break;
                    case TradeType.Futures:
                        futures = GlobalValues.ZiJinDataList.FirstOrDefault(x => x.accountNo == GlobalConstants.baseAccountNo);
                        if (futures != null)
                        {
                            _ = futures.currencyRate;
                        }

                        break;
                    case TradeType.FuturesCNOut:
                        futuresine = GlobalValues.ZiJinDataINEList.FirstOrDefault(x => x.accountNo == GlobalConstants.baseAccountNoINE);
                        if (futuresine != null)
                        {
                            CurrencyInfo _ineCurrency = GlobalValues.CurrencyList.FirstOrDefault(x => x.currencyNo == futuresine.currencyName);
                            if (_ineCurrency != null)
                            {
                                _ = _ineCurrency.rate;
                            }
                        }

                        break;

                    case TradeType.FuturesInner:
                        // Unlike the other markets, the inner futures snapshot takes the first
                        // record in its list without matching an account number.
                        futurescn = GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault();
                        if (futurescn != null)
                        {
                            CurrencyInfo _selCurrency = GlobalValues.CurrencyList.FirstOrDefault(x => x.currencyNo == futurescn.currencyNo);
                            if (_selCurrency != null)
                            {
                                _ = _selCurrency.rate;
                            }
                        }

                        break;

                    default:
                        // Unknown types return here, so they skip the follow-up call below.
                        return;
                }

                // A Futures update also reloads the FuturesCNOut snapshot. The nested call is for
                // FuturesCNOut, so the recursion stops after one level.
                if (stockType == TradeType.Futures)
                {
                    GlobalValues_OnFundListReceived(TradeType.FuturesCNOut);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        #endregion

        #region 公开方法

        /// <summary>
        /// A different value runs the full rebuild in order: titles and visibility first, then hold
        /// counts, values and the title, then the deposit button's visibility. An equal value
        /// returns at once, so setting the same type twice refreshes nothing.
        /// </summary>
        public TradeType TradeType
        {
            get { return tradeType; }
            set
            {
                if (tradeType == value)
                    return;

                tradeType = value;

                //换租金结构所能显示的科目的位置和数量
                ChangeFundItemDisplay();

                RefreshHoldSummary();
                showbuttomAccountStatus();

                SetControlTitle();

                // t_in_money is shown only when the new type is in TradeType.TELNORIO.
                if (this.InvokeRequired)
                {
                    // The setter may run off the UI thread, so the visibility change is marshalled
                    // with Invoke when required.
                    this.Invoke((Action)(() =>
                    {
                        // The button is visible only for types that TradeType.TELNORIO contains.
                        t_in_money.Visible = TradeType.TELNORIO.Contains(tradeType);
                    }
                    ));
                }
                else
                {
                    t_in_money.Visible = TradeType.TELNORIO.Contains(tradeType);
                }
            }
        }

        public void RefreshControlData()
        {
            try
            {
                // When called from another thread, the method re-enters itself on the UI thread
                // through Invoke and returns, so the three refresh steps always run on the UI
                // thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => { RefreshControlData(); }));
                    return;
                }

                RefreshHoldSummary();
                showbuttomAccountStatus();
                RefreshMainDisplayInfo();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void RefreshMainDisplayInfo()
        {
            try
            {
                // Writes the selected market's snapshot into the shared
                // GlobalValues.MainDisplayInfo. A missing snapshot sets all four fields to
                // Market_Space_Char, and None or any unlisted type leaves the previous values as
                // they were.
                switch (tradeType)
                {
                    case TradeType.Futures:
                        if (futures == null)
                        {
                            GlobalValues.MainDisplayInfo.TodayTotal = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.CanUse = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.Profit = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.DisplayValue = GlobalConstants.Market_Space_Char;
                        }
                        else
                        {
                            GlobalValues.MainDisplayInfo.TodayTotal = GlobalFunctions.getFormatMoney(futures.todayTotal, 0);
                            GlobalValues.MainDisplayInfo.CanUse = GlobalFunctions.getFormatMoney(futures.todayCanUse, 0);
                            GlobalValues.MainDisplayInfo.Profit = GlobalFunctions.getFormatMoney(futures.preFuYing, 2);

                            // For the futures markets, DisplayValue repeats the formatted
                            // available amount; the stock case uses the profit instead.
                            GlobalValues.MainDisplayInfo.DisplayValue = GlobalValues.MainDisplayInfo.CanUse;
                        }
                        break;
                    case TradeType.FuturesCNOut:
                        if (futuresine == null)
                        {
                            GlobalValues.MainDisplayInfo.TodayTotal = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.CanUse = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.Profit = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.DisplayValue = GlobalConstants.Market_Space_Char;
                        }
                        else
                        {
                            GlobalValues.MainDisplayInfo.TodayTotal = GlobalFunctions.getFormatMoney(futuresine.todayTotal, 0);
                            GlobalValues.MainDisplayInfo.CanUse = GlobalFunctions.getFormatMoney(futuresine.todayCanUse, 0);
                            GlobalValues.MainDisplayInfo.Profit = GlobalFunctions.getFormatMoney(futuresine.todayTotalProfit, 2);

                            GlobalValues.MainDisplayInfo.DisplayValue = GlobalValues.MainDisplayInfo.CanUse;
                        }

                        break;

                    case TradeType.FuturesInner:
                        if (futurescn == null)
                        {
                            GlobalValues.MainDisplayInfo.TodayTotal = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.CanUse = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.Profit = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.DisplayValue = GlobalConstants.Market_Space_Char;
                        }
                        else
                        {
                            // The inner futures record has numeric fields, so they are turned into
                            // strings before getFormatMoney.
                            GlobalValues.MainDisplayInfo.TodayTotal = GlobalFunctions.getFormatMoney(futurescn.dongTaiQuanYi.ToString(), 0);
                            GlobalValues.MainDisplayInfo.CanUse = GlobalFunctions.getFormatMoney(futurescn.available.ToString(), 0);
                            GlobalValues.MainDisplayInfo.Profit = GlobalFunctions.getFormatMoney(futurescn.positionProfit.ToString(), 2);

                            GlobalValues.MainDisplayInfo.DisplayValue = GlobalValues.MainDisplayInfo.CanUse;
                        }

                        break;

                    case TradeType.Stock:
                        if (stock == null)
                        {
                            GlobalValues.MainDisplayInfo.TodayTotal = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.CanUse = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.Profit = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.DisplayValue = GlobalConstants.Market_Space_Char;
                        }
                        else
                        {
                            // For stock, TodayTotal comes from cashable and CanUse from
                            // FCanCashOut, not from todayTotal and todayCanUse.
                            GlobalValues.MainDisplayInfo.TodayTotal = GlobalFunctions.getFormatMoney(stock.cashable, 0);
                            GlobalValues.MainDisplayInfo.CanUse = GlobalFunctions.getFormatMoney(stock.FCanCashOut, 0);
                            GlobalValues.MainDisplayInfo.Profit = GlobalFunctions.getFormatMoney(stock.preFuYing, 2);

                            GlobalValues.MainDisplayInfo.DisplayValue = GlobalValues.MainDisplayInfo.Profit;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Floors the number returned by value.Decimal(), so a value of 12.7 yields "12" and -12.3
        /// yields "-13". Any exception is logged and "" is returned.
        /// </summary>
        private string GetDisplayValue(string value)
        {
            try
            {
                decimal decValue = Math.Floor(value.Decimal());
                return decValue.ToString();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return "";
        }




        List<string> fundItemValueList = new List<string>();
        /// <summary>
        /// This placeholder is written into value labels that are blanked or have no data.
        /// </summary>
        private const string SPACE_TEXT = "—        ";
        /// <summary>
        /// Number of spaces GetPadString appends to each value.
        /// </summary>
        private const int SPACE__LENGTH = 3;
        private const int dotLength = 0;
        private const int VALUE_LENGTH = 10;
        private const int BASE_VALUE_LENGTH = 7;
        /// <summary>
        /// True shows amounts. The value is saved as "1" or "0" under
        /// showFundDisplayMoney/ShowFlag.
        /// </summary>
        private bool showMoney = true;
        /// <summary>
        /// InitFundControlKeyValueList fills this once with exactly seven title/value pairs. Index
        /// i is the display slot shared by the layout code and the value code.
        /// </summary>
        private List<KeyValuePair<ToolStripLabel, ToolStripLabel>> fundControlKeyValueList = new List<KeyValuePair<ToolStripLabel, ToolStripLabel>>();


        public void showbuttomAccountStatus()
        {
            try
            {
                // The list is rebuilt on every call, so values from a previous trade type never
                // carry into the new layout.
                fundItemValueList.Clear();

                BaseLib.Bean.ZiJinInfo fund = null;
                AccountInfoInner fundinner = null;

                // None and any other unlisted type leave both sources null, so every value becomes
                // SPACE_TEXT below.
                switch (tradeType)
                {
                    case TradeType.Futures:
                        fund = futures;
                        break;
                    case TradeType.FuturesCNOut:
                        fund = futuresine;
                        break;
                    case TradeType.FuturesInner:
                        fundinner = futurescn;
                        break;
                    case TradeType.Stock:
                        fund = stock;
                        break;
                }

                // Each branch must add values in the same order as the titles for that type in
                // ChangeFundItemDisplay, since the two are matched only by position.
                if (fund != null || fundinner != null)
                {
                    if (fund != null)
                    {
                        if (tradeType == TradeType.FuturesCNOut)
                        {
                            // FuturesCNOut adds four values against five titles, so the fifth pair
                            // always shows SPACE_TEXT. An empty todayTotalProfit is formatted as
                            // "0.00".
                            fundItemValueList.Add(GetPadString(fund.currencyNo));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(fund.todayTotal, 0)));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(fund.todayCanUse, 0)));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(string.IsNullOrEmpty(fund.todayTotalProfit) ? "0.00" : fund.todayTotalProfit, 0)));
                        }
                        else if (tradeType == TradeType.Futures || tradeType == TradeType.FuturesInner)
                        {
                            fundItemValueList.Add(GetPadString(fund.currencyNo));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(fund.todayTotal, 0)));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(fund.todayCanUse, 0)));
                            //预计盈亏
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(string.IsNullOrEmpty(fund.preFuYing) ? "0.00" : fund.preFuYing, 0)));
                            //风险率
                            fundItemValueList.Add(GetPadString(string.IsNullOrEmpty(fund.riskRate) ? "0.00" : fund.riskRate));
                        }
                        else if (TradeType.Stock.Contains(tradeType) || tradeType == TradeType.Stock)
                        {
                            fundItemValueList.Add(GetPadString(fund.currencyNo));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(fund.todayTotal, 0)));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(fund.todayCanUse, 0)));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(string.IsNullOrEmpty(fund.preFuYing) ? "0.00" : fund.preFuYing, 0)));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(fund.promiseMoney, 0)));
                        }
                        else if (tradeType == TradeType.FuturesInner)
                        {
                            fundItemValueList.Add(GetPadString(fund.currencyNo));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(fund.todayTotal, 0)));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(fund.todayCanUse, 0)));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(string.IsNullOrEmpty(fund.preFuYing) ? "0.00" : fund.preFuYing, 0)));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(string.IsNullOrEmpty(fund.prePingYing) ? "0.00" : fund.prePingYing, 0)));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(fund.promiseMoney, 0)));
                        }
                    }
                    else if (tradeType == TradeType.FuturesInner)
                    {
                        // The inner futures record adds five values, matching the five-title
                        // layout used when InnerTradeFlag is false.
                        fundItemValueList.Add(GetPadString(fundinner.currencyNo));
                        fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(fundinner.available.ToString(), 0)));
                        fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(string.IsNullOrEmpty(fundinner.positionProfit.ToString()) ? "0.00" : fundinner.positionProfit.ToString(), 0)));
                        fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(string.IsNullOrEmpty(fundinner.closeProfit.ToString()) ? "0.00" : fundinner.closeProfit.ToString(), 0)));//平仓盈亏
                        fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney((fundinner.exchangeMargin.ToString()), 0)));//占用保证金
                    }
                }

                // Label texts are set on the UI thread. When amounts are hidden, each filled slot
                // gets SPACE_TEXT instead of its value, and slots past the filled count get
                // SPACE_TEXT either way.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        for (int i = 0; i < fundItemValueList.Count; i++)
                        {
                            fundControlKeyValueList[i].Value.Text = showMoney ? fundItemValueList[i] : SPACE_TEXT;
                        }
                        for (int i = fundItemValueList.Count; i < fundControlKeyValueList.Count; i++)
                        {
                            fundControlKeyValueList[i].Value.Text = SPACE_TEXT;
                        }
                    }));
                }
                else
                {
                    for (int i = 0; i < fundItemValueList.Count; i++)
                    {
                        fundControlKeyValueList[i].Value.Text = showMoney ? fundItemValueList[i] : SPACE_TEXT;
                    }
                    for (int i = fundItemValueList.Count; i < fundControlKeyValueList.Count; i++)
                    {
                        fundControlKeyValueList[i].Value.Text = SPACE_TEXT;
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion


        #region 公共方法

        /// <summary>
        /// Appends SPACE__LENGTH spaces, so "USD" becomes "USD" plus three spaces. A null text
        /// throws inside the try, is logged, and null is returned.
        /// </summary>
        public string GetPadString(string text)
        {
            try
            {
                return text.PadRight(text.Length + SPACE__LENGTH);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return text;
        }
        public string GetPadString(int text)
        {
            return GetPadString(text.ToString());
        }
        #endregion

        #region 界面样式
        public override void RefreshStyle(SystemColorConfig colorConfig)
        {
            try
            {
                // A new renderer is installed on every style refresh. Its colors come from
                // GlobalValues.SystemColorConfig, not from the colorConfig argument.
                toolstrip.Renderer = new ToolStripRendererEx();
                toolstrip.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;

                // Untagged values take the default color. The tagged row is recolored by calling
                // its TextChanged handler directly with null EventArgs.
                foreach (var item in fundControlKeyValueList)
                {
                    if (item.Value.Tag == null)
                    {
                        item.Value.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                    }
                    else
                    {
                        Value_TextChanged(item.Value, null);
                    }
                }

                // Reapplies the toggle image and the blanked or refilled values, since the color
                // refresh above does not touch the label text.
                SetProfession();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        private void toolstrip_SizeChanged(object sender, EventArgs e)
        {

        }

        private void toolstrip_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Clips painting one pixel short of the strip's right edge.
                Rectangle rect = new Rectangle(0, 0, toolstrip.Width - 1, toolstrip.Height);
                e.Graphics.SetClip(rect);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Each click flips showMoney and saves it before redrawing, so the choice survives a
        /// restart through the check in ZDFunDisplayOneControl_Load.
        /// </summary>
        private void toolStripButtonmode_Click(object sender, EventArgs e)
        {
            this.showMoney = !this.showMoney;
            GlobalFunctions.updateDictionaryValue("showFundDisplayMoney", "ShowFlag", showMoney ? "1" : "0", GlobalValues.SelfSystemSetConfig, true);

            if (showMoney)
            {
                this.SetProfessionVer(false);
            }
            else
            {
                this.SetProfessionVer(true);
            }
        }

        /// <summary>
        /// 改变按钮样式和金额显示
        /// </summary>
        private void SetProfession()
        {
            // SetProfessionVer takes the inverse flag, so shown amounts call it with false.
            if (showMoney)
            {
                this.SetProfessionVer(false);
            }
            else
            {
                this.SetProfessionVer(true);
            }
        }

        /// <summary>
        /// Hiding overwrites every value with SPACE_TEXT. Showing reruns ChangeFundItemDisplay for
        /// titles and visibility, then refills the values from the cached snapshot through
        /// showbuttomAccountStatus.
        /// </summary>
        private void SetProfessionVer(bool isPro)
        {
            if (!isPro)
            {
                toolStripButtonmode.Image = SystemImageConfig.GetObject("showMoney_ON");

                ChangeFundItemDisplay();
                showbuttomAccountStatus();
            }
            else
            {
                toolStripButtonmode.Image = SystemImageConfig.GetObject("showMoney_OFF");

                // Blanks all seven values, hidden ones included, without changing which pairs are
                // visible.
                for (int i = 0; i < fundControlKeyValueList.Count; i++)
                {
                    fundControlKeyValueList[i].Value.Text = SPACE_TEXT;
                }
            }
        }

        private void t_in_money_Click(object sender, EventArgs e)
        {
            try
            {
                // FuturesOut types open the transfer form for Futures, and stock types open it for
                // Stock. Any other type throws into the catch, so the click is only logged.
                if (TradeType.FuturesOut.Contains(tradeType))
                {
                    FormOperationEvents.OnOpenFormFundInOut(this, new ZDOperationEventArgs(TradeType.Futures));
                }
                else if (TradeType.Stock.Contains(tradeType))
                {
                    FormOperationEvents.OnOpenFormFundInOut(this, new ZDOperationEventArgs(TradeType.Stock));
                }
                else
                {
                    throw new Exception();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }

}
