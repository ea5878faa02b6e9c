/*
 * Shows two money figures, a balance and a profit, for trading accounts, beside a two-label mode
 * switch. In independent mode it shows the trade type of the currently selected market; in summary
 * mode it shows rate-weighted totals over Hong Kong stock, foreign futures and domestic futures. A
 * static constructor subscribes static handlers to global fund, login and layout events. These
 * handlers cache fund records and one conversion rate per trade type in static fields, and they
 * forward redraws to the control held in Instance. The RefreshData delegate, installed by the
 * current mode and trade type, lets RefreshControlData redraw without knowing which view is
 * active.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib.Bean;
using CommonClassLib;

namespace BaseLib
{
    public partial class FundSummaryControl : UserControl
    {
        /// <summary>
        /// Set by each constructor, so the static handlers always act on the most recently built
        /// control; an event arriving before any control exists throws inside a handler's try block
        /// and is only logged.
        /// </summary>
        public static FundSummaryControl Instance;
        //港股资金
        private static ZiJinInfo stock;
        //国外期货资金
        private static ZiJinInfo futures;
        //国内期货资金
        private static AccountInfoInner futurescn;
        //各个资金汇率
        private static Dictionary<TradeType, decimal> configDic = new Dictionary<TradeType, decimal>();

        ///<summary>
        /// 显示动作
        ///</summary>
        private Action RefreshData;
        /// <summary>
        /// 当前交易类型
        /// </summary>
        private TradeType tradeType;

        /// <summary>
        /// An equal value is ignored, so repeated events for the same market cause no redraw. In
        /// independent mode a change rebuilds the titles and the refresh delegate on the UI thread.
        /// In summary mode it only recomputes the totals, which do not depend on the trade type.
        /// </summary>
        public TradeType TradeType
        {
            get { return tradeType; }
            set
            {
                if (tradeType == value)
                {
                    return;
                }
                tradeType = value;
                if (displayMode == ShowMode.Independent)
                {
                    if (this.InvokeRequired)
                    {
                        if (this.InvokeRequired)
                        {
                            this.Invoke((Action) RefreshDataIndependent);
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
            }
        } 

        /// <summary>
        /// 当前显示模式（设置此变量会执行相应的模式设置）
        /// </summary>
        private ShowMode displayMode;
        /// <summary>
        /// Only Load and the two switch-label clicks assign this. Because an equal value returns
        /// early, clicking the label that is already active does not run SetShowMode again, so the
        /// selection handlers are not added a second time.
        /// </summary>
        private ShowMode DisplayMode
        {
            get { return displayMode; }
            set
            {
                if (displayMode == value)
                {
                    return;
                }
                displayMode = value;
                SetShowMode();
            }
        } 

        /// <summary>
        /// Runs once per process before the type is first used, so the global events get one
        /// subscription however many controls are built; the handlers are static and reach the UI
        /// only through Instance.
        /// </summary>
        static FundSummaryControl()
        {
            AccountManager.OnLoginStateChanged += AccountManager_OnLoginStateChanged;
            GlobalValues.OnFundListReceived += GlobalValues_OnFundListReceived;
            GlobalValues.ZiJinDataChanged += GlobalValues_ZiJinDataChanged;
            GlobalValues.AfterChangeLayoutType += GlobalValues_AfterChangeLayoutType;
        }

        /// <summary>
        /// The layout values 3, 6, 7 and 8 force Futures; any other layout follows the selected
        /// stock's market. Going through the property means a redraw happens only when the type
        /// actually changes.
        /// </summary>
        private static void GlobalValues_AfterChangeLayoutType()
        {
            try
            {
                if (new[] { 3, 6, 7, 8 }.Contains(GlobalValues.currType))
                {
                    Instance.TradeType = TradeType.Futures;
                }
                else
                {
                    Instance.TradeType = GlobalValues.currSelectedStockInfo.MarketTypeConvert();
                }
            }
            catch (System.Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
        /// <summary>
        /// Subscribed only while in independent mode. It acts only when no trade type is set yet or
        /// no stock is selected, and it writes the field rather than the property, so the
        /// independent view is rebuilt even if the type is unchanged.
        /// </summary>
        private void GlobalValues_SelectedMarketFormChanged()
        {
            try
            {
                if (tradeType == TradeType.Null || GlobalValues.currSelectedStockInfo == null)
                {
                    tradeType = GlobalValues.currSelectedStockInfo.MarketTypeConvert();
                    RefreshDataIndependent();
                }
            }
            catch (System.Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
        /// <summary>
        /// Child controls are built before the control registers itself, so a static handler
        /// reaching Instance finds the labels already created.
        /// </summary>
        public FundSummaryControl()
        {
            InitializeComponent();
            Instance = this;
        }

        /// <summary>
        /// StockHA and every type not listed fall to the default branch and get the cash and profit
        /// titles. Both values are blanked so figures of the previous type never appear under the
        /// new titles; callers refill them afterwards.
        /// </summary>
        private void SetControlTitle(TradeType tradeType)
        {
            switch (tradeType)
            {
                case TradeType.Futures:
                    lbl_AccountTitle1.Text = GlobalFunctions.getTxtByKey("panel_TodayTotal_label_TodayTotalTitle");
                    lbl_AccountTitle2.Text = GlobalFunctions.getTxtByKey("panel_FuYing_label_FuYingTitle");
                    break;
                case TradeType.FuturesInner:
                    lbl_AccountTitle1.Text = GlobalFunctions.getTxtByKey("panel_InnerBalance_lblInner_BalanceTitle");
                    lbl_AccountTitle2.Text = GlobalFunctions.getTxtByKey("FundSummaryControl_lbl_AccountTitle2_Inner_Text");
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
            lbl_AccountValue1.Text = "";
            lbl_AccountValue2.Text = "";
        }

        /// <summary>
        /// The mode field starts at None, so this first assignment always passes the equality check
        /// and runs SetShowMode, which subscribes the selection events and draws the first view.
        /// </summary>
        private void FundSummaryControl_Load(object sender, EventArgs e)
        {
            try
            {
                DisplayMode = ShowMode.Independent;
            }
            catch (System.Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Active only in independent mode; it maps the selected stock to a trade type through the
        /// property, so the view changes only when the market type changes.
        /// </summary>
        private void GlobalValues_SelectedStockInfoChanged()
        {
            try
            {
                this.TradeType = GlobalValues.currSelectedStockInfo.MarketTypeConvert();
            }
            catch (System.Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 登录状态变更事件响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void AccountManager_OnLoginStateChanged(object sender, EventArgs e)
        {
            try
            {
                var item = sender as AccountDataInfo;
                if (item == null)
                {
                    return;
                }
                // The outer test lets through every case except a plain login; the inner test
                // keeps only the transition from Login to any other state. A login therefore does
                // nothing here.
                if ((item.PreviousLoginState == AccountState.Login) || (item.LoginState != AccountState.Login))
                {
                    if ((item.PreviousLoginState == AccountState.Login) && (item.LoginState != AccountState.Login))
                    {
                        // 由'登录状态'变为'非登录状态'触发此处-清除相应资金
                        Instance.GlobalValues_OnFundListClear(item.TradeType);
                    }
                }
            }
            catch (System.Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// 获取相应换算系数并加载相应交易类型的资金
        /// </summary>
        /// <param name="stockType"></param>
        private static void GlobalValues_OnFundListReceived(TradeType stockType)
        {
            try
            {
                // An existing entry means this type has already been read; its record is not read
                // again until OnFundListClear removes the entry on logout.
                if (configDic.ContainsKey(stockType))
                {
                    return;
                }
                // Stays 1 when the record or its currency is not found, so that type's amounts are
                // summed unconverted.
                decimal rate = 1;
                switch (stockType)
                {
                    case TradeType.Futures:
                        // Only the record of the base account is used; its rate comes from the
                        // record itself.
                        futures = GlobalValues.ZiJinDataList.FirstOrDefault(x => x.accountNo == GlobalConstants.baseAccountNo);
                        if (futures != null)
                        {
                            rate = futures.currencyRate;
                        }
 
                        break;

                    case TradeType.FuturesInner:
                        // Takes the first domestic record and looks up its rate in the currency
                        // list by currency number.
                        futurescn = GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault();

                        if (futurescn != null)
                        {
                            var currency = GlobalValues.CurrencyList.FirstOrDefault(x => x.currencyNo == futurescn.currencyNo);
                            if (currency != null)
                            {
                                rate = currency.rate;
                            }
                        }
                        break;

                    case TradeType.StockHA:
                        //香港股票
                        stock = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(x => x.accountNo == GlobalConstants.baseAccountNo);
                        if (stock != null)
                        {
                            rate = stock.currencyRate;
                        }
                        break;
                    default:
                        // Other types return without an entry, so they never get a rate and never
                        // count in the summary.
                        return;
                }
                // Added even when the record was null; the summary then skips that type although
                // its key exists.
                configDic.Add(stockType, rate);
            }
            catch (System.Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        private static void GlobalValues_ZiJinDataChanged(TradeType stockType)
        {
            try
            {
                // Filtering by trade type and marshalling to the UI thread are left to
                // RefreshControlData.
                Instance.RefreshControlData(stockType);
            }
            catch (System.Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Re-enters itself on the UI thread because it writes labels and is reached from the
        /// static login handler.
        /// </summary>
        public void GlobalValues_OnFundListClear(TradeType type)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((Action)(() => GlobalValues_OnFundListClear(type)));
                    return;
                }

                // The cached record is dropped first, so any later summary already leaves this
                // type out; types other than the three cached ones stop here.
                switch (type)
                {
                    case TradeType.Futures:
                        futures = null;
                        break;
                    case TradeType.FuturesInner:
                        futurescn = null;
                        break;
                    case TradeType.StockHA:
                        stock = null;
                        break;
                    default:
                        return;
                }

                // Without a rate entry this type was never read, so nothing on screen depends on
                // it.
                if (!configDic.ContainsKey(type))
                {
                    return;
                }
                // In independent mode the labels are blanked only when the logged-out type is the
                // one displayed. Removing the entry in both branches lets the next fund-list
                // receipt read the record again.
                if (displayMode == ShowMode.Independent)
                {
                    if (tradeType == type)
                    {
                        lbl_AccountValue1.Text = "";
                        lbl_AccountValue2.Text = "";
                    }
                    configDic.Remove(type);
                }
                else
                {
                    configDic.Remove(type);
                    RefreshDataSummary();
                }
            }
            catch (System.Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
        /// <summary>
        /// 当前资金类型数据时刷新显示
        /// </summary>
        /// <param name="tradeType"></param>
        public void RefreshControlData(TradeType tradeType)
        {
            try
            {
                if (displayMode == ShowMode.Independent)
                {
                    if (tradeType != this.tradeType)
                    {
                        return;
                    }
                }
                if (this.InvokeRequired)
                {
                    this.Invoke((Action)(() => RefreshData()));
                }
                else
                {
                    RefreshData();
                }
            }
            catch (System.Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        #region 资金显示

        /// <summary>
        /// Titles are set first, which also clears the values. The reader for the type is then
        /// installed and run; types without a reader leave empty values and a null RefreshData.
        /// </summary>
        private void RefreshDataIndependent()
        {
            try
            {
                //设置标题
                SetControlTitle(tradeType);
                //设置当前交易类型资金的刷新方法
                switch (tradeType)
                {
                    case TradeType.Futures:
                        RefreshData = RefreshDataIndependent_Futures;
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
                    RefreshData();
                }
            }
            catch (System.Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// When no record is cached, the values cleared by SetControlTitle stay empty.
        /// </summary>
        private void RefreshDataIndependent_Stock()
        {
            try
            {
                if (stock == null)
                {
                    return;
                }
                //现金
                lbl_AccountValue1.Text = GlobalFunctions.getFormatMoney(stock.cashable);
                //前日浮盈
                lbl_AccountValue2.Text = GlobalFunctions.getFormatMoney(stock.preFuYing , 2);
            }
            catch (System.Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Shows the base futures account's today total and previous floating profit from the
        /// cached record.
        /// </summary>
        private void RefreshDataIndependent_Futures()
        {
            try
            {
                if (futures == null)
                {
                    return;
                }
                //本日结余
                lbl_AccountValue1.Text = GlobalFunctions.getFormatMoney(futures.todayTotal);
                //前日浮盈
                lbl_AccountValue2.Text = GlobalFunctions.getFormatMoney(futures.preFuYing , 2);
            }
            catch (System.Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// The domestic record holds numbers rather than strings, so they are converted before
        /// formatting.
        /// </summary>
        private void RefreshDataIndependent_FuturesCN()
        {
            try
            {
                if (futurescn == null)
                {
                    return;
                }
                //本日结余  小修改为开放式基金FOFF使用 账户动态权益
                lbl_AccountValue1.Text = GlobalFunctions.getFormatMoney(futurescn.dongTaiQuanYi.ToString());
                //前日浮盈
                lbl_AccountValue2.Text = GlobalFunctions.getFormatMoney(futurescn.positionProfit.ToString() , 2);
            }
            catch (System.Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        #region Summary

        /// <summary>
        /// Sums every cached record after multiplying it by its rate from configDic. For example,
        /// stock cashable 1000 at rate 0.9 plus futures todayTotal 500 at rate 7 gives cash 900 +
        /// 3500 = 4400. A type with no cached record adds nothing.
        /// </summary>
        private void RefreshDataSummary()
        {
            try
            {
                decimal cash;
                decimal profit;
                cash = 0;
                profit = 0;
                // Overwritten by each present type before use; the value 1 is never applied to
                // anything.
                decimal rate = 1;

                if (stock != null)
                {
                    // Each record is looked up with the indexer, which relies on
                    // OnFundListReceived adding the rate whenever it caches a record.
                    rate = configDic[TradeType.StockHA];
                    cash += stock.cashable.Decimal()*rate;
                    profit += stock.preFuYing.Decimal()*rate;
                }
                if (futures != null)
                {
                    rate = configDic[TradeType.Futures];
                    cash += futures.todayTotal.Decimal() * rate;
                    profit += futures.preFuYing.Decimal() * rate;
                }
                if (futurescn != null)
                {
                    //小修改为开放式基金FOFF使用 账户动态权益
                    rate = configDic[TradeType.FuturesInner];
                    cash += futurescn.dongTaiQuanYi*rate;
                    profit += futurescn.positionProfit*rate;
                }

                //汇总总资金
                lbl_AccountValue1.Text = GlobalFunctions.getFormatMoney(cash.ToString());
                lbl_AccountValue2.Text = GlobalFunctions.getFormatMoney(profit.ToString() , 2);
            }
            catch (System.Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }



        #endregion
        /// <summary>
        /// 字符型数据显示隔离
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string GetDisplayValue(string value)
        {
            try
            {
                var money = Math.Floor(value.Decimal());
                return money.ToString();
            }
            catch(System.Exception err)
            {
                GlobalFunctions.logException(err);
            }
            return "";
        }
        #endregion

        /// <summary>
        /// Switches to the view of the selected market's trade type.
        /// </summary>
        private void label_independent_Click(object sender, EventArgs e)
        {
            try
            {
                DisplayMode = ShowMode.Independent;
            }
            catch (System.Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Switches to the totals view across all cached trade types.
        /// </summary>
        private void label_summary_Click(object sender, EventArgs e)
        {
            try
            {
                DisplayMode = ShowMode.Summary;
            }
            catch (System.Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Colours the profit by sign: negative uses SaleColor, positive BuyColor and zero the
        /// default colour. It runs on every text assignment, including the blanking done by
        /// SetControlTitle.
        /// </summary>
        private void lbl_AccountValue2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                try
                {

                    var profit = lbl_AccountValue2.Text.Decimal();
                    if (profit < 0)
                    {
                        lbl_AccountValue2.ForeColor = GlobalValues.SystemColorConfig.DefaultConfig.SaleColor;
                    }
                    else if (profit > 0)
                    {
                        lbl_AccountValue2.ForeColor = GlobalValues.SystemColorConfig.DefaultConfig.BuyColor;
                    }
                    else
                    {
                        lbl_AccountValue2.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                    }
                }
                catch (System.Exception err)
                {
                    GlobalFunctions.logException(err);
                }
            }
            catch (System.Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// None is the field's default, so the first assignment of Independent is never skipped by
        /// DisplayMode's equality check.
        /// </summary>
        private enum ShowMode
        {
            None,
            Independent,
            Summary
        }

        /// <summary>
        /// Every mode other than Independent, including None, takes the summary branch; the switch
        /// labels are restyled after the view is set.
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
                RefreshStyle();
            }
            catch (System.Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Writes the trade type field directly, so the property's redraw is bypassed and the
        /// single explicit redraw follows. Subscribing here ties the trade type to the selection
        /// only while this mode lasts.
        /// </summary>
        private void SetShowModeIndependent()
        {
            try
            {
                tradeType = GlobalValues.currSelectedStockInfo.MarketTypeConvert();
                GlobalValues.SelectedStockInfoChanged += GlobalValues_SelectedStockInfoChanged;
                GlobalValues.SelectedMarketFormChanged += GlobalValues_SelectedMarketFormChanged;
                RefreshDataIndependent();
            }
            catch (System.Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// Unsubscribes the selection events so changing the stock no longer alters the view.
        /// Installing RefreshDataSummary makes later data changes of any type recompute the totals.
        /// </summary>
        private void SetShowModeSummary()
        {
            try
            {
                SetControlTitle(BaseLib.TradeType.All);
                GlobalValues.SelectedStockInfoChanged -= GlobalValues_SelectedStockInfoChanged;
                GlobalValues.SelectedMarketFormChanged -= GlobalValues_SelectedMarketFormChanged;
                RefreshData = RefreshDataSummary;
                RefreshData.Invoke();
            }
            catch (System.Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }

        /// <summary>
        /// The active mode's label gets the menu-select colours and an 11-point bold font; the
        /// other gets the default colours and 9-point regular. A new Font is created on every call.
        /// </summary>
        public void RefreshStyle()
        {
            try
            {
                if (displayMode == ShowMode.Independent)
                {
                    label_independent.ForeColor = GlobalValues.SystemColorConfig.MenuSelectForeColor;
                    label_independent.BackColor = GlobalValues.SystemColorConfig.MenuSelectBackColor;
                    label_summary.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                    label_summary.BackColor = GlobalValues.SystemColorConfig.MenuMouseEnterBackColor;
                    label_independent.Font = new Font(label_independent.Font.FontFamily, 11, FontStyle.Bold);
                    label_summary.Font = new Font(label_summary.Font.FontFamily, 9, FontStyle.Regular);
                }
                else
                {
                    label_independent.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                    label_independent.BackColor = GlobalValues.SystemColorConfig.MenuMouseEnterBackColor;
                    label_summary.ForeColor = GlobalValues.SystemColorConfig.MenuSelectForeColor;
                    label_summary.BackColor = GlobalValues.SystemColorConfig.MenuSelectBackColor;
                    label_independent.Font = new Font(label_independent.Font.FontFamily, 9, FontStyle.Regular);
                    label_summary.Font = new Font(label_summary.Font.FontFamily, 11, FontStyle.Bold);
                }
                // Replaces the Transparent colour set in the designer for the first value. The
                // second value's colour is left to lbl_AccountValue2_TextChanged.
                lbl_AccountValue1.ForeColor = GlobalValues.SystemColorConfig.MenuSelectForeColor;
                lbl_AccountTitle1.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                lbl_AccountTitle2.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
            }
            catch (System.Exception err)
            {
                GlobalFunctions.logException(err);
            }
        }
    }
}
