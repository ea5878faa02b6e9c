/*
 * Runs an order-entry panel for the market types in marketTypeArray (the HK, AM and KRX
 * constants). It takes incoming messages through SendInfoToFrom and routes each by InfoType: a
 * selected stock, a market price update, a forwarded key, a login result or a request to clear the
 * selection. Construction calls initData, which builds the combo lists, sets the buy direction,
 * applies the quick-order state and the follow-price flag, then starts a one-second timer that
 * refreshes maximum order quantities. Keys go to FormTradeStockHKOld_KeyUp: in quick-order mode
 * they go to KeyUpQuickOrder, otherwise B and S place orders, K switches mode and Tab moves focus.
 * Stock changes are sent to other forms through InfoHandler, guarded by the shared
 * GlobalValues.linkageFlag and needSynMarketInfo flags.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.Input;
using CommonClassLib;
using DevExpress.LookAndFeel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ZDComboBoxBack = BaseLib.ZDComboBoxBack;
using System.Linq;
using System.ComponentModel;

namespace VelnoVik
{
    public partial class FormTradeStockOld : DummyDoc, FormInterface
    {
        #region 声明变量
        /// <summary>
        /// Form type identifier returned by GetFromKey.
        /// </summary>
        public const int FORM_KEY = 1046;
        /// <summary>
        /// Called by the key handler for B and S when quick order mode is off and no input box has
        /// focus.
        /// </summary>
        private Action DoOrderBuy;
        private Action DoOrderSale;
        private Action<StockInfo> DoOrderClearShortSell;
        private Action<StockInfo> DoOrderShortSell;
        private Action<string> do_Quick;
        /// <summary>
        /// Gets every key that is not Tab, Enter or K while quick order mode is checked and this
        /// form is the active pane content.
        /// </summary>
        private Action<KeyEventArgs> KeyUpQuickOrder;
        /// <summary>
        /// Height of panel_trade, captured once in initData.
        /// </summary>
        private int tradeHeight;
        private Action<ZDComboBoxBack> SetDefaultSelectedStockOrderType;
        public StockInfo stock;
        private StockInfo PreviousStockInfo;
        public LoginInfo info;
        public ShowFailMsg showFailMsgDelegate;
        private bool clickFlag = false;
        private bool changeflag = false;
        private bool contractchangeflag = false;
        /// <summary>
        /// Created in initData with a 1000 ms interval; it stops and disposes itself on the first
        /// tick after Basecashable becomes non-null.
        /// </summary>
        private System.Windows.Forms.Timer Basetimer;
        /// <summary>
        /// While null, each timer tick recomputes the maximum order quantities; any non-null value
        /// ends the polling.
        /// </summary>
        private String Basecashable;
        private bool isClickActive = false;
        private bool onfillingflag;
        private string oldText = string.Empty;
        private string newText = string.Empty;
        /// <summary>
        /// Market types this form accepts; stocks from other markets are ignored in SendInfoToFrom
        /// and initDataByCode.
        /// </summary>
        private string[] marketTypeArray = new string[] { GlobalConstants.MarketType_StockHK, GlobalConstants.MarketType_StockAM, GlobalConstants.MarketType_KRX };
        private string oldHeyue = "";
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel_trade;
        private BaseLib.SwitchMenu switchMenu1;
        private System.Windows.Forms.TableLayoutPanel FormTradeTable_TradeFutures_Buy;
        private System.Windows.Forms.Panel panel_trade_btn;
        private BaseLib.ZDButton zdButton_shortSell;
        private System.Windows.Forms.Label label_clearShortSell_maxVol;
        private BaseLib.ZDButton zdButton_buy;
        private System.Windows.Forms.Label label_shortSell_maxVol;
        private System.Windows.Forms.Label lbl_SaleMaxVol;
        private BaseLib.ZDButton zdButton_clearShortSell;
        private System.Windows.Forms.Label lbl_BuyMaxVol;
        private BaseLib.ZDButton zdButton_sale;
        private System.Windows.Forms.Panel panel_OrderQuantity;
        private BaseLib.ZDTextBoxWithUpDown textBox_orderQuantity;
        private BaseLib.ZDCheckBoxEX checkBox_FollowPrice;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_quickorder_num;
        private BaseLib.ZDTextBoxWithUpDown textBox_quickorder_rate;
        private System.Windows.Forms.Label lbl_Multiple;
        private BaseLib.ZDCheckBoxEX checkBox_quick_order_stockHK;
        private System.Windows.Forms.Panel panel_OrderPrice;
        private BaseLib.ZDTextBoxWithUpDown textBox_OrderPrice;
        private System.Windows.Forms.LinkLabel lbl_Exit;
        private BaseLib.ZDComboBoxBack comboBox_OrderType_StockHK_Buy;
        private System.Windows.Forms.Label label_stockType;
        private BaseLib.ZDTextBoxBack textBox_direct;
        private BaseLib.Input.ZDTextBox zdTextBox_Code;
        private System.Windows.Forms.Label label_Code;
        private System.Windows.Forms.Label label_direct;
        private System.Windows.Forms.Label label_orderQuantity;
        private System.Windows.Forms.Label label_orderType_price;
        private BaseLib.ZDComboBoxBack comboBox_StockType_Deposit;
        private System.Windows.Forms.Label label_orderPrice;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label textBox_StockHK_Name;
        private System.Windows.Forms.Label label_orderQty;
        private BaseLib.ZDScrollBar.ColoredHScrollBar hScrollbar;
        #endregion

        #region 窗体背景图片
        private Image WinBackImage;
        public Image winBackImage
        {
            get
            {
                return WinBackImage;
            }
            set
            {
                // Repaints only when a different image reference is assigned, so setting the same
                // image again does nothing.
                if (WinBackImage != value)
                {
                   
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }
        public virtual void changeFormBackGround()
        {
            // Off the UI thread the repaint is marshalled with a blocking Invoke, so the caller
            // waits until it finishes.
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
        #endregion

        #region 下拉框数据
        /// <summary>
        /// Order-type lists built in InitOrderType, one per market; each entry's value is the part
        /// of its key after the last underscore.
        /// </summary>
        private BindingList<ComboboxInfo> orderTypeStockAm;      //美股
        private BindingList<ComboboxInfo> orderTypeStockHk;      //港股
        private BindingList<ComboboxInfo> orderTypeStockKrx;     //KRX
        #endregion
        #region 代码输入框
        /// <summary>
        /// Most recent stock received from the market list; the one it replaces is kept in
        /// PreviousStockInfo.
        /// </summary>
        private StockInfo receivedStockInfo;
        /// <summary>
        /// Stays -1 until setAddKey assigns a value.
        /// </summary>
        public int AddKey = -1;
        /// <summary>
        /// When false, the next Tab only resets it to true and does not move focus.
        /// </summary>
        private bool doEnterFlag = true;
        /// <summary>
        /// Set to true whenever a new stock arrives from the market list, marking that it still has
        /// to be applied.
        /// </summary>
        private bool needInitStockInfo;
        #endregion
        #region 下单类型
        /// <summary>
        /// Filled once in initStockType from the designer items of comboBox_StockType_Deposit and
        /// then bound back as that combo's DataSource.
        /// </summary>
        private readonly List<ComboboxInfo> StockTypelist = new List<ComboboxInfo>();
        private float oldFontSize = 0;
        #endregion

        #region 实例化控件
        public FormTradeStockOld()
        {
            try
            {
                // Exceptions are logged and not rethrown, so a failure here leaves the form only
                // partly set up.
                InitializeComponent();
                winlanguage = GlobalValues.currentLanguage;
                // Assigning through the property triggers changeFormBackGround.
                winBackImage = GlobalValues.background;
                initData();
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
                // Reapplies theme colours after the base skin change; the direction box takes the
                // buy or sale colour that matches its current text, and any other text keeps its
                // colour.
                base.changeFormSkinNo();
                label_clearShortSell_maxVol.ForeColor = GlobalValues.buyForeColor;
                label_shortSell_maxVol.ForeColor = GlobalValues.saleForeColor;
                lbl_BuyMaxVol.ForeColor = GlobalValues.buyForeColor;
                lbl_SaleMaxVol.ForeColor = GlobalValues.saleForeColor;
                hScrollbar.ChannelColor = GlobalValues.MarketBackColor;
                hScrollbar.BtnBackColor = GlobalValues.MarketBackColor;
                hScrollbar.BtnDragColor = GlobalValues.BtnDragColor;
                hScrollbar.BtnDragEnterColor = GlobalValues.BtnDragEnterColor;
                hScrollbar.BtnForeColor = GlobalValues.DataGridGridColor;
                if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 窗体初始化
        public void initData()
        {
            try
            {
                // Registers this instance as GlobalValues.FormTradeStockHK so other code can reach
                // it.
                zdTextBox_Code.textBox.IsSwitchToMinute = true;
                GlobalValues.FormTradeStockHK = this;
                GlobalFunctions.RegisterHistoryLoginInfoClear(GlobalValues_HistoryLoginInfoClear, true);
                lbl_Exit.Visible = GlobalValues.ShowLoginControl;
                zdTextBox_Code.textBox.AutoPopupWidth = true;
                textBox_StockHK_Name.Text = "";
                label_orderQty.Text = "";
                lbl_BuyMaxVol.Text = "";
                lbl_SaleMaxVol.Text = "";
                //设置默认颜色
                BackColor = GlobalValues.MainBackColor;
                ForeColor = GlobalValues.MainFontColor;
                Font = GlobalValues.MainFont;

                zdButton_buy.ForeColor = GlobalValues.buyForeColor;
                zdButton_sale.ForeColor = GlobalValues.saleForeColor;
                textBox_quickorder_rate.Text = "1";
                this.tradeHeight = this.panel_trade.Height;
                // initCombox must run before the default order type is selected below, because it
                // builds the order-type lists and sets the combo's ValueMember.
                initCombox();

                //默认买
                textBox_direct_MouseDoubleClick(null, null);
                showLogin();
                // Applies the current quick-order checkbox state to the layout.
                checkBox_quick_order_stockHK_Click(null, null);

                SetDefaultSelectedStockOrderType.Invoke(comboBox_OrderType_StockHK_Buy);

                initFollowPrice();

                // Polls every second so the maximum buy and sell quantities stay current until
                // Basecashable is set.
                Basetimer = new System.Windows.Forms.Timer();
                Basetimer.Interval = 1000;
                Basetimer.Tick += Basetimer_Tick;
                Basetimer.Start();
                lbl_BuyMaxVol.ForeColor = GlobalValues.buyForeColor;
                lbl_SaleMaxVol.ForeColor = GlobalValues.saleForeColor;
                // Called with null arguments to apply whatever market is selected in the
                // stock-type combo.
                comboBox_StockType_Deposit_SelectedIndexChanged(null, null);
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
                if (this.InvokeRequired)
                {
                    // Off the UI thread the language change is queued with BeginInvoke and the
                    // caller does not wait for it.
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
        #region 接收消息
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                if (obj.InfoType == InfoType.MarketList_Send_StockInfo)
                {
                    StockInfo stkInfo = obj.Info as StockInfo;
                    // Only stocks from one of the three accepted markets are handled; a null or
                    // foreign stock ends the call.
                    if (stkInfo != null && marketTypeArray.Contains(stkInfo.MarketType))
                    {
                        // The previous selection is saved before it is overwritten, so both the
                        // old and the new stock stay available.
                        PreviousStockInfo = receivedStockInfo;
                        receivedStockInfo = stkInfo;
                        needInitStockInfo = true;
                        doWinActive();
                    }
                    else
                    {
                        return;
                    }
                }
                else if(obj.InfoType == InfoType.MarketFiveList_Send_Info)
                {
                    PopupInfo popupInfo = obj.Info as PopupInfo;
                    // The cast result is passed on as it is, so a payload that is not PopupInfo
                    // arrives as null.
                    fillFiveOrderData(popupInfo);
                }
                else if (obj.InfoType == InfoType.TYP_UPDATE_MARKET)
                {
                    MarketInfo tmpMarket = obj.Info as MarketInfo;
                    // Prices are refreshed only when the update's code matches the stock currently
                    // shown.
                    if (stock != null && tmpMarket.code == stock.code)
                    {
                        updateMarketPrice(stock, tmpMarket);
                    }
                }
                else if (obj.InfoType == InfoType.Common_SynchroFollowPrice)
                {
                    do_ChangeFollowPriceSet();
                }
                else if (obj.InfoType == InfoType.MainForm_SendKey)
                {
                    KeyEventArgs e = obj.Info as KeyEventArgs;
                    // Keys forwarded by the main form go through the same handler as keys pressed
                    // on this form.
                    FormTradeStockHKOld_KeyUp(this, e);
                }
                else if (obj.InfoType == InfoType.LoginOk)
                {
                    LoginInfo loginInfo = obj.Info as LoginInfo;

                    do_login_success();
                }
                else if (obj.InfoType == InfoType.LoginFail)
                {
                    NetInfo netInfo = obj.Info as NetInfo;
                    doLoginFail(netInfo);
                }
                else if (obj.InfoType == InfoType.Common_ClearStockInfo && obj.Info == null)
                {
                    //清空选择商品数据
                    this.stock = null;
                    this.receivedStockInfo = null;
                    GlobalValues.currSelectedStockInfo = null;

                    this.zdTextBox_Code.Text = "";        //代码
                    this.textBox_StockHK_Name.Text = "";  //名称
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        public int GetFromKey()
        {
            return FORM_KEY;
        }
        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        } 
        #endregion

        #region 发送消息
        public event InfoEvent.InfoEventHander InfoHandler;
        #endregion

        #region 客户端方法
        public void initFollowPrice()
        {
            try
            {
                // Only the exact string "1" checks follow-price; any other value, including a
                // missing entry, clears it.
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
        private void FormTradeStockHKOld_Load(object sender, EventArgs e)
        {

        }
        #region 定时更新
        private void Basetimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Example: while Basecashable stays null the quantities refresh once a second; on
                // the first tick after it becomes non-null the timer is stopped, disposed and set
                // to null.
                if (Basecashable == null)
                {
                    updateMaxOrderQuantity();
                }
                else
                {
                    if (Basetimer != null)
                    {
                        Basetimer.Stop();
                        Basetimer.Dispose();
                        Basetimer = null;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 显示登录信息
        public bool showLogin()
        {
            return false;
        }

        private void button_Login_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 登录失败
        //登录失败执行方法
        private void doLoginFail(NetInfo obj)
        {
            try
            {
                // Error codes other than the four listed leave msg empty, and showFailMsg is still
                // called with that empty string.
                string msg = "";
                if (obj.errorCode == ErrorCode.ERR_LOGIN_0001)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserError", null);
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0002)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdError", null);
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0003)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdErrorBeyond", null);
                }
                else if (obj.errorCode == ErrorCode.ERR_LOGIN_0004)
                {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserFrozen", null);
                }
                // Invoke blocks until the message has been handled on the UI thread.
                this.Invoke(new Action(() => { showFailMsg(msg); }));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 登录成功之后
        /// <summary>
        /// 登录成功之后
        /// </summary>
        public void do_login_success()
        {
            try
            {
                // Keeps the refresh on the UI thread whether login success is reported from a
                // worker thread or from the UI thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => {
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
        #endregion

        #region 方法
        public void showFailMsg(string msg)
        {
        }
        #endregion
        #endregion

        #region 初始化下拉框数据
        /// <summary>
        /// 给下拉框赋值
        /// </summary>
        public void initCombox()
        {
            try
            {
                // Stock types are loaded before order types.
                initStockType();
                InitOrderType();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void initStockType()
        {
            try
            {
                //加载交易市场
                for (int i = 0; i < comboBox_StockType_Deposit.Items.Count; i++)
                {
                    StockTypelist.Add(comboBox_StockType_Deposit.Items[i] as ComboboxInfo);
                }
                // Without KRX permission, entries whose value is "3" are removed; walking
                // backwards keeps the indices not yet visited valid after each RemoveAt.
                if (GlobalValues.CanUseStockKRXFlag==false)
                {
                    for (int k=StockTypelist.Count-1;k>=0;k--)
                    {
                        if ("3"==StockTypelist[k].value)
                        {
                            StockTypelist.RemoveAt(k);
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
        /// 初始化下单类型
        /// </summary>
        private void InitOrderType()
        {
            try
            {
                // 港股
                orderTypeStockHk = new BindingList<ComboboxInfo>();
                // Sorting by key fixes the positions that the package-type filters below remove by
                // index.
                var arryHK = GlobalFunctions.getListByKey("Common_comboBox_OrderType_StockHK").OrderBy(x => x.Key).ToList();
                // Both filters act only when there are at least six entries, and they remove from
                // the highest index down so the lower indices stay valid. With sorted entries A to
                // F, package "2" keeps A and B, and package "1" removes F, D, B and A, keeping C
                // and E. Entries past the sixth are never removed, and any other package type
                // keeps every entry.
                if (GlobalValues.PackageTypeStockHK == "2")
                {
                    if (arryHK.Count >=6)
                    {
                        arryHK.RemoveAt(5);
                        arryHK.RemoveAt(4);
                        arryHK.RemoveAt(3);
                        arryHK.RemoveAt(2);
                    }
                }
                else if (GlobalValues.PackageTypeStockHK == "1")
                {
                    if (arryHK.Count >= 6)
                    {
                        arryHK.RemoveAt(5);
                        arryHK.RemoveAt(3);
                        arryHK.RemoveAt(1);
                        arryHK.RemoveAt(0);
                    }
                }
                foreach (var item in arryHK)
                {
                    // Example: a key "X_Y_2" gives the value "2"; a key without an underscore gets
                    // -1 from LastIndexOf, so the whole key becomes the value.
                    var indexOfLastUnderline = item.Key.LastIndexOf("_");
                    var result = item.Key.Substring(indexOfLastUnderline + 1);
                    ComboboxInfo info = new ComboboxInfo();
                    info.key = item.Key;
                    info.value = result;//value 一定是字典最后一个数值
                    info.txt_en_US = item.Value.txt_en_US;
                    info.txt_zh_CN = item.Value.txt_zh_CN;
                    info.txt_zh_TW = item.Value.txt_zh_TW;
                    this.orderTypeStockHk.Add(info);
                }
                // 美股
                orderTypeStockAm = new BindingList<ComboboxInfo>();
                var arry = GlobalFunctions.getListByKey("Common_comboBox_OrderType_StockAM").OrderBy(x => x.Key).ToList();
                foreach (var item in arry)
                {
                    var indexOfLastUnderline = item.Key.LastIndexOf("_");
                    var result = item.Key.Substring(indexOfLastUnderline + 1);
                    ComboboxInfo info = new ComboboxInfo();
                    info.key = item.Key;
                    info.value = result;//value 一定是字典最后一个数值
                    info.txt_en_US = item.Value.txt_en_US;
                    info.txt_zh_CN = item.Value.txt_zh_CN;
                    info.txt_zh_TW = item.Value.txt_zh_TW;
                    this.orderTypeStockAm.Add(info);
                }
                // KRX
                orderTypeStockKrx = new BindingList<ComboboxInfo>();
                var arryKRX = GlobalFunctions.getListByKey("Common_comboBox_OrderType_StockKRX").OrderBy(x => x.Key).ToList();
                foreach (var item in arryKRX)
                {
                    var indexOfLastUnderline = item.Key.LastIndexOf("_");
                    var result = item.Key.Substring(indexOfLastUnderline + 1);
                    ComboboxInfo info = new ComboboxInfo();
                    info.key = item.Key;
                    info.value = result;//value 一定是字典最后一个数值
                    info.txt_en_US = item.Value.txt_en_US;
                    info.txt_zh_CN = item.Value.txt_zh_CN;
                    info.txt_zh_TW = item.Value.txt_zh_TW;
                    this.orderTypeStockKrx.Add(info);
                }
                // Selected values read the key suffix stored in value, not the display text.
                comboBox_OrderType_StockHK_Buy.ValueMember = "value";
                GlobalFunctions.setComboboxListDisplayMember(comboBox_OrderType_StockHK_Buy);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 代码输入框
        /// <summary>
        /// 代码处相关信息
        /// </summary>
        /// <param name="code"></param>
        private void initDataByCode(string code)
        {
            try
            {
                // An empty code does nothing at all, not even a quantity refresh.
                if (!string.IsNullOrEmpty(code))
                {
                    StockInfo info = GlobalFunctions.getStockInfoStockHK(code);
                    if (info != null)
                    {
                        //暂时不处理不是三市的商品
                        if (marketTypeArray.Contains(info.MarketType))
                        {
                            if (InfoHandler != null)
                            {
                                // Compares references, so the broadcast happens only when the
                                // lookup returns a different object from the current global
                                // selection.
                                if (info != GlobalValues.currSelectedStockInfo) //两次获取的商品不一样时，才继续进行下面的操作
                                {
                                    GlobalValues.currSelectedStockInfo = info;
                                    SynchroStockInfo();
                                }
                            }
                        }
                    }
                    updateMaxOrderQuantity();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #region 同步股票信息至其他窗体
        /// <summary>
        /// 获取股票数据并告知其他窗体
        /// </summary>
        public void SynchroStockInfo()
        {
            try
            {
                // With linkage turned off, no selection is sent to other forms.
                if (!GlobalValues.linkageFlag)
                {
                    return;
                }
                if (this.InfoHandler!=null)
                {
                    // needSynMarketInfo blocks re-entry: it is cleared while the event runs so
                    // that a handler which triggers another sync does not echo it back, and it is
                    // set again afterwards and in the catch so that an exception cannot leave
                    // syncing disabled.
                    if (GlobalValues.needSynMarketInfo)
                    {
                        GlobalValues.needSynMarketInfo = false;
                        InfoData infoData = new InfoData();
                        infoData.InfoType=InfoType.Common_SynchroStockInfo;
                        infoData.Info = GlobalValues.currSelectedStockInfo;
                        this.InfoHandler(this, new InfoEvent(infoData));
                        GlobalValues.needSynMarketInfo = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                GlobalValues.needSynMarketInfo = true;
            }
        }
        #endregion
        #endregion


        #region 买卖方向
        private void textBox_direct_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股交易窗体老版买/卖方向双击操作");
                // Cycles empty to buy, buy to sale and sale to buy, with a matching colour; any
                // other text is left as it is.
                if (textBox_direct.Text == "")
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;//买
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
                else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;//卖
                    textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;//买
                    textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 数字
        private void numericUpDown_OrderPrice_ValueChanged(object sender, EventArgs e)
        {

        }

        private void numericUpDown_orderQuantity_ValueChanged(object sender, EventArgs e)
        {

        }
        #endregion

        #region 快捷键操作
        /// <summary>
        /// 输入焦点是否位于输入框
        /// </summary>
        public bool isInput()
        {
            try
            {
                // The code box is a composite control whose inner text box holds the focus, so it
                // is tested with ContainsFocus instead of Focused.
                if (textBox_direct.Focused
                    || textBox_OrderPrice.Focused
                    || textBox_orderQuantity.Focused
                    || zdTextBox_Code.ContainsFocus)
                {
                    //输入焦点为输入框时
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
        /// 窗体键盘监听事件
        /// </summary>
        private void FormTradeStockHKOld_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys are handled only when this form is the active content of its pane. In
                // quick-order mode, Tab or Enter moves between the checkbox and the rate box, K
                // leaves quick mode, and every other key goes to KeyUpQuickOrder.
                if (checkBox_quick_order_stockHK.Checked && this.Pane.ActiveContent == this)
                {
                    if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
                    {
                        if (this.checkBox_quick_order_stockHK.Focused)
                        {
                            this.textBox_quickorder_rate.Focus();//激活方式输入框
                        }
                        else if (this.textBox_quickorder_rate.Focused)
                        {
                            this.checkBox_quick_order_stockHK.Focus();//激活方式输入框
                        }
                        return;
                    }
                    else if (e.KeyCode == Keys.K)
                    {
                        GlobalFunctions.logOperation("港股美股交易窗体新版K键操作");
                        //取消快速下单模式
                        this.checkBox_quick_order_stockHK.Checked = false;
                        checkBox_quick_order_stockHK_Click(null, null);
                        return;
                    }
                    KeyUpQuickOrder(e);
                }
                else if (!checkBox_quick_order_stockHK.Checked && this.Pane.ActiveContent == this)
                {
                    // Letters typed into the code box are not treated as B, S or K shortcuts.
                    if (zdTextBox_Code.ContainsFocus)
                    {
                        if (e.KeyCode == Keys.B || e.KeyCode == Keys.S || e.KeyCode == Keys.K)
                        {
                            return;
                        }
                    }
                    if (e.KeyCode == Keys.B)
                    {
                        // Orders are placed by key only outside the input boxes and only when a
                        // stock user is logged in, that is when CurrentUserStockHK is non-empty.
                        if (!isInput() && !string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                        {
                            GlobalFunctions.logOperation("港股美股交易窗体新版B键操作");
                            DoOrderBuy();
                        }
                    }
                    else if (e.KeyCode == Keys.S)
                    {
                        if (!isInput() && !string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                        {
                            GlobalFunctions.logOperation("港股美股交易窗体新版S键操作");
                            DoOrderSale();
                        }
                    }
                    else if (e.KeyCode == Keys.K)
                    {
                        // Quick-order mode can be switched on by key only while its checkbox is
                        // visible.
                        if (this.checkBox_quick_order_stockHK.Visible)
                        {
                            GlobalFunctions.logOperation("港股交易窗体老版K键操作");
                            //切换快速下单模式
                            this.checkBox_quick_order_stockHK.Checked = true;
                            checkBox_quick_order_stockHK_Click(null, null);
                        }
                    }
                    else if (e.KeyCode == Keys.Tab)
                    {
                        // The Tab order runs checkbox, code box, direction, order type, price,
                        // quantity, the matching order button, and back to the checkbox; the
                        // stock-type combo also moves on to the code box.
                        if (!doEnterFlag)
                        {
                            doEnterFlag = true;
                            return;
                        }
                        if (this.checkBox_quick_order_stockHK.Focused)
                        {
                            zdTextBox_Code.Focus();
                            zdTextBox_Code.needSelectAll = true;//输入焦点为代码文本框,激活代码文本框,支持全选;
                        }
                        else if (this.comboBox_StockType_Deposit.Focused)
                        {
                            this.zdTextBox_Code.Focus();
                        }
                        else if (this.zdTextBox_Code.ContainsFocus)
                        { //输入焦点为代码文本框，激活买卖方向文本框
                            if (e.KeyCode == Keys.Enter)
                            {
                                //输入焦点为代码文本框，代码回车不切换
                                return;
                            }
                            this.textBox_direct.Focus();
                        }
                        else if (this.textBox_direct.Focused)
                        { //输入焦点为买卖方向文本框，激活报价类型选择框
                            this.comboBox_OrderType_StockHK_Buy.Focus();
                        }
                        else if (comboBox_OrderType_StockHK_Buy.Focused)
                        { //输入焦点为报价类型选择框，激活价格输入框
                            this.textBox_OrderPrice.Focus();
                        }
                        else if (this.textBox_OrderPrice.Focused)
                        { //输入焦点为价格输入框，激活下单数量输入框
                            this.textBox_orderQuantity.Focus();
                            // Thousands separators are stripped when focus moves to the quantity
                            // box, so for example "1,000" becomes "1000".
                            textBox_orderQuantity.Text = textBox_orderQuantity.Text.Replace(",", "");
                        }
                        else if (this.textBox_orderQuantity.Focused)
                        { //输入焦点为下单数量输入框，激活确定买卖按钮
                            // Focus goes to the button that matches the current direction; if the
                            // direction box is empty, focus stays where it is.
                            if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY)
                            {
                                this.zdButton_buy.Focus();
                            }
                            else if (textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE)
                            {
                                this.zdButton_sale.Focus();
                            }
                        }
                        else if (zdButton_buy.Focused || zdButton_sale.Focused)
                        {
                            this.checkBox_quick_order_stockHK.Focus();//激活方式输入框
                        }
                        // Marks every Tab that reaches this point as handled, including those that
                        // moved no focus.
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
