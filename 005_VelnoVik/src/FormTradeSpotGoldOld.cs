/*
 * Runs a docked order-entry panel for spot gold contracts. The user picks an exchange, enters a
 * contract code, direction, open/close flag, order type, price and quantity. Buy and sell
 * (buttons, B/S keys or Return on a focused button) go through checkData and then raise
 * InfoHandler with a NetInfo whose infoT holds the serialised OrderInfo. Inbound host messages
 * arrive in SendInfoToFrom, which updates the shared stock field, reprices under follow-price and
 * can autofill the entry. Load runs initData once: it binds the combos, sets defaults and starts a
 * one-second timer that refreshes the max-quantity labels, and FormClosing undoes those
 * registrations. A quick-order mode locks price and quantity so that configured hot keys place
 * orders built from settings and a multiplier, and ResetPnl lays out the table and its horizontal
 * scrollbar on show and on resize.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using WeifenLuo.WinFormsUI.Docking;
using FenneLio;
using BaseLib.Bean;
using VelnoVik.search;
using System.Linq;
using System.Threading;
using VelnoVik;

namespace VelnoVik
{
    public partial class FormTradeSpotGoldOld : DummyDoc, FormInterface
    {
        private int tradeHeight;
        /// <summary>
        /// The contract the form currently trades. It is set by market-list messages, code entry
        /// and FillHold, and read by almost every price, quantity and order step. It stays null
        /// until one of those sets it, and several paths return early while it is null.
        /// </summary>
        public StockInfo stock;
        public LoginInfo info;
        public delegate void ShowFailMsg(string msg);
        public ShowFailMsg showFailMsgDelegate;
        private bool clickFlag = false;
        /// <summary>
        /// Read by fillOrderData and cleared there on both branches. When it is true at that point,
        /// fillOrderData also fills the default quantity for the current direction.
        /// </summary>
        private bool changeflag = false;
        /// <summary>
        /// Sent as clientNo (and through it as userId) in every outgoing order and logout, and as
        /// todayCanUse in quick orders. It is static, so all instances send the same value.
        /// </summary>
        public static string userType = "5";
        /// <summary>
        /// Code text as left by the last code-box change, after the text before a full-width colon
        /// is kept. Leave compares it with newText to decide whether to validate, and the
        /// Return-key handler uses it to decide whether focus may leave the code box.
        /// </summary>
        private string oldText = string.Empty;
        /// <summary>
        /// Outbound channel to the host. Orders, stock selection, exchange changes, sync requests
        /// and logout requests are all raised through this event.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;
        /// <summary>
        /// Cleared when an order fails validation, so the next Tab key-up is swallowed and focus
        /// stays where checkData put it. The swallowed Tab sets it back to true.
        /// </summary>
        private bool doEnterFlag = true;
        /// <summary>
        /// Code text recorded at the end of each Leave of the code box. Comparing it with oldText
        /// tells whether a different code was typed since the last leave.
        /// </summary>
        private string newText = string.Empty;
        //界面编码
        public const int FORM_KEY = 1054;
       
        /// <summary>
        /// Created in initData and ticks every 1000 ms to refresh the max-quantity labels.
        /// FormClosing stops and disposes it and sets the field to null.
        /// </summary>
        private System.Windows.Forms.Timer Basetimer;

        //设置应用样式
        private Image WinBackImage = null;
        /// <summary>
        /// The setter reapplies the skin only when the image reference changes, so assigning the
        /// same image again does no work.
        /// </summary>
        public Image winBackImage
        {
            get
            {
                return this.WinBackImage;
            }
            set
            {
                if (this.WinBackImage != value)
                {
                    this.WinBackImage = value;
                    this.changeFormBackGround();
                }
            }
        }


        /// <summary>
        /// 改变窗体背景显示内容  其他控件直接或间接控制层为皮肤
        /// </summary>
        public virtual void changeFormBackGround()
        {
            // Called from a worker thread, the change is marshalled to the UI thread with a
            // blocking Invoke, then the method returns so the skin is not applied a second time.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
                return;
            }
            GlobalFunctions.changeFormBackGround(this);
        }
        /// <summary>
        /// 改变窗体的中文英文繁体文字显示
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                // Off the UI thread the language change is queued with BeginInvoke, so this call
                // can return before any text has changed. On the UI thread it is applied at once.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate);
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
        /// Identifies this form type to the host. It is compared with
        /// GlobalValues.activedTradeFormKey, so the key-up handler acts only while this form is the
        /// active trade form.
        /// </summary>
        public int GetFromKey()
        {
            return FORM_KEY;
        }

        /// <summary>
        /// Stores the key under which the host registered this instance. FormClosing passes it to
        /// GlobalFunctions.RemoveForm, so it must be set before the form closes.
        /// </summary>
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        /// <summary>
        /// Exchanges from GlobalValues.ExchangeSpotList that pass isSpotGoldContract, kept in list
        /// order and bound to comboBox_exchange. initExchange only appends to it, so it relies on
        /// being run once per instance.
        /// </summary>
        public List<JiaoYiSuoInfo> comboxJiaoYiSuoList = new List<JiaoYiSuoInfo>();
        public List<ContractStockHK> comboxCommodityList = new List<ContractStockHK>();
        /// <summary>
        /// Compared with stock.code by fillOrderPrice and fillOrderData. When the two differ, the
        /// price box is cleared before a new price is filled.
        /// </summary>
        private string oldHeyue = "";
        /// <summary>
        /// Stays -1 until setAddKey is called.
        /// </summary>
        public int AddKey = -1;


        /// <summary>
        /// 构造函数
        /// </summary>
        public FormTradeSpotGoldOld()
        {
            try
            {
                // InitializeComponent must run first, because the winBackImage setter on the next
                // lines at once calls changeFormBackGround on this form and its controls.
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
        /// 初始化数据
        /// <summary>
        public void initData()
        {
            try
            {
                // Registers this instance as the global spot-gold trade form, which WindowActived
                // also does. FormClosing sets the reference back to null.
                GlobalValues.FormTradeSpotGold = this;

                // Subscribes to history-clear notifications with true. The matching call with
                // false is in FormClosing.
                GlobalFunctions.RegisterHistoryLoginInfoClear(GlobalValues_HistoryLoginInfoClear, true);

                this.BackColor = GlobalValues.MainBackColor;
                this.ForeColor = GlobalValues.MainFontColor;

                zdButton_buy.ForeColor = GlobalValues.buyForeColor;

                zdButton_sale.ForeColor = GlobalValues.saleForeColor;

                zdTextBox_SpotCode.textBox.AutoPopupWidth = true;

                // Starts the multiplier at 1, then applies the quick-order checkbox state once, so
                // the code box enablement, the two locks and the multiplier panel match the
                // checkbox.
                textBox_quickorder_rate.Text = "1";
                checkBox_quick_order_stockCN_Click(null, null);

                // Both max-quantity labels start blank. Basetimer_Tick fills them once a stock is
                // selected and the package setting allows it.
                lbl_BuyMaxVol.Text = "";
                lbl_SaleMaxVol.Text = "";

                lbl_BuyMaxVol.ForeColor = GlobalValues.buyForeColor;
                lbl_SaleMaxVol.ForeColor = GlobalValues.saleForeColor;

                // Column 3 holds only label_Name. Giving it an absolute width of 0 collapses that
                // column, so the name header is hidden, while the name itself shows below the code
                // in column 2.
                FormTradeTable_TradeFutures_Buy.ColumnStyles[3].SizeType = SizeType.Absolute;
                FormTradeTable_TradeFutures_Buy.ColumnStyles[3].Width = 0F;

                this.zdTextBox_SpotCode.setType(6);
                // Order matters here. initCombox binds the open/close and exchange lists first.
                // The double-click handler, run on the still-empty direction box, then sets it to
                // buy. initFollowPrice comes last, so any repricing it triggers already sees a
                // direction.
                initCombox();
                textBox_direct_MouseDoubleClick(null, null);
                this.showLogin();
                // Setting Checked fires CheckedChanged when the value differs from the current
                // state. That handler writes the flag back to settings and calls
                // updateFollowPrice.
                initFollowPrice();


                // A WinForms timer ticks on the UI thread, so the tick handler can touch controls
                // directly.
                Basetimer = new System.Windows.Forms.Timer();
                Basetimer.Interval = 1000;
                Basetimer.Tick += Basetimer_Tick;
                Basetimer.Start();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 接受信息
        /// <summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                // For a market-list selection, only stocks of the spot market type are taken.
                // Anything else, including a failed cast to null, leaves the form untouched and
                // returns before autofill.
                if (obj.InfoType == InfoType.MarketList_Send_StockInfo)
                {
                    StockInfo selectedStock = obj.Info as StockInfo;
                    if (selectedStock != null && selectedStock.MarketType == GlobalConstants.MarketType_Spot)
                    {
                        stock = selectedStock;
                        // updateMarketPrice ignores both arguments and only reapplies follow-price
                        // against the newly stored stock.
                        updateMarketPrice(stock, stock.marketData);
                    }
                    else
                    {
                        return;
                    }
                    // All order fields are autofilled only when common_order_autofill_flag is
                    // exactly "1". Otherwise only follow-price has run.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        fillOrderData();
                    }
                }
                else if (obj.InfoType == InfoType.MarketFiveList_Send_Info)
                {
                    PopupInfo fiveInfo = obj.Info as PopupInfo;
                    fillFiveOrderData(fiveInfo);
                }
                else if (obj.InfoType == InfoType.TYP_UPDATE_MARKET)
                {
                    // A market tick is applied only when its code equals the current stock's code.
                    // Ticks for other codes are ignored.
                    MarketInfo mk = obj.Info as MarketInfo;
                    if (stock != null && mk.code == stock.code)
                    {
                        updateMarketPrice(stock, mk);
                    }
                }
                else if (obj.InfoType == InfoType.MainForm_SendKey)
                {
                    // Keys forwarded from the main form go through the same key-up handler as keys
                    // pressed on this form, so the quick-order and B/S/K rules apply to both.
                    KeyEventArgs args = obj.Info as KeyEventArgs;
                    FormTradeSpotOld_KeyUp(this, args);
                }
                else if (obj.InfoType == InfoType.LoginOk)
                {
                    //自动登录成功
                    do_login_success();
                }
                else if (obj.InfoType == InfoType.LoginFail)
                {
                    //自动登录失败
                    NetInfo netInfo = obj.Info as NetInfo;
                    this.doLoginFail(netInfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 交易主界面加载时初始化操作
        /// <summary>
        private void FormTradeSpotOld_Load(object sender, EventArgs e)
        {
            try
            {
                initData();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Recomputes the max buy and sell labels once a second, so they follow price, quantity and
        /// holdings changes that raise no event on this form.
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
        public bool showLogin()
        {
            return  false ;
        }

        public void InitFrontServerList()
        {
        }

        /// <summary>
        /// Maps the four listed login error codes to their text keys. Any other code goes through
        /// no branch and does nothing.
        /// </summary>
        private void doLoginFail(NetInfo obj)
        {
            try
            {
                if (obj.errorCode == ErrorCode.ERR_LOGIN_0001)
                {
                    GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserError", null);
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0002)
                {
                    GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdError", null);
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0003)
                {
                    GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdErrorBeyond", null);
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0004)
                {
                    GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserFrozen", null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Runs showLogin on the UI thread, using a blocking Invoke when the login result arrives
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
        /// 初始化交易所、所有合约
        /// </summary>
        public void initCombox()
        {
            try
            {
                // Open/close choices are trimmed before the exchange list is bound.
                initcomboBox_KaiPing_Spot();
                initExchange();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void initcomboBox_KaiPing_Spot()
        {

            try
            {
              // Removes each open/close entry whose value is "3" from the list already bound to
              // comboBox_KaiPing_Spot. Walking backwards keeps the remaining indices valid during
              // RemoveAt. The DataSource must already be a BindingList<ComboboxInfo>; any other
              // source makes the cast give null, and the resulting exception is logged.
              BindingList<ComboboxInfo> bindingComboxList = comboBox_KaiPing_Spot.DataSource as BindingList<ComboboxInfo>;
                for (int i = bindingComboxList.Count - 1; i >= 0; i--)
                {
                    if (bindingComboxList[i].value == "3")
                    {
                        bindingComboxList.RemoveAt(i);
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
                // Keeps only exchanges whose code passes isSpotGoldContract, in the order of
                // GlobalValues.ExchangeSpotList.
                for (int i = 0; i < GlobalValues.ExchangeSpotList.Count; i++)
                {

                    JiaoYiSuoInfo jiaoyisuo = GlobalValues.ExchangeSpotList[i];
                    if (GlobalFunctions.isSpotGoldContract (jiaoyisuo.code))
                    {
                        comboxJiaoYiSuoList.Add(jiaoyisuo);
                    }

                }
                // DisplayMember is code and ValueMember is name, so the box shows exchange codes
                // while SelectedValue returns the name.
                comboBox_exchange.DataSource = comboxJiaoYiSuoList;
                comboBox_exchange.DisplayMember = "code";
                comboBox_exchange.ValueMember = "name";
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void initFollowPrice()
        {
            try
            {
                // Only the exact string "1" checks the box. A missing or different value unchecks
                // it.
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
        /// 交易所选择改变时操作
        /// <summary>
        private void comboBox_exchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体老版交易所选择操作");

                // A null selected item does nothing. Otherwise the global isSearchStockCN flag
                // becomes true only for exchange code "SH", and the selected exchange code is
                // broadcast to the host.
                JiaoYiSuoInfo jiaoYiSuo = comboBox_exchange.SelectedItem as JiaoYiSuoInfo;
                if (jiaoYiSuo != null)
                {

                    if (jiaoYiSuo.code == "SH")
                    {
                        GlobalValues.isSearchStockCN = true;
                    }
                    else
                    {
                        GlobalValues.isSearchStockCN = false;
                    }
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.FormTradeStockCN_Exchange_Changed;
                    infoData.Info = jiaoYiSuo.code;
                    if (this.InfoHandler != null)
                    {
                        this.InfoHandler(this, new InfoEvent(infoData));
                    }
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// combobox选择合约改变时操作
        /// <summary>
        private void comboBox_commondity_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 根据合约代码查询合约信息,刷新界面
        /// <summary>
        private void initDataByCode(string code)
        {
            try
            {
                // Empty codes are ignored entirely, including the max-quantity refresh.
                if (!string.IsNullOrEmpty(code))
                {
                    StockInfo stockInfo = GlobalFunctions.getStockInfoSpotGold(code);
                    if (stockInfo != null)
                    {
                        if (stockInfo.MarketType == GlobalConstants.MarketType_Spot)
                        {

                            // The stock is published only when a listener exists and it differs by
                            // reference from the global selection. This stops the same object from
                            // being broadcast again when it is selected a second time.
                            if (this.InfoHandler != null && stockInfo != GlobalValues.currSelectedStockInfo)
                            {
                                GlobalValues.currSelectedStockInfo = stockInfo;
                                // The global selection is updated before SynchroStockInfo, because
                                // that method sends GlobalValues.currSelectedStockInfo rather than
                                // a parameter.
                                this.SynchroStockInfo();
                                InfoData infoData = new InfoData();
                                infoData.InfoType = InfoType.SelectMarket_Send_StockInfo;
                                infoData.Info = stockInfo;
                                this.InfoHandler(this, new InfoEvent(infoData));
                            }
                        }
                    }
                    // Runs whether or not the code resolved to a spot stock, so the labels follow
                    // whatever the stock field holds now.
                    updateMaxOrderQuantity();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


      


        /// <summary>
        /// 同步股票信息
        /// <summary>
        public void SynchroStockInfo()
        {
            try
            {
                if(!GlobalValues.linkageFlag)
                {
                    return;
                }
                // needSynMarketInfo works as a re-entrancy guard. It is cleared while the event
                // runs, so a listener that triggers another sync does nothing, and restored
                // afterwards. The catch also restores it, so a throwing listener cannot leave
                // syncing switched off.
                if (InfoHandler != null && GlobalValues.needSynMarketInfo == true)
                {
                    GlobalValues.needSynMarketInfo = false;
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Common_SynchroStockInfo;
                    infoData.Info = GlobalValues.currSelectedStockInfo;
                    InfoHandler(this, new InfoEvent(infoData));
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
        /// 改变买卖方向
        /// <summary>
        private void textBox_direct_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体老版买/卖方向双击操作");
                // An empty box becomes buy, and buy and sell swap. Any other text is left as it
                // is. Text and colour are always set together, so the colour shows the side.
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
        /// 改变委托价格
        /// <summary>
        private void numericUpDown_OrderPrice_ValueChanged(object sender, EventArgs e)
        {

            try
            {
                // Moves the price by one step from a spinner event. Focus and select-all are set
                // first, so the edited value is highlighted afterwards. Nothing changes without a
                // spinner sender and a stock.
                GlobalFunctions.logOperation("现货交易窗体老版委托价格上下变动操作");
                textBox_OrderPrice.Focus();
                textBox_OrderPrice.textBox.needSelectAll = true;
                ZDNumericUpDown numericUpDown_OrderPrice = sender as ZDNumericUpDown;
                if (numericUpDown_OrderPrice != null && stock != null)
                {
                    ZDTextBoxWithUpDown textBox = textBox_OrderPrice;
                    // An empty box is seeded instead of stepped: salePrice for a buy, buyPrice
                    // otherwise, then currPrice, then oldTradePrice. Each goes through
                    // getMarketHideData and the first non-empty one wins.
                    if (string.IsNullOrEmpty(textBox.Text))
                    {
                        //开始价格为空
                        if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            textBox.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        }
                        else
                        {
                            textBox.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }

                        //如第一次选中时,买一和卖一为空,获取LastPrice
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

                        // The step comes from the tick table for the current price when one
                        // exists: FUpperTick, rounded to FDotNum decimals. Up or down depends on
                        // whether the spinner's Value exceeds the number parsed from its Text.
                        // Example: price 450.10, tick 0.05, 2 digits gives 450.15 up and 450.05
                        // down.
                        decimal numericUpDown_OrderPriceValue = GlobalFunctions.PaseDecimal(textBox.Text);
                        UpperTick upperTick = stock.getUpperTickStockHK(numericUpDown_OrderPriceValue, true);
                        if (upperTick != null)
                        {
                            int fractionDigits = GlobalFunctions.PaseInt(upperTick.FDotNum);
                            if (numericUpDown_OrderPrice.Value > GlobalFunctions.PaseDecimal(numericUpDown_OrderPrice.Text))
                            {
                                //升
                                textBox.Text = GlobalFunctions.getFormatMoney((numericUpDown_OrderPriceValue + GlobalFunctions.PaseDecimal(upperTick.FUpperTick)).ToString(), fractionDigits);
                            }
                            else
                            {
                                //降
                                textBox.Text = GlobalFunctions.getFormatMoney((numericUpDown_OrderPriceValue - GlobalFunctions.PaseDecimal(upperTick.FUpperTick)).ToString(), fractionDigits);
                            }
                            // A result of exactly 0, such as 0.05 stepped down by 0.05, blanks the
                            // box rather than showing a zero price.
                            if (GlobalFunctions.PaseDecimal(textBox.Text) == 0)
                            {
                                textBox.Text = "";
                            }
                        }
                        else
                        {
                            // Without a tick entry, the stock's own minPriceChange and dotLength
                            // are used the same way. Example: 3.20 with step 0.01 and 2 digits
                            // gives 3.21 or 3.19.
                            int fractionDigits = stock.dotLength;
                            decimal minPriceChangeValue = GlobalFunctions.PaseDecimal(stock.minPriceChange);
                            if (numericUpDown_OrderPrice.Value > GlobalFunctions.PaseDecimal(numericUpDown_OrderPrice.Text))
                            {
                                //升
                                textBox.Text = GlobalFunctions.getFormatMoney((numericUpDown_OrderPriceValue + minPriceChangeValue).ToString(), fractionDigits);
                            }
                            else
                            {
                                //降
                                textBox.Text = GlobalFunctions.getFormatMoney((numericUpDown_OrderPriceValue - minPriceChangeValue).ToString(), fractionDigits);
                            }
                            if (GlobalFunctions.PaseDecimal(textBox.Text) == 0)
                            {
                                textBox.Text = "";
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
        /// 改变委托数量
        /// <summary>
        private void numericUpDown_orderQuantity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体老版委托数量上下变动操作");
                textBox_orderQuantity.Focus();
                textBox_orderQuantity.textBox.needSelectAll = true;
                ZDNumericUpDown numericUpDown_orderQuantity = sender as ZDNumericUpDown;
                if (numericUpDown_orderQuantity != null)
                {
                    // Attaches the current stock to the quantity box, then leaves the stepping to
                    // NumericUpDownValueChangedNumber with a step argument of 1.
                    ZDTextBoxWithUpDown textBox = textBox_orderQuantity;
                    textBox.stockInfo = stock;
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBox, numericUpDown_orderQuantity, 1, false);

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 选择跟价操作
        /// <summary>
        private void checkBox_FollowPrice_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体老版跟价选择操作");
                if (checkBox_FollowPrice.Checked == true)
                {
                    // Saves the choice under the same key that initFollowPrice reads, then
                    // reprices at once.
                    GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", "1", GlobalValues.SelfParamSetConfig, true);
                }
                else
                {
                    GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", "0", GlobalValues.SelfParamSetConfig, true);
                }
                this.updateFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 更新跟价操作
        /// <summary>
        private void updateFollowPrice()
        {
            try
            {
                // Both threads run the same two steps: apply follow-price, then, if autofill is on
                // and the price box is still empty, fill a default price. Follow-price therefore
                // wins when both apply, and autofill only fills an empty box.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() =>
                    {
                        updateFollowPriceReal();


                        //增加填充委托价格信息
                        if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1"
                            && string.IsNullOrEmpty(textBox_OrderPrice.Text))
                        {
                            fillOrderPrice();
                        }
                    }));
                }
                else
                {
                    updateFollowPriceReal();
                    //增加填充委托价格信息
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1"
                            && string.IsNullOrEmpty(textBox_OrderPrice.Text))
                    {
                        fillOrderPrice();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 更新跟价真实操作
        /// <summary>
        private void updateFollowPriceReal()
        {
            try
            {

                // The price is overwritten only while follow-price is checked and the direction is
                // buy or sell. A buy takes stock.salePrice and a sell takes stock.buyPrice, each
                // through getMarketHideData. With the box unchecked, the user's price is kept.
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
        /// 选择快速下单时操作
        /// <summary>
        private void checkBox_quick_order_stockCN_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内现货交易窗体老版快速下单选择操作");
                // In quick mode the code box is disabled and price and quantity are locked,
                // because do_Quick takes them from settings and the stock. The multiplier panel is
                // visible only in this mode.
                bool isQuick = checkBox_quick_order_stockCN.Checked;
                zdTextBox_SpotCode.Enabled = !isQuick;
                textBox_OrderPrice.textBox.IsLock = isQuick;
                textBox_orderQuantity.textBox.IsLock = isQuick;
                panel_quickorder_num.Visible = isQuick;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        //判断是否输入快捷数字
        public bool isInput()
        {
            try
            {
                // True while direction, price or quantity has focus. The key-up handler then
                // ignores single-letter commands.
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
        /// 按键抬起操作
        /// <summary>
        private void FormTradeSpotOld_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {


                // There are two modes, and both act only while this form is the active trade form.
                // Quick mode maps configured keys to do_Quick. Normal mode maps B, S and K and
                // moves focus on Tab.
                if (checkBox_quick_order_stockCN.Checked == true && GlobalValues.activedTradeFormKey == this.GetFromKey())
                {
                    // Tab and Return never place quick orders.
                    if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
                    {
                        return;
                    }
                    else if (e.KeyCode == Keys.K)
                    {
                        // K leaves quick mode and reapplies the unlocked state before returning,
                        // so the same key-up cannot also fire a quick slot.
                        GlobalFunctions.logOperation("国内股票交易窗体老版K键操作");
                        checkBox_quick_order_stockCN.Checked = false;
                        checkBox_quick_order_stockCN_Click(null, null);
                        return;
                    }

                    // Each of the four slots reads its key name from settings, and a blank name
                    // disables that slot. The name is looked up in the main keyboard map first and
                    // the keypad map second, so it can match either key. Slots are checked one
                    // after another without returning, so two slots bound to the same key place
                    // two orders from one key-up.
                    string quick_buy_1 = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_key_stockcn", GlobalValues.SelfParamSetConfig);
                    if (!quick_buy_1.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("国内股票交易窗体老版国内股票买入快捷键1操作");
                        Keys keys2 = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(quick_buy_1, out keys2) && e.KeyCode == keys2)
                        {
                            this.do_Quick("buy1");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(quick_buy_1, out keys2) && e.KeyCode == keys2)
                        {
                            this.do_Quick("buy1");
                        }

                    }
                    string quick_buy_2 = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_key_stockcn", GlobalValues.SelfParamSetConfig);
                    if (!quick_buy_2.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("国内股票交易窗体老版国内股票买入快捷键2操作");
                        Keys keys2 = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(quick_buy_2, out keys2) && e.KeyCode == keys2)
                        {
                            this.do_Quick("buy2");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(quick_buy_2, out keys2) && e.KeyCode == keys2)
                        {
                            this.do_Quick("buy2");
                        }
                    }
                    string quick_sale_1 = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_key_stockcn", GlobalValues.SelfParamSetConfig);
                    if (!quick_sale_1.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("国内股票交易窗体老版国内股票卖出快捷键1操作");
                        Keys keys2 = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(quick_sale_1, out keys2) && e.KeyCode == keys2)
                        {
                            this.do_Quick("sale1");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(quick_sale_1, out keys2) && e.KeyCode == keys2)
                        {
                            this.do_Quick("sale1");
                        }
                    }
                    string quick_sale_2 = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_key_stockcn", GlobalValues.SelfParamSetConfig);
                    if (!quick_sale_2.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("国内股票交易窗体老版国内股票卖出快捷键2操作");
                        Keys keys2 = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(quick_sale_2, out keys2) && e.KeyCode == keys2)
                        {
                            this.do_Quick("sale2");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(quick_sale_2, out keys2) && e.KeyCode == keys2)
                        {
                            this.do_Quick("sale2");
                        }
                    }
                }
                else if (checkBox_quick_order_stockCN.Checked == false && GlobalValues.activedTradeFormKey == this.GetFromKey())
                {

                    // While the code box has focus, B, S and K are letters being typed into a
                    // code, so they do nothing here.
                    if (zdTextBox_SpotCode.ContainsFocus)
                    {
                        if (e.KeyCode == Keys.B || e.KeyCode == Keys.S || e.KeyCode == Keys.K)
                        {
                            return;
                        }
                    }

                    // Letter commands also need isInput to be false, so they are ignored while
                    // direction, price or quantity has focus.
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
                    else if (e.KeyCode == (Keys.Tab))
                    {
                        // After a failed order, the first Tab is swallowed because DoOrderBuy or
                        // DoOrderSale cleared doEnterFlag. Focus stays on the field that checkData
                        // focused.
                        if (!doEnterFlag)
                        {
                            doEnterFlag = true;
                            return;
                        }
                        // Tab walks a fixed order: quick checkbox, exchange, code, direction,
                        // order type, price, quantity, then the buy or sell button that matches
                        // the direction.
                        if (checkBox_quick_order_stockCN.Focused)
                        {
                            comboBox_exchange.Focus();
                        }
                        else if (comboBox_exchange.Focused)
                        {
                            zdTextBox_SpotCode.Focus();
                        }
                        else if (zdTextBox_SpotCode.ContainsFocus)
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

                        // The Tab is marked handled after focus has been moved here.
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
        /// 快速下单操作
        /// <summary>
        public void do_Quick(string type)
        {
            try
            {
                // A quick order needs a stock, a valid spot trade login and a funds account for
                // the stock's currency. Each missing requirement ends the call, and the last one
                // shows a message naming the currency.
                if (stock == null)
                {
                    return;
                }

                if (!GlobalFunctions.TradeLoginValidate(TradeType.Spot))
                {
                    return;
                }

                NetInfo info = new NetInfo();
                BaseLib.Bean.ZiJinInfo ZjzhInfo = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                if (ZjzhInfo == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stock.currencyNo }));
                    return;
                }
                info.accountNo = ZjzhInfo.accountNo;
                info.exchangeCode = stock.jiaoyisuo;
                info.code = CommandCode.OrderStockHK;

                info.clientNo = userType;
                info.todayCanUse = userType;
                // Each quick order takes a new local sequence number from getNextLocalNumberSpot.
                info.localSystemCode = GlobalFunctions.getNextLocalNumberSpot();

                OrderInfo orderInfo = new OrderInfo();
                orderInfo.exchangeCode = stock.jiaoyisuo;
                orderInfo.code = stock.code;
              
                // The side is "1" for types starting with buy and "2" for types starting with
                // sale. Any other type is logged and dropped before any quantity or price work.
                if (type.StartsWith("buy"))
                {
                    orderInfo.buySale = "1";
                }
                else if (type.StartsWith("sale"))
                {
                    orderInfo.buySale = "2";
                }
                else
                {
                    GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                    return;
                }
                int lot = GlobalFunctions.PaseInt(stock.FLotSize);
                string orderNumber = "0";
                string price = "";
                string priceType = "";
                // Each slot reads its own price setting and order-type setting. The quantity is
                // the default order number for the slot's side.
                if (type == "buy1")//买1
                {
                    orderNumber = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_BUY, false);
                    price = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_price_stockcn", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "buy2")//买2
                {
                    orderNumber = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_BUY, false);
                    price = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_price_stockcn", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale1")//卖1
                {
                    orderNumber = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_SALE, false);
                    price = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_price_stockcn", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale2")//卖2
                {
                    orderNumber = GlobalFunctions.getDefaultOrderNumberByStockInfo(stock, GlobalConstants.TRADE_BUYSALE_SALE, false);
                    price = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_price_stockcn", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                }

                //校验数量
                if (string.IsNullOrEmpty(textBox_quickorder_rate.Text))
                {
                    textBox_quickorder_rate.Text = "1";
                }
                if (GlobalFunctions.PaseInt(textBox_quickorder_rate.Text) <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100420", null));
                    textBox_quickorder_rate.Focus();
                    return;
                }
                // The final quantity is multiplier times default. Example: multiplier 3 with
                // default 5 gives "15". A default that parses to 0 gives "0", which is logged and
                // not sent.
                orderNumber = Convert.ToString(GlobalFunctions.PaseInt(textBox_quickorder_rate.Text) * GlobalFunctions.PaseInt(orderNumber));

                if (orderNumber == "0")
                {
                    GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                    return;
                }
                orderInfo.orderNumber = orderNumber.ToString();
                //校验价格
                string orderPrice = GlobalFunctions.getQuickPrice(stock, type, price);
                // getQuickPrice turns the slot's price setting into a price for this stock and
                // slot type. An empty result is logged and aborts the order.
                if (orderPrice == "")
                {
                    GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                    return;
                }
                orderInfo.orderPrice = orderPrice;

                orderInfo.priceType = priceType;
                // FIsRiskOrder "C" and validDate "1" are fixed for quick orders, and userId copies
                // clientNo.
                orderInfo.FIsRiskOrder = "C";
                orderInfo.accountNo = info.accountNo;
                orderInfo.validDate = "1";
                orderInfo.userId = info.clientNo;
                // The order is serialised into infoT only after all its fields are set. Changes to
                // orderInfo after this line would not be sent.
                info.infoT = orderInfo.MyToString();
                InfoData fd = new InfoData();
                fd.Info = info;
                fd.InfoType = InfoType.TradeStockHK_Send_OrderInfo;
                // Quick orders use CommandCode.OrderStockHK and go out like the button path below.
                this.InfoHandler(this, new InfoEvent(fd));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        ///计算并更新可下数量
        /// </summary>
        public void updateMaxOrderQuantity()
        {
            try
            {
                // Runs only when a stock is selected and PackageTypeStockHK is "1". Otherwise both
                // labels keep their last text.
                if (stock != null && GlobalValues.PackageTypeStockHK == "1")
                {

                    long Quantity = 0;
                    // Thousands separators are stripped from the quantity before the calculation.
                    // Example: "1,200" is passed as "1200".
                    Quantity = GlobalFunctions.calMaxOrderQuantityStockHK(stock, BuySellDirection.Buy, textBox_OrderPrice.Text, textBox_orderQuantity.Text.Replace(",", ""), "1");
                    // The buy label is blanked when the result is 0 or less. The sell label below
                    // always shows its number, including 0.
                    if (Quantity > 0)
                    {
                        lbl_BuyMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_BuyMaxVol", null) +   Quantity;
                    }
                    else
                    {
                        lbl_BuyMaxVol.Text = "";
                    }


                    Quantity = GlobalFunctions.calMaxOrderQuantityStockHK(stock, BuySellDirection.Sell, textBox_OrderPrice.Text, textBox_orderQuantity.Text.Replace(",", ""), "1");
                    lbl_SaleMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_SaleMaxVol", null) + Quantity;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        ///买单操作
        /// </summary>
        private void DoOrderBuy()
        {
            try
            {
                GlobalFunctions.logOperation("现货交易窗体老版下买单操作");
                // checkData validates the entry and may flip the direction box. A false result
                // clears doEnterFlag, so the next Tab keeps focus where checkData put it.
                if (checkData("1"))
                {
                    NetInfo info = new NetInfo();
                    info.code = CommandCode.OrderStockHK;
                    // checkData has already required a funds account for this stock, so this
                    // lookup runs only after that check passed.
                    info.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    info.clientNo = userType;
                    info.localSystemCode = GlobalFunctions.getNextLocalNumberSpot();
                    // The envelope carries the fixed exchange code "SGE", while the order carries
                    // the contract's FExchange2 from ContractDataDicSpotGold. The contract must be
                    // a key of that dictionary, or the indexer throws and the order is only
                    // logged.
                    info.exchangeCode = "SGE";


                    OrderInfo orderInfo = new OrderInfo();
                    orderInfo.userId = info.clientNo;
                    orderInfo.accountNo = info.accountNo;

                    orderInfo.code = stock.code;
                    orderInfo.exchangeCode = GlobalValues.ContractDataDicSpotGold[stock.code].FExchange2;

                    orderInfo.buySale = "1";
                    // addReduce comes from the open/close combo's SelectedValue, so an open/close
                    // choice must be selected. Quantity is sent without separators and price as
                    // displayed.
                    orderInfo.addReduce = comboBox_KaiPing_Spot.SelectedValue.ToString();
                    orderInfo.orderNumber = textBox_orderQuantity.Text.Replace(",", "");
                    orderInfo.orderPrice = textBox_OrderPrice.Text;

                    info.infoT = orderInfo.MyToString();

                    // With common_order_notice_flag "1", a confirmation lists name, code,
                    // open/close, side, order type, price and quantity. Cancel returns before
                    // anything is sent, and the fields are kept.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        ContractStockHK contractInfo = GlobalFunctions.getContractInfoStock(orderInfo.code);
                        string bodyTmp = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin") + "\r\n\r\n" +
                            "    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name + "\r\n" +
                            "    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + orderInfo.code + "\r\n" +
                            "    " + GlobalFunctions.getTxtByKey("Common_label_kaiping_1") + GlobalFunctions.getaddReduceTypeByCd(orderInfo.addReduce) + "\r\n" +
                            "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale")
                            + GlobalFunctions.getBuySaleByCode(orderInfo.buySale) + "\r\n" +
                            "    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + comboBox_OrderType_Spot_Buy.Text + "\r\n" +
                            "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + orderInfo.orderPrice + "\r\n" +
                            "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + orderInfo.orderNumber + "\r\n" +
                            GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");

                        if (MessageBox.Show(bodyTmp, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    InfoData fd = new InfoData();
                    fd.Info = info;
                    fd.InfoType = InfoType.TradeStockHK_Send_OrderInfo;
                    this.InfoHandler(this, new InfoEvent(fd));
                    // Unless common_order_keep_data_flag is "1", the entry is reset after sending
                    // and the direction goes back to buy.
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
        ///卖单操作
        /// </summary>
        private void DoOrderSale()
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体老版下卖单操作");
                // Works like DoOrderBuy with side "2". For sells, checkData also caps the quantity
                // at the sellable volume from the spot hold list.
                if (checkData("2"))
                {
                    NetInfo info = new NetInfo();
                    info.code = CommandCode.OrderStockHK;
                    info.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(stock).accountNo;
                    info.clientNo = userType;
                    info.localSystemCode = GlobalFunctions.getNextLocalNumberSpot();
                    info.exchangeCode = "SGE";

                    OrderInfo orderInfo = new OrderInfo();
                    orderInfo.userId = info.clientNo;
                    orderInfo.accountNo = info.accountNo;

                    orderInfo.code = stock.code;
                    orderInfo.exchangeCode = GlobalValues.ContractDataDicSpotGold[stock.code].FExchange2;

                    orderInfo.buySale = "2";
                    orderInfo.addReduce = comboBox_KaiPing_Spot.SelectedValue.ToString();
                    orderInfo.orderNumber = textBox_orderQuantity.Text.Replace(",", "");
                    orderInfo.orderPrice = textBox_OrderPrice.Text;

                    info.infoT = orderInfo.MyToString();
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        ContractStockHK contractInfo = GlobalFunctions.getContractInfoStock(orderInfo.code);
                        string bodyTmp = GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin") + "\r\n\r\n" +
                            "    " + GlobalFunctions.getTxtByKey("Common_label_Name_1") + stock.name + "\r\n" +
                            "    " + GlobalFunctions.getTxtByKey("Common_label_Code_1") + orderInfo.code + "\r\n" +
                            "    " + GlobalFunctions.getTxtByKey("Common_label_kaiping_1") + GlobalFunctions.getaddReduceTypeByCd(orderInfo.addReduce) + "\r\n" +
                            "    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale")
                            + GlobalFunctions.getBuySaleByCode(orderInfo.buySale) + "\r\n" +
                            "    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1") + comboBox_OrderType_Spot_Buy.Text + "\r\n" +
                            "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1") + orderInfo.orderPrice + "\r\n" +
                            "    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1") + orderInfo.orderNumber + "\r\n" +
                            GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End");

                        if (MessageBox.Show(bodyTmp, GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }


                    InfoData fd = new InfoData();
                    fd.Info = info;
                    fd.InfoType = InfoType.TradeStockHK_Send_OrderInfo;
                    this.InfoHandler(this, new InfoEvent(fd));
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
        /// 买/卖后梳理界面
        /// </summary>
        public void clearOrderData()
        {
            try
            {
                // Resets the entry to order type index 0, empty quantity and price, and buy with
                // its colour.
                this.comboBox_OrderType_Spot_Buy.SelectedIndex = 0;
                this.textBox_orderQuantity.Text = "";
                this.textBox_OrderPrice.Text = ("");
                this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                textBox_direct.ForeColor = GlobalValues.buyForeColor;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Checks run in a fixed order: login, funds account, code present, code known, direction
        /// present, direction matching the pressed side, price for order type 0, then quantity. The
        /// first failure shows its message, focuses the offending field and returns false.
        /// </summary>
        private bool checkData(string buySaleFlag)
        {
            try
            {

                if (!GlobalFunctions.TradeLoginValidate(TradeType.Spot))
                {
                    return false;
                }
                // This runs before the code checks, so it looks at the stock field rather than the
                // typed code.
                if (GlobalFunctions.getZiJinInfoByStockInfo(stock) == null)
                {

                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { stock.currencyNo }));
                    return false;
                }


                if (string.IsNullOrEmpty(zdTextBox_SpotCode.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100016"));
                    zdTextBox_SpotCode.Focus();
                    return false;
                }
                if (GlobalFunctions.getStockInfoSpotGold(zdTextBox_SpotCode.Text) == null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100211"));
                    zdTextBox_SpotCode.Focus();
                    return false;

                }
                if (string.IsNullOrEmpty(textBox_direct.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100171"));
                    textBox_direct.Focus();
                    return false;
                }
                string buySaleNo = textBox_direct.Text;
                // The box and the pressed side can disagree, for example the box says buy and sell
                // was pressed. With common_order_auto_direct_flag "1" the box is flipped to the
                // pressed side; otherwise the order is refused.
                if ((buySaleNo == GlobalConstants.TRADE_BUYSALE_BUY && buySaleFlag == "2") || (buySaleNo == GlobalConstants.TRADE_BUYSALE_SALE && buySaleFlag == "1"))
                {
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_auto_direct_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        //自动切换买卖方向
                        if (buySaleNo == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            buySaleNo = GlobalConstants.TRADE_BUYSALE_SALE;
                            textBox_direct.ForeColor = GlobalValues.saleForeColor;
                        }
                        else
                        {
                            buySaleNo = GlobalConstants.TRADE_BUYSALE_BUY;
                            textBox_direct.ForeColor = GlobalValues.buyForeColor;
                        }
                        textBox_direct.Text = buySaleNo;
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100167"));
                        textBox_direct.Focus();
                        return false;
                    }
                }

                // Only order type index 0 requires a price, and that price must parse above 0.
                // Other types may leave it blank.
                if (comboBox_OrderType_Spot_Buy.SelectedIndex == 0)
                {
                    //判断委托价格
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

                //买卖剩余数量
                string injianQuantity = textBox_orderQuantity.Text.Replace(",", "");
                //校验委托数量
                if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    // Quantity is checked against the side now in the box, after any automatic
                    // flip. A buy needs only a non-empty quantity that parses above 0.
                    if (injianQuantity.Trim() == "")
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                        textBox_orderQuantity.Focus();
                        return false;
                    }
                    else if (GlobalFunctions.PaseInt(injianQuantity.Trim()) <= 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                        textBox_orderQuantity.Focus();
                        return false;
                    }
                }
                else
                {

                    if (injianQuantity.Trim() == "")
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                        textBox_orderQuantity.Focus();
                        return false;
                    }
                    int injianQuantityInt = GlobalFunctions.PaseInt(injianQuantity.Trim());
                    if (injianQuantityInt <= 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                        textBox_orderQuantity.Focus();
                        return false;
                    }
                    
                    // A sell is capped by FCanTradeVol of the first hold row for this code in
                    // ChiCangDetailDataListSpot. With no row the cap is 0, so every sell is
                    // refused. Example: sellable 10, entered 12 fails and entered 10 passes.
                    int CanTradeVol = 0;

                    HoldInfoDispStockHK TqtzItem = GlobalValues.ChiCangDetailDataListSpot.FirstOrDefault(p => p.FCommodityNo == stock.code);
                    if (TqtzItem != null)
                    {
                        CanTradeVol = GlobalFunctions.PaseInt(TqtzItem.FCanTradeVol);
                    }
                
                    if (injianQuantityInt > CanTradeVol)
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
                // Any exception counts as a failed check, so no order is sent.
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// 窗体关闭时操作
        /// <summary>
        private void FormTradeSpotOld_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体老版关闭操作");
                // Clears the active key and the global form reference, so hot keys and global
                // lookups no longer reach this instance. It then removes the form from the host's
                // list and stops the timer before disposing it, so no tick runs against a closed
                // form.
                GlobalValues.activedTradeFormKey = -1;
                GlobalValues.FormTradeSpotGold = null;
                GlobalFunctions.RemoveForm(AddKey);
                if (Basetimer != null)
                {

                    Basetimer.Stop();
                    Basetimer.Dispose();
                    Basetimer = null;
                }

                // Undoes the registration that initData made.
                GlobalFunctions.RegisterHistoryLoginInfoClear(GlobalValues_HistoryLoginInfoClear, false);

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// 窗体激活时操作
        /// <summary>
        private void FormTradeSpotOld_Activated(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内股票交易窗体老版激活操作");
                // Activation claims the active trade slot, which the key-up handler checks before
                // acting on any key.
                GlobalValues.activedTradeFormKey = GetFromKey();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 窗体激活时操作
        /// <summary>
        public void WindowActived()
        {
            try
            {

                // Does nothing when linkage is off, or when the form floats, is not its pane's
                // active content and is not activated.
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                if (IsFloat && FloatPane.ActiveContent != this && !IsActivated)
                {
                    return;
                }

                this.Focus();
                // When CurrentTradeModel is 1, this form also claims the global active slot and
                // form reference, and asks the host to sync the other forms.
                if (GlobalValues.CurrentTradeModel == 1)
                {
                    GlobalValues.activedTradeFormKey = GetFromKey();
                    GlobalValues.FormTradeSpotGold = this;
                    SynchroForm();
                }
                // The form then picks up a stock selected elsewhere while it was inactive. The
                // comparison is by reference, and a null global selection is skipped.
                if (stock != GlobalValues.currSelectedStockInfo && GlobalValues.currSelectedStockInfo != null)
                {
                    initDataByCode(GlobalValues.currSelectedStockInfo.code);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 同步界面操作
        /// <summary>
        public void SynchroForm()
        {
            try
            {

                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                // Uses the same guard pattern as SynchroStockInfo with needSynForm. The flag is
                // cleared during the broadcast and restored afterwards, also on failure.
                if (InfoHandler != null && GlobalValues.needSynForm == true)
                {
                    GlobalValues.needSynForm = false;
                    InfoData infoData = new InfoData();
                    infoData.InfoType = InfoType.Common_SynchroForm;
                    infoData.Info = GetFromKey();
                    InfoHandler(this, new InfoEvent(infoData));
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
        /// 改变查询页面中文/英文/繁体文字
        /// </summary>
        public void changeSearchTabDisplay()
        {
            try
            {
                // Walks all loaded forms and refreshes the tab text on each search form it
                // recognises by form key. Other forms are skipped, and the fill form is matched by
                // the literal key 1006.
                foreach (var item in GlobalValues.LoadFormList)
                {
                    if (item.Value.GetFromKey() == FormSearchOrder.FORM_KEY)
                    {
                        (item.Value as FormSearchOrder).changeTabDisplay();
                    }
                    else if (item.Value.GetFromKey() == FormSearchGuaDan.FORM_KEY)
                    {
                        (item.Value as FormSearchGuaDan).changeTabDisplay();
                    }
                    else if (item.Value.GetFromKey() == 1006)
                    {
                        (item.Value as FormSearchFill).changeTabDisplay();
                    }
                    else if (item.Value.GetFromKey() == FormSearchHold.FORM_KEY)
                    {
                        (item.Value as FormSearchHold).changeTabDisplay();
                    }
                    else if (item.Value.GetFromKey() == FormSearchAccount.FORM_KEY)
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

        public void updateMarketPrice(StockInfo stockInfo, MarketInfo marketData)
        {
            try
            {
                // Both arguments are ignored. Follow-price reads prices from the stock field,
                // which the callers have already updated.
                updateFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 填充委托价格操作
        /// <summary>
        private void fillOrderPrice()
        {
            try
            {
                if (stock == null)
                {
                    return;
                }
                // Only order-type value "1" gets a market price. Any other type clears the box
                // when the stock code differs from oldHeyue.
                string orderType = comboBox_OrderType_Spot_Buy.SelectedValue.ToString();
                if (orderType == "1")
                {
                    // "1" takes currPrice. "2" and any unrecognised or unset value take salePrice
                    // for a buy and buyPrice for a sell. "3" takes the reverse, and "4" leaves the
                    // box as it is. Example: an empty setting with direction sell fills buyPrice.
                    string fillMode = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderPrice", GlobalValues.SelfParamSetConfig);
                    if (fillMode == "1") //填充最新价格
                    {
                        textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                    }
                    else if (fillMode == "2")
                    { //与方向相同
                        if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        }
                        else
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }
                    }
                    else if (fillMode == "3")
                    { //与方向相反
                        if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                        }
                        else
                        {
                            textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                        }
                    }
                    else if (fillMode == "4")
                    {//空

                    }
                    else
                    {//同买卖方向相同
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
        /// 填充订单数据操作
        /// <summary>
        public void fillOrderData()
        {
            try
            {
                if (stock == null)
                {
                    return;
                }

                    // Looks up the exchange by code in GlobalValues.ExchangeSpotList and selects
                    // that object. With no match, the current selection stays.
                    JiaoYiSuoInfo jiaoYiSuoItem = GlobalValues.ExchangeSpotList.FirstOrDefault(p => p.code == stock.jiaoyisuo);
                    if (jiaoYiSuoItem != null)
                    {
                        comboBox_exchange.SelectedItem = jiaoYiSuoItem;
                    }
                    // Code and name are filled only when the commodity number is a key of
                    // ContractDataDicSpotGold.
                    if (GlobalValues.ContractDataDicSpotGold.ContainsKey(stock.commodityNo))
                    {
                        zdTextBox_SpotCode.Text = stock.commodityNo;
                        textBox_StockHK_Name.Text = stock.name;
                    }
                    GlobalFunctions.fillDirect(textBox_direct);

                    // The order type is forced to index 0 before pricing, so fillOrderPrice sees
                    // the first type.
                    comboBox_OrderType_Spot_Buy.SelectedIndex = 0;

                    int result = 1;
                    if (oldHeyue != stock.code)
                    {
                        textBox_OrderPrice.Text = "";
                    }
                

                    if (result != 0)
                    {
                        fillOrderPrice();
                    }
                
                    // The default quantity for the side is filled only when changeflag was set.
                    // Both branches clear the flag, so it affects at most one fill.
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
        /// 填充持仓信息操作
        /// <summary>
        public void FillHold(HoldInfoDispStockHK chicang)
        {
            try
            {
                // Fills an order that closes the given hold. The stock is reloaded only when it is
                // null or has another code. The direction is set opposite to the hold's, so a buy
                // hold gives sell. The quantity is the hold's tradable volume, formatted.
                if (chicang != null)
                {
                    if (stock == null || stock.code != chicang.FCommodityNo)
                    {
                        stock = GlobalFunctions.getStockInfoSpotGold(chicang.FCommodityNo);
                    }
                    if (stock.jiaoyisuo != null)
                    {
                        comboBox_exchange.SelectedItem = stock.jiaoyisuo;
                    }
                    ContractStockHK contractInfo = GlobalFunctions.getContractInfoSpotGold(stock.code);
                    zdTextBox_SpotCode.Text = contractInfo.FCommodityNo;
                    textBox_StockHK_Name.Text = stock.name;
                    //反方向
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
                    // The order type is reset to the default selection for the combo before the
                    // quantity is filled.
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



        private void textBox_direct_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows every typed character, so the direction box changes only through the key-up
            // and double-click handlers.
            e.Handled = true;
        }

        private void textBox_direct_KeyUp(object sender, KeyEventArgs e)
        {

            try
            {
                // Up and Down toggle the side, as a double-click does. 1 sets buy and 2 sets sell,
                // on both the main row and the numeric keypad.
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    textBox_direct_MouseDoubleClick(null, null);
                }
                else if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1)
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2)
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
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
        /// 填充5档操作
        /// <summary>
        public void fillFiveOrderData(PopupInfo fiveInfo)
        {
            try
            {
                // A click on a depth level sets the side from BuyOrSale, where 0 is buy and
                // anything else is sell. It takes that level's price and the default quantity for
                // the side. Nothing changes while no stock is selected.
                if (stock == null)
                {
                    return;
                }
                //买
                if (fiveInfo.BuyOrSale == 0)
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;

                }
                else //卖
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                // Asterisks are stripped from the level price. Example: "*450.20" becomes
                // "450.20".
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
        ///退出操作
        /// </summary>
        private void lbl_Exit_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("现货交易窗体老版退出登录操作");

                // After OK, asks the host to log out the current spot user with command code
                // "LOGOUTHK1". Cancel does nothing.
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100222"), GlobalFunctions.getTxtByKey("Msg_Title_200009"), MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    InfoData d1 = new InfoData();
                    d1.InfoType = InfoType.Common_Send_ExitInfo;
                    NetInfo net = new NetInfo();
                    net.code = "LOGOUTHK1";
                    net.accountNo = GlobalValues.CurrentUserSpot;
                    net.clientNo = userType;
                    d1.Info = net;
                    this.InfoHandler(this, new InfoEvent(d1));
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
                // Clears the global user value before showLogin runs.
                GlobalValues.CurrentUserStockCN = "";

                this.showLogin();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void exitToLogin()
        {
            try
            {
                // Asks the host to go back to the login screen. The event carries no payload.
                InfoData infoData = new InfoData();
                infoData.InfoType = InfoType.Common_Send_ExitToLoginInfo;
                InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 清空登录历史信息
        /// </summary>
        private void lbl_historyClear_MouseClick(object sender, MouseEventArgs e)
        {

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

                // Nothing happens without a stock and a non-empty string, or while
                // CurrentUserStockCN is empty.
                if (stock == null || string.IsNullOrEmpty(fiveInfo))
                {
                    return;
                }
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockCN))
                {
                    return;
                }
                string[] fiveInfoArray = fiveInfo.Split(new char[] { '@' });

                if (fiveInfoArray.Length != 4 || fiveInfoArray[1].Length != 2 || fiveInfoArray[3] != stock.code)
                {
                    return;
                }
                //买
                if (fiveInfoArray[1].Substring(0, 1) == "2")
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;

                }
                else //卖
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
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
        /// <summary>
        ///点击登录
        /// </summary>
        private void FormLoginPanel_button_Login_Click(object sender, EventArgs e)
        {

        }
        private void saveUser()
        {

        }

        /// <summary>
        /// 买卖方向改变时操作
        /// <summary>
        private void textBox_direct_UserControlValueChanged(object sender, ZDTextBoxBack.TextChangeEventArgs e)
        {
            try
            {
                // Every direction change reprices under follow-price, so the price switches
                // between salePrice and buyPrice as the direction changes.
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


        private void zdTextBox_SpotCode_Enter(object sender, EventArgs e)
        {
            try
            {
                // Selects the whole code on entry, so typing replaces it.
                if (zdTextBox_SpotCode.Text.Length > 0)
                {
                    zdTextBox_SpotCode.textBox.Select(0, zdTextBox_SpotCode.Text.Length);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void zdTextBox_SpotCode_Leave(object sender, EventArgs e)
        {
            try
            {
                // The text is first replaced with the popup's selected item text. Validation runs
                // when a code was left before and the text changed since then, or on the first
                // leave once a code was typed. An unknown code shows a message and pulls focus
                // back.
                if (!string.IsNullOrEmpty(zdTextBox_SpotCode.Text))
                {
                    zdTextBox_SpotCode.Text = zdTextBox_SpotCode.textBox.getSelectedItemText();
                }
                if (!string.IsNullOrEmpty(newText))
                {
                    if (oldText != newText && GlobalValues.ContractDataDicSpotGold != null && GlobalValues.ContractDataDicSpotGold.Count > 0)
                    {
                        // FirstOrDefault returns a pair with a null key when nothing matches, and
                        // IsNullOrEmpty treats that as not found. The match here is
                        // case-sensitive, unlike the lowercase match in the Return-key handler.
                        if (string.IsNullOrEmpty(GlobalValues.ContractDataDicSpotGold.FirstOrDefault(p => p.Key == zdTextBox_SpotCode.Text).Key))
                        {
                            MessageBox.Show("输入的证券代码不正确！");
                            zdTextBox_SpotCode.Focus();
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(oldText) && GlobalValues.ContractDataDicSpotGold != null && GlobalValues.ContractDataDicSpotGold.Count > 0)
                {
                    if (string.IsNullOrEmpty(GlobalValues.ContractDataDicSpotGold.FirstOrDefault(p => p.Key == zdTextBox_SpotCode.Text).Key))
                    {
                        MessageBox.Show("输入的证券代码不正确！");
                        zdTextBox_SpotCode.Focus();
                    }
                }
                // newText is updated last, so it always holds the code as of the most recent
                // leave.
                newText = zdTextBox_SpotCode.Text;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void zdTextBox_SpotCode_UserControlValueChanged(object sender, BaseLib.Input.ZDTextBox.TextChangeEventArgs e)
        {
            try
            {
                string searchCode = zdTextBox_SpotCode.Text;
                // Keeps only the text before a full-width colon, for example "CODE：NAME" becomes
                // "CODE". A colon in the first position is not cut.
                if (searchCode.IndexOf("：") > 0)
                {
                    searchCode = searchCode.Substring(0, searchCode.IndexOf("："));
                }
                StockInfo stockInfo = GlobalFunctions.getStockInfoSpotGold(searchCode);
                // A different stock, compared by reference, is adopted, attached to the price and
                // quantity boxes and published through initDataByCode. The same stock only
                // refreshes the name. An unknown code blanks the name but keeps the previous
                // stock.
                if (stockInfo != null && stockInfo != stock)
                {

                    textBox_StockHK_Name.Text = stockInfo.name;
                    stock = stockInfo;
                    textBox_OrderPrice.stockInfo = stock;
                    textBox_orderQuantity.stockInfo = stock;
                    initDataByCode(stockInfo.code);
                }
                else if (stockInfo != null)
                {
                    textBox_StockHK_Name.Text = stockInfo.name;
                }
                else
                {
                    textBox_StockHK_Name.Text = string.Empty;
                }
                // The trimmed code is written back and recorded in oldText for the Leave and
                // Return-key logic.
                zdTextBox_SpotCode.Text = searchCode;
                oldText = zdTextBox_SpotCode.Text;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormTradeSpotOld_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return moves focus in the same order as Tab in the key-up handler. On the code
                // box, focus moves on only when the code is accepted.
                if (e.KeyCode == Keys.Return)
                {
                    if (checkBox_quick_order_stockCN.Focused)
                    {
                        comboBox_exchange.Focus();
                    }
                    else if (comboBox_exchange.Focused)
                    {
                        zdTextBox_SpotCode.Focus();
                    }
                    else if (zdTextBox_SpotCode.ContainsFocus)
                    {
                        // No recorded code moves focus on, and so does an unchanged code since the
                        // last leave. Otherwise a case-insensitive lookup of oldText decides: a
                        // known code moves on, and an unknown one moves on only while isLeaveFlag
                        // is false.
                        if (string.IsNullOrEmpty(oldText))
                        {
                            textBox_direct.Focus();
                        }
                        else if (!string.IsNullOrEmpty(newText))
                        {
                            if (oldText == newText)
                            {
                                textBox_direct.Focus();
                            }
                            else if (string.IsNullOrEmpty(GlobalValues.ContractDataDicSpotGold.FirstOrDefault(p => p.Key.ToLower() == oldText.ToLower()).Key))
                            {
                                if (!GlobalValues.isLeaveFlag)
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
                            // With no leave recorded yet, focus moves on unless isLeaveFlag is
                            // set. A known oldText moves it as well, and an unknown one returns
                            // before the key is marked handled.
                            if (!GlobalValues.isLeaveFlag)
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
        /// 委托类型改变时操作
        /// <summary>
        private void comboBox_OrderType_StockCN_Buy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Any type other than index 0 clears the price. Index 0 with a stock fills the raw
                // salePrice for a buy or buyPrice otherwise, without getMarketHideData. Max
                // quantities are recomputed in both cases.
                if (comboBox_OrderType_Spot_Buy.SelectedIndex != 0)
                {
                    textBox_OrderPrice.Text = "";
                }
                else if (stock != null)
                {
                    if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        textBox_OrderPrice.Text = stock.salePrice;
                    }
                    else
                    {
                        textBox_OrderPrice.Text = stock.buyPrice;
                    }
                }
                updateMaxOrderQuantity();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        private void textBox_orderQuantity_Enter(object sender, EventArgs e) {
            try
            {
                // Separators are removed while the quantity is edited, for example "1,200" shows
                // as "1200". Leave formats it again.
                textBox_orderQuantity.Text = textBox_orderQuantity.Text.Replace(",", "");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void textBox_orderQuantity_Leave(object sender, EventArgs e)
        {
            try
            {
                // After formatting, the helper label is cleared only when the text has no comma.
                // Otherwise it keeps its last text.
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

        private void textBox_orderQuantity_UserControlValueChanged(object sender, ZDTextBoxWithUpDown.TextChangeEventArgs e)
        {
            try
            {
                // While the box has focus and holds an unformatted quantity longer than three
                // characters, the label below shows getTextFomatting of it. Example: "1234" shows
                // the formatted form, while "123" or a text with a comma blanks the label.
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

        private void switchMenu1_MenuItemClick(object sender, InfoEvent e)
        {
            // Forwards the clicked menu, passed as the sender, to the host as a switch-sync
            // request. With no listener nothing happens.
            if (this.InfoHandler == null) return;

            InfoData Idata = new InfoData();
            Idata.Info = sender;
            Idata.InfoType = InfoType.Common_SwitchSynchroForm;
            InfoHandler(this, new InfoEvent(Idata));
        }



        private void numericUpDown_quickorder_rate_NumericUpDownValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("沪深股票交易窗体老版下单量倍数上下变动操作");
                ZDNumericUpDown numericUpDown_quickorder_stockCN_Count = sender as ZDNumericUpDown;
                if (numericUpDown_quickorder_stockCN_Count != null)
                {
                    // The box's stockInfo is set to null before stepping by 1, whereas the
                    // quantity spinner attaches the current stock first.
                    ZDTextBoxWithUpDown textBox = textBox_quickorder_rate;
                    textBox.stockInfo = null;
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBox, numericUpDown_quickorder_stockCN_Count, 1, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void textBox_quickorder_rate_Leave(object sender, EventArgs e)
        {
            try
            {
                ZDTextBoxWithUpDown textBox = textBox_quickorder_rate;
                // A multiplier that parses to 0 goes back to 1 on leave. do_Quick separately
                // rejects any value at or below 0.
                if (GlobalFunctions.PaseInt(textBox.Text) == 0)
                {
                    textBox.Text = "1";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void lbl_Exit_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {

        }

        private void comboBox_TradeServer_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ResetPnl();
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The null check skips resizes that happen before InitializeComponent has created
            // panel_trade.
            if (panel_trade != null)
            {
                ResetPnl();
            }
        }

        private void ResetPnl()
        {
            // Places the trade panel by hand to the right of the switch menu instead of docking
            // it, and anchors the table at the panel's top-left corner.
            panel_trade.Dock = DockStyle.None;
            panel_trade.Top = 0;
            panel_trade.Left = this.switchMenu1.Width;

            this.FormTradeTable_TradeFutures_Buy.Top = 0;
            this.FormTradeTable_TradeFutures_Buy.Left = 0;

            // Rows 0 and 1 are set to 1.5 times the measured height of one character in the form
            // font, so they follow the font size, and row 2 autosizes. Example: a glyph height of
            // 12 gives rows of 18.
            SizeF textSize = this.CreateGraphics().MeasureString("国", this.Font);


            this.FormTradeTable_TradeFutures_Buy.RowStyles[0].Height = (int)(textSize.Height * 1.5);
            this.FormTradeTable_TradeFutures_Buy.RowStyles[1].Height = (int)(textSize.Height * 1.5);
            this.FormTradeTable_TradeFutures_Buy.RowStyles[2].SizeType = SizeType.AutoSize;

            // The table width ends at the right edge of the button panel, which is the last column
            // in use.
            this.FormTradeTable_TradeFutures_Buy.Width = this.panel_trade_btn.Width + this.panel_trade_btn.Left;


            this.panel_trade.Width = this.Width - this.switchMenu1.Width;
            this.panel_trade.Height = this.Height;

            //横向滚动条显示部分
            //tableTotalWidth 整体的横向宽
            int tableTotalWidth = this.FormTradeTable_TradeFutures_Buy.Width;
            // Scrolling is needed only when the table is wider than the panel. Maximum is the
            // overflow, SmallChange is 3% of it, and LargeChange is the overflow scaled by the
            // visible fraction. Example: table 920, panel 600 gives Maximum 320, SmallChange 9 and
            // LargeChange 320*600/920 = 208.
            if (tableTotalWidth > this.panel_trade.Width)
            {
                this.hScrollbar.Visible = true;
                this.hScrollbar.Minimum = 0;
                this.hScrollbar.Maximum = tableTotalWidth - panel_trade.Width;
                this.hScrollbar.SmallChange = (int)(this.hScrollbar.Maximum * 0.03);
                this.hScrollbar.LargeChange = this.hScrollbar.Maximum * this.panel_trade.Width / tableTotalWidth;
                this.hScrollbar.Value = 0;
                // The table height leaves room for the visible scrollbar. Without scrolling, the
                // table takes the full height and the offset goes back to 0.
                this.FormTradeTable_TradeFutures_Buy.Height = this.Height - this.hScrollbar.Height;

            }
            else
            {
                this.hScrollbar.Value = 0;
                this.hScrollbar.Visible = false;
                this.FormTradeTable_TradeFutures_Buy.Height = this.Height;
            }
        }

        public override void changeFormSkinNo()
        {
            // After the base skin is applied, the scrollbar and max-quantity colours come from the
            // current theme.
            base.changeFormSkinNo();

            this.hScrollbar.ChannelColor = GlobalValues.MarketBackColor;
            this.hScrollbar.BtnBackColor = GlobalValues.MarketBackColor;
            this.hScrollbar.BtnDragColor = GlobalValues.BtnDragColor;
            this.hScrollbar.BtnDragEnterColor = GlobalValues.BtnDragEnterColor;
            this.hScrollbar.BtnForeColor = GlobalValues.DataGridGridColor;

            this.lbl_BuyMaxVol.ForeColor = GlobalValues.buyForeColor;
            this.lbl_SaleMaxVol.ForeColor = GlobalValues.saleForeColor;

            // The direction box is recoloured to match its side. Any other text keeps its colour.
            if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
            {
                this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
            }
            else if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
            {
                this.textBox_direct.ForeColor =  GlobalValues.saleForeColor;
            }
        }
        private void hScrollbar_LeftBtnClick(object sender, EventArgs e)
        {
            // The left arrow steps back by LargeChange and clamps at Minimum. Example: value 100
            // with LargeChange 208 goes to 0.
            int tmpValue = this.hScrollbar.Value - this.hScrollbar.LargeChange;
            if (tmpValue >= this.hScrollbar.Minimum)
            {
                this.hScrollbar.Value = tmpValue;
            }
            else
            {
                this.hScrollbar.Value = this.hScrollbar.Minimum;
            }
        }

        private void hScrollbar_RightBtnClick(object sender, EventArgs e)
        {
            // The right arrow steps forward by LargeChange and clamps at Maximum. Example: value
            // 200 plus 208 is 408, above 320, so it clamps to 320.
            int tmpValue = this.hScrollbar.Value + this.hScrollbar.LargeChange;
            if (tmpValue <= this.hScrollbar.Maximum)
            {
                this.hScrollbar.Value = tmpValue;
            }
            else
            {
                this.hScrollbar.Value = this.hScrollbar.Maximum;
            }
        }

        private void hScrollbar_ValueChanged(object sender, EventArgs e)
        {
            // Scrolling shifts the table left by the scroll value inside panel_trade, which clips
            // it. A value of 0 puts it back at its start.
            this.FormTradeTable_TradeFutures_Buy.Left = 0 - this.hScrollbar.Value;
        }
    }
}
