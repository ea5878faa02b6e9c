/*
 * Drives the toolstrip that shows account funds: two headline figures, the held buy and sell
 * volume for the selected instrument, and up to seven title/value fund slots. Static handlers
 * receive fund lists and cache one base-account record per trade type in static fields, together
 * with an exchange rate per type. Instance methods read those caches to fill the labels. The
 * TradeType and DisplayMode setters are the main triggers. In Independent mode one per-type
 * refresh delegate runs; in Summary mode the cached figures are converted by their rates and
 * summed. Static handlers reach the UI through the most recently constructed control, and label
 * writes made from other threads go through Invoke.
 */
using BaseLib.Bean;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CommonClassLib;

namespace BaseLib
{
    public class ZDFundDisplayControl : ZDBaseUserControl
    {
        #region 字段


        #region 资金列表显示方案1-字段

        private string fundFormatString_Stock = "";
        private string fundFormatString_Futures = "";
        private string fundFormatString_FuturesCN = "";
        #endregion

        #region 资金列表显示字段-Stock
        /// <summary>
        /// Placeholder written to any value label that has nothing to show: both headline values,
        /// the hold values, and every fund value slot not filled by showbuttomAccountStatus.
        /// </summary>
        private const string SPACE_TEXT = "—        ";
        /// <summary>
        /// Number of spaces GetPadString appends to the right of a value to separate it from the
        /// next item. For example, "HKD" becomes "HKD" plus three spaces, six characters in all.
        /// </summary>
        private const int SPACE__LENGTH = 3;
        private const int VALUE_LENGTH = 10;
        private const int BASE_VALUE_LENGTH = 7;
        #endregion
        #region 底部资金匯总控件
        /// <summary>
        /// Seven title/value label pairs, in the order InitFundControlKeyValueList adds them. Slot
        /// i is paired with title key i in ChangeFundItemDisplay and with fundItemValueList[i] in
        /// showbuttomAccountStatus. Neither of those lists may grow past seven entries; if one did,
        /// the indexing would throw and the catch would log it.
        /// </summary>
        private List<KeyValuePair<ToolStripLabel, ToolStripLabel>> fundControlKeyValueList = new List<KeyValuePair<ToolStripLabel, ToolStripLabel>>();
        /// <summary>
        /// Rebuilt from empty on every showbuttomAccountStatus call. Its order must match the title
        /// keys ChangeFundItemDisplay chose for the same trade type, because values are matched to
        /// titles by index only.
        /// </summary>
        private List<string> fundItemValueList = new List<string>();
        #endregion
        #region 资金匯总


        /// <summary>
        /// Set by every constructor call, so the static login and layout handlers act on the most
        /// recently created control. Until one exists, those handlers throw a
        /// NullReferenceException, which their catch blocks log.
        /// </summary>
        public static ZDFundDisplayControl Instance;

        //单统计+分账户统计，统计这个数据的时候用
        static BaseLib.Bean.ZiJinInfo stock;
        /// <summary>
        /// With stock, futuresine and futurescn, each holds the base-account fund record for one
        /// trade type, or null when nothing has been received or the type was cleared.
        /// GlobalValues_OnFundListReceived sets them and GlobalValues_OnFundListClear nulls them.
        /// Every reader checks for null before touching fields.
        /// </summary>
        static BaseLib.Bean.ZiJinInfo futures;
        static BaseLib.Bean.ZiJinInfo futuresine;
        /// <summary>
        /// futurescn uses a different record type, so its fields differ (dongTaiQuanYi, available,
        /// positionProfit). The rate dictionary below gains a key only when a fund list of that
        /// type arrives and loses it in GlobalValues_OnFundListClear after the cache is nulled.
        /// That keeps the rule RefreshDataSummary relies on: a non-null cache always has a rate
        /// key.
        /// </summary>
        static BaseLib.Bean.AccountInfoInner futurescn;

        //汇率信息
        static Dictionary<TradeType, decimal> configDic = new Dictionary<TradeType, decimal>();

        //当前的资金刷新方法
        private Action RefreshData;
        #endregion
        #endregion

        /// <summary>
        /// Runs once, before the first instance exists. It subscribes the static handlers for login
        /// changes, fund lists and layout changes, which then serve whichever control is currently
        /// in Instance.
        /// </summary>
        static ZDFundDisplayControl()
        {
            AccountManager.OnLoginStateChanged += AccountManager_OnLoginStateChanged;
            GlobalValues.OnFundListReceived += GlobalValues_OnFundListReceived;
            GlobalValues.AfterChangeLayoutType += GlobalValues_AfterChangeLayoutType;
        }

        /// <summary>
        /// InitializeComponent must run first because InitFundControlKeyValueList reads the
        /// designer-created labels; in the other order, the slot list would hold null labels.
        /// Unlike the static subscriptions, SelectedStockInfoChanged is attached per instance.
        /// </summary>
        public ZDFundDisplayControl()
        {
            InitializeComponent();
            InstanceList.Add(this);
            Instance = this;
            InitFundControlKeyValueList();

            GlobalValues.SelectedStockInfoChanged += GlobalValues_SelectedStockInfoChanged;
            
        }

