/*
 * Runs a spot gold order-entry window. A contract reaches the shared `stock` field from one of
 * several sources: spot market messages, the code textbox, a hold record or a five-level quote.
 * From it the window fills the exchange, code, direction, price and quantity controls. A buy or
 * sell then passes `checkData` and leaves as an `InfoData` raised through `InfoHandler`.
 * `initData` must run first, from the Load event. It splits the order-type list, binds the combo
 * boxes, restores the follow-price setting and starts a one-second timer that refreshes the
 * maximum buy and sell quantities. Enter moves focus along the form's field chain in `KeyDown`.
 * Hotkeys arrive through `SendInfoToFrom` into the KeyUp handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BaseLib;
using BaseLib.Bean;
using System.Collections.Generic;

using CommonClassLib;
using VelnoVik.search;
using System.Linq;

namespace VelnoVik
{
    /// <summary>
    /// 黄金现货交易窗口
    /// </summary>
    public partial class FormTradeSpotGoldNew : DummyDoc, FormInterface
    {
        /// <summary>
        /// 窗口唯一标示
        /// </summary>
        public const int FORM_KEY = 1055;

        /// <summary>
        /// 交易面板默认高度
        /// </summary>
        private int tradeHeight = 0;

        /// <summary>
        /// 当前视图查看及操作的证券信息
        /// </summary>
        public StockInfo stock = null;

        /// <summary>
        /// 每个窗口关连一次性密码，用于登陆
        /// </summary>
        public LoginInfo info = null;

        bool clickFlag;
        // 改变代码与证券名称关连标志
        bool changeflag = false;

        /// <summary>
        /// Public delegate slot of type ShowFailMsg; nothing in this class reads or invokes it.
        /// </summary>
        public ShowFailMsg showFailMsgDelegate;

        /// <summary>
        /// Starts empty so that the first initData call fills it from the order-type combo's
        /// DataSource; after that its Count is non-zero and the split into the SH and SZ lists is
        /// not repeated.
        /// </summary>
        BindingList<ComboboxInfo> orderTypeList = new BindingList<ComboboxInfo>();
        /// <summary>
        /// Gets the entries whose value is "1", "5" or "6"; BindOrderType shows this list for every
        /// contract whose exchange is not "SZ", including when no contract is selected.
        /// </summary>
        BindingList<ComboboxInfo> orderTypeListSH = new BindingList<ComboboxInfo>();
        /// <summary>
        /// Gets value "1" plus every entry that is neither "5" nor "6", so "1" is the only entry
        /// shared with the SH list.
        /// </summary>
        BindingList<ComboboxInfo> orderTypeListSZ = new BindingList<ComboboxInfo>();//2014-4-2 深圳不支持五档即时IOC -按深圳的交易规则,对方最优价格以外的委托 报废 

        public delegate void ShowFailMsg(string msg);

        /// <summary>
        /// Created and started in initData with a 1000 ms interval; FormClosing stops, disposes and
        /// nulls it so no Tick runs after the window is gone.
        /// </summary>
        private System.Windows.Forms.Timer Basetimer;

        private Image WinBackImage = null;
        /// <summary>
        /// Background image of the window; the constructor assigns GlobalValues.background here.
        /// </summary>
        public Image winBackImage
        {
            get { return WinBackImage; }
            set
            {
                // Compares references, so assigning the same Image object again does not repaint;
                // only a different object triggers changeFormBackGround.
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        /// <summary>
        /// 修改每个窗口的背景,因为此表可能用于远程调用,不便于将讲此方法放入基础DLL
        /// </summary>
        public virtual void changeFormBackGround()
        {
            // Property setters can be called from non-UI threads, so the work is marshalled with a
            // synchronous Invoke and the caller waits until the background has been applied.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }

        /// <summary>
        /// Set to false when DoOrderBuy or DoOrderSale fails validation; the next Tab in the KeyUp
        /// handler sees false, resets it to true and returns without moving focus, so focus stays
        /// on the field checkData just focused.
        /// </summary>
        bool doEnterFlag = true;

        /// <summary>
        /// 自定义快捷键
        /// </summary>
        public int AddKey = -1;

        /// <summary>
        /// 交易所的List
        /// </summary>
        public List<JiaoYiSuoInfo> comboxJiaoYiSuoList = new List<JiaoYiSuoInfo>();

        /// <summary>
        /// 合约代码list
        /// </summary>
        public List<ContractStockHK> comboxCommodityList = new List<ContractStockHK>();

        /// <summary>
        /// 证券代码选中变更之前的文本
        /// </summary>
        private string oldText = string.Empty;

        /// <summary>
        /// 证券代码选中变更之后的文本
        /// </summary>
        private string newText = string.Empty;
        /// <summary>
        /// Code of the contract for which fillOrderData last cleared the price; fillOrderData and
        /// fillOrderPrice compare it with stock.code so the price box is only wiped when the
        /// contract really changes.
        /// </summary>
        string oldHeyue = "";

        /// <summary>
        /// 初使化现货交易窗口
        /// </summary>
        public FormTradeSpotGoldNew()
        {
            // InitializeComponent must run before the two assignments below, because the
            // winBackImage setter repaints the controls it creates; any exception is only logged,
            // so the form can still be returned partly built.
            try
            {
                InitializeComponent();
                this.winlanguage = GlobalValues.currentLanguage;
                this.winBackImage = GlobalValues.background;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Re-applies the skin after the base class: the max-volume labels take the buy and sell
        /// colours, and the direction box is recoloured only when its text equals the buy or sell
        /// constant, so an empty direction keeps its colour.
        /// </summary>
        public override void changeFormSkinNo()
        {
            base.changeFormSkinNo();
            lbl_BuyMaxVol.ForeColor = GlobalValues.buyForeColor;
            lbl_SaleMaxVol.ForeColor = GlobalValues.saleForeColor;

            if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
            {
                textBox_direct.ForeColor = GlobalValues.buyForeColor;
            }
            else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
            {
                textBox_direct.ForeColor = GlobalValues.saleForeColor;
            }
        }

        /// <summary>
        /// 初使化界面
        /// </summary>
        public void initData()
        {
            try
            {

                // Runs once per window; later calls keep the SH and SZ lists built the first time
                // instead of appending the same entries again.
                if (orderTypeList.Count == 0)
                {

                    // Relies on the order-type combo already holding a BindingList<ComboboxInfo>
                    // as DataSource; the loop sorts each entry into one or both exchange lists by
                    // its value.
                    orderTypeList = comboBox_OrderType_Spot_Buy.DataSource as BindingList<ComboboxInfo>;
                    for (int i = 0; i < orderTypeList.Count; i++)
                    {
                        // Example: entries with values "1", "2", "5" give SH = {"1", "5"} and SZ =
                        // {"1", "2"}.
                        if (orderTypeList[i].value == "1")
                        {
                            orderTypeListSH.Add(orderTypeList[i]);
                            orderTypeListSZ.Add(orderTypeList[i]);
                        }
                        else if (orderTypeList[i].value == "5" || orderTypeList[i].value == "6")
                        {
                            orderTypeListSH.Add(orderTypeList[i]);
                        }
                        else
                        {
                            orderTypeListSZ.Add(orderTypeList[i]);
                        }

                    }
                }

                // Must follow the split above; with no contract yet selected, stock is null and
                // the SH list is bound.
                BindOrderType();// 绑定委托类型 

                // Publishes this window in the global slot that other code uses to reach the
                // current trade form.
                GlobalValues.FormTradeStockCN = this;

                // Subscribes with true; FormClosing makes the same call with false to unsubscribe.
                GlobalFunctions.RegisterHistoryLoginInfoClear(GlobalValues_HistoryLoginInfoClear, true);
                //2017-5-11关闭登录控件
                lbl_Exit.Visible = GlobalValues.ShowLoginControl;
                // Clears the placeholder text that InitializeComponent gives the name label.
                textBox_StockHK_Name.Text = "";

                //当前窗体的配色方案
                this.BackColor = GlobalValues.MainBackColor;
                this.ForeColor = GlobalValues.MainFontColor;
                zdButton_buy.ForeColor = GlobalValues.buyForeColor;
                zdButton_sale.ForeColor = GlobalValues.saleForeColor;
                zdTextBox_StockCNCode.textBox.AutoPopupWidth = true;
                // The multiplier is reset to "1" and then the quick-order handler is called
                // directly, so the code box, the price and quantity locks and the multiplier panel
                // match the checkbox's current state.
                textBox_quickorder_rate.Text = "1";
                checkBox_quick_order_stockCN_Click(null, null);
                lbl_BuyMaxVol.Text = "";
                lbl_SaleMaxVol.Text = "";
                lbl_BuyMaxVol.ForeColor = GlobalValues.buyForeColor;
                lbl_SaleMaxVol.ForeColor = GlobalValues.saleForeColor;
                // The argument 6 is passed as it stands; the existing note says it limits the code
                // popup to gold contracts.
                zdTextBox_StockCNCode.setType(6);//设置只显示黄金期货
                initCombox();// 加载交易所和合约代码下拉列表
                // Called directly to set an initial direction: an empty box becomes buy with the
                // buy colour, buy becomes sale and sale becomes buy.
                textBox_direct_MouseDoubleClick(null, null);
                // Its result is ignored; showLogin returns false.
                showLogin();// 检查当前登录状态
                // Restores the follow-price checkbox from the saved "common_order_sameprice_flag"
                // setting.
                initFollowPrice();

                // A Windows Forms timer raises Tick on the UI thread, so Basetimer_Tick can read
                // and write controls directly; every second it recomputes the maximum buy and sell
                // quantities from the current price and quantity.
                Basetimer = new System.Windows.Forms.Timer();
                Basetimer.Interval = 1000;

                Basetimer.Tick += new EventHandler(Basetimer_Tick);
                Basetimer.Start();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// 修改窗体的语言
        /// </summary>
        public override void changeFormDisplay()
        {
            // Off the UI thread the language change is queued with BeginInvoke, so the caller does
            // not wait for it; on the UI thread it is applied at once.
            try
            {
                if (this.InvokeRequired)
                {
                    BeginInvoke(ChangeLanguageDelegate);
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
        /// Binds the order-type combo to the SZ list when the current contract's exchange is "SZ"
        /// and to the SH list otherwise, including when stock is null.
        /// </summary>
        public void BindOrderType()
        {
            try
            {
                if (stock != null && stock.jiaoyisuo == "SZ")
                {
                    // The source is replaced only when it differs, because rebinding resets the
                    // selection and would discard the user's chosen order type on every market
                    // message.
                    if (comboBox_OrderType_Spot_Buy.DataSource != orderTypeListSZ)
                    {
                        // DataSource is set to null before the new list so the old binding is
                        // dropped; display and value members are then set again for the new
                        // source.
                        comboBox_OrderType_Spot_Buy.DataSource = null;
                        comboBox_OrderType_Spot_Buy.DataSource = orderTypeListSZ;
                        GlobalFunctions.setComboboxListDisplayMember(comboBox_OrderType_Spot_Buy);
                        this.comboBox_OrderType_Spot_Buy.ValueMember = "value";
                    }
                }
                else
                {
                    if (comboBox_OrderType_Spot_Buy.DataSource != orderTypeListSH)
                    {
                        comboBox_OrderType_Spot_Buy.DataSource = null;
                        comboBox_OrderType_Spot_Buy.DataSource = orderTypeListSH;
                        GlobalFunctions.setComboboxListDisplayMember(comboBox_OrderType_Spot_Buy);
                        this.comboBox_OrderType_Spot_Buy.ValueMember = "value";
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Single entry point for messages from the rest of the program; it dispatches on InfoType,
        /// and a message type not handled here is ignored.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                if (obj.InfoType == InfoType.MarketList_Send_StockInfo)
                {
                    StockInfo selectedStock = obj.Info as StockInfo;
                    //现货交易根据行情发送过来的信息，进行强制按照期货类型的显示
                    if (selectedStock != null && selectedStock.MarketType == GlobalConstants.MarketType_Spot)
                    {
                        stock = selectedStock;
                        // Updates the follow price for the new contract and then rebinds the
                        // order-type list in case the exchange changed.
                        updateMarketPrice(stock, stock.marketData);
                        BindOrderType();
                    }
                    else
                    {
                        return;
                    }

                    // Both numeric boxes are pointed at the new contract before autofill runs, so
                    // fillOrderData works with boxes that already refer to it.
                    textBox_OrderPrice.stockInfo = stock;
                    textBox_orderQuantity.stockInfo = stock;
                    // Autofill happens only when the saved setting "common_order_autofill_flag" is
                    // exactly "1".
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        fillOrderData();
                    }
                }
                else if (obj.InfoType == InfoType.MarketFiveList_Send_Info)
                {
                    PopupInfo data = obj.Info as PopupInfo;
                    // A click in the five-level quote fills direction, price and default quantity
                    // from that quote.
                    fillFiveOrderData(data);//行情五档报价
                }
                else if (obj.InfoType == InfoType.TYP_UPDATE_MARKET)
                {
                    MarketInfo marketInfo = obj.Info as MarketInfo;
                    // Market pushes for other codes are ignored; only the current contract's quote
                    // can move the follow price.
                    if (stock != null && marketInfo.code == stock.code)
                    {
                        updateMarketPrice(stock, marketInfo);
                    }
                }
                else if (obj.InfoType == InfoType.MainForm_SendKey)
                {
                    KeyEventArgs e = obj.Info as KeyEventArgs;
                    // Keys forwarded by the main form are handed to the KeyUp handler; in this
                    // class that handler is reached only through this message.
                    FormTradeStockCNOld_KeyUp(this, e);
                }
                else if (obj.InfoType == InfoType.LoginOk)
                {
                    do_login_success();
                }
                else if (obj.InfoType == InfoType.LoginFail)
                {
                    NetInfo data = obj.Info as NetInfo;
                    doLoginFail(data);
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Returns 1055; KeyUp, Activated and WindowActived compare or store this key in
        /// GlobalValues.activedTradeFormKey to decide whether this window owns keyboard input.
        /// </summary>
        public int GetFromKey()
        {
            return FormTradeSpotGoldNew.FORM_KEY;
        }

        /// <summary>
        /// Stores the key under which this window was added; FormClosing passes it to RemoveForm.
        /// </summary>
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        /// <summary>
        /// 事件委托
        /// </summary>
        public event BaseLib.InfoEvent.InfoEventHander InfoHandler;
        /// <summary>
        /// All start-up work runs on Load rather than in the constructor, after the controls and
        /// their data sources exist.
        /// </summary>
        private void FormTradeStockCNOld_Load(object sender, EventArgs e)
        {
            try
            {
                //设置交易面板
                initData();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Any exception from the refresh is logged so the timer keeps ticking.
        /// </summary>
        void Basetimer_Tick(object sender, EventArgs e)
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
        /// 检查当前用户是否已经登陆
        /// </summary>
        public bool showLogin()
        {
            // Returns false and changes nothing on the window; the callers that invoke it for a
            // login check get no other effect.
            return false;
        }
        public void InitFrontServerList()
        {
        }

        private void button_Login_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 登录失败
        /// </summary>
        private void doLoginFail(NetInfo obj)
        {
            try
            {
                String msg = "";
                if (obj.errorCode == ErrorCode.ERR_LOGIN_0001)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserError");
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0002)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdError");
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0003)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdErrorBeyond");
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0004) //2016-08-25添加账户失效错误提示
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserFrozen");
                }
                else
                {
                    msg = obj.errorMsg;
                }
                // Invoke is synchronous, so the calling network thread waits until showFailMsg has
                // run on the UI thread.
                this.Invoke(new Action(() =>
                {
                    showFailMsg(msg);
                }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 登录成功后的界面初定义
        /// </summary>
        public void do_login_success()
        {
            // May be reached from a network thread, so showLogin is run through Invoke when
            // needed.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        showLogin();
                    }));
                }
                else
                {
                    showLogin();
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 提示错误信息
        /// </summary>
        /// <param name="msg"></param>
        public void showFailMsg(string msg)
        {
        }

        public void showFailMsgInner(string msg)
        {
        }

        public void showOkMsgInner(string msg)
        {
        }
        #region 加载交易所合约代码
        /// <summary>
        /// The open/close list is filtered before the exchange list is bound; any failure in either
        /// step is logged and the rest of initData continues.
        /// </summary>
        public void initCombox()
        {
            try
            {

                initcomboBox_KaiPing_Spot();
                initExchange();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 现货-开平仓初始化
        /// </summary>
        private void initcomboBox_KaiPing_Spot()
        {
            try
            {
                // Removes every entry whose value is "3" from the open/close combo's own
                // BindingList, so the change shows at once.
                var kaiPing_list = comboBox_KaiPing_Spot.DataSource as BindingList<ComboboxInfo>;
                // Walks backwards so RemoveAt does not shift entries still to be checked; with
                // values ["1","3","3"] it removes index 2 and then index 1, leaving ["1"].
                for (int i = kaiPing_list.Count - 1; i >= 0; i--)
                {
                    if (kaiPing_list[i].value == "3")
                    {
                        kaiPing_list.RemoveAt(i);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void initExchange()
        {
            try
            {
                // Keeps only exchanges whose code isSpotGoldContract accepts; the rest of
                // GlobalValues.ExchangeSpotList stays out of the combo.
                for (int i = 0; i < GlobalValues.ExchangeSpotList.Count; i++)
                {
                    BaseLib.Bean.JiaoYiSuoInfo jys = GlobalValues.ExchangeSpotList[i];
                    if (GlobalFunctions.isSpotGoldContract(jys.code))
                    {
                        comboxJiaoYiSuoList.Add(jys);
                    }
                }

                // The combo shows each exchange's code and uses its name as SelectedValue; the
                // bound list is a plain List, so entries added to it later do not appear.
                comboBox_exchange.DataSource = comboxJiaoYiSuoList;
                comboBox_exchange.DisplayMember = "code";
                comboBox_exchange.ValueMember = "name";

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始化跟价设置
        /// </summary>
        public void initFollowPrice()
        {
            try
            {
                // Only the value "1" turns follow price on; any other value, or a missing one,
                // leaves it off.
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
        /// <summary>
        /// Sets the global search mode from the chosen exchange and broadcasts the exchange code so
        /// the search bar can follow it.
        /// </summary>
        private void comboBox_exchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            ///交易所行情消息
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体老版交易所选择操作");

                JiaoYiSuoInfo comboxInfo = comboBox_exchange.SelectedItem as JiaoYiSuoInfo;
                if (comboxInfo != null)
                {
                    //设置搜索证券代码时的交易所类型
                    if (comboxInfo.code == "SH")
                    {
                        // Only the code "SH" switches the search to the stock mode; every other
                        // exchange turns it off.
                        GlobalValues.isSearchStockCN = true;
                    }
                    else
                    {
                        GlobalValues.isSearchStockCN = false;
                    }
                    //添加当前选中交易所到搜索栏
                    InfoData pop = new InfoData();
                    pop.InfoType = InfoType.FormTradeStockCN_Exchange_Changed;
                    pop.Info = comboxInfo.code;
                    if (InfoHandler != null)
                    {
                        InfoHandler(this, new InfoEvent(pop));
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// Handles the hidden contract combo; changeflag is set first so the next fillOrderData
        /// replaces the quantity with the contract's default.
        /// </summary>
        private void comboBox_commondity_SelectedIndexChanged(object sender, EventArgs e)
        {
            ///交易所合约代码
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体老版证券代码选择操作");
                changeflag = true;
                ContractStockHK comboxInfo = comboBox_commondity.SelectedItem as ContractStockHK;
                if (comboxInfo != null)
                {
                    // The contract's commodity number is resolved through the HK lookup to become
                    // the current stock, and its name is shown at once.
                    stock = GlobalFunctions.getStockInfoStockHK(comboxInfo.FCommodityNo);
                    textBox_StockHK_Name.Text = stock.name;
                }
                // Market data is loaded only when the combo has items and a real selection; index
                // -1 skips it.
                if (comboBox_commondity.Items.Count > 0 && comboBox_commondity.SelectedIndex > -1)
                {
                    initDataByCode(comboxInfo.FCommodityNo);//加载市场行情信息
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 通过代码展示行情信息
        /// </summary>
        private void initDataByCode(string code)
        {
            try
            {
                if (!string.IsNullOrEmpty(code))
                {
                    StockInfo stockTemp = GlobalFunctions.getStockInfoStockHK(code);
                    if (stockTemp != null && stockTemp.MarketType == GlobalConstants.MarketType_StockCN && InfoHandler != null && stockTemp != GlobalValues.currSelectedStockInfo)
                    {
                        GlobalValues.currSelectedStockInfo = stockTemp;
                        SynchroStockInfo();
                        InfoData pop = new InfoData();
                        pop.InfoType = InfoType.SelectMarket_Send_StockInfo;
                        pop.Info = stockTemp;
                        InfoHandler(this, new InfoEvent(pop));
                    }
                    // Runs for any non-empty code, even when nothing was broadcast, so the
                    // max-quantity labels follow the current price and quantity.
                    updateMaxOrderQuantity();
                }


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        /// <summary>
        /// 联动信息
        /// </summary>
        public void SynchroStockInfo()
        {
            try
            {
                if (GlobalValues.linkageFlag == false)
                {
                    return;
                }

                // The flag is cleared during the broadcast so a handler that calls back here does
                // not broadcast again; it is set back to true afterwards and in the catch, so one
                // failure cannot block all later syncs.
                if (InfoHandler != null && GlobalValues.needSynMarketInfo == true)
                {
                    GlobalValues.needSynMarketInfo = false;
                    InfoData data = new InfoData();
                    data.InfoType = InfoType.Common_SynchroStockInfo;
                    data.Info = GlobalValues.currSelectedStockInfo;
                    InfoHandler(this, new InfoEvent(data));
                    GlobalValues.needSynMarketInfo = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                GlobalValues.needSynMarketInfo = true;
            }
        }
        /// <summary>
        /// 买/卖方向双击事件
        /// </summary>
        private void textBox_direct_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体老版买/卖方向双击操作");
                if (textBox_direct.Text == "")
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 委托价格InputControl值改变
        /// </summary>
        private void numericUpDown_OrderPrice_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("现货交易窗体新版委托价格上下变动操作");
                // Focus and select-all are set first so the new price shows selected in the box.
                textBox_OrderPrice.Focus();
                textBox_OrderPrice.textBox.needSelectAll = true;
                ZDNumericUpDown nud = sender as ZDNumericUpDown;
                if (nud != null)
                {
                    if (stock != null)
                    {
                        ZDTextBoxWithUpDown tb = textBox_OrderPrice;
                        if (string.IsNullOrEmpty(tb.Text))
                        {
                            //买方向,则新委托价格取买价，卖向取卖价
                            if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                tb.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                            }
                            else
                            {
                                tb.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                            }
                            if (string.IsNullOrEmpty(tb.Text))
                            {
                                tb.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                            }
                            if (string.IsNullOrEmpty(tb.Text))
                            {
                                tb.Text = GlobalFunctions.getMarketHideData(stock.oldTradePrice);
                            }
                        }
                        else
                        {
                            decimal dTemp = GlobalFunctions.PaseDecimal(tb.Text);
                            // Looks up the tick band for the current price; when a band exists its
                            // tick size and decimal places are used, otherwise the contract's
                            // minimum price change and dotLength.
                            UpperTick myUpperTickInfo = stock.getUpperTickStockHK(dTemp, true);
                            if (myUpperTickInfo != null)
                            {
                                int dotLength = GlobalFunctions.PaseInt(myUpperTickInfo.FDotNum);
                                // The step direction comes from comparing the control's new Value
                                // with its Text. Example: price 400.50, tick 0.02, two decimals,
                                // stepping up gives 400.52.
                                if (nud.Value > GlobalFunctions.PaseDecimal(nud.Text))
                                {
                                    tb.Text = GlobalFunctions.getFormatMoney((dTemp + GlobalFunctions.PaseDecimal(myUpperTickInfo.FUpperTick)).ToString(), dotLength);
                                }
                                else
                                {
                                    tb.Text = GlobalFunctions.getFormatMoney((dTemp - GlobalFunctions.PaseDecimal(myUpperTickInfo.FUpperTick)).ToString(), dotLength);
                                }
                                // A price that steps down to 0 is cleared rather than shown as
                                // zero.
                                if (GlobalFunctions.PaseDecimal(tb.Text) == 0)
                                {
                                    tb.Text = "";
                                }
                            }
                            else
                            {
                                int dotLength = stock.dotLength;
                                decimal dPriceTick = GlobalFunctions.PaseDecimal(stock.minPriceChange);

                                if (nud.Value > GlobalFunctions.PaseDecimal(nud.Text))
                                {
                                    tb.Text = GlobalFunctions.getFormatMoney((dTemp + dPriceTick).ToString(), dotLength);
                                }
                                else
                                {
                                    tb.Text = GlobalFunctions.getFormatMoney((dTemp - dPriceTick).ToString(), dotLength);
                                }
                                if (GlobalFunctions.PaseDecimal(tb.Text) == 0)
                                {
                                    tb.Text = "";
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
        /// 委托数量InputControl值改变
        /// </summary>
        private void numericUpDown_orderQuantity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体老版委托数量上下变动操作");
                ZDNumericUpDown nud = sender as ZDNumericUpDown;
                if (nud != null)
                {
                    ZDTextBoxWithUpDown tb = textBox_orderQuantity;
                    tb.stockInfo = stock;
                    GlobalFunctions.NumericUpDownValueChangedNumber(tb, nud, 1, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 跟随盘口信息选中值改变
        /// </summary>
        private void checkBox_FollowPrice_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体老版跟价选择操作");
                GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", checkBox_FollowPrice.Checked ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                updateFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        /// <summary>
        /// 跟价
        /// </summary>
        private void updateFollowPrice()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        updateFollowPriceReal();

                        if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1" && textBox_OrderPrice.Text == "")
                        {
                            fillOrderPrice();
                        }

                    }));
                }
                else
                {
                    updateFollowPriceReal();
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1" && textBox_OrderPrice.Text == "")
                    {
                        fillOrderPrice();
                    }
                }



            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// With follow price on, a buy takes the sale price and a sale takes the buy price; with
        /// follow price off, no contract, or an empty direction, the price box is untouched.
        /// </summary>
        private void updateFollowPriceReal()
        {
            try
            {

                //跟价 -买单取买价，卖单取卖价
                if (stock != null)
                {
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY && checkBox_FollowPrice.Checked)
                    {
                        textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                    }
                    else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE && checkBox_FollowPrice.Checked)
                    {
                        textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 快速下单，开启关闭事件
        /// </summary>
        private void checkBox_quick_order_stockCN_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体老版快速下单选择操作");
                bool quickOderChecked = checkBox_quick_order_stockCN.Checked;
                zdTextBox_StockCNCode.Enabled = !quickOderChecked;
                textBox_OrderPrice.textBox.IsLock = quickOderChecked;
                textBox_orderQuantity.textBox.IsLock = quickOderChecked;
                panel_quickorder_num.Visible = quickOderChecked;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// True while direction, price or quantity has focus, so the single-letter B, S and K
        /// hotkeys do not fire while the user is typing in these boxes.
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
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }

            return false;
        }

        /// <summary>
        /// Handles keys only while this window is the active trade form. In quick-order mode K
        /// leaves the mode and the configured hotkeys send orders at once; in normal mode B, S and
        /// K act, and Tab moves focus along the field chain.
        /// </summary>
        private void FormTradeStockCNOld_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (checkBox_quick_order_stockCN.Checked && GlobalValues.activedTradeFormKey == GetFromKey())
                {
                    // Tab and Return are ignored in quick-order mode, so they cannot send quick
                    // orders.
                    if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
                    {
                        return;
                    }

                    if (e.KeyCode == Keys.K)
                    {
                        GlobalFunctions.logOperation("国内股票交易窗体老版K键操作");
                        checkBox_quick_order_stockCN.Checked = false;
                        checkBox_quick_order_stockCN_Click(null, null);
                    }
                    else
                    {
                        // The four configured hotkeys are checked one after another in the main
                        // keyboard map and then in the numeric-keypad map; each is tested
                        // separately, so two settings with the same key would send two orders from
                        // one key press.
                        string tempKey = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_key_stockcn", GlobalValues.SelfParamSetConfig);
                        if (!tempKey.Trim().Equals(""))
                        {
                            GlobalFunctions.logOperation("国内股票交易窗体老版国内股票买入快捷键1操作");
                            Keys mypressKey = Keys.None;
                            // A key name missing from a map makes TryGetValue fail, and that map
                            // is skipped.
                            if (GlobalValues.keybordMap.TryGetValue(tempKey, out mypressKey) && e.KeyCode == mypressKey)
                            {
                                do_Quick("buy1");
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(tempKey, out mypressKey) && e.KeyCode == mypressKey)
                            {
                                do_Quick("buy1");
                            }
                        }
                        tempKey = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_key_stockcn", GlobalValues.SelfParamSetConfig);
                        if (!tempKey.Trim().Equals(""))
                        {
                            GlobalFunctions.logOperation("国内股票交易窗体老版国内股票买入快捷键2操作");
                            Keys mypressKey = Keys.None;
                            if (GlobalValues.keybordMap.TryGetValue(tempKey, out mypressKey) && e.KeyCode == mypressKey)
                            {
                                do_Quick("buy2");
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(tempKey, out mypressKey) && e.KeyCode == mypressKey)
                            {
                                do_Quick("buy2");
                            }
                        }
                        tempKey = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_key_stockcn", GlobalValues.SelfParamSetConfig);
                        if (!tempKey.Trim().Equals(""))
                        {
                            GlobalFunctions.logOperation("国内股票交易窗体老版国内股票卖出快捷键1操作");
                            Keys mypressKey = Keys.None;
                            if (GlobalValues.keybordMap.TryGetValue(tempKey, out mypressKey) && e.KeyCode == mypressKey)
                            {
                                do_Quick("sale1");
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(tempKey, out mypressKey) && e.KeyCode == mypressKey)
                            {
                                do_Quick("sale1");
                            }
                        }
                        tempKey = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_key_stockcn", GlobalValues.SelfParamSetConfig);
                        if (!tempKey.Trim().Equals(""))
                        {
                            GlobalFunctions.logOperation("国内股票交易窗体老版国内股票卖出快捷键2操作");
                            Keys mypressKey = Keys.None;
                            if (GlobalValues.keybordMap.TryGetValue(tempKey, out mypressKey) && e.KeyCode == mypressKey)
                            {
                                do_Quick("sale2");
                            }
                            else if (GlobalValues.littleKeybordMap.TryGetValue(tempKey, out mypressKey) && e.KeyCode == mypressKey)
                            {
                                do_Quick("sale2");
                            }
                        }
                    }
                }
                else if (!checkBox_quick_order_stockCN.Checked && GlobalValues.activedTradeFormKey == GetFromKey())
                {
                    ///如果证券代码控件存在焦点，跳过B,S,K等下单按键，2016/9/28------------
                    if (zdTextBox_StockCNCode.ContainsFocus == true)
                    {
                        if (e.KeyCode == Keys.B || e.KeyCode == Keys.S || e.KeyCode == Keys.K)
                        {
                            return;
                        }
                    }

                    if (e.KeyCode == Keys.B && !isInput())
                    {
                        GlobalFunctions.logOperation("国内股票交易窗体老版B键操作");
                        DoOrderBuy();
                    }
                    else if (e.KeyCode == Keys.S && !isInput())
                    {
                        GlobalFunctions.logOperation("国内股票交易窗体老版S键操作");
                        DoOrderSale();
                    }
                    else if (e.KeyCode == Keys.K && !isInput())
                    {
                        GlobalFunctions.logOperation("国内股票交易窗体老版K键操作");
                        checkBox_quick_order_stockCN.Checked = true;
                        checkBox_quick_order_stockCN_Click(null, null);
                    }
                    else if (e.KeyCode == Keys.Tab)
                    {
                        //切换焦点
                        //如果此值为否，则此次的焦点切换行为无效
                        if (doEnterFlag == false)
                        {
                            doEnterFlag = true;
                            return;
                        }
                        // Tab order: quick-order checkbox, exchange, code, direction, order type,
                        // price, quantity, then the buy or sell button that matches the direction.
                        if (checkBox_quick_order_stockCN.Focused)
                        {
                            comboBox_exchange.Focus();
                        }
                        else if (comboBox_exchange.Focused)
                        {
                            zdTextBox_StockCNCode.Focus();
                        }
                        else if (zdTextBox_StockCNCode.ContainsFocus)
                        {
                            textBox_direct.Focus();
                        }
                        else if (textBox_direct.Focused)
                        {
                            comboBox_OrderType_Spot_Buy.Focus();
                        }
                        else if (comboBox_OrderType_Spot_Buy.Focused)
                        {
                            textBox_OrderPrice.Focus();
                        }
                        else if (textBox_OrderPrice.Focused)
                        {
                            textBox_orderQuantity.Focus();

                        }
                        else if (textBox_orderQuantity.Focused)
                        {
                            if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                zdButton_buy.Focus();
                            }
                            else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                            {
                                zdButton_sale.Focus();
                            }
                        }
                        else if (zdButton_buy.Focused)
                        {
                            // This branch handles only Tab, so the Return test does not pass; Tab
                            // from the buy button moves focus to the quick-order checkbox.
                            if (e.KeyCode == Keys.Return)
                            {
                                DoOrderBuy();
                                comboBox_exchange.Focus();
                            }
                            else
                            {
                                checkBox_quick_order_stockCN.Focus();
                            }

                        }
                        else if (zdButton_sale.Focused)
                        {
                            if (e.KeyCode == Keys.Return)
                            {
                                DoOrderSale();
                                comboBox_exchange.Focus();
                            }
                            else
                            {
                                checkBox_quick_order_stockCN.Focus();
                            }
                        }
                        // Marks the Tab as handled so no default focus change runs after this one.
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
        /// Sends a quick order with no confirmation. The type "buy1", "buy2", "sale1" or "sale2"
        /// picks the direction and the config keys for price and price type. Quantity is the
        /// contract's default quantity times the multiplier. It returns early, sending nothing,
        /// when there is no contract, no login or no funds account, or when the multiplier,
        /// quantity or price is invalid.
        /// </summary>
        public void do_Quick(string type)
        {
            try
            {
                if (stock == null)
                {
                    return;
                }
                if (!GlobalFunctions.TradeLoginValidate(TradeType.Spot))
                {
                    return;
                }
                ZiJinInfo myziJinInfo = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                if (myziJinInfo == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stock.currencyNo));
                    return;
                }
                NetInfo info = new NetInfo();
                info.accountNo = myziJinInfo.accountNo;
                info.exchangeCode = stock.jiaoyisuo;  //交易所代码 上海为：SH，深圳为：SZ
                info.code = CommandCode.OrderStockHK;
                // Client number and todayCanUse both come from the static userType of
                // FormTradeSpotGoldOld.
                info.clientNo = FormTradeSpotGoldOld.userType;
                info.todayCanUse = FormTradeSpotGoldOld.userType;
                info.localSystemCode = GlobalFunctions.getNextLocalNumberSpot();
                //组织报单数据
                OrderInfo order_info = new OrderInfo();
                order_info.exchangeCode = stock.jiaoyisuo;
                order_info.code = stock.code;//证券代码

                // Only the prefix sets the side; any type not starting with "buy" or "sale" is
                // logged and nothing is sent.
                if (type.StartsWith("buy"))
                {
                    order_info.buySale = "1";   //买入、卖出操作类别
                }
                else if (type.StartsWith("sale"))
                {
                    order_info.buySale = "2";
                }
                else
                {
                    GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                    return;
                }
                int numLotSize = GlobalFunctions.PaseInt(stock.FLotSize);
                string typebuy_order_orderNumber = "0";
                string typebuy_order_orderPrice = "";
                string typebuy_order_ordertype = "";

                if (type == "buy1")
                {
                    typebuy_order_orderNumber = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_BUY, false);
                    typebuy_order_orderPrice = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_price_stockcn", GlobalValues.SelfParamSetConfig);
                    typebuy_order_ordertype = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "buy2")
                {
                    typebuy_order_orderNumber = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_BUY, false);
                    typebuy_order_orderPrice = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_price_stockcn", GlobalValues.SelfParamSetConfig);
                    typebuy_order_ordertype = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale1")
                {
                    typebuy_order_orderNumber = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_SALE, false);
                    typebuy_order_orderPrice = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_price_stockcn", GlobalValues.SelfParamSetConfig);
                    typebuy_order_ordertype = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale2")
                {
                    typebuy_order_orderNumber = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_SALE, false);
                    typebuy_order_orderPrice = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_price_stockcn", GlobalValues.SelfParamSetConfig);
                    typebuy_order_ordertype = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                }
                // An empty multiplier is taken as 1; a multiplier that parses to 0 or less shows a
                // message and refocuses the multiplier box.
                if (string.IsNullOrEmpty(textBox_quickorder_rate.Text))
                {
                    textBox_quickorder_rate.Text = "1";
                }
                if (GlobalFunctions.PaseInt(textBox_quickorder_rate.Text) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100420"));
                    textBox_quickorder_rate.Focus();
                    return;
                }
                // Example: default quantity "2" and multiplier "3" give "6"; a product of 0 is
                // logged and the order is dropped.
                typebuy_order_orderNumber = (GlobalFunctions.PaseInt(textBox_quickorder_rate.Text) * GlobalFunctions.PaseInt(typebuy_order_orderNumber)).ToString();
                if (typebuy_order_orderNumber == "0")
                {
                    GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                    return;
                }

                //设置报单数量
                order_info.orderNumber = typebuy_order_orderNumber.ToString();
                //设置委托价格
                typebuy_order_orderPrice = GlobalFunctions.getQuickPrice(stock, type, typebuy_order_orderPrice);
                if (typebuy_order_orderPrice == "")
                {
                    GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                    return;
                }
                order_info.orderPrice = typebuy_order_orderPrice;

                //设置价格类型
                order_info.priceType = typebuy_order_ordertype;

                order_info.FIsRiskOrder = "C";  //风险提示标记

                order_info.accountNo = info.accountNo;
                // The validity field is always "1" for quick orders.
                order_info.validDate = "1";
                order_info.userId = info.clientNo;
                info.infoT = order_info.MyToString();//XML序列化
                InfoData data = new InfoData();
                data.Info = info;
                data.InfoType = InfoType.TradeStockHK_Send_OrderInfo;
                // Requires a subscriber on InfoHandler; with none the call throws, the catch logs
                // it and no order leaves.
                InfoHandler(this, new InfoEvent(data));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 刷新可买/可卖数量
        /// </summary>
        public void updateMaxOrderQuantity()
        {
            try
            {
                if (stock != null && GlobalValues.PackageTypeStockHK == "1")
                {
                    long maxOrderQuantity = 0;
                    maxOrderQuantity = GlobalFunctions.calMaxOrderQuantityStockHK(stock, BaseLib.BuySellDirection.Buy, textBox_OrderPrice.Text, textBox_orderQuantity.Text.Replace(",", ""), "1");
                    // The buy label is blanked when the result is 0 or less; the sell label below
                    // always shows its number, even 0.
                    if (maxOrderQuantity > 0)
                    {
                        lbl_BuyMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_BuyMaxVol") + maxOrderQuantity;
                    }
                    else
                    {
                        lbl_BuyMaxVol.Text = "";
                    }
                    maxOrderQuantity = GlobalFunctions.calMaxOrderQuantityStockHK(stock, BaseLib.BuySellDirection.Sell, textBox_OrderPrice.Text, textBox_orderQuantity.Text.Replace(",", ""), "1");
                    lbl_SaleMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_SaleMaxVol") + maxOrderQuantity;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 业务相关

        /// <summary>
        /// 发送买单
        /// </summary>
        private void DoOrderBuy()
        {
            try
            {
                GlobalFunctions.logOperation("现货交易窗体老版下买单操作");
                if (checkData("1"))
                {
                    NetInfo info = new NetInfo();
                    info.code = CommandCode.OrderStockHK;
                    info.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    info.clientNo = FormTradeSpotGoldOld.userType;
                    info.localSystemCode = GlobalFunctions.getNextLocalNumberSpot();
                    info.exchangeCode = "SGE";
                    //组织报单数据
                    OrderInfo order_info = new OrderInfo();
                    order_info.userId = info.clientNo;
                    order_info.accountNo = info.accountNo;
                    order_info.code = stock.code;//证券代码
                    order_info.exchangeCode = GlobalValues.ContractDataDicSpotGold[stock.code].FExchange2;
                    order_info.buySale = "1";//买入、卖出操作类别
                    // The open/close combo must have a selected value; a null SelectedValue throws
                    // here before anything is sent.
                    order_info.addReduce = comboBox_KaiPing_Spot.SelectedValue.ToString();
                    order_info.orderNumber = textBox_orderQuantity.Text.Replace(",", "");
                    order_info.orderPrice = textBox_OrderPrice.Text;
                    info.infoT = order_info.MyToString();
                    // With "common_order_notice_flag" set to "1" the user must confirm a summary
                    // of the order; Cancel returns before InfoHandler is called, so nothing is
                    // sent or cleared.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        ContractStockHK cs = GlobalFunctions.getContractInfoStock(order_info.code);
                        string strTitle = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");
                        if (MessageBox.Show(strTitle + "\r\n\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + order_info.code + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_kaiping_1") + GlobalFunctions.getaddReduceTypeByCd(order_info.addReduce) + "\r\n    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(order_info.buySale) + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + comboBox_OrderType_Spot_Buy.Text + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + order_info.orderPrice + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + order_info.orderNumber + "\r\n" + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End"), GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    InfoData data = new InfoData();
                    data.Info = info;
                    data.InfoType = InfoType.TradeStockHK_Send_OrderInfo;
                    InfoHandler(this, new InfoEvent(data));
                    // The form is cleared after sending unless "common_order_keep_data_flag" is
                    // "1".
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        clearOrderData();
                    }
                }
                else
                {
                    // Lets the next Tab keep focus on the field that failed validation.
                    doEnterFlag = false;
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 发送卖单
        /// </summary>
        private void DoOrderSale()
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体老版下卖单操作");
                if (checkData("2"))
                {
                    NetInfo info = new NetInfo();
                    info.code = CommandCode.OrderStockHK;
                    info.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    info.clientNo = FormTradeSpotGoldOld.userType;
                    info.localSystemCode = GlobalFunctions.getNextLocalNumberSpot();
                    info.exchangeCode = "SGE";

                    //组织报单数据
                    OrderInfo order_info = new OrderInfo();
                    order_info.userId = info.clientNo;
                    order_info.accountNo = info.accountNo;
                    order_info.code = stock.code;//证券代码
                    order_info.exchangeCode = GlobalValues.ContractDataDicSpotGold[stock.code].FExchange2;
                    order_info.buySale = "2";//买入、卖出操作类别
                    order_info.addReduce = comboBox_KaiPing_Spot.SelectedValue.ToString();
                    order_info.orderNumber = textBox_orderQuantity.Text.Replace(",", "");
                    order_info.orderPrice = textBox_OrderPrice.Text;
                    info.infoT = order_info.MyToString();
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        ContractStockHK cs = GlobalFunctions.getContractInfoStock(order_info.code);
                        string strTitle = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin");
                        if (MessageBox.Show(strTitle + "\r\n\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + order_info.code + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_kaiping_1") + GlobalFunctions.getaddReduceTypeByCd(order_info.addReduce) + "\r\n    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale") + GlobalFunctions.getBuySaleByCode(order_info.buySale) + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + comboBox_OrderType_Spot_Buy.Text + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + order_info.orderPrice + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + order_info.orderNumber + "\r\n" + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End"), GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    InfoData data = new InfoData();
                    data.Info = info;
                    data.InfoType = InfoType.TradeStockHK_Send_OrderInfo;
                    InfoHandler(this, new InfoEvent(data));
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1")
                    {
                        clearOrderData();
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
        /// 清空交易界面数据
        /// </summary>
        public void clearOrderData()
        {
            try
            {
                // Selecting index 0 runs the order-type handler, which may put a quote into the
                // price box; the price is cleared on the next lines, so the form ends with an
                // empty price.
                comboBox_OrderType_Spot_Buy.SelectedIndex = 0;
                textBox_orderQuantity.Text = "";//订单数量
                textBox_OrderPrice.Text = "";//委托价格
                textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                textBox_direct.ForeColor = GlobalValues.buyForeColor;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 校验
        /// </summary>
        /// <param name="buySaleFlag"></param>
        /// <returns></returns>
        private bool checkData(string buySaleFlag)
        {
            try
            {
                if (!GlobalFunctions.TradeLoginValidate(TradeType.Spot))
                {
                    return false;
                }
                if (GlobalFunctions.getZiJinInfoByStockInfo(stock) == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stock.currencyNo));
                    return false;
                }

                if (string.IsNullOrEmpty(zdTextBox_StockCNCode.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100016"));
                    zdTextBox_StockCNCode.Focus();
                    return false;
                }
                if (GlobalFunctions.getStockInfoSpotGold(zdTextBox_StockCNCode.Text) == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100211"));
                    zdTextBox_StockCNCode.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(textBox_direct.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100171"));
                    textBox_direct.Focus();
                    return false;
                }
                string direct = textBox_direct.Text;
                // Fires when the button pressed differs from the direction shown, e.g. direction
                // buy and flag "2". With "common_order_auto_direct_flag" = "1" the box is switched
                // to sale and checking goes on; otherwise the order is refused.
                if ((direct == GlobalConstants.TRADE_BUYSALE_BUY && buySaleFlag == "2") || (direct == GlobalConstants.TRADE_BUYSALE_SALE && buySaleFlag == "1"))
                {
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_auto_direct_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        if (direct == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            direct = GlobalConstants.TRADE_BUYSALE_SALE;
                            textBox_direct.ForeColor = GlobalValues.saleForeColor;
                        }
                        else
                        {
                            direct = GlobalConstants.TRADE_BUYSALE_BUY;
                            textBox_direct.ForeColor = GlobalValues.buyForeColor;
                        }
                        textBox_direct.Text = direct;
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100167"));
                        textBox_direct.Focus();
                        return false;
                    }
                }

                // Only the first order type requires a price; for other types an empty price
                // passes.
                if (comboBox_OrderType_Spot_Buy.SelectedIndex == 0)
                {//如果是限价单类型必须填价格
                    if (textBox_OrderPrice.Text.Trim() == "")
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                        textBox_OrderPrice.Focus();

                        return false;
                    }
                    if (GlobalFunctions.PaseDecimal(textBox_OrderPrice.Text.Trim()) <= 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                        textBox_OrderPrice.Focus();
                        return false;
                    }
                }

                String orderNumber = textBox_orderQuantity.Text.Replace(",", "");
                // A buy needs only a positive whole quantity; a sale must also fit within the
                // holding.
                if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    if (orderNumber.Trim() == "")
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                        textBox_orderQuantity.Focus();
                        return false;
                    }
                    //禁止指定数量为0
                    if (GlobalFunctions.PaseInt(orderNumber.Trim()) <= 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                        textBox_orderQuantity.Focus();
                        return false;
                    }
                }
                else
                {
                    if (orderNumber.Trim() == "")
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                        textBox_orderQuantity.Focus();
                        return false;
                    }
                    int iOrderAmount = GlobalFunctions.PaseInt(orderNumber.Trim());
                    if (iOrderAmount <= 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                        textBox_orderQuantity.Focus();
                        return false;
                    }
                    int iCanTradeVol = 0;
                    // The first spot hold record for this code supplies the sellable volume. With
                    // no record the limit is 0, so every sale is refused. Example: 5 sellable and
                    // an order of 6 is refused.
                    HoldInfoDispStockHK OneChiCang = GlobalValues.ChiCangDetailDataListSpot.FirstOrDefault(p => p.FCommodityNo == stock.code);
                    if (OneChiCang != null)
                    {
                        iCanTradeVol = GlobalFunctions.PaseInt(OneChiCang.FCanTradeVol);
                    }
                    if (iOrderAmount > iCanTradeVol)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100157"));
                        textBox_orderQuantity.Focus();
                        return false;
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

        #endregion

        /// <summary>
        /// Releases the global state this window took: no active trade form, the global spot gold
        /// form slot cleared, registration removed by AddKey, the timer disposed and the
        /// history-clear callback unsubscribed.
        /// </summary>
        private void FormTradeStockCNOld_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体老版关闭操作");
                GlobalValues.activedTradeFormKey = -1;
                GlobalValues.FormTradeSpotGold = null;//清空交易窗口类
                GlobalFunctions.RemoveForm(AddKey);
                if (Basetimer != null)
                {
                    Basetimer.Stop();
                    Basetimer.Dispose();
                    Basetimer = null;
                }

                GlobalFunctions.RegisterHistoryLoginInfoClear(GlobalValues_HistoryLoginInfoClear, false);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Marks this window as the active trade form, which is what lets the KeyUp handler act on
        /// keys.
        /// </summary>
        private void FormTradeStockCNOld_Activated(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体老版激活操作");
                GlobalValues.activedTradeFormKey = GetFromKey();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        /// <summary>
        /// 窗体置顶处理。
        /// </summary>
        public void WindowActived()
        {
            try
            {
                if (GlobalValues.linkageFlag == false)
                {
                    return;
                }
                // A floating pane whose active content is another window and which is not
                // activated is left alone; the existing note says focusing it then breaks closing.
                if (this.IsFloat && this.FloatPane.ActiveContent != this && !this.IsActivated)
                {//当窗体被禁用时，不在执行，否则会导致关闭窗体时报错
                    return;
                }
                this.Focus();
                if (GlobalValues.CurrentTradeModel == 1)
                {
                    GlobalValues.activedTradeFormKey = GetFromKey();
                    GlobalValues.FormTradeStockCN = this;
                    SynchroForm();
                }
                if (stock != GlobalValues.currSelectedStockInfo && GlobalValues.currSelectedStockInfo != null)
                {
                    initDataByCode(GlobalValues.currSelectedStockInfo.code);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        /// <summary>
        /// 联动改变的消息推送
        /// </summary>
        public void SynchroForm()
        {

            try
            {
                if (GlobalValues.linkageFlag == false)
                {
                    return;
                }

                if (InfoHandler != null && GlobalValues.needSynForm == true)
                {
                    GlobalValues.needSynForm = false;
                    InfoData data = new InfoData();
                    data.InfoType = InfoType.Common_SynchroForm;
                    data.Info = GetFromKey();
                    InfoHandler(this, new InfoEvent(data));
                    GlobalValues.needSynForm = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                GlobalValues.needSynForm = true;
            }
        }

        /// <summary>
        /// 改变密码查询的资金账户显示方式
        /// </summary>
        public void changeSearchTabDisplay()
        {
            try
            {
                foreach (var item in GlobalValues.LoadFormList)
                {
                    if (item.Value.GetFromKey() == 1004)
                    {
                        (item.Value as FormSearchOrder).changeTabDisplay();
                    }
                    else if (item.Value.GetFromKey() == 1005)
                    {
                        (item.Value as FormSearchGuaDan).changeTabDisplay();
                    }
                    else if (item.Value.GetFromKey() == 1006)
                    {
                        (item.Value as FormSearchFill).changeTabDisplay();
                    }
                    else if (item.Value.GetFromKey() == 1007)
                    {
                        (item.Value as FormSearchHold).changeTabDisplay();
                    }
                    else if (item.Value.GetFromKey() == 1008)
                    {
                        (item.Value as FormSearchAccount).changeTabDisplay();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #region 事件处理
        /// <summary>
        /// Like the handlers that follow, it only calls DoOrderBuy or DoOrderSale, which do all the
        /// checking themselves.
        /// </summary>
        private void panel_buttonBuy_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                //发送买入报单
                DoOrderBuy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void panel_buttonSale_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                //发送卖出报单
                DoOrderSale();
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
                //发送买入报单
                DoOrderBuy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void label_buyPrice_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                //发送买入报单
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
                //发送买入报单
                DoOrderBuy();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void label_sale_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                //发送卖出报单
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
                //发送卖出报单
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
                //发送卖出报单
                DoOrderSale();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// 更新行情价格
        /// </summary>
        /// <param name="stockInfo"></param>
        /// <param name="marketData"></param>
        public void updateMarketPrice(StockInfo stockInfo, MarketInfo marketData)
        {
            try
            {
                if (stockInfo == null || marketData == null || stockInfo.displayFlag == false)
                {
                    return;
                }
                updateFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Puts a default price in the box for the order type whose value is "1". For other types
        /// it only clears the box when the contract differs from oldHeyue.
        /// </summary>
        private void fillOrderPrice()
        {
            try
            {
                if (stock == null)
                {
                    return;
                }
                // A null SelectedValue throws here and is logged, leaving the price unchanged.
                if (comboBox_OrderType_Spot_Buy.SelectedValue.ToString() == "1")
                {
                    // Setting "1" uses the last price, "2" the opposite side (buy takes the sale
                    // price), "3" the same side, "4" leaves the box as it is, and any other value
                    // acts like "2".
                    string orderPriceSetType = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderPrice", GlobalValues.SelfParamSetConfig);
                    if (orderPriceSetType == "1")
                    {
                        textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                    }
                    else if (orderPriceSetType == "2")
                    {
                        if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        }
                        else
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }
                    }
                    else if (orderPriceSetType == "3")
                    {
                        if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }
                        else
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        }
                    }
                    else if (orderPriceSetType == "4")
                    {

                    }
                    else
                    {
                        if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        }
                        else
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }
                    }
                }
                else
                {
                    if (oldHeyue != stock.code)
                    {
                        textBox_OrderPrice.Text = "";
                    }
                }


            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 辅助下单数据填充
        /// </summary>
        public void fillOrderData()
        {
            try
            {
                if (stock == null)
                {
                    return;
                }
                JiaoYiSuoInfo jiaoyisuo = GlobalValues.ExchangeSpotList.FirstOrDefault(p => p.code == stock.jiaoyisuo);
                if (jiaoyisuo != null)
                {
                    comboBox_exchange.SelectedItem = jiaoyisuo;
                }

                if (GlobalValues.ContractDataDicSpotGold.ContainsKey(stock.commodityNo))
                {
                    zdTextBox_StockCNCode.Text = stock.commodityNo;
                    textBox_StockHK_Name.Text = stock.name;
                }
                GlobalFunctions.fillDirect(textBox_direct);
                comboBox_OrderType_Spot_Buy.SelectedIndex = 0;//订单类型 默认限价单
                int executeFollowPrice = 1;

                // oldHeyue is updated before fillOrderPrice runs, so that call sees no contract
                // change and does not clear the price a second time.
                if (oldHeyue != stock.code)
                {
                    textBox_OrderPrice.Text = "";
                    oldHeyue = stock.code;
                }
                if (executeFollowPrice != 0)
                {
                    fillOrderPrice();
                }

                // Only a change made through the contract combo replaces the quantity; both
                // branches reset the flag, so it applies to one fill only.
                if (changeflag)
                {
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        textBox_orderQuantity.Text = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_BUY, false);
                    }
                    else
                    {
                        textBox_orderQuantity.Text = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_SALE, false);
                    }
                    changeflag = false;
                }
                else
                {
                    changeflag = false;
                }

                updateMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 双击持仓界面对应的合约，自动填充下单界面
        /// </summary>
        public void FillHold(HoldInfoDispStockHK chicang)
        {
            try
            {
                if (chicang != null)
                {
                    // The contract is looked up again only when none is set or the code differs.
                    if (stock == null || stock.code != chicang.FCommodityNo)
                    {
                        stock = GlobalFunctions.getStockInfoSpotGold(chicang.FCommodityNo);
                    }
                    if (stock.jiaoyisuo != null)
                    {
                        comboBox_exchange.SelectedItem = stock.jiaoyisuo;
                    }
                    ContractStockHK cs = GlobalFunctions.getContractInfoSpotGold(stock.code);
                    zdTextBox_StockCNCode.Text = cs.FCommodityNo;
                    textBox_StockHK_Name.Text = stock.name;
                    ///双击持仓与买卖相反
                    if (chicang.FDirect == GlobalConstants.HOLD_DIRECTORY_BUY)
                    {
                        textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                        textBox_direct.ForeColor = GlobalValues.saleForeColor;
                    }
                    else
                    {
                        textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                        textBox_direct.ForeColor = GlobalValues.buyForeColor;
                    }
                    GlobalFunctions.setOrderTypeDefaultSelectedStockCN(comboBox_OrderType_Spot_Buy);
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(chicang.FCanTradeVol);
                    }
                    else
                    {
                        textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(chicang.FCanTradeVol);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 屏蔽买/卖方向输入事件
        /// </summary>
        private void textBox_direct_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// 买/卖方向改变事件
        /// </summary>
        private void textBox_direct_TextChanged(object sender, EventArgs e)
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

        /// <summary>
        /// 需要处理上下箭头事件
        /// </summary>
        private void textBox_direct_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    textBox_direct_MouseDoubleClick(null, null);
                }
                else if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1)
                {
                    textBox_direct.Text = BaseLib.GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2)
                {
                    textBox_direct.Text = BaseLib.GlobalConstants.TRADE_BUYSALE_SALE;
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                e.Handled = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 填充五档数据
        /// </summary>
        /// <param name="fiveInfo"></param>
        public void fillFiveOrderData(PopupInfo fiveInfo)
        {
            try
            {
                if (stock == null)
                {
                    return;
                }

                if (fiveInfo.BuyOrSale == 0)
                {
                    textBox_direct.Text = BaseLib.GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else
                {
                    textBox_direct.Text = BaseLib.GlobalConstants.TRADE_BUYSALE_SALE;
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }

                textBox_OrderPrice.Text = fiveInfo.price.Replace("*", "");

                if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    textBox_orderQuantity.Text = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_BUY, false);
                }
                else
                {
                    textBox_orderQuantity.Text = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_SALE, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 退出登录
        /// </summary>
        private void lbl_Exit_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体老版退出登录操作");
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100222"), GlobalFunctions.getTxtByKey("Msg_Title_200009"), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    InfoData pop = new InfoData();
                    pop.InfoType = InfoType.Common_Send_ExitInfo;
                    NetInfo data = new NetInfo();
                    data.code = "LOGOUTHK1";
                    data.accountNo = GlobalValues.CurrentUserSpot;
                    data.clientNo = FormTradeSpotGoldOld.userType;
                    pop.Info = data;
                    InfoHandler(this, new InfoEvent(pop));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 退出登录
        /// </summary>
        public void exitLogin()
        {
            try
            {
                GlobalValues.CurrentUserStockCN = "";//当前交易账户重置
                showLogin();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Raises Common_Send_ExitToLoginInfo through InfoHandler; with no subscriber the call
        /// throws and is only logged.
        /// </summary>
        public void exitToLogin()
        {
            try
            {
                InfoData pop = new InfoData();
                pop.InfoType = InfoType.Common_Send_ExitToLoginInfo;
                InfoHandler(this, new InfoEvent(pop));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void lbl_historyClear_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Registered and unregistered with the global history-clear event; its body does nothing
        /// when called.
        /// </summary>
        void GlobalValues_HistoryLoginInfoClear(TradeType type)
        {
            try
            {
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

        private void checkBox_SaveUser_CheckedChanged(object sender, EventArgs e)
        {
        }

        public void fillFiveOrderDataPic(string fiveInfo)
        {
            try
            {
                if (stock == null || string.IsNullOrEmpty(fiveInfo))
                {
                    return;
                }
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockCN))
                {
                    return;
                }
                string[] fiveInfoArray = fiveInfo.Split('@');
                if (fiveInfoArray.Length != 4 || fiveInfoArray[1].Length != 2 || fiveInfoArray[3] != stock.code)
                {
                    return;
                }
                // A second part starting with "2" means buy; any other first character means sale.
                if (fiveInfoArray[1].Substring(0, 1) == "2")
                {
                    textBox_direct.Text = BaseLib.GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else
                {
                    textBox_direct.Text = BaseLib.GlobalConstants.TRADE_BUYSALE_SALE;
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }

                textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(fiveInfoArray[2]);

                if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    textBox_orderQuantity.Text = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_BUY, false);
                }
                else
                {
                    textBox_orderQuantity.Text = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_SALE, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        private void FormLoginPanel_button_Login_Click(object sender, EventArgs e)
        {
            button_Login_Click(null, null);
        }

        /// <summary>
        /// Every direction change from the control re-applies the follow price.
        /// </summary>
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
                //发送买入报单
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
                //发送卖出报单
                DoOrderSale();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 证券名称填充和查询
        /// </summary>
        private void zdTextBox_StockCNCode_Enter(object sender, EventArgs e)
        {
            try
            {
                if (zdTextBox_StockCNCode.Text.Length > 0)
                {
                    this.zdTextBox_StockCNCode.textBox.Select(0, zdTextBox_StockCNCode.Text.Length);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// On leaving the code box, the text is replaced by the popup's selected item. A code that
        /// changed, or one typed after an empty one, is checked against the gold contract
        /// dictionary. An unknown code shows a message and takes focus back. newText then records
        /// what was left in the box.
        /// </summary>
        private void zdTextBox_StockCNCode_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(zdTextBox_StockCNCode.Text))
                {
                    zdTextBox_StockCNCode.Text = this.zdTextBox_StockCNCode.textBox.getSelectedItemText();
                }
                if (!string.IsNullOrEmpty(newText))
                {
                    if (oldText != newText && GlobalValues.ContractDataDicSpotGold != null && GlobalValues.ContractDataDicSpotGold.Count > 0)
                    {
                        //如果手工输入了不存在的代码
                        if (string.IsNullOrEmpty(GlobalValues.ContractDataDicSpotGold.FirstOrDefault(p => p.Key == this.zdTextBox_StockCNCode.Text).Key))
                        {
                            MessageBox.Show("输入的证券代码不正确！");
                            zdTextBox_StockCNCode.Focus();
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(oldText))
                {
                    if (GlobalValues.ContractDataDicSpotGold != null && GlobalValues.ContractDataDicSpotGold.Count > 0)
                    {
                        //如果手工输入了不存在的代码
                        if (string.IsNullOrEmpty(GlobalValues.ContractDataDicSpotGold.FirstOrDefault(p => p.Key == this.zdTextBox_StockCNCode.Text).Key))
                        {
                            MessageBox.Show("输入的证券代码不正确！");
                            zdTextBox_StockCNCode.Focus();
                        }
                    }
                }
                newText = zdTextBox_StockCNCode.Text;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Normalises the code text, keeps only the part before the first full-width colon when the
        /// colon is not the first character, and looks up the gold contract. Example: "AB：xyz"
        /// becomes "AB".
        /// </summary>
        private void zdTextBox_StockCNCode_UserControlValueChanged(object sender, BaseLib.Input.ZDTextBox.TextChangeEventArgs e)
        {
            try
            {
                string target = zdTextBox_StockCNCode.Text;
                if (target.IndexOf("：") > 0)
                {
                    target = target.Substring(0, target.IndexOf("："));
                }
                StockInfo holdItem = GlobalFunctions.getStockInfoSpotGold(target);
                // A different contract becomes current: name, boxes and market data follow it. The
                // same contract only refreshes the name, and an unknown code clears it.
                if (holdItem != null && holdItem != this.stock)
                {
                    textBox_StockHK_Name.Text = holdItem.name;
                    this.stock = holdItem;
                    textBox_OrderPrice.stockInfo = stock;
                    textBox_orderQuantity.stockInfo = stock;
                    initDataByCode(holdItem.code);
                }
                else if (holdItem != null)
                {
                    textBox_StockHK_Name.Text = holdItem.name;
                }
                else
                {
                    textBox_StockHK_Name.Text = string.Empty;
                }
                zdTextBox_StockCNCode.Text = target;
                // oldText records the normalised code; the Leave and KeyDown handlers compare it
                // with newText to see whether the code changed.
                oldText = zdTextBox_StockCNCode.Text;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Return moves focus along the same chain as Tab. On the code box it may stay put until
        /// the code is valid. On the buy or sell button it sends that order and returns focus to
        /// the quick-order checkbox. Every Return is marked handled.
        /// </summary>
        private void FormTradeStockCNOld_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (checkBox_quick_order_stockCN.Focused)
                    {
                        comboBox_exchange.Focus();
                    }
                    else if (comboBox_exchange.Focused)
                    {
                        zdTextBox_StockCNCode.Focus();
                    }
                    else if (zdTextBox_StockCNCode.ContainsFocus)
                    {
                        // With no code entered yet, Return moves straight on to the direction box.
                        if (string.IsNullOrEmpty(oldText))
                        {
                            textBox_direct.Focus();
                        }
                        else
                        {
                            // An unchanged code moves on. A changed code that is not in the
                            // dictionary moves on only when isLeaveFlag is false. This lookup
                            // ignores case.
                            if (!string.IsNullOrEmpty(newText))
                            {
                                if (oldText == newText)
                                {
                                    textBox_direct.Focus();
                                }
                                else if (string.IsNullOrEmpty(GlobalValues.ContractDataDicSpotGold.FirstOrDefault(p => p.Key.ToLower() == oldText.ToLower()).Key))
                                {
                                    if (GlobalValues.isLeaveFlag == false)
                                    {
                                        textBox_direct.Focus();
                                    }
                                }
                                else
                                {
                                    textBox_direct.Focus();
                                }
                            }
                            else
                            {
                                if (GlobalValues.isLeaveFlag == false)
                                {
                                    textBox_direct.Focus();
                                }
                                if (!string.IsNullOrEmpty(oldText))
                                {
                                    if (string.IsNullOrEmpty(GlobalValues.ContractDataDicSpotGold.FirstOrDefault(p => p.Key.ToLower() == oldText.ToLower()).Key))
                                    {
                                        return;
                                    }
                                    else
                                    {
                                        textBox_direct.Focus();
                                    }
                                }
                            }
                        }
                    }
                    else if (textBox_direct.Focused)
                    {
                        comboBox_OrderType_Spot_Buy.Focus();
                    }
                    else if (comboBox_OrderType_Spot_Buy.Focused)
                    {
                        textBox_OrderPrice.Focus();
                    }
                    else if (textBox_OrderPrice.Focused)
                    {
                        textBox_orderQuantity.Focus();
                    }
                    else if (textBox_orderQuantity.Focused)
                    {
                        if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            zdButton_buy.Focus();
                        }
                        else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                        {
                            zdButton_sale.Focus();
                        }
                    }
                    else if (zdButton_buy.Focused)
                    {
                        // This branch handles only Return, so the test always passes and the inner
                        // else does not run.
                        if (e.KeyCode == Keys.Return)
                        {
                            DoOrderBuy();
                            checkBox_quick_order_stockCN.Focus();
                        }
                        else
                        {
                            comboBox_exchange.Focus();
                        }

                    }
                    else if (zdButton_sale.Focused)
                    {
                        if (e.KeyCode == Keys.Return)
                        {
                            DoOrderSale();
                            checkBox_quick_order_stockCN.Focus();
                        }
                        else
                        {
                            comboBox_exchange.Focus();
                        }

                    }
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Any type other than the first clears the price. The first type puts in the raw quote: a
        /// sale price for a buy, a buy price for a sale. The maximum labels are then refreshed.
        /// </summary>
        private void comboBox_OrderType_StockCN_Buy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (comboBox_OrderType_Spot_Buy.SelectedIndex != 0)
                {
                    textBox_OrderPrice.Text = "";
                }
                else
                {
                    if (stock != null)
                    {
                        if (textBox_direct.Text == BaseLib.GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            //买方向,则新委托价格取买价，卖向取卖价
                            textBox_OrderPrice.Text = stock.salePrice;
                        }
                        else
                        {
                            textBox_OrderPrice.Text = stock.buyPrice;
                        }
                    }
                }
                updateMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        #region 数量格式化
        /// <summary>
        /// Removes thousands separators while the quantity is being edited so the text parses as a
        /// plain number.
        /// </summary>
        private void textBox_orderQuantity_Enter(object sender, EventArgs e)
        {
            try
            {
                textBox_orderQuantity.Text = textBox_orderQuantity.Text.Replace(",", "");

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Formats the quantity on leaving; when the result has no comma the preview label is
        /// cleared.
        /// </summary>
        private void textBox_orderQuantity_Leave(object sender, EventArgs e)
        {
            try
            {
                textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(textBox_orderQuantity.Text);
                if (textBox_orderQuantity.Text.IndexOf(",") < 0)
                {
                    label_orderQty.Text = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// While the box has focus and holds more than three characters with no comma, the label
        /// shows the formatted number; in every other case it is blank.
        /// </summary>
        private void textBox_orderQuantity_UserControlValueChanged(object sender, ZDTextBoxWithUpDown.TextChangeEventArgs e)
        {
            try
            {
                if (textBox_orderQuantity.Text.IndexOf(",") < 0)
                {
                    if (textBox_orderQuantity.Focused && textBox_orderQuantity.Text.Length > 3)
                    {
                        label_orderQty.Text = GlobalFunctions.getTextFomatting(textBox_orderQuantity.Text);
                    }
                    else
                    {
                        label_orderQty.Text = "";
                    }
                }
                else
                {
                    label_orderQty.Text = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        /// <summary>
        /// Forwards a side-menu click as Common_SwitchSynchroForm, with the clicked item as sender;
        /// with no subscriber the click is ignored.
        /// </summary>
        private void switchMenu1_MenuItemClick(object sender, InfoEvent e)
        {
            if (InfoHandler == null)
            {
                return;
            }
            InfoData pop = new InfoData();
            pop.Info = sender;
            pop.InfoType = InfoType.Common_SwitchSynchroForm;
            InfoHandler(this, new InfoEvent(pop));
        }


        /// <summary>
        /// Steps the quick-order multiplier by 1 with no contract attached to the box.
        /// </summary>
        private void numericUpDown_quickorder_rate_NumericUpDownValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("沪深股票交易窗体老版下单量倍数上下变动操作");
                ZDNumericUpDown nud = sender as ZDNumericUpDown;
                if (nud != null)
                {
                    ZDTextBoxWithUpDown tb = textBox_quickorder_rate;
                    tb.stockInfo = null;
                    GlobalFunctions.NumericUpDownValueChangedNumber(tb, nud, 1, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A multiplier that parses to 0 on leaving is reset to "1", so do_Quick always finds a
        /// positive default.
        /// </summary>
        private void textBox_quickorder_rate_Leave(object sender, EventArgs e)
        {
            try
            {
                ZDTextBoxWithUpDown tb = textBox_quickorder_rate;
                if (GlobalFunctions.PaseInt(tb.Text) == 0)
                {
                    tb.Text = "1";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void comboBox_TradeServer_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // After the base class shows the window, the side menu takes the form's font in place
            // of the bold font set in InitializeComponent.
            switchMenu1.Font = this.Font;
        }
    }
}
