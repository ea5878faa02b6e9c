/*
 * Futures order entry form. Exchange, commodity and contract combo boxes cascade from global
 * contract tables. Buy and sale actions validate the inputs in checkData. They then either raise
 * one order message through InfoHandler or, when the resolved KaiPing value is not the opening
 * one, split the quantity into closing orders in DoOrderPingCang. Quotes, depth clicks, keys and
 * selection changes arrive through SendInfoToFrom and refresh the stock, follow price and order
 * fields. State is shared through GlobalValues: the selected stock, the active trade form key, the
 * linkage and sync flags, and the SelfParamSetConfig settings that persist quick order, follow
 * price and autofill choices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;

namespace VelnoVik
{
    /// <summary>
    /// Docked trade form that also implements BaseLib.FormInterface. The host identifies it through
    /// GetFromKey, gives it a registry key through setAddKey and delivers messages through
    /// SendInfoToFrom. Outbound orders, sync requests and the exit notice leave through the
    /// InfoHandler event.
    /// </summary>
    public class FormTradeFuturesCNOld : DummyDoc, BaseLib.FormInterface
    {
        /// <summary>
        /// Fixed key returned by GetFromKey. The key-up handler compares it with
        /// GlobalValues.activedTradeFormKey to decide whether this form owns the keyboard, and
        /// WindowActived and the Activated handler store it there.
        /// </summary>
        public const int FORM_KEY = 1021;
        /// <summary>
        /// Registry key given by the host through setAddKey. It stays -1 until then and is passed
        /// to GlobalFunctions.RemoveForm when the form closes.
        /// </summary>
        public int AddKey = -1;
        /// <summary>
        /// Height that showTrade restores on panel_trade. initData sets it to 90, the same height
        /// the designer gives the trade table.
        /// </summary>
        private int tradeHeight;
        /// <summary>
        /// Contract the form is trading. Order building, validation and price filling all read its
        /// code, exchange, currency and quote fields, so do_Quick, fillOrderData and the fill
        /// methods return early when it is null. SendInfoToFrom, initDataByCode and fillHoldData
        /// replace it.
        /// </summary>
        public StockInfo stock = null;
        /// <summary>
        /// Static user type string that DoOrderPingCang passes as the userType argument of Order.
        /// Any value other than "2" takes the non-stock branch there.
        /// </summary>
        public static string userType = "4";
        public delegate void ShowFailMsg(string msg);
        public ShowFailMsg showFailMsgDelegate;
        public delegate void ShowFailMsgInner(string msg);
        public ShowFailMsgInner showFailMsgInnerDelegate;
        public List<ServerInfo> frontServerList = new List<ServerInfo>();
        /// <summary>
        /// Exchanges that pass GlobalFunctions.isInnerFuturesContract. initExchange binds this list
        /// as the DataSource of comboBox_exchange.
        /// </summary>
        public List<BaseLib.Bean.JiaoYiSuoInfo> comboxJiaoYiSuoList = new List<BaseLib.Bean.JiaoYiSuoInfo>();
        public List<UseContract> comboxCommodityList = new List<UseContract>();
        public List<UseContract> comboxCodeList = new List<UseContract>();
        public LoginInfo info;
        private bool clickFlag = false;
        /// <summary>
        /// Set when the contract combo changes. While true, fillStockData leaves the commodity and
        /// contract selections alone and fillOrderData recalculates the default quantity.
        /// fillOrderData then clears it. SendInfoToFrom also clears it before refreshing for a new
        /// stock.
        /// </summary>
        private bool changeflag = false;
        /// <summary>
        /// Cleared when a buy or sale fails validation. The next Tab or Enter key-up is then
        /// consumed only to set it back to true, so focus stays on the control that checkData
        /// focused.
        /// </summary>
        private bool doEnterFlag = true;
        private Image WinBackImage = null;
        /// <summary>
        /// Connection object used only by connectAndLoginFuturesInner, which calls init on it
        /// before connectAndLoginFuturesInner.
        /// </summary>
        private FuturesInnerTradeObj obj = new FuturesInnerTradeObj();
        private IContainer components = null;

        /// <summary>
        /// Background image property. The setter calls changeFormBackGround only when the reference
        /// changes, so assigning the same image again does not repaint.
        /// </summary>
        public Image winBackImage
        {
            get { return WinBackImage; }
            set
            {
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }
        /// <summary>
        /// 改变窗体背景
        /// </summary>
        public virtual void changeFormBackGround()
        {
            // Off the UI thread, Invoke applies the background there and blocks the caller until
            // it is done. The return then keeps the work from running a second time on the calling
            // thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { GlobalFunctions.changeFormBackGround(this); }));
                return;
            }
            GlobalFunctions.changeFormBackGround(this);
        }

        /// <summary>
        /// InitializeComponent must run first, because the language, background and initData steps
        /// all touch designer controls. An exception anywhere in this chain is logged and leaves a
        /// partly set up form instead of failing construction.
        /// </summary>
        public FormTradeFuturesCNOld()
        {
            try
            {
                this.InitializeComponent();
                base.winlanguage = GlobalValues.currentLanguage;
                winBackImage = GlobalValues.background;
                initData();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Sets up the form once the controls exist. It registers the instance globally and for
        /// history-clear callbacks, seeds the shared KaiPing lists and binds the cascading combos.
        /// It then sets the initial direction, trims the order type and validity lists to their
        /// first entry, and loads the quick order and follow price settings.
        /// </summary>
        public void initData()
        {
            try
            {
                // This makes the instance the one other code reaches through
                // GlobalValues.FormTradeFuturesCN. FormTradeFuturesCNOld_FormClosing clears the
                // reference and unregisters the callback by passing false.
                GlobalValues.FormTradeFuturesCN = this;
                GlobalFunctions.RegisterHistoryLoginInfoClear(GlobalValues_HistoryLoginInfoClear, true);
                tradeHeight = 90;
                // The shared KaiPing lists are filled only when one of them is empty, by copying
                // the items of comboBox_KaiPing_Buy. kaipinglistAll gets every item and
                // kaipinglist every item except index 3. With four items, kaipinglistAll ends with
                // 4 entries and kaipinglist with 3.
                if (GlobalValues.kaipinglistAll.Count == 0 || GlobalValues.kaipinglist.Count == 0)
                {
                    for (int i = 0; i < comboBox_KaiPing_Buy.Items.Count; i++)
                    {
                        GlobalValues.kaipinglistAll.Add(comboBox_KaiPing_Buy.Items[i] as ComboboxInfo);
                        if (i != 3)
                        {
                            GlobalValues.kaipinglist.Add(comboBox_KaiPing_Buy.Items[i] as ComboboxInfo);
                        }
                    }
                }
                initCombox();
                // Calling the double-click handler with null arguments sets the initial direction:
                // an empty direction box becomes the buy value in the buy colour.
                textBox_direct_MouseDoubleClick(null, null);
                var listOrderType1_Fu = comboBox_OrderType_TradeFutures_1.DataSource as BindingList<ComboboxInfo>;
                // Removes entries from the end down to index 1, so only the first order type
                // remains. Going backwards keeps the indices still to be removed valid. A list of
                // three entries ends with one.
                for (int i = listOrderType1_Fu.Count - 1; i > 0; i--)
                {
                    listOrderType1_Fu.RemoveAt(i);
                }
                if (stock != null && stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    GlobalFunctions.InitComboBoxKaiPing(this.stock, this.comboBox_KaiPing_Buy, GlobalValues.currentLanguage);
                }
                var listValidDate1_Fu = comboBox_ValidDate_TradeFutures_1.DataSource as BindingList<ComboboxInfo>;
                // Same trimming for the validity list, so clearOrderData, fillHoldData and
                // fillOrderData always find index 0 to select.
                for (int i = listValidDate1_Fu.Count - 1; i > 0; i--)
                {
                    listValidDate1_Fu.RemoveAt(i);
                }
                textBox_quickorder_rate.Text = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_Multiple_FuturesCN", GlobalValues.SelfParamSetConfig);
                // Applies the price and quantity lock that matches the checkbox's starting value;
                // Click does not fire for that initial state.
                checkBox_quick_order_futures_Click(null, null);
                showLogin();
                initFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public override void changeFormDisplay()
        {
            try
            {
                // BeginInvoke queues the language change on the UI thread and returns at once,
                // unlike the blocking Invoke used for the background.
                if (base.InvokeRequired)
                {
                    base.BeginInvoke(ChangeLanguageDelegate);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Entry point for host messages, dispatched on InfoType. Each branch casts Info with as,
        /// so a payload of the wrong type arrives as null. Exceptions from any branch are logged,
        /// not rethrown.
        /// </summary>
        public void SendInfoToFrom(BaseLib.InfoData obj)
        {
            try
            {
                if (obj.InfoType == InfoType.MarketList_Send_StockInfo)
                {
                    StockInfo stockInfo = obj.Info as StockInfo;
                    // Only stocks of the FuturesInner market type are accepted; any other payload
                    // leaves the current selection untouched.
                    if (stockInfo == null || stockInfo.MarketType != GlobalConstants.MarketType_FuturesInner)
                    {
                        return;
                    }
                    stock = stockInfo;
                    // Fields are refreshed at once only when this form is the active content of
                    // its pane. Otherwise the stock is stored and used on the next activation.
                    // Clearing changeflag first lets fillStockData reselect the commodity and
                    // contract for the new stock.
                    if (base.PanelPane.ActiveContent == this)
                    {
                        changeflag = false;
                        doWinActive();
                    }
                    if (stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        GlobalFunctions.InitComboBoxKaiPing(this.stock, this.comboBox_KaiPing_Buy, GlobalValues.currentLanguage);
                    }
                }
                else if (obj.InfoType == InfoType.MarketFiveList_Send_Info)
                {
                    PopupInfo fiveInfo = obj.Info as PopupInfo;
                    fillFiveOrderData(fiveInfo);
                }
                else if (obj.InfoType == InfoType.TYP_UPDATE_MARKET)
                {
                    MarketInfo marketData = obj.Info as MarketInfo;
                    // Ticks for other codes are ignored, so only the traded contract drives the
                    // follow price.
                    if (stock != null && marketData.code == stock.code)
                    {
                        updateMarketPrice(stock, marketData);
                    }
                }
                else if (obj.InfoType == InfoType.MainForm_SendKey)
                {
                    // Keys pressed elsewhere in the main window are replayed through this form's
                    // key-up handler, which itself checks that this form is the active trade form.
                    KeyEventArgs e = obj.Info as KeyEventArgs;
                    FormTradeFuturesCNOld_KeyUp(this, e);
                }
                else if (obj.InfoType == InfoType.LoginOk)
                {
                }
                else if (obj.InfoType == InfoType.LoginFail)
                {
                    NetInfo loginResult = obj.Info as NetInfo;
                    doLoginFail(loginResult);
                }
                else if (obj.InfoType == InfoType.FuturesInner_LoginFail)
                {
                    string msg = obj.Info as string;
                    showFailMsgInner(msg);
                }
                else if (obj.InfoType == InfoType.FuturesInner_LoginSuccess)
                {
                    string msg = obj.Info as string;
                    showOkMsgInner(msg);
                }
                else if (obj.InfoType == InfoType.Common_ClearStockInfo)
                {
                    // Only a null payload clears the selection, both here and in
                    // GlobalValues.currSelectedStockInfo.
                    if (obj.Info == null)
                    {
                        stock = null;
                        GlobalValues.currSelectedStockInfo = null;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public int GetFromKey()
        {
            return FormTradeFuturesCNOld.FORM_KEY;
        }

        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        /// <summary>
        /// Outbound channel to the host. Orders, the stock and form sync requests, switch menu
        /// clicks and the exit notice are all raised through it.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;
        /// <summary>
        /// Sets the follow price checkbox from common_order_sameprice_flag. Only "1" checks it; any
        /// other value unchecks it. Changing Checked raises checkBox_FollowPrice_CheckedChanged,
        /// which writes the same value back and refreshes the price.
        /// </summary>
        public void initFollowPrice()
        {
            try
            {
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_FollowPrice.Checked = true;
                }
                else
                {
                    checkBox_FollowPrice.Checked = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormTradeFuturesCNOld_Load(object sender, System.EventArgs e)
        {
        }

        public bool showLogin()
        {
            return false;
        }

        public void InitFrontServerList()
        {
        }

        private void button_Login_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Maps the four known login error codes to localized messages; any other code leaves the
        /// message empty. The result goes to showFailMsg through Invoke, so a caller on another
        /// thread waits until the UI thread has handled it.
        /// </summary>
        private void doLoginFail(NetInfo obj)
        {
            try
            {
                string msg = "";
                if (obj.errorCode == CommonClassLib.ErrorCode.ERR_LOGIN_0001)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserError", null);
                }
                else if (obj.errorCode == CommonClassLib.ErrorCode.ERR_LOGIN_0002)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdError", null);
                }
                else if (obj.errorCode == CommonClassLib.ErrorCode.ERR_LOGIN_0003)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdErrorBeyond", null);
                }
                else if (obj.errorCode == CommonClassLib.ErrorCode.ERR_LOGIN_0004)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserFrozen", null);
                }
                this.Invoke(new Action(() =>
                {
                    this.showFailMsg(msg);
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same error-code mapping as doLoginFail, delivered to showFailMsgInner instead.
        /// </summary>
        private void doLoginFailInner(NetInfo obj)
        {
            try
            {
                string msg = "";
                if (obj.errorCode == CommonClassLib.ErrorCode.ERR_LOGIN_0001)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserError", null);
                }
                else if (obj.errorCode == CommonClassLib.ErrorCode.ERR_LOGIN_0002)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdError", null);
                }
                else if (obj.errorCode == CommonClassLib.ErrorCode.ERR_LOGIN_0003)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdErrorBeyond", null);
                }
                else if (obj.errorCode == CommonClassLib.ErrorCode.ERR_LOGIN_0004)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserFrozen", null);
                }
                this.Invoke(new Action(() =>
                {
                    this.showFailMsgInner(msg);
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Runs showLogin and then saveUser on the UI thread, marshalling with Invoke when called
        /// from another thread.
        /// </summary>
        public void do_login_success()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        this.showLogin();
                        saveUser();
                    }));
                }
                else
                {
                    this.showLogin();
                    saveUser();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void showFailMsg(string msg)
        {
        }
        public void showFailMsgInner(string msg)
        {
        }

        public void showOkMsgInner(string msg)
        {
        }

        /// <summary>
        /// Fills the combos in dependency order: users, exchanges, commodities, contracts. A
        /// failure in one step is logged and skips the steps after it.
        /// </summary>
        public void initCombox()
        {
            try
            {
                initHistoryLoginedUser();
                initExchange();
                initCommodity();
                initContract();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void initHistoryLoginedUser()
        {
        }

        /// <summary>
        /// Copies the exchanges that pass isInnerFuturesContract into comboxJiaoYiSuoList and binds
        /// that list. The box displays each exchange code, and its value member is the name.
        /// </summary>
        private void initExchange()
        {
            try
            {
                foreach (var item in GlobalValues.ExchangeList)
                {
                    if (GlobalFunctions.isInnerFuturesContract(item.code))
                    {
                        comboxJiaoYiSuoList.Add(item);
                    }
                }
                this.comboBox_exchange.DataSource = comboxJiaoYiSuoList;
                this.comboBox_exchange.DisplayMember = "code";
                this.comboBox_exchange.ValueMember = "name";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void initCommodity()
        {
        }

        private void initContract()
        {
        }
        /// <summary>
        /// Rebuilds the commodity list for the chosen exchange. When a stock is selected, it also
        /// moves the commodity and contract combos to match that stock.
        /// </summary>
        public void comboBox_exchange_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体老版交易所选择操作");
                BaseLib.Bean.JiaoYiSuoInfo jiaoYiSuo = this.comboBox_exchange.SelectedItem as BaseLib.Bean.JiaoYiSuoInfo;
                if (jiaoYiSuo != null)
                {
                    // FindAll returns a new list that holds the same objects as
                    // CommondityListFuturesInner. Filling a blank CommodityFName with FCommodityNo
                    // below therefore also changes the shared global entries.
                    List<UseContract> listCommodity = GlobalValues.CommondityListFuturesInner.FindAll(p => p.FExchangeNo == jiaoYiSuo.code);
                    this.comboxCommodityList.Clear();
                    this.comboxCodeList.Clear();
                    foreach (var item in listCommodity)
                    {
                        if (string.IsNullOrEmpty(item.CommodityFName))
                        {
                            item.CommodityFName = item.FCommodityNo;
                        }
                    }
                    // A placeholder whose FCommodityNo is empty goes in at index 0, so real
                    // commodities start at index 1.
                    CommonClassLib.UseContract contractInfo = new CommonClassLib.UseContract();
                    contractInfo.CommodityFName = GlobalFunctions.getTxtByKey("Common_PleaseSelect", null);
                    contractInfo.FCommodityNo = "";
                    listCommodity.Insert(0, contractInfo);
                    // DataSource is cleared before DisplayMember and ValueMember are set, so the
                    // new binding picks up the right members when the list is attached.
                    this.comboBox_commondity.DataSource = null;
                    this.comboBox_commondity.DisplayMember = "CommodityFName";
                    this.comboBox_commondity.ValueMember = "FCommodityNo";
                    this.comboBox_commondity.DataSource = listCommodity;
                    if (stock != null)
                    {
                        UseContract commodity = listCommodity.FirstOrDefault(p => p.FCommodityNo == stock.commodityNo);
                        if (commodity != null)
                        {
                            // fireEvent records whether this method changed the commodity
                            // selection. If it did, the contract is left to the commodity handler,
                            // which rebuilds the contract list. If the commodity was already
                            // right, the contract is set here from ContractDataDicFuturesInner,
                            // and only when it differs from the stock's code.
                            bool fireEvent = false;
                            if (this.comboBox_commondity.SelectedItem != null)
                            {
                                if ((this.comboBox_commondity.SelectedItem as UseContract).FCommodityNo != stock.commodityNo)
                                {
                                    this.comboBox_commondity.SelectedItem = commodity;
                                    fireEvent = true;
                                }
                            }
                            else
                            {
                                this.comboBox_commondity.SelectedItem = commodity;
                                fireEvent = true;
                            }
                            if (!fireEvent)
                            {
                                if (GlobalValues.ContractDataDicFuturesInner.ContainsKey(stock.code))
                                {
                                    CommonClassLib.UseContract item = GlobalValues.ContractDataDicFuturesInner[stock.code];
                                    if (this.comboBox_contract.SelectedItem != null)
                                    {
                                        if ((this.comboBox_contract.SelectedItem as UseContract).code != stock.code)
                                        {
                                            this.comboBox_contract.SelectedItem = item;
                                        }
                                    }
                                    else
                                    {
                                        this.comboBox_contract.SelectedItem = item;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Rebuilds the contract list for the selected commodity, matching both exchange and
        /// commodity number. It then reselects the current stock's contract when that contract is
        /// in the list.
        /// </summary>
        private void comboBox_commondity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体老版商品选择操作");
                CommonClassLib.UseContract commodity = this.comboBox_commondity.SelectedItem as CommonClassLib.UseContract;
                comboxCodeList.Clear();
                if (commodity != null)
                {
                    List<UseContract> listContract = GlobalValues.ContractListFuturesInner.FindAll(p => p.FExchangeNo == commodity.FExchangeNo && p.FCommodityNo == commodity.FCommodityNo);
                    CommonClassLib.UseContract contractInfo = new CommonClassLib.UseContract();
                    // The placeholder's code holds the localized prompt, so index 0 displays it.
                    // comboBox_contract_SelectedIndexChanged and checkData treat index 0 as no
                    // contract chosen.
                    contractInfo.code = GlobalFunctions.getTxtByKey("Common_PleaseSelect", null);
                    listContract.Insert(0, contractInfo);
                    this.comboBox_contract.DataSource = null;
                    this.comboBox_contract.DisplayMember = "code";
                    this.comboBox_contract.ValueMember = "code";
                    this.comboBox_contract.DataSource = listContract;
                    if (stock != null)
                    {
                        UseContract contract = listContract.FirstOrDefault(p => p.code == stock.code);
                        if (contract != null)
                        {
                            if (this.comboBox_contract.SelectedItem != null)
                            {
                                if ((this.comboBox_contract.SelectedItem as UseContract).code != stock.code)
                                {
                                    this.comboBox_contract.SelectedItem = contract;
                                }
                            }
                            else
                            {
                                this.comboBox_contract.SelectedItem = contract;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Switches the form to the given contract code. The local stock variable shadows the
        /// field, so the field changes only through this.stock. The switch needs an inner futures
        /// stock, a subscriber on InfoHandler, and a stock object different from
        /// GlobalValues.currSelectedStockInfo. The last test stops a repeat broadcast for the same
        /// selection.
        /// </summary>
        private void initDataByCode(string code)
        {
            try
            {
                if (!string.IsNullOrEmpty(code))
                {
                    StockInfo stock = GlobalFunctions.getStockInfoFuturesInner(code);
                    if (stock != null && stock.MarketType == GlobalConstants.MarketType_FuturesInner && InfoHandler != null && stock != GlobalValues.currSelectedStockInfo)
                    {
                        this.stock = stock;
                        GlobalValues.currSelectedStockInfo = stock;
                        SynchroStockInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        
        /// <summary>
        /// 同步股票信息
        /// </summary>
        public void SynchroStockInfo()
        {
            try
            {
                // With linkage off, the selection stays local to this form and nothing is
                // broadcast.
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                // needSynMarketInfo acts as a re-entry guard. It is cleared while the event is
                // raised, so a handler that syncs back does not broadcast again. It is restored
                // afterwards, and in the catch, so one failure does not leave syncing disabled.
                if (InfoHandler != null && GlobalValues.needSynMarketInfo)
                {
                    GlobalValues.needSynMarketInfo = false;
                    InfoData iData = new InfoData();
                    iData.InfoType = InfoType.Common_SynchroStockInfo;
                    iData.Info = GlobalValues.currSelectedStockInfo;
                    InfoHandler(this, new InfoEvent(iData));
                    GlobalValues.needSynMarketInfo = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                GlobalValues.needSynMarketInfo = true;
            }
        }
        private void comboBox_contract_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体老版合约选择操作");
                // The flag is set before the selection is acted on, so the refresh that follows
                // treats this contract as the user's choice.
                changeflag = true;
                // Index 0 is the placeholder, and a list holding only the placeholder offers no
                // contract, so both cases are skipped.
                if (comboBox_contract.Items.Count > 1 && comboBox_contract.SelectedIndex > 0)
                {
                    UseContract contraInfo = this.comboBox_contract.SelectedItem as UseContract;
                    initDataByCode(contraInfo.code);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Cycles the direction: empty becomes buy, buy becomes sale, and sale becomes buy, each in
        /// its own colour. Any other text is left unchanged. initData and textBox_direct_KeyUp call
        /// it with null arguments, which it never reads.
        /// </summary>
        private void textBox_direct_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体老版买/卖方向双击操作");
                if (this.textBox_direct.Text == "")
                {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    this.textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                else if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Steps the order price by one tick when the spinner changes. The direction comes from
        /// comparing the spinner's new Value with its Text. Example: with text 3500 and a tick of 1
        /// from getMinPriceChange, up gives 3501 and down 3499, formatted to the length from
        /// getMoneyDotLength. A result of 0 clears the box. Nothing happens without a stock.
        /// </summary>
        private void numericUpDown_OrderPrice_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体老版委托价格上下变动操作");
                ZDNumericUpDown comboBox = sender as ZDNumericUpDown;
                if (comboBox != null && stock != null)
                {
                    ZDTextBoxWithUpDown textBox = this.textBox_OrderPrice;
                    // An empty box is seeded instead of stepped. It tries the sale price, then the
                    // current price, then the old trade price, and keeps the first that
                    // getMarketHideData returns non-empty.
                    if (string.IsNullOrEmpty(textBox.Text))
                    {
                        textBox.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        if (string.IsNullOrEmpty(textBox.Text))
                        {
                            textBox.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                        }
                        if (string.IsNullOrEmpty(textBox.Text))
                        {
                            textBox.Text = GlobalFunctions.getMarketHideData(stock.oldTradePrice);
                        }
                    }
                    else
                    {
                        decimal currData = GlobalFunctions.PaseDecimal(textBox.Text);
                        int xiaoShuLen = GlobalFunctions.getMoneyDotLength(stock, currData);

                        decimal minchange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(currData.ToString(), stock, true));
                        if (comboBox.Value > GlobalFunctions.PaseDecimal(comboBox.Text))
                        {
                            textBox.Text = GlobalFunctions.getFormatMoney((currData + minchange).ToString(), xiaoShuLen);
                        }
                        else
                        {
                            textBox.Text = GlobalFunctions.getFormatMoney((currData - minchange).ToString(), xiaoShuLen);
                        }
                        if (GlobalFunctions.PaseDecimal(textBox.Text) == 0)
                        {
                            textBox.Text = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Steps the quantity by one. On an empty box only an up step acts, so a down step there
        /// does nothing. Otherwise 5 becomes 6 or 4, and a down step from 1 gives 0, which clears
        /// the box.
        /// </summary>
        private void numericUpDown_orderQuantity_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体老版委托数量上下变动操作");
                ZDNumericUpDown comboBox = sender as ZDNumericUpDown;
                if (comboBox != null)
                {
                    ZDTextBoxWithUpDown textBox = this.textBox_orderQuantity;
                    if (string.IsNullOrEmpty(textBox.Text))
                    {
                        int currValue = GlobalFunctions.PaseInt(textBox.Text);
                        if (comboBox.Value > GlobalFunctions.PaseDecimal(comboBox.Text))
                        {
                            textBox.Text = (currValue + 1).ToString();
                        }
                    }
                    else
                    {
                        int currValue = GlobalFunctions.PaseInt(textBox.Text);
                        if (comboBox.Value > GlobalFunctions.PaseDecimal(comboBox.Text))
                        {
                            textBox.Text = (currValue + 1).ToString();
                        }
                        else
                        {
                            textBox.Text = (currValue - 1).ToString();
                        }
                        if (GlobalFunctions.PaseDecimal(textBox.Text) == 0)
                        {
                            textBox.Text = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// True while the direction, price or quantity box has focus, so B, S and K typed into
        /// those boxes are not taken as trade shortcuts.
        /// </summary>
        public bool isInput()
        {
            try
            {
                if (textBox_direct.Focused || textBox_OrderPrice.Focused || textBox_orderQuantity.Focused)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }
        /// <summary>
        /// Key-up handler, also fed keys forwarded from the main form. Nothing happens unless this
        /// form is the active trade form. In quick mode, K leaves quick mode and other keys are
        /// matched against four configured quick keys. Outside quick mode, B and S place orders, K
        /// enters quick mode, and Tab or Enter move focus through the fields.
        /// </summary>
        private void FormTradeFuturesCNOld_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (checkBox_quick_order_futures.Checked && GlobalValues.activedTradeFormKey == GetFromKey())
                {
                    if (e.KeyCode == Keys.K)
                    {
                        GlobalFunctions.logOperation("国内期货交易窗体老版K键操作");
                        checkBox_quick_order_futures.Checked = false;
                        checkBox_quick_order_futures_Click(null, null);
                    }
                    else
                    {
                        // Each quick key setting is looked up in keybordMap first, then
                        // littleKeybordMap, so a name can match a main keyboard key or a keypad
                        // key. The four checks are independent, so two settings naming the same
                        // key send both quick orders.
                        string key = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_key_futurescn", GlobalValues.SelfParamSetConfig);
                        if (!key.Trim().Equals(""))
                        {
                            GlobalFunctions.logOperation("国内期货交易窗体老版快速下单键操作");
                            Keys ki = Keys.None;
                            if (GlobalValues.keybordMap.TryGetValue(key, out ki) && e.KeyCode == ki)
                            {
                                do_Quick("buy1");
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(key, out ki) && e.KeyCode == ki)
                            {
                                do_Quick("buy1");
                            }
                        }
                        string key1 = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_key_futurescn", GlobalValues.SelfParamSetConfig);
                        if (!key1.Trim().Equals(""))
                        {
                            GlobalFunctions.logOperation("国内期货交易窗体老版快速下单键操作");
                            Keys ki = Keys.None;
                            if (GlobalValues.keybordMap.TryGetValue(key1, out ki) && e.KeyCode == ki)
                            {
                                do_Quick("buy2");
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(key1, out ki) && e.KeyCode == ki)
                            {
                                do_Quick("buy2");
                            }
                        }
                        string key2 = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_key_futurescn", GlobalValues.SelfParamSetConfig);
                        if (!key2.Trim().Equals(""))
                        {
                            GlobalFunctions.logOperation("国内期货交易窗体老版快速下单键操作");
                            Keys ki = Keys.None;
                            if (GlobalValues.keybordMap.TryGetValue(key2, out ki) && e.KeyCode == ki)
                            {
                                do_Quick("sale1");
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(key2, out ki) && e.KeyCode == ki)
                            {
                                do_Quick("sale1");
                            }
                        }
                        string key3 = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_key_futurescn", GlobalValues.SelfParamSetConfig);
                        if (!key3.Trim().Equals(""))
                        {
                            GlobalFunctions.logOperation("国内期货交易窗体老版快速下单键操作");
                            Keys ki = Keys.None;
                            if (GlobalValues.keybordMap.TryGetValue(key3, out ki) && e.KeyCode == ki)
                            {
                                do_Quick("sale2");
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(key3, out ki) && e.KeyCode == ki)
                            {
                                do_Quick("sale2");
                            }
                        }
                    }
                }
                else if (!checkBox_quick_order_futures.Checked && GlobalValues.activedTradeFormKey == GetFromKey())
                {
                    if (e.KeyCode == Keys.B && !isInput())
                    {
                        GlobalFunctions.logOperation("国内期货交易窗体老版B键操作");
                        DoOrderBuy();
                    }
                    else if (e.KeyCode == Keys.S && !isInput())
                    {
                        GlobalFunctions.logOperation("国内期货交易窗体老版S键操作");
                        DoOrderSale();
                    }
                    else if (e.KeyCode == Keys.K && !isInput())
                    {
                        GlobalFunctions.logOperation("国内期货交易窗体老版K键操作");
                        checkBox_quick_order_futures.Checked = true;
                        checkBox_quick_order_futures_Click(null, null);
                    }
                    else if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
                    {
                        // This Tab or Enter is consumed once after a failed validation:
                        // doEnterFlag is reset, and focus stays where checkData put it.
                        if (!doEnterFlag)
                        {
                            doEnterFlag = true;
                            return;
                        }
                        // Focus order: exchange, commodity, contract, direction, KaiPing, order
                        // type, price, quantity, validity. From the validity box or any other
                        // control focus does not move, but the key is still marked handled.
                        if (this.comboBox_exchange.Focused)
                        {
                            this.comboBox_commondity.Focus();
                        }
                        else if (this.comboBox_commondity.Focused)
                        {
                            this.comboBox_contract.Focus();
                        }
                        else if (this.comboBox_contract.Focused)
                        {
                            this.textBox_direct.Focus();
                        }
                        else if (this.textBox_direct.Focused)
                        {
                            this.comboBox_KaiPing_Buy.Focus();
                        }
                        else if (this.comboBox_KaiPing_Buy.Focused)
                        {
                            this.comboBox_OrderType_TradeFutures_1.Focus();
                        }
                        else if (this.comboBox_OrderType_TradeFutures_1.Focused)
                        {
                            this.textBox_OrderPrice.Focus();
                        }
                        else if (this.textBox_OrderPrice.Focused)
                        {
                            this.textBox_orderQuantity.Focus();
                        }
                        else if (this.textBox_orderQuantity.Focused)
                        {
                            this.comboBox_ValidDate_TradeFutures_1.Focus();
                        }
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Places an order from configured settings in one keystroke. type is buy1, buy2, sale1 or
        /// sale2: the prefix sets the side, and the full value picks the order type and price
        /// settings. The quantity is the stock's default times the rate box, and the price comes
        /// from getFuturesQuickPrice. A KaiPing result other than opening sends closing orders
        /// through DoOrderPingCang instead of the prepared message.
        /// </summary>
        public void do_Quick(string type)
        {
            try
            {
                if (stock == null)
                {
                    return;
                }
                if (!GlobalFunctions.TradeLoginValidate(TradeType.FuturesInner))
                {
                    return;
                }
                NetInfo zjdmInfo = new NetInfo();
                // With InnerTradeFlag set, the account comes from getZiJinInfoByStockInfo.
                // Otherwise it comes from the first ZiJinDataListFuturesCNInner entry with the
                // stock's currency. Either way, no match shows Msg_Content_100160 with the
                // currency and stops.
                if (GlobalValues.InnerTradeFlag)
                {
                    ZiJinInfo zijin = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                    if (zijin == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stock.currencyNo }));
                        return;
                    }
                    zjdmInfo.accountNo = zijin.accountNo;
                }
                else
                {
                    var aInfo = GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault(p => p.currencyNo == stock.currencyNo);
                    if (aInfo == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stock.currencyNo }));
                        return;
                    }
                    zjdmInfo.accountNo = aInfo.userID;
                }
                zjdmInfo.exchangeCode = stock.jiaoyisuo;
                zjdmInfo.code = CommandCode.ORDER;
                zjdmInfo.todayCanUse = FormTradeFuturesCN.userType;
                if (GlobalValues.InnerTradeFlag)
                {
                    zjdmInfo.clientNo = GlobalValues.CurrentUserFutures;
                }
                else
                {
                    zjdmInfo.clientNo = GlobalValues.CurrentUserFuturesInner;
                }
                zjdmInfo.localSystemCode = GlobalFunctions.getNextLocalNumberFuturesCN();
                OrderInfo item = new OrderInfo();
                item.exchangeCode = stock.jiaoyisuo;
                item.code = stock.code;
                // Any other prefix is logged and dropped. A value that starts with buy or sale but
                // is none of the four names passes this check and leaves the order type and price
                // settings empty.
                if (type.StartsWith("buy"))
                {
                    item.buySale = "1";
                }
                else if (type.StartsWith("sale"))
                {
                    item.buySale = "2";
                }
                else
                {
                    GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                    return;
                }
                string OrderNumber = "0";
                string price = "";
                string orderType = "";
                if (type == "buy1")
                {
                    OrderNumber = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_BUY, false);
                    orderType = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                    price = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_DuiJiabuy_Num_futurescn", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "buy2")
                {
                    OrderNumber = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_BUY, false);
                    orderType = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                    price = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_GuaPanbuy_Num_futurescn", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale1")
                {
                    OrderNumber = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_SALE, false);
                    orderType = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                    price = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_DuiJiasale_Num_futurescn", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale2")
                {
                    OrderNumber = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_SALE, false);
                    orderType = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                    price = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_GuaPansale_Num_futurescn", GlobalValues.SelfParamSetConfig);
                }
                //计算倍数
                if (string.IsNullOrEmpty(textBox_quickorder_rate.Text))
                {
                    textBox_quickorder_rate.Text = "1";
                }
                if (GlobalFunctions.PaseDecimal(textBox_quickorder_rate.Text) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100420", null));
                    textBox_quickorder_rate.Focus();
                    return;
                }
                // Quantity is ChinaRound(rate × default quantity, 0), cast to int. Example: a rate
                // of 2 and a default of 3 give 6. A product that rounds to 0 stops with
                // Msg_Content_100039.
                OrderNumber = ((int)(GlobalFunctions.ChinaRound(GlobalFunctions.PaseDecimal(textBox_quickorder_rate.Text) * GlobalFunctions.PaseInt(OrderNumber), 0))).ToString();
                if (OrderNumber == "0")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039", null));
                    textBox_quickorder_rate.Focus();
                    return;
                }
                item.orderNumber = OrderNumber.ToString();
                // An empty price from getFuturesQuickPrice is only logged; the user sees no
                // message.
                string orderPrice = GlobalFunctions.getFuturesQuickPrice(stock, type, price);
                if (orderPrice == "")
                {
                    GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                    return;
                }
                item.orderPrice = orderPrice;
                item.priceType = orderType;
                item.FIsRiskOrder = "C";
                item.accountNo = zjdmInfo.accountNo;
                item.validDate = "1";
                item.userId = zjdmInfo.clientNo;
                // KaiPing is chosen automatically for the side and quantity. Only the opening
                // result is sent as the prepared single message; any other result is split against
                // the live holding by DoOrderPingCang.
                item.addReduce = GlobalFunctions.setKaiPingByStockInfo(stock, GlobalFunctions.getBuySaleByCode(item.buySale), GlobalConstants.TRADE_KAIPING_AUTO, item.orderNumber);
                zjdmInfo.infoT = item.MyToString();
                if (item.addReduce != GlobalConstants.TRADE_KAIPING_KAICANG)
                {
                    DoOrderPingCang(zjdmInfo.accountNo, GlobalFunctions.getBuySaleByCode(item.buySale), item.orderNumber, item.orderPrice);
                }
                else
                {
                    InfoData sendInfo = new InfoData();
                    sendInfo.Info = zjdmInfo;
                    if (GlobalValues.InnerTradeFlag)
                    {
                        sendInfo.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                    }
                    else
                    {
                        sendInfo.InfoType = InfoType.TradeFuturesInner_Send_OrderInfo;
                    }
                    InfoHandler(this, new InfoEvent(sendInfo));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Turns one closing request into at most two orders against the holding for stock.code in
        /// ChiCangDataCNList. A buy closes the sale-side holding and a sale closes the buy-side
        /// holding. Where isSupportPingJin holds and todayHold is non-zero, the todayHold part goes
        /// first with kaiping "3" and the rest with "2". Otherwise one order with "2" is sent,
        /// capped at the total. Every order uses price type "1" and the caller's price.
        /// </summary>
        private void DoOrderPingCang(string accountNo, string BuySale, string orderNum, string orderPrice)
        {
            try
            {
                string localNo = "";
                string OrderCommand = "";
                string buySale = "";
                string orderNumber = "";
                string priceTypeDo = "";
                string priceType = "";
                int pingJingLen = 0;
                // No null check follows. When no holding row matches, the first field read throws,
                // the catch logs it, and no order is sent.
                HoldInfoInner holdinfo = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => p.code == stock.code);
                string currTradeType = FormTradeFuturesCNOld.userType;
                string userId = GlobalValues.CurrentUserFuturesInner;
                OrderCommand = CommandCode.ORDER;
                priceType = "1"; 
                // pingJingLen from getGuaDanPingJinNum is subtracted from todayHold before
                // todayHold is compared with the requested quantity.
                pingJingLen = GlobalFunctions.getGuaDanPingJinNum(stock, BuySale);
                if (BuySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    if (holdinfo.todayHoldSaleNumber > 0 && GlobalFunctions.isSupportPingJin(holdinfo.jiaoyisuo_code))
                    {
                        localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                        buySale = "1";
                        priceTypeDo = "3";
                        // Example: a buy of 5 with todayHoldSaleNumber 3, pingJingLen 1 and total
                        // 10. 3 − 1 = 2 is below 5, so a first order of 2 goes with "3". The total
                        // exceeds 3 and covers 5, so the second order is 5 − 3 + 1 = 3 with "2",
                        // making 5 in all. With a total of 4, the second is 4 − 3 + 1 = 2, so 4
                        // are sent.
                        if (holdinfo.todayHoldSaleNumber - pingJingLen >= GlobalFunctions.PaseInt(orderNum))
                        {
                            orderNumber = orderNum;
                            Order(accountNo, OrderCommand, localNo, buySale, orderPrice, orderNumber, priceType, currTradeType, priceTypeDo);
                        }
                        else
                        {
                            orderNumber = (holdinfo.todayHoldSaleNumber - pingJingLen).ToString();
                            // When the todayHold remainder is exactly zero, the first order is
                            // skipped; the test compares the string with "0".
                            if (orderNumber != "0")
                            {
                                Order(accountNo, OrderCommand, localNo, buySale, orderPrice, orderNumber, priceType, currTradeType, priceTypeDo);
                            }
                            if (holdinfo.totalHoldSaleNumber > holdinfo.todayHoldSaleNumber)
                            {
                                localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                                buySale = "1";
                                priceTypeDo = "2";
                                if (holdinfo.totalHoldSaleNumber >= GlobalFunctions.PaseInt(orderNum))
                                {
                                    orderNumber = (GlobalFunctions.PaseInt(orderNum) - holdinfo.todayHoldSaleNumber + pingJingLen).ToString();
                                }
                                else
                                {
                                    orderNumber = (holdinfo.totalHoldSaleNumber - holdinfo.todayHoldSaleNumber + pingJingLen).ToString();
                                }
                                Order(accountNo, OrderCommand, localNo, buySale, orderPrice, orderNumber, priceType, currTradeType, priceTypeDo);
                            }
                        }
                    }
                    else
                    {
                        // Without the todayHold split, a buy of 7 against a total sale holding of
                        // 4 sends one order of 4. A total of 0 sends nothing.
                        if (holdinfo.totalHoldSaleNumber > 0)
                        {
                            localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                            buySale = "1";
                            priceTypeDo = "2";
                            if (holdinfo.totalHoldSaleNumber >= GlobalFunctions.PaseInt(orderNum))
                            {
                                orderNumber = orderNum;
                            }
                            else
                            {
                                orderNumber = holdinfo.totalHoldSaleNumber.ToString();
                            }
                            Order(accountNo, OrderCommand, localNo, buySale, orderPrice, orderNumber, priceType, currTradeType, priceTypeDo);
                        }
                    }
                }
                else
                {
                    // Mirror of the buy branch for a sale. It closes todayHoldBuyNumber and
                    // totalHoldBuyNumber with the same two-order split and the same pingJingLen
                    // adjustment.
                    if (holdinfo.todayHoldBuyNumber > 0 && GlobalFunctions.isSupportPingJin(holdinfo.jiaoyisuo_code))
                    {
                        localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                        buySale = "2";
                        priceTypeDo = "3";
                        if (holdinfo.todayHoldBuyNumber - pingJingLen >= GlobalFunctions.PaseInt(orderNum))
                        {
                            orderNumber = orderNum;
                            Order(accountNo, OrderCommand, localNo, buySale, orderPrice, orderNumber, priceType, currTradeType, priceTypeDo);
                        }
                        else
                        {
                            orderNumber = (holdinfo.todayHoldBuyNumber - pingJingLen).ToString();
                            if (orderNumber != "0")
                            {
                                Order(accountNo, OrderCommand, localNo, buySale, orderPrice, orderNumber, priceType, currTradeType, priceTypeDo);
                            }
                            if (holdinfo.totalHoldBuyNumber > holdinfo.todayHoldBuyNumber)
                            {
                                localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                                buySale = "2";
                                priceTypeDo = "2";
                                if (holdinfo.totalHoldBuyNumber >= GlobalFunctions.PaseInt(orderNum))
                                {
                                    orderNumber = (GlobalFunctions.PaseInt(orderNum) - holdinfo.todayHoldBuyNumber + pingJingLen).ToString();
                                }
                                else
                                {
                                    orderNumber = (holdinfo.totalHoldBuyNumber - holdinfo.todayHoldBuyNumber + pingJingLen).ToString();
                                }
                                Order(accountNo, OrderCommand, localNo, buySale, orderPrice, orderNumber, priceType, currTradeType, priceTypeDo);
                            }
                        }
                    }
                    else
                    {
                        if (holdinfo.totalHoldBuyNumber > 0)
                        {
                            localNo = GlobalFunctions.getNextLocalNumberFuturesCN();
                            buySale = "2";
                            priceTypeDo = "2";
                            if (holdinfo.totalHoldBuyNumber >= GlobalFunctions.PaseInt(orderNum))
                            {
                                orderNumber = orderNum;
                            }
                            else
                            {
                                orderNumber = holdinfo.totalHoldBuyNumber.ToString();
                            }
                            Order(accountNo, OrderCommand, localNo, buySale, orderPrice, orderNumber, priceType, currTradeType, priceTypeDo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Builds and raises one order message for the current stock. userType "2" has its own
        /// account handling, switched by isTradeStockCN. Every other value uses the given account
        /// and a client number from GetUserIdByUserType. kaiping goes into addReduce, validity is
        /// fixed to "1", and InnerTradeFlag selects the message type.
        /// </summary>
        public void Order(string accountNo, string orderCommand, string localNo, string buySale, string orderPrice, string orderVol, string priceType, string userType, string kaiping = "")
        {
            try
            {
                NetInfo orderInfo = new NetInfo();
                if (userType == "2")//股票下单 
                {
                    if (GlobalValues.isTradeStockCN)
                    {
                        orderInfo.accountNo = accountNo;
                        orderInfo.clientNo = GlobalFunctions.GetUserIdByUserType(userType);
                    }
                    else
                    {
                        orderInfo.accountNo = GlobalValues.CurrentUserStockCN;
                        orderInfo.clientNo = userType;
                    }
                }
                else
                {
                    orderInfo.accountNo = accountNo;
                    orderInfo.clientNo = GlobalFunctions.GetUserIdByUserType(userType);
                }
                orderInfo.exchangeCode = stock.jiaoyisuo;
                orderInfo.code = orderCommand;
                orderInfo.todayCanUse = FormTradeFuturesCN.userType;
                orderInfo.localSystemCode = localNo;
                OrderInfo item = new OrderInfo();
                // For MarketType_StockAM stocks the exchange code is left off the order body. The
                // outer NetInfo always carries it.
                if (stock.MarketType != GlobalConstants.MarketType_StockAM)
                {
                    item.exchangeCode = stock.jiaoyisuo;
                }
                item.code = stock.code;
                item.buySale = buySale;
                item.orderNumber = orderVol;
                item.orderPrice = orderPrice;
                item.priceType = priceType;
                item.FIsRiskOrder = "C";
                item.accountNo = orderInfo.accountNo;
                item.validDate = "1";
                item.addReduce = kaiping;
                item.userId = GlobalFunctions.GetUserIdByUserType(userType);
                orderInfo.infoT = item.MyToString();
                InfoData sendInfo = new InfoData();
                sendInfo.Info = orderInfo;
                if (GlobalValues.InnerTradeFlag)
                {
                    sendInfo.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                }
                else
                {
                    sendInfo.InfoType = InfoType.TradeFuturesInner_Send_OrderInfo;
                }
                InfoHandler(this, new InfoEvent(sendInfo));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Validates the form before DoOrderBuy or DoOrderSale builds an order; buySaleFlag is "1"
        /// for buy and "2" for sale. Checks run in a fixed order. The first failure shows a
        /// message, usually focuses the offending control, and returns false. Any exception also
        /// returns false. It may rewrite the direction box when automatic direction is on.
        /// </summary>
        private bool checkData(string buySaleFlag)
        {
            try
            {
                if (GlobalValues.InnerTradeFlag)
                {
                    if (!GlobalFunctions.TradeLoginValidate(TradeType.FuturesInner))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!GlobalFunctions.TradeLoginValidate(TradeType.FuturesInner))
                    {
                        return false;
                    }
                }
                // Index 0 is the placeholder row, so it means no contract has been chosen.
                if (comboBox_contract.SelectedIndex == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100036", null));
                    comboBox_contract.Focus();
                    return false;
                }
                UseContract heyue = this.comboBox_contract.SelectedItem as UseContract;
                // The fund account test matches the lookup DoOrderBuy and DoOrderSale later use in
                // InnerTradeFlag mode. Outside that mode it is keyed by the contract's
                // CommodityFCurrencyNo.
                if (GlobalValues.InnerTradeFlag)
                {
                    if (GlobalFunctions.getZiJinInfoByStockInfo(stock) == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { heyue.CommodityFCurrencyNo }));
                        comboBox_contract.Focus();
                        return false;
                    }
                }
                else
                {
                    if (GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault(p=>p.currencyNo == heyue.CommodityFCurrencyNo) == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { heyue.CommodityFCurrencyNo }));
                        comboBox_contract.Focus();
                        return false;
                    }
                }
                if (string.IsNullOrEmpty(textBox_direct.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100171", null));
                    textBox_direct.Focus();
                    return false;
                }
                string buySale = textBox_direct.Text;
                // A direction box that disagrees with the button pressed is flipped when
                // common_order_auto_direct_flag is "1" and rejected otherwise. Example: the box
                // shows buy, the sale button is pressed, and the flag is "1". The box becomes sale
                // in the sale colour and validation continues.
                if ((buySale == GlobalConstants.TRADE_BUYSALE_BUY && buySaleFlag == "2") || (buySale == GlobalConstants.TRADE_BUYSALE_SALE && buySaleFlag == "1"))
                {
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_auto_direct_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            buySale = GlobalConstants.TRADE_BUYSALE_SALE;
                            textBox_direct.ForeColor = GlobalValues.saleForeColor;
                        }
                        else
                        {
                            buySale = GlobalConstants.TRADE_BUYSALE_BUY;
                            textBox_direct.ForeColor = GlobalValues.buyForeColor;
                        }
                        textBox_direct.Text = buySale;
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100167", null));
                        textBox_direct.Focus();
                        return false;
                    }
                }

                // The selected order type and validity values must be a combination that
                // checkIsSupportOrderType accepts for the stock's exchange and commodity.
                if (!GlobalFunctions.checkIsSupportOrderType(this.stock.jiaoyisuo, this.stock.commodityNo
                    , this.comboBox_OrderType_TradeFutures_1.SelectedValue.ToString(), this.comboBox_ValidDate_TradeFutures_1.SelectedValue.ToString()))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100062", null));
                    comboBox_OrderType_TradeFutures_1.Focus();
                    return false;
                }
                Decimal pricedata = 0;
                StockInfo minfoData = stock;
                // Reference price for the tick. It uses the current price first. A buy then tries
                // the sale price and then the buy price; a sale tries the buy price and then the
                // sale price. The old trade price is the last resort. It only feeds
                // getMinPriceChange; the order price itself comes from the box.
                Decimal currPrice = GlobalFunctions.PaseDecimal(minfoData.currPrice);
                if (currPrice == 0)
                {
                    if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        currPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(minfoData.salePrice));
                    }
                    else
                    {
                        currPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(minfoData.buyPrice));
                    }
                    if (currPrice == 0)
                    {
                        if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            currPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(minfoData.buyPrice));
                        }
                        else
                        {
                            currPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(minfoData.salePrice));
                        }
                    }
                    if (currPrice == 0)
                    {
                        currPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(minfoData.oldTradePrice));
                    }
                }
                Decimal minjump = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(currPrice.ToString(), minfoData, true));
                // A price is required and parsed only for order type indices 0 and 2. For other
                // types any entered price is not checked here, and pricedata stays 0 when passed
                // to checkOrderPrice.
                if (this.textBox_OrderPrice.Text.Trim().Equals(""))
                {
                    if (comboBox_OrderType_TradeFutures_1.SelectedIndex == 0 || comboBox_OrderType_TradeFutures_1.SelectedIndex == 2)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037", null));
                        textBox_OrderPrice.Focus();
                        return false;
                    }
                }
                else if (comboBox_OrderType_TradeFutures_1.SelectedIndex == 0 || comboBox_OrderType_TradeFutures_1.SelectedIndex == 2)
                {
                    if (!decimal.TryParse(textBox_OrderPrice.Text.Trim(), out pricedata))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100175", null));
                        textBox_OrderPrice.Focus();
                        return false;
                    }
                    // The price must be a whole number of ticks. Example: with a tick of 0.2,
                    // 3500.4 leaves remainder 0 and passes, while 3500.5 leaves 0.1 and is
                    // rejected with Msg_Content_100174 after logging the values. A tick of 0 makes
                    // the modulo throw, which ends in the catch returning false.
                    if (pricedata % minjump != 0)
                    {
                        GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍.委托价格=" + pricedata + ";最小跳点=" + minjump + ";行情价格=" + currPrice + ";合约跳点=" + minfoData.minPriceChange);
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174", null));
                        textBox_OrderPrice.Focus();
                        return false;
                    }
                    // Zero and negative prices are refused, except for product types S and D.
                    if (minfoData.productType != "S" && minfoData.productType != "D" && pricedata <= 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038", null));
                        textBox_OrderPrice.Focus();
                        return false;
                    }
                }
                if (!TradeUtils.checkOrderPrice(stock, pricedata))
                {
                    textBox_OrderPrice.Focus();
                    return false;
                }
                if (textBox_orderQuantity.Text.Trim() == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012", null));
                    textBox_orderQuantity.Focus();
                    return false;
                }
                if (GlobalFunctions.PaseInt(textBox_orderQuantity.Text.Trim()) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039", null));
                    textBox_orderQuantity.Focus();
                    return false;
                }
                // Both closing KaiPing choices need a holding row. PINGJIN also needs
                // isSupportPingJin for the exchange and at least one todayHold lot on the side
                // being closed. PINGCANG needs at least one lot in the total. The automatic and
                // opening choices skip this block.
                if (this.comboBox_KaiPing_Buy.Text == GlobalConstants.TRADE_KAIPING_PINGCANG || this.comboBox_KaiPing_Buy.Text == GlobalConstants.TRADE_KAIPING_PINGJIN)
                {
                    HoldInfoInner holdinfo = GlobalValues.ChiCangDataCNList.FirstOrDefault(p => p.code == stock.code);
                    if (holdinfo == null) 
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100034", null));
                        return false;
                    }
                    if (this.comboBox_KaiPing_Buy.Text == GlobalConstants.TRADE_KAIPING_PINGJIN)
                    {
                        if (GlobalFunctions.isSupportPingJin(stock.jiaoyisuo))
                        {
                            if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                if (holdinfo.todayHoldSaleNumber < 1)
                                {
                                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100518", null));
                                    return false;
                                }
                            }
                            else if (holdinfo.todayHoldBuyNumber < 1)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100518", null));
                                return false;
                            }
                        }
                        else
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100517", null));
                            return false;
                        }
                    }
                    else
                    {
                        if (buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            if (holdinfo.totalHoldSaleNumber < 1)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100519", null));
                                return false;
                            }
                        }
                        else if (holdinfo.totalHoldBuyNumber < 1)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100519", null));
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }
        /// <summary>
        /// Sends a buy from the form fields after checkData("1"). KaiPing AUTO is resolved by
        /// setKaiPingByStockInfo for the entered quantity. When common_order_notice_flag is "1", a
        /// summary must be confirmed, and Cancel drops the order. An opening result goes out as one
        /// message and clears the fields unless common_order_keep_data_flag is "1". Other results
        /// go to DoOrderPingCang and keep the fields.
        /// </summary>
        private void DoOrderBuy()
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体老版下买单操作");
                if (checkData("1"))
                {
                    NetInfo zjInfo = new NetInfo();
                    if (GlobalValues.InnerTradeFlag)
                    {
                        // checkData has already confirmed that getZiJinInfoByStockInfo finds an
                        // account in this mode.
                        zjInfo.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    }
                    else
                    {
                        // Without InnerTradeFlag, the first fund row with the stock's currency
                        // supplies the account. If none matches, accountNo stays unset.
                        foreach (var zjItem in GlobalValues.ZiJinDataListFuturesCNInner)
                        {
                            if (zjItem.currencyNo == stock.currencyNo)
                            {
                                zjInfo.accountNo = zjItem.userID;
                                break;
                            }
                        }
                    }
                    zjInfo.code = CommandCode.ORDER;
                    if (GlobalValues.InnerTradeFlag)
                    {
                        zjInfo.clientNo = GlobalValues.CurrentUserFutures;
                    }
                    else
                    {
                        zjInfo.clientNo = GlobalValues.CurrentUserFuturesInner;
                    }
                    zjInfo.todayCanUse = FormTradeFuturesCN.userType;
                    zjInfo.exchangeCode = stock.jiaoyisuo;
                    zjInfo.localSystemCode = GlobalFunctions.getNextLocalNumberFuturesCN();
                    OrderInfo item = new OrderInfo();
                    item.exchangeCode = stock.jiaoyisuo;
                    item.code = stock.code;
                    item.orderNumber = this.textBox_orderQuantity.Text;
                    item.orderPrice = this.textBox_OrderPrice.Text;
                    item.priceType = (this.comboBox_OrderType_TradeFutures_1.SelectedItem as ComboboxInfo).value;
                    item.validDate = (this.comboBox_ValidDate_TradeFutures_1.SelectedItem as ComboboxInfo).value;
                    item.buySale = "1";
                    item.FIsRiskOrder = "C";
                    item.addReduce = this.comboBox_KaiPing_Buy.Text;
                    if (item.addReduce == GlobalConstants.TRADE_KAIPING_AUTO)
                    {
                        item.addReduce = GlobalFunctions.setKaiPingByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_BUY, GlobalConstants.TRADE_KAIPING_AUTO, item.orderNumber);
                    }
                    item.accountNo = zjInfo.accountNo;
                    item.userId = zjInfo.clientNo;
                    zjInfo.infoT = item.MyToString();
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        CommonClassLib.UseContract contract = GlobalFunctions.getContractInfoFuturesInner(item.code);
                        string msg = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin", null);
                        msg = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin", null) + "\r\n\r\n";
                        msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Name_1", null) + stock.name + "\r\n";
                        msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Code_1", null) + item.code + "\r\n";
                        msg += "    " + GlobalFunctions.getTxtByKey("Common_label_kaiping_1", null) + item.addReduce + "\r\n";
                        msg += "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale", null) + GlobalFunctions.getBuySaleByCode(item.buySale) + "\r\n";
                        msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderType_1", null) + this.comboBox_OrderType_TradeFutures_1.Text + "\r\n";
                        // The summary shows the order price for price types "1" and "3" and the
                        // trigger price for "4" and "3", so type "3" shows both.
                        if (item.priceType == "1" || item.priceType == "3")
                        {
                            msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1", null) + item.orderPrice + "\r\n";
                        }
                        if (item.priceType == "4" || item.priceType == "3")
                        {
                            msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_TriggerPrice_1", null) + item.triggerPrice + "\r\n";
                        }
                        msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1", null) + item.orderNumber + "\r\n";
                        msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Date_1", null) + GlobalFunctions.getValidateByCode(item.validDate) + "\r\n";
                        msg += "\r\n" + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End", null);
                        if (MessageBox.Show(msg, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title", null), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    if (item.addReduce != GlobalConstants.TRADE_KAIPING_KAICANG)
                    {
                        DoOrderPingCang(zjInfo.accountNo, GlobalConstants.TRADE_BUYSALE_BUY, item.orderNumber, item.orderPrice);
                    }
                    else
                    {
                        InfoData sendInfo = new InfoData();
                        sendInfo.Info = zjInfo;
                        if (GlobalValues.InnerTradeFlag)
                        {
                            sendInfo.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                        }
                        else
                        {
                            sendInfo.InfoType = InfoType.TradeFuturesInner_Send_OrderInfo;
                        }
                        InfoHandler(this, new InfoEvent(sendInfo));
                        if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                        {
                            clearOrderData();
                        }
                    }
                }
                else
                {
                    doEnterFlag = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Resets the entry fields after a sent order: first order type and validity, empty price
        /// and quantity, direction buy. Exchange, commodity, contract and KaiPing keep their
        /// selection.
        /// </summary>
        public void clearOrderData()
        {
            try
            {
                this.comboBox_OrderType_TradeFutures_1.SelectedIndex = 0;
                this.comboBox_ValidDate_TradeFutures_1.SelectedIndex = 0;
                this.textBox_orderQuantity.Text = "";
                this.textBox_OrderPrice.Text = "";
                this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void panel_buttonBuy_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                DoOrderBuy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Sale counterpart of DoOrderBuy. It validates with "2", sets side "2", resolves AUTO
        /// KaiPing for the sale direction, and sends closing requests to DoOrderPingCang with the
        /// sale direction.
        /// </summary>
        private void DoOrderSale()
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体老版下卖单操作");
                if (checkData("2"))
                {
                    NetInfo zjInfo = new NetInfo();
                    if (GlobalValues.InnerTradeFlag)
                    {
                        zjInfo.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    }
                    else
                    {
                        foreach (var zjItem in GlobalValues.ZiJinDataListFuturesCNInner)
                        {
                            if (zjItem.currencyNo == stock.currencyNo)
                            {
                                zjInfo.accountNo = zjItem.userID;
                                break;
                            }
                        }
                    }
                    zjInfo.code = CommandCode.ORDER;
                    if (GlobalValues.InnerTradeFlag)
                    {
                        zjInfo.clientNo = GlobalValues.CurrentUserFutures;
                    }
                    else
                    {
                        zjInfo.clientNo = GlobalValues.CurrentUserFuturesInner;
                    }
                    zjInfo.todayCanUse = FormTradeFuturesCN.userType;
                    zjInfo.exchangeCode = stock.jiaoyisuo;
                    zjInfo.localSystemCode = GlobalFunctions.getNextLocalNumberFuturesCN();
                    OrderInfo item = new OrderInfo();
                    item.exchangeCode = stock.jiaoyisuo;
                    item.code = stock.code;
                    item.orderNumber = this.textBox_orderQuantity.Text;
                    item.orderPrice = this.textBox_OrderPrice.Text;
                    item.priceType = (this.comboBox_OrderType_TradeFutures_1.SelectedItem as ComboboxInfo).value;
                    item.validDate = (this.comboBox_ValidDate_TradeFutures_1.SelectedItem as ComboboxInfo).value;
                    item.buySale = "2";
                    item.FIsRiskOrder = "C";
                    item.addReduce = this.comboBox_KaiPing_Buy.Text;
                    if (item.addReduce == GlobalConstants.TRADE_KAIPING_AUTO)
                    {
                        item.addReduce = GlobalFunctions.setKaiPingByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_SALE, GlobalConstants.TRADE_KAIPING_AUTO, item.orderNumber);
                    }
                    item.accountNo = zjInfo.accountNo;
                    item.userId = zjInfo.clientNo;
                    zjInfo.infoT = item.MyToString();
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        CommonClassLib.UseContract contract = GlobalFunctions.getContractInfoFuturesInner(item.code);
                        string msg = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin", null);
                        msg = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin", null) + "\r\n\r\n";
                        msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Name_1", null) + stock.name + "\r\n";
                        msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Code_1", null) + item.code + "\r\n";
                        msg += "    " + GlobalFunctions.getTxtByKey("Common_label_kaiping_1", null) + item.addReduce + "\r\n";
                        msg += "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale", null) + GlobalFunctions.getBuySaleByCode(item.buySale) + "\r\n";
                        msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderType_1", null) + this.comboBox_OrderType_TradeFutures_1.Text + "\r\n";
                        if (item.priceType == "1" || item.priceType == "3")
                        {
                            msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1", null) + item.orderPrice + "\r\n";
                        }
                        if (item.priceType == "4" || item.priceType == "3")
                        {
                            msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_TriggerPrice_1", null) + item.triggerPrice + "\r\n";
                        }
                        msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1", null) + item.orderNumber + "\r\n";
                        msg += "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_Date_1", null) + GlobalFunctions.getValidateByCode(item.validDate) + "\r\n";
                        msg += "\r\n" + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End", null);
                        if (MessageBox.Show(msg, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title", null), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    if (item.addReduce != GlobalConstants.TRADE_KAIPING_KAICANG)
                    {
                        DoOrderPingCang(zjInfo.accountNo, GlobalConstants.TRADE_BUYSALE_SALE, item.orderNumber, item.orderPrice);
                    }
                    else
                    {
                        InfoData sendInfo = new InfoData();
                        sendInfo.Info = zjInfo;
                        if (GlobalValues.InnerTradeFlag)
                        {
                            sendInfo.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                        }
                        else
                        {
                            sendInfo.InfoType = InfoType.TradeFuturesInner_Send_OrderInfo;
                        }
                        InfoHandler(this, new InfoEvent(sendInfo));
                        if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                        {
                            clearOrderData();
                        }
                    }
                }
                else
                {
                    doEnterFlag = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void panel_buttonSale_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                DoOrderSale();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Undoes what initData and activation registered: the active trade key, the global form
        /// reference, the host registry entry under AddKey, and the history-clear callback.
        /// </summary>
        private void FormTradeFuturesCNOld_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体老版关闭操作");
                GlobalValues.activedTradeFormKey = -1;
                GlobalValues.FormTradeFuturesCN = null;
                GlobalFunctions.RemoveForm(AddKey);
                GlobalFunctions.RegisterHistoryLoginInfoClear(GlobalValues_HistoryLoginInfoClear, false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Called when this form becomes the visible one. It does nothing when linkage is off, or
        /// when the form floats and is neither its pane's active content nor activated. In trade
        /// model 1 it claims the active key and broadcasts with SynchroForm. It then adopts a newer
        /// global selection, reloads follow price from settings, and refreshes the fields through
        /// doWinActive.
        /// </summary>
        public void WindowActived()
        {
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                if (IsFloat && FloatPane.ActiveContent != this && !IsActivated)
                {
                    return;
                }
                this.Focus();

                if (GlobalValues.CurrentTradeModel == 1)
                {
                    GlobalValues.activedTradeFormKey = GetFromKey();
                    GlobalValues.FormTradeFuturesCN = this;
                    SynchroForm();
                }
                // Reference comparison: a different StockInfo object with the same code still
                // triggers initDataByCode.
                if (stock != GlobalValues.currSelectedStockInfo && GlobalValues.currSelectedStockInfo != null)
                {
                    initDataByCode(GlobalValues.currSelectedStockInfo.code);
                }
                showLogin();
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_FollowPrice.Checked = true;
                }
                else
                {
                    checkBox_FollowPrice.Checked = false;
                }
                updateFollowPrice();
                doWinActive();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 同步窗体和账户
        /// </summary>
        public void SynchroForm()
        {
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                // Same re-entry guard as SynchroStockInfo, using needSynForm; the payload is this
                // form's key.
                if (InfoHandler != null && GlobalValues.needSynForm)
                {
                    GlobalValues.needSynForm = false;
                    InfoData iData = new InfoData();
                    iData.InfoType = InfoType.Common_SynchroForm;
                    iData.Info = this.GetFromKey();
                    InfoHandler(this, new InfoEvent(iData));
                    GlobalValues.needSynForm = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                GlobalValues.needSynForm = true;
            }
        }
        public void changeSearchTabDisplay()
        {
            try
            {
                // Calls changeTabDisplay on each loaded form whose key is 1004 to 1008, cast to
                // the search form type that each branch pairs with that key. Forms with any other
                // key are skipped.
                foreach (var item in GlobalValues.LoadFormList)
                {
                    if (item.Value.GetFromKey() == 1004)
                    {
                        (item.Value as search.FormSearchOrder).changeTabDisplay();
                    }
                    else if (item.Value.GetFromKey() == 1005)
                    {
                        (item.Value as search.FormSearchGuaDan).changeTabDisplay();
                    }
                    else if (item.Value.GetFromKey() == 1006)
                    {
                        (item.Value as search.FormSearchFill).changeTabDisplay();
                    }
                    else if (item.Value.GetFromKey() == 1007)
                    {
                        (item.Value as search.FormSearchHold).changeTabDisplay();
                    }
                    else if (item.Value.GetFromKey() == 1008)
                    {
                        (item.Value as search.FormSearchAccount).changeTabDisplay();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormTradeFuturesCNOld_Activated(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体老版激活操作");
                // Any activation makes this form the keyboard target checked by
                // FormTradeFuturesCNOld_KeyUp.
                GlobalValues.activedTradeFormKey = GetFromKey();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Quick mode locks price and quantity and shows the rate panel; leaving it unlocks both
        /// and hides the panel. Code that sets Checked directly calls this with null arguments,
        /// because setting Checked from code does not raise Click.
        /// </summary>
        private void checkBox_quick_order_futures_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体老版快速下单操作");
                bool isReadOnly = this.checkBox_quick_order_futures.Checked;
                this.textBox_OrderPrice.textBox.IsLock = isReadOnly;
                this.textBox_orderQuantity.textBox.IsLock = isReadOnly;
                this.panel_quickorder_num.Visible = isReadOnly;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void checkBox_FollowPrice_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体老版跟价选择操作");
                // Saves the choice as "1" or "0" before refreshing, so WindowActived and
                // initFollowPrice read the same state back.
                GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", this.checkBox_FollowPrice.Checked ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                updateFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 更新跟价，如果不是跟价，则无动作
        /// </summary>
        private void updateFollowPrice()
        {
            try
            {
                // Callers may be off the UI thread. Invoke runs the update there and waits for it.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        updateFollowPriceReal();
                    }));
                }
                else
                {
                    updateFollowPriceReal();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 更新跟价
        /// </summary>
        private void updateFollowPriceReal()
        {
            try
            {
                // With follow price on, a buy takes the sale price and a sale takes the buy price.
                // With it off, with no stock, or with any other direction text, the price box is
                // left alone.
                if (this.stock != null)
                {
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY && this.checkBox_FollowPrice.Checked)
                    {
                        this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                    }
                    else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE && this.checkBox_FollowPrice.Checked)
                    {
                        this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void updateMarketPrice(StockInfo stockInfo, MarketInfo marketData)
        {
            try
            {
                // A missing stock or tick, or a stock whose displayFlag is false, goes to
                // clearLblPrice instead of refreshing the follow price.
                if (stockInfo == null || marketData == null || !stockInfo.displayFlag)
                {
                    clearLblPrice();
                    return;
                }

                updateFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void clearLblPrice()
        {
        }

        /// <summary>
        /// Mouse-up on this label, or on the two buy labels below, places a buy through DoOrderBuy,
        /// as the buy button does.
        /// </summary>
        private void label_buyPrice_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderBuy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void label_buy_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderBuy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void label_lineBuy_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderBuy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Mouse-up on this label, or on the two sale labels below, places a sale through
        /// DoOrderSale.
        /// </summary>
        private void label_sale_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderSale();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void label_salePrice_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderSale();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void label_lineSale_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                DoOrderSale();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Prepares an order that closes the given holding. It switches stock when the holding is
        /// for another code and selects the matching exchange, commodity and contract. Direction is
        /// opposite the held side, price is the opposite quote, and quantity is the total on the
        /// side being closed. Example: total buy 5, todayHold buy 2, on an exchange where
        /// isSupportPingJin holds: sale, 2 lots, KaiPing index 3.
        /// </summary>
        public void fillHoldData(HoldInfoInner chicang)
        {
            try
            {
                if (chicang == null)
                {
                    return;
                }
                if (this.stock == null || this.stock.code != chicang.code)
                {
                    this.stock = GlobalFunctions.getStockInfoFuturesInner(chicang.code);
                }
                BaseLib.Bean.JiaoYiSuoInfo jiaoyi = GlobalValues.ExchangeList.FirstOrDefault(p => p.code == stock.jiaoyisuo);
                if (jiaoyi != null)
                {
                    this.comboBox_exchange.SelectedItem = jiaoyi;
                }
                if (GlobalValues.CommondityDataDicFuturesInner.ContainsKey(stock.commodityNo))
                {
                    CommonClassLib.UseContract commondity = GlobalValues.CommondityDataDicFuturesInner[stock.commodityNo];
                    this.comboBox_commondity.SelectedItem = commondity;
                }
                if (GlobalValues.ContractDataDicFuturesInner.ContainsKey(stock.code))
                {
                    CommonClassLib.UseContract contract = GlobalValues.ContractDataDicFuturesInner[stock.code];
                    this.comboBox_contract.SelectedItem = contract;
                }
                // When both sides hold lots, the buy side wins and the direction becomes sale.
                if (chicang.totalHoldBuyNumber > 0)
                {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    this.textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                else
                {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                //委托类型，限价
                this.comboBox_OrderType_TradeFutures_1.SelectedIndex = 0;
                //设置委托价格
                if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                }
                else
                {
                    this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                }
                //委托数量
                if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    this.textBox_orderQuantity.Text = chicang.totalHoldSaleNumber.ToString();
                }
                else
                {
                    this.textBox_orderQuantity.Text = chicang.totalHoldBuyNumber.ToString();
                }
                //开平
                this.comboBox_KaiPing_Buy.SelectedIndex = 2;
                // Where the exchange splits today's positions and some exist, it switches to index
                // 3 and today's quantity only, so this fill closes today's lots first.
                if (GlobalFunctions.isSupportPingJin(chicang.jiaoyisuo_code))
                {
                    if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        if (chicang.todayHoldSaleNumber > 0)
                        {
                            this.textBox_orderQuantity.Text = chicang.todayHoldSaleNumber.ToString();
                            this.comboBox_KaiPing_Buy.SelectedIndex = 3;
                        }
                    }
                    else
                    {
                        if (chicang.todayHoldBuyNumber > 0)
                        {
                            this.textBox_orderQuantity.Text = chicang.todayHoldBuyNumber.ToString();
                            this.comboBox_KaiPing_Buy.SelectedIndex = 3;
                        }
                    }
                }
                //有效日期
                this.comboBox_ValidDate_TradeFutures_1.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Fills the order fields for the current stock when autofill is on. It records the
        /// previous contract, cascades the selection to the stock, lets fillDirect set the
        /// direction, and resets order type and validity to index 0. The price is cleared when the
        /// contract changed, then refilled from common_order_default_orderPrice. Quantity is
        /// recalculated only after a contract combo change, and the maximum quantity labels are
        /// refreshed.
        /// </summary>
        public void fillOrderData()
        {
            try
            {
                if (stock == null)
                {
                    return;
                }
                string beforeCode = "";
                // Index 0 is the placeholder, so beforeCode stays empty when no real contract was
                // selected, and any stock then counts as a change.
                if (this.comboBox_contract.SelectedIndex > 0)
                {
                    beforeCode = (this.comboBox_contract.SelectedValue).ToString();
                }
                BaseLib.Bean.JiaoYiSuoInfo jiaoyi = GlobalValues.ExchangeList.FirstOrDefault(p => p.code == stock.jiaoyisuo);
                if (jiaoyi != null)
                {
                    this.comboBox_exchange.SelectedItem = jiaoyi;
                }
                if (GlobalValues.CommondityDataDicFuturesInner.ContainsKey(stock.commodityNo))
                {
                    CommonClassLib.UseContract commondity = GlobalValues.CommondityDataDicFuturesInner[stock.commodityNo];
                    this.comboBox_commondity.SelectedItem = commondity;
                }
                if (GlobalValues.ContractDataDicFuturesInner.ContainsKey(stock.code))
                {
                    CommonClassLib.UseContract contract = GlobalValues.ContractDataDicFuturesInner[stock.code];
                    this.comboBox_contract.SelectedItem = contract;
                }
                GlobalFunctions.fillDirect(this.textBox_direct);
                this.comboBox_OrderType_TradeFutures_1.SelectedIndex = 0;
                bool needFillOrderPrice = true;
                //如果合约不一样，则清空价格
                if (beforeCode != stock.code)
                {
                    this.textBox_OrderPrice.Text = "";
                }

                if (needFillOrderPrice)
                {
                    // Order type was just set to index 0, so this branch normally runs. Setting
                    // "1" uses the current price, "2" the opposite quote (sale price for a buy),
                    // "3" the same-side quote, and "4" an empty box. An empty setting acts like
                    // "2", and an unknown value leaves the box unchanged.
                    if (comboBox_OrderType_TradeFutures_1.SelectedIndex == 0 || comboBox_OrderType_TradeFutures_1.SelectedIndex == 3)
                    {
                        string defaultPrice = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderPrice", GlobalValues.SelfParamSetConfig);
                        if (!string.IsNullOrEmpty(defaultPrice))
                        {
                            if (defaultPrice == "1")
                            {
                                this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                            }
                            else if (defaultPrice == "2")
                            {
                                if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                                }
                                else
                                {
                                    this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                                }
                            }
                            else if (defaultPrice == "3")
                            {
                                if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                                {
                                    this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                                }
                                else
                                {
                                    this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                                }
                            }
                            else if (defaultPrice == "4")
                            {
                                this.textBox_OrderPrice.Text = "";
                            }
                        }
                        else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        }
                        else
                        {
                            this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }
                    }
                    else if (beforeCode != stock.code)
                    {
                        this.textBox_OrderPrice.Text = "";
                    }
                }
                // Only a contract combo change recalculates the quantity, through
                // getDefaultOrderNumber for the direction with the current text stripped of
                // commas. changeflag is cleared on both branches.
                if (changeflag)
                {
                    if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "1", this.textBox_orderQuantity.Text.Replace(",", ""), false, false));
                    }
                    else
                    {
                        this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "2", this.textBox_orderQuantity.Text.Replace(",", ""), false, false));
                    }
                    changeflag = false;
                }
                else
                {
                    changeflag = false;
                }
                updateMaxOrderQuantity();
                this.comboBox_ValidDate_TradeFutures_1.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_direct_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A direction change refreshes the follow price, so flipping from buy to sale
                // swaps the box to the buy quote.
                updateFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_direct_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Up and Down toggle the direction; 1 or keypad 1 sets buy, and 2 or keypad 2 sets
                // sale. Every key is marked handled.
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    this.textBox_direct_MouseDoubleClick(null, null);
                }
                else if (e.KeyCode == Keys.NumPad1 || e.KeyCode == Keys.D1)
                {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else if (e.KeyCode == Keys.NumPad2 || e.KeyCode == Keys.D2)
                {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    this.textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                e.Handled = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_direct_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is swallowed, so the direction changes only through the
            // key-up, double-click and fill paths.
            e.Handled = true;
        }

        private void panel_buttonBuy_Click(object sender, EventArgs e)
        {
        }
        private void panel_buttonSale_Click(object sender, EventArgs e)
        {
        }
        private void panel_buttonSale_Enter(object sender, EventArgs e)
        {
        }
        private void panel_buttonSale_Leave(object sender, EventArgs e)
        {
        }

        private void panel_buttonBuy_Leave(object sender, EventArgs e)
        {
        }
        private void panel_buttonBuy_Enter(object sender, EventArgs e)
        {
        }
        private bool checkDataInner()
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        public void connectAndLoginFuturesInner(string tradeServer, string broker, string user, string pwd, string marketServer)
        {
            try
            {
                // init must be called on the same object before connectAndLoginFuturesInner.
                obj.init(tradeServer, broker, user, pwd, marketServer);
                obj.connectAndLoginFuturesInner();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void button_LoginInner_Click(object sender, System.EventArgs e)
        {
        }

        private void saveUser()
        {
        }

        private void saveUserInner()
        {
        }

        public void showTrade()
        {
            try
            {
                // Shows the trade panel at tradeHeight, which is 90 after initData.
                this.panel_trade.Visible = true;
                this.panel_trade.Height = tradeHeight;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same marshalling as do_login_success, but saveUserInner runs before showLogin.
        /// </summary>
        public void do_LoginSuccessInner()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        saveUserInner();
                        showLogin();
                    }));
                }
                else
                {
                    saveUserInner();
                    showLogin();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Takes side and price from a clicked depth entry: BuyOrSale 0 means buy, anything else
        /// sale. Asterisks are removed from the price text. The quantity is refilled by
        /// getDefaultOrderNumber for that side from the current text without commas. Nothing
        /// happens without a stock.
        /// </summary>
        public void fillFiveOrderData(PopupInfo fiveInfo)
        {
            try
            {
                if (this.stock == null)
                {
                    return;
                }
                if (fiveInfo.BuyOrSale == 0)
                {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else
                {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    this.textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                this.textBox_OrderPrice.Text = fiveInfo.price.Replace("*", "");
                if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "1", this.textBox_orderQuantity.Text.Replace(",", ""), false, false));
                }
                else
                {
                    this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(stock, "2", this.textBox_orderQuantity.Text.Replace(",", ""), false, false));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void lbl_Exit_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体老版退出登录操作");
                // Only on OK: the exit notice is raised to the host, then CurrentUserFuturesInner
                // is cleared.
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100222", null), GlobalFunctions.getTxtByKey("Msg_Title_200009", null), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    InfoData Sinfo = new InfoData();
                    Sinfo.InfoType = InfoType.Common_Send_ExitInfo;
                    InfoHandler(this, new InfoEvent(Sinfo));
                    exitLogin();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void exitLogin()
        {
            try
            {
                // Clears only CurrentUserFuturesInner; CurrentUserFutures, used in InnerTradeFlag
                // mode, is left unchanged.
                GlobalValues.CurrentUserFuturesInner = "";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void lbl_historyClear_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体老版清除用户名历史记录操作");
                HistoryLoginInfo.SaveHistoryLoginInfo();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void cmb_userId_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void cmb_userId_Leave(object sender, EventArgs e)
        {
        }
        private void checkBox_SaveUser_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Text version of fillFiveOrderData for a payload of '@'-separated parts. It is ignored
        /// unless there are exactly four parts, the second is two characters long, and the fourth
        /// equals the current code. A second part starting with '2' means buy, anything else sale.
        /// The third part is the price, passed through getMarketHideData.
        /// </summary>
        public void fillFiveOrderDataPic(string fiveInfo)
        {
            try
            {
                if (stock == null || string.IsNullOrEmpty(fiveInfo))
                {
                    return;
                }
                string[] items = fiveInfo.Split('@');
                if (items.Length != 4 || items[1].Length != 2 || items[3] != this.stock.code)
                {
                    return;
                }
                if (items[1].Substring(0, 1) == "2")
                {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else
                {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    this.textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(items[2]);
                if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(this.stock, "1", this.textBox_orderQuantity.Text.Replace(",", ""), false, false));
                }
                else
                {
                    this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(this.stock, "2", this.textBox_orderQuantity.Text.Replace(",", ""), false, false));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void switchMenu1_MenuItemClick(object sender, InfoEvent e)
        {
            // Forwards a switch menu click to the host with the clicked item as payload, and does
            // nothing without a subscriber.
            if (InfoHandler == null)
            {
                return;
            }
            InfoData infoData = new InfoData();
            infoData.Info = sender;
            infoData.InfoType = InfoType.Common_SwitchSynchroForm;
            InfoHandler(this, new InfoEvent(infoData));
        }

        private void textBox_direct_UserControlValueChanged(object sender, ZDTextBoxBack.TextChangeEventArgs e)
        {
            try
            {
                updateFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void zdButton_buy_Click(object sender, EventArgs e)
        {
            try
            {
                DoOrderBuy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void zdButton_sale_Click(object sender, EventArgs e)
        {
            try
            {
                DoOrderSale();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 页面激活下面操作
        /// </summary>
        public void doWinActive()
        {
            // Refreshes everything tied to the stock when linkage is on. With
            // common_order_autofill_flag "1" the order fields are filled from the stock; otherwise
            // price and quantity are blanked.
            try
            {
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                fillStockData();
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    fillOrderData();
                }
                else
                {
                    this.textBox_OrderPrice.Text = "";
                    this.textBox_orderQuantity.Text = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 填充股票信息部分
        /// </summary>
        public void fillStockData()
        {
            // Brings the stock's quote and the exchange, commodity and contract combos in line
            // with stock, and hands the stock to the price and quantity boxes. Each combo is set
            // only when its selection differs, so the cascading handlers are not run again for an
            // unchanged choice.
            try
            {
                if (stock != null)
                {
                    updateMarketPrice(stock, stock.marketData);
                }
                if (stock == null)
                {
                    return;
                }
                textBox_OrderPrice.stockInfo = stock;
                textBox_orderQuantity.stockInfo = stock;
                {
                    BaseLib.Bean.JiaoYiSuoInfo jiaoyi = null;
                    // Product type S is looked up under the KUAQI_NAME exchange instead of the
                    // stock's own. For S the exchange is reselected even when one is already
                    // selected.
                    if (stock.productType == "S")
                    {
                        jiaoyi = GlobalValues.ExchangeList.FirstOrDefault(p => p.code == GlobalConstants.KUAQI_NAME);
                    }
                    else
                    {
                        jiaoyi = GlobalValues.ExchangeList.FirstOrDefault(p => p.code == stock.jiaoyisuo);
                    }
                    if (jiaoyi != null)
                    {
                        if (this.comboBox_exchange.SelectedItem != null)
                        {
                            BaseLib.Bean.JiaoYiSuoInfo currjiaoyi = this.comboBox_exchange.SelectedItem as BaseLib.Bean.JiaoYiSuoInfo;
                            if (stock.productType == "S")
                            {
                                this.comboBox_exchange.SelectedItem = jiaoyi;
                            }
                            if (currjiaoyi.code != stock.jiaoyisuo)
                            {
                                this.comboBox_exchange.SelectedItem = jiaoyi;
                            }
                        }
                        else
                        {
                            this.comboBox_exchange.SelectedItem = jiaoyi;
                        }
                    }
                    // Skipped after a contract combo change, so that selection is not overwritten
                    // before fillOrderData clears changeflag.
                    if (!changeflag)
                    {
                        if (GlobalValues.CommondityDataDicFuturesInner.ContainsKey(stock.commodityNo))
                        {
                            CommonClassLib.UseContract commondity = GlobalValues.CommondityDataDicFuturesInner[stock.commodityNo];

                            if (this.comboBox_commondity.SelectedItem != null)
                            {
                                CommonClassLib.UseContract curr = this.comboBox_commondity.SelectedItem as CommonClassLib.UseContract;
                                if (curr.FCommodityNo != stock.commodityNo)
                                {
                                    this.comboBox_commondity.SelectedItem = commondity;
                                }
                            }
                            else
                            {
                                this.comboBox_commondity.SelectedItem = commondity;
                            }
                        }
                    }
                    if (!changeflag)
                    {
                        if (GlobalValues.ContractDataDicFuturesInner.ContainsKey(stock.code))
                        {
                            CommonClassLib.UseContract contract = GlobalValues.ContractDataDicFuturesInner[stock.code];
                            if (this.comboBox_contract.SelectedItem != null)
                            {
                                if ((this.comboBox_contract.SelectedItem as CommonClassLib.UseContract).code != stock.code)
                                {
                                    this.comboBox_contract.SelectedItem = contract;
                                }
                            }
                            else
                            {
                                this.comboBox_contract.SelectedItem = contract;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void numericUpDown_quickorder_rate_NumericUpDownValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体老版下单量倍数上下变动操作");
                ZDNumericUpDown comboBox = sender as ZDNumericUpDown;
                if (comboBox != null)
                {
                    // Steps the quick order rate by 1 through NumericUpDownValueChanged, with the
                    // box's stockInfo set to null first.
                    ZDTextBoxWithUpDown textBox = this.textBox_quickorder_rate;
                    textBox.stockInfo = null;
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBox, comboBox, 1, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_quickorder_rate_UserControlValueChanged(object sender, ZDTextBoxWithUpDown.TextChangeEventArgs e)
        {
            try
            {
                // Persists each change of the rate. If the form with key 1051 is open, it also
                // pushes the value there through that form's paramSet, so both forms show the same
                // multiplier.
                GlobalFunctions.updateDictionaryValue("quickfuturescn", "quick_Multiple_FuturesCN", this.textBox_quickorder_rate.Text, GlobalValues.SelfParamSetConfig, true);
                if (GlobalFunctions.FormIsExist(1051))
                {
                    (GlobalFunctions.getFormByFormKey(1051) as FormTradeFuturesCNNew).paramSet();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void paramSet()
        {
            try
            {
                // Reloads the quick order rate from quick_Multiple_FuturesCN in the settings.
                this.textBox_quickorder_rate.Text = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_Multiple_FuturesCN", GlobalValues.SelfParamSetConfig);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_UserName_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void comboBox_TradeServer_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 清空历史记录
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Clears the stored login history for the FuturesInner trade type.
                GlobalFunctions.ClearHistoryLogin(TradeType.FuturesInner, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void GlobalValues_HistoryLoginInfoClear(TradeType type)
        {
            try
            {
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Layout is recalculated once the form is shown and its real size is known.
            ResetPnl();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // panel_trade can still be null if a size change arrives before InitializeComponent
            // has created it.
            if (panel_trade != null)
            {
                ResetPnl();
            }
        }

        /// <summary>
        /// Lays the trade row out horizontally. The sale button sits right of buy, each maximum
        /// quantity label sits under its button, row heights follow the font, and a scrollbar
        /// appears when the table is wider than the panel. Example: a 1001-pixel table in an
        /// 800-pixel panel gives Maximum 201, SmallChange (int)(201 × 0.03) = 6 and LargeChange 201
        /// × 800 / 1001 = 160 in integer arithmetic.
        /// </summary>
        private void ResetPnl()
        {
            //主功能键控制的时候,将Button一一列排开
            zdButton_sale.Left = zdButton_buy.Left + zdButton_buy.Width + 1;
            //更新最大下单量位置
            lbl_BuyMaxVol.Top = zdButton_buy.Top + zdButton_buy.Height + 1;
            lbl_BuyMaxVol.Left = zdButton_buy.Left;
            lbl_BuyMaxVol.TextAlign = ContentAlignment.TopCenter;
            lbl_BuyMaxVol.Width = zdButton_buy.Width;
            lbl_SaleMaxVol.Top = lbl_BuyMaxVol.Top;
            lbl_SaleMaxVol.Left = zdButton_sale.Left;
            lbl_SaleMaxVol.TextAlign = ContentAlignment.TopCenter;
            lbl_SaleMaxVol.Width = zdButton_sale.Width;


            //计算位置
            panel_trade.Dock = DockStyle.Fill;
            panel_trade.Top = 0;
            panel_trade.Left = switchMenu1.Width;
            panel_trade_btn.Dock = DockStyle.None;

            FormTradeTable_TradeFutures_Buy.Top = 0;
            FormTradeTable_TradeFutures_Buy.Left = 0;

            // The first two rows get 1.5 times the height of one measured character in the form
            // font; the third row sizes to its content. A 12-pixel height gives rows of 18.
            var tmpS = this.CreateGraphics().MeasureString("国", this.Font);
            FormTradeTable_TradeFutures_Buy.RowStyles[0].Height = (int)(tmpS.Height * 1.5);
            FormTradeTable_TradeFutures_Buy.RowStyles[1].Height = (int)(tmpS.Height * 1.5);
            FormTradeTable_TradeFutures_Buy.RowStyles[2].SizeType = SizeType.AutoSize;

            FormTradeTable_TradeFutures_Buy.Width = panel_trade_btn.Width + panel_trade_btn.Left;
            panel_trade.Width = this.Width - switchMenu1.Width;
            panel_trade.Height = this.Height;
            var needWidth = FormTradeTable_TradeFutures_Buy.Width;
            // Scrolling restarts at 0 in both cases. The table gives up the scrollbar's height
            // only while the bar is visible.
            if (needWidth > panel_trade.Width)
            {
                hScrollbar.Visible = true;
                hScrollbar.Minimum = 0;
                hScrollbar.Maximum = (needWidth - panel_trade.Width);
                hScrollbar.SmallChange = (int)(hScrollbar.Maximum * 0.03);
                hScrollbar.LargeChange = hScrollbar.Maximum * panel_trade.Width / needWidth;
                hScrollbar.Value = 0;
                FormTradeTable_TradeFutures_Buy.Height = this.Height - hScrollbar.Height;
            }
            else
            {
                hScrollbar.Value = 0;
                hScrollbar.Visible = false;
                FormTradeTable_TradeFutures_Buy.Height = this.Height;
            }
        }
        /// <summary>
        /// Reapplies skin colours after the base class does its part: the scrollbar, the two
        /// maximum quantity labels, and the direction box, whose colour depends on its text.
        /// </summary>
        public override void changeFormSkinNo()
        {
            base.changeFormSkinNo();
            hScrollbar.ChannelColor = GlobalValues.MarketBackColor;
            hScrollbar.BtnBackColor = GlobalValues.MarketBackColor;
            hScrollbar.BtnDragColor = GlobalValues.BtnDragColor;
            hScrollbar.BtnDragEnterColor = GlobalValues.BtnDragEnterColor;
            hScrollbar.BtnForeColor = GlobalValues.DataGridGridColor;

            lbl_BuyMaxVol.ForeColor = GlobalValues.buyForeColor;
            lbl_SaleMaxVol.ForeColor = GlobalValues.saleForeColor;

            //更新委托买卖方向
            if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
            {
                textBox_direct.ForeColor = GlobalValues.buyForeColor;
            }
            else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
            {
                textBox_direct.ForeColor = GlobalValues.saleForeColor;
            }
        }

        private void hScrollbar_LeftBtnClick(object sender, EventArgs e)
        {
            // Moves left by one LargeChange, clamped at Minimum; the right button mirrors this up
            // to Maximum. Example: Value 100 and LargeChange 160 give -60, so Value becomes 0.
            int newValue = hScrollbar.Value - hScrollbar.LargeChange;
            if (newValue >= hScrollbar.Minimum)
            {
                hScrollbar.Value = newValue;
            }
            else
            {
                hScrollbar.Value = hScrollbar.Minimum;
            }
        }

        private void hScrollbar_RightBtnClick(object sender, EventArgs e)
        {
            int newValue = hScrollbar.Value + hScrollbar.LargeChange;
            if (newValue <= hScrollbar.Maximum)
            {
                hScrollbar.Value = newValue;
            }
            else
            {
                hScrollbar.Value = hScrollbar.Maximum;
            }
        }

        private void hScrollbar_ValueChanged(object sender, EventArgs e)
        {
            // Scrolling works by shifting the table left by Value pixels inside panel_trade.
            FormTradeTable_TradeFutures_Buy.Left = 0 - hScrollbar.Value;
        }

        private void textBox_OrderPrice_Leave(object sender, EventArgs e)
        {
            try
            {
                // On leaving the price box, the text is reformatted for the stock and the maximum
                // quantities are recalculated for the new price.
                textBox_OrderPrice.Text = GlobalFunctions.GetTextFomatting(stock, textBox_OrderPrice.Text);
                updateMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_OrderPrice_UserControlValueChanged(object sender, ZDTextBoxWithUpDown.TextChangeEventArgs e)
        {
            try
            {
                updateMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 更新计算最大下单量
        /// </summary> 
        public void updateMaxOrderQuantity()
        {
            // Recomputes the buy and sale maximum quantity labels for the price in the box. For
            // market and stop-market types, the price becomes the current price, else the opposite
            // quote for the direction, else the old trade price. A buy maximum of 0 blanks its
            // label; the sale label always shows its number, including 0.
            try
            {
                if (stock != null)
                {
                    string orderPriceString = textBox_OrderPrice.Text;
                    string direct = this.textBox_direct.Text;
                    //市价委托的时候，是以此时的市场价为准
                    if (this.comboBox_OrderType_TradeFutures_1.Text == GlobalConstants.TRADE_ORDERTYPE_MARKET || this.comboBox_OrderType_TradeFutures_1.Text == GlobalConstants.TRADE_ORDERTYPE_STOPMARKET)
                    {
                        orderPriceString = stock.currPrice;
                        if (GlobalFunctions.isNull(orderPriceString))
                        {
                            if (direct == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                orderPriceString = GlobalFunctions.getMarketHideData(stock.salePrice);
                            }
                            else
                            {
                                orderPriceString = GlobalFunctions.getMarketHideData(stock.buyPrice);
                            }
                            if (GlobalFunctions.isNull(orderPriceString))
                            {
                                orderPriceString = GlobalFunctions.getMarketHideData(stock.oldTradePrice);
                            }
                        }
                    }
                    long CanBuyOrderNo = 0;
                    long CanSaleOrderNo = 0;
                    GlobalFunctions.calMaxOrderNumberFuturesCN(stock, orderPriceString, ref CanBuyOrderNo, ref CanSaleOrderNo);
                    if (CanBuyOrderNo > 0)
                    {
                        lbl_BuyMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_BuyMaxVol", null) + CanBuyOrderNo;
                    }
                    else
                    {
                        lbl_BuyMaxVol.Text = "";
                    }
                    lbl_SaleMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_SaleMaxVol", null) + CanSaleOrderNo;
                    //更新买卖可卖量颜色
                    lbl_SaleMaxVol.ForeColor = GlobalValues.saleForeColor;
                    lbl_BuyMaxVol.ForeColor = GlobalValues.buyForeColor;
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal; the base form is
            // disposed in every case.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. An 11-column, 4-row table in panel_trade holds labels on row 0 and
        /// inputs on row 1. The quick order panel fills column 0 across two rows, the follow price
        /// box sits under the price, and the buy and sale buttons with their maximum labels fill
        /// column 10 across all rows. The switch menu docks left, and the three spinners start
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_trade = new System.Windows.Forms.Panel();
            this.hScrollbar = new BaseLib.ZDScrollBar.ColoredHScrollBar();
            this.FormTradeTable_TradeFutures_Buy = new System.Windows.Forms.TableLayoutPanel();
            this.panel_quickorder = new System.Windows.Forms.Panel();
            this.panel_quickorder_num = new System.Windows.Forms.Panel();
            this.panel_quickorder_rate = new System.Windows.Forms.Panel();
            this.textBox_quickorder_rate = new BaseLib.ZDTextBoxWithUpDown();
            this.numericUpDown_quickorder_rate = new BaseLib.ZDNumericUpDown();
            this.lbl_Multiple = new System.Windows.Forms.Label();
            this.checkBox_quick_order_futures = new BaseLib.ZDCheckBoxEX();
            this.label_commondity = new System.Windows.Forms.Label();
            this.label_contractNo = new System.Windows.Forms.Label();
            this.label_direct = new System.Windows.Forms.Label();
            this.label_validate = new System.Windows.Forms.Label();
            this.label_orderType = new System.Windows.Forms.Label();
            this.label_orderPrice = new System.Windows.Forms.Label();
            this.panel_OrderQuantity = new System.Windows.Forms.Panel();
            this.textBox_orderQuantity = new BaseLib.ZDTextBoxWithUpDown();
            this.numericUpDown_orderQuantity = new BaseLib.ZDNumericUpDown();
            this.panel_OrderPrice = new System.Windows.Forms.Panel();
            this.textBox_OrderPrice = new BaseLib.ZDTextBoxWithUpDown();
            this.numericUpDown_OrderPrice = new BaseLib.ZDNumericUpDown();
            this.label_orderQuantity = new System.Windows.Forms.Label();
            this.panel_trade_btn = new System.Windows.Forms.Panel();
            this.lbl_SaleMaxVol = new System.Windows.Forms.Label();
            this.lbl_BuyMaxVol = new System.Windows.Forms.Label();
            this.zdButton_sale = new BaseLib.ZDButton();
            this.zdButton_buy = new BaseLib.ZDButton();
            this.label_exchange = new System.Windows.Forms.Label();
            this.label_kaiping = new System.Windows.Forms.Label();
            this.comboBox_exchange = new BaseLib.ZDComboBoxBack();
            this.comboBox_commondity = new BaseLib.ZDComboBoxBack();
            this.comboBox_contract = new BaseLib.ZDComboBoxBack();
            this.textBox_direct = new BaseLib.ZDTextBoxBack();
            this.comboBox_KaiPing_Buy = new BaseLib.ZDComboBoxBack();
            this.comboBox_OrderType_TradeFutures_1 = new BaseLib.ZDComboBoxBack();
            this.comboBox_ValidDate_TradeFutures_1 = new BaseLib.ZDComboBoxBack();
            this.checkBox_FollowPrice = new BaseLib.ZDCheckBoxEX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.switchMenu1 = new BaseLib.SwitchMenu();
            this.panel_trade.SuspendLayout();
            this.FormTradeTable_TradeFutures_Buy.SuspendLayout();
            this.panel_quickorder.SuspendLayout();
            this.panel_quickorder_num.SuspendLayout();
            this.panel_quickorder_rate.SuspendLayout();
            this.panel_OrderQuantity.SuspendLayout();
            this.panel_OrderPrice.SuspendLayout();
            this.panel_trade_btn.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_trade
            // 
            this.panel_trade.Controls.Add(this.hScrollbar);
            this.panel_trade.Controls.Add(this.FormTradeTable_TradeFutures_Buy);
            this.panel_trade.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_trade.Location = new System.Drawing.Point(90, 0);
            this.panel_trade.Name = "panel_trade";
            this.panel_trade.Size = new System.Drawing.Size(1159, 184);
            this.panel_trade.TabIndex = 1;
            // 
            // hScrollbar
            // 
            this.hScrollbar.BtnBackColor = System.Drawing.SystemColors.Control;
            this.hScrollbar.BtnDragColor = System.Drawing.SystemColors.Control;
            this.hScrollbar.BtnDragEnterColor = System.Drawing.SystemColors.Control;
            this.hScrollbar.BtnForeColor = System.Drawing.Color.Silver;
            this.hScrollbar.BtnSelForeColor = System.Drawing.Color.Black;
            this.hScrollbar.ChannelColor = System.Drawing.SystemColors.ControlLight;
            this.hScrollbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollbar.LargeChange = 0;
            this.hScrollbar.Location = new System.Drawing.Point(0, 166);
            this.hScrollbar.Maximum = 0;
            this.hScrollbar.Minimum = 0;
            this.hScrollbar.Name = "hScrollbar";
            this.hScrollbar.Size = new System.Drawing.Size(1159, 18);
            this.hScrollbar.SmallChange = 0;
            this.hScrollbar.TabIndex = 10;
            this.hScrollbar.Value = 0;
            this.hScrollbar.ValueChanged += new BaseLib.ZDScrollBar.ColoredHScrollBar.ValueChangeHandle(this.hScrollbar_ValueChanged);
            this.hScrollbar.RightBtnClick += new BaseLib.ZDScrollBar.ColoredHScrollBar.RightButtonClickHandle(this.hScrollbar_RightBtnClick);
            this.hScrollbar.LeftBtnClick += new BaseLib.ZDScrollBar.ColoredHScrollBar.LeftButtonClickHandle(this.hScrollbar_LeftBtnClick);
            // 
            // FormTradeTable_TradeFutures_Buy
            // 
            this.FormTradeTable_TradeFutures_Buy.BackColor = System.Drawing.Color.Transparent;
            this.FormTradeTable_TradeFutures_Buy.ColumnCount = 11;
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_quickorder, 0, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_commondity, 2, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_contractNo, 3, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_direct, 4, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_validate, 9, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderType, 6, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderPrice, 7, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_OrderQuantity, 8, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_OrderPrice, 7, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderQuantity, 8, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_trade_btn, 10, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_exchange, 1, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_kaiping, 5, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_exchange, 1, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_commondity, 2, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_contract, 3, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.textBox_direct, 4, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_KaiPing_Buy, 5, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_OrderType_TradeFutures_1, 6, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_ValidDate_TradeFutures_1, 9, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.checkBox_FollowPrice, 7, 2);
            this.FormTradeTable_TradeFutures_Buy.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.FormTradeTable_TradeFutures_Buy.Location = new System.Drawing.Point(0, 0);
            this.FormTradeTable_TradeFutures_Buy.Margin = new System.Windows.Forms.Padding(0);
            this.FormTradeTable_TradeFutures_Buy.Name = "FormTradeTable_TradeFutures_Buy";
            this.FormTradeTable_TradeFutures_Buy.RowCount = 4;
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.FormTradeTable_TradeFutures_Buy.Size = new System.Drawing.Size(1001, 90);
            this.FormTradeTable_TradeFutures_Buy.TabIndex = 9;
            // 
            // panel_quickorder
            // 
            this.panel_quickorder.Controls.Add(this.panel_quickorder_num);
            this.panel_quickorder.Controls.Add(this.checkBox_quick_order_futures);
            this.panel_quickorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_quickorder.Location = new System.Drawing.Point(3, 25);
            this.panel_quickorder.Name = "panel_quickorder";
            this.FormTradeTable_TradeFutures_Buy.SetRowSpan(this.panel_quickorder, 2);
            this.panel_quickorder.Size = new System.Drawing.Size(75, 52);
            this.panel_quickorder.TabIndex = 12;
            // 
            // panel_quickorder_num
            // 
            this.panel_quickorder_num.Controls.Add(this.panel_quickorder_rate);
            this.panel_quickorder_num.Controls.Add(this.lbl_Multiple);
            this.panel_quickorder_num.Location = new System.Drawing.Point(0, 24);
            this.panel_quickorder_num.Margin = new System.Windows.Forms.Padding(0);
            this.panel_quickorder_num.Name = "panel_quickorder_num";
            this.panel_quickorder_num.Size = new System.Drawing.Size(75, 28);
            this.panel_quickorder_num.TabIndex = 46;
            // 
            // panel_quickorder_rate
            // 
            this.panel_quickorder_rate.Controls.Add(this.textBox_quickorder_rate);
            this.panel_quickorder_rate.Controls.Add(this.numericUpDown_quickorder_rate);
            this.panel_quickorder_rate.Location = new System.Drawing.Point(32, 3);
            this.panel_quickorder_rate.Margin = new System.Windows.Forms.Padding(0);
            this.panel_quickorder_rate.Name = "panel_quickorder_rate";
            this.panel_quickorder_rate.Size = new System.Drawing.Size(48, 22);
            this.panel_quickorder_rate.TabIndex = 59;
            // 
            // textBox_quickorder_rate
            // 
            this.textBox_quickorder_rate.AutoSelectDigit = false;
            this.textBox_quickorder_rate.BackColor = System.Drawing.Color.Black;
            this.textBox_quickorder_rate.BorderColor = System.Drawing.Color.DarkGray;
            this.textBox_quickorder_rate.CanFuShu = false;
            this.textBox_quickorder_rate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBox_quickorder_rate.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_quickorder_rate.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.textBox_quickorder_rate.IsIntData = true;
            this.textBox_quickorder_rate.Location = new System.Drawing.Point(6, 1);
            this.textBox_quickorder_rate.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_quickorder_rate.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBox_quickorder_rate.MouseWheelChangeValue = true;
            this.textBox_quickorder_rate.MultiLine = false;
            this.textBox_quickorder_rate.Name = "textBox_quickorder_rate";
            this.textBox_quickorder_rate.needSelectAll = false;
            this.textBox_quickorder_rate.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.textBox_quickorder_rate.PassworChar = '\0';
            this.textBox_quickorder_rate.ReadOnly = false;
            this.textBox_quickorder_rate.Size = new System.Drawing.Size(39, 22);
            this.textBox_quickorder_rate.stockInfo = null;
            this.textBox_quickorder_rate.TabIndex = 34;
            this.textBox_quickorder_rate.UserControlValueChanged += new BaseLib.ZDTextBoxWithUpDown.TextBoxChangedHandle(this.textBox_quickorder_rate_UserControlValueChanged);
            // 
            // numericUpDown_quickorder_rate
            // 
            this.numericUpDown_quickorder_rate.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_quickorder_rate.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_quickorder_rate.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_quickorder_rate.Location = new System.Drawing.Point(25, 0);
            this.numericUpDown_quickorder_rate.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_quickorder_rate.Name = "numericUpDown_quickorder_rate";
            this.numericUpDown_quickorder_rate.ReadOnly = false;
            this.numericUpDown_quickorder_rate.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_quickorder_rate.TabIndex = 33;
            this.numericUpDown_quickorder_rate.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDown_quickorder_rate.Visible = false;
            this.numericUpDown_quickorder_rate.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_quickorder_rate_NumericUpDownValueChanged);
            // 
            // lbl_Multiple
            // 
            this.lbl_Multiple.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_Multiple.Location = new System.Drawing.Point(1, 6);
            this.lbl_Multiple.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lbl_Multiple.Name = "lbl_Multiple";
            this.lbl_Multiple.Size = new System.Drawing.Size(40, 22);
            this.lbl_Multiple.TabIndex = 45;
            this.lbl_Multiple.Text = "倍数";
            // 
            // checkBox_quick_order_futures
            // 
            this.checkBox_quick_order_futures.AutoSize = true;
            this.checkBox_quick_order_futures.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.checkBox_quick_order_futures.Location = new System.Drawing.Point(0, -5);
            this.checkBox_quick_order_futures.Name = "checkBox_quick_order_futures";
            this.checkBox_quick_order_futures.ReadOnly = false;
            this.checkBox_quick_order_futures.Size = new System.Drawing.Size(81, 27);
            this.checkBox_quick_order_futures.TabIndex = 44;
            this.checkBox_quick_order_futures.TabStop = false;
            this.checkBox_quick_order_futures.Text = "快速下单";
            this.checkBox_quick_order_futures.UseVisualStyleBackColor = true;
            this.checkBox_quick_order_futures.Click += new System.EventHandler(this.checkBox_quick_order_futures_Click);
            // 
            // label_commondity
            // 
            this.label_commondity.AutoSize = true;
            this.label_commondity.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_commondity.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_commondity.Location = new System.Drawing.Point(164, 0);
            this.label_commondity.Margin = new System.Windows.Forms.Padding(0);
            this.label_commondity.Name = "label_commondity";
            this.label_commondity.Size = new System.Drawing.Size(32, 22);
            this.label_commondity.TabIndex = 45;
            this.label_commondity.Text = "商品";
            this.label_commondity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_contractNo
            // 
            this.label_contractNo.AutoSize = true;
            this.label_contractNo.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_contractNo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_contractNo.Location = new System.Drawing.Point(300, 0);
            this.label_contractNo.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_contractNo.Name = "label_contractNo";
            this.label_contractNo.Size = new System.Drawing.Size(32, 22);
            this.label_contractNo.TabIndex = 14;
            this.label_contractNo.Text = "合约";
            this.label_contractNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_direct
            // 
            this.label_direct.AutoSize = true;
            this.label_direct.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_direct.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_direct.Location = new System.Drawing.Point(380, 0);
            this.label_direct.Margin = new System.Windows.Forms.Padding(0);
            this.label_direct.Name = "label_direct";
            this.label_direct.Size = new System.Drawing.Size(37, 22);
            this.label_direct.TabIndex = 46;
            this.label_direct.Text = "买/卖";
            this.label_direct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_validate
            // 
            this.label_validate.AutoSize = true;
            this.label_validate.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_validate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_validate.Location = new System.Drawing.Point(715, 0);
            this.label_validate.Margin = new System.Windows.Forms.Padding(0);
            this.label_validate.Name = "label_validate";
            this.label_validate.Size = new System.Drawing.Size(56, 22);
            this.label_validate.TabIndex = 53;
            this.label_validate.Text = "有效日期";
            this.label_validate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_orderType
            // 
            this.label_orderType.AutoSize = true;
            this.label_orderType.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_orderType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_orderType.Location = new System.Drawing.Point(478, 0);
            this.label_orderType.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderType.Name = "label_orderType";
            this.label_orderType.Size = new System.Drawing.Size(56, 22);
            this.label_orderType.TabIndex = 47;
            this.label_orderType.Text = "订单类型";
            this.label_orderType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_orderPrice
            // 
            this.label_orderPrice.AutoSize = true;
            this.label_orderPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_orderPrice.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_orderPrice.Location = new System.Drawing.Point(561, 0);
            this.label_orderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderPrice.Name = "label_orderPrice";
            this.label_orderPrice.Size = new System.Drawing.Size(56, 22);
            this.label_orderPrice.TabIndex = 48;
            this.label_orderPrice.Text = "委托价格";
            this.label_orderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_OrderQuantity
            // 
            this.panel_OrderQuantity.Controls.Add(this.textBox_orderQuantity);
            this.panel_OrderQuantity.Controls.Add(this.numericUpDown_orderQuantity);
            this.panel_OrderQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_OrderQuantity.Location = new System.Drawing.Point(648, 22);
            this.panel_OrderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.panel_OrderQuantity.Name = "panel_OrderQuantity";
            this.panel_OrderQuantity.Padding = new System.Windows.Forms.Padding(0, 0, 2, 2);
            this.panel_OrderQuantity.Size = new System.Drawing.Size(67, 22);
            this.panel_OrderQuantity.TabIndex = 58;
            // 
            // textBox_orderQuantity
            // 
            this.textBox_orderQuantity.AutoSelectDigit = false;
            this.textBox_orderQuantity.BackColor = System.Drawing.Color.Black;
            this.textBox_orderQuantity.BorderColor = System.Drawing.Color.DarkGray;
            this.textBox_orderQuantity.CanFuShu = false;
            this.textBox_orderQuantity.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox_orderQuantity.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBox_orderQuantity.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_orderQuantity.IsIntData = true;
            this.textBox_orderQuantity.Location = new System.Drawing.Point(0, 0);
            this.textBox_orderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_orderQuantity.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBox_orderQuantity.MouseWheelChangeValue = true;
            this.textBox_orderQuantity.MultiLine = false;
            this.textBox_orderQuantity.Name = "textBox_orderQuantity";
            this.textBox_orderQuantity.needSelectAll = false;
            this.textBox_orderQuantity.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.textBox_orderQuantity.PassworChar = '\0';
            this.textBox_orderQuantity.ReadOnly = false;
            this.textBox_orderQuantity.Size = new System.Drawing.Size(65, 22);
            this.textBox_orderQuantity.stockInfo = null;
            this.textBox_orderQuantity.TabIndex = 33;
            // 
            // numericUpDown_orderQuantity
            // 
            this.numericUpDown_orderQuantity.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_orderQuantity.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_orderQuantity.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_orderQuantity.Location = new System.Drawing.Point(51, 0);
            this.numericUpDown_orderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_orderQuantity.Name = "numericUpDown_orderQuantity";
            this.numericUpDown_orderQuantity.ReadOnly = false;
            this.numericUpDown_orderQuantity.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_orderQuantity.TabIndex = 34;
            this.numericUpDown_orderQuantity.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDown_orderQuantity.Visible = false;
            this.numericUpDown_orderQuantity.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_orderQuantity_ValueChanged);
            // 
            // panel_OrderPrice
            // 
            this.panel_OrderPrice.Controls.Add(this.textBox_OrderPrice);
            this.panel_OrderPrice.Controls.Add(this.numericUpDown_OrderPrice);
            this.panel_OrderPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_OrderPrice.Location = new System.Drawing.Point(561, 22);
            this.panel_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.panel_OrderPrice.Name = "panel_OrderPrice";
            this.panel_OrderPrice.Padding = new System.Windows.Forms.Padding(0, 0, 2, 2);
            this.panel_OrderPrice.Size = new System.Drawing.Size(87, 22);
            this.panel_OrderPrice.TabIndex = 30;
            // 
            // textBox_OrderPrice
            // 
            this.textBox_OrderPrice.AutoSelectDigit = true;
            this.textBox_OrderPrice.BackColor = System.Drawing.Color.Black;
            this.textBox_OrderPrice.BorderColor = System.Drawing.Color.DarkGray;
            this.textBox_OrderPrice.CanFuShu = false;
            this.textBox_OrderPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox_OrderPrice.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBox_OrderPrice.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.textBox_OrderPrice.IsIntData = false;
            this.textBox_OrderPrice.Location = new System.Drawing.Point(0, 0);
            this.textBox_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_OrderPrice.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBox_OrderPrice.MouseWheelChangeValue = true;
            this.textBox_OrderPrice.MultiLine = false;
            this.textBox_OrderPrice.Name = "textBox_OrderPrice";
            this.textBox_OrderPrice.needSelectAll = false;
            this.textBox_OrderPrice.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.textBox_OrderPrice.PassworChar = '\0';
            this.textBox_OrderPrice.ReadOnly = false;
            this.textBox_OrderPrice.Size = new System.Drawing.Size(85, 22);
            this.textBox_OrderPrice.stockInfo = null;
            this.textBox_OrderPrice.TabIndex = 32;
            this.textBox_OrderPrice.Leave += new System.EventHandler(this.textBox_OrderPrice_Leave);
            this.textBox_OrderPrice.UserControlValueChanged += new BaseLib.ZDTextBoxWithUpDown.TextBoxChangedHandle(this.textBox_OrderPrice_UserControlValueChanged);
            // 
            // numericUpDown_OrderPrice
            // 
            this.numericUpDown_OrderPrice.BackColor = System.Drawing.Color.Transparent;
            this.numericUpDown_OrderPrice.BorderColor = System.Drawing.Color.Silver;
            this.numericUpDown_OrderPrice.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_OrderPrice.Location = new System.Drawing.Point(71, 0);
            this.numericUpDown_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDown_OrderPrice.Name = "numericUpDown_OrderPrice";
            this.numericUpDown_OrderPrice.ReadOnly = false;
            this.numericUpDown_OrderPrice.Size = new System.Drawing.Size(14, 22);
            this.numericUpDown_OrderPrice.TabIndex = 33;
            this.numericUpDown_OrderPrice.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDown_OrderPrice.Visible = false;
            this.numericUpDown_OrderPrice.NumericUpDownValueChanged += new BaseLib.ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_OrderPrice_ValueChanged);
            // 
            // label_orderQuantity
            // 
            this.label_orderQuantity.AutoSize = true;
            this.label_orderQuantity.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_orderQuantity.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_orderQuantity.Location = new System.Drawing.Point(648, 0);
            this.label_orderQuantity.Margin = new System.Windows.Forms.Padding(0);
            this.label_orderQuantity.Name = "label_orderQuantity";
            this.label_orderQuantity.Size = new System.Drawing.Size(56, 22);
            this.label_orderQuantity.TabIndex = 49;
            this.label_orderQuantity.Text = "委托数量";
            this.label_orderQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_trade_btn
            // 
            this.panel_trade_btn.Controls.Add(this.lbl_SaleMaxVol);
            this.panel_trade_btn.Controls.Add(this.lbl_BuyMaxVol);
            this.panel_trade_btn.Controls.Add(this.zdButton_sale);
            this.panel_trade_btn.Controls.Add(this.zdButton_buy);
            this.panel_trade_btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_trade_btn.Location = new System.Drawing.Point(795, 0);
            this.panel_trade_btn.Margin = new System.Windows.Forms.Padding(0);
            this.panel_trade_btn.Name = "panel_trade_btn";
            this.FormTradeTable_TradeFutures_Buy.SetRowSpan(this.panel_trade_btn, 4);
            this.panel_trade_btn.Size = new System.Drawing.Size(224, 94);
            this.panel_trade_btn.TabIndex = 61;
            // 
            // lbl_SaleMaxVol
            // 
            this.lbl_SaleMaxVol.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_SaleMaxVol.Location = new System.Drawing.Point(94, 57);
            this.lbl_SaleMaxVol.Name = "lbl_SaleMaxVol";
            this.lbl_SaleMaxVol.Size = new System.Drawing.Size(91, 22);
            this.lbl_SaleMaxVol.TabIndex = 29;
            this.lbl_SaleMaxVol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_BuyMaxVol
            // 
            this.lbl_BuyMaxVol.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_BuyMaxVol.Location = new System.Drawing.Point(0, 57);
            this.lbl_BuyMaxVol.Name = "lbl_BuyMaxVol";
            this.lbl_BuyMaxVol.Size = new System.Drawing.Size(94, 22);
            this.lbl_BuyMaxVol.TabIndex = 28;
            this.lbl_BuyMaxVol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // zdButton_sale
            // 
            this.zdButton_sale.alpha = 240;
            this.zdButton_sale.arc = 6;
            this.zdButton_sale.BorderColor = System.Drawing.Color.FromArgb(240, 192, 192, 192);
            this.zdButton_sale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_sale.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold);
            this.zdButton_sale.Location = new System.Drawing.Point(95, 3);
            this.zdButton_sale.Name = "zdButton_sale";
            this.zdButton_sale.needDrawXuXian = false;
            this.zdButton_sale.Size = new System.Drawing.Size(86, 50);
            this.zdButton_sale.TabIndex = 26;
            this.zdButton_sale.Tag = "sale";
            this.zdButton_sale.Text = "卖(S)";
            this.zdButton_sale.UseVisualStyleBackColor = true;
            this.zdButton_sale.Click += new System.EventHandler(this.zdButton_sale_Click);
            // 
            // zdButton_buy
            // 
            this.zdButton_buy.alpha = 240;
            this.zdButton_buy.arc = 6;
            this.zdButton_buy.BorderColor = System.Drawing.Color.FromArgb(240, 192, 192, 192);
            this.zdButton_buy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zdButton_buy.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold);
            this.zdButton_buy.Location = new System.Drawing.Point(3, 3);
            this.zdButton_buy.Name = "zdButton_buy";
            this.zdButton_buy.needDrawXuXian = false;
            this.zdButton_buy.Size = new System.Drawing.Size(86, 50);
            this.zdButton_buy.TabIndex = 25;
            this.zdButton_buy.Tag = "buy";
            this.zdButton_buy.Text = "买(B)";
            this.zdButton_buy.UseVisualStyleBackColor = true;
            this.zdButton_buy.Click += new System.EventHandler(this.zdButton_buy_Click);
            // 
            // label_exchange
            // 
            this.label_exchange.AutoSize = true;
            this.label_exchange.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_exchange.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_exchange.Location = new System.Drawing.Point(81, 0);
            this.label_exchange.Margin = new System.Windows.Forms.Padding(0);
            this.label_exchange.Name = "label_exchange";
            this.label_exchange.Size = new System.Drawing.Size(44, 22);
            this.label_exchange.TabIndex = 34;
            this.label_exchange.Text = "交易所";
            this.label_exchange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_kaiping
            // 
            this.label_kaiping.AutoSize = true;
            this.label_kaiping.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_kaiping.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label_kaiping.Location = new System.Drawing.Point(428, 0);
            this.label_kaiping.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label_kaiping.Name = "label_kaiping";
            this.label_kaiping.Size = new System.Drawing.Size(37, 22);
            this.label_kaiping.TabIndex = 62;
            this.label_kaiping.Text = "开/平";
            this.label_kaiping.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_exchange
            // 
            this.comboBox_exchange.arc = 4;
            this.comboBox_exchange.BackColor = System.Drawing.Color.White;
            this.comboBox_exchange.Color1 = System.Drawing.Color.White;
            this.comboBox_exchange.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_exchange.Color3 = System.Drawing.Color.White;
            this.comboBox_exchange.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_exchange.ColorBorder = System.Drawing.Color.White;
            this.comboBox_exchange.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_exchange.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_exchange.DropDownHeight = 200;
            this.comboBox_exchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_exchange.DropDownWidth = 80;
            this.comboBox_exchange.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.comboBox_exchange.IsDroppedDown = false;
            this.comboBox_exchange.Location = new System.Drawing.Point(81, 22);
            this.comboBox_exchange.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.comboBox_exchange.MaxDropDownItems = 8;
            this.comboBox_exchange.Name = "comboBox_exchange";
            this.comboBox_exchange.ReadOnly = false;
            this.comboBox_exchange.SelectedIndex = -1;
            this.comboBox_exchange.SelectedItem = null;
            this.comboBox_exchange.Size = new System.Drawing.Size(80, 22);
            this.comboBox_exchange.Soreted = false;
            this.comboBox_exchange.TabIndex = 110;
            this.comboBox_exchange.SelectedIndexChanged += new System.EventHandler(this.comboBox_exchange_SelectedIndexChanged);
            // 
            // comboBox_commondity
            // 
            this.comboBox_commondity.arc = 4;
            this.comboBox_commondity.BackColor = System.Drawing.Color.White;
            this.comboBox_commondity.Color1 = System.Drawing.Color.White;
            this.comboBox_commondity.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_commondity.Color3 = System.Drawing.Color.White;
            this.comboBox_commondity.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_commondity.ColorBorder = System.Drawing.Color.White;
            this.comboBox_commondity.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_commondity.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_commondity.DropDownHeight = 200;
            this.comboBox_commondity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_commondity.DropDownWidth = 130;
            this.comboBox_commondity.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.comboBox_commondity.IsDroppedDown = false;
            this.comboBox_commondity.Location = new System.Drawing.Point(164, 22);
            this.comboBox_commondity.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.comboBox_commondity.MaxDropDownItems = 8;
            this.comboBox_commondity.Name = "comboBox_commondity";
            this.comboBox_commondity.ReadOnly = false;
            this.comboBox_commondity.SelectedIndex = -1;
            this.comboBox_commondity.SelectedItem = null;
            this.comboBox_commondity.Size = new System.Drawing.Size(130, 22);
            this.comboBox_commondity.Soreted = false;
            this.comboBox_commondity.TabIndex = 111;
            this.comboBox_commondity.SelectedIndexChanged += new System.EventHandler(this.comboBox_commondity_SelectedIndexChanged);
            // 
            // comboBox_contract
            // 
            this.comboBox_contract.arc = 4;
            this.comboBox_contract.BackColor = System.Drawing.Color.White;
            this.comboBox_contract.Color1 = System.Drawing.Color.White;
            this.comboBox_contract.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_contract.Color3 = System.Drawing.Color.White;
            this.comboBox_contract.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_contract.ColorBorder = System.Drawing.Color.White;
            this.comboBox_contract.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_contract.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_contract.DropDownHeight = 200;
            this.comboBox_contract.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_contract.DropDownWidth = 80;
            this.comboBox_contract.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.comboBox_contract.IsDroppedDown = false;
            this.comboBox_contract.Location = new System.Drawing.Point(297, 22);
            this.comboBox_contract.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.comboBox_contract.MaxDropDownItems = 8;
            this.comboBox_contract.Name = "comboBox_contract";
            this.comboBox_contract.ReadOnly = false;
            this.comboBox_contract.SelectedIndex = -1;
            this.comboBox_contract.SelectedItem = null;
            this.comboBox_contract.Size = new System.Drawing.Size(80, 22);
            this.comboBox_contract.Soreted = false;
            this.comboBox_contract.TabIndex = 112;
            this.comboBox_contract.SelectedIndexChanged += new System.EventHandler(this.comboBox_contract_SelectedIndexChanged);
            // 
            // textBox_direct
            // 
            this.textBox_direct.AutoSelectDigit = false;
            this.textBox_direct.BackColor = System.Drawing.Color.Black;
            this.textBox_direct.BorderColor = System.Drawing.Color.Silver;
            this.textBox_direct.CanFuShu = false;
            this.textBox_direct.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBox_direct.IsIntData = true;
            this.textBox_direct.IsLock = false;
            this.textBox_direct.Location = new System.Drawing.Point(380, 22);
            this.textBox_direct.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.textBox_direct.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.textBox_direct.MouseWheelChangeValue = false;
            this.textBox_direct.MultiLine = false;
            this.textBox_direct.Name = "textBox_direct";
            this.textBox_direct.needSelectAll = true;
            this.textBox_direct.PassworChar = '\0';
            this.textBox_direct.ReadOnly = false;
            this.textBox_direct.Size = new System.Drawing.Size(42, 22);
            this.textBox_direct.stockInfo = null;
            this.textBox_direct.TabIndex = 113;
            this.textBox_direct.UserControlValueChanged += new BaseLib.ZDTextBoxBack.TextBoxChangedHandle(this.textBox_direct_UserControlValueChanged);
            this.textBox_direct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_direct_KeyPress);
            this.textBox_direct.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_direct_KeyUp);
            this.textBox_direct.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_direct_MouseDoubleClick);
            // 
            // comboBox_KaiPing_Buy
            // 
            this.comboBox_KaiPing_Buy.arc = 4;
            this.comboBox_KaiPing_Buy.BackColor = System.Drawing.Color.White;
            this.comboBox_KaiPing_Buy.Color1 = System.Drawing.Color.White;
            this.comboBox_KaiPing_Buy.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_KaiPing_Buy.Color3 = System.Drawing.Color.White;
            this.comboBox_KaiPing_Buy.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_KaiPing_Buy.ColorBorder = System.Drawing.Color.White;
            this.comboBox_KaiPing_Buy.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_KaiPing_Buy.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_KaiPing_Buy.DropDownHeight = 200;
            this.comboBox_KaiPing_Buy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_KaiPing_Buy.DropDownWidth = 50;
            this.comboBox_KaiPing_Buy.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.comboBox_KaiPing_Buy.IsDroppedDown = false;
            this.comboBox_KaiPing_Buy.Location = new System.Drawing.Point(425, 22);
            this.comboBox_KaiPing_Buy.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.comboBox_KaiPing_Buy.MaxDropDownItems = 8;
            this.comboBox_KaiPing_Buy.Name = "comboBox_KaiPing_Buy";
            this.comboBox_KaiPing_Buy.ReadOnly = false;
            this.comboBox_KaiPing_Buy.SelectedIndex = -1;
            this.comboBox_KaiPing_Buy.SelectedItem = null;
            this.comboBox_KaiPing_Buy.Size = new System.Drawing.Size(50, 22);
            this.comboBox_KaiPing_Buy.Soreted = false;
            this.comboBox_KaiPing_Buy.TabIndex = 114;
            // 
            // comboBox_OrderType_TradeFutures_1
            // 
            this.comboBox_OrderType_TradeFutures_1.arc = 4;
            this.comboBox_OrderType_TradeFutures_1.BackColor = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeFutures_1.Color1 = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeFutures_1.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_OrderType_TradeFutures_1.Color3 = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeFutures_1.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_OrderType_TradeFutures_1.ColorBorder = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeFutures_1.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_OrderType_TradeFutures_1.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_OrderType_TradeFutures_1.DropDownHeight = 200;
            this.comboBox_OrderType_TradeFutures_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_TradeFutures_1.DropDownWidth = 80;
            this.comboBox_OrderType_TradeFutures_1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.comboBox_OrderType_TradeFutures_1.IsDroppedDown = false;
            this.comboBox_OrderType_TradeFutures_1.Location = new System.Drawing.Point(478, 22);
            this.comboBox_OrderType_TradeFutures_1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.comboBox_OrderType_TradeFutures_1.MaxDropDownItems = 8;
            this.comboBox_OrderType_TradeFutures_1.Name = "comboBox_OrderType_TradeFutures_1";
            this.comboBox_OrderType_TradeFutures_1.ReadOnly = false;
            this.comboBox_OrderType_TradeFutures_1.SelectedIndex = -1;
            this.comboBox_OrderType_TradeFutures_1.SelectedItem = null;
            this.comboBox_OrderType_TradeFutures_1.Size = new System.Drawing.Size(80, 22);
            this.comboBox_OrderType_TradeFutures_1.Soreted = false;
            this.comboBox_OrderType_TradeFutures_1.TabIndex = 115;
            // 
            // comboBox_ValidDate_TradeFutures_1
            // 
            this.comboBox_ValidDate_TradeFutures_1.arc = 4;
            this.comboBox_ValidDate_TradeFutures_1.BackColor = System.Drawing.Color.White;
            this.comboBox_ValidDate_TradeFutures_1.Color1 = System.Drawing.Color.White;
            this.comboBox_ValidDate_TradeFutures_1.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBox_ValidDate_TradeFutures_1.Color3 = System.Drawing.Color.White;
            this.comboBox_ValidDate_TradeFutures_1.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBox_ValidDate_TradeFutures_1.ColorBorder = System.Drawing.Color.White;
            this.comboBox_ValidDate_TradeFutures_1.ColorDropButton = System.Drawing.Color.White;
            this.comboBox_ValidDate_TradeFutures_1.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_ValidDate_TradeFutures_1.DropDownHeight = 200;
            this.comboBox_ValidDate_TradeFutures_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ValidDate_TradeFutures_1.DropDownWidth = 80;
            this.comboBox_ValidDate_TradeFutures_1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.comboBox_ValidDate_TradeFutures_1.IsDroppedDown = false;
            this.comboBox_ValidDate_TradeFutures_1.Location = new System.Drawing.Point(715, 22);
            this.comboBox_ValidDate_TradeFutures_1.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_ValidDate_TradeFutures_1.MaxDropDownItems = 8;
            this.comboBox_ValidDate_TradeFutures_1.Name = "comboBox_ValidDate_TradeFutures_1";
            this.comboBox_ValidDate_TradeFutures_1.ReadOnly = false;
            this.comboBox_ValidDate_TradeFutures_1.SelectedIndex = -1;
            this.comboBox_ValidDate_TradeFutures_1.SelectedItem = null;
            this.comboBox_ValidDate_TradeFutures_1.Size = new System.Drawing.Size(80, 22);
            this.comboBox_ValidDate_TradeFutures_1.Soreted = false;
            this.comboBox_ValidDate_TradeFutures_1.TabIndex = 116;
            // 
            // checkBox_FollowPrice
            // 
            this.checkBox_FollowPrice.AutoSize = true;
            this.checkBox_FollowPrice.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBox_FollowPrice.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.checkBox_FollowPrice.Location = new System.Drawing.Point(561, 44);
            this.checkBox_FollowPrice.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox_FollowPrice.Name = "checkBox_FollowPrice";
            this.checkBox_FollowPrice.ReadOnly = false;
            this.checkBox_FollowPrice.Size = new System.Drawing.Size(56, 27);
            this.checkBox_FollowPrice.TabIndex = 38;
            this.checkBox_FollowPrice.TabStop = false;
            this.checkBox_FollowPrice.Text = "跟价";
            this.checkBox_FollowPrice.UseVisualStyleBackColor = true;
            this.checkBox_FollowPrice.CheckedChanged += new System.EventHandler(this.checkBox_FollowPrice_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(90, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1159, 184);
            this.panel1.TabIndex = 15;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1159, 184);
            this.panel2.TabIndex = 0;
            // 
            // switchMenu1
            // 
            this.switchMenu1.Dock = System.Windows.Forms.DockStyle.Left;
            this.switchMenu1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.switchMenu1.Location = new System.Drawing.Point(0, 0);
            this.switchMenu1.Margin = new System.Windows.Forms.Padding(4);
            this.switchMenu1.Name = "switchMenu1";
            this.switchMenu1.SelectedMenuType = BaseLib.SwitchMenu.MenuType.Trade;
            this.switchMenu1.SelectedName = "TradeInnerFuturesOld";
            this.switchMenu1.Size = new System.Drawing.Size(90, 184);
            this.switchMenu1.TabIndex = 47;
            this.switchMenu1.MenuItemClick += new BaseLib.InfoEvent.InfoEventHander(this.switchMenu1_MenuItemClick);
            // 
            // FormTradeFuturesCNOld
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1249, 184);
            this.Controls.Add(this.panel_trade);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.switchMenu1);
            this.ForeColor = System.Drawing.Color.Silver;
            this.Name = "FormTradeFuturesCNOld";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "国内期货交易";
            this.ToolTipText = "";
            this.Activated += new System.EventHandler(this.FormTradeFuturesCNOld_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTradeFuturesCNOld_FormClosing);
            this.Load += new System.EventHandler(this.FormTradeFuturesCNOld_Load);
            this.panel_trade.ResumeLayout(false);
            this.FormTradeTable_TradeFutures_Buy.ResumeLayout(false);
            this.FormTradeTable_TradeFutures_Buy.PerformLayout();
            this.panel_quickorder.ResumeLayout(false);
            this.panel_quickorder.PerformLayout();
            this.panel_quickorder_num.ResumeLayout(false);
            this.panel_quickorder_rate.ResumeLayout(false);
            this.panel_OrderQuantity.ResumeLayout(false);
            this.panel_OrderPrice.ResumeLayout(false);
            this.panel_trade_btn.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel_trade;
        private System.Windows.Forms.TableLayoutPanel FormTradeTable_TradeFutures_Buy;
        private System.Windows.Forms.Label label_commondity;
        private System.Windows.Forms.Label label_contractNo;
        private System.Windows.Forms.Label label_direct;
        private System.Windows.Forms.Label label_validate;
        private System.Windows.Forms.Label label_orderType;
        private System.Windows.Forms.Label label_orderPrice;
        private System.Windows.Forms.Panel panel_OrderQuantity;
        private System.Windows.Forms.Panel panel_OrderPrice;
        private System.Windows.Forms.Label label_orderQuantity;
        private BaseLib.ZDCheckBoxEX checkBox_FollowPrice;
        private System.Windows.Forms.Panel panel_trade_btn;
        private System.Windows.Forms.Label label_exchange;
        private System.Windows.Forms.Label label_kaiping;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private BaseLib.SwitchMenu switchMenu1;
        private BaseLib.ZDComboBoxBack comboBox_exchange;
        private BaseLib.ZDComboBoxBack comboBox_commondity;
        private BaseLib.ZDComboBoxBack comboBox_contract;
        private BaseLib.ZDTextBoxBack textBox_direct;
        private BaseLib.ZDComboBoxBack comboBox_KaiPing_Buy;
        private BaseLib.ZDComboBoxBack comboBox_OrderType_TradeFutures_1;
        /// <summary>
        /// Price input shared by typing, follow price, depth clicks, hold fills and autofill;
        /// checkData parses it only for order type indices 0 and 2.
        /// </summary>
        private BaseLib.ZDTextBoxWithUpDown textBox_OrderPrice;
        private BaseLib.ZDNumericUpDown numericUpDown_OrderPrice;
        private BaseLib.ZDTextBoxWithUpDown textBox_orderQuantity;
        private BaseLib.ZDNumericUpDown numericUpDown_orderQuantity;
        private BaseLib.ZDComboBoxBack comboBox_ValidDate_TradeFutures_1;
        private BaseLib.ZDButton zdButton_sale;
        private BaseLib.ZDButton zdButton_buy;
        private BaseLib.ZDScrollBar.ColoredHScrollBar hScrollbar;
        private System.Windows.Forms.Panel panel_quickorder;
        private System.Windows.Forms.Panel panel_quickorder_num;
        private System.Windows.Forms.Panel panel_quickorder_rate;
        private BaseLib.ZDTextBoxWithUpDown textBox_quickorder_rate;
        private BaseLib.ZDNumericUpDown numericUpDown_quickorder_rate;
        private System.Windows.Forms.Label lbl_Multiple;
        private BaseLib.ZDCheckBoxEX checkBox_quick_order_futures;
        private System.Windows.Forms.Label lbl_SaleMaxVol;
        private System.Windows.Forms.Label lbl_BuyMaxVol;
    }
}
