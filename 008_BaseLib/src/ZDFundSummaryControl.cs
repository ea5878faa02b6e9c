using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;

namespace BaseLib
{
    public partial class 
    ZDFunDisplayOneControl : ZDBaseUserControl
    {
        /// <summary>
        /// Placeholder for holding and fund slots with no data: a dash followed by spaces.
        /// </summary>
        const string SPACE_TEXT = "—        ";
        const int SPACE__LENGTH = 3;
        const int dotLength = 0;
        const int VALUE_LENGTH = 10;
        const int BASE_VALUE_LENGTH = 7;
        public static ZDFunDisplayOneControl Instance; 
        static Bean.ZiJinInfo stock; 
        static Bean.ZiJinInfo futures; 
        static 
        Bean.ZiJinInfo futuresine;

        static 
        Bean.AccountInfoInner futurescn;

        TradeType tradeType;

        public 
        TradeType TradeType
        {
            get { return tradeType; }
            set
            {
                // Setting the same type again does nothing. Callers that need a redraw without a
                // type change must call the refresh methods themselves, as
                // GlobalValues_SelectedMarketFormChanged does.
                if (tradeType == value) return;
                tradeType = value;
                // Order: slot titles and visibility first, then holdings, then fund values written
                // into those slots, then the shared titles.
                ChangeFundItemDisplay();
                RefreshHoldSummary();
                showbuttomAccountStatus();
                SetControlTitle();
            }
        }

        private void 
        ZDFunDisplayOneControl_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// These static handlers are attached once for the type. They reach the control through
        /// Instance, so until an instance exists the logout and layout handlers throw and only log.
        /// </summary>
        static
        ZDFunDisplayOneControl()
        {
            AccountManager.OnLoginExit += AccountManager_OnLoginStateChanged;
            GlobalValues.OnFundListReceived += GlobalValues_OnFundListReceived;     //资金块的显示
            GlobalValues.AfterChangeLayoutType += GlobalValues_AfterChangeLayoutType;
        }

        /// <summary>
        /// Slot i shows title i from ChangeFundItemDisplay and value i from
        /// showbuttomAccountStatus, so both lists must name their items in the same order. They
        /// must also hold at most seven entries; an eighth throws, is logged, and leaves the bar
        /// half updated.
        /// </summary>
        List<KeyValuePair<ToolStripLabel, ToolStripLabel>> fundControlKeyValueList = new List<KeyValuePair<ToolStripLabel, ToolStripLabel>>();
        List<string> fundItemValueList = new List<string>();  

        public 
        ZDFunDisplayOneControl()
        {
            InitializeComponent();

            ZDBaseUserControl.InstanceList.Add(this);

            // The static handlers act only on this field, so with several instances only the
            // newest one receives logout and layout changes.
            Instance = this;

            // This must follow InitializeComponent, which creates the labels paired here.
            InitFundControlKeyValueList();

            // The static event keeps this control reachable for as long as the subscription lasts.
            GlobalValues.SelectedStockInfoChanged += new Action(GlobalValues_SelectedStockInfoChanged);
        }

        /// <summary>
        /// Sets the hold titles from text keys and lays out the fund slots for the current type.
        /// The setter does this only when the type changes.
        /// </summary>
        private void 
        Init()
        {
            try
            {
                label_holdBuy_title.Text = GlobalFunctions.getTxtByKey("Common_curSelHoldBuy_1", null);
                label_holdSale_title.Text = GlobalFunctions.getTxtByKey("Common_curSelHoldSale_1", null);
                //币种必须显示
                ChangeFundItemDisplay();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        private void 
        InitFundControlKeyValueList()
        {
            try
            {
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
        private void 
        SetControlTitle()
        {
            string todayTotalTitle = "";
            string canUseTitle = "";
            string profitTitle = "";
            string displayTitle = "";

            // All sets no available-funds or display title, so those stay empty strings. Any type
            // without a case, None included, gets the HK stock titles.
            switch (this.TradeType)
            {
                case TradeType.Futures:
                    todayTotalTitle = GlobalFunctions.getTxtByKey("panel_TodayTotal_label_TodayTotalTitle", null);
                    canUseTitle = GlobalFunctions.getTxtByKey("panel_TodayCanUse_label_TodayCanUseTitle", null);
                    profitTitle = GlobalFunctions.getTxtByKey("panel_FuYing_label_FuYingTitle", null);
                    displayTitle = canUseTitle;
                    break;
                case TradeType.FuturesInner:
                case TradeType.FuturesCNOut:
                    todayTotalTitle = GlobalFunctions.getTxtByKey("panel_InnerBalance_lblInner_BalanceTitle", null);
                    canUseTitle = GlobalFunctions.getTxtByKey("panel_Inneravailable_lblInner_availableTitle", null);
                    profitTitle = GlobalFunctions.getTxtByKey("FundSummaryControl_lbl_AccountTitle2_Inner_Text", null);
                    displayTitle = canUseTitle;
                    break;
                case TradeType.All:
                    todayTotalTitle = GlobalFunctions.getTxtByKey("FundSummaryControl_lbl_AccountTitle1_Text", null);
                    profitTitle = GlobalFunctions.getTxtByKey("FundSummaryControl_lbl_AccountTitle2_Text", null);
            
                    break;
                case TradeType.StockHA:
                default:
                    todayTotalTitle = GlobalFunctions.getTxtByKey("panel_stockHKCashable_lbl_CashableTitle", null);
                    canUseTitle = GlobalFunctions.getTxtByKey("FundItem_stock_FCanCashOut", null);
                    profitTitle = GlobalFunctions.getTxtByKey("panel_stockHKprofit_lbl_profitTitle", null);
                    displayTitle = profitTitle;
                    break;
            }

            // Titles go to the shared MainDisplayInfo, which RefreshMainDisplayInfo fills with the
            // matching values.
            GlobalValues.MainDisplayInfo.TodayTotalTitle = todayTotalTitle;
            GlobalValues.MainDisplayInfo.CanUseTitle = canUseTitle;
            GlobalValues.MainDisplayInfo.ProfitTitle = profitTitle;
            GlobalValues.MainDisplayInfo.DisplayTitle = displayTitle;
        }

        private void 
        FundSummaryControl_Load(object sender, EventArgs e)
        {

        }

        private void
        ChangeFundItemDisplay()
        {
            try
            {
                List<string> lstTitle = new List<string>();
                // Index of the slot whose text is coloured by sign; -1 leaves every slot
                // uncoloured. It points at floating profit, which is 3 in most layouts and 2 in
                // the inner layout that starts with currency and then available funds.
                int dispValueIndex = -1;

                switch (TradeType)
                {
                    case TradeType.None:
                        // With this flag set, a market-less selection uses the stock layout. This
                        // matches the buy-only holding that RefreshHoldSummary shows for the same
                        // case.
                        if (GlobalValues.CanUseStockHKAMFlag)
                        {
                            lstTitle.Add("Common_Money_Currency");
                            lstTitle.Add("Common_Money_todayTotalDisplay");
                            lstTitle.Add("Common_Money_todayCanUse");
                            lstTitle.Add("Common_Money_preFuYing");
                            lstTitle.Add("Common_Money_promiseMoney");
                            dispValueIndex = 3;
                        }
                        else
                        {


                            lstTitle.Add("Common_Money_Currency");
                            lstTitle.Add("Common_Money_Rights");
                            lstTitle.Add("Common_Money_Available");
                            lstTitle.Add("Common_Money_FloatingPL");
                            dispValueIndex = 3;


                        }
                        break;
                    case TradeType.StockHA:
                        lstTitle.Add("Common_Money_Currency");
                        lstTitle.Add("Common_Money_todayTotalDisplay");
                        lstTitle.Add("Common_Money_todayCanUse");
                        lstTitle.Add("Common_Money_preFuYing");
                        lstTitle.Add("Common_Money_promiseMoney");
                        dispValueIndex = 3;
                        break;
                    case TradeType.Futures:
                    case TradeType.FuturesCNOut:
                        lstTitle.Add("Common_Money_Currency");
                        lstTitle.Add("Common_Money_Rights");
                        lstTitle.Add("Common_Money_Available");
                        lstTitle.Add("Common_Money_FloatingPL");
                        lstTitle.Add("panel_RiskRate_label_RiskRateTitle");
                        dispValueIndex = 3;
                        break;
                    case BaseLib.TradeType.FuturesInner:
                        // The two inner layouts differ in length and in where floating profit
                        // sits, hence the different dispValueIndex.
                        if (GlobalValues.InnerTradeFlag)
                        {
                            lstTitle.Add("Common_Money_Currency");
                            lstTitle.Add("Common_Money_Rights");
                            lstTitle.Add("Common_Money_Available");
                            lstTitle.Add("Common_Money_FloatingPL");
                            dispValueIndex = 3;
                        }
                        else
                        {
                            lstTitle.Add("Common_Money_Currency");
                            lstTitle.Add("Common_Money_Available");
                            lstTitle.Add("Common_Money_FloatingPL");
                            lstTitle.Add("Common_Money_ClosePL");
                            lstTitle.Add("Common_Money_Bond");
                            dispValueIndex = 2;
                        }
                        break;
                    // Types without a case, such as All, leave the list empty, and the loop below
                    // then hides all seven slots.
                    default:
                        break;
                }

                for (int i = 0; i < lstTitle.Count; i++)
                {
                    // The value colour is reset here. The sign colour comes back only when the
                    // marked slot's text next changes.
                    fundControlKeyValueList[i].Key.Visible = true;
                    fundControlKeyValueList[i].Key.Text = GlobalFunctions.getTxtByKey(lstTitle[i], null);
                    fundControlKeyValueList[i].Value.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                    fundControlKeyValueList[i].Value.Visible = true;
                    // Detach before any re-attach. This method runs on every TradeType change, and
                    // without the detach the profit slot would gain one more handler per call.
                    // Detaching a handler that was never attached does nothing.
                    fundControlKeyValueList[i].Value.TextChanged -= Value_TextChanged;
                    fundControlKeyValueList[i].Value.Tag = null;
                    if (i == dispValueIndex)
                    {
                        fundControlKeyValueList[i].Value.TextChanged += Value_TextChanged;
                        // A non-null Tag marks the one slot coloured by sign. RefreshStyle reads
                        // this mark to choose between recolouring by sign and resetting to the
                        // default colour.
                        fundControlKeyValueList[i].Value.Tag = "";
                    }
                }
                // Hides the unused trailing slots. showbuttomAccountStatus still writes the
                // placeholder into them.
                for (int i = lstTitle.Count; i < fundControlKeyValueList.Count; i++)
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

        static
        void
        GlobalValues_AfterChangeLayoutType()
        {
            try
            {
                // Re-derives the type from the current selection after a layout change. An
                // unchanged type triggers no refresh, because of the setter's early return.
                Instance.TradeType = GlobalValues.currSelectedStockInfo.MarketTypeConvert();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void 
        GlobalValues_SelectedMarketFormChanged()
        {
            try
            {
                //当切换市场页面的时候，应该1)改变币种，2)改变显示，3)改变显示项
                if (TradeType == BaseLib.TradeType.None || GlobalValues.currSelectedStockInfo == null)
                {
                    // This runs only when there is no type yet or no selection. The explicit
                    // refreshes below cover the case where the setter returns early because the
                    // type did not change.
                    this.TradeType = GlobalValues.currSelectedStockInfo.MarketTypeConvert();
                    RefreshHoldSummary();
                    showbuttomAccountStatus();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        void
        GlobalValues_SelectedStockInfoChanged()
        {
            try
            {
                //当切换市场页面的时候，应该1)改变币种，2)改变显示，3)改变显示项
                this.TradeType = GlobalValues.currSelectedStockInfo.MarketTypeConvert();

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        static
        void
        AccountManager_OnLoginStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Only logout events whose sender is an AccountDataInfo are handled; other senders
                // are ignored.
                var data = sender as AccountDataInfo;
                if (data == null) return;

                Instance.GlobalValues_OnFundListClear(data.TradeType);
                // Logging out of outer futures also drops the INE cache, mirroring the paired
                // re-read in GlobalValues_OnFundListReceived.
                if (data.TradeType == TradeType.Futures)
                    Instance.GlobalValues_OnFundListClear(TradeType.FuturesCNOut);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// This only updates the static caches and changes no label. The new figures appear when
        /// something next refreshes the bar, such as RefreshControlData. Types without a case are
        /// ignored.
        /// </summary>
        static
        void
        GlobalValues_OnFundListReceived(TradeType stockType)
        {
            try
            {
                switch (stockType)
                {
                    case TradeType.StockHA:
                        stock = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(x => x.accountNo == GlobalConstants.baseAccountNo);
                        break;
                    case TradeType.Futures:
                        futures = GlobalValues.ZiJinDataList.FirstOrDefault(x => x.accountNo == GlobalConstants.baseAccountNo);
                        break;
                    case TradeType.FuturesCNOut:
                        futuresine = GlobalValues.ZiJinDataINEList.FirstOrDefault(x => x.accountNo == GlobalConstants.baseAccountNoINE);
                        break;
                    case BaseLib.TradeType.FuturesInner:
                        futurescn = GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault();
                        break;
                        
                    default:
                        return;
                };

                // Receiving the outer futures list also re-reads the INE cache. The FuturesCNOut
                // case does not recurse, so this goes only one level deep.
                if (stockType == TradeType.Futures)
                    GlobalValues_OnFundListReceived(TradeType.FuturesCNOut);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public
        void
        GlobalValues_OnFundListClear(TradeType type)
        {
            try
            {
                // Invoke blocks until the UI thread runs the same call. There InvokeRequired is
                // false, so the body runs once, on the UI thread.
                if (InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        GlobalValues_OnFundListClear(type);
                    }));
                    return;
                }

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
                    case BaseLib.TradeType.FuturesInner:
                        futurescn = null;
                        break;
                    default:
                        // Unknown types return before any refresh and leave the bar as it was.
                        return;
                };
                // Same order as RefreshControlData: holdings, then fund slots, then the shared
                // summary.
                RefreshHoldSummary();
                showbuttomAccountStatus();
                RefreshMainDisplayInfo();

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public
        void
        RefreshControlData()
        {
             try
            {
                if (InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        RefreshControlData();
                    }));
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

        private
        void
        RefreshMainDisplayInfo()
        {
            try
            {
                // Types without a case keep the MainDisplayInfo values left by the previous type.
                // Totals and available funds are formatted with 0 decimals and profit with 2.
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
                            // DisplayValue follows the DisplayTitle choice in SetControlTitle:
                            // available funds for futures, profit for HK stock.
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
                    case BaseLib.TradeType.FuturesInner:
                        if (futurescn == null)
                        {
                            GlobalValues.MainDisplayInfo.TodayTotal = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.CanUse = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.Profit = GlobalConstants.Market_Space_Char;
                            GlobalValues.MainDisplayInfo.DisplayValue = GlobalConstants.Market_Space_Char;
                            break;
                        }
                        // This record holds non-string fields, so they are turned into strings for
                        // getFormatMoney.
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
                        }
                        else
                        {
                            GlobalValues.MainDisplayInfo.TodayTotal = GlobalFunctions.getFormatMoney(stock.cashable, 0);
                            GlobalValues.MainDisplayInfo.CanUse = GlobalFunctions.getFormatMoney(stock.FCanCashOut, 0);
                            GlobalValues.MainDisplayInfo.Profit = GlobalFunctions.getFormatMoney(stock.preFuYing, 2);
                            GlobalValues.MainDisplayInfo.DisplayValue = GlobalValues.MainDisplayInfo.Profit;
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
        private String GetDisplayValue(string value)
        {
            try
            {
                // Math.Floor rounds toward negative infinity: "12.7" gives "12" and "-3.2" gives
                // "-4". A parse failure is logged and yields an empty string.
                Decimal result = Math.Floor(value.Decimal());
                return result.ToString();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return "";
        }

        /// <summary>
        /// Attached only to the slot chosen by dispValueIndex, and recolours it whenever its text
        /// changes.
        /// </summary>
        private void
        Value_TextChanged(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    ToolStripLabel label = sender as ToolStripLabel;
                    if (label == null) return;
                    // Negative values show in the sell colour, positive in the buy colour, and
                    // zero in the default colour.
                    Decimal value = label.Text.Decimal();
                    if (value < 0)
                    {
                        label.ForeColor = GlobalValues.SystemColorConfig.DefaultConfig.SaleColor;
                    }
                    else if (value > 0)
                    {
                        label.ForeColor = GlobalValues.SystemColorConfig.DefaultConfig.BuyColor;
                    }
                    else
                    {
                        label.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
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

        // 显示当前合约的持买持卖
        public void RefreshHoldSummary()
        {
            try
            {
                string holdBuy_value = "";
                string holdSale_value = "";

                #region 先处理没有选中合约、没有登录的、或者login但选中的合约不能交易的情况


                // No selection, no login record, or not logged in: placeholders are shown only for
                // the holding sides that the type displays. The login lookup uses the current
                // TradeType.
                if (GlobalValues.currSelectedStockInfo == null
                            || AccountManager.GetLoginInfo(TradeType) == null
                            || !AccountManager.GetLoginInfo(TradeType).IsLoggedIn
                            )
                {
                    // Types outside these branches keep both values empty.
                    if (TradeType == TradeType.None)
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
                    else if (tradeType == TradeType.StockHA)
                    {
                        holdBuy_value = SPACE_TEXT;
                    }
                    else if (tradeType == TradeType.Futures || tradeType == TradeType.FuturesCNOut || tradeType == TradeType.FuturesInner)
                    {
                        holdBuy_value = SPACE_TEXT;
                        holdSale_value = SPACE_TEXT;
                    }
                }
                #endregion
                else
                {
                    int buy, sale;

                    if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        buy = TradeDataManager.StockHKEX.ChiCangDataList.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.FHoldVol));
                        sale = TradeDataManager.StockHKEX.ChiCangDataList.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.SellHoldVol));
                        // A negative summed sell volume is shown as a positive short holding, and
                        // the buy value is left empty; otherwise only buy is shown. Example: sell
                        // volumes -100 and -50 give "150" followed by three spaces.
                        if (sale < 0)
                        {
                            holdSale_value = GetPadString(-sale);
                        }
                        else
                        {
                            holdBuy_value = GetPadString(buy);
                        }
                    }
                    else if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        buy = TradeDataManager.StockNASD.ChiCangDataList.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.FHoldVol));
                        sale = TradeDataManager.StockNASD.ChiCangDataList.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.SellHoldVol));
                        if (sale < 0)
                        {
                            holdSale_value = GetPadString(-sale);
                        }
                        else
                        {
                            holdBuy_value = GetPadString(buy);
                        }
                    }
                    else if (GlobalValues.currSelectedStockInfo.TradeType == BaseLib.TradeType.FuturesCNOut)
                    {
                        buy = GlobalValues.ChiCangDataListIne.Where(x => x.code == GlobalValues.currSelectedStockInfo.code).Sum(x => x.totalHoldBuyNumber);
                        sale = GlobalValues.ChiCangDataListIne.Where(x => x.code == GlobalValues.currSelectedStockInfo.code).Sum(x => x.totalHoldSaleNumber);
                        holdBuy_value = GetPadString(buy);
                        holdSale_value = GetPadString(sale);
                    }
                    else if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        buy = GlobalValues.ChiCangDataList.Where(x => x.code == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.totalHoldBuyNumber));
                        sale = GlobalValues.ChiCangDataList.Where(x => x.code == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.totalHoldSaleNumber));
                        holdBuy_value = GetPadString(buy);
                        holdSale_value = GetPadString(sale);
                    }
                    else if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        buy = GlobalValues.ChiCangDataCNList.Where(x => x.code == GlobalValues.currSelectedStockInfo.code).Sum(x => x.totalHoldBuyNumber);
                        sale = GlobalValues.ChiCangDataCNList.Where(x => x.code == GlobalValues.currSelectedStockInfo.code).Sum(x => x.totalHoldSaleNumber);
                        holdBuy_value = GetPadString(buy);
                        holdSale_value = GetPadString(sale);
                    }
                    else if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_Spot)
                    {
                        buy = GlobalValues.ChiCangDetailDataListSpot.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.FHoldVol));
                        holdBuy_value = GetPadString(buy);
                    }
                    else if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_KRX)
                    {
                        buy = TradeDataManager.StockKRX.ChiCangDataList.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.FHoldVol));
                        holdBuy_value = GetPadString(buy);
                    }
                    else if (GlobalValues.currSelectedStockInfo.MarketType == GlobalConstants.MarketType_SGQ)
                    {
                        buy = TradeDataManager.StockSGXQ.ChiCangDataList.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.FHoldVol));
                        holdBuy_value = GetPadString(buy);
                    }
                    else if (GlobalValues.currSelectedStockInfo.MarketType == TradeType.StockASX.GetTradeTypeConfig().Text)
                    {
                        buy = TradeDataManager.StockASX.ChiCangDataList.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.FHoldVol));
                        holdBuy_value = GetPadString(buy);
                    }
                    else if (TradeType.Stock.Contains(GlobalValues.currSelectedStockInfo.TradeType))
                    {
                        buy = TradeDataManager.Instance[GlobalValues.currSelectedStockInfo.jiaoyisuo].ChiCangDataList.Where(x => x.FCommodityNo == GlobalValues.currSelectedStockInfo.code).Sum(x => GlobalFunctions.PaseInt(x.FHoldVol));
                        holdBuy_value = GetPadString(buy);
                    }
                }

                // Holdings are computed on the calling thread. Only the label writes and the
                // MainDisplayInfo update are marshalled to the UI thread.
                if (InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        label_holdBuy_title.Visible = !holdBuy_value.IsNull();
                        label_holdBuy_value.Visible = label_holdBuy_title.Visible;
                        label_holdBuy_value.Text = holdBuy_value;

                        label_holdSale_title.Visible = !holdSale_value.IsNull();
                        label_holdSale_value.Visible = label_holdSale_title.Visible;
                        label_holdSale_value.Text = holdSale_value;

                        // MainDisplayInfo gets the value without GetPadString's padding, or
                        // Market_Space_Char when the value is empty.
                        GlobalValues.MainDisplayInfo.HoldBuy = holdBuy_value.IsNull() ? GlobalConstants.Market_Space_Char : holdBuy_value.Trim();
                        GlobalValues.MainDisplayInfo.HoldSale = holdSale_value.IsNull() ? GlobalConstants.Market_Space_Char : holdSale_value.Trim();
                    }));
                }
                else
                {
                    label_holdBuy_title.Visible = !holdBuy_value.IsNull();
                    label_holdBuy_value.Visible = label_holdBuy_title.Visible;
                    label_holdBuy_value.Text = holdBuy_value;

                    label_holdSale_title.Visible = !holdSale_value.IsNull();
                    label_holdSale_value.Visible = label_holdSale_title.Visible;
                    label_holdSale_value.Text = holdSale_value;

                    GlobalValues.MainDisplayInfo.HoldBuy = holdBuy_value.IsNull() ? GlobalConstants.Market_Space_Char : holdBuy_value.Trim();
                    GlobalValues.MainDisplayInfo.HoldSale = holdSale_value.IsNull() ? GlobalConstants.Market_Space_Char : holdSale_value.Trim();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        // 更新底部提示栏
        public void showbuttomAccountStatus()
        {
            try
            {
                // The list is rebuilt on every call. It stays empty when there is no cached record
                // for the current type, and every slot then shows SPACE_TEXT.
                fundItemValueList.Clear();
                Bean.ZiJinInfo data = null;
                Bean.AccountInfoInner data2 = null;
                switch (tradeType)
                {
                    case TradeType.Futures:
                        data = futures;
                        break;
                    case TradeType.FuturesCNOut:
                        data = futuresine;
                        break;
                    case BaseLib.TradeType.FuturesInner:
                        data2 = futurescn;
                        break;
                    case TradeType.StockHA:
                        data = stock;
                        break;                    
                }
                if (data != null || data2 != null)
                {
                    if (data != null)
                    {
                        // Each branch adds values in the order that ChangeFundItemDisplay lists
                        // titles for the same type. The INE branch adds four values.
                        if (tradeType == TradeType.FuturesCNOut)
                        {
                            fundItemValueList.Add(GetPadString(data.currencyNo));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(data.todayTotal, 0)));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(data.todayCanUse, 0)));
                            // An empty profit string is formatted as "0.00". Profit here uses 0
                            // decimals, unlike the 2 used in MainDisplayInfo.
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(string.IsNullOrEmpty(data.todayTotalProfit) ? "0.00" : data.todayTotalProfit, 0)));
                        }
                        else if (tradeType == TradeType.Futures || tradeType == TradeType.FuturesInner)
                        {
                            fundItemValueList.Add(GetPadString(data.currencyNo));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(data.todayTotal, 0)));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(data.todayCanUse, 0)));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(string.IsNullOrEmpty(data.preFuYing) ? "0.00" : data.preFuYing, 0)));
                            // The risk rate is shown as received, without getFormatMoney.
                            fundItemValueList.Add(GetPadString(string.IsNullOrEmpty(data.riskRate) ? "0.00" : data.riskRate));
                        }
                        else if (TradeType.Stock.Contains(tradeType) || tradeType == TradeType.StockHA)
                        {
                            fundItemValueList.Add(GetPadString(data.currencyNo));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(data.todayTotal, 0)));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(data.todayCanUse, 0)));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(string.IsNullOrEmpty(data.preFuYing) ? "0.00" : data.preFuYing, 0)));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(data.promiseMoney, 0)));
                        }
                        else if (tradeType == TradeType.FuturesInner)
                        {
                            fundItemValueList.Add(GetPadString(data.currencyNo));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(data.todayTotal, 0)));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(data.todayCanUse, 0)));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(string.IsNullOrEmpty(data.preFuYing) ? "0.00" : data.preFuYing, 0)));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(string.IsNullOrEmpty(data.prePingYing) ? "0.00" : data.prePingYing, 0)));
                            fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(data.promiseMoney, 0)));
                        }
                        
                    }
                    else if (tradeType == TradeType.FuturesInner)
                    {
                        fundItemValueList.Add(GetPadString(data2.currencyNo));
                        fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(data2.available.ToString(), 0)));
                        fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(string.IsNullOrEmpty(data2.positionProfit.ToString()) ? "0.00" : data2.positionProfit.ToString(), 0)));
                        fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(string.IsNullOrEmpty(data2.closeProfit.ToString()) ? "0.00" : data2.closeProfit.ToString(), 0)));
                        fundItemValueList.Add(GetPadString(GlobalFunctions.getFormatMoney(data2.exchangeMargin.ToString(), 0)));
                    }

                }
                if (InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        for (int i = 0; i < fundItemValueList.Count; i++)
                        {
                            fundControlKeyValueList[i].Value.Text = fundItemValueList[i];
                        }
                        // Slots past the end of the list get the placeholder, whether or not
                        // ChangeFundItemDisplay left them visible.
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
        /// Appends SPACE__LENGTH spaces as a gap before the next label, so "USD" becomes "USD"
        /// followed by three spaces. A null text throws inside, is logged, and null is returned.
        /// </summary>
        public
        string
        GetPadString(string text)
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
        /// 15 becomes "15" followed by three spaces.
        /// </summary>
        public
        string
        GetPadString(int text)
        {
            return GetPadString(text.ToString());
        }

        /// <summary>
        /// A new renderer is set on each style change. Its colour table reads
        /// GlobalValues.SystemColorConfig on every property access, so the current theme colours
        /// apply.
        /// </summary>
        public override
        void
        RefreshStyle(SystemColorConfig colorConfig)
        {
            try
            {
                toolstrip.Renderer = new ToolStripRendererEx();
                toolstrip.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                foreach (var item in fundControlKeyValueList)
                {
                    // Untagged slots reset to the default colour. The tagged slot is recoloured by
                    // the sign of its current text.
                    if (item.Value.Tag == null)
                    {
                        item.Value.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
                    }
                    else
                    {
                        Value_TextChanged(item.Value, null);
                    }
                }

                    
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Colours are read from the global colour config each time the renderer asks for them.
        /// Menu highlight, pressed-button and selected-button highlight colours are fixed to red.
        /// </summary>
        protected class RenderColorTable : ProfessionalColorTable
        {
            public RenderColorTable()
            {
            }

            //分割线亮色。即点击分割线后的底边线颜色  
            public override Color SeparatorLight
            {
                get
                {
                    return GlobalValues.SystemColorConfig.BottomMenuBackColor;
                }
            }

            //分割线暗色。即点击分割线后的左边线颜色  
            public override Color SeparatorDark
            {
                get
                {
                    return GlobalValues.SystemColorConfig.MarketGridConfig.GridColor;
                }
            }

            //菜单选项背景色。background-color  
            public override Color MenuItemSelected
            {
                get
                {
                    return Color.Red;
                }
            }

            //菜单选项背景开始处的渐变色  
            public override Color MenuItemSelectedGradientBegin
            {
                get
                {
                    return Color.Red;
                }
            }

            //菜单选项背景结尾处的渐变色  
            public override Color MenuItemSelectedGradientEnd
            {
                get
                {
                    return Color.Red;
                }
            }

            //图片按钮按下时的外边框颜色  
            public override Color ButtonPressedBorder
            {
                get
                {
                    return Color.Red;
                }
            }

            //图片按钮按下时的渐变背景色（高亮底色）  
            public override Color ButtonPressedHighlight
            {
                get
                {
                    return Color.Red;
                }
            }

            public override Color ToolStripBorder
            {
                get
                {
                    return GlobalValues.SystemColorConfig.BottomMenuBackColor;
                }
            }

            public override Color ToolStripGradientBegin
            {
                get
                {
                    return GlobalValues.SystemColorConfig.BottomMenuBackColor;
                }
            }

            public override Color ToolStripGradientMiddle
            {
                get
                {
                    return GlobalValues.SystemColorConfig.BottomMenuBackColor;
                }
            }

            public override Color ToolStripGradientEnd
            {
                get
                {
                    return GlobalValues.SystemColorConfig.BottomMenuBackColor;
                }
            }

            public override Color ButtonSelectedHighlight
            {
                get
                {
                    return Color.Red;
                }
            }

            public override Color ButtonPressedGradientBegin
            {
                get
                {
                    return GlobalValues.SystemColorConfig.MenuMouseEnterBackColor;
                }
            }

            public override Color ButtonPressedGradientEnd
            {
                get
                {
                    return GlobalValues.SystemColorConfig.MenuMouseEnterBackColor;
                }
            }

            public override Color ButtonSelectedGradientBegin
            {
                get
                {
                    return GlobalValues.SystemColorConfig.TabSelectBackColor;
                }
            }
            public override Color ButtonSelectedGradientEnd
            {
                get
                {
                    return GlobalValues.SystemColorConfig.TabSelectBackColor;
                }
            }

            public override Color ButtonSelectedBorder
            {
                get
                {
                    return GlobalValues.SystemColorConfig.DefaultBorderColor;
                }
            }
        }

        //ToolStrip使用。进一步细化样式
        protected class ToolStripRendererEx : ToolStripProfessionalRenderer
        {
            public ToolStripRendererEx()
                : base(new RenderColorTable())
            {
            }

            /// <summary>
            /// Sets the item colours before the base class draws the background, so that drawing
            /// uses them.
            /// </summary>
            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
            {
                if (e.Item.Selected)
                {
                    e.Item.ForeColor = GlobalValues.SystemColorConfig.TabSelectForeColor;
                }
                else
                {
                    e.Item.ForeColor = GlobalValues.SystemColorConfig.MenuSelectForeColor;
                    e.Item.BackColor = GlobalValues.SystemColorConfig.MenuSelectBackColor;
                }
                base.OnRenderButtonBackground(e);
            }
        }



        
        private void toolstrip_SizeChanged(object sender, EventArgs e)
        {

        }

        private void toolstrip_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Clips one pixel short of the full width, so nothing is painted in the rightmost
                // column.
                Rectangle r = new Rectangle(0, 0, toolstrip.Width - 1, toolstrip.Height);
                e.Graphics.SetClip(r);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
