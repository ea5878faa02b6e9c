/*
 * Hosts the stock trading form, whose trading panels stay hidden behind a login panel until
 * GlobalValues.CurrentUserStockAM is set. The host pushes messages into SendInfoToFrom, often from
 * non-UI threads. Those messages select a stock and fill the buy or sell tab, refresh that stock's
 * quote lists, forward key presses or report a login failure. The selected stock drives which
 * funds account is shown. Most UI changes are marshalled onto the UI thread with Invoke. The
 * constructor registers the instance in GlobalValues.FormTradeStockAM, so other code reaches the
 * form through that global.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;
using WeifenLuo.WinFormsUI.Docking;
using System.Media;
using BaseLib;
using BaseLib.Bean;
using FenneLio;
using CommonClassLib;
using System.Collections.Concurrent;
using VelnoVik;
using System.Drawing;

namespace VelnoVik
{
    public partial class FormTradeStockAM : BaseLib.DummyDoc, BaseLib.FormInterface
    {
        #region 设置背景
        /// <summary>
        /// Raised through OnPropertyChanged, which copies the delegate to a local first so that a
        /// subscriber detaching between the null check and the call cannot cause a null reference.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Widths saved by showLogin before it collapses the menu and trading panel to zero; a
        /// value of 0 means nothing was saved, so no restore is done.
        /// </summary>
        private int menuWidth = 0;
        private int traderWidth = 0;
        public LoginInfo info;
        /// <summary>
        /// The setter repaints only when a different image reference is assigned, so setting the
        /// same image twice does no work; the constructor goes through this property, so a non-null
        /// GlobalValues.background triggers the first repaint.
        /// </summary>
        public System.Drawing.Image winBackImage
        {
            get
            {
                return WinBackImage;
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
        /// Uses blocking Invoke from background threads, so the caller waits until the background
        /// has been applied on the UI thread.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            }
            else
                GlobalFunctions.changeFormBackGround(this);

        }

        #endregion 设置背景

        #region 五档行情委托数据

        /// <summary>
        /// Grids for the sell side, buy side and bottom quote rows, with green used for buys and
        /// red for sales.
        /// </summary>
        private DoubleBufferDataGridView fiveMarketSale = new DoubleBufferDataGridView();
        private DoubleBufferDataGridView fiveMarketBuy = new DoubleBufferDataGridView();
        private Color buyColor = Color.Green;
        private Color saleColor = Color.Red;
        private DoubleBufferDataGridView fiveMarketButtom = new DoubleBufferDataGridView();

        #endregion 五档行情委托数据

        #region 委托界面行情更新

        private BindingList<ServerInfo> orderTypeList = new BindingList<ServerInfo>();

        private bool txtbuychangeflag = false;

        private bool txtsalechangeflag = false;
        private BindingList<PopupInfo> popUpListSale = new BindingList<PopupInfo>();
        /// <summary>
        /// Currently selected stock, set only in SendInfoToFrom; market updates for any other code
        /// are ignored while it is set.
        /// </summary>
        private StockInfo stock = null;
        /// <summary>
        /// Funds entry whose currency matches the selected stock, or the USD entry chosen on load.
        /// </summary>
        private ZiJinInfo account = null;
        private System.Drawing.Image WinBackImage;
        private BindingList<PopupInfo> popUpListBuy = new BindingList<PopupInfo>();

        private BindingList<PopupInfo> popUpBottomList = new BindingList<PopupInfo>();
        public ShowFailMsg showFailMsgDelegate;

        #endregion 委托界面行情更新

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Stays -1 until the host calls setAddKey.
        /// </summary>
        public int AddKey = -1;

        /// <summary>
        /// Any exception during setup is logged and swallowed, so the form can end up partly
        /// initialised rather than failing to open.
        /// </summary>
        public FormTradeStockAM()
        {
            try
            {
                InitializeComponent();

                this.winlanguage = GlobalValues.currentLanguage;
                this.winBackImage = GlobalValues.background;

                treeView_Menu.HideSelection = false;

                // Owner-drawn text is required for the DrawNode handler below to be called at all.
                treeView_Menu.DrawMode = TreeViewDrawMode.OwnerDrawText; //主要这一句
                treeView_Menu.DrawNode += new DrawTreeNodeEventHandler(treeView_StockHK_Menu_DrawNode);

                GlobalValues.FormTradeStockAM = this;

                initFiveMarket();

                initFollowPrice();


                // The trade fee label and box are hidden at construction, so the fee field is
                // never visible to the user.
                label21.Visible = false;
                textBox_TradeFee.Visible = false;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Unlike changeFormBackGround, this uses BeginInvoke, so a background caller returns at
        /// once without waiting for the language change.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                    this.BeginInvoke(ChangeLanguageDelegate);
                else
                    GlobalFunctions.changeFormLanguage(this);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Dispatches on InfoType; all exceptions are logged, so a bad message is dropped without
        /// affecting the caller.
        /// </summary>
        public void SendInfoToFrom(BaseLib.InfoData obj)
        {
            try
            {
                if (obj.InfoType == InfoType.MarketList_Send_StockInfo)
                {
                    // Quote popups are cleared when no stock was selected yet or the incoming code
                    // differs, so rows from the previous stock do not linger.
                    if (this.stock == null || this.stock.code != (obj.Info as OrderInfo).code)
                        clearPopupList();
                    var order = obj.Info as OrderInfo;
                    // If the lookup returns null, the account is left as it was, but the order
                    // below still fills the trade tab.
                    this.stock = GlobalFunctions.getStockInfoStockHK(order.code);
                    if (!(this.stock is null))
                    {
                        ZiJinInfo match = BaseLib.GlobalValues.ZiJinDataListStockAM.FirstOrDefault((ZiJinInfo p) => p.currencyNo == stock.currencyNo);
                        if (!(match is null))
                        {
                            this.account = match;
                            this.Invoke(new Action(() =>
                            {
                                this.updateAccountInfo();
                            }));

                        }
                    }
                    // A buySale of "1" selects tab 0 and fills the buy side; every other value,
                    // including null, selects tab 1 and fills the sell side.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new Action(() =>
                        {
                            if (order.buySale == "1")
                            {
                                this.tabControl_StockHK_Trade.SelectedIndex = 0;
                                FillBuy(order);
                            }
                            else
                            {
                                this.tabControl_StockHK_Trade.SelectedIndex = 1;
                                FillSale(order);
                            }
                        }));
                    }
                    else
                    {
                        if (order.buySale == "1")
                        {
                            this.tabControl_StockHK_Trade.SelectedIndex = 0;
                            FillBuy(order);
                        }
                        else
                        {
                            this.tabControl_StockHK_Trade.SelectedIndex = 1;
                            FillSale(order);
                        }
                    }
                }
                else if (obj.InfoType == InfoType.TYP_UPDATE_MARKET)
                {
                    // Only updates for the selected stock's code reach updatePopupList, and only
                    // after some stock has been selected.
                    var market = obj.Info as MarketInfo;
                    if (!(this.stock is null) && market.code == stock.code)
                    {
                        updatePopupList(stock, market);
                    }
                }
                else if (obj.InfoType == InfoType.MainForm_SendKey)
                {
                    // Keys forwarded from the main form are handled exactly like a key released on
                    // this form.
                    KeyEventArgs e = obj.Info as KeyEventArgs;
                    this.FormTradeStockAM_KeyUp(this, e);
                }
                else if (obj.InfoType == BaseLib.InfoType.LoginOk)
                {
                }
                else if (obj.InfoType == BaseLib.InfoType.LoginFail)
                {
                    CommonClassLib.NetInfo msg = obj.Info as CommonClassLib.NetInfo;
                    doLoginFail(msg);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Returns the constant 1016 for every instance.
        /// </summary>
        public int GetFromKey()
        {
            return 1016;
        }

        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }

        public event BaseLib.InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Maps the four known login error codes to localised text; any other code leaves the
        /// message empty but still shows it and re-enables the login button, so the user can retry.
        /// </summary>
        private void doLoginFail(CommonClassLib.NetInfo obj)
        {
            try
            {
                string msg = "";
                if (obj.errorCode == CommonClassLib.ErrorCode.ERR_LOGIN_0001)
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserError");
                else if (obj.errorCode == CommonClassLib.ErrorCode.ERR_LOGIN_0002)
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdError");
                else if (obj.errorCode == CommonClassLib.ErrorCode.ERR_LOGIN_0003)
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdErrorBeyond");
                else if (obj.errorCode == CommonClassLib.ErrorCode.ERR_LOGIN_0004)
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserFrozen");
                this.Invoke(new Action(() =>
                {
                    showFailMsg(msg);
                    button_Login.Enabled = true;
                }));

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// The order type combo lists are trimmed to their first entry, removing from the end down
        /// to index 1 so each removal leaves the remaining indices valid; a list of 3 loses indices
        /// 2 and then 1.
        /// </summary>
        private void FormTradeStockAM_Load(object sender, EventArgs e)
        {
            try
            {
                var buyList = this.comboBox_OrderType_StockHK_Buy.DataSource as BindingList<BaseLib.Bean.ComboboxInfo>;
                for (int i = buyList.Count - 1; i > 0; i--)
                {
                    buyList.RemoveAt(i);
                }
                var sellList = this.comboBox_OrderType_StockHK_Sale.DataSource as BindingList<BaseLib.Bean.ComboboxInfo>;
                for (int i = sellList.Count - 1; i > 0; i--)
                {
                    sellList.RemoveAt(i);
                }
                // Until a stock is selected, the USD funds entry is shown if one exists.
                ZiJinInfo match = BaseLib.GlobalValues.ZiJinDataListStockAM.FirstOrDefault((ZiJinInfo p) => p.currencyNo == "USD");
                if (!(match is null))
                {
                    this.account = match;
                    updateAccountInfo();
                }
                // The quote panel is undocked and hidden along with the quick-order checkbox, so
                // neither shows on this form.
                this.panel_FiveMarket.Dock = DockStyle.None;
                this.panel_FiveMarket.Visible = false;
                this.checkBox_quick_order_stockhk.Visible = false;
                this.showLogin();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Calls showLogin to switch panels according to the current login state, then stores the
        /// trimmed user ID as DefaultUserStockAM under Login when Save User is checked, or stores
        /// an empty value when it is not.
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
                        if (this.checkBox_SaveUser.Checked)
                        {
                            BaseLib.GlobalFunctions.updateDictionaryValue("Login", "DefaultUserStockAM", this.cmb_userId.Text.Trim(), GlobalValues.SelfSystemSetConfig, true);
                        }
                        else
                        {
                            BaseLib.GlobalFunctions.updateDictionaryValue("Login", "DefaultUserStockAM", "", GlobalValues.SelfSystemSetConfig, true);
                        }
                    }));
                }
                else
                {
                    this.showLogin();
                    if (this.checkBox_SaveUser.Checked)
                    {
                        BaseLib.GlobalFunctions.updateDictionaryValue("Login", "DefaultUserStockAM", this.cmb_userId.Text.Trim(), GlobalValues.SelfSystemSetConfig, true);
                    }
                    else
                    {
                        BaseLib.GlobalFunctions.updateDictionaryValue("Login", "DefaultUserStockAM", "", GlobalValues.SelfSystemSetConfig, true);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Returns true only when the login panel was shown; returns false when the trading view is
        /// shown or when an exception was logged.
        /// </summary>
        public bool showLogin()
        {
            try
            {
                // The handler is called with null arguments only to apply the current checkbox
                // state.
                this.checkBox_SaveUser_CheckedChanged(null, null);
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockAM))
                {

                    this.treeView_Menu.Visible = false;
                    // Widths are saved before being set to zero so that a later call after login
                    // can restore the layout.
                    menuWidth = treeView_Menu.Width;
                    treeView_Menu.Width = 0;

                    this.panel_StockHK_Trade.Visible = false;

                    traderWidth = this.panel_StockHK_Trade.Width;
                    panel_StockHK_Trade.Width = 0;

                    this.FormLoginTable.Visible = true;
                    this.label_Msg.Text = "";

                    initHistoryLoginedUser();
                    return true;
                }
                this.FormLoginTable.Visible = false;

                this.treeView_Menu.Visible = true;

                this.panel_StockHK_Trade.Visible = true;

                // Restores the saved widths only when a width was recorded, so a form that never
                // showed the login panel keeps its designer widths.
                if (menuWidth != 0)
                {
                    treeView_Menu.Width = menuWidth;
                    this.panel_StockHK_Trade.Width = traderWidth;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            return false;
        }

        /// <summary>
        /// The body is empty, so no earlier user IDs are loaded into the user list.
        /// </summary>
        private void initHistoryLoginedUser()
        {
        }
    }
}
