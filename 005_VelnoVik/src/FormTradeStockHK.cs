/*
 * A Windows Forms document window for trading Hong Kong stocks. It shows either a login table or
 * the trade menu and trade panel, depending on whether GlobalValues.CurrentUserStockHK holds a
 * user. Other parts of the program push InfoData messages into SendInfoToFrom, which acts on each
 * InfoType. Selecting a stock stores it, looks up the matching funds record and refreshes the
 * five-level popup lists. Later market updates refresh those lists only for that same stock,
 * forwarded keys go to the key-up handler, and a login failure shows localized text. UI work that
 * may arrive from another thread is moved onto the UI thread with Invoke or BeginInvoke.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using TelnoRio.Common;
using BaseLib.Bean;

namespace VelnoVik
{
    public partial class FormTradeStockHK : DummyDoc, FormInterface
    {

        /// <summary>
        /// Menu tree width saved by showLogin just before it collapses the tree to zero width. It
        /// stays 0 until the first collapse, and showLogin reads 0 as "nothing to restore".
        /// </summary>
        private int menuWidth;
        /// <summary>
        /// Trade panel width saved together with menuWidth, and restored only when menuWidth is
        /// non-zero.
        /// </summary>
        private int traderWidth;

        public LoginInfo info;

        private bool txtbuychangeflag = false;
        private bool txtsalechangeflag = false;
        /// <summary>
        /// The stock currently selected. It is replaced by each MarketList_Send_StockInfo message,
        /// and TYP_UPDATE_MARKET messages are applied only when their code equals this stock's
        /// code.
        /// </summary>
        private StockInfo stock;
        /// <summary>
        /// Funds record matched to the current stock. It is overwritten only when the lookup
        /// returns non-null, so a stock with no match leaves the previous account shown.
        /// </summary>
        private BaseLib.Bean.ZiJinInfo account;
        /// <summary>
        /// Backing field for winBackImage. Assign through the property so the form background is
        /// repainted.
        /// </summary>
        private Image WinBackImage;
        public ShowFailMsg showFailMsgDelegate;//输入有误提示信息

        private System.ComponentModel.IContainer components;
        private TreeView treeView_Menu;
        private Panel panel_StockHK_Trade;
        private Panel panel_FiveMarket;
        private TabControl tabControl_StockHK_Trade;
        private TabPage tabPage_Buy_StockHK;
        private TableLayoutPanel FormTradeTable_StockHK_Buy;
        private Label label_Code_buy;
        private Label label_UnitNumber_BuyUN;
        private Label label_StockHK_Buy_Max;
        private Label label_OrderType_Buy;
        private Label label_StockHK_Buy_OrderPrice;
        private Label label_StockHK_Buy_Total;
        private ComboBox comboBox_OrderType_StockHK_Buy;
        private Label label_Name_Buy;
        private Label label_StockHK_Buy_OrderQuantity;
        private TextBox textBox_StockHK_Buy_Name;
        private TextBox textBox_StockHK_Buy_Total;
        private TextBox textBox_StockHK_Buy_Unit;
        private TextBox textBox_StockHK_Buy_OrderQuantity;
        private Label label_Mortgagevalue_BuyTotal;
        private Label label_Mortgagevalue_BuyMax;
        private Label label_Unit_BuyUnit;
        private Label label_Unit_BuyQuantity;
        private Button button_StockHK_Buy;
        private TextBox textBox_StockHK_Buy_Max;
        private Label label_Unit_BuyMax;
        private Panel panel1;
        private TextBox textBox_StockHK_Buy_OrderPrice;
        private NumericUpDown numericUpDown_StockHK_Buy_OrderPrice;
        private TextBox textBox_StockHK_Buy_Code;
        private NumericUpDown numericUpDown_StockHK_Buy_OrderQuantity;
        private TabPage tabPage_Sale_StockHK;
        private TableLayoutPanel FormTradeTable_StockHK_Sale;
        private TextBox textBox_StockHK_Sale_Code;
        private Label label_Code_Sale;
        private Label label_UnitNumber_SaleUN;
        private Label label_StockHK_Sale_Max;
        private Label label_OrderType_Sale;
        private Label label_StockHK_Sale_OrderPrice;
        private TextBox textBox_StockHK_Sale_OrderPrice;
        private ComboBox comboBox_OrderType_StockHK_Sale;
        private Label label_Name_Sale;
        private Label label_StockHK_Sale_OrderQuantity;
        private TextBox textBox_StockHK_Sale_Name;
        private TextBox textBox_StockHK_Sale_Unit;
        private TextBox textBox_StockHK_Sale_OrderQuantity;
        private Label label_Mortgagevalue_SaleMax;
        private Label label_Unit_SaleUnit;
        private Label label_Unit_SaleQuantity;
        private Button button_StockHK_Sale;
        private TextBox textBox_StockHK_Sale_Max;
        private Label label_Unit_SaleMax;
        private NumericUpDown numericUpDown_StockHK_Sale_OrderPrice;
        private NumericUpDown numericUpDown_StockHK_Sale_OrderQuantity;
        private TableLayoutPanel FormTradeTable_StockHK_Account;
        private Label label13;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private CheckBox checkBox_TradeStockHK_Sale_Price;
        private CheckBox checkBox_TradeStockHK_Buy_Price;
        private CheckBox checkBox_quick_order_stockhk;
        private TableLayoutPanel FormLoginTable;
        private PictureBox pictureBox_Name;
        private Label label_userId;
        private TextBox textBox_pwd;
        private Label label_userPwd;
        private Label label_Msg;
        private CheckBox checkBox_SaveUser;
        private Button button_Login;
        private CheckBox checkBox_SavePwd;
        private LinkLabel lbl_historyClear;
        private ComboBox cmb_userId;
        private Panel panel2;
        private Label textBox_todayCanUse;
        private Label textBox_todayTotal;
        private Label textBox_credit;
        private Label textBox_FMortgageMoney;
        private Label textBox_freezenMoney;
        private Label textBox_TradeMoney;
        private Label textBox_TradeFee;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copies the event to a local variable before the null check. A subscriber removed on
        /// another thread between the check and the call then cannot cause a
        /// NullReferenceException.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler)
            {
                handler.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        public Image winBackImage
        {
            get
            {
                return WinBackImage;
            }
            set
            {
                // object.Equals handles null on either side. Assigning the image already set does
                // not trigger a background redraw.
                if (!object.Equals(WinBackImage, value))
                {
                    WinBackImage = value;
                    this.changeFormBackGround();
                }
            }
        }
        /// <summary>
        /// Applies the background through GlobalFunctions. When called off the UI thread it uses
        /// synchronous Invoke, so the change is finished before the caller continues.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(delegate { GlobalFunctions.changeFormBackGround(this); }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }
        /// <summary>
        /// Grids for the sell and buy sides of the five-level quote, plus a bottom grid. They are
        /// created at field initialization, before the constructor runs initFiveMarket.
        /// </summary>
        private DoubleBufferDataGridView fiveMarketSale = new DoubleBufferDataGridView();
        private DoubleBufferDataGridView fiveMarketBuy = new DoubleBufferDataGridView();
        private Color buyColor = Color.Green;
        private Color saleColor = Color.Red;
        private DoubleBufferDataGridView fiveMarketButtom = new DoubleBufferDataGridView();
        /// <summary>
        /// Order types offered in the order-type combo boxes. As a BindingList it updates bound
        /// controls when items change.
        /// </summary>
        private BindingList<ServerInfo> orderTypeList = new BindingList<ServerInfo>();//委托类型
        /// <summary>
        /// Rows behind the sell, buy and bottom quote grids. clearPopupList and updatePopupList
        /// refill them when the stock changes or market data arrives.
        /// </summary>
        private BindingList<PopupInfo> popUpListSale = new BindingList<PopupInfo>();
        private BindingList<PopupInfo> popUpListBuy = new BindingList<PopupInfo>();
        private BindingList<PopupInfo> popUpBottomList = new BindingList<PopupInfo>();
        /// <summary>
        /// Key assigned from outside through setAddKey; -1 until that happens.
        /// </summary>
        public int AddKey = -1;
        /// <summary>
        /// InitializeComponent must run first because every later step touches designer-created
        /// controls. Setting winBackImage goes through its setter and so repaints the background.
        /// The form registers itself in GlobalValues.FormTradeStockHK so other code can reach it.
        /// Any exception is logged rather than thrown, so construction still yields a form even if
        /// a later step failed.
        /// </summary>
        public FormTradeStockHK()
        {
            try
            {
                InitializeComponent();
                this.winlanguage = GlobalValues.currentLanguage;
                this.winBackImage = GlobalValues.background;
                // HideSelection false keeps the selected node highlighted after the tree loses
                // focus. OwnerDrawText hands text painting to the DrawNode handler attached below.
                treeView_Menu.HideSelection = false;
                treeView_Menu.DrawMode = TreeViewDrawMode.OwnerDrawText;
                treeView_Menu.DrawNode += new DrawTreeNodeEventHandler(treeView_StockHK_Menu_DrawNode);
                GlobalValues.FormTradeStockHK = this;
                initFiveMarket();
                initFollowPrice();
               label21.Visible = false;
                textBox_TradeFee.Visible = false;
            }
            catch (Exception ex)
            { 
            
                GlobalFunctions.logException(ex);
            }
        }

        public event InfoEvent.InfoEventHander InfoHandler;
       
        /// <summary>
        /// Unlike changeFormBackGround, this uses BeginInvoke when off the UI thread. The caller
        /// does not wait for the language change to finish.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate, null);   // 如果线程不同就使用控件的Invoke方法调用方法
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }

            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// 接收传来的数据
        /// </summary>
        /// <param name="obj"></param>
        public void SendInfoToFrom(InfoData obj)
        {
            // Each branch handles one InfoType. Any exception in a branch is logged and swallowed,
            // so one bad message does not stop later ones.
            try
            {
                if (obj.InfoType == BaseLib.InfoType.MarketList_Send_StockInfo)
                {
                    // Popup lists are cleared only when the selected code differs from the current
                    // one. Re-sending the same stock keeps the existing five-level rows until
                    // updatePopupList refreshes them.
                    if (stock == null || stock.code != (obj.Info as StockInfo).code)
                    {  
                        clearPopupList();
                    }
                    stock = obj.Info as StockInfo;
                    if (stock != null)
                    {
                        ZiJinInfo zijininfo = GlobalFunctions.getZiJinInfoByStockInfo(stock);
                        if (zijininfo != null)
                        {
                            account = zijininfo;
                            // The message may come from a non-UI thread. Invoke blocks until the
                            // account labels are updated, so that finishes before updatePopupList
                            // runs.
                            this.Invoke(new Action(delegate
                            {
                                this.updateAccountInfo();
                            }));
                        }
                        updatePopupList(stock, stock.marketData);
                    }
                    // Only when the autofill setting equals "1". A double-click with buy/sale flag
                    // 1 selects tab index 1, and flag 2 selects index 0. Any other flag, or no
                    // double-click, keeps the current tab.
                    if(GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        if (GlobalValues.currMouseDoubleClickFlag){
                            if(GlobalValues.currMouseClickBuySale ==1)
                            {
                                tabControl_StockHK_Trade.SelectedIndex = 1;
                            }
                            else if(GlobalValues.currMouseClickBuySale ==2)
                            {
                                tabControl_StockHK_Trade.SelectedIndex = 0;
                            }
                        }
                        // Called directly with null arguments because assigning a SelectedIndex
                        // equal to the current one raises no change event. This still refills the
                        // order fields for the new stock.
                        tabControl_StockHK_Trade_SelectedIndexChanged(null,null);
                    }
                }
                else if (obj.InfoType == InfoType.MarketFiveList_Send_Info)
                {
                    // 双击handi中5档行情的回调处理
                    PopupInfo item = obj.Info as PopupInfo;
                    // A double-clicked row of the five-level quote is used to fill the order entry
                    // fields.
                    fillFiveOrderData(item);
                }
                else if (obj.InfoType == InfoType.TYP_UPDATE_MARKET)
                {
                    // 刷新handi行情数据
                    MarketInfo market = obj.Info as MarketInfo;
                    // 刷新对应股票的五档盘口数据，
                    if (stock != null && market.code == stock.code)
                    {
                        // Market data for any other code is ignored. This keeps the quote lists
                        // tied to the stock chosen last.
                        updatePopupList(stock, market);
                    }
                }
                else if (obj.InfoType == InfoType.MainForm_SendKey)
                {
                     // Keys forwarded by the main form reach the same handler as keys pressed in
                     // this form, so shortcuts behave the same either way.
                     KeyEventArgs e = obj.Info as System.Windows.Forms.KeyEventArgs;
                     FormTradeStockHK_KeyUp(this, e);
                }
                else if (obj.InfoType == InfoType.LoginOk)
                {
                    //登录成功
                }
                else if (obj.InfoType == InfoType.LoginFail)
                {
                    //登录失败
                    NetInfo netInfo = obj.Info as NetInfo;
                    doLoginFail(netInfo);
                }
            }
            catch (Exception ex)
            { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// Returns the fixed value 1002 for every instance.
        /// </summary>
        public int GetFromKey()
        {
            return 1002;
        }

        public void setAddKey(int addKey)
        {
            
            AddKey = addKey;
        }
        /// <summary>
        /// 登录失败提示信息
        /// </summary>
        /// <param name="obj"></param>
        private void doLoginFail(NetInfo obj)
        {
            try
            {
                string msg = "";
                // Maps four login error codes to text keys. Any other code leaves msg empty, so an
                // empty message is shown.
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
                // Runs on the UI thread and re-enables the login button so the user can try again.
                this.Invoke(new Action(delegate {
                   showFailMsg(msg);
                   button_Login.Enabled = true;
                }));
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
        /// <summary>
        /// Both branches run the same steps; the first just moves them onto the UI thread.
        /// showLogin switches to the trade layout, then the user id is saved under
        /// Login/DefaultUserStockHK, or cleared to empty when "save user" is unchecked.
        /// </summary>
        public void do_login_success()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(delegate
                    {
                        showLogin();
                        if (checkBox_SaveUser.Checked)
                        {
                            GlobalFunctions.updateDictionaryValue("Login", "DefaultUserStockHK", cmb_userId.Text.Trim(), GlobalValues.SelfSystemSetConfig, true);
                        }
                        else
                        {
                            GlobalFunctions.updateDictionaryValue("Login", "DefaultUserStockHK", "", GlobalValues.SelfSystemSetConfig, true);
                        }
                    }));
                }
                else
                {
                    showLogin();
                    if (checkBox_SaveUser.Checked)
                    {
                        GlobalFunctions.updateDictionaryValue("Login", "DefaultUserStockHK", cmb_userId.Text.Trim(), GlobalValues.SelfSystemSetConfig, true);
                    }
                    else
                    {
                        GlobalFunctions.updateDictionaryValue("Login", "DefaultUserStockHK", "", GlobalValues.SelfSystemSetConfig, true);
                    }
                }

            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }

        /// <summary>
        /// Returns true only when no current user is set and the login table was shown. It returns
        /// false after switching to the trade layout, or if an exception was logged. It first calls
        /// the save-user checkbox handler with null arguments to sync related controls.
        /// </summary>
        public bool showLogin()
        {
            try
            {
                checkBox_SaveUser_CheckedChanged(null, null);
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockHK))
                {
                    
                    treeView_Menu.Visible = false;
                    // Width is read before being set to 0 so the layout can be restored after
                    // login.
                    menuWidth = treeView_Menu.Width;
                    treeView_Menu.Width = 0;

                    panel_StockHK_Trade.Visible = false;
                    traderWidth = panel_StockHK_Trade.Width;
                    panel_StockHK_Trade.Width = 0;
                    FormLoginTable.Visible = true;
                    label_Msg.Text = "";
                    initHistoryLoginedUser();
                    return true;
                }
                else
                {
                   
                    FormLoginTable.Visible = false;
                    treeView_Menu.Visible = true;
                    panel_StockHK_Trade.Visible = true;
                    // A zero menuWidth means the tree was never collapsed, so the designer widths
                    // are left as they are.
                    if (menuWidth != 0)
                    {
                        treeView_Menu.Width = menuWidth;
                        panel_StockHK_Trade.Width = traderWidth;
                    }
                }
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
            return false;
        }

        private void initHistoryLoginedUser()
        {
        }

        /// <summary>
        /// On first display, shows either the login table or the trade layout based on whether a
        /// current user exists.
        /// </summary>
        private void FormTradeHK_Load(object sender, EventArgs e)
        {
            try
            {
                showLogin();
            }
            catch (Exception ex) { GlobalFunctions.logException(ex); }
        }
    }
}