        /// <summary>
        /// Call after construction. displayMode starts at ShowMode.None, so setting Independent
        /// here counts as a change. That runs SetShowModeIndependent, which takes TradeType from
        /// the selected instrument and subscribes to market-form changes. A second call does
        /// nothing for the mode, because the DisplayMode setter ignores an unchanged value.
        /// </summary>
        public void Init()
        {
            try
            {
                //3.5 贵账户信息左上角文本根据语言可变
                label_holdBuy_title.Text = GlobalFunctions.getTxtByKey("Common_curSelHoldBuy_1");
                label_holdSale_title.Text = GlobalFunctions.getTxtByKey("Common_curSelHoldSale_1");

                ////初始化交易类别
                ChangeFundItemDisplay();
                DisplayMode = ShowMode.Independent;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化底部资金列表控件
        /// </summary>
        private void InitFundControlKeyValueList()
        {
            try
            {
                // The order of these adds fixes slot indices 0 to 6; every index-based loop in
                // this class depends on it.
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
        #region 画图Title

        /// <summary>
        /// 设置账户控件标题
        /// </summary>
        /// <param name="tradeType"></param>
        private void SetControlTitle(TradeType tradeType)
        {
            // Sets the two visible headline titles for the given type. StockHA and any unlisted
            // type share the cashable and floating-profit titles; All uses the summary titles.
            // Both headline values are then reset to the placeholder, so numbers from the previous
            // type are not shown until a refresh delegate writes new ones.
            switch (tradeType)
            {
                case TradeType.StockHA:
                    lbl_AccountTitle1.Text = GlobalFunctions.getTxtByKey("panel_stockHKCashable_lbl_CashableTitle");
                    lbl_AccountTitle2.Text = GlobalFunctions.getTxtByKey("panel_stockHKprofit_lbl_profitTitle");
                    break;
                case TradeType.Futures:
                    lbl_AccountTitle1.Text = GlobalFunctions.getTxtByKey("panel_TodayTotal_label_TodayTotalTitle");
                    lbl_AccountTitle2.Text = GlobalFunctions.getTxtByKey("panel_TodayCanUse_label_TodayCanUseTitle");
                    break;
                case TradeType.FuturesCNOut:
                case TradeType.FuturesInner:
                    lbl_AccountTitle1.Text = GlobalFunctions.getTxtByKey("panel_InnerBalance_lblInner_BalanceTitle");
                    lbl_AccountTitle2.Text = GlobalFunctions.getTxtByKey("panel_Inneravailable_lblInner_availableTitle");
                    break;
                case TradeType.All:
                    lbl_AccountTitle1.Text = GlobalFunctions.getTxtByKey("FundSummaryControl_lbl_AccountTitle1_Text");
                    lbl_AccountTitle2.Text = GlobalFunctions.getTxtByKey("FundSummaryControl_lbl_AccountTitle2_Text");
                    break;
                default:
                    lbl_AccountTitle1.Text = GlobalFunctions.getTxtByKey("panel_stockHKCashable_lbl_CashableTitle");
                    lbl_AccountTitle2.Text = GlobalFunctions.getTxtByKey("panel_stockHKprofit_lbl_profitTitle");
                    break;
            }

            lbl_AccountValue1.Text = SPACE_TEXT;
            lbl_AccountValue2.Text = SPACE_TEXT;
        }
        /// <summary>
        /// 设置账户控件标题
        /// </summary>
        private void SetControlTitle()
        {
            // Publishes titles to GlobalValues.MainDisplayInfo instead of the toolstrip, for other
            // screens to read. DisplayTitle names whichever value RefreshMainDisplayInfo copies
            // into DisplayValue: the available-funds title for futures types and the profit title
            // for stock. For All, the available-funds title and display title stay empty strings.
            string todayTotalTitle = "";
            string canUseTitle = "";
            string profitTitle = "";
            string displayTitle = "";

            switch (this.TradeType)
            {
                case TradeType.Futures:
                    todayTotalTitle = GlobalFunctions.getTxtByKey("panel_TodayTotal_label_TodayTotalTitle");
                    canUseTitle = GlobalFunctions.getTxtByKey("panel_TodayCanUse_label_TodayCanUseTitle");
                    profitTitle = GlobalFunctions.getTxtByKey("panel_FuYing_label_FuYingTitle");
                    displayTitle = canUseTitle;
                    break;
                case TradeType.FuturesCNOut:
                case TradeType.FuturesInner:
                    todayTotalTitle = GlobalFunctions.getTxtByKey("panel_InnerBalance_lblInner_BalanceTitle");
                    canUseTitle = GlobalFunctions.getTxtByKey("panel_Inneravailable_lblInner_availableTitle");
                    profitTitle = GlobalFunctions.getTxtByKey("FundSummaryControl_lbl_AccountTitle2_Inner_Text");
                    displayTitle = canUseTitle;
                    break;
                case TradeType.All:
                    todayTotalTitle = GlobalFunctions.getTxtByKey("FundSummaryControl_lbl_AccountTitle1_Text");
                    profitTitle = GlobalFunctions.getTxtByKey("FundSummaryControl_lbl_AccountTitle2_Text");
                    break;
                // StockHA shares its branch with default, so any trade type not listed above gets
                // the stock titles, including an empty DisplayTitle replaced by the profit title.
                case TradeType.StockHA:
                default:
                    todayTotalTitle = GlobalFunctions.getTxtByKey("panel_stockHKCashable_lbl_CashableTitle");
                    canUseTitle = GlobalFunctions.getTxtByKey("FundItem_stock_FCanCashOut");
                    profitTitle = GlobalFunctions.getTxtByKey("panel_stockHKprofit_lbl_profitTitle");
                    displayTitle = profitTitle;
                    break;
            }
            // These four assignments run for every type, so titles from a previous trade type
            // never survive a switch.
            GlobalValues.MainDisplayInfo.TodayTotalTitle = todayTotalTitle;
            GlobalValues.MainDisplayInfo.CanUseTitle = canUseTitle;
            GlobalValues.MainDisplayInfo.ProfitTitle = profitTitle;
            GlobalValues.MainDisplayInfo.DisplayTitle = displayTitle;
        }
        #endregion

        private void FundSummaryControl_Load(object sender, EventArgs e)
        {
        }
        
        private void TradeTypeChanged()
        {
            //设置资金列表显示组件
            try
            {
                ChangeFundItemDisplay();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 改变底部资金列表的显示
        /// </summary>
        private void ChangeFundItemDisplay()
        {
            // Picks the list of resource keys for the current trade type. It shows that many slots
            // with translated titles and hides the rest. valueChangeFlagIndex marks the one slot
            // whose value gets sign-based colouring through Value_TextChanged. In most lists that
            // is index 3, the floating profit. In the FuturesInner list without InnerTradeFlag the
            // rights item is missing, so floating profit moves up to index 2.
            try
            {
                //判断当前选择的交易类别，显示不同的条目
                List<string> fundItemList = new List<string>();
                // Stays -1 for All and unlisted types, so no slot gets the colouring handler.
                int valueChangeFlagIndex = -1;
                switch (this.TradeType)
                {
                    // With no trade type, the flag chooses between the five-item stock layout and
                    // the seven-item futures layout.
                    case TradeType.None:
                        {
                            if (GlobalValues.CanUseStockHKAMFlag)
                            {
                                fundItemList.Add("Common_Money_Currency");
                                fundItemList.Add("Common_Money_todayTotalDisplay");
                                fundItemList.Add("Common_Money_todayCanUse");
                                fundItemList.Add("Common_Money_preFuYing");
                                fundItemList.Add("Common_Money_promiseMoney");
                                valueChangeFlagIndex = 3;
                            }
                            else
                            {
                                fundItemList.Add("Common_Money_Currency");
                                fundItemList.Add("Common_Money_Rights");
                                fundItemList.Add("Common_Money_Available");
                                fundItemList.Add("Common_Money_FloatingPL");
                                fundItemList.Add("Common_Money_ClosePL");
                                fundItemList.Add("Common_Money_Bond");
                                fundItemList.Add("Common_Money_OptionNetPL");
                                valueChangeFlagIndex = 3;
                            }
                            
                        }
                        break;
                    case TradeType.StockHA:
                        fundItemList.Add("Common_Money_Currency");
                        fundItemList.Add("Common_Money_todayTotalDisplay");
                        fundItemList.Add("Common_Money_todayCanUse");
                        fundItemList.Add("Common_Money_preFuYing");//总浮盈
                        fundItemList.Add("Common_Money_promiseMoney");//押金
                        valueChangeFlagIndex = 3;
                        break;
                    case TradeType.Futures:
                    case TradeType.FuturesCNOut:
                        fundItemList.Add("Common_Money_Currency");
                        fundItemList.Add("Common_Money_Rights");
                        fundItemList.Add("Common_Money_Available");
                        fundItemList.Add("Common_Money_FloatingPL");
                        fundItemList.Add("Common_Money_ClosePL");
                        fundItemList.Add("Common_Money_Bond");
                        fundItemList.Add("Common_Money_OptionNetPL");
                        valueChangeFlagIndex = 3;
                        break;
                    // InnerTradeFlag selects a six-item list that matches the ZiJinInfo values.
                    // Without the flag, it selects a five-item list matching the AccountInfoInner
                    // values (currency, available, position profit, close profit, margin) written
                    // in showbuttomAccountStatus.
                    case TradeType.FuturesInner:
                        {
                            bool isExists = GlobalValues.InnerTradeFlag;
                            if (isExists)
                            {
                                fundItemList.Add("Common_Money_Currency");
                                fundItemList.Add("Common_Money_Rights");
                                fundItemList.Add("Common_Money_Available");
                                fundItemList.Add("Common_Money_FloatingPL");
                                fundItemList.Add("Common_Money_ClosePL");
                                fundItemList.Add("Common_Money_Bond");
                                valueChangeFlagIndex = 3;
                            }
                            else
                            {
                                fundItemList.Add("Common_Money_Currency");
                                fundItemList.Add("Common_Money_Available");
                                fundItemList.Add("Common_Money_FloatingPL");
                                fundItemList.Add("Common_Money_ClosePL");
                                fundItemList.Add("Common_Money_Bond");
                                valueChangeFlagIndex = 2;
                            }
                        }
                        break;
                    // An empty list leaves the first loop idle, and the second loop hides all
                    // seven slots.
                    case TradeType.All:
                    default:
                        break;
                }

                for (int i = 0; i < fundItemList.Count; i++)
                {
                    fundControlKeyValueList[i].Key.Visible = true;
                    fundControlKeyValueList[i].Key.Text = GlobalFunctions.getTxtByKey(fundItemList[i]);
                    fundControlKeyValueList[i].Value.Visible = true;
                    // Detaching before the conditional attach keeps at most one subscription per
                    // visible slot across repeated calls. It also moves the handler when the
                    // flagged index changes between trade types. Removing a handler that was never
                    // added has no effect.
                    fundControlKeyValueList[i].Value.TextChanged -= Value_TextChanged;
                    if (i == valueChangeFlagIndex) fundControlKeyValueList[i].Value.TextChanged += Value_TextChanged;
                }
                // Slots beyond the chosen list are hidden, but their values are still written by
                // showbuttomAccountStatus.
                for (int i = fundItemList.Count; i < fundControlKeyValueList.Count; i++)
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

        /// <summary>
        /// Re-derives the type of the last-constructed control from the selected instrument after a
        /// layout change. The TradeType setter does nothing if the converted type is unchanged.
        /// </summary>
        private static void GlobalValues_AfterChangeLayoutType()
        {
            try
            {
                Instance.TradeType = GlobalValues.currSelectedStockInfo.MarketTypeConvert();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Subscribed only while in Independent mode: SetShowModeIndependent adds it and
        /// SetShowModeSummary removes it. It acts only when the current type is All or there is no
        /// selected instrument. It then refreshes the headline, holds and fund slots explicitly,
        /// because the setter skips all work when the type did not change.
        /// </summary>
        private void GlobalValues_SelectedMarketFormChanged()
        {
            try
            {
                if (this.TradeType == TradeType.All || GlobalValues.currSelectedStockInfo == null)
                {
                    this.TradeType = GlobalValues.currSelectedStockInfo.MarketTypeConvert();
                    RefreshDataIndependent();
                    RefreshHoldSummary();
                    showbuttomAccountStatus();

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Per-instance reaction to a new selected instrument. All refresh work happens inside the
        /// TradeType setter, and only when the converted type differs from the current one.
        /// </summary>
        private void GlobalValues_SelectedStockInfoChanged()
        {
            try
            {
                this.TradeType = GlobalValues.currSelectedStockInfo.MarketTypeConvert();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reacts only to a transition from logged in to any other state; a sender that is not an
        /// AccountDataInfo is ignored. A Futures logout also clears FuturesCNOut. This mirrors
        /// GlobalValues_OnFundListReceived, which reloads FuturesCNOut after every Futures list.
        /// </summary>
        private static void AccountManager_OnLoginStateChanged(object sender, EventArgs e)
        {
            try
            {
                AccountDataInfo account_info = sender as AccountDataInfo;
                if (account_info == null)
                {
                    return;
                }

                if (account_info.PreviousLoginState == AccountState.Login)
                {
                    if (account_info.LoginState != AccountState.Login)
                    {
                        Instance.GlobalValues_OnFundListClear(account_info.TradeType);

                        if (account_info.TradeType == BaseLib.TradeType.Futures)
                        {
                            Instance.GlobalValues_OnFundListClear(BaseLib.TradeType.FuturesCNOut);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 收到资金信息

        /// <summary>
        /// 接受到资金信息后刷新功能
        /// </summary>
        /// <param name="stockType"></param>
        static void GlobalValues_OnFundListReceived(TradeType stockType)
        {
            // For each of four trade types, it caches the base-account record and chooses a
            // conversion rate; any other type returns before anything is stored. StockHA and
            // Futures are looked up by baseAccountNo, FuturesCNOut by baseAccountNoINE, and
            // FuturesInner takes the first record. The rate stays 1 when the record or its
            // currency entry is missing. No label is updated here; RefreshControlData does that.
            try
            {
                //汇率 --默认为1
                decimal rate = decimal.One;
                switch (stockType)
                {
                    case TradeType.StockHA:
                        {
                            // StockHA and Futures take the rate from the record itself, while the
                            // two later branches look it up in CurrencyList.
                            stock = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(x => x.accountNo == GlobalConstants.baseAccountNo);
                            if (stock != null)
                            {
                                rate = stock.currencyRate;//使用总账户的汇率
                            }
                        }
                        break;
                    case TradeType.Futures:
                        {
                            futures = GlobalValues.ZiJinDataList.FirstOrDefault(x => x.accountNo == GlobalConstants.baseAccountNo);
                            if (futures != null)
                            {
                                rate = futures.currencyRate;//使用总账户的汇率
                            }
                        }
                        break;
                    case TradeType.FuturesCNOut:
                        {
                            // The INE currency entry is matched by the record's currencyName,
                            // whereas the inner branch below matches by currencyNo.
                            futuresine = GlobalValues.ZiJinDataINEList.FirstOrDefault(x => x.accountNo == GlobalConstants.baseAccountNoINE);
                            if (futuresine != null)
                            {
                                var currency = GlobalValues.CurrencyList.FirstOrDefault(x => x.currencyNo == futuresine.currencyName);
                                //ine不存在币对
                                if (currency != null) rate = currency.rate;
                            }
                        }
                        break;
                    case TradeType.FuturesInner:
                        {
                            // No account filter is used: the first inner record, if any, becomes
                            // the cached one.
                            futurescn = GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault();
                            if (futurescn != null)
                            {
                                var currency = GlobalValues.CurrencyList.FirstOrDefault(x => x.currencyNo == futurescn.currencyNo);
                                //期货账户货币转换为现货的币对  需要根据币对配置的汇率转换
                                if (currency != null) rate = currency.rate;
                            }
                        }
                        break;
                    default:
                        // Other trade types leave configDic untouched, so they never get a rate
                        // key.
                        return;
                }

                // The rate is overwritten on every arrival. For example, a stored 7.8 is replaced
                // by whatever the new record reports, or by 1 if the record is now missing.
                configDic[stockType] = rate;//收到一次 刷新一次汇率

                //更新未连接的期货汇率
                if (stockType == TradeType.Futures)
                {
                    // Every Futures list also re-reads the INE list and its rate. The recursion
                    // stops after one level because the nested call passes FuturesCNOut.
                    GlobalValues_OnFundListReceived(TradeType.FuturesCNOut);
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 收资金信息都没收到 但每次需要赋值为初值 并刷新界面为初状态
        /// </summary>
        /// <param name="type"></param>
        public void GlobalValues_OnFundListClear(TradeType type)
        {
            // Marshals to the UI thread and returns, so the body always runs on the control's own
            // thread. The type's cache is nulled first, so later refreshes treat the type as
            // absent. In Independent mode, the headline is blanked only if the cleared type is the
            // one displayed. In Summary mode, the totals are recomputed without it.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        GlobalValues_OnFundListClear(type);
                    }));
                    return;
                }

                //对应交易类型的总账户信息置为null
                switch (type)
                {
                    case TradeType.StockHA:
                        stock = null;
                        break;
                    case TradeType.Futures:
                        futures = null;
                        break;
                    case TradeType.FuturesCNOut:
                        futuresine = null;
                        break;
                    case TradeType.FuturesInner:
                        futurescn = null;
                        break;
                    default:
                        // Types without a cache field stop here, leaving configDic and the labels
                        // untouched.
                        return;

                }
                //获得过账户信息才会有汇率
                if (!configDic.ContainsKey(type))
                {
                    // No rate key means no fund list of this type arrived since the last clear, so
                    // nothing of it can be on screen to reset.
                    return;
                }

                //单账户显示的账户
                if (this.DisplayMode == ShowMode.Independent)
                {
                    // Another type's figures may be on display; they are left alone and only the
                    // rate entry is dropped.
                    if (this.tradeType == type)
                    {
                        lbl_AccountValue1.Text = SPACE_TEXT;
                        lbl_AccountValue2.Text = SPACE_TEXT;
                    }

                    configDic.Remove(type);
                }
                //汇总显示的账户
                else
                {
                    configDic.Remove(type);
                    RefreshDataSummary();
                }

                // Holds, fund slots and the main display info are refreshed in every mode, because
                // the cleared type may be the one behind the selected instrument.
                RefreshHoldSummary();
                showbuttomAccountStatus();
                RefreshMainDisplayInfo();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据资金信息列表刷新控件
        /// </summary>
        public void RefreshControlData()
        {
            // Public entry point for redrawing after new data. It runs the current RefreshData
            // delegate (per-type or summary, as chosen by the mode), then holds, fund slots and
            // MainDisplayInfo. From a worker thread, only the delegate and RefreshMainDisplayInfo
            // are marshalled here. RefreshHoldSummary and showbuttomAccountStatus run on the
            // calling thread and do their own Invoke for label writes.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        //资金刷新
                        if (RefreshData != null)
                        {
                            RefreshData();
                        }
                        //主界面信息刷新
                        RefreshMainDisplayInfo();
                    }));
                    RefreshHoldSummary();
                    showbuttomAccountStatus();
                    return;
                }

                //资金刷新
                if (RefreshData != null)
                {
                    RefreshData();
                }
                RefreshHoldSummary();
                showbuttomAccountStatus();
                //主界面信息刷新
                RefreshMainDisplayInfo();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 单账户显示刷新数据
        /// </summary>
        private void RefreshDataIndependent()
        {
            // Resets titles and placeholders, then binds the RefreshData field to the per-type
            // method so later RefreshControlData calls reuse it. All and unlisted types bind null,
            // which makes RefreshControlData skip the headline entirely. The binding lasts until
            // the next call here or until Summary mode replaces it.
            try
            {
                // The overload with a type fills and blanks the toolstrip headline; the
                // parameterless one publishes titles to MainDisplayInfo. Both are needed on every
                // switch.
                SetControlTitle(tradeType);
                SetControlTitle();
                switch (tradeType)
                {
                    case TradeType.Futures:
                        RefreshData = RefreshDataIndependent_Futures;
                        break;
                    case TradeType.FuturesCNOut:
                        RefreshData = RefreshDataIndependent_FuturesINE;
                        break;
                    case TradeType.FuturesInner:
                        RefreshData = RefreshDataIndependent_FuturesCN;
                        break;
                    case TradeType.StockHA:
                        RefreshData = RefreshDataIndependent_Stock;
                        break;
                    default:
                        RefreshData = null;
                        break;
                }
                if (RefreshData != null)
                {
                    // Runs once immediately so the headline is filled without waiting for the next
                    // data arrival.
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 单类型交易资金信息汇总
        /// <summary>
        /// The first figure is formatted with 0 decimals and the second with 2. With no cached
        /// record, the labels keep the placeholder set by SetControlTitle.
        /// </summary>
        private void RefreshDataIndependent_Stock()
        {
            try
            {
                if (stock != null)
                {
                    lbl_AccountValue1.Text = GlobalFunctions.getFormatMoney(stock.cashable, 0);
                    lbl_AccountValue2.Text = GlobalFunctions.getFormatMoney(stock.preFuYing, 2);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same pattern as the stock method, using today's total and today's available funds from
        /// the futures record.
        /// </summary>
        private void RefreshDataIndependent_Futures()
        {
            try
            {
                if (futures != null)
                {
                    lbl_AccountValue1.Text = GlobalFunctions.getFormatMoney(futures.todayTotal, 0);
                    lbl_AccountValue2.Text = GlobalFunctions.getFormatMoney(futures.todayCanUse, 2);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Identical to the futures method, but reads the INE cache.
        /// </summary>
        private void RefreshDataIndependent_FuturesINE()
        {
            try
            {
                if (futuresine != null)
                {
                    lbl_AccountValue1.Text = GlobalFunctions.getFormatMoney(futuresine.todayTotal, 0);
                    lbl_AccountValue2.Text = GlobalFunctions.getFormatMoney(futuresine.todayCanUse, 2);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The inner record holds numbers, so they are turned into strings before going through the
        /// same string-based money formatter.
        /// </summary>
        private void RefreshDataIndependent_FuturesCN()
        {
            try
            {
                if (futurescn != null)
                {
                    lbl_AccountValue1.Text = GlobalFunctions.getFormatMoney(futurescn.dongTaiQuanYi.ToString(), 0);
                    lbl_AccountValue2.Text = GlobalFunctions.getFormatMoney(futurescn.available.ToString(), 2);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// 汇总显示刷新数据
        /// </summary>
        private void RefreshDataSummary()
        {
            // Adds each non-null cache, multiplied by its own rate. For example, stock cashable
            // 1000 at rate 1 plus futures todayTotal 200 at rate 7.8 gives 1000 + 1560 = 2560,
            // shown with 0 decimals. The second sum holds floating profit (preFuYing, or
            // positionProfit for inner), not available funds, despite the variable name. With
            // every cache null, both labels show a formatted zero.
            try
            {
                //汇总显示 - 将资金信息资金汇总显示
                decimal todayTotal = 0;
                decimal canUse = 0;
                decimal rate = decimal.One;
                if (stock != null)
                {
                    // Indexing without a check relies on the cache/rate pairing kept by the
                    // receive and clear handlers. A missing key would throw, and the catch would
                    // leave both labels as they were.
                    rate = configDic[TradeType.StockHA];
                    todayTotal += stock.cashable.Decimal() * rate;
                    canUse += stock.preFuYing.Decimal() * rate;
                }
                if (futures != null)
                {
                    rate = configDic[TradeType.Futures];
                    todayTotal += ZDExtensionMethods.Decimal(futures.todayTotal) * rate;
                    canUse += futures.preFuYing.Decimal() * rate;
                }
                if (futuresine != null)
                {
                    rate = configDic[TradeType.FuturesCNOut];
                    todayTotal += ZDExtensionMethods.Decimal(futuresine.todayTotal) * rate;
                    canUse += futuresine.preFuYing.Decimal() * rate;
                }
                if (futurescn != null)
                {
                    rate = configDic[TradeType.FuturesInner];
                    todayTotal += futurescn.dongTaiQuanYi * rate;
                    canUse += futurescn.positionProfit * rate;
                }

                // Both totals are written together, so the two headline numbers always come from
                // the same pass.
                lbl_AccountValue1.Text = GlobalFunctions.getFormatMoney(todayTotal.ToString(), 0);
                lbl_AccountValue2.Text = GlobalFunctions.getFormatMoney(canUse.ToString(), 2);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// 刷新给主界面显示的信息
        /// </summary>
        private void RefreshMainDisplayInfo()
        {
            // Fills MainDisplayInfo for the current type. A null cache sets all four values to
            // Market_Space_Char and stops. All and unlisted types match no case, so earlier values
            // remain. DisplayValue copies CanUse for futures types and Profit for stock, matching
            // the DisplayTitle choice in SetControlTitle. CanUse uses 0 decimals here, while the
            // headline shows 2.
            try
            {
                switch (tradeType)
                {
                    case TradeType.Futures:
                        if (futures == null)
                        {
                            GlobalValues.MainDisplayInfo.TodayTotal = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.CanUse = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.Profit = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.DisplayValue = GlobalConstants.Market_Space_Char;
                            return;
                        }
                        GlobalValues.MainDisplayInfo.TodayTotal = GlobalFunctions.getFormatMoney(futures.todayTotal, 0);
                        GlobalValues.MainDisplayInfo.CanUse = GlobalFunctions.getFormatMoney(futures.todayCanUse, 0);
                        GlobalValues.MainDisplayInfo.Profit = GlobalFunctions.getFormatMoney(futures.preFuYing, 2);
                        GlobalValues.MainDisplayInfo.DisplayValue = GlobalValues.MainDisplayInfo.CanUse;
                        break;
                    case TradeType.FuturesCNOut:
                        if (futuresine == null)
                        {
                            GlobalValues.MainDisplayInfo.TodayTotal = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.CanUse = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.Profit = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.DisplayValue = GlobalConstants.Market_Space_Char;
                            return;
                        }
                        GlobalValues.MainDisplayInfo.TodayTotal = GlobalFunctions.getFormatMoney(futuresine.todayTotal, 0);
                        GlobalValues.MainDisplayInfo.CanUse = GlobalFunctions.getFormatMoney(futuresine.todayCanUse, 0);
                        // INE profit comes from todayTotalProfit, whereas the futures branch uses
                        // preFuYing.
                        GlobalValues.MainDisplayInfo.Profit = GlobalFunctions.getFormatMoney(futuresine.todayTotalProfit, 2);
                        GlobalValues.MainDisplayInfo.DisplayValue = GlobalValues.MainDisplayInfo.CanUse;
                        break;
                    case TradeType.FuturesInner:
                        if (futurescn == null)
                        {
                            GlobalValues.MainDisplayInfo.TodayTotal = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.CanUse = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.Profit = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.DisplayValue = GlobalConstants.Market_Space_Char;
                            return;
                        }
                        GlobalValues.MainDisplayInfo.TodayTotal = GlobalFunctions.getFormatMoney(futurescn.dongTaiQuanYi.ToString(), 0);
                        GlobalValues.MainDisplayInfo.CanUse = GlobalFunctions.getFormatMoney(futurescn.available.ToString(), 0);
                        GlobalValues.MainDisplayInfo.Profit = GlobalFunctions.getFormatMoney(futurescn.positionProfit.ToString(), 2);
                        GlobalValues.MainDisplayInfo.DisplayValue = GlobalValues.MainDisplayInfo.CanUse;
                        break;
                    case TradeType.StockHA:
                        if (stock == null)
                        {
                            GlobalValues.MainDisplayInfo.TodayTotal = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.CanUse = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.Profit = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.DisplayValue = GlobalConstants.Market_Space_Char;
                            return;
                        }
                        GlobalValues.MainDisplayInfo.TodayTotal = GlobalFunctions.getFormatMoney(stock.cashable, 0);
                        GlobalValues.MainDisplayInfo.CanUse = GlobalFunctions.getFormatMoney(stock.FCanCashOut, 0);
                        GlobalValues.MainDisplayInfo.Profit = GlobalFunctions.getFormatMoney(stock.preFuYing, 2);
                        GlobalValues.MainDisplayInfo.DisplayValue = GlobalValues.MainDisplayInfo.Profit;
                        break;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 获取显示数值（去除小数点）
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string GetDisplayValue(string value)
        {
            // Math.Floor rounds toward negative infinity, so "12.9" gives "12" and "-3.2" gives
            // "-4". Any exception is logged and an empty string is returned.
            try
            {
                var displayVal = Math.Floor(ZDExtensionMethods.Decimal(value));
                return displayVal.ToString();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return "";
        }

        /// <summary>
        /// 单账户显示 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_independent_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting the mode that is already active does nothing, because the DisplayMode
                // setter compares first.
                DisplayMode = ShowMode.Independent;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 总账户显示 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_summary_Click(object sender, EventArgs e)
        {
            try
            {
                DisplayMode = ShowMode.Summary;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void lbl_AccountValue2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // In Independent mode for non-stock types, the second headline shows available
                // funds and keeps the neutral colour. For stock, and for every Summary total, it
                // is a floating profit and is coloured by sign: below zero uses SaleColor, above
                // zero BuyColor, and zero the default. RefreshStyle calls this with null
                // arguments, which is fine because neither argument is read.
                try
                {
                    //单账户显示时文字颜色根据交易类别显示，总账户显示时根据涨跌显示
                    if (DisplayMode == ShowMode.Independent
                        //单一账户需特殊处理显示
                        && this.TradeType != TradeType.StockHA
                        )
                    {
                        lbl_AccountValue2.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                    }
                    else
                    {
                        //判断是涨还是跌
                        decimal canuse = ZDExtensionMethods.Decimal(lbl_AccountValue2.Text);
                        if (canuse < 0) lbl_AccountValue2.ForeColor = GlobalValues.SystemColorConfig.DefaultConfig.SaleColor;
                        else if (canuse > 0) lbl_AccountValue2.ForeColor = GlobalValues.SystemColorConfig.DefaultConfig.BuyColor;
                        else lbl_AccountValue2.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                    }
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置浮盈的颜色 涨红跌绿
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Value_TextChanged(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // The label is taken from sender, so this one handler serves whichever slot
                    // ChangeFundItemDisplay flagged. A sender that is not a ToolStripLabel is
                    // ignored.
                    ToolStripLabel valueLabel = sender as ToolStripLabel;
                    if (valueLabel == null) return;
                    //判断是涨还是跌
                    decimal buyNum = ZDExtensionMethods.Decimal(valueLabel.Text);
                    if (buyNum < 0) valueLabel.ForeColor = GlobalValues.SystemColorConfig.DefaultConfig.SaleColor;
                    else if (buyNum > 0) valueLabel.ForeColor = GlobalValues.SystemColorConfig.DefaultConfig.BuyColor;
                    else valueLabel.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                }
                catch (Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 显示模式 设置

        /// <summary>
        /// None is the default value of the displayMode field, so the first assignment of
        /// Independent or Summary always counts as a change and runs SetShowMode.
        /// </summary>
        private enum ShowMode
        {
            None,
            Independent,
            Summary
        }
        private TradeType tradeType;
        /// <summary>
        /// Work happens only when the value changes; callers needing a redraw for the same type use
        /// RefreshControlData. Any mode other than Independent, including None before Init, takes
        /// the summary path. ChangeFundItemDisplay runs before showbuttomAccountStatus so titles,
        /// visibility and the coloured slot match the values written next.
        /// </summary>
        public TradeType TradeType
        {
            get { return tradeType; }
            set
            {
                if (tradeType != value)
                {
                    tradeType = value;

                    #region 设置资金信息项 为切换交易类别作准备

                    if (DisplayMode == ShowMode.Independent)
                    {
                        if (this.InvokeRequired)
                        {
                            if (this.InvokeRequired)
                            {
                                // Invoke blocks until the UI thread has run the refresh, so the
                                // steps below see the new RefreshData delegate.
                                this.Invoke(new Action(() =>
                                {
                                    RefreshDataIndependent();
                                }));
                            }
                        }
                        else
                        {
                            RefreshDataIndependent();
                        }
                        
                    }
                    else
                    {
                        RefreshDataSummary();
                    }

                    //设置资金列表显示组件
                    ChangeFundItemDisplay();
                    //刷新持仓信息
                    RefreshHoldSummary();

                    //刷新底部账户信息
                    showbuttomAccountStatus();

                    #endregion

                    #region 设置账户控件标题
                    SetControlTitle();
                    #endregion
                }
            }
        }


        private ShowMode displayMode;
        /// <summary>
        /// Private, and changes only through Init, the click handlers and the switch button. A
        /// change always runs SetShowMode, which reconfigures titles, the delegate and the
        /// market-form subscription.
        /// </summary>
        private ShowMode DisplayMode
        {
            get { return displayMode; }
            set
            {
                if (displayMode != value)
                {
                    displayMode = value;
                    SetShowMode();
                }
            }
        }


        /// <summary>
        /// Anything other than Independent is treated as Summary.
        /// </summary>
        private void SetShowMode()
        {
            try
            {
                if (displayMode == ShowMode.Independent)
                {
                    SetShowModeIndependent();
                }
                else
                {
                    SetShowModeSummary();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 设置为单账户模式
        /// </summary>
        private void SetShowModeIndependent()
        {
            // The field is already Independent when this runs, so the TradeType assignment takes
            // the setter's Independent path. RefreshDataIndependent is still called explicitly,
            // because the setter does nothing when the type is unchanged. Modes alternate through
            // the change-only DisplayMode setter and Summary removes the subscription, so the
            // market-form handler is attached at most once.
            try
            {

                //3.6版本 完善账户切换文案
                btn_switchMode.Text = GlobalFunctions.getTxtByKey("ZDFundDisplayControl_ShowMode_Independent");
                //1.5 在单独模式下始终显示选择的交易类别的资金信息
                this.TradeType = GlobalValues.currSelectedStockInfo.MarketTypeConvert();

                GlobalValues.SelectedMarketFormChanged += GlobalValues_SelectedMarketFormChanged;
                RefreshDataIndependent();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置为汇总模式
        /// </summary>
        private void SetShowModeSummary()
        {
            // The headline titles switch to the summary keys, the market-form subscription is
            // dropped, and the summing method becomes the RefreshData delegate. It is run once
            // immediately so the totals appear at once.
            try
            {
                //3.6版本 完善账户切换文案
                btn_switchMode.Text = GlobalFunctions.getTxtByKey("ZDFundDisplayControl_ShowMode_Summary");
                SetControlTitle(TradeType.All);

                GlobalValues.SelectedMarketFormChanged -= GlobalValues_SelectedMarketFormChanged;
                RefreshData = RefreshDataSummary;
                RefreshData();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        /// <summary>
        /// 刷新当前选中品种的持仓显示
        /// </summary>
        public void RefreshHoldSummary()
        {
            // Builds the held buy and sell strings for the selected instrument. When nothing is
            // selected or the account for TradeType is not logged in, placeholders are used: buy
            // only for stock, both for futures types and for All without the flag. Otherwise,
            // volumes are summed per market. A pair whose string IsNull reports as empty is
            // hidden. If no market branch matches, both strings stay empty and both pairs
            // disappear.
            try
            {
                //2.2 根据当前选择的市场类别刷新 选择的市场持仓记录
                string holdBuy_value = "";
                string holdSale_value = "";

                // Login is checked for the control's own TradeType, not for the instrument's
                // market.
                if (GlobalValues.currSelectedStockInfo == null || AccountManager.GetLoginInfo(this.TradeType) == null || !AccountManager.GetLoginInfo(this.TradeType).IsLoggedIn)
                {
                    if (this.TradeType == TradeType.All)
                    {
                        if (GlobalValues.CanUseStockHKAMFlag)
                        {
                            holdBuy_value = SPACE_TEXT;
                        }
                        else
                        {
                            holdBuy_value = SPACE_TEXT;
                            holdSale_value = SPACE_TEXT;
                        }
                    }
                    else if (this.tradeType == TradeType.StockHA)
                    {
                        holdBuy_value = SPACE_TEXT;
                    }
                    else if (this.tradeType == TradeType.Futures || this.tradeType == TradeType.FuturesCNOut || this.tradeType == TradeType.FuturesInner)
                    {
                        holdBuy_value = SPACE_TEXT;
                        holdSale_value = SPACE_TEXT;
                    }

                }
                else
                {
                    int totalHoldBuyInt;
                    int totalHoldSaleInt;
                    if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        totalHoldBuyInt = TradeDataManager.StockHKEX.ChiCangDataList.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.FHoldVol));
                        totalHoldSaleInt = TradeDataManager.StockHKEX.ChiCangDataList.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.SellHoldVol));

                        // For HK and US stock, only one side is shown. A negative summed sell
                        // volume means a short position, shown negated in the sell slot: a sum of
                        // -300 shows "300" plus padding. Otherwise only the buy total is shown.
                        if (totalHoldSaleInt < 0)
                        {
                            holdSale_value = GetPadString(-totalHoldSaleInt);
                        }
                        else
                        {
                            holdBuy_value = GetPadString(totalHoldBuyInt);
                        }

                    }
                    else if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        totalHoldBuyInt = TradeDataManager.StockNASD.ChiCangDataList.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.FHoldVol));
                        totalHoldSaleInt = TradeDataManager.StockNASD.ChiCangDataList.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.SellHoldVol));

                        if (totalHoldSaleInt < 0)
                        {
                            holdSale_value = GetPadString(-totalHoldSaleInt);
                        }
                        else
                        {
                            holdBuy_value = GetPadString(totalHoldBuyInt);
                        }

                    }
                    else if (GlobalValues.currSelectedStockInfo.TradeType == TradeType.FuturesCNOut)
                    {
                        // The INE test uses the instrument's TradeType and comes before the
                        // FuturesOut market test, so INE instruments always read the INE hold
                        // list. Here the volumes are already integers, while the FuturesOut list
                        // below parses strings with PaseInt.
                        totalHoldBuyInt = GlobalValues.ChiCangDataListIne.Where(x => x.code == GlobalValues.currSelectedStockInfo.code).Sum(x => x.totalHoldBuyNumber);
                        totalHoldSaleInt = GlobalValues.ChiCangDataListIne.Where(x => x.code == GlobalValues.currSelectedStockInfo.code).Sum(x => x.totalHoldSaleNumber);

                        holdBuy_value = GetPadString(totalHoldBuyInt);
                        holdSale_value = GetPadString(totalHoldSaleInt);
                    }
                    else if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        totalHoldBuyInt = GlobalValues.ChiCangDataList.Where(x => x.code == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.totalHoldBuyNumber));
                        totalHoldSaleInt = GlobalValues.ChiCangDataList.Where(x => x.code == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.totalHoldSaleNumber));

                        holdBuy_value = GetPadString(totalHoldBuyInt);
                        holdSale_value = GetPadString(totalHoldSaleInt);
                    }
                    else if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        totalHoldBuyInt = GlobalValues.ChiCangDataCNList.Where(x => x.code == GlobalValues.currSelectedStockInfo.code).Sum(x => x.totalHoldBuyNumber);
                        totalHoldSaleInt = GlobalValues.ChiCangDataCNList.Where(x => x.code == GlobalValues.currSelectedStockInfo.code).Sum(x => x.totalHoldSaleNumber);

                        holdBuy_value = GetPadString(totalHoldBuyInt);
                        holdSale_value = GetPadString(totalHoldSaleInt);
                    }
                    else if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_Spot)
                    {
                        // Spot, KRX, SGQ and ASX fill only the buy side, so the sell pair is
                        // hidden for these markets.
                        totalHoldBuyInt = GlobalValues.ChiCangDetailDataListSpot.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.FHoldVol));
                        holdBuy_value = GetPadString(totalHoldBuyInt);
                    }
                    else if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_KRX)
                    {
                        totalHoldBuyInt = TradeDataManager.StockKRX.ChiCangDataList.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.FHoldVol));
                        holdBuy_value = GetPadString(totalHoldBuyInt);
                    }
                    else if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_SGQ)
                    {
                        totalHoldBuyInt = TradeDataManager.StockSGXQ.ChiCangDataList.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.FHoldVol));
                        holdBuy_value = GetPadString(totalHoldBuyInt);
                    }
                    else if (GlobalValues.currSelectedStockInfo.MarketType == TradeType.StockASX.GetTradeTypeConfig().Text) {
                        totalHoldBuyInt = TradeDataManager.StockASX.ChiCangDataList.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.FHoldVol));
                        holdBuy_value = GetPadString(totalHoldBuyInt);
                    }
                }

                // Label writes must happen on the UI thread; the strings were computed on the
                // calling thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        label_holdBuy_title.Visible = !ZDExtensionMethods.IsNull(holdBuy_value);
                        label_holdBuy_value.Visible = label_holdBuy_title.Visible;
                        label_holdBuy_value.Text = holdBuy_value;

                        label_holdSale_title.Visible = !ZDExtensionMethods.IsNull(holdSale_value);
                        label_holdSale_value.Visible = label_holdSale_title.Visible;
                        label_holdSale_value.Text = holdSale_value;

                        //提供给资金浮盈记录
                        GlobalValues.MainDisplayInfo.HoldBuy = ZDExtensionMethods.IsNull(holdBuy_value) ? GlobalConstants.Market_Space_Char : holdBuy_value.Trim();
                        // MainDisplayInfo gets the value without GetPadString's trailing spaces,
                        // or Market_Space_Char when the side is empty.
                        GlobalValues.MainDisplayInfo.HoldSale = ZDExtensionMethods.IsNull(holdSale_value) ? GlobalConstants.Market_Space_Char : holdSale_value.Trim();
                    }));
                }
                else
                {
                    label_holdBuy_title.Visible = !ZDExtensionMethods.IsNull(holdBuy_value);
                    label_holdBuy_value.Visible = label_holdBuy_title.Visible;
                    label_holdBuy_value.Text = holdBuy_value;

                    label_holdSale_title.Visible = !ZDExtensionMethods.IsNull(holdSale_value);
                    label_holdSale_value.Visible = label_holdSale_title.Visible;
                    label_holdSale_value.Text = holdSale_value;


                    //提供给资金浮盈记录
                    GlobalValues.MainDisplayInfo.HoldBuy = ZDExtensionMethods.IsNull(holdBuy_value) ? GlobalConstants.Market_Space_Char : holdBuy_value.Trim();
                    // Same publishing step as the invoked branch, for a caller already on the UI
                    // thread.
                    GlobalValues.MainDisplayInfo.HoldSale = ZDExtensionMethods.IsNull(holdSale_value) ? GlobalConstants.Market_Space_Char : holdSale_value.Trim();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Finds the fund record for the selected instrument's currency. INE, futures and stock
        /// lists yield a ZiJinInfo in recordC; inner trading without the third-party flag yields an
        /// AccountInfoInner in recordA. It then lists the values in the same order as
        /// ChangeFundItemDisplay's titles for that type. Values fill slots from index 0, and every
        /// remaining slot, hidden or not, gets the placeholder.
        /// </summary>
        public void showbuttomAccountStatus()
        {
            try
            {
                //刷新合约对应账户
                fundItemValueList.Clear();

                if (GlobalValues.currSelectedStockInfo != null)
                {
                    BaseLib.Bean.ZiJinInfo recordC = null;
                    BaseLib.Bean.AccountInfoInner recordA = null;

                    //外盘
                    if (GlobalValues.currSelectedStockInfo.TradeType == TradeType.FuturesCNOut)
                    {
                        // Sub-accounts in the instrument's currency are preferred, because the
                        // base account is excluded from this search. The base INE account is used
                        // only as a fallback.
                        recordC = GlobalValues.ZiJinDataINEList.FirstOrDefault(x => x.currencyNo == GlobalValues.currSelectedStockInfo.currencyNo && x.accountNo != GlobalConstants.baseAccountNo);
                        if (recordC == null)
                        {
                            //(1)找不到该种货币时，返回默认币种账户的数据  
                            recordC = GlobalValues.ZiJinDataINEList.FirstOrDefault(x => x.accountNo == GlobalConstants.baseAccountNoINE);
                        }
                    }
                    //内盘 并且是第三方通道
                    else if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_FuturesOut || (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_FuturesInner && GlobalValues.InnerTradeFlag))

                    {
                        // Futures and third-party inner trading share the general futures fund
                        // list. They fall back to the base account when no sub-account uses the
                        // instrument's currency.
                        recordC = GlobalValues.ZiJinDataList.FirstOrDefault(x => x.currencyNo == GlobalValues.currSelectedStockInfo.currencyNo && x.accountNo != GlobalConstants.baseAccountNo);
                        if (recordC == null)
                            //(1)找不到该种货币时，返回默认币种账户的数据
                            recordC = GlobalValues.ZiJinDataList.FirstOrDefault(x => x.accountNo == GlobalConstants.baseAccountNo);
                    }
                    //内盘 并且是从众通道
                    else if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_FuturesInner && !GlobalValues.InnerTradeFlag)
                    {
                        //目前所有账户已支持所有币种
                        for (int i = 0; i < GlobalValues.ZiJinDataListFuturesCNInner.Count; i++)
                        {
                            // The first inner account in the instrument's currency wins; with no
                            // match, recordA stays null and every slot shows the placeholder.
                            if (GlobalValues.ZiJinDataListFuturesCNInner[i].currencyNo == GlobalValues.currSelectedStockInfo.currencyNo)
                            {
                                recordA = GlobalValues.ZiJinDataListFuturesCNInner[i];
                                break;
                            }
                        }
                    }
                    //香港现货和证股
                    else if (TradeType.Stock.Contains(TradeConfigDataManager.StockInstance[GlobalValues.currSelectedStockInfo.jiaoyisuo].TradeType))
                    {
                        //目前所有账户已支持所有币种
                        for (int i = 0; i < GlobalValues.ZiJinDataListStockHK.Count; i++)
                        {
                            if (GlobalValues.ZiJinDataListStockHK[i].currencyNo == GlobalValues.currSelectedStockInfo.currencyNo
                                && GlobalValues.ZiJinDataListStockHK[i].accountNo != GlobalConstants.baseAccountNo)
                            {
                                recordC = GlobalValues.ZiJinDataListStockHK[i];
                                break;
                            }
                        }
                        // Stock falls back to the base account like futures; the China-stock and
                        // spot branches below have no fallback.
                        if (recordC == null)
                        {
                            //(1)找不到该种货币时，返回默认币种账户的数据           
                            recordC = GlobalValues.ZiJinDataListStockHK.Where(x => x.accountNo == GlobalConstants.baseAccountNo).FirstOrDefault();
                        }
                    }
                    //中国证券
                    else if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_StockCN)
                    {
                        for (int i = 0; i < GlobalValues.ZiJinDataListStockCN.Count; i++)
                        {
                            if (GlobalValues.ZiJinDataListStockCN[i].currencyNo == GlobalValues.currSelectedStockInfo.currencyNo)
                            {
                                recordC = GlobalValues.ZiJinDataListStockCN[i];
                                break;
                            }
                        }
                    }
                    //现货白银
                    else if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_Spot)
                    {
                        for (int i = 0; i < GlobalValues.ZiJinDataListSpot.Count; i++)
                        {
                            if (GlobalValues.ZiJinDataListSpot[i].currencyNo == GlobalValues.currSelectedStockInfo.currencyNo)
                            {
                                recordC = GlobalValues.ZiJinDataListSpot[i];
                                break;
                            }
                        }
                    }

                    {
                        // Without any matching record, fundItemValueList stays empty and the write
                        // loops below blank all seven slots.
                        if (recordC != null || recordA != null)
                        {
                            if (recordC != null)
                            {
                                //请求账户资金 -- 解析
                                if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_FuturesOut || GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                                {
                                    // Seven values, matching the seven-title futures list:
                                    // currency, total, available, floating profit, close profit,
                                    // margin and option profit. Empty profit strings are formatted
                                    // as "0.00". With InnerTradeFlag only six titles are visible,
                                    // so the seventh value goes into a hidden slot.
                                    fundItemValueList.Add(GetPadString(recordC.currencyNo));
                                    fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(recordC.todayTotal, 2)));
                                    fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(recordC.todayCanUse, 2)));
                                    fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney((string.IsNullOrEmpty(recordC.preFuYing) ? "0.00" : recordC.preFuYing), 2)));
                                    fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney((string.IsNullOrEmpty(recordC.prePingYing) ? "0.00" : recordC.prePingYing), 2)));
                                    fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(recordC.promiseMoney, 2)));
                                    fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(recordC.optionProfit, 2)));
                                }
                                else if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                                {
                                    fundItemValueList.Add(GetPadString(recordC.currencyNo));
                                    fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(recordC.todayTotal, 2)));
                                    fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(recordC.todayCanUse, 2)));
                                    fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney((string.IsNullOrEmpty(recordC.preFuYing) ? "0.00" : recordC.preFuYing), 2)));
                                    fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney((string.IsNullOrEmpty(recordC.prePingYing) ? "0.00" : recordC.prePingYing), 2)));
                                    fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(recordC.promiseMoney, 2)));
                                }

                                else
                                {
                                    // Five values in the order of the StockHA title list:
                                    // currency, total, available, floating profit and deposit.
                                    fundItemValueList.Add(GetPadString(recordC.currencyNo));
                                    fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(recordC.todayTotal, 2)));
                                    fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(recordC.todayCanUse, 2)));
                                    fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney((string.IsNullOrEmpty(recordC.preFuYing) ? "0.00" : recordC.preFuYing), 2)));
                                    fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(recordC.promiseMoney, 2)));
                                }

                            }
                            else
                            {
                                if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                                {
                                    // Five values in the order of the FuturesInner list used
                                    // without InnerTradeFlag: currency, available, position
                                    // profit, close profit and margin.
                                    fundItemValueList.Add(GetPadString(recordA.currencyNo));
                                    fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(recordA.available.ToString(), 2)));
                                    fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney((string.IsNullOrEmpty(recordA.positionProfit.ToString()) ? "0.00" : recordA.positionProfit.ToString()), 2)));
                                    fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney((string.IsNullOrEmpty(recordA.closeProfit.ToString()) ? "0.00" : recordA.closeProfit.ToString()), 2)));
                                    fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(recordA.exchangeMargin.ToString(), 2)));
                                }
                            }
                        }
                    }
                }
                if (this.InvokeRequired)
                {
                    // The lists are read inside the invoked delegate, which blocks, so they cannot
                    // change while it runs.
                    this.Invoke(new Action(() =>
                    {
                        for (int i = 0; i < fundItemValueList.Count; i++)
                        {
                            fundControlKeyValueList[i].Value.Text = fundItemValueList[i];
                        }
                        // Overwrites leftover values from a previous instrument or type with the
                        // placeholder.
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
                        fundControlKeyValueList[i].Value.Text = fundItemValueList[i];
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

        /// <summary>
        /// Right-pads the text with SPACE__LENGTH spaces. A null argument throws inside the try, is
        /// logged, and comes back unchanged as null.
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
        /// <summary>
        /// Integer overload used for hold volumes; it pads the decimal string form of the number.
        /// </summary>
        public string GetPadString(int text)
        {
            return GetPadString(text.ToString());
        }

        /// <summary>
        /// Installs a fresh renderer whose colour table reads the current theme. It re-runs the
        /// second headline's colour logic so the sign colours follow the new configuration.
        /// </summary>
        public override void RefreshStyle(SystemColorConfig colorConfig)
        {
            try
            {
                toolstrip.Renderer = new ToolStripRendererEx();
                lbl_AccountValue2_TextChanged(null, null);

                toolstrip.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                btn_switchMode.Image = GlobalValues.Update;
                label_open.BackColor = GlobalValues.SystemColorConfig.MainMenuBackColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_switchMode_Click(object sender, EventArgs e)
        {
            try
            {
                // Any mode other than Independent, including None, switches to Independent;
                // Independent switches to Summary.
                if (displayMode != ShowMode.Independent)
                {
                    DisplayMode = ShowMode.Independent;
                }
                else
                {
                    DisplayMode = ShowMode.Summary;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolstrip_SizeChanged(object sender, EventArgs e)
        {
        }

        private void toolstrip_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The clip rectangle is one pixel narrower than the strip, so nothing is painted
                // in its last pixel column.
                Rectangle rec = new Rectangle(0, 0, toolstrip.Width - 1, toolstrip.Height);
                e.Graphics.SetClip(rec);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void label_open_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Hover swaps in the highlighted icon and tab-selected background; MouseLeave
                // restores the plain icon and default background.
                label_open.BackgroundImage = Properties.GlobalResources.open_mouseenter;
                label_open.BackColor = GlobalValues.SystemColorConfig.TabSelectBackColor;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void label_open_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                label_open.BackgroundImage = Properties.GlobalResources.open;
                label_open.BackColor = GlobalValues.SystemColorConfig.DefaultBackColor;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void label_open_Click(object sender, EventArgs e)
        {
            try
            {
                // Raises FundInfoClick with this control as the source and no arguments.
                ZDFundDisplayControl.TriggerEvent(this, EventName.FundInfoClick, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        #region 窗体设计器代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Standard disposal: designer components are released only when disposing managed
            // resources, then the base class disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private IContainer components;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZDFundDisplayControl));
            this.toolstrip = new System.Windows.Forms.ToolStrip();
            this.btn_switchMode = new System.Windows.Forms.ToolStripButton();
            this.lbl_AccountTitle1 = new System.Windows.Forms.ToolStripLabel();
            this.lbl_AccountValue1 = new System.Windows.Forms.ToolStripLabel();
            this.lbl_AccountTitle2 = new System.Windows.Forms.ToolStripLabel();
            this.lbl_AccountValue2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.label_open = new System.Windows.Forms.ToolStripLabel();
            this.label_holdBuy_title = new System.Windows.Forms.ToolStripLabel();
            this.label_holdBuy_value = new System.Windows.Forms.ToolStripLabel();
            this.label_holdSale_title = new System.Windows.Forms.ToolStripLabel();
            this.label_holdSale_value = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.label_fund_title1 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_value1 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_title2 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_value2 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_title3 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_value3 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_title4 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_value4 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_title5 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_value5 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_title6 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_value6 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_title7 = new System.Windows.Forms.ToolStripLabel();
            this.label_fund_value7 = new System.Windows.Forms.ToolStripLabel();
            this.panel_container = new BaseLib.PanelWithCustomBorder();
            this.toolstrip.SuspendLayout();
            this.panel_container.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolstrip
            // 
            this.toolstrip.AutoSize = false;
            this.toolstrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolstrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolstrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_switchMode,
            this.lbl_AccountTitle1,
            this.lbl_AccountValue1,
            this.lbl_AccountTitle2,
            this.lbl_AccountValue2,
            this.toolStripSeparator1,
            this.label_open,
            this.label_holdBuy_title,
            this.label_holdBuy_value,
            this.label_holdSale_title,
            this.label_holdSale_value,
            this.toolStripSeparator2,
            this.label_fund_title1,
            this.label_fund_value1,
            this.label_fund_title2,
            this.label_fund_value2,
            this.label_fund_title3,
            this.label_fund_value3,
            this.label_fund_title4,
            this.label_fund_value4,
            this.label_fund_title5,
            this.label_fund_value5,
            this.label_fund_title6,
            this.label_fund_value6,
            this.label_fund_title7,
            this.label_fund_value7});
            this.toolstrip.Location = new System.Drawing.Point(1, 0);
            this.toolstrip.Name = "toolstrip";
            this.toolstrip.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.toolstrip.Size = new System.Drawing.Size(1242, 36);
            this.toolstrip.TabIndex = 6;
            this.toolstrip.Text = "toolStrip1";
            this.toolstrip.SizeChanged += new System.EventHandler(this.toolstrip_SizeChanged);
            this.toolstrip.Paint += new System.Windows.Forms.PaintEventHandler(this.toolstrip_Paint);
            // 
            // btn_switchMode
            // 
            this.btn_switchMode.AutoSize = false;
            this.btn_switchMode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_switchMode.Image = ((System.Drawing.Image)(resources.GetObject("btn_switchMode.Image")));
            this.btn_switchMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_switchMode.Name = "btn_switchMode";
            this.btn_switchMode.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btn_switchMode.Size = new System.Drawing.Size(90, 25);
            this.btn_switchMode.Text = "单账户";
            this.btn_switchMode.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btn_switchMode.Click += new System.EventHandler(this.btn_switchMode_Click);
            // 
            // lbl_AccountTitle1
            // 
            this.lbl_AccountTitle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_AccountTitle1.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_AccountTitle1.Name = "lbl_AccountTitle1";
            this.lbl_AccountTitle1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lbl_AccountTitle1.Size = new System.Drawing.Size(63, 36);
            this.lbl_AccountTitle1.Text = "总购买力";
            this.lbl_AccountTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_AccountValue1
            // 
            this.lbl_AccountValue1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_AccountValue1.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_AccountValue1.Name = "lbl_AccountValue1";
            this.lbl_AccountValue1.Size = new System.Drawing.Size(31, 36);
            this.lbl_AccountValue1.Text = "999";
            this.lbl_AccountValue1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_AccountTitle2
            // 
            this.lbl_AccountTitle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_AccountTitle2.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_AccountTitle2.Name = "lbl_AccountTitle2";
            this.lbl_AccountTitle2.Size = new System.Drawing.Size(41, 36);
            this.lbl_AccountTitle2.Text = "总浮盈";
            this.lbl_AccountTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_AccountValue2
            // 
            this.lbl_AccountValue2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_AccountValue2.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_AccountValue2.Name = "lbl_AccountValue2";
            this.lbl_AccountValue2.Size = new System.Drawing.Size(31, 36);
            this.lbl_AccountValue2.Text = "999";
            this.lbl_AccountValue2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_AccountValue2.TextChanged += new System.EventHandler(this.lbl_AccountValue2_TextChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 36);
            // 
            // label_open
            // 
            this.label_open.AutoSize = false;
            this.label_open.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("label_open.BackgroundImage")));
            this.label_open.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.label_open.Name = "label_open";
            this.label_open.Size = new System.Drawing.Size(16, 16);
            this.label_open.Click += new System.EventHandler(this.label_open_Click);
            this.label_open.MouseEnter += new System.EventHandler(this.label_open_MouseEnter);
            this.label_open.MouseLeave += new System.EventHandler(this.label_open_MouseLeave);
            // 
            // label_holdBuy_title
            // 
            this.label_holdBuy_title.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_holdBuy_title.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label_holdBuy_title.Name = "label_holdBuy_title";
            this.label_holdBuy_title.Size = new System.Drawing.Size(53, 36);
            this.label_holdBuy_title.Text = "选中持买";
            this.label_holdBuy_title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_holdBuy_value
            // 
            this.label_holdBuy_value.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_holdBuy_value.Margin = new System.Windows.Forms.Padding(0);
            this.label_holdBuy_value.Name = "label_holdBuy_value";
            this.label_holdBuy_value.Size = new System.Drawing.Size(31, 36);
            this.label_holdBuy_value.Text = "999";
            this.label_holdBuy_value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_holdSale_title
            // 
            this.label_holdSale_title.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_holdSale_title.Margin = new System.Windows.Forms.Padding(0);
            this.label_holdSale_title.Name = "label_holdSale_title";
            this.label_holdSale_title.Size = new System.Drawing.Size(53, 36);
            this.label_holdSale_title.Text = "选中持卖";
            this.label_holdSale_title.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_holdSale_value
            // 
            this.label_holdSale_value.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_holdSale_value.Margin = new System.Windows.Forms.Padding(0);
            this.label_holdSale_value.Name = "label_holdSale_value";
            this.label_holdSale_value.Size = new System.Drawing.Size(31, 36);
            this.label_holdSale_value.Text = "999";
            this.label_holdSale_value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 36);
            // 
            // label_fund_title1
            // 
            this.label_fund_title1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_title1.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_title1.Name = "label_fund_title1";
            this.label_fund_title1.Size = new System.Drawing.Size(41, 36);
            this.label_fund_title1.Text = "title1";
            // 
            // label_fund_value1
            // 
            this.label_fund_value1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_value1.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_value1.Name = "label_fund_value1";
            this.label_fund_value1.Size = new System.Drawing.Size(31, 36);
            this.label_fund_value1.Text = "999";
            // 
            // label_fund_title2
            // 
            this.label_fund_title2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_title2.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_title2.Name = "label_fund_title2";
            this.label_fund_title2.Size = new System.Drawing.Size(41, 36);
            this.label_fund_title2.Text = "title2";
            // 
            // label_fund_value2
            // 
            this.label_fund_value2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_value2.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_value2.Name = "label_fund_value2";
            this.label_fund_value2.Size = new System.Drawing.Size(31, 36);
            this.label_fund_value2.Text = "999";
            // 
            // label_fund_title3
            // 
            this.label_fund_title3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_title3.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_title3.Name = "label_fund_title3";
            this.label_fund_title3.Size = new System.Drawing.Size(41, 36);
            this.label_fund_title3.Text = "title3";
            // 
            // label_fund_value3
            // 
            this.label_fund_value3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_value3.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_value3.Name = "label_fund_value3";
            this.label_fund_value3.Size = new System.Drawing.Size(31, 36);
            this.label_fund_value3.Text = "999";
            // 
            // label_fund_title4
            // 
            this.label_fund_title4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_title4.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_title4.Name = "label_fund_title4";
            this.label_fund_title4.Size = new System.Drawing.Size(41, 36);
            this.label_fund_title4.Text = "title4";
            // 
            // label_fund_value4
            // 
            this.label_fund_value4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_value4.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_value4.Name = "label_fund_value4";
            this.label_fund_value4.Size = new System.Drawing.Size(31, 36);
            this.label_fund_value4.Text = "999";
            // 
            // label_fund_title5
            // 
            this.label_fund_title5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_title5.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_title5.Name = "label_fund_title5";
            this.label_fund_title5.Size = new System.Drawing.Size(41, 36);
            this.label_fund_title5.Text = "title5";
            // 
            // label_fund_value5
            // 
            this.label_fund_value5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_value5.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_value5.Name = "label_fund_value5";
            this.label_fund_value5.Size = new System.Drawing.Size(31, 36);
            this.label_fund_value5.Text = "999";
            // 
            // label_fund_title6
            // 
            this.label_fund_title6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_title6.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_title6.Name = "label_fund_title6";
            this.label_fund_title6.Size = new System.Drawing.Size(41, 36);
            this.label_fund_title6.Text = "title6";
            // 
            // label_fund_value6
            // 
            this.label_fund_value6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_value6.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_value6.Name = "label_fund_value6";
            this.label_fund_value6.Size = new System.Drawing.Size(31, 36);
            this.label_fund_value6.Text = "999";
            // 
            // label_fund_title7
            // 
            this.label_fund_title7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_title7.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_title7.Name = "label_fund_title7";
            this.label_fund_title7.Size = new System.Drawing.Size(41, 36);
            this.label_fund_title7.Text = "title7";
            // 
            // label_fund_value7
            // 
            this.label_fund_value7.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_fund_value7.Margin = new System.Windows.Forms.Padding(0);
            this.label_fund_value7.Name = "label_fund_value7";
            this.label_fund_value7.Size = new System.Drawing.Size(31, 36);
            this.label_fund_value7.Text = "999";
            // 
            // panel_container
            // 
            this.panel_container.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.panel_container.BorderWidth = 1;
            this.panel_container.Controls.Add(this.toolstrip);
            this.panel_container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_container.DownBorderFlag = false;
            this.panel_container.LeftBorderFlag = true;
            this.panel_container.Location = new System.Drawing.Point(0, 0);
            this.panel_container.Margin = new System.Windows.Forms.Padding(0);
            this.panel_container.Name = "panel_container";
            this.panel_container.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel_container.RightBorderFlag = false;
            this.panel_container.Size = new System.Drawing.Size(1243, 36);
            this.panel_container.TabIndex = 7;
            this.panel_container.UpBorderFlag = false;
            // 
            // ZDFundDisplayControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_container);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ZDFundDisplayControl";
            this.Size = new System.Drawing.Size(1243, 36);
            this.Load += new System.EventHandler(this.FundSummaryControl_Load);
            this.toolstrip.ResumeLayout(false);
            this.toolstrip.PerformLayout();
            this.panel_container.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Every colour is read from GlobalValues.SystemColorConfig when the renderer asks for it,
        /// so a theme change shows on the next repaint. RefreshStyle still installs a new renderer.
        /// </summary>
        protected class RenderColorTable : ProfessionalColorTable
        {
            public RenderColorTable()
                : base()
            {
            }
            public override Color SeparatorLight
            {
                get { return GlobalValues.SystemColorConfig.MainMenuBackColor; }
            }
            public override Color SeparatorDark
            {
                get { return GlobalValues.SystemColorConfig.MarketGridConfig. GridColor; }
            }
            public override Color MenuItemSelected
            {
                get { return Color.Red; }
            }
            public override Color MenuItemSelectedGradientBegin
            {
                get { return Color.Red; }
            }
            //重写颜色
            public override Color MenuItemSelectedGradientEnd
            {
                get { return Color.Red; }
            }
            //choose select item  Border
            public override Color ButtonPressedBorder
            {
                get { return Color.Red; }
            }
            public override Color ButtonPressedHighlight
            {
                get { return Color.Red; }
            }
            //整体的调整
            public override Color ToolStripBorder
            {
                get { return Color.Gray; }
            }
            public override Color ToolStripGradientBegin
            {
                get { return GlobalValues.SystemColorConfig.MainMenuBackColor; }
            }
            public override Color ToolStripGradientMiddle
            {
                get { return GlobalValues.SystemColorConfig.MainMenuBackColor; }
            }
            public override Color ToolStripGradientEnd
            {
                get { return GlobalValues.SystemColorConfig.MainMenuBackColor; }
            }

            //Choose press btn back color
            public override Color ButtonSelectedHighlight
            {
                get { return Color.Red; }
            }
            public override Color ButtonPressedGradientBegin
            {
                get { return GlobalValues.SystemColorConfig.MenuMouseEnterBackColor; }
            }
            public override Color ButtonPressedGradientEnd
            {
                get { return GlobalValues.SystemColorConfig.MenuMouseEnterBackColor; }
            }
            //---------Hover   options

            public override Color ButtonSelectedGradientBegin
            {
                get { return GlobalValues.SystemColorConfig.TabSelectBackColor; }
            }
            public override Color ButtonSelectedGradientEnd
            {
                get { return GlobalValues.SystemColorConfig.TabSelectBackColor; }
            }
            public override Color ButtonSelectedBorder
            {
                get { return GlobalValues.SystemColorConfig.DefaultBorderColor; }
            }

        }

        protected class ToolStripRendererEx : ToolStripProfessionalRenderer
        {
            public ToolStripRendererEx()
                : base(new RenderColorTable())
            {
            }


            /// <summary>
            /// Sets the item's colours by hover state just before the base renderer draws the
            /// button background. Only the non-selected state resets BackColor.
            /// </summary>
            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
            {
                if (e.Item.Selected)
                    e.Item.ForeColor = GlobalValues.SystemColorConfig.TabSelectForeColor;
                else
                {
                    e.Item.ForeColor = GlobalValues.SystemColorConfig.MenuSelectForeColor;
                    e.Item.BackColor = GlobalValues.SystemColorConfig.MenuSelectBackColor;
                }
                base.OnRenderButtonBackground(e);
            }
        }
        #endregion

        private System.Windows.Forms.ToolStrip toolstrip;
        private System.Windows.Forms.ToolStripButton btn_switchMode;
        private System.Windows.Forms.ToolStripLabel lbl_AccountTitle1;
        /// <summary>
        /// lbl_AccountValue1 and lbl_AccountValue2 show the two headline figures; the second also
        /// drives the sign colouring in lbl_AccountValue2_TextChanged.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel lbl_AccountValue1;
        private System.Windows.Forms.ToolStripLabel lbl_AccountTitle2;
        private System.Windows.Forms.ToolStripLabel lbl_AccountValue2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel label_holdBuy_title;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private PanelWithCustomBorder panel_container;
        private System.Windows.Forms.ToolStripLabel label_holdBuy_value;
        private System.Windows.Forms.ToolStripLabel label_holdSale_title;
        private System.Windows.Forms.ToolStripLabel label_holdSale_value;
        /// <summary>
        /// The fourteen label_fund fields form the seven slots that InitFundControlKeyValueList
        /// pairs, title before value.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel label_fund_title1;
        private System.Windows.Forms.ToolStripLabel label_fund_value1;
        private System.Windows.Forms.ToolStripLabel label_fund_title2;
        private System.Windows.Forms.ToolStripLabel label_fund_value2;
        private System.Windows.Forms.ToolStripLabel label_fund_title3;
        private System.Windows.Forms.ToolStripLabel label_fund_value3;
        private System.Windows.Forms.ToolStripLabel label_fund_title4;
        private System.Windows.Forms.ToolStripLabel label_fund_value4;
        private System.Windows.Forms.ToolStripLabel label_fund_title5;
        private System.Windows.Forms.ToolStripLabel label_fund_value5;
        private System.Windows.Forms.ToolStripLabel label_fund_title6;
        private System.Windows.Forms.ToolStripLabel label_fund_value6;
        private System.Windows.Forms.ToolStripLabel label_fund_title7;
        private System.Windows.Forms.ToolStripLabel label_fund_value7;
        
        private System.Windows.Forms.ToolStripLabel label_open;
        #endregion
    }
}
