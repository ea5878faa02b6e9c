/*
 * Runs a docked stock-trading window for the market types in marketTypeArray, holding the selected
 * stock, the buy/sell direction, price, quantity and a quick-order mode. The Load event calls
 * initData, which fills the combo lists, sets the starting direction and follow-price state, and
 * starts a one-second timer that calls updateMaxOrderQuantity until Basecashable holds a value.
 * Other windows drive the form through SendInfoToFrom, which acts on one InfoType per message:
 * linked stock selection, five-level quotes, price updates, forwarded keys, login results and
 * clearing. Key-ups either go to the quick-order handler or place orders, toggle quick order and
 * move focus. A stock chosen here is pushed back out through InfoHandler by SynchroStockInfo,
 * which uses the global needSynMarketInfo flag to block re-entrant rebroadcasts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;
using System.Drawing;
using ZalveVia.Trading.CTP;
using BaseLib.Bean;
using System.ComponentModel;
using GroupTradeLib;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoVik
{
    public partial class FormTradeStockNew : BaseLib.DummyDoc, FormInterface
    {
        /// <summary>
        /// 窗体键(唯一标识)
        /// </summary>
        public const int FORM_KEY = 1044;

        #region 自建界面自定义功能

        /// <summary>
        /// When false, the next Tab key-up in FormTradeStockHKOld_KeyUp only sets it back to true
        /// and returns, so that single Tab moves no focus; it starts true so Tab navigation works
        /// from the first press.
        /// </summary>
        private bool doEnterFlag = true;

        private string oldText = string.Empty;
        private string newText = string.Empty;

        #endregion

        #region 字段
        /// <summary>
        /// Run by the B key when quick order is off, no entry field has focus and
        /// GlobalValues.CurrentUserStockHK is not empty; it is called without a null check, so a
        /// null value throws inside the key handler, which logs the exception.
        /// </summary>
        private Action DoOrderBuy;
        /// <summary>
        /// Run by the S key under the same conditions as DoOrderBuy.
        /// </summary>
        private Action DoOrderSale;
        private Action<BaseLib.StockInfo> DoOrderClearShortSell;
        private Action<BaseLib.StockInfo> DoOrderShortSell;
        private Action<string> do_Quick;
        /// <summary>
        /// Receives every key-up other than Tab, Enter and K while quick order is checked and this
        /// form is the active content of its pane.
        /// </summary>
        private Action<KeyEventArgs> KeyUpQuickOrder;
        /// <summary>
        /// Called once in initData with comboBox_OrderType_StockHK_Buy after the combo lists are
        /// built.
        /// </summary>
        private Action<BaseLib.ZDComboBoxBack> SetDefaultSelectedStockOrderType;
        /// <summary>
        /// Set in initData to panel_trade's height as it stands after InitializeComponent.
        /// </summary>
        private int tradeHeight;
        /// <summary>
        /// The current stock: the price spinner does nothing while it is null, the quantity box
        /// gets it before each step, and TYP_UPDATE_MARKET messages are matched against its code;
        /// Common_ClearStockInfo sets it back to null.
        /// </summary>
        public BaseLib.StockInfo stock;
        /// <summary>
        /// Gets the old receivedStockInfo each time a linked stock of an accepted market type
        /// arrives.
        /// </summary>
        private BaseLib.StockInfo PreviousStockInfo;
        public CommonClassLib.LoginInfo info;
        public ShowFailMsg showFailMsgDelegate;
        private bool clickFlag;
        /// <summary>
        /// Created and started in initData; Basetimer_Tick stops, disposes and nulls it once
        /// Basecashable is non-null, and nothing shown restarts it.
        /// </summary>
        private System.Windows.Forms.Timer Basetimer;
        /// <summary>
        /// While null, each Basetimer tick calls updateMaxOrderQuantity; the first tick that finds
        /// any non-null value ends the polling.
        /// </summary>
        private string Basecashable;
        private Image WinBackImage;
        /// <summary>
        /// Built in InitOrderType, one ComboboxInfo per resource entry, each with value set to the
        /// part of the key after its last underscore; orderTypeStockHk is also narrowed by
        /// PackageTypeStockHK.
        /// </summary>
        private BindingList<ComboboxInfo> orderTypeStockAm;
        private BindingList<ComboboxInfo> orderTypeStockHk;
        private BindingList<ComboboxInfo> orderTypeStockKrx;
        /// <summary>
        /// The last stock received through MarketList_Send_StockInfo whose market type is in
        /// marketTypeArray.
        /// </summary>
        private BaseLib.StockInfo receivedStockInfo;
        private float oldFontSize;
        #endregion

        #region Base定义
        /// <summary>
        /// Backing field is WinBackImage; the constructor assigns it from GlobalValues.background
        /// so the background is applied as the form is created.
        /// </summary>
        public Image winBackImage
        {
            get
            {
                return WinBackImage;
            }
            set
            {
                // Compares references, so setting the same Image object again does not repaint.
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }
        /// <summary>
        /// 修改窗体背景
        /// </summary>
        public virtual void changeFormBackGround()
        {
            // The background may change from a non-UI thread; Invoke waits until the UI thread has
            // applied it before the setter returns.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => BaseLib.GlobalFunctions.changeFormBackGround(this)));
            }
            else
            {
                BaseLib.GlobalFunctions.changeFormBackGround(this);
            }
        }
        #endregion

        #region 自建界面变量
        /// <summary>
        /// 港股 美股 韩股
        /// </summary>
        private string[] marketTypeArray = new string[3] { BaseLib.GlobalConstants.MarketType_StockHK, BaseLib.GlobalConstants.MarketType_StockAM,BaseLib.GlobalConstants.MarketType_KRX };

        /// <summary>
        /// 前后台联动键
        /// </summary>
        public int AddKey = -1;
        /// <summary>
        /// 证券类型
        /// </summary>
        List<ComboboxInfo> StockTypelist = new List<ComboboxInfo>();
        #endregion

        #region 构造和初始化
        /// <summary>
        /// 自建界面构造函数
        /// </summary>
        public FormTradeStockNew()
        {
            // A failure in InitializeComponent or in applying language and background is logged
            // and not rethrown, so the form can still be constructed with only part of its setup
            // done.
            try
            {
                InitializeComponent();

                // Language and background come from the global settings at construction time;
                // later changes arrive through changeFormDisplay and the winBackImage setter.
                winlanguage = GlobalValues.currentLanguage;
                winBackImage = GlobalValues.background;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public override void changeFormSkinNo()
        {
            try
            {
                // The base skin change runs first, then the buy/sell colours are laid over it, so
                // these labels keep the trade colours whatever the skin sets.
                base.changeFormSkinNo();

                lbl_ClearShortSellMaxVol.ForeColor = GlobalValues.buyForeColor;
                lbl_ShortSellMaxVol.ForeColor = GlobalValues.saleForeColor;

                lbl_BuyMaxVol.ForeColor = GlobalValues.buyForeColor;
                lbl_SaleMaxVol.ForeColor = GlobalValues.saleForeColor;

                // The direction box is recoloured by its text; if it holds neither the buy nor the
                // sell constant (for example while empty) its colour is left as the skin set it.
                if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 页面加载初始化参数
        /// </summary>
        public void initData()
        {
            try
            {
               // Turned on for the inner text box of the composite code control.
               zdTextBox_Code.textBox.IsSwitchToMinute = true;

                // Publishes this instance as the global HK trade form; if several instances load,
                // the last one to run initData is the one held.
                GlobalValues.FormTradeStockHK = this;
                GlobalFunctions.RegisterHistoryLoginInfoClear(new Action<TradeType>(GlobalValues_HistoryLoginInfoClear), true);

                // The logout link is shown only when GlobalValues.ShowLoginControl is set.
                lbl_Exit.Visible = GlobalValues.ShowLoginControl;

                zdTextBox_Code.textBox.AutoPopupWidth = true;

                // Stock name, quantity and max-volume labels start blank and stay so until a stock
                // is selected.
                textBox_StockHK_Name.Text = "";
                label_orderQty.Text = "";
                lbl_BuyMaxVol.Text = "";
                lbl_SaleMaxVol.Text = "";

                // Colours and font come from the main-window globals so this docked form matches
                // the main window.
                BackColor = GlobalValues.MainBackColor;
                ForeColor = GlobalValues.MainFontColor;
                Font = GlobalValues.MainFont;

                zdButton_buy.ForeColor = GlobalValues.buyForeColor;
                zdButton_sale.ForeColor = GlobalValues.saleForeColor;

                // The quick-order multiplier starts at 1.
                textBox_quickorder_rate.Text = "1";

                tradeHeight = panel_trade.Height;
                 
                // initCombox runs first so the stock-type and order-type lists exist before the
                // later steps select from them.
                initCombox();
                // Calls the double-click handler with null arguments to set the starting
                // direction: an empty box becomes buy in the buy colour; a box already holding buy
                // would flip to sell.
                textBox_direct_MouseDoubleClick(null, null);

                // The result is ignored; showLogin always returns false.
                showLogin();
                // Calls the click handler directly so the form matches the checkbox's designed
                // Checked state without a real click.
                checkBox_quick_order_stockHK_Click(null, null);
                SetDefaultSelectedStockOrderType(comboBox_OrderType_StockHK_Buy);

                // Follow-price comes from the saved parameter set before the timer starts.
                initFollowPrice();
                // A Windows Forms timer, so Basetimer_Tick runs on the UI thread and can touch
                // controls directly; the interval is 1000 ms.
                Basetimer = new Timer();
                Basetimer.Interval = 1 * 1000;
                Basetimer.Tick += Basetimer_Tick;
                Basetimer.Start();

                // Sets the same max-volume colours as changeFormSkinNo so they are right before
                // any skin change.
                lbl_BuyMaxVol.ForeColor = GlobalValues.buyForeColor;
                lbl_SaleMaxVol.ForeColor = GlobalValues.saleForeColor;

               
                // Runs the stock-type selection handler once so controls that depend on it match
                // the first selection in the list.
                comboBox_StockType_Deposit_SelectedIndexChanged(null, null);
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 改变窗体语言
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                // BeginInvoke queues the language change and returns at once, unlike the
                // synchronous Invoke used for the background.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate, null);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 向窗体发送信息
        /// 1.前后台联动   ---堂与堂联动
        /// 2.选中股票信息 ---堂与报价联动
        /// </summary>
        /// <param name="obj">委托公约</param>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                // Each message takes at most one branch; any exception in a branch is caught and
                // logged, so a bad message does not reach the sender.
                if (obj.InfoType == InfoType.MarketList_Send_StockInfo) //---堂与堂联动
                {
                    StockInfo stockInfo = obj.Info as StockInfo;
                    // A stock from any market type outside marketTypeArray, or a payload that is
                    // not a StockInfo, is ignored and the current state is kept.
                    if (stockInfo != null && marketTypeArray.Contains(stockInfo.MarketType))
                    {
                        // The two fields shift by one: after stock A and then stock B arrive,
                        // PreviousStockInfo is A and receivedStockInfo is B; needInitStockInfo is
                        // set before doWinActive runs.
                        PreviousStockInfo = receivedStockInfo;
                        receivedStockInfo = stockInfo;
                        needInitStockInfo = true;

                        doWinActive();
                    }
                    else
                    {
                        return;
                    }
                }
                else if (obj.InfoType == InfoType.MarketFiveList_Send_Info) //---报价联动
                {
                    PopupInfo popupInfo = obj.Info as PopupInfo;
                    fillFiveOrderData(popupInfo);
                }
                else if (obj.InfoType == InfoType.TYP_UPDATE_MARKET)
                {
                    MarketInfo priceInfo = obj.Info as MarketInfo;
                    // Price updates are ignored while no stock is selected and when their code
                    // differs from the current stock's code.
                    if (stock != null && priceInfo.code == stock.code)
                    {
                        updateMarketPrice(stock, priceInfo);
                    }

                }
                else if (obj.InfoType == InfoType.Common_SynchroFollowPrice)
                {
                    do_ChangeFollowPriceSet();
                }
                else if (obj.InfoType == InfoType.MainForm_SendKey)
                {
                    // A key forwarded from the main form goes through the same handler as a local
                    // key-up, which still requires this form to be the active content of its pane.
                    KeyEventArgs e = obj.Info as KeyEventArgs;
                    FormTradeStockHKOld_KeyUp(this, e);
                }
                else if (obj.InfoType == InfoType.LoginOk)
                {
                    do_login_success();
                }
                else if (obj.InfoType == InfoType.LoginFail)
                {
                    NetInfo info = obj.Info as NetInfo;
                    doLoginFail(info);
                }
                else if (obj.InfoType == InfoType.Common_ClearStockInfo)
                {
                    // Only a null payload clears; a message with any non-null Info leaves
                    // everything unchanged. The global selection is cleared along with this form's
                    // fields.
                    if (obj.Info == null)
                    {
                        stock = null;
                        receivedStockInfo = null;
                        GlobalValues.currSelectedStockInfo = null;
                        zdTextBox_Code.Text = "";
                        textBox_StockHK_Name.Text = "";
                    }
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }
        /// <summary>
        /// 获取键(唯一标识)
        /// </summary>
        /// <returns>键(唯一标识)</returns>
        public int GetFromKey()
        {
            // The same constant for every instance, so it identifies the form type, not a window.
            return FORM_KEY;
        }

        /// <summary>
        /// 设置联动键
        /// </summary>
        /// <param name="addKey">联动键</param>
        public void setAddKey(int addKey)
        {
            // AddKey stays -1 until this is called.
            this.AddKey = addKey;
        }
        #endregion

        #region 其他
        /// <summary>
        /// Raised by SynchroStockInfo with a Common_SynchroStockInfo message; initDataByCode only
        /// syncs when a subscriber exists.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        private string oldHeyue = "";
        #endregion

        #region 初始化跟价勾选框
        /// <summary>
        /// 初始化跟价勾选框
        /// </summary>
        public void initFollowPrice()
        {
            try
            {
                // Checked only when the saved value is exactly "1"; any other value leaves it
                // unchecked.
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    checkBox_FollowPrice.Checked = true;
                }
                else
                {
                    checkBox_FollowPrice.Checked = false;
                }

            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }
        #endregion


        #region 界面加载
        private void FormTradeStockHKOld_Load(object sender, EventArgs e)
        {
            try
            {
                #region 初始化界面参数

                // initData catches its own exceptions, so this outer catch sees only failures
                // outside it.
                initData();
                #endregion


            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }
        #endregion

        #region 定时器处理

        private void Basetimer_Tick(object sender, EventArgs e)
        {
            try
            {
                /****
                 * Basecashable为null则执行 updateMaxOrderQuantity()
                 * Basecashable是有值的字符串则关闭定时器
                 */
                if (Basecashable == null)
                {
                    // Retried every second until Basecashable is set.
                    updateMaxOrderQuantity();
                }
                else
                {
                    // Guards against a second tick after the timer has already been disposed and
                    // set to null.
                    if (Basetimer != null)
                    {
                        Basetimer.Stop();
                        Basetimer.Dispose();
                        Basetimer = null;
                    }
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }
        #endregion

        #region 登陆相关

        public bool showLogin()
        {
            // Always returns false and changes nothing, so calls from initData and
            // do_login_success have no visible effect.
            return false;
        }

        private void button_Login_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        ///  登录失败处理
        /// </summary>
        private void doLoginFail(NetInfo obj)
        {
            try
            {
                string msg = "";
                // Maps the four known login error codes to localised text; any other code leaves
                // msg empty, and it is still passed to showFailMsg.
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
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0004)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserFrozen");
                }
                // Invoke is used whatever the calling thread; on the UI thread it runs the call
                // directly, and if the window handle does not exist yet it throws into the catch
                // below.
                this.Invoke(new Action(() => showFailMsg(msg)));
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 登录成功处理
        /// </summary>
        public void do_login_success()
        {
            try
            {
                // Login results can arrive on a non-UI thread, so the call is marshalled with a
                // blocking Invoke.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => showLogin()));
                }
                else
                {
                    showLogin();
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        #endregion

        /// <summary>
        /// 显示错误信息
        /// </summary>
        public void showFailMsg(string msg)
        {
        }
        #region 界面初始化相关
        /// <summary>
        /// 初始化下拉列表
        /// </summary>
        public void initCombox()
        {
            try
            {
                // Order matters: the stock-type list must be bound before initData later calls
                // comboBox_StockType_Deposit_SelectedIndexChanged.
                initHistoryLoginedUser();
                initStockType();
                InitOrderType();

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始化证券类型下拉列表
        /// </summary>
        private void initStockType()
        {
            try
            {
                // Copies the designer-defined items before DataSource replaces the combo's item
                // source; an item that is not a ComboboxInfo is added as null.
                for (int i = 0; i < comboBox_StockType_Deposit.Items.Count; i++)
                {
                    StockTypelist.Add(comboBox_StockType_Deposit.Items[i] as ComboboxInfo);
                }

                if (!GlobalValues.CanUseStockKRXFlag)
                {
                    // Walks backwards so RemoveAt does not shift entries that have not been
                    // checked yet; entries with value "3" are removed only when CanUseStockKRXFlag
                    // is false.
                    for(int i = StockTypelist.Count - 1; i >= 0; i--)
                    {
                        if(StockTypelist[i].value == "3")
                        {
                            StockTypelist.RemoveAt(i);
                        }
                    }
                }
                comboBox_StockType_Deposit.DataSource = StockTypelist;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始化委托类型
        /// </summary>
        private void InitOrderType()
        {
            try
            {
                orderTypeStockHk = new BindingList<ComboboxInfo>();
                // Sorted by key so the index-based removals below always hit the same entries
                // whatever order the resource lookup returns.
                List<KeyValuePair<string, MultiLanTxt>> list = GlobalFunctions.getListByKey("Common_comboBox_OrderType_StockHK").OrderBy(x => x.Key).ToList<KeyValuePair<string, MultiLanTxt>>();


                // Removal runs from the highest index down so lower indices stay valid: with
                // sorted entries k0 to k5, package "2" keeps k0 and k1, package "1" keeps k2 and
                // k4, and any entries after k5 stay in both cases. Lists shorter than six, and
                // other package types, are kept whole.
                if (GlobalValues.PackageTypeStockHK == "2")
                {
                    if (list.Count >= 6)
                    {
                        list.RemoveAt(5);
                        list.RemoveAt(4);
                        list.RemoveAt(3);
                        list.RemoveAt(2);

                    }
                }
                else if (GlobalValues.PackageTypeStockHK == "1")
                {
                    if (list.Count >= 6)
                    {
                        list.RemoveAt(5);
                        list.RemoveAt(3);
                        list.RemoveAt(1);
                        list.RemoveAt(0);
                    }
                }
                foreach (var item in list)
                {
                    //每个国家类型的中最后一个为这个国家的缩写
                    //如美国为US  香港为HK 新加坡为SG
                    int index = item.Key.LastIndexOf('_');
                    string value_str = item.Key.Substring(index + 1);
                    ComboboxInfo info = new ComboboxInfo();
                    info.key = item.Key;
                    info.value = value_str;
                    info.txt_en_US = item.Value.txt_en_US;
                    info.txt_zh_CN = item.Value.txt_zh_CN;
                    info.txt_zh_TW = item.Value.txt_zh_TW;
                    orderTypeStockHk.Add(info);
                }


                // The AM and KRX lists are built the same way but without package filtering.
                orderTypeStockAm = new BindingList<ComboboxInfo>();
                List<KeyValuePair<string, MultiLanTxt>> listStockAm = GlobalFunctions.getListByKey("Common_comboBox_OrderType_StockAM").OrderBy(x => x.Key).ToList<KeyValuePair<string, MultiLanTxt>>();
                foreach (var item in listStockAm)
                {
                    //每个国家类型的中最后一个为这个国家的缩写
                    //如美国为US  香港为HK 新加坡为SG
                    int index = item.Key.LastIndexOf('_');
                    string value_str = item.Key.Substring(index + 1);
                    ComboboxInfo info = new ComboboxInfo();
                    info.key = item.Key;
                    info.value = value_str;
                    info.txt_en_US = item.Value.txt_en_US;
                    info.txt_zh_CN = item.Value.txt_zh_CN;
                    info.txt_zh_TW = item.Value.txt_zh_TW;
                    orderTypeStockAm.Add(info);
                }


                orderTypeStockKrx = new BindingList<ComboboxInfo>();
                List<KeyValuePair<string, MultiLanTxt>> listStockKrx = GlobalFunctions.getListByKey("Common_comboBox_OrderType_StockKRX").OrderBy(x => x.Key).ToList<KeyValuePair<string, MultiLanTxt>>();
                foreach (var item in listStockKrx)
                {
                    //每个国家类型的中最后一个为这个国家的缩写
                    //如美国为US  香港为HK 新加坡为SG
                    int index = item.Key.LastIndexOf('_');
                    string value_str = item.Key.Substring(index + 1);
                    ComboboxInfo info = new ComboboxInfo();
                    info.key = item.Key;
                    info.value = value_str;
                    info.txt_en_US = item.Value.txt_en_US;
                    info.txt_zh_CN = item.Value.txt_zh_CN;
                    info.txt_zh_TW = item.Value.txt_zh_TW;
                    orderTypeStockKrx.Add(info);
                }

                // With ValueMember "value", SelectedValue gives the key suffix worked out above
                // once a list is bound; only the buy combo is set up here.
                comboBox_OrderType_StockHK_Buy.ValueMember = "value";
                GlobalFunctions.setComboboxListDisplayMember(comboBox_OrderType_StockHK_Buy);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始化下拉表中的登录名
        /// </summary>
        private void initHistoryLoginedUser()
        {
        }

        /// <summary>
        /// 初始化界面参数
        /// </summary>
        /// <param name="code">股票代码</param>
        private void initDataByCode(string code)
        {
            try
            {
                // A null or empty code does nothing, not even the max-quantity refresh.
                if (!string.IsNullOrEmpty(code))
                {
                    string[] marketTypeList = new string[3] { BaseLib.GlobalConstants.MarketType_StockHK, BaseLib.GlobalConstants.MarketType_StockAM, BaseLib.GlobalConstants.MarketType_KRX };
                    StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(code);

                    if (stockInfo != null && marketTypeList.Contains(stockInfo.MarketType))
                    {
                        // Syncs only when there is a subscriber and the found object differs by
                        // reference from the global selection, so an equal stock held in a
                        // different object still triggers a sync.
                        if (InfoHandler != null && stockInfo != GlobalValues.currSelectedStockInfo)
                        {
                            GlobalValues.currSelectedStockInfo = stockInfo;
                            SynchroStockInfo();
                        }
                    }

                    // Runs for any non-empty code, even when the lookup found nothing or the
                    // market type was rejected.
                    updateMaxOrderQuantity();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 同步股票信息到前台
        /// </summary>
        public void SynchroStockInfo()
        {
            try
            {
                // With linkage off nothing is sent, and needSynMarketInfo is left untouched.
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }

                if (InfoHandler != null && GlobalValues.needSynMarketInfo)
                {
                    // The flag is cleared while the event runs so a handler that calls back into
                    // SynchroStockInfo does not rebroadcast; it is restored afterwards, and in the
                    // catch, so a throwing handler cannot leave syncing off.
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
        #endregion
        #region 控件事件
        /// <summary>
        /// 买卖方向框双击
        /// </summary>
        private void textBox_direct_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体老版买/卖方向双击操作");
                // Cycles empty to buy, buy to sell, sell to buy; any other text is left as is.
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
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }
        /// <summary>
        /// 委托价格上下加减控件值改变
        /// </summary>
        private void numericUpDown_OrderPrice_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体老版委托价格上下变动操作");
                var item = sender as ZDNumericUpDown;
                // Does nothing without a selected stock, since the price check uses the stock's
                // information.
                if (item != null && stock != null)
                    GlobalFunctions.NumericUpDownValueChangedPrice(textBox_OrderPrice, item, stock, true);//增加了股票信息,进行涨停验证
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }
        /// <summary>
        /// 委托数量上下加减控件值改变
        /// </summary>
        private void numericUpDown_orderQuantity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体老版委托数量上下变动操作");
                ZDNumericUpDown zdNumericUpDown_vol = sender as ZDNumericUpDown;
                if (zdNumericUpDown_vol != null)
                {
                    // The quantity box is given the current stock, possibly null, before the step
                    // is applied.
                    textBox_orderQuantity.stockInfo = stock;
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBox_orderQuantity, zdNumericUpDown_vol, 1,false);//增加了股票信息,进行涨停验证
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }

        /// <summary>
        /// 判是否有文本框 处于输入状态
        /// </summary>
        /// <returns></returns>
        public bool isInput()
        {
            try
            {
                // The code control is composite, so ContainsFocus is used to catch focus on its
                // inner text box; B and S order keys are blocked while any of these fields has
                // focus.
                if (textBox_direct.Focused
                    || textBox_OrderPrice.Focused
                    || textBox_orderQuantity.Focused
                    || zdTextBox_Code.ContainsFocus)
                {
                    return true;
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
            // Also reached after an exception, so a failed check counts as no field in input.
            return false;
        }

        private void FormTradeStockHKOld_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Both branches require this form to be the active content of its docking pane, so
                // key-ups forwarded while another tab is in front are ignored.
                if (checkBox_quick_order_stockHK.Checked && base.Pane.ActiveContent == this)
                {
                    // In quick-order mode Tab and Enter only move focus between the checkbox and
                    // the multiplier box and never reach KeyUpQuickOrder.
                    if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
                    {
                        if (checkBox_quick_order_stockHK.Focused)
                        {
                            textBox_quickorder_rate.Focus();
                        }
                        else if (textBox_quickorder_rate.Focused)
                        {
                            checkBox_quick_order_stockHK.Focus();
                        }
                        return;
                    }
                    if (e.KeyCode == Keys.K) //快速下单中按K -关闭快速下单
                    {
                        GlobalFunctions.logOperation("港股美股交易窗体新版K键操作");
                        // The Checked change comes first, then the click handler runs to apply the
                        // new state.
                        checkBox_quick_order_stockHK.Checked = false;
                        checkBox_quick_order_stockHK_Click(null, null);
                        return;
                    }
                    KeyUpQuickOrder(e);
                }
                else if (!checkBox_quick_order_stockHK.Checked && base.Pane.ActiveContent == this)
                {
                    if (zdTextBox_Code.ContainsFocus)
                    {
                        // Letters typed into the code box must not fire buy, sell or quick-order
                        // toggling.
                        if (e.KeyCode == Keys.B || e.KeyCode == Keys.S || e.KeyCode == Keys.K) //第一代码框 输入 不响应B S K 操作
                        {
                            return;
                        }
                    }

                    // Orders by key need a non-empty stock login and no entry field with focus.
                    if (e.KeyCode == Keys.B && !isInput() && !string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                    {
                        GlobalFunctions.logOperation("港股美股交易窗体新版B键操作");
                        DoOrderBuy();
                    }
                    else if (e.KeyCode == Keys.S && !isInput() && !string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                    {
                        GlobalFunctions.logOperation("港股美股交易窗体新版S键操作");
                        DoOrderSale();
                    }
                    else if (e.KeyCode == Keys.K && checkBox_quick_order_stockHK.Visible) //输入K - 打开快速下单
                    {
                        GlobalFunctions.logOperation("港股交易窗体老版K键操作");
                        checkBox_quick_order_stockHK.Checked = true;
                        checkBox_quick_order_stockHK_Click(null, null);
                    }
                    else if (e.KeyCode == Keys.Tab)
                    {
                        // A Tab with doEnterFlag false is used up here and moves no focus.
                        if (!doEnterFlag)
                        {
                            doEnterFlag = true;
                            return;
                        }

                        // Tab moves the checkbox to code, direction, order type, price, quantity,
                        // then the buy or sell button and back to the checkbox; from the
                        // stock-type combo it goes to the code box.
                        if (checkBox_quick_order_stockHK.Focused)
                        {
                            zdTextBox_Code.Focus();
                            // needSelectAll is set so the whole existing code is selected when
                            // focus arrives.
                            zdTextBox_Code.needSelectAll = true;
                        }
                        //证券类型
                        else if (comboBox_StockType_Deposit.Focused)
                        {
                            zdTextBox_Code.Focus();
                        }
                        else if (zdTextBox_Code.ContainsFocus)
                        {
                            if (e.KeyCode == Keys.Enter)
                            {
                                return;
                            }
                            textBox_direct.Focus();
                        }
                        else if (textBox_direct.Focused)
                        {
                            comboBox_OrderType_StockHK_Buy.Focus();
                        }
                        else if (comboBox_OrderType_StockHK_Buy.Focused)
                        {
                            textBox_OrderPrice.Focus();
                        }
                        else if (textBox_OrderPrice.Focused)
                        {
                            textBox_orderQuantity.Focus();
                            // Thousands separators are stripped as focus enters the quantity box,
                            // so "1,000" becomes "1000".
                            textBox_orderQuantity.Text = textBox_orderQuantity.Text.Replace(",", "");
                        }
                        else if (textBox_orderQuantity.Focused)
                        {
                            // The button follows the direction text; if it is neither buy nor
                            // sell, focus does not move.
                            if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                zdButton_buy.Focus();
                            }
                            else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                            {
                                zdButton_sale.Focus();
                            }
                        }
                        else if (zdButton_buy.Focused || zdButton_sale.Focused)
                        {
                            checkBox_quick_order_stockHK.Focus();
                        }
                        // Marks the Tab as handled after any focus move in this branch.
                        e.Handled = true;
                    }
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.logException(exc);
            }
        }
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel_trade;
        private System.Windows.Forms.TableLayoutPanel FormTradeTable_TradeFutures_Buy;
        private BaseLib.ZDCheckBoxEX checkBox_quick_order_stockHK;
        private System.Windows.Forms.Label label_Code;
        private System.Windows.Forms.Label label_direct;
        private System.Windows.Forms.Label label_orderType_price;
        private System.Windows.Forms.Label label_orderPrice;
        private System.Windows.Forms.Panel panel_OrderQuantity;
        private System.Windows.Forms.Panel panel_OrderPrice;
        private System.Windows.Forms.Label label_orderQuantity;
        private BaseLib.ZDCheckBoxEX checkBox_FollowPrice;
        private System.Windows.Forms.Label label_stockType;
        private System.Windows.Forms.LinkLabel lbl_Exit;
        private System.Windows.Forms.Label label_max_ordervol;
        private System.Windows.Forms.Label label_orderQty;
        private System.Windows.Forms.Panel panel2;
        private BaseLib.ZDButton zdButton_buy;
        private BaseLib.ZDButton zdButton_sale;
        /// <summary>
        /// Its text is the buy or sell constant and drives its colour, the Tab target after
        /// quantity, and the skin recolouring.
        /// </summary>
        private BaseLib.ZDTextBoxBack textBox_direct;
        private BaseLib.ZDTextBoxWithUpDown textBox_OrderPrice;
        private BaseLib.ZDTextBoxWithUpDown textBox_orderQuantity;
        /// <summary>
        /// The quick-order multiplier, set to "1" in initData and reached by Tab or Enter from the
        /// quick-order checkbox.
        /// </summary>
        private BaseLib.ZDTextBoxWithUpDown textBox_quickorder_rate;
        private System.Windows.Forms.Label lbl_SaleMaxVol;
        private System.Windows.Forms.Label lbl_BuyMaxVol;
        private System.Windows.Forms.Label lbl_Multiple;
        private System.Windows.Forms.Panel panel3;
        private BaseLib.SwitchMenu switchMenu1;
        private System.Windows.Forms.Panel panel_trade_btn;
        private System.Windows.Forms.Panel panel4;
        private BaseLib.ZDButton zdButton_shortSell;
        private System.Windows.Forms.Label lbl_ClearShortSellMaxVol;
        private System.Windows.Forms.Label lbl_ShortSellMaxVol;
        private BaseLib.ZDButton zdButton_clearShortSell;
        private BaseLib.ZDComboBoxBack comboBox_OrderType_StockHK_Buy;
        /// <summary>
        /// Bound in initStockType to StockTypelist, the designer items less any filtered out by
        /// CanUseStockKRXFlag.
        /// </summary>
        private BaseLib.ZDComboBoxBack comboBox_StockType_Deposit;
        #endregion
    }
}
