/*
 * Runs the SH/SZ stock trading window, which combines a login panel and an order-entry panel;
 * showLogin shows one or the other depending on whether GlobalValues.CurrentUserStockCN holds a
 * user. Data comes in through SendInfoToFrom, which dispatches on InfoType: selected stock,
 * five-level quote clicks, market updates, forwarded keys and login results. Requests go out only
 * by raising InfoHandler with an InfoData: login, order, logout, exchange change and form or stock
 * synchronisation. The current StockInfo in the stock field drives the order-type list, the
 * default prices and quantities, and the max-volume labels. A one-second timer refreshes those
 * labels. Enter and Tab move focus through a fixed chain of fields, and configurable hotkeys send
 * quick orders.
 */
namespace VelnoVik {
    using BaseLib;
    using BaseLib.Bean;
    using BaseLib.Input;
    using CommonClassLib;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Mixes UI state, such as focus chains and flags, with process-wide GlobalValues state, so
    /// several methods both read and write globals such as currSelectedStockInfo,
    /// activedTradeFormKey and FormTradeStockCN. Most handlers wrap their body in try/catch and
    /// only log, so a failure leaves the form unchanged and silent to the user instead of crashing
    /// it.
    /// </summary>
    public class FormTradeStockCNNew : DummyDoc, FormInterface {
        public event BaseLib.InfoEvent.InfoEventHander InfoHandler;
        /// <summary>
        /// Height of panel_trade saved by showLogin before it collapses the panel to 0. It stays 0
        /// until the panel has been collapsed once, and showLogin only restores a non-zero value.
        /// </summary>
        private int tradeHeight;
        public const int FORM_KEY = 0x417;
        /// <summary>
        /// Key under which this form is registered elsewhere. FormClosing passes it to
        /// GlobalFunctions.RemoveForm, and it stays -1 until setAddKey is called.
        /// </summary>
        public int AddKey = -1;
        public StockInfo stock;
        public LoginInfo info;
        /// <summary>
        /// Cleared by DoOrderBuy and DoOrderSale when checkData rejects an order. The next Tab
        /// key-up in FormTradeStockCNOld_KeyUp then only sets it back to true and skips one focus
        /// move, so focus stays on the field that validation just focused.
        /// </summary>
        private bool doEnterFlag = true;
        /// <summary>
        /// oldText is the stock code last written by the code box's value-changed handler. newText
        /// is the code box text captured when the box loses focus. The Enter handling in
        /// FormTradeStockCNOld_KeyDown compares the two to decide whether focus may move on to the
        /// direction box.
        /// </summary>
        private string oldText = string.Empty;
        private string newText = string.Empty;
        public List<BaseLib.Bean.JiaoYiSuoInfo> comboxJiaoYiSuoList = new List<BaseLib.Bean.JiaoYiSuoInfo>();
        public List<ContractStockHK> comboxCommodityList = new List<ContractStockHK>();
        private string oldHeyue = "";
        public ShowFailMsg showFailMsgDelegate;
        /// <summary>
        /// Set by button_Login_Click. The next Enter on the user box, or Tab on the user or
        /// password box, only clears it instead of moving focus, so one key press after a login
        /// click is swallowed.
        /// </summary>
        private bool clickFlag;
        /// <summary>
        /// Set when the hidden commodity combo changes selection. fillOrderData recomputes the
        /// default order quantity only while this is true and then always clears it.
        /// </summary>
        private bool changeflag;
        /// <summary>
        /// One-second timer created in initData. Its tick recomputes the max buy and sell volume
        /// labels, and FormClosing stops and disposes it.
        /// </summary>
        private Timer Basetimer;
        private Image WinBackImage;
        /// <summary>
        /// orderTypeList holds every order type bound to the combo at design time. initData splits
        /// it into the SH and SZ lists, and BindOrderType swaps the combo between those two lists.
        /// </summary>
        private BindingList<ComboboxInfo> orderTypeList = new BindingList<ComboboxInfo>();
        private BindingList<ComboboxInfo> orderTypeListSH = new BindingList<ComboboxInfo>();
        private BindingList<ComboboxInfo> orderTypeListSZ = new BindingList<ComboboxInfo>();
        private IContainer components;
        private Panel panel_trade;
        private TableLayoutPanel FormTradeTable_TradeFutures_Buy;
        private Label label_Code;
        private Label label_Name;
        private Label label_direct;
        private Label label_orderType_price;
        private Label label_orderPrice;
        private Panel panel_OrderQuantity;
        private Panel panel_OrderPrice;
        private Label label_orderQuantity;
        private CheckBox checkBox_FollowPrice;
        private Label label_exchange;
        private CheckBox checkBox_quick_order_stockCN;
        private Panel panel_quickorder;
        private Label label_userId;
        private Label label_userPwd;
        private CheckBox checkBox_SaveUser;
        private Label label_Msg;
        private LinkLabel lbl_Exit;
        private CheckBox checkBox_SavePwd;
        private LinkLabel lbl_historyClear;
        private ZDTextBoxBack textBox_pwd;
        private ZDComboBoxBack cmb_userId;
        private Panel panel_login;
        private Label FormLoginPanel_button_Login;
        private ZDComboBoxBack comboBox_exchange;
        private ZDComboBoxBack comboBox_commondity;
        private ZDTextBoxBack textBox_direct;
        private ZDComboBoxBack comboBox_OrderType_StockCN_Buy;
        private ZDTextBoxBack textBox_OrderPrice;
        private ZDNumericUpDown numericUpDown_OrderPrice;
        private ZDTextBoxBack textBox_orderQuantity;
        private ZDNumericUpDown numericUpDown_orderQuantity;
        private ZDButton zdButton_buy;
        private ZDButton zdButton_sale;
        private Label textBox_StockHK_Name;
        private ZDTextBox zdTextBox_StockCNCode;
        private Label label_orderQty;
        private SwitchMenu switchMenu1;
        private Panel panel_quickorder_num;
        private Panel panel_quickorder_rate;
        private ZDNumericUpDown numericUpDown_quickorder_rate;
        private ZDTextBoxBack textBox_quickorder_rate;
        private Label lbl_Multiple;
        private Label lbl_BuyMaxVol;
        private Label lbl_SaleMaxVol;
        private Panel FormLoginTable;
        private Panel panel1;
        private Panel panel_trade_btn;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel3;
        /// <summary>
        /// Errors here are only logged. Assigning winBackImage goes through the property setter, so
        /// changeFormBackGround also runs during construction when the background differs from
        /// null.
        /// </summary>
        public FormTradeStockCNNew() {
            try {
                this.InitializeComponent();
                base.winlanguage = GlobalValues.currentLanguage;
                this.winBackImage = GlobalValues.background;
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Returns true only when no stock user is logged in and the login panel is shown.
        /// Otherwise it shows the trade panel and returns false, and any exception also ends in
        /// false. It first calls the save-user handler with null arguments so that the
        /// save-password box matches the save-user box before the panel appears.
        /// </summary>
        public bool showLogin() {
            try {
                this.checkBox_SaveUser_CheckedChanged(null, null);
                if (string.IsNullOrEmpty(GlobalValues.CurrentUserStockCN)) {
                    this.panel_trade.Visible = false;
                    // The height is saved before it is zeroed, so the later restore brings back
                    // the designer height. For example, a panel 253 pixels high is stored as 253,
                    // set to 0, and reset to 253 after login.
                    this.tradeHeight = this.panel_trade.Height;
                    this.panel_trade.Height = 0;
                    this.FormLoginTable.Visible = true;
                    this.label_Msg.Text = "";
                    this.initHistoryLoginedUser();
                    return true;
                }
                this.FormLoginTable.Visible = false;
                this.panel_trade.Visible = true;
                if (this.tradeHeight != 0) {
                    this.panel_trade.Height = this.tradeHeight;
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
            return false;
        }
        /// <summary>
        /// Marshals the background change onto the UI thread with a blocking Invoke when called
        /// from another thread. On the UI thread it applies the change directly.
        /// </summary>
        public virtual void changeFormBackGround() {
            if (this.InvokeRequired) {
                base.Invoke(new Action(delegate() {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            } else {
                GlobalFunctions.changeFormBackGround(this);
            }
        }
        /// <summary>
        /// Uses a non-blocking BeginInvoke of the base class's ChangeLanguageDelegate off the UI
        /// thread, so the caller does not wait for the relabelling.
        /// </summary>
        public override void changeFormDisplay() {
            try {
                if (base.InvokeRequired) {
                    base.BeginInvoke(this.ChangeLanguageDelegate, null);
                } else {
                    GlobalFunctions.changeFormLanguage(this);
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// The base skin change resets colours, so the direction box is recoloured afterwards to
        /// keep the buy and sell colours. Text that is neither constant keeps whatever colour the
        /// base applied.
        /// </summary>
        public override void changeFormSkinNo() {
            base.changeFormSkinNo();
            if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
            } else if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE) {
                this.textBox_direct.ForeColor = GlobalValues.saleForeColor;
            }
        }
        /// <summary>
        /// Binds the order-type combo to the SZ list when the current stock's exchange is "SZ". In
        /// every other case, including no stock, it binds to the SH list. DataSource is only
        /// reassigned when the list actually differs, so the user's selection survives repeated
        /// calls. It is set to null first so the combo fully rebinds, and the display and value
        /// members are set again after each rebind.
        /// </summary>
        public void BindOrderType() {
            try {
                if ((this.stock != null) && (this.stock.jiaoyisuo == "SZ")) {
                    if (this.comboBox_OrderType_StockCN_Buy.DataSource != this.orderTypeListSZ) {
                        this.comboBox_OrderType_StockCN_Buy.DataSource = null;
                        this.comboBox_OrderType_StockCN_Buy.DataSource = this.orderTypeListSZ;
                        GlobalFunctions.setComboboxListDisplayMember(this.comboBox_OrderType_StockCN_Buy);
                        this.comboBox_OrderType_StockCN_Buy.ValueMember = "value";
                    }
                } else if (this.comboBox_OrderType_StockCN_Buy.DataSource != this.orderTypeListSH) {
                    this.comboBox_OrderType_StockCN_Buy.DataSource = null;
                    this.comboBox_OrderType_StockCN_Buy.DataSource = this.orderTypeListSH;
                    GlobalFunctions.setComboboxListDisplayMember(this.comboBox_OrderType_StockCN_Buy);
                    this.comboBox_OrderType_StockCN_Buy.ValueMember = "value";
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Central inbound dispatcher. Each InfoType is handled independently, and unknown types
        /// are ignored. A payload whose runtime type does not match the expected cast becomes null.
        /// Depending on the branch, that either returns early, is passed on as null, or throws and
        /// is logged.
        /// </summary>
        public void SendInfoToFrom(InfoData obj) {
            try {
                if (obj.InfoType == InfoType.MarketList_Send_StockInfo) {
                    this.stock = obj.Info as StockInfo;
                    // The stock field is assigned before this check, so a payload for another
                    // market or of another type still replaces the current stock. Only the price
                    // refresh, order-type rebinding and autofill are skipped.
                    if ((this.stock == null) || (this.stock.MarketType != GlobalConstants.MarketType_StockCN)) {
                        return;
                    }
                    this.updateMarketPrice(this.stock, this.stock.marketData);
                    this.BindOrderType();
                    // Autofill is controlled by the self-parameter config. The value "1" makes a
                    // stock selection also fill exchange, code, direction, price and quantity
                    // through fillOrderData.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1") {
                        this.fillOrderData();
                    }
                } else if (obj.InfoType == InfoType.MarketFiveList_Send_Info) {
                    BaseLib.PopupInfo fiveInfo = obj.Info as BaseLib.PopupInfo;
                    this.fillFiveOrderData(fiveInfo);
                } else if (obj.InfoType == InfoType.TYP_UPDATE_MARKET) {
                    MarketInfo marketInfo = obj.Info as MarketInfo;
                    if ((this.stock != null) && (marketInfo.code == this.stock.code)) {
                        this.updateMarketPrice(this.stock, marketInfo);
                    }
                } else if (obj.InfoType == InfoType.MainForm_SendKey) {
                    // Key events forwarded from the main form are fed to the key-up handler. That
                    // handler is not wired to this form's own KeyUp event in InitializeComponent,
                    // so hotkeys reach it only this way.
                    KeyEventArgs keyArgs = obj.Info as KeyEventArgs;
                    this.FormTradeStockCNOld_KeyUp(this, keyArgs);
                } else if (obj.InfoType == BaseLib.InfoType.LoginOk) {
                    this.do_login_success();
                } else if (obj.InfoType == BaseLib.InfoType.LoginFail) {
                    NetInfo netInfo = obj.Info as NetInfo;
                    this.doLoginFail(netInfo);
                } else if ((obj.InfoType == InfoType.Common_ClearStockInfo) && (obj.Info == null)) {
                    this.stock = null;
                    GlobalValues.currSelectedStockInfo = null;
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        public void setAddKey(int addKey) {
            this.AddKey = addKey;
        }
        /// <summary>
        /// Sends the logout only after OK in the confirmation box. The NetInfo layout depends on
        /// GlobalValues.isTradeStockCN: the CN path uses CommandCode.UNLOGIN with the user in
        /// clientNo and the user type in todayCanUse. The other path uses the literal code
        /// "LOGOUTHK1" with the user in accountNo and the user type in clientNo. The local state is
        /// not reset here; exitLogin does that.
        /// </summary>
        private void lbl_Exit_MouseClick(object sender, MouseEventArgs e) {
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版退出登录操作");
                if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100222", null), GlobalFunctions.getTxtByKey("Msg_Title_200009", null), MessageBoxButtons.OKCancel) == DialogResult.OK) {
                    InfoData data = new InfoData {
                        InfoType = InfoType.Common_Send_ExitInfo
                    };
                    NetInfo info = new NetInfo();
                    if (GlobalValues.isTradeStockCN) {
                        info.code = CommandCode.UNLOGIN;
                        info.clientNo = GlobalValues.CurrentUserStockCN;
                        info.todayCanUse = FormTradeStockCN.userType;
                    } else {
                        info.code = "LOGOUTHK1";
                        info.accountNo = GlobalValues.CurrentUserStockCN;
                        info.clientNo = FormTradeStockCN.userType;
                    }
                    data.Info = info;
                    this.InfoHandler(this, new BaseLib.InfoEvent(data));
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Clearing CurrentUserStockCN before calling showLogin is what makes showLogin take the
        /// login-panel branch.
        /// </summary>
        public void exitLogin() {
            try {
                GlobalValues.CurrentUserStockCN = "";
                this.showLogin();
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Only raises an event; it does not clear the current user or switch panels itself.
        /// </summary>
        public void exitToLogin() {
            try {
                InfoData data = new InfoData {
                    InfoType = InfoType.Common_Send_ExitToLoginInfo
                };
                this.InfoHandler(this, new BaseLib.InfoEvent(data));
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Calls HistoryLoginInfo.SaveHistoryLoginInfo with no arguments, then unbinds the user
        /// combo so the dropdown shows no remembered users.
        /// </summary>
        private void lbl_historyClear_MouseClick(object sender, MouseEventArgs e) {
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版清除用户名历史纪录操作");
                HistoryLoginInfo.SaveHistoryLoginInfo();
                this.cmb_userId.DataSource = null;
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Validates the order fields for the button that was pressed, where buySaleFlag "1" means
        /// buy and "2" means sell. It returns false on the first failure after showing a message
        /// and focusing the offending field, and false on any exception. Checks run in this order:
        /// fund info for the stock's currency, non-empty code, known code, non-empty direction,
        /// direction matching the button, price for limit orders, then quantity rules. It can
        /// change the direction box itself, so the caller should read the direction after this
        /// returns.
        /// </summary>
        private bool checkData(string buySaleFlag) {
            bool isValid;

            try {
                // Fund info is looked up for the current stock field, not for the typed code. The
                // message names the stock's currency number.
                if (GlobalFunctions.getZiJinInfoByStockInfo(this.stock) == null) {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { this.stock.currencyNo }));
                    return false;
                }
                if (string.IsNullOrEmpty(this.zdTextBox_StockCNCode.Text)) {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100016", null));
                    this.zdTextBox_StockCNCode.Focus();
                    return false;
                }
                if (GlobalFunctions.getStockInfoStockHK(this.zdTextBox_StockCNCode.Text) == null) {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100211", null));
                    this.zdTextBox_StockCNCode.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(this.textBox_direct.Text)) {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100171", null));
                    this.textBox_direct.Focus();
                    return false;
                }
                string direction = this.textBox_direct.Text;
                // Handles a direction box that disagrees with the pressed button. For example, the
                // box says buy and the sell button was pressed. With common_order_auto_direct_flag
                // not "1" the order is refused. With "1" the box is flipped to the button's side
                // and recoloured, and validation continues.
                if (((direction == GlobalConstants.TRADE_BUYSALE_BUY) && (buySaleFlag == "2")) || ((direction == GlobalConstants.TRADE_BUYSALE_SALE) && (buySaleFlag == "1"))) {
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_auto_direct_flag", GlobalValues.SelfParamSetConfig) != "1") {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100167", null));
                        this.textBox_direct.Focus();
                        return false;
                    }
                    if (direction == GlobalConstants.TRADE_BUYSALE_BUY) {
                        direction = GlobalConstants.TRADE_BUYSALE_SALE;
                        this.textBox_direct.ForeColor = GlobalValues.saleForeColor;
                    } else {
                        direction = GlobalConstants.TRADE_BUYSALE_BUY;
                        this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
                    }
                    this.textBox_direct.Text = direction;
                }
                // The combo's first entry is treated as the priced order type: only then must the
                // price be non-empty and parse above 0. For example, a price of "0" or "-1" is
                // refused, while other order types skip the price check entirely.
                if (this.comboBox_OrderType_StockCN_Buy.SelectedIndex == 0) {
                    if (this.textBox_OrderPrice.Text.Trim() == "") {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037", null));
                        this.textBox_OrderPrice.Focus();
                        return false;
                    }
                    if (GlobalFunctions.PaseDecimal(this.textBox_OrderPrice.Text.Trim()) <= 0M) {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038", null));
                        this.textBox_OrderPrice.Focus();
                        return false;
                    }
                }
                // Thousands separators are stripped before parsing, so "1,500" is checked as 1500.
                // The branch is chosen from the direction box after any flip above, not from
                // buySaleFlag.
                string quantityText = this.textBox_orderQuantity.Text.Replace(",", "");
                if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                    if (string.IsNullOrEmpty(quantityText.Trim())) {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012", null));
                        this.textBox_orderQuantity.Focus();
                        return false;
                    }
                    int buyQuantity = GlobalFunctions.PaseInt(quantityText.Trim());
                    if (buyQuantity <= 0) {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039", null));
                        this.textBox_orderQuantity.Focus();
                        return false;
                    }
                    // Quantities above 0xf4240 (1,000,000) are refused. The buy branch tests
                    // positivity before this limit and the sell branch after it; a value that
                    // fails either test is refused in both.
                    if (buyQuantity > 0xf4240) {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100158", null));
                        this.textBox_orderQuantity.Focus();
                        return false;
                    }
                    // The quantity must be a whole multiple of the stock's FLotSize. With a lot
                    // size of 100, 1500 passes and 1550 is refused. A lot size that parses to 0
                    // makes the int modulo throw DivideByZeroException, which the catch turns into
                    // false.
                    if ((buyQuantity % GlobalFunctions.PaseInt(this.stock.FLotSize)) != 0) {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100021", new string[] { this.stock.FLotSize }));
                        this.textBox_orderQuantity.Focus();
                        return false;
                    }
                } else {
                    if (string.IsNullOrEmpty(quantityText.Trim())) {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012", null));
                        this.textBox_orderQuantity.Focus();
                        return false;
                    }
                    int sellQuantity = GlobalFunctions.PaseInt(quantityText.Trim());
                    if (sellQuantity > 0xf4240) {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100158", null));
                        this.textBox_orderQuantity.Focus();
                        return false;
                    }
                    if (sellQuantity <= 0) {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039", null));
                        this.textBox_orderQuantity.Focus();
                        return false;
                    }
                    if ((sellQuantity % GlobalFunctions.PaseInt(this.stock.FLotSize)) != 0) {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100403", new string[] { this.stock.FLotSize }));
                        this.textBox_orderQuantity.Focus();
                        return false;
                    }
                    // Sellable volume comes from the first position in
                    // ChiCangDetailDataListStockCN whose FCommodityNo equals the stock code. With
                    // no such position it stays 0, so any sell quantity is refused. For example,
                    // FCanTradeVol "800" allows a sell of up to 800.
                    int sellableVolume = 0;
                    HoldInfoDispStockHK hold = (from p in GlobalValues.ChiCangDetailDataListStockCN
                                                where p.FCommodityNo == this.stock.code
                                                select p).FirstOrDefault<HoldInfoDispStockHK>();
                    if (hold != null) {
                        sellableVolume = GlobalFunctions.PaseInt(hold.FCanTradeVol);
                    }
                    if (sellQuantity > sellableVolume) {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100157", null));
                        this.textBox_orderQuantity.Focus();
                        return false;
                    }
                }
                isValid = true;
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
                isValid = false;
            }
            return isValid;
        }
        /// <summary>
        /// Resets the order fields after a sent order: the first order type, empty quantity and
        /// price, and direction set to buy with the buy colour. Changing the selected index can
        /// raise the order-type handler, which refills the price from the quote when index 0 is
        /// selected and a stock is set; the next line then clears the price.
        /// </summary>
        public void clearOrderData() {
            try {
                this.comboBox_OrderType_StockCN_Buy.SelectedIndex = 0;
                this.textBox_orderQuantity.Text = "";
                this.textBox_OrderPrice.Text = "";
                this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Called on a LoginOk message, possibly from a network thread. It uses a blocking Invoke
        /// so showLogin touches the controls on the UI thread, and showLogin then switches to the
        /// trade panel because the user is set.
        /// </summary>
        public void do_login_success() {
            try {
                if (base.InvokeRequired) {
                    base.Invoke(new Action(delegate() {
                        this.showLogin();
                    }));
                } else {
                    this.showLogin();
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Off the UI thread it re-enters through showFailMsgDelegate, which must point back to
        /// this method for the label to update. On the UI thread it writes the message in red.
        /// </summary>
        public void showFailMsg(string msg) {
            try {
                if (base.InvokeRequired) {
                    base.Invoke(this.showFailMsgDelegate, new object[] { msg });
                } else {
                    this.label_Msg.Text = msg;
                    this.label_Msg.ForeColor = Color.Red;
                    System.Threading.Thread.Sleep(10);
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Sends a quick order without checkData. The type names the side by its prefix ("buy" or
        /// "sale") and the config slot by its full value (buy1, buy2, sale1, sale2). Nothing is
        /// sent when there is no stock, no fund info, an unknown prefix, a zero quantity or an
        /// empty price. The order goes out immediately, with no confirmation dialog and no clearing
        /// of the order fields.
        /// </summary>
        public void do_Quick(string type) {
            try {
                if (this.stock != null) {
                    if (GlobalFunctions.getZiJinInfoByStockInfo(this.stock) == null) {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", new string[] { this.stock.currencyNo }));
                        return;
                    }
                    NetInfo info = new NetInfo {
                        accountNo = GlobalValues.CurrentUserStockCN,
                        exchangeCode = this.stock.jiaoyisuo,
                        code = CommandCode.OrderStockHK,
                        clientNo = FormTradeStockCN.userType,
                        todayCanUse = FormTradeStockCN.userType,
                        localSystemCode = GlobalFunctions.getNextLocalNumberStockCN()
                    };
                    OrderInfo orderInfo = new OrderInfo {
                        exchangeCode = this.stock.jiaoyisuo,
                        code = this.stock.code
                    };
                    // A type starting with neither "buy" nor "sale" is logged and dropped. A type
                    // such as "buy3" passes here but matches no slot below, so its quantity stays
                    // "0" and it is later logged and dropped.
                    if (type.StartsWith("buy")) {
                        orderInfo.buySale = "1";
                    } else {
                        if (!type.StartsWith("sale")) {
                            GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                            return;
                        }
                        orderInfo.buySale = "2";
                    }
                    // Each slot reads its own price source and order-type values from the
                    // "quickstockcn" config section. The default quantity per side comes from
                    // getQuickDefaultOrderNumber.
                    string quickNumber = "0";
                    string orderPrice = "";
                    string priceType = "";
                    if (type == "buy1") {
                        quickNumber = GlobalFunctions.getQuickDefaultOrderNumber(this.stock, BuySellDirection.Buy);
                        orderPrice = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_price_stockcn", GlobalValues.SelfParamSetConfig);
                        priceType = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                    } else if (type == "buy2") {
                        quickNumber = GlobalFunctions.getQuickDefaultOrderNumber(this.stock, BuySellDirection.Buy);
                        orderPrice = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_price_stockcn", GlobalValues.SelfParamSetConfig);
                        priceType = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                    } else if (type == "sale1") {
                        quickNumber = GlobalFunctions.getQuickDefaultOrderNumber(this.stock, BuySellDirection.Sell);
                        orderPrice = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_price_stockcn", GlobalValues.SelfParamSetConfig);
                        priceType = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                    } else if (type == "sale2") {
                        quickNumber = GlobalFunctions.getQuickDefaultOrderNumber(this.stock, BuySellDirection.Sell);
                        orderPrice = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_price_stockcn", GlobalValues.SelfParamSetConfig);
                        priceType = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_ordertype_stockcn", GlobalValues.SelfParamSetConfig);
                    }
                    // The multiplier box is forced to "1" when empty. A value that parses to 0 or
                    // less stops the order with a message instead.
                    if (string.IsNullOrEmpty(this.textBox_quickorder_rate.Text)) {
                        this.textBox_quickorder_rate.Text = "1";
                    }
                    if (GlobalFunctions.PaseInt(this.textBox_quickorder_rate.Text) <= 0) {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100420", null));
                        this.textBox_quickorder_rate.Focus();
                        return;
                    }
                    // The quantity is the multiplier times the slot's default. For example,
                    // multiplier 3 with a default of 200 sends 600, and a default of 0 gives "0",
                    // which is logged and not sent.
                    quickNumber = (GlobalFunctions.PaseInt(this.textBox_quickorder_rate.Text) * GlobalFunctions.PaseInt(quickNumber)).ToString();
                    if (quickNumber == "0") {
                        GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                    } else {
                        orderInfo.orderNumber = quickNumber.ToString();
                        // getQuickPrice turns the configured price source into a concrete price
                        // for this stock and slot. An empty result aborts the order with a log
                        // entry.
                        string quickPrice = GlobalFunctions.getQuickPrice(this.stock, type, orderPrice);
                        if (quickPrice == "") {
                            GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                        } else {
                            orderInfo.orderPrice = quickPrice;
                            orderInfo.priceType = priceType;
                            orderInfo.FIsRiskOrder = "C";
                            orderInfo.accountNo = info.accountNo;
                            orderInfo.validDate = "1";
                            orderInfo.userId = info.clientNo;
                            info.infoT = orderInfo.MyToString();
                            InfoData data = new InfoData {
                                Info = info,
                                InfoType = InfoType.TradeStockCN_Send_OrderInfo
                            };
                            this.InfoHandler(this, new BaseLib.InfoEvent(data));
                        }
                    }
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Places a buy from the form fields. If checkData fails, it clears doEnterFlag so the next
        /// Tab does not move focus away from the field that failed. On success it builds a NetInfo
        /// envelope and an OrderInfo payload serialised into infoT, may ask for confirmation,
        /// raises InfoHandler, and clears the fields unless common_order_keep_data_flag is "1".
        /// </summary>
        private void DoOrderBuy() {
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版下买单操作");
                if (this.checkData("1")) {
                    NetInfo info = new NetInfo {
                        accountNo = GlobalValues.CurrentUserStockCN,
                        exchangeCode = this.stock.jiaoyisuo,
                        code = CommandCode.OrderStockHK,
                        clientNo = FormTradeStockCN.userType,
                        localSystemCode = GlobalFunctions.getNextLocalNumberStockCN()
                    };
                    OrderInfo orderInfo = new OrderInfo {
                        exchangeCode = this.stock.jiaoyisuo,
                        code = this.stock.code,
                        buySale = "1",
                        orderNumber = this.textBox_orderQuantity.Text.Replace(",", "")
                    };
                    orderInfo.orderPrice = this.textBox_OrderPrice.Text;
                    orderInfo.priceType = (this.comboBox_OrderType_StockCN_Buy.SelectedItem as ComboboxInfo).value;
                    // For SZ orders with price type "A" or "B", the typed price is replaced by the
                    // stock's sale price, or by the current price when the sale price renders
                    // empty. Such orders therefore carry a quote-derived price rather than
                    // whatever is in the box.
                    if (orderInfo.exchangeCode == "SZ") {
                        if ((orderInfo.priceType == "A") || (orderInfo.priceType == "B")) {
                            orderInfo.orderPrice = GlobalFunctions.getMarketHideData(this.stock.salePrice);
                            if (string.IsNullOrEmpty(orderInfo.orderPrice)) {
                                orderInfo.orderPrice = GlobalFunctions.getMarketHideData(this.stock.currPrice);
                            }
                        }
                    }
                    orderInfo.FIsRiskOrder = "C";
                    // The order's account number comes from the fund info for the stock, while the
                    // envelope carries the logged-in user. checkData has already proved the fund
                    // info is non-null.
                    orderInfo.accountNo = GlobalFunctions.getZiJinInfoByStockInfo(this.stock).accountNo;
                    orderInfo.validDate = "1";
                    orderInfo.userId = GlobalValues.CurrentUserStockCN;
                    info.infoT = orderInfo.MyToString();
                    // With common_order_notice_flag "1", a summary of name, code, side, order
                    // type, price and quantity is shown. Cancel returns before anything is sent or
                    // cleared.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1") {
                        GlobalFunctions.getContractInfoStock(orderInfo.code);
                        GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin", null);
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin", null) + "\r\n\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Name_1", null) + this.stock.name + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Code_1", null) + orderInfo.code + "\r\n    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale", null) + GlobalFunctions.getBuySaleByCode(orderInfo.buySale) + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1", null) + this.comboBox_OrderType_StockCN_Buy.Text + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1", null) + orderInfo.orderPrice + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1", null) + orderInfo.orderNumber + "\r\n" + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End", null), GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title", null), MessageBoxButtons.OKCancel) == DialogResult.Cancel) {
                            return;
                        }
                    }
                    InfoData data = new InfoData {
                        Info = info,
                        InfoType = InfoType.TradeStockCN_Send_OrderInfo
                    };
                    this.InfoHandler(this, new BaseLib.InfoEvent(data));
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1") {
                        this.clearOrderData();
                    }
                } else {
                    this.doEnterFlag = false;
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Mirrors DoOrderBuy for sells, with buySale "2". It has no SZ price substitution, so the
        /// typed price is always sent.
        /// </summary>
        private void DoOrderSale() {
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版下卖单操作");
                if (this.checkData("2")) {
                    NetInfo info = new NetInfo {
                        accountNo = GlobalValues.CurrentUserStockCN,
                        code = CommandCode.OrderStockHK,
                        clientNo = FormTradeStockCN.userType,
                        exchangeCode = this.stock.jiaoyisuo,
                        localSystemCode = GlobalFunctions.getNextLocalNumberStockCN()
                    };
                    OrderInfo orderInfo = new OrderInfo {
                        exchangeCode = this.stock.jiaoyisuo,
                        code = this.stock.code,
                        buySale = "2",
                        orderNumber = this.textBox_orderQuantity.Text.Replace(",", "")
                    };
                    orderInfo.orderPrice = this.textBox_OrderPrice.Text;
                    orderInfo.priceType = (this.comboBox_OrderType_StockCN_Buy.SelectedItem as ComboboxInfo).value;
                    orderInfo.FIsRiskOrder = "C";
                    // Unlike the buy path, the order's account number is the logged-in user and
                    // its user id is the user type copied from the envelope's clientNo.
                    orderInfo.accountNo = info.accountNo;
                    orderInfo.validDate = "1";
                    orderInfo.userId = info.clientNo;
                    info.infoT = orderInfo.MyToString();
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_notice_flag", GlobalValues.SelfParamSetConfig) == "1") {
                        GlobalFunctions.getContractInfoStock(orderInfo.code);
                        GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin", null);
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Begin", null) + "\r\n\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Name_1", null) + this.stock.name + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Code_1", null) + orderInfo.code + "\r\n    " + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_BuySale", null) + GlobalFunctions.getBuySaleByCode(orderInfo.buySale) + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_OrderType_1", null) + this.comboBox_OrderType_StockCN_Buy.Text + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderPrice_1", null) + orderInfo.orderPrice + "\r\n    " + GlobalFunctions.getTxtByKey("Common_label_Futures_OrderNumber_1", null) + orderInfo.orderNumber + "\r\n" + GlobalFunctions.getTxtByKey("Order_Confirm_Msg_End", null), GlobalFunctions.getTxtByKey("Order_Confirm_Msg_Title", null), MessageBoxButtons.OKCancel) == DialogResult.Cancel) {
                            return;
                        }
                    }
                    InfoData data = new InfoData {
                        Info = info,
                        InfoType = InfoType.TradeStockCN_Send_OrderInfo
                    };
                    this.InfoHandler(this, new BaseLib.InfoEvent(data));
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_keep_data_flag", GlobalValues.SelfParamSetConfig) != "1") {
                        this.clearOrderData();
                    }
                } else {
                    this.doEnterFlag = false;
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Maps the four known login error codes to localised texts and falls back to the server's
        /// errorMsg for any other code. The message is always shown through a blocking Invoke;
        /// showFailMsg then runs on the UI thread and writes it directly.
        /// </summary>
        private void doLoginFail(NetInfo obj) {
            try {
                string msg = "";
                if (obj.errorCode == ErrorCode.ERR_LOGIN_0001) {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserError", null);
                } else if (obj.errorCode == ErrorCode.ERR_LOGIN_0002) {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdError", null);
                } else if (obj.errorCode == ErrorCode.ERR_LOGIN_0003) {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdErrorBeyond", null);
                } else if (obj.errorCode == ErrorCode.ERR_LOGIN_0004) {
                    msg = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserFrozen", null);
                } else {
                    msg = obj.errorMsg;
                }
                base.Invoke(new Action(delegate() {
                    this.showFailMsg(msg);
                }));
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        private void FormTradeStockCNOld_Activated(object sender, EventArgs e) {
        }
        /// <summary>
        /// Clears the globals that point at this form and unregisters it under AddKey. It stops and
        /// disposes the timer so no tick fires on a closing form.
        /// </summary>
        private void FormTradeStockCNOld_FormClosing(object sender, FormClosingEventArgs e) {
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版关闭操作");
                GlobalValues.activedTradeFormKey = -1;
                GlobalValues.FormTradeStockCN = null;
                GlobalFunctions.RemoveForm(this.AddKey);
                if (this.Basetimer != null) {
                    this.Basetimer.Stop();
                    this.Basetimer.Dispose();
                    this.Basetimer = null;
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Handles Enter through the form's KeyPreview. Enter moves focus along the order chain:
        /// quick-order box, exchange, code, direction, order type, price, quantity, then the buy or
        /// sell button matching the direction. Enter on an order button places that order and
        /// returns focus to the quick-order box. In the login area it goes from user to password to
        /// login. Every Enter is marked handled, so controls never see it.
        /// </summary>
        private void FormTradeStockCNOld_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    if (this.checkBox_quick_order_stockCN.Focused) {
                        this.comboBox_exchange.Focus();
                    } else if (this.comboBox_exchange.Focused) {
                        this.zdTextBox_StockCNCode.Focus();
                    } else if (this.zdTextBox_StockCNCode.ContainsFocus) {
                        // An empty oldText means no code has been written yet, so focus moves on.
                        // When newText matches oldText the code was already accepted on a previous
                        // leave, so focus also moves on.
                        if (string.IsNullOrEmpty(this.oldText)) {
                            this.textBox_direct.Focus();
                        } else if (!string.IsNullOrEmpty(this.newText)) {
                            if (this.oldText == this.newText) {
                                this.textBox_direct.Focus();
                            } else if (string.IsNullOrEmpty((from p in GlobalValues.ContractDataDicStockCN
                                                             where p.Key.ToLower() == this.oldText.ToLower()
                                                             select p).FirstOrDefault<KeyValuePair<string, ContractStockHK>>().Key)) {
                                if (!GlobalValues.isLeaveFlag) {
                                    this.textBox_direct.Focus();
                                }
                            } else {
                                this.textBox_direct.Focus();
                            }
                        } else {
                            if (!GlobalValues.isLeaveFlag) {
                                this.textBox_direct.Focus();
                            }
                            if (!string.IsNullOrEmpty(this.oldText)) {
                                if (string.IsNullOrEmpty((from p in GlobalValues.ContractDataDicStockCN
                                                          where p.Key.ToLower() == this.oldText.ToLower()
                                                          select p).FirstOrDefault<KeyValuePair<string, ContractStockHK>>().Key)) {
                                    return;
                                }
                                this.textBox_direct.Focus();
                            }
                        }
                    } else if (this.textBox_direct.Focused) {
                        this.comboBox_OrderType_StockCN_Buy.Focus();
                    } else if (this.comboBox_OrderType_StockCN_Buy.Focused) {
                        this.textBox_OrderPrice.Focus();
                    } else if (this.textBox_OrderPrice.Focused) {
                        this.textBox_orderQuantity.Focus();
                    } else if (this.textBox_orderQuantity.Focused) {
                        if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                            this.zdButton_buy.Focus();
                        } else if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE) {
                            this.zdButton_sale.Focus();
                        }
                    } else if (this.zdButton_buy.Focused) {
                        if (e.KeyCode == Keys.Return) {
                            this.DoOrderBuy();
                            this.checkBox_quick_order_stockCN.Focus();
                        } else {
                            this.comboBox_exchange.Focus();
                        }
                    } else if (this.zdButton_sale.Focused) {
                        if (e.KeyCode == Keys.Return) {
                            this.DoOrderSale();
                            this.checkBox_quick_order_stockCN.Focus();
                        } else {
                            this.comboBox_exchange.Focus();
                        }
                    } else if (this.cmb_userId.Focused) {
                        if (this.clickFlag) {
                            this.clickFlag = false;
                        } else {
                            this.textBox_pwd.Focus();
                        }
                    } else if (this.textBox_pwd.Focused) {
                        // A non-empty password makes Enter submit the login. An empty one only
                        // advances focus to the save-user box.
                        if (!string.IsNullOrEmpty(this.textBox_pwd.Text)) {
                            this.button_Login_Click(null, null);
                        } else {
                            this.checkBox_SaveUser.Focus();
                        }
                    } else if (this.checkBox_SaveUser.Focused) {
                        if (this.checkBox_SavePwd.Visible) {
                            this.checkBox_SavePwd.Focus();
                        }
                    } else if (this.checkBox_SavePwd.Focused) {
                        this.cmb_userId.Focus();
                    }
                    e.Handled = true;
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Handles hotkeys, and acts only while this form is the active trade form. In quick-order
        /// mode, K leaves the mode and the configured hotkeys fire quick orders. Otherwise, B, S
        /// and K place a buy, place a sell or enter quick mode, and Tab walks the same focus chain
        /// as Enter. It receives keys through SendInfoToFrom's MainForm_SendKey branch.
        /// </summary>
        private void FormTradeStockCNOld_KeyUp(object sender, KeyEventArgs e) {
            try {
                // Tab and Return are ignored in quick mode so they cannot trigger a quick order. A
                // key can match more than one configured slot, and each match sends its own order.
                if (this.checkBox_quick_order_stockCN.Checked && (GlobalValues.activedTradeFormKey == this.GetFromKey())) {
                    if ((e.KeyCode == Keys.Tab) || (e.KeyCode == Keys.Return)) {
                        return;
                    }
                    if (e.KeyCode == Keys.K) {
                        GlobalFunctions.logOperation("国内股票交易窗体老版K键操作");
                        this.checkBox_quick_order_stockCN.Checked = false;
                        this.checkBox_quick_order_stockCN_Click(null, null);
                        return;
                    }
                    // Each slot's key name is looked up in keybordMap and then littleKeybordMap.
                    // The name is tried in both maps, so it may map to a main or a keypad key. The
                    // log entry is written whenever a name is configured, before the pressed key
                    // is compared.
                    string buy1KeyName = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_1_key_stockcn", GlobalValues.SelfParamSetConfig);
                    if (!buy1KeyName.Trim().Equals("")) {
                        GlobalFunctions.logOperation("国内股票交易窗体老版国内股票买入快捷键1操作");
                        Keys keys = Keys.None;
                        if ((GlobalValues.keybordMap.TryGetValue(buy1KeyName, out keys) && (e.KeyCode == keys)) || (GlobalValues.littleKeybordMap.TryGetValue(buy1KeyName, out keys) && (e.KeyCode == keys))) {
                            this.do_Quick("buy1");
                        }
                    }
                    string buy2KeyName = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_buy_2_key_stockcn", GlobalValues.SelfParamSetConfig);
                    if (!buy2KeyName.Trim().Equals("")) {
                        GlobalFunctions.logOperation("国内股票交易窗体老版国内股票买入快捷键2操作");
                        Keys keys2 = Keys.None;
                        if ((GlobalValues.keybordMap.TryGetValue(buy2KeyName, out keys2) && (e.KeyCode == keys2)) || (GlobalValues.littleKeybordMap.TryGetValue(buy2KeyName, out keys2) && (e.KeyCode == keys2))) {
                            this.do_Quick("buy2");
                        }
                    }
                    string sale1KeyName = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_1_key_stockcn", GlobalValues.SelfParamSetConfig);
                    if (!sale1KeyName.Trim().Equals("")) {
                        GlobalFunctions.logOperation("国内股票交易窗体老版国内股票卖出快捷键1操作");
                        Keys keys3 = Keys.None;
                        if ((GlobalValues.keybordMap.TryGetValue(sale1KeyName, out keys3) && (e.KeyCode == keys3)) || (GlobalValues.littleKeybordMap.TryGetValue(sale1KeyName, out keys3) && (e.KeyCode == keys3))) {
                            this.do_Quick("sale1");
                        }
                    }
                    string sale2KeyName = GlobalFunctions.getIniValueFromDic("quickstockcn", "quick_sale_2_key_stockcn", GlobalValues.SelfParamSetConfig);
                    if (!sale2KeyName.Trim().Equals("")) {
                        GlobalFunctions.logOperation("国内股票交易窗体老版国内股票卖出快捷键2操作");
                        Keys keys4 = Keys.None;
                        if ((GlobalValues.keybordMap.TryGetValue(sale2KeyName, out keys4) && (e.KeyCode == keys4)) || (GlobalValues.littleKeybordMap.TryGetValue(sale2KeyName, out keys4) && (e.KeyCode == keys4))) {
                            this.do_Quick("sale2");
                        }
                    }
                } else if (!this.checkBox_quick_order_stockCN.Checked && (GlobalValues.activedTradeFormKey == this.GetFromKey())) {
                    // While the code box has focus, B, S and K are letters being typed into a
                    // code, so they are not treated as hotkeys.
                    if (this.zdTextBox_StockCNCode.ContainsFocus && ((e.KeyCode == Keys.B) || (e.KeyCode == Keys.S) || (e.KeyCode == Keys.K))) {
                        return;
                    }
                    // isInput blocks the letter hotkeys while a direction, price, quantity, user
                    // or password box has focus.
                    if ((e.KeyCode == Keys.B) && !this.isInput()) {
                        GlobalFunctions.logOperation("国内股票交易窗体老版B键操作");
                        this.DoOrderBuy();
                    } else if ((e.KeyCode == Keys.S) && !this.isInput()) {
                        GlobalFunctions.logOperation("国内股票交易窗体老版S键操作");
                        this.DoOrderSale();
                    } else if ((e.KeyCode == Keys.K) && !this.isInput()) {
                        GlobalFunctions.logOperation("国内股票交易窗体老版K键操作");
                        this.checkBox_quick_order_stockCN.Checked = true;
                        this.checkBox_quick_order_stockCN_Click(null, null);
                    } else if (e.KeyCode == Keys.Tab) {
                        // After a failed order the first Tab is consumed here to keep focus on the
                        // field checkData selected. The following Tab navigates again.
                        if (!this.doEnterFlag) {
                            this.doEnterFlag = true;
                            return;
                        }
                        if (this.checkBox_quick_order_stockCN.Focused) {
                            this.comboBox_exchange.Focus();
                        } else if (this.comboBox_exchange.Focused) {
                            this.zdTextBox_StockCNCode.Focus();
                        } else if (this.zdTextBox_StockCNCode.ContainsFocus) {
                            this.textBox_direct.Focus();
                        } else if (this.textBox_direct.Focused) {
                            this.comboBox_OrderType_StockCN_Buy.Focus();
                        } else if (this.comboBox_OrderType_StockCN_Buy.Focused) {
                            this.textBox_OrderPrice.Focus();
                        } else if (this.textBox_OrderPrice.Focused) {
                            this.textBox_orderQuantity.Focus();
                        } else if (this.textBox_orderQuantity.Focused) {
                            if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                                this.zdButton_buy.Focus();
                            } else if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE) {
                                this.zdButton_sale.Focus();
                            }
                        } else if (this.zdButton_buy.Focused) {
                            if (e.KeyCode == Keys.Return) {
                                this.DoOrderBuy();
                                this.comboBox_exchange.Focus();
                            } else {
                                this.checkBox_quick_order_stockCN.Focus();
                            }
                        } else if (this.zdButton_sale.Focused) {
                            if (e.KeyCode == Keys.Return) {
                                this.DoOrderSale();
                                this.comboBox_exchange.Focus();
                            } else {
                                this.checkBox_quick_order_stockCN.Focus();
                            }
                        } else if (this.cmb_userId.textBox.Focused) {
                            if (this.clickFlag) {
                                this.clickFlag = false;
                            } else {
                                this.textBox_pwd.Focus();
                            }
                        } else if (this.textBox_pwd.Focused) {
                            if (this.clickFlag) {
                                this.clickFlag = false;
                            } else {
                                this.checkBox_SaveUser.Focus();
                            }
                        } else if (this.checkBox_SaveUser.Focused) {
                            if (this.checkBox_SavePwd.Visible) {
                                this.checkBox_SavePwd.Focus();
                            } else {
                                this.FormLoginPanel_button_Login.Focus();
                            }
                        } else if (this.checkBox_SavePwd.Focused) {
                            this.FormLoginPanel_button_Login.Focus();
                        } else if (this.FormLoginPanel_button_Login.Focused) {
                            this.cmb_userId.textBox.Focus();
                        }
                        e.Handled = true;
                    }
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        private void FormTradeStockCNOld_Load(object sender, EventArgs e) {
            try {
                this.initData();
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Returns the fixed FORM_KEY. The key-up handler compares it with
        /// GlobalValues.activedTradeFormKey to decide whether hotkeys apply to this form.
        /// </summary>
        public int GetFromKey() {
            return FORM_KEY;
        }
        public void initCombox() {
            try {
                this.initHistoryLoginedUser();
                this.initExchange();
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Would fill the hidden commodity combo with inner-stock contracts of the selected
        /// exchange. It iterates CommondityListStock's count while reading ContractListStockHK, and
        /// it appends to the existing list without clearing it first. It is not called from the
        /// code shown here.
        /// </summary>
        private void initCommodity() {
            try {
                for (int i = 0; i < GlobalValues.CommondityListStock.Count; i++) {
                    ContractStockHK item = GlobalValues.ContractListStockHK[i];
                    if (GlobalFunctions.isInnerStockContract(item.FExchangeNo) && (this.comboBox_exchange.Text == item.FExchangeNo)) {
                        this.comboxCommodityList.Add(item);
                    }
                }
                this.comboBox_commondity.DataSource = this.comboxCommodityList;
                this.comboBox_commondity.DisplayMember = "FCommodityNo";
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Runs on Load and sets the form's working state. The order is significant: order lists
        /// first, then BindOrderType, global registration, colours, the quick-order UI state,
        /// combos, default direction, the login or trade panel, follow-price, and finally the
        /// timer.
        /// </summary>
        public void initData() {
            try {
                // Runs once per form: orderTypeList starts empty and is replaced by the combo's
                // own bound list. Type "1" goes to both lists, "5" and "6" go only to SH, and
                // every other value goes only to SZ. If DataSource is not a BindingList the cast
                // yields null, reading Count throws, and the catch leaves initData unfinished.
                if (this.orderTypeList.Count == 0) {
                    this.orderTypeList = this.comboBox_OrderType_StockCN_Buy.DataSource as BindingList<ComboboxInfo>;
                    for (int i = 0; i < this.orderTypeList.Count; i++) {
                        if (this.orderTypeList[i].value == "1") {
                            this.orderTypeListSH.Add(this.orderTypeList[i]);
                            this.orderTypeListSZ.Add(this.orderTypeList[i]);
                        } else if ((this.orderTypeList[i].value == "5") || (this.orderTypeList[i].value == "6")) {
                            this.orderTypeListSH.Add(this.orderTypeList[i]);
                        } else {
                            this.orderTypeListSZ.Add(this.orderTypeList[i]);
                        }
                    }
                }
                this.BindOrderType();
                GlobalValues.FormTradeStockCN = this;
                this.textBox_StockHK_Name.Text = "";
                this.BackColor = GlobalValues.MainBackColor;
                this.ForeColor = GlobalValues.MainFontColor;
                this.zdButton_buy.ForeColor = GlobalValues.buyForeColor;
                this.zdButton_sale.ForeColor = GlobalValues.saleForeColor;
                this.zdTextBox_StockCNCode.textBox.AutoPopupWidth = true;
                this.textBox_quickorder_rate.Text = "1";
                // Called with null arguments to apply the read-only and visibility states for the
                // current checkbox value, which is unchecked on first load.
                this.checkBox_quick_order_stockCN_Click(null, null);
                this.lbl_BuyMaxVol.Text = "";
                this.lbl_SaleMaxVol.Text = "";
                this.lbl_BuyMaxVol.ForeColor = GlobalValues.buyForeColor;
                this.lbl_SaleMaxVol.ForeColor = GlobalValues.saleForeColor;
                this.zdTextBox_StockCNCode.setType(3);
                this.initCombox();
                // The direction box is empty after design, so this toggle sets it to buy with the
                // buy colour.
                this.textBox_direct_MouseDoubleClick(null, null);
                this.showLogin();
                this.initFollowPrice();
                // Ticks on the UI thread, because it is a Windows Forms timer, so
                // updateMaxOrderQuantity can touch the labels directly.
                this.Basetimer = new Timer {
                    Interval = 1000
                };
                this.Basetimer.Tick += new EventHandler(this.Basetimer_Tick);
                this.Basetimer.Start();
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Adds only inner-stock exchanges to comboxJiaoYiSuoList and never clears it first, so a
        /// second call adds them again. The combo shows code and uses name as its value.
        /// </summary>
        private void initExchange() {
            try {
                for (int i = 0; i < GlobalValues.ExchangeStockList.Count; i++) {
                    BaseLib.Bean.JiaoYiSuoInfo item = GlobalValues.ExchangeStockList[i];
                    if (GlobalFunctions.isInnerStockContract(item.code)) {
                        this.comboxJiaoYiSuoList.Add(item);
                    }
                }
                this.comboBox_exchange.DataSource = this.comboxJiaoYiSuoList;
                this.comboBox_exchange.DisplayMember = "code";
                this.comboBox_exchange.ValueMember = "name";
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Sets the follow-price box from the config. A real change of Checked raises its
        /// CheckedChanged handler, which writes the same value back to the config and refreshes the
        /// price.
        /// </summary>
        public void initFollowPrice() {
            try {
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig) == "1") {
                    this.checkBox_FollowPrice.Checked = true;
                } else {
                    this.checkBox_FollowPrice.Checked = false;
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        private void initHistoryLoginedUser() {
        }
        /// <summary>
        /// Sets GlobalValues.isSearchStockCN true only for exchange "SH" and false for every other
        /// exchange. It then announces the selected exchange code when a listener is attached; a
        /// null selection does nothing.
        /// </summary>
        private void comboBox_exchange_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版交易所选择操作");
                BaseLib.Bean.JiaoYiSuoInfo info = this.comboBox_exchange.SelectedItem as BaseLib.Bean.JiaoYiSuoInfo;
                if (info != null) {
                    if (info.code == "SH") {
                        GlobalValues.isSearchStockCN = true;
                    } else {
                        GlobalValues.isSearchStockCN = false;
                    }
                    InfoData data = new InfoData {
                        InfoType = InfoType.FormTradeStockCN_Exchange_Changed,
                        Info = info.code
                    };
                    if (this.InfoHandler != null) {
                        this.InfoHandler(this, new BaseLib.InfoEvent(data));
                    }
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Marks changeflag so the next fillOrderData recomputes the default quantity. The stock is
        /// looked up by the item's commodity number.
        /// </summary>
        private void comboBox_commondity_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版证券代码选择操作");
                this.changeflag = true;
                ContractStockHK item = this.comboBox_commondity.SelectedItem as ContractStockHK;
                if (item != null) {
                    this.stock = GlobalFunctions.getStockInfoStockHK(item.FCommodityNo);
                    this.textBox_StockHK_Name.Text = this.stock.name;
                }
                if ((this.comboBox_commondity.Items.Count > 0) && (this.comboBox_commondity.SelectedIndex > -1)) {
                    this.initDataByCode(item.FCommodityNo);
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Returns true while any free-typing field has focus; the code box is handled separately
        /// by its caller. Exceptions fall through to false.
        /// </summary>
        public bool isInput() {
            try {
                if ((((this.textBox_direct.Focused || this.textBox_OrderPrice.Focused) || this.textBox_orderQuantity.Focused) || this.cmb_userId.Focused) || this.textBox_pwd.Focused) {
                    return true;
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
            return false;
        }
        /// <summary>
        /// Binds the quantity box to the current stock before delegating the step with step
        /// argument 1, so the shared helper works against the stock's data.
        /// </summary>
        private void numericUpDown_orderQuantity_ValueChanged(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版委托数量上下变动操作");
                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;
                if (numericUpDown != null) {
                    ZDTextBoxBack back = this.textBox_orderQuantity;
                    back.stockInfo = this.stock;
                    GlobalFunctions.NumericUpDownValueChangedNumber(back, numericUpDown, 1, false);
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Steps the price by the stock's tick. An empty box is seeded instead of stepped: buy
        /// takes the sale price and sell takes the buy price, then the current price, then
        /// oldTradePrice, each tried only while the result is still empty. Nothing happens without
        /// a stock.
        /// </summary>
        private void numericUpDown_OrderPrice_ValueChanged(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版委托价格上下变动操作");
                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;
                if ((numericUpDown != null) && (this.stock != null)) {
                    ZDTextBoxBack textBox = this.textBox_OrderPrice;
                    if (string.IsNullOrEmpty(textBox.Text)) {
                        if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                            textBox.Text = GlobalFunctions.getMarketHideData(this.stock.salePrice);
                        } else {
                            textBox.Text = GlobalFunctions.getMarketHideData(this.stock.buyPrice);
                        }
                        if (string.IsNullOrEmpty(textBox.Text)) {
                            textBox.Text = GlobalFunctions.getMarketHideData(this.stock.currPrice);
                        }
                        if (string.IsNullOrEmpty(textBox.Text)) {
                            textBox.Text = GlobalFunctions.getMarketHideData(this.stock.oldTradePrice);
                        }
                    } else {
                        // The tick rule comes from getUpperTickStockHK for the current price. The
                        // direction comes from comparing the control's Value with its parsed Text.
                        // For example, price 10.00 with FUpperTick 0.01 and FDotNum 2 becomes
                        // 10.01 going up and 9.99 going down. With no rule found, the price stays
                        // as it is.
                        decimal price = GlobalFunctions.PaseDecimal(textBox.Text);
                        UpperTick upperTickStockHK = this.stock.getUpperTickStockHK(price, true);
                        if (upperTickStockHK != null) {
                            int dpLimit = GlobalFunctions.PaseInt(upperTickStockHK.FDotNum);
                            if (numericUpDown.Value > GlobalFunctions.PaseDecimal(numericUpDown.Text)) {
                                textBox.Text = GlobalFunctions.getFormatMoney((price + GlobalFunctions.PaseDecimal(upperTickStockHK.FUpperTick)).ToString(), dpLimit);
                            } else {
                                textBox.Text = GlobalFunctions.getFormatMoney((price - GlobalFunctions.PaseDecimal(upperTickStockHK.FUpperTick)).ToString(), dpLimit);
                            }
                            // A step that reaches 0 clears the box rather than showing a zero
                            // price.
                            if (GlobalFunctions.PaseDecimal(textBox.Text) == 0M) {
                                textBox.Text = "";
                            }
                        }
                    }
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Validates and sends a login request. The checks run in order: user, password,
        /// registration through StockCNRegister, the user not already listed for this user type,
        /// and save-password only together with save-user. Each failure shows a red message.
        /// Success stores the user name and type globally and raises SystemLogin; the result
        /// returns later through SendInfoToFrom as LoginOk or LoginFail.
        /// </summary>
        private void button_Login_Click(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版登录按钮操作");
                // Set before validation, so even a failed click swallows the next Enter or Tab in
                // the user and password boxes.
                this.clickFlag = true;
                string txtByKey = "";
                this.label_Msg.Text = "";
                if (this.cmb_userId.Text.Trim() == "") {
                    txtByKey = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_UserEmpty", null);
                    this.showFailMsg(txtByKey);
                    this.cmb_userId.Focus();
                } else if (this.textBox_pwd.Text.Trim() == "") {
                    txtByKey = GlobalFunctions.getTxtByKey("FormLogin_LoginFail_PwdEmpty", null);
                    this.showFailMsg(txtByKey);
                    this.textBox_pwd.Focus();
                } else if (!GlobalFunctions.StockCNRegister()) {
                    txtByKey = "沪深股票交易注册失败，请检查网络！";
                    this.showFailMsg(txtByKey);
                } else {
                    // The logged-in-user file is re-read on every attempt. Any non-empty entry
                    // under the user-type section for this user id blocks the login.
                    GlobalValues.LoginedUserConfig = GlobalFunctions.getIniFileContent(GlobalValues.LoginedUserFile, false);
                    if (!string.IsNullOrEmpty(GlobalFunctions.getIniValueFromDic(FormTradeStockCN.userType, this.cmb_userId.Text.Trim(), GlobalValues.LoginedUserConfig))) {
                        txtByKey = GlobalFunctions.getTxtByKey("Msg_Content_100359", null);
                        this.showFailMsg(txtByKey);
                        this.cmb_userId.Focus();
                    } else if (this.checkBox_SavePwd.Checked && !this.checkBox_SaveUser.Checked) {
                        txtByKey = GlobalFunctions.getTxtByKey("Msg_Content_100361", null);
                        this.showFailMsg(txtByKey);
                        this.textBox_pwd.Focus();
                    } else {
                        if (this.checkBox_SaveUser.Checked) {
                            GlobalValues.isSaveUser = true;
                        } else {
                            GlobalValues.isSaveUser = false;
                        }
                        GlobalValues.currentLoginUserName = this.cmb_userId.Text.Trim();
                        GlobalValues.currentLoginType = FormTradeStockCN.userType;
                        InfoData data = new InfoData {
                            InfoType = BaseLib.InfoType.SystemLogin
                        };
                        // todayCanUse is fixed to "C". clientNo, accountNo and code are derived
                        // from the LoginInfo, and the serialised LoginInfo, including the trimmed
                        // password, travels in infoT.
                        NetInfo info = new NetInfo {
                            todayCanUse = "C"
                        };
                        this.info = new LoginInfo {
                            userId = this.cmb_userId.Text.Trim(),
                            userPwd = this.textBox_pwd.Text.Trim(),
                            userType = FormTradeStockCN.userType
                        };
                        info.infoT = this.info.MyToString();
                        info.clientNo = this.info.userType;
                        info.accountNo = this.info.userId;
                        info.code = GlobalFunctions.getLoginCodeByUserType(this.info.userType);
                        data.Info = info;
                        this.InfoHandler(this, new BaseLib.InfoEvent(data));
                    }
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Each of these mouse-up handlers just places the order for its side. They are not wired
        /// in InitializeComponent, where the buttons use their Click handlers.
        /// </summary>
        private void panel_buttonBuy_MouseUp(object sender, MouseEventArgs e) {
            try {
                this.DoOrderBuy();
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }

        private void panel_buttonSale_MouseUp(object sender, MouseEventArgs e) {
            try {
                this.DoOrderSale();
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        private void label_buy_MouseUp(object sender, MouseEventArgs e) {
            try {
                this.DoOrderBuy();
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        private void label_buyPrice_MouseUp(object sender, MouseEventArgs e) {
            try {
                this.DoOrderBuy();
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        private void label_lineBuy_MouseUp(object sender, MouseEventArgs e) {
            try {
                this.DoOrderBuy();
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        private void label_sale_MouseUp(object sender, MouseEventArgs e) {
            try {
                this.DoOrderSale();
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        private void label_salePrice_MouseUp(object sender, MouseEventArgs e) {
            try {
                this.DoOrderSale();
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        private void label_lineSale_MouseUp(object sender, MouseEventArgs e) {
            try {
                this.DoOrderSale();
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Persists the follow-price choice to the config as "1" or "0" with the trailing true
        /// flag, then refreshes the price at once.
        /// </summary>
        private void checkBox_FollowPrice_CheckedChanged(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版跟价选择操作");
                GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", this.checkBox_FollowPrice.Checked ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                this.updateFollowPrice();
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Quick-order mode locks the manual entry fields and buttons and shows the multiplier
        /// panel; leaving the mode reverses that. Combos and spinners become read-only while text
        /// boxes and buttons are disabled. Callers that set Checked from code must call this
        /// handler themselves.
        /// </summary>
        private void checkBox_quick_order_stockCN_Click(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版快速下单选择操作");
                bool isQuickOrder = this.checkBox_quick_order_stockCN.Checked;
                this.comboBox_exchange.ReadOnly = isQuickOrder;
                this.zdTextBox_StockCNCode.Enabled = !isQuickOrder;
                this.textBox_direct.Enabled = !isQuickOrder;
                this.comboBox_OrderType_StockCN_Buy.ReadOnly = isQuickOrder;
                this.textBox_OrderPrice.Enabled = !isQuickOrder;
                this.numericUpDown_OrderPrice.ReadOnly = isQuickOrder;
                this.textBox_orderQuantity.Enabled = !isQuickOrder;
                this.numericUpDown_orderQuantity.ReadOnly = isQuickOrder;
                this.zdButton_buy.Enabled = !isQuickOrder;
                this.zdButton_sale.Enabled = !isQuickOrder;
                this.panel_quickorder_num.Visible = isQuickOrder;
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Save-password requires save-user: unchecking save-user also unchecks and disables
        /// save-password.
        /// </summary>
        private void checkBox_SaveUser_CheckedChanged(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版保存用户名选择操作");
                if (this.checkBox_SaveUser.Checked) {
                    this.checkBox_SavePwd.Enabled = true;
                } else {
                    this.checkBox_SavePwd.Enabled = false;
                    this.checkBox_SavePwd.Checked = false;
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Fills the order from a clicked quote level. BuyOrSale 0 means buy and any other value
        /// means sell. Asterisks are removed from the price, and the quantity comes from
        /// getDefaultOrderNumber for the chosen side with the current quantity passed in. A null
        /// fiveInfo throws and is logged.
        /// </summary>
        public void fillFiveOrderData(BaseLib.PopupInfo fiveInfo) {
            try {
                if (fiveInfo.BuyOrSale == 0) {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
                } else {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    this.textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                this.textBox_OrderPrice.Text = fiveInfo.price.Replace("*", "");
                if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                    this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(this.stock, "1", this.textBox_orderQuantity.Text, true, false));
                } else {
                    this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(this.stock, "2", this.textBox_orderQuantity.Text, true, false));
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        public void fillFiveOrderDataPic(string fiveInfo) {
            try {
                if ((this.stock != null) && !string.IsNullOrEmpty(fiveInfo)) {
                    string[] strArray = fiveInfo.Split(new char[] { '@' });
                    if (((strArray.Length == 4) && (strArray[1].Length == 2)) && (strArray[3] == this.stock.code)) {
                        if (strArray[1].Substring(0, 1) == "2") {
                            this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                            this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
                        } else {
                            this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                            this.textBox_direct.ForeColor = GlobalValues.saleForeColor;
                        }
                        this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(strArray[2]);
                        if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                            this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(this.stock, "1", this.textBox_orderQuantity.Text, true, false));
                        } else {
                            this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(this.stock, "2", this.textBox_orderQuantity.Text, true, false));
                        }
                    }
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Fills the whole order from the current stock: the exchange, then the code and name only
        /// if known in ContractDataDicStockCN, then the direction, the first order type, the price,
        /// and the quantity when changeflag is set. It ends with the max-volume refresh.
        /// </summary>
        public void fillOrderData() {
            try {
                if (this.stock != null) {
                    BaseLib.Bean.JiaoYiSuoInfo info = (from p in GlobalValues.ExchangeStockList
                                                       where p.code == this.stock.jiaoyisuo
                                                       select p).FirstOrDefault<BaseLib.Bean.JiaoYiSuoInfo>();
                    if (info != null) {
                        this.comboBox_exchange.SelectedItem = info;
                    }
                    // The code box is filled from commodityNo, but the name depends on code being
                    // a key. A stock can therefore show a code without a name, or a name without
                    // the code.
                    if (GlobalValues.ContractDataDicStockCN.ContainsKey(this.stock.commodityNo)) {
                        this.zdTextBox_StockCNCode.Text = this.stock.commodityNo;
                    }
                    if (GlobalValues.ContractDataDicStockCN.ContainsKey(this.stock.code)) {
                        this.textBox_StockHK_Name.Text = this.stock.name;
                    }
                    GlobalFunctions.fillDirect(this.textBox_direct);
                    this.comboBox_OrderType_StockCN_Buy.SelectedIndex = 0;
                    // The price is cleared whenever the stock code differs from oldHeyue, before
                    // fillOrderPrice writes a fresh one.
                    if (this.oldHeyue != this.stock.code) {
                        this.textBox_OrderPrice.Text = "";
                    }
                    this.fillOrderPrice();
                    // The default quantity is recomputed only after the commodity combo changed.
                    // Either way the flag is cleared, so later fills keep the user's quantity.
                    if (this.changeflag) {
                        if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                            this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(this.stock, "1", this.textBox_orderQuantity.Text, false, false));
                        } else {
                            this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(GlobalFunctions.getDefaultOrderNumber(this.stock, "2", this.textBox_orderQuantity.Text, false, false));
                        }
                        this.changeflag = false;
                    } else {
                        this.changeflag = false;
                    }
                    this.updateMaxOrderQuantity();
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Fills the price only when the selected order type's value is "1".
        /// common_order_default_orderPrice "1" uses the last price, "2" the opposite best price
        /// (sale for buy), "3" the same-side best price (buy for buy), and "4" leaves the box
        /// unchanged. Any other value behaves like "2". A null SelectedValue throws and is logged.
        /// </summary>
        private void fillOrderPrice() {
            try {
                if (this.stock != null) {
                    if ((this.comboBox_OrderType_StockCN_Buy.SelectedValue).ToString() == "1") {
                        string iniValueFromDic = GlobalFunctions.getIniValueFromDic("common", "common_order_default_orderPrice", GlobalValues.SelfParamSetConfig);
                        if (iniValueFromDic == "1") {
                            this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(this.stock.currPrice);
                        } else if (iniValueFromDic == "2") {
                            if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                                this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(this.stock.salePrice);
                            } else {
                                this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(this.stock.buyPrice);
                            }
                        } else if (iniValueFromDic == "3") {
                            if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                                this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(this.stock.buyPrice);
                            } else {
                                this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(this.stock.salePrice);
                            }
                        } else if (iniValueFromDic != "4") {
                            if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                                this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(this.stock.salePrice);
                            } else {
                                this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(this.stock.buyPrice);
                            }
                        }
                    } else if (this.oldHeyue != this.stock.code) {
                        this.textBox_OrderPrice.Text = "";
                    }
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Prefills an order that closes the given position. It switches the stock if needed, fills
        /// the code from the contract lookup and the name, and picks the opposite direction: a buy
        /// holding becomes a sell. It sets the default order type and uses the position's tradable
        /// volume as the quantity. A null position does nothing.
        /// </summary>
        public void FillHold(HoldInfoDispStockHK chicang) {
            try {
                if (chicang != null) {
                    if ((this.stock == null) || (this.stock.code != chicang.FCommodityNo)) {
                        this.stock = GlobalFunctions.getStockInfoStockHK(chicang.FCommodityNo);
                    }
                    if (this.stock.jiaoyisuo != null) {
                        this.comboBox_exchange.SelectedItem = this.stock.jiaoyisuo;
                    }
                    CommonClassLib.ContractStockHK contractInfoStockCN = GlobalFunctions.getContractInfoStockCN(this.stock.code);
                    this.zdTextBox_StockCNCode.Text = contractInfoStockCN.FCommodityNo;
                    this.textBox_StockHK_Name.Text = this.stock.name;
                    if (chicang.FDirect == GlobalConstants.HOLD_DIRECTORY_BUY) {
                        this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                        this.textBox_direct.ForeColor = GlobalValues.saleForeColor;
                    } else {
                        this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                        this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
                    }
                    GlobalFunctions.setOrderTypeDefaultSelectedStockCN(this.comboBox_OrderType_StockCN_Buy);
                    this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(chicang.FCanTradeVol);
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        private void FormLoginPanel_button_Login_Click(object sender, EventArgs e) {
            this.button_Login_Click(null, null);
        }
        /// <summary>
        /// Selects the history entry whose userId equals the typed text. If none matches, the
        /// password and both save boxes are cleared, so a remembered password never stays filled
        /// for a different user.
        /// </summary>
        private void cmb_userId_Leave(object sender, EventArgs e) {
            try {
                for (int i = 0; i < this.cmb_userId.Items.Count; i++) {
                    HistoryLoginInfo info = this.cmb_userId.Items[i] as HistoryLoginInfo;
                    if (this.cmb_userId.Text == info.userId) {
                        this.cmb_userId.SelectedIndex = i;
                        break;
                    }
                }
                if (this.cmb_userId.SelectedIndex < 0) {
                    this.textBox_pwd.Text = null;
                    this.checkBox_SaveUser.Checked = false;
                    this.checkBox_SavePwd.Checked = false;
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// In history entries the flag "0" means saved. A saved password is filled in and its box
        /// checked; otherwise the password is cleared and focused for entry.
        /// </summary>
        private void cmb_userId_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版选择历史记录用户名操作");
                HistoryLoginInfo info = this.cmb_userId.SelectedItem as HistoryLoginInfo;
                if (info != null) {
                    if (info.isSaveUserFlag == "0") {
                        this.checkBox_SaveUser.Checked = true;
                    } else {
                        this.checkBox_SaveUser.Checked = false;
                    }
                    if (info.isSavePwdFlag == "0") {
                        this.textBox_pwd.Text = info.userPwd;
                        this.checkBox_SavePwd.Checked = true;
                    } else {
                        this.textBox_pwd.Text = null;
                        this.checkBox_SavePwd.Checked = false;
                        this.textBox_pwd.Focus();
                    }
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Swallows every character so the direction can only be changed by double-click, the arrow
        /// keys or 1 and 2.
        /// </summary>
        private void textBox_direct_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = true;
        }
        /// <summary>
        /// Up or Down toggles the side, 1 on either keyboard row sets buy, and 2 sets sell. Other
        /// keys change nothing.
        /// </summary>
        private void textBox_direct_KeyUp(object sender, KeyEventArgs e) {
            try {
                if ((e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Down)) {
                    this.textBox_direct_MouseDoubleClick(null, null);
                } else if ((e.KeyCode == Keys.D1) || (e.KeyCode == Keys.NumPad1)) {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
                } else if ((e.KeyCode == Keys.D2) || (e.KeyCode == Keys.NumPad2)) {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    this.textBox_direct.ForeColor = GlobalValues.saleForeColor;
                }
                e.Handled = true;
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Toggles between buy and sell and sets buy when the box is empty. Text matching neither
        /// constant is left unchanged. initData calls it with null arguments to set the initial buy
        /// side.
        /// </summary>
        private void textBox_direct_MouseDoubleClick(object sender, MouseEventArgs e) {
            try {
                GlobalFunctions.logOperation("国内股票交易窗体老版买/卖方向双击操作");
                if (string.IsNullOrEmpty(this.textBox_direct.Text)) {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
                } else if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_SALE;
                    this.textBox_direct.ForeColor = GlobalValues.saleForeColor;
                } else if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE) {
                    this.textBox_direct.Text = GlobalConstants.TRADE_BUYSALE_BUY;
                    this.textBox_direct.ForeColor = GlobalValues.buyForeColor;
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Any direction change re-runs follow-price, so the price switches to the opposite best
        /// price for the new side.
        /// </summary>
        private void textBox_direct_TextChanged(object sender, EventArgs e) {
            try {
                this.updateFollowPrice();
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }

        private void textBox_direct_UserControlValueChanged(object sender, ZDTextBoxBack.TextChangeEventArgs e) {
            try {
                this.updateFollowPrice();
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Removes separators on entry so the user edits the plain number. The leave handler
        /// formats it again.
        /// </summary>
        private void textBox_orderQuantity_Enter(object sender, EventArgs e) {
            try {
                this.textBox_orderQuantity.Text = this.textBox_orderQuantity.Text.Replace(",", "");
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Reformats on leave and clears the preview label when the formatted text has no comma,
        /// that is when no grouping was added.
        /// </summary>
        private void textBox_orderQuantity_Leave(object sender, EventArgs e) {
            try {
                this.textBox_orderQuantity.Text = GlobalFunctions.getTextFomatting(this.textBox_orderQuantity.Text);
                if (this.textBox_orderQuantity.Text.IndexOf(",") < 0) {
                    this.label_orderQty.Text = "";
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// While the box is focused and holds more than three unformatted characters, the label
        /// shows a formatted preview. For example, typing "12000" shows the formatted value beside
        /// the box, while text that already contains a comma clears it.
        /// </summary>
        private void textBox_orderQuantity_UserControlValueChanged(object sender, ZDTextBoxBack.TextChangeEventArgs e) {
            try {
                if (this.textBox_orderQuantity.Text.IndexOf(",") >= 0) {
                    this.label_orderQty.Text = "";
                } else if (this.textBox_orderQuantity.Focused && (this.textBox_orderQuantity.Text.Length > 3)) {
                    this.label_orderQty.Text = GlobalFunctions.getTextFomatting(this.textBox_orderQuantity.Text);
                } else {
                    this.label_orderQty.Text = "";
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Applies follow-price on the UI thread. Then, when autofill is "1" and the price is still
        /// empty, the default price rule fills it. Market updates from other threads reach the
        /// controls this way.
        /// </summary>
        private void updateFollowPrice() {
            try {
                if (base.InvokeRequired) {
                    base.Invoke(new Action(delegate() {
                        this.updateFollowPriceReal();
                        if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1" && (this.textBox_OrderPrice.Text == "")) {
                            this.fillOrderPrice();
                        }
                    }));
                } else {
                    this.updateFollowPriceReal();
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1" && (this.textBox_OrderPrice.Text == "")) {
                        this.fillOrderPrice();
                    }
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Only acts with follow-price checked and a stock set. Buy tracks the stock's sale price
        /// and sell tracks its buy price, both rendered by getMarketHideData.
        /// </summary>
        private void updateFollowPriceReal() {
            try {
                if (this.stock != null) {
                    if ((this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) && this.checkBox_FollowPrice.Checked) {
                        this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(this.stock.salePrice);
                    } else if ((this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_SALE) && this.checkBox_FollowPrice.Checked) {
                        this.textBox_OrderPrice.Text = GlobalFunctions.getMarketHideData(this.stock.buyPrice);
                    }
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        private void Basetimer_Tick(object sender, EventArgs e) {
            try {
                this.updateMaxOrderQuantity();
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Refreshes only when both stock and market data exist and the stock's displayFlag is set.
        /// The marketData values are not read; the quote fields on the stock itself are used.
        /// </summary>
        public void updateMarketPrice(StockInfo stockInfo, MarketInfo marketData) {
            try {
                if ((stockInfo != null) && ((marketData != null) && stockInfo.displayFlag)) {
                    this.updateFollowPrice();
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Only computed when PackageTypeStockHK is "1" and a stock is set, using the current price
        /// and quantity without separators. The buy label is blanked for results of 0 or less, but
        /// the sell label always shows its value, including 0.
        /// </summary>
        public void updateMaxOrderQuantity() {
            try {
                if ((this.stock != null) && (GlobalValues.PackageTypeStockHK == "1")) {
                    long calMaxOrderQuantityStockHK = GlobalFunctions.calMaxOrderQuantityStockHK(this.stock, BuySellDirection.Buy, this.textBox_OrderPrice.Text, this.textBox_orderQuantity.Text.Replace(",", ""), "1");
                    if (calMaxOrderQuantityStockHK > 0L) {
                        this.lbl_BuyMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_BuyMaxVol", null) + calMaxOrderQuantityStockHK;
                    } else {
                        this.lbl_BuyMaxVol.Text = "";
                    }
                    calMaxOrderQuantityStockHK = GlobalFunctions.calMaxOrderQuantityStockHK(this.stock, BuySellDirection.Sell, this.textBox_OrderPrice.Text, this.textBox_orderQuantity.Text.Replace(",", ""), "1");
                    this.lbl_SaleMaxVol.Text = GlobalFunctions.getTxtByKey("panel_trade_btn_lbl_SaleMaxVol", null) + calMaxOrderQuantityStockHK;
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Runs when the window is activated with linkage on, unless it is a floating pane that is
        /// neither active content nor activated. In trade model 2 it claims the active trade-form
        /// slot and synchronises the other forms. If the globally selected stock differs from this
        /// form's stock, it switches to it.
        /// </summary>
        public void WindowActived() {
            try {
                if (GlobalValues.linkageFlag && (!base.IsFloat || ReferenceEquals(base.FloatPane.ActiveContent, this) || base.IsActivated)) {
                    this.Focus();
                    if (GlobalValues.CurrentTradeModel == 2) {
                        GlobalValues.activedTradeFormKey = this.GetFromKey();
                        GlobalValues.FormTradeStockCN = this;
                        this.SynchroForm();
                    }
                    if (!ReferenceEquals(this.stock, GlobalValues.currSelectedStockInfo) && (GlobalValues.currSelectedStockInfo != null)) {
                        this.initDataByCode(GlobalValues.currSelectedStockInfo.code);
                    }
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// needSynForm is cleared while the event is raised, so a form reacting to the sync cannot
        /// start another one. It is set back afterwards, and also in the catch, so one failure does
        /// not block later syncs.
        /// </summary>
        public void SynchroForm() {
            try {
                if ((GlobalValues.linkageFlag && (this.InfoHandler != null)) && GlobalValues.needSynForm) {
                    GlobalValues.needSynForm = false;
                    InfoData data = new InfoData {
                        InfoType = InfoType.Common_SynchroForm,
                        Info = this.GetFromKey()
                    };
                    this.InfoHandler(this, new BaseLib.InfoEvent(data));
                    GlobalValues.needSynForm = true;
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
                GlobalValues.needSynForm = true;
            }
        }
        /// <summary>
        /// Uses the same guard pattern as SynchroForm, with needSynMarketInfo, while broadcasting
        /// the globally selected stock.
        /// </summary>
        public void SynchroStockInfo() {
            try {
                if ((GlobalValues.linkageFlag && (this.InfoHandler != null)) && GlobalValues.needSynMarketInfo) {
                    GlobalValues.needSynMarketInfo = false;
                    InfoData data = new InfoData {
                        InfoType = InfoType.Common_SynchroStockInfo,
                        Info = GlobalValues.currSelectedStockInfo
                    };
                    this.InfoHandler(this, new BaseLib.InfoEvent(data));
                    GlobalValues.needSynMarketInfo = true;
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
                GlobalValues.needSynMarketInfo = true;
            }
        }
        /// <summary>
        /// Makes a code the global selection and tells other forms about it. This happens only for
        /// a known StockCN stock, with a listener attached, that is not already selected, and stock
        /// sync runs first. The max-volume labels refresh for any non-empty code, even when nothing
        /// was broadcast.
        /// </summary>
        private void initDataByCode(string code) {
            try {
                if (!string.IsNullOrEmpty(code)) {
                    StockInfo stockInfoStockHK = GlobalFunctions.getStockInfoStockHK(code);
                    if (((stockInfoStockHK != null) && (stockInfoStockHK.MarketType == GlobalConstants.MarketType_StockCN)) && ((this.InfoHandler != null) && !ReferenceEquals(stockInfoStockHK, GlobalValues.currSelectedStockInfo))) {
                        GlobalValues.currSelectedStockInfo = stockInfoStockHK;
                        this.SynchroStockInfo();
                        InfoData data = new InfoData {
                            InfoType = InfoType.SelectMarket_Send_StockInfo,
                            Info = stockInfoStockHK
                        };
                        this.InfoHandler(this, new BaseLib.InfoEvent(data));
                    }
                    this.updateMaxOrderQuantity();
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Asks every loaded search form to refresh its tabs, dispatching on each form's key to the
        /// matching search form type. Keys with no branch are skipped.
        /// </summary>
        public void changeSearchTabDisplay() {
            try {
                foreach (KeyValuePair<int, FormInterface> pair in GlobalValues.LoadFormList) {
                    if (pair.Value.GetFromKey() == 0x3ec) {
                        (pair.Value as search.FormSearchOrder).changeTabDisplay();
                    } else if (pair.Value.GetFromKey() == 0x3ed) {
                        (pair.Value as search.FormSearchGuaDan).changeTabDisplay();
                    } else if (pair.Value.GetFromKey() == 0x3ee) {
                        (pair.Value as search.FormSearchFill).changeTabDisplay();
                    } else if (pair.Value.GetFromKey() == 0x3ef) {
                        (pair.Value as search.FormSearchHold).changeTabDisplay();
                    } else if (pair.Value.GetFromKey() == 0x3f0) {
                        (pair.Value as search.FormSearchAccount).changeTabDisplay();
                    }
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// A multiplier that parses to 0 is reset to "1" on leave, so quick orders never start from
        /// zero.
        /// </summary>
        private void textBox_quickorder_rate_Leave(object sender, EventArgs e) {
            try {
                ZDTextBoxBack back = this.textBox_quickorder_rate;
                if (GlobalFunctions.PaseInt(back.Text) == 0) {
                    back.Text = "1";
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        private void zdButton_buy_Click(object sender, EventArgs e) {
            try {
                this.DoOrderBuy();
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        private void zdButton_sale_Click(object sender, EventArgs e) {
            try {
                this.DoOrderSale();
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Selects the whole code on entry so typing replaces it.
        /// </summary>
        private void zdTextBox_StockCNCode_Enter(object sender, EventArgs e) {
            try {
                if (this.zdTextBox_StockCNCode.Text.Length > 0) {
                    this.zdTextBox_StockCNCode.textBox.Select(0, this.zdTextBox_StockCNCode.Text.Length);
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Replaces the typed text with the popup's selected entry, then validates it by an exact,
        /// case-sensitive key match in ContractDataDicStockCN. A changed unknown code shows a
        /// message and takes focus back. Validation is skipped while the contract dictionary is
        /// null or empty.
        /// </summary>
        private void zdTextBox_StockCNCode_Leave(object sender, EventArgs e) {
            try {
                if (!string.IsNullOrEmpty(this.zdTextBox_StockCNCode.Text)) {
                    this.zdTextBox_StockCNCode.Text = this.zdTextBox_StockCNCode.textBox.getSelectedItemText();
                }
                if (!string.IsNullOrEmpty(this.newText)) {
                    if (((this.oldText != this.newText) && (GlobalValues.ContractDataDicStockCN != null)) && (GlobalValues.ContractDataDicStockCN.Count > 0)) {
                        if (string.IsNullOrEmpty((from p in GlobalValues.ContractDataDicStockCN
                                                  where p.Key == this.zdTextBox_StockCNCode.Text
                                                  select p).FirstOrDefault<KeyValuePair<string, ContractStockHK>>().Key)) {
                            MessageBox.Show("输入的证券代码不正确！");
                            this.zdTextBox_StockCNCode.Focus();
                        }
                    }
                } else if ((!string.IsNullOrEmpty(this.oldText) && (GlobalValues.ContractDataDicStockCN != null)) && (GlobalValues.ContractDataDicStockCN.Count > 0)) {
                    if (string.IsNullOrEmpty((from p in GlobalValues.ContractDataDicStockCN
                                              where p.Key == this.zdTextBox_StockCNCode.Text
                                              select p).FirstOrDefault<KeyValuePair<string, ContractStockHK>>().Key)) {
                        MessageBox.Show("输入的证券代码不正确！");
                        this.zdTextBox_StockCNCode.Focus();
                    }
                }
                // Recorded as newText after validation, including an invalid code, for the Enter
                // handling in FormTradeStockCNOld_KeyDown to compare later.
                this.newText = this.zdTextBox_StockCNCode.Text;
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Cuts a "code：name" entry down to the code at the full-width colon; a colon at position 0
        /// is kept. A code naming a different stock becomes the current stock, is bound to the
        /// price and quantity boxes, and is broadcast through initDataByCode. Any known code
        /// updates the name label, and an unknown one clears it.
        /// </summary>
        private void zdTextBox_StockCNCode_UserControlValueChanged(object sender, ZDTextBox.TextChangeEventArgs e) {
            try {
                string stockCode = this.zdTextBox_StockCNCode.Text;
                if (stockCode.IndexOf("：") > 0) {
                    stockCode = stockCode.Substring(0, stockCode.IndexOf("："));
                }
                StockInfo stockInfoStockHK = GlobalFunctions.getStockInfoStockHK(stockCode);
                if ((stockInfoStockHK != null) && !ReferenceEquals(stockInfoStockHK, this.stock)) {
                    this.textBox_StockHK_Name.Text = stockInfoStockHK.name;
                    this.stock = stockInfoStockHK;
                    this.textBox_OrderPrice.stockInfo = this.stock;
                    this.textBox_orderQuantity.stockInfo = this.stock;
                    this.initDataByCode(stockInfoStockHK.code);
                } else if (stockInfoStockHK != null) {
                    this.textBox_StockHK_Name.Text = stockInfoStockHK.name;
                } else {
                    this.textBox_StockHK_Name.Text = string.Empty;
                }
                // Writing the stripped code back keeps the box free of the name part. The same
                // value is recorded as oldText for the Enter handling.
                this.zdTextBox_StockCNCode.Text = stockCode;
                this.oldText = this.zdTextBox_StockCNCode.Text;
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Only the first order type takes a price. Any other selection clears the price, and the
        /// first fills the opposite best price raw, without getMarketHideData. The max-volume
        /// labels are refreshed with the new price.
        /// </summary>
        private void comboBox_OrderType_StockCN_Buy_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                if (this.comboBox_OrderType_StockCN_Buy.SelectedIndex != 0) {
                    this.textBox_OrderPrice.Text = "";
                } else if (this.stock != null) {
                    if (this.textBox_direct.Text == GlobalConstants.TRADE_BUYSALE_BUY) {
                        this.textBox_OrderPrice.Text = this.stock.salePrice;
                    } else {
                        this.textBox_OrderPrice.Text = this.stock.buyPrice;
                    }
                }
                this.updateMaxOrderQuantity();
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }
        /// <summary>
        /// Forwards the menu's sender unchanged as Common_SwitchSynchroForm, only when a listener
        /// is attached.
        /// </summary>
        private void switchMenu1_MenuItemClick(object sender, BaseLib.InfoEvent e) {
            if (this.InfoHandler != null) {
                InfoData data = new InfoData {
                    Info = sender,
                    InfoType = InfoType.Common_SwitchSynchroForm
                };
                this.InfoHandler(this, new BaseLib.InfoEvent(data));
            }
        }
        /// <summary>
        /// Detaches any stock from the multiplier box before delegating the step, with the same
        /// arguments the quantity spinner uses.
        /// </summary>
        private void numericUpDown_quickorder_rate_NumericUpDownValueChanged(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("沪深股票交易窗体老版下单量倍数上下变动操作");
                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;
                if (numericUpDown != null) {
                    ZDTextBoxBack back = this.textBox_quickorder_rate;
                    back.stockInfo = null;
                    GlobalFunctions.NumericUpDownValueChangedNumber(back, numericUpDown, 1, false);
                }
            } catch (Exception exception) {
                GlobalFunctions.logException(exception);
            }
        }

        /// <summary>
        /// Disposes designer components only on explicit disposal, then always lets the base class
        /// dispose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and layout. A left switch menu, a top-docked trade panel and a
        /// fill-docked login panel share the form, and showLogin toggles the panels at runtime.
        /// KeyPreview is on so the form's KeyDown sees Enter before the focused control. The
        /// order-type combo is not given a data source here.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(VelnoVik.FormTradeStockCNNew));
            this.panel_trade = new Panel();
            this.panel_trade_btn = new Panel();
            this.zdButton_buy = new ZDButton();
            this.lbl_SaleMaxVol = new Label();
            this.lbl_BuyMaxVol = new Label();
            this.zdButton_sale = new ZDButton();
            this.label_Name = new Label();
            this.FormTradeTable_TradeFutures_Buy = new TableLayoutPanel();
            this.panel_quickorder = new Panel();
            this.panel_quickorder_num = new Panel();
            this.panel_quickorder_rate = new Panel();
            this.numericUpDown_quickorder_rate = new ZDNumericUpDown();
            this.textBox_quickorder_rate = new ZDTextBoxBack();
            this.lbl_Multiple = new Label();
            this.checkBox_quick_order_stockCN = new CheckBox();
            this.lbl_Exit = new LinkLabel();
            this.label_Code = new Label();
            this.label_direct = new Label();
            this.label_orderType_price = new Label();
            this.label_orderPrice = new Label();
            this.panel_OrderQuantity = new Panel();
            this.numericUpDown_orderQuantity = new ZDNumericUpDown();
            this.textBox_orderQuantity = new ZDTextBoxBack();
            this.label_orderQuantity = new Label();
            this.checkBox_FollowPrice = new CheckBox();
            this.label_exchange = new Label();
            this.label_orderQty = new Label();
            this.comboBox_exchange = new ZDComboBoxBack();
            this.textBox_direct = new ZDTextBoxBack();
            this.comboBox_OrderType_StockCN_Buy = new ZDComboBoxBack();
            this.panel_OrderPrice = new Panel();
            this.numericUpDown_OrderPrice = new ZDNumericUpDown();
            this.textBox_OrderPrice = new ZDTextBoxBack();
            this.panel1 = new Panel();
            this.zdTextBox_StockCNCode = new ZDTextBox();
            this.textBox_StockHK_Name = new Label();
            this.comboBox_commondity = new ZDComboBoxBack();
            this.checkBox_SavePwd = new CheckBox();
            this.label_userId = new Label();
            this.label_userPwd = new Label();
            this.label_Msg = new Label();
            this.checkBox_SaveUser = new CheckBox();
            this.lbl_historyClear = new LinkLabel();
            this.textBox_pwd = new ZDTextBoxBack();
            this.cmb_userId = new ZDComboBoxBack();
            this.panel_login = new Panel();
            this.FormLoginPanel_button_Login = new Label();
            this.switchMenu1 = new SwitchMenu();
            this.FormLoginTable = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel3 = new Panel();
            this.panel_trade.SuspendLayout();
            this.panel_trade_btn.SuspendLayout();
            this.FormTradeTable_TradeFutures_Buy.SuspendLayout();
            this.panel_quickorder.SuspendLayout();
            this.panel_quickorder_num.SuspendLayout();
            this.panel_quickorder_rate.SuspendLayout();
            this.panel_OrderQuantity.SuspendLayout();
            this.panel_OrderPrice.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_login.SuspendLayout();
            this.FormLoginTable.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            base.SuspendLayout();
            this.panel_trade.Controls.Add(this.panel_trade_btn);
            this.panel_trade.Controls.Add(this.label_Name);
            this.panel_trade.Controls.Add(this.FormTradeTable_TradeFutures_Buy);
            this.panel_trade.Controls.Add(this.comboBox_commondity);
            this.panel_trade.Dock = DockStyle.Top;
            this.panel_trade.Location = new Point(0x52, 0);
            this.panel_trade.Name = "panel_trade";
            this.panel_trade.Padding = new Padding(0, 4, 0, 0);
            this.panel_trade.Size = new Size(0x1af, 0xfd);
            this.panel_trade.TabIndex = 3;
            this.panel_trade_btn.Controls.Add(this.zdButton_buy);
            this.panel_trade_btn.Controls.Add(this.lbl_SaleMaxVol);
            this.panel_trade_btn.Controls.Add(this.lbl_BuyMaxVol);
            this.panel_trade_btn.Controls.Add(this.zdButton_sale);
            this.panel_trade_btn.Dock = DockStyle.Fill;
            this.panel_trade_btn.Location = new Point(0, 0xaf);
            this.panel_trade_btn.Name = "panel_trade_btn";
            this.panel_trade_btn.Size = new Size(0x1af, 0x4e);
            this.panel_trade_btn.TabIndex = 0x43;
            this.zdButton_buy.alpha = 240;
            this.zdButton_buy.arc = 6;
            this.zdButton_buy.BorderColor = Color.FromArgb(240, Color.Silver);
            this.zdButton_buy.Cursor = Cursors.Hand;
            this.zdButton_buy.Font = new Font("微软雅黑", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.zdButton_buy.Location = new Point(0x16, 4);
            this.zdButton_buy.Name = "zdButton_buy";
            this.zdButton_buy.needDrawXuXian = false;
            this.zdButton_buy.Size = new Size(0x56, 50);
            this.zdButton_buy.TabIndex = 0;
            this.zdButton_buy.Tag = "buy";
            this.zdButton_buy.Text = "买(B)";
            this.zdButton_buy.UseVisualStyleBackColor = true;
            this.zdButton_buy.Click += new EventHandler(this.zdButton_buy_Click);
            this.lbl_SaleMaxVol.Location = new Point(0x81, 0x39);
            this.lbl_SaleMaxVol.Name = "lbl_SaleMaxVol";
            this.lbl_SaleMaxVol.Size = new Size(0x58, 12);
            this.lbl_SaleMaxVol.TabIndex = 0x1b;
            this.lbl_SaleMaxVol.Text = "label3";
            this.lbl_SaleMaxVol.TextAlign = ContentAlignment.TopCenter;
            this.lbl_BuyMaxVol.Location = new Point(6, 0x39);
            this.lbl_BuyMaxVol.Name = "lbl_BuyMaxVol";
            this.lbl_BuyMaxVol.Size = new Size(0x7a, 12);
            this.lbl_BuyMaxVol.TabIndex = 0x1a;
            this.lbl_BuyMaxVol.Text = "label2";
            this.lbl_BuyMaxVol.TextAlign = ContentAlignment.TopCenter;
            this.zdButton_sale.alpha = 240;
            this.zdButton_sale.arc = 6;
            this.zdButton_sale.BorderColor = Color.FromArgb(240, Color.Silver);
            this.zdButton_sale.Cursor = Cursors.Hand;
            this.zdButton_sale.Font = new Font("微软雅黑", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.zdButton_sale.Location = new Point(0x83, 4);
            this.zdButton_sale.Name = "zdButton_sale";
            this.zdButton_sale.needDrawXuXian = false;
            this.zdButton_sale.Size = new Size(0x56, 50);
            this.zdButton_sale.TabIndex = 0;
            this.zdButton_sale.Tag = "sale";
            this.zdButton_sale.Text = "卖(S)";
            this.zdButton_sale.UseVisualStyleBackColor = true;
            this.zdButton_sale.Click += new EventHandler(this.zdButton_sale_Click);
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new Point(0x12f, 0xbb);
            this.label_Name.Margin = new Padding(3, 0, 0, 0);
            this.label_Name.Name = "label_Name";
            this.label_Name.Padding = new Padding(0, 0, 2, 0);
            this.label_Name.Size = new Size(0x37, 12);
            this.label_Name.TabIndex = 14;
            this.label_Name.Text = "证券名称";
            this.label_Name.TextAlign = ContentAlignment.MiddleRight;
            this.label_Name.Visible = false;
            this.FormTradeTable_TradeFutures_Buy.BackColor = Color.Transparent;
            this.FormTradeTable_TradeFutures_Buy.ColumnCount = 5;
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80f));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 96f));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 84f));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
            this.FormTradeTable_TradeFutures_Buy.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 398f));
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_quickorder, 1, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.lbl_Exit, 0, 0);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_Code, 0, 2);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_direct, 0, 3);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderType_price, 0, 4);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderPrice, 0, 5);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_OrderQuantity, 1, 6);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderQuantity, 0, 6);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.checkBox_FollowPrice, 2, 5);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_exchange, 0, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.label_orderQty, 2, 6);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_exchange, 1, 1);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.textBox_direct, 1, 3);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.comboBox_OrderType_StockCN_Buy, 1, 4);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel_OrderPrice, 1, 5);
            this.FormTradeTable_TradeFutures_Buy.Controls.Add(this.panel1, 1, 2);
            this.FormTradeTable_TradeFutures_Buy.Dock = DockStyle.Top;
            this.FormTradeTable_TradeFutures_Buy.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
            this.FormTradeTable_TradeFutures_Buy.Location = new Point(0, 4);
            this.FormTradeTable_TradeFutures_Buy.Margin = new Padding(0);
            this.FormTradeTable_TradeFutures_Buy.Name = "FormTradeTable_TradeFutures_Buy";
            this.FormTradeTable_TradeFutures_Buy.RowCount = 8;
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            this.FormTradeTable_TradeFutures_Buy.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.FormTradeTable_TradeFutures_Buy.Size = new Size(0x1af, 0xab);
            this.FormTradeTable_TradeFutures_Buy.TabIndex = 9;
            this.FormTradeTable_TradeFutures_Buy.SetColumnSpan(this.panel_quickorder, 2);
            this.panel_quickorder.Controls.Add(this.panel_quickorder_num);
            this.panel_quickorder.Controls.Add(this.checkBox_quick_order_stockCN);
            this.panel_quickorder.Location = new Point(80, 0);
            this.panel_quickorder.Margin = new Padding(0);
            this.panel_quickorder.Name = "panel_quickorder";
            this.panel_quickorder.Size = new Size(0x9d, 0x16);
            this.panel_quickorder.TabIndex = 13;
            this.panel_quickorder_num.Controls.Add(this.panel_quickorder_rate);
            this.panel_quickorder_num.Controls.Add(this.lbl_Multiple);
            this.panel_quickorder_num.Dock = DockStyle.Left;
            this.panel_quickorder_num.Location = new Point(0x4c, 0);
            this.panel_quickorder_num.Margin = new Padding(0);
            this.panel_quickorder_num.Name = "panel_quickorder_num";
            this.panel_quickorder_num.Size = new Size(0x5b, 0x16);
            this.panel_quickorder_num.TabIndex = 0x39;
            this.panel_quickorder_rate.Controls.Add(this.numericUpDown_quickorder_rate);
            this.panel_quickorder_rate.Controls.Add(this.textBox_quickorder_rate);
            this.panel_quickorder_rate.Dock = DockStyle.Fill;
            this.panel_quickorder_rate.Location = new Point(0x1f, 0);
            this.panel_quickorder_rate.Margin = new Padding(0);
            this.panel_quickorder_rate.Name = "panel_quickorder_rate";
            this.panel_quickorder_rate.Size = new Size(60, 0x16);
            this.panel_quickorder_rate.TabIndex = 0x3b;
            this.numericUpDown_quickorder_rate.BackColor = Color.Transparent;
            this.numericUpDown_quickorder_rate.BorderColor = Color.Silver;
            this.numericUpDown_quickorder_rate.ForeColor = Color.Silver;
            this.numericUpDown_quickorder_rate.Location = new Point(0x1b, 0);
            this.numericUpDown_quickorder_rate.Margin = new Padding(0);
            this.numericUpDown_quickorder_rate.Name = "numericUpDown_quickorder_rate";
            this.numericUpDown_quickorder_rate.ReadOnly = false;
            this.numericUpDown_quickorder_rate.Size = new Size(14, 0x16);
            this.numericUpDown_quickorder_rate.TabIndex = 0x15;
            this.numericUpDown_quickorder_rate.Value = new decimal(new int[4]);
            this.numericUpDown_quickorder_rate.NumericUpDownValueChanged += new ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_quickorder_rate_NumericUpDownValueChanged);
            this.textBox_quickorder_rate.BackColor = Color.Black;
            this.textBox_quickorder_rate.BorderColor = Color.Silver;
            this.textBox_quickorder_rate.CanFuShu = false;
            this.textBox_quickorder_rate.ImeMode = ImeMode.Off;
            this.textBox_quickorder_rate.IsIntData = true;
            this.textBox_quickorder_rate.Location = new Point(0, 0);
            this.textBox_quickorder_rate.Margin = new Padding(0);
            this.textBox_quickorder_rate.MinChangedValue = new decimal(new int[4]);
            this.textBox_quickorder_rate.MouseWheelChangeValue = true;
            this.textBox_quickorder_rate.MultiLine = false;
            this.textBox_quickorder_rate.Name = "textBox_quickorder_rate";
            this.textBox_quickorder_rate.needSelectAll = true;
            this.textBox_quickorder_rate.PassworChar = '\0';
            this.textBox_quickorder_rate.ReadOnly = false;
            this.textBox_quickorder_rate.Size = new Size(0x1b, 0x16);
            this.textBox_quickorder_rate.stockInfo = null;
            this.textBox_quickorder_rate.TabIndex = 0x16;
            this.textBox_quickorder_rate.Leave += new EventHandler(this.textBox_quickorder_rate_Leave);
            this.lbl_Multiple.Dock = DockStyle.Left;
            this.lbl_Multiple.Location = new Point(0, 0);
            this.lbl_Multiple.Margin = new Padding(0);
            this.lbl_Multiple.Name = "lbl_Multiple";
            this.lbl_Multiple.Padding = new Padding(0, 0, 0, 4);
            this.lbl_Multiple.Size = new Size(0x1f, 0x16);
            this.lbl_Multiple.TabIndex = 0x2d;
            this.lbl_Multiple.Text = "倍数";
            this.lbl_Multiple.TextAlign = ContentAlignment.MiddleRight;
            this.checkBox_quick_order_stockCN.Dock = DockStyle.Left;
            this.checkBox_quick_order_stockCN.Location = new Point(0, 0);
            this.checkBox_quick_order_stockCN.Name = "checkBox_quick_order_stockCN";
            this.checkBox_quick_order_stockCN.Size = new Size(0x4c, 0x16);
            this.checkBox_quick_order_stockCN.TabIndex = 0x2c;
            this.checkBox_quick_order_stockCN.Text = "快速下单";
            this.checkBox_quick_order_stockCN.UseVisualStyleBackColor = true;
            this.checkBox_quick_order_stockCN.Click += new EventHandler(this.checkBox_quick_order_stockCN_Click);
            this.lbl_Exit.AutoSize = true;
            this.lbl_Exit.LinkColor = Color.Red;
            this.lbl_Exit.Location = new Point(3, 0);
            this.lbl_Exit.Name = "lbl_Exit";
            this.lbl_Exit.Size = new Size(0x35, 12);
            this.lbl_Exit.TabIndex = 14;
            this.lbl_Exit.TabStop = true;
            this.lbl_Exit.Text = "退出交易";
            this.lbl_Exit.MouseClick += new MouseEventHandler(this.lbl_Exit_MouseClick);
            this.label_Code.AutoSize = true;
            this.label_Code.Dock = DockStyle.Fill;
            this.label_Code.Location = new Point(0, 0x30);
            this.label_Code.Margin = new Padding(0);
            this.label_Code.Name = "label_Code";
            this.label_Code.Padding = new Padding(0, 0, 2, 0);
            this.label_Code.Size = new Size(80, 0x18);
            this.label_Code.TabIndex = 0x2d;
            this.label_Code.Text = "证券代码";
            this.label_Code.TextAlign = ContentAlignment.MiddleRight;
            this.label_direct.AutoSize = true;
            this.label_direct.Dock = DockStyle.Fill;
            this.label_direct.Location = new Point(0, 0x48);
            this.label_direct.Margin = new Padding(0);
            this.label_direct.Name = "label_direct";
            this.label_direct.Padding = new Padding(0, 0, 5, 0);
            this.label_direct.Size = new Size(80, 0x18);
            this.label_direct.TabIndex = 0x2e;
            this.label_direct.Text = "买/卖";
            this.label_direct.TextAlign = ContentAlignment.MiddleRight;
            this.label_orderType_price.AutoSize = true;
            this.label_orderType_price.Dock = DockStyle.Fill;
            this.label_orderType_price.Location = new Point(0, 0x60);
            this.label_orderType_price.Margin = new Padding(0);
            this.label_orderType_price.Name = "label_orderType_price";
            this.label_orderType_price.Padding = new Padding(0, 0, 5, 0);
            this.label_orderType_price.Size = new Size(80, 0x18);
            this.label_orderType_price.TabIndex = 0x2f;
            this.label_orderType_price.Text = "报价方式";
            this.label_orderType_price.TextAlign = ContentAlignment.MiddleRight;
            this.label_orderPrice.AutoSize = true;
            this.label_orderPrice.Dock = DockStyle.Fill;
            this.label_orderPrice.Location = new Point(0, 120);
            this.label_orderPrice.Margin = new Padding(0);
            this.label_orderPrice.Name = "label_orderPrice";
            this.label_orderPrice.Padding = new Padding(0, 0, 5, 0);
            this.label_orderPrice.Size = new Size(80, 0x18);
            this.label_orderPrice.TabIndex = 0x30;
            this.label_orderPrice.Text = "委托价格";
            this.label_orderPrice.TextAlign = ContentAlignment.MiddleRight;
            this.panel_OrderQuantity.Controls.Add(this.numericUpDown_orderQuantity);
            this.panel_OrderQuantity.Controls.Add(this.textBox_orderQuantity);
            this.panel_OrderQuantity.Location = new Point(80, 0x90);
            this.panel_OrderQuantity.Margin = new Padding(0);
            this.panel_OrderQuantity.Name = "panel_OrderQuantity";
            this.panel_OrderQuantity.Size = new Size(0x5f, 20);
            this.panel_OrderQuantity.TabIndex = 0x3a;
            this.numericUpDown_orderQuantity.BackColor = Color.Transparent;
            this.numericUpDown_orderQuantity.BorderColor = Color.Silver;
            this.numericUpDown_orderQuantity.Dock = DockStyle.Left;
            this.numericUpDown_orderQuantity.ForeColor = Color.Silver;
            this.numericUpDown_orderQuantity.Location = new Point(80, 0);
            this.numericUpDown_orderQuantity.Margin = new Padding(0);
            this.numericUpDown_orderQuantity.Name = "numericUpDown_orderQuantity";
            this.numericUpDown_orderQuantity.ReadOnly = false;
            this.numericUpDown_orderQuantity.Size = new Size(14, 20);
            this.numericUpDown_orderQuantity.TabIndex = 0x21;
            this.numericUpDown_orderQuantity.Value = new decimal(new int[4]);
            this.numericUpDown_orderQuantity.NumericUpDownValueChanged += new ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_orderQuantity_ValueChanged);
            this.textBox_orderQuantity.BackColor = Color.Black;
            this.textBox_orderQuantity.BorderColor = Color.Silver;
            this.textBox_orderQuantity.CanFuShu = false;
            this.textBox_orderQuantity.Dock = DockStyle.Left;
            this.textBox_orderQuantity.IsIntData = true;
            this.textBox_orderQuantity.Location = new Point(0, 0);
            this.textBox_orderQuantity.Margin = new Padding(0);
            this.textBox_orderQuantity.MinChangedValue = new decimal(new int[4]);
            this.textBox_orderQuantity.MouseWheelChangeValue = false;
            this.textBox_orderQuantity.MultiLine = false;
            this.textBox_orderQuantity.Name = "textBox_orderQuantity";
            this.textBox_orderQuantity.needSelectAll = true;
            this.textBox_orderQuantity.PassworChar = '\0';
            this.textBox_orderQuantity.ReadOnly = false;
            this.textBox_orderQuantity.Size = new Size(80, 20);
            this.textBox_orderQuantity.stockInfo = null;
            this.textBox_orderQuantity.TabIndex = 0x20;
            this.textBox_orderQuantity.UserControlValueChanged += new ZDTextBoxBack.TextBoxChangedHandle(this.textBox_orderQuantity_UserControlValueChanged);
            this.textBox_orderQuantity.Enter += new EventHandler(this.textBox_orderQuantity_Enter);
            this.textBox_orderQuantity.Leave += new EventHandler(this.textBox_orderQuantity_Leave);
            this.label_orderQuantity.AutoSize = true;
            this.label_orderQuantity.Dock = DockStyle.Fill;
            this.label_orderQuantity.Location = new Point(0, 0x90);
            this.label_orderQuantity.Margin = new Padding(0);
            this.label_orderQuantity.Name = "label_orderQuantity";
            this.label_orderQuantity.Padding = new Padding(0, 0, 2, 0);
            this.label_orderQuantity.Size = new Size(80, 0x18);
            this.label_orderQuantity.TabIndex = 0x31;
            this.label_orderQuantity.Text = "委托数量";
            this.label_orderQuantity.TextAlign = ContentAlignment.MiddleRight;
            this.checkBox_FollowPrice.AutoSize = true;
            this.checkBox_FollowPrice.Dock = DockStyle.Left;
            this.checkBox_FollowPrice.Location = new Point(0xb0, 120);
            this.checkBox_FollowPrice.Margin = new Padding(0);
            this.checkBox_FollowPrice.Name = "checkBox_FollowPrice";
            this.checkBox_FollowPrice.Size = new Size(0x30, 0x18);
            this.checkBox_FollowPrice.TabIndex = 0x26;
            this.checkBox_FollowPrice.Text = "跟价";
            this.checkBox_FollowPrice.UseVisualStyleBackColor = true;
            this.checkBox_FollowPrice.CheckedChanged += new EventHandler(this.checkBox_FollowPrice_CheckedChanged);
            this.label_exchange.AutoSize = true;
            this.label_exchange.Dock = DockStyle.Fill;
            this.label_exchange.Location = new Point(0, 0x18);
            this.label_exchange.Margin = new Padding(0);
            this.label_exchange.Name = "label_exchange";
            this.label_exchange.Padding = new Padding(0, 0, 2, 0);
            this.label_exchange.Size = new Size(80, 0x18);
            this.label_exchange.TabIndex = 0x22;
            this.label_exchange.Text = "交易所";
            this.label_exchange.TextAlign = ContentAlignment.MiddleRight;
            this.label_orderQty.AutoSize = true;
            this.label_orderQty.Dock = DockStyle.Fill;
            this.label_orderQty.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label_orderQty.Location = new Point(0xb3, 0x90);
            this.label_orderQty.Name = "label_orderQty";
            this.label_orderQty.Size = new Size(0x4e, 0x18);
            this.label_orderQty.TabIndex = 0x48;
            this.label_orderQty.TextAlign = ContentAlignment.MiddleLeft;
            this.comboBox_exchange.arc = 4;
            this.comboBox_exchange.BackColor = Color.White;
            this.comboBox_exchange.Color1 = Color.White;
            this.comboBox_exchange.Color2 = Color.Gainsboro;
            this.comboBox_exchange.Color3 = Color.White;
            this.comboBox_exchange.Color4 = Color.PaleGoldenrod;
            this.comboBox_exchange.ColorBorder = Color.White;
            this.comboBox_exchange.ColorDropButton = Color.White;
            this.comboBox_exchange.DrawMode = DrawMode.Normal;
            this.comboBox_exchange.DropDownHeight = 200;
            this.comboBox_exchange.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_exchange.DropDownWidth = 60;
            this.comboBox_exchange.IsDroppedDown = false;
            this.comboBox_exchange.Location = new Point(80, 0x18);
            this.comboBox_exchange.Margin = new Padding(0);
            this.comboBox_exchange.MaxDropDownItems = 8;
            this.comboBox_exchange.Name = "comboBox_exchange";
            this.comboBox_exchange.ReadOnly = false;
            this.comboBox_exchange.SelectedIndex = -1;
            this.comboBox_exchange.SelectedItem = null;
            this.comboBox_exchange.Size = new Size(60, 0x16);
            this.comboBox_exchange.Soreted = false;
            this.comboBox_exchange.TabIndex = 0x41;
            this.comboBox_exchange.SelectedIndexChanged += new EventHandler(this.comboBox_exchange_SelectedIndexChanged);
            this.textBox_direct.BackColor = Color.Black;
            this.textBox_direct.BorderColor = Color.Silver;
            this.textBox_direct.CanFuShu = false;
            this.textBox_direct.IsIntData = true;
            this.textBox_direct.Location = new Point(80, 0x48);
            this.textBox_direct.Margin = new Padding(0);
            this.textBox_direct.MinChangedValue = new decimal(new int[4]);
            this.textBox_direct.MouseWheelChangeValue = false;
            this.textBox_direct.MultiLine = false;
            this.textBox_direct.Name = "textBox_direct";
            this.textBox_direct.needSelectAll = true;
            this.textBox_direct.PassworChar = '\0';
            this.textBox_direct.ReadOnly = false;
            this.textBox_direct.Size = new Size(0x27, 0x16);
            this.textBox_direct.stockInfo = null;
            this.textBox_direct.TabIndex = 0x44;
            this.textBox_direct.UserControlValueChanged += new ZDTextBoxBack.TextBoxChangedHandle(this.textBox_direct_UserControlValueChanged);
            this.textBox_direct.KeyPress += new KeyPressEventHandler(this.textBox_direct_KeyPress);
            this.textBox_direct.KeyUp += new KeyEventHandler(this.textBox_direct_KeyUp);
            this.textBox_direct.MouseDoubleClick += new MouseEventHandler(this.textBox_direct_MouseDoubleClick);
            this.comboBox_OrderType_StockCN_Buy.arc = 4;
            this.comboBox_OrderType_StockCN_Buy.BackColor = Color.White;
            this.comboBox_OrderType_StockCN_Buy.Color1 = Color.White;
            this.comboBox_OrderType_StockCN_Buy.Color2 = Color.Gainsboro;
            this.comboBox_OrderType_StockCN_Buy.Color3 = Color.White;
            this.comboBox_OrderType_StockCN_Buy.Color4 = Color.PaleGoldenrod;
            this.comboBox_OrderType_StockCN_Buy.ColorBorder = Color.White;
            this.comboBox_OrderType_StockCN_Buy.ColorDropButton = Color.White;
            this.comboBox_OrderType_StockCN_Buy.DrawMode = DrawMode.Normal;
            this.comboBox_OrderType_StockCN_Buy.DropDownHeight = 200;
            this.comboBox_OrderType_StockCN_Buy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_OrderType_StockCN_Buy.DropDownWidth = 0x4f;
            this.comboBox_OrderType_StockCN_Buy.IsDroppedDown = false;
            this.comboBox_OrderType_StockCN_Buy.Location = new Point(80, 0x60);
            this.comboBox_OrderType_StockCN_Buy.Margin = new Padding(0);
            this.comboBox_OrderType_StockCN_Buy.MaxDropDownItems = 8;
            this.comboBox_OrderType_StockCN_Buy.Name = "comboBox_OrderType_StockCN_Buy";
            this.comboBox_OrderType_StockCN_Buy.ReadOnly = false;
            this.comboBox_OrderType_StockCN_Buy.SelectedIndex = -1;
            this.comboBox_OrderType_StockCN_Buy.SelectedItem = null;
            this.comboBox_OrderType_StockCN_Buy.Size = new Size(0x4f, 0x16);
            this.comboBox_OrderType_StockCN_Buy.Soreted = false;
            this.comboBox_OrderType_StockCN_Buy.TabIndex = 0x45;
            this.comboBox_OrderType_StockCN_Buy.SelectedIndexChanged += new EventHandler(this.comboBox_OrderType_StockCN_Buy_SelectedIndexChanged);
            this.panel_OrderPrice.Controls.Add(this.numericUpDown_OrderPrice);
            this.panel_OrderPrice.Controls.Add(this.textBox_OrderPrice);
            this.panel_OrderPrice.Location = new Point(80, 120);
            this.panel_OrderPrice.Margin = new Padding(0);
            this.panel_OrderPrice.Name = "panel_OrderPrice";
            this.panel_OrderPrice.Size = new Size(0x60, 20);
            this.panel_OrderPrice.TabIndex = 0x1e;
            this.numericUpDown_OrderPrice.BackColor = Color.Transparent;
            this.numericUpDown_OrderPrice.BorderColor = Color.Silver;
            this.numericUpDown_OrderPrice.Dock = DockStyle.Left;
            this.numericUpDown_OrderPrice.ForeColor = Color.Silver;
            this.numericUpDown_OrderPrice.Location = new Point(80, 0);
            this.numericUpDown_OrderPrice.Margin = new Padding(0);
            this.numericUpDown_OrderPrice.Name = "numericUpDown_OrderPrice";
            this.numericUpDown_OrderPrice.ReadOnly = false;
            this.numericUpDown_OrderPrice.Size = new Size(14, 20);
            this.numericUpDown_OrderPrice.TabIndex = 0x21;
            this.numericUpDown_OrderPrice.Value = new decimal(new int[4]);
            this.numericUpDown_OrderPrice.NumericUpDownValueChanged += new ZDNumericUpDown.ValueChangedHandle(this.numericUpDown_OrderPrice_ValueChanged);
            this.textBox_OrderPrice.BackColor = Color.Black;
            this.textBox_OrderPrice.BorderColor = Color.Silver;
            this.textBox_OrderPrice.CanFuShu = false;
            this.textBox_OrderPrice.Dock = DockStyle.Left;
            this.textBox_OrderPrice.IsIntData = true;
            this.textBox_OrderPrice.Location = new Point(0, 0);
            this.textBox_OrderPrice.Margin = new Padding(0);
            this.textBox_OrderPrice.MinChangedValue = new decimal(new int[4]);
            this.textBox_OrderPrice.MouseWheelChangeValue = false;
            this.textBox_OrderPrice.MultiLine = false;
            this.textBox_OrderPrice.Name = "textBox_OrderPrice";
            this.textBox_OrderPrice.needSelectAll = false;
            this.textBox_OrderPrice.PassworChar = '\0';
            this.textBox_OrderPrice.ReadOnly = false;
            this.textBox_OrderPrice.Size = new Size(80, 20);
            this.textBox_OrderPrice.stockInfo = null;
            this.textBox_OrderPrice.TabIndex = 0x20;
            this.FormTradeTable_TradeFutures_Buy.SetColumnSpan(this.panel1, 3);
            this.panel1.Controls.Add(this.zdTextBox_StockCNCode);
            this.panel1.Controls.Add(this.textBox_StockHK_Name);
            this.panel1.Location = new Point(80, 0x30);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x116, 0x18);
            this.panel1.TabIndex = 0x49;
            this.zdTextBox_StockCNCode.BackColor = Color.Black;
            this.zdTextBox_StockCNCode.BorderColor = Color.LightSteelBlue;
            this.zdTextBox_StockCNCode.Location = new Point(0, 0);
            this.zdTextBox_StockCNCode.Margin = new Padding(0);
            this.zdTextBox_StockCNCode.Name = "zdTextBox_StockCNCode";
            this.zdTextBox_StockCNCode.needSelectAll = true;
            this.zdTextBox_StockCNCode.PopupWidth = 0x4c;
            this.zdTextBox_StockCNCode.SelectedItemBackColor = SystemColors.Highlight;
            this.zdTextBox_StockCNCode.SelectedItemForeColor = SystemColors.HighlightText;
            this.zdTextBox_StockCNCode.Size = new Size(80, 0x16);
            this.zdTextBox_StockCNCode.TabIndex = 0x47;
            this.zdTextBox_StockCNCode.UserControlValueChanged += new ZDTextBox.TextBoxChangedHandle(this.zdTextBox_StockCNCode_UserControlValueChanged);
            this.zdTextBox_StockCNCode.Enter += new EventHandler(this.zdTextBox_StockCNCode_Enter);
            this.zdTextBox_StockCNCode.Leave += new EventHandler(this.zdTextBox_StockCNCode_Leave);
            this.textBox_StockHK_Name.Location = new Point(0x55, 0);
            this.textBox_StockHK_Name.Margin = new Padding(0, 2, 3, 0);
            this.textBox_StockHK_Name.Name = "textBox_StockHK_Name";
            this.textBox_StockHK_Name.Size = new Size(0xb6, 0x16);
            this.textBox_StockHK_Name.TabIndex = 70;
            this.textBox_StockHK_Name.Text = "textBox_StockHK_Name";
            this.textBox_StockHK_Name.TextAlign = ContentAlignment.MiddleLeft;
            this.comboBox_commondity.arc = 4;
            this.comboBox_commondity.BackColor = Color.White;
            this.comboBox_commondity.Color1 = Color.White;
            this.comboBox_commondity.Color2 = Color.Gainsboro;
            this.comboBox_commondity.Color3 = Color.White;
            this.comboBox_commondity.Color4 = Color.PaleGoldenrod;
            this.comboBox_commondity.ColorBorder = Color.White;
            this.comboBox_commondity.ColorDropButton = Color.White;
            this.comboBox_commondity.DrawMode = DrawMode.Normal;
            this.comboBox_commondity.DropDownHeight = 200;
            this.comboBox_commondity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_commondity.DropDownWidth = 0x4f;
            this.comboBox_commondity.IsDroppedDown = false;
            this.comboBox_commondity.Location = new Point(0x121, 0xce);
            this.comboBox_commondity.Margin = new Padding(0);
            this.comboBox_commondity.MaxDropDownItems = 8;
            this.comboBox_commondity.Name = "comboBox_commondity";
            this.comboBox_commondity.ReadOnly = false;
            this.comboBox_commondity.SelectedIndex = -1;
            this.comboBox_commondity.SelectedItem = null;
            this.comboBox_commondity.Size = new Size(0x4f, 0x16);
            this.comboBox_commondity.Soreted = false;
            this.comboBox_commondity.TabIndex = 0x42;
            this.comboBox_commondity.Visible = false;
            this.comboBox_commondity.SelectedIndexChanged += new EventHandler(this.comboBox_commondity_SelectedIndexChanged);
            this.checkBox_SavePwd.Anchor = AnchorStyles.Left;
            this.checkBox_SavePwd.AutoSize = true;
            this.checkBox_SavePwd.Location = new Point(0xcd, 0x26);
            this.checkBox_SavePwd.Margin = new Padding(5, 0, 0, 0);
            this.checkBox_SavePwd.Name = "checkBox_SavePwd";
            this.checkBox_SavePwd.Size = new Size(0x48, 0x10);
            this.checkBox_SavePwd.TabIndex = 15;
            this.checkBox_SavePwd.Text = "记住密码";
            this.checkBox_SavePwd.UseVisualStyleBackColor = true;
            this.checkBox_SavePwd.Visible = false;
            this.label_userId.Location = new Point(3, 13);
            this.label_userId.Margin = new Padding(3);
            this.label_userId.Name = "label_userId";
            this.label_userId.Size = new Size(0x5e, 0x12);
            this.label_userId.TabIndex = 2;
            this.label_userId.Text = "用户名";
            this.label_userId.TextAlign = ContentAlignment.MiddleRight;
            this.label_userPwd.Location = new Point(3, 0x25);
            this.label_userPwd.Margin = new Padding(3);
            this.label_userPwd.Name = "label_userPwd";
            this.label_userPwd.Size = new Size(0x5e, 0x12);
            this.label_userPwd.TabIndex = 4;
            this.label_userPwd.Text = "密码";
            this.label_userPwd.TextAlign = ContentAlignment.MiddleRight;
            this.label_Msg.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label_Msg, 3);
            this.label_Msg.Dock = DockStyle.Bottom;
            this.label_Msg.Location = new Point(3, 150);
            this.label_Msg.Name = "label_Msg";
            this.label_Msg.Size = new Size(0x126, 12);
            this.label_Msg.TabIndex = 10;
            this.label_Msg.Text = "label_Msg";
            this.label_Msg.TextAlign = ContentAlignment.MiddleCenter;
            this.checkBox_SaveUser.Anchor = AnchorStyles.Left;
            this.checkBox_SaveUser.AutoSize = true;
            this.checkBox_SaveUser.Location = new Point(0xcd, 14);
            this.checkBox_SaveUser.Margin = new Padding(5, 0, 0, 0);
            this.checkBox_SaveUser.Name = "checkBox_SaveUser";
            this.checkBox_SaveUser.Size = new Size(0x48, 0x10);
            this.checkBox_SaveUser.TabIndex = 13;
            this.checkBox_SaveUser.Text = "记住用户";
            this.checkBox_SaveUser.UseVisualStyleBackColor = true;
            this.checkBox_SaveUser.CheckedChanged += new EventHandler(this.checkBox_SaveUser_CheckedChanged);
            this.lbl_historyClear.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lbl_historyClear, 3);
            this.lbl_historyClear.Dock = DockStyle.Left;
            this.lbl_historyClear.LinkColor = Color.Red;
            this.lbl_historyClear.Location = new Point(0x67, 0x3d);
            this.lbl_historyClear.Margin = new Padding(3);
            this.lbl_historyClear.Name = "lbl_historyClear";
            this.lbl_historyClear.Size = new Size(0x4d, 0x12);
            this.lbl_historyClear.TabIndex = 0x11;
            this.lbl_historyClear.TabStop = true;
            this.lbl_historyClear.Text = "清除历史纪录";
            this.lbl_historyClear.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_historyClear.MouseClick += new MouseEventHandler(this.lbl_historyClear_MouseClick);
            this.textBox_pwd.BackColor = Color.Black;
            this.textBox_pwd.BorderColor = Color.Silver;
            this.textBox_pwd.CanFuShu = false;
            this.textBox_pwd.IsIntData = true;
            this.textBox_pwd.Location = new Point(100, 0x22);
            this.textBox_pwd.Margin = new Padding(0);
            this.textBox_pwd.MinChangedValue = new decimal(new int[4]);
            this.textBox_pwd.MouseWheelChangeValue = false;
            this.textBox_pwd.MultiLine = false;
            this.textBox_pwd.Name = "textBox_pwd";
            this.textBox_pwd.needSelectAll = false;
            this.textBox_pwd.PassworChar = '*';
            this.textBox_pwd.ReadOnly = false;
            this.textBox_pwd.Size = new Size(100, 0x16);
            this.textBox_pwd.stockInfo = null;
            this.textBox_pwd.TabIndex = 0x13;
            this.cmb_userId.arc = 4;
            this.cmb_userId.BackColor = Color.White;
            this.cmb_userId.Color1 = Color.White;
            this.cmb_userId.Color2 = Color.Gainsboro;
            this.cmb_userId.Color3 = Color.White;
            this.cmb_userId.Color4 = Color.PaleGoldenrod;
            this.cmb_userId.ColorBorder = Color.White;
            this.cmb_userId.ColorDropButton = Color.White;
            this.cmb_userId.DrawMode = DrawMode.Normal;
            this.cmb_userId.DropDownHeight = 200;
            this.cmb_userId.DropDownStyle = ComboBoxStyle.DropDown;
            this.cmb_userId.DropDownWidth = 100;
            this.cmb_userId.IsDroppedDown = false;
            this.cmb_userId.Location = new Point(100, 10);
            this.cmb_userId.Margin = new Padding(0);
            this.cmb_userId.MaxDropDownItems = 8;
            this.cmb_userId.Name = "cmb_userId";
            this.cmb_userId.ReadOnly = false;
            this.cmb_userId.SelectedIndex = -1;
            this.cmb_userId.SelectedItem = null;
            this.cmb_userId.Size = new Size(100, 0x16);
            this.cmb_userId.Soreted = false;
            this.cmb_userId.TabIndex = 20;
            this.cmb_userId.SelectedIndexChanged += new EventHandler(this.cmb_userId_SelectedIndexChanged);
            this.cmb_userId.Leave += new EventHandler(this.cmb_userId_Leave);
            this.panel_login.BackgroundImage = (Image) manager.GetObject("panel_login.BackgroundImage");
            this.panel_login.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel_login.Controls.Add(this.FormLoginPanel_button_Login);
            this.panel_login.Location = new Point(0x5f, 6);
            this.panel_login.Margin = new Padding(0);
            this.panel_login.Name = "panel_login";
            this.panel_login.Size = new Size(0x69, 0x2d);
            this.panel_login.TabIndex = 0x16;
            this.FormLoginPanel_button_Login.BackColor = Color.Transparent;
            this.FormLoginPanel_button_Login.Dock = DockStyle.Fill;
            this.FormLoginPanel_button_Login.Font = new Font("微软雅黑", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.FormLoginPanel_button_Login.ForeColor = Color.Silver;
            this.FormLoginPanel_button_Login.Location = new Point(0, 0);
            this.FormLoginPanel_button_Login.Margin = new Padding(0);
            this.FormLoginPanel_button_Login.Name = "FormLoginPanel_button_Login";
            this.FormLoginPanel_button_Login.Padding = new Padding(0, 0, 0, 10);
            this.FormLoginPanel_button_Login.Size = new Size(0x69, 0x2d);
            this.FormLoginPanel_button_Login.TabIndex = 12;
            this.FormLoginPanel_button_Login.Text = "登录";
            this.FormLoginPanel_button_Login.TextAlign = ContentAlignment.MiddleCenter;
            this.FormLoginPanel_button_Login.Click += new EventHandler(this.FormLoginPanel_button_Login_Click);
            this.switchMenu1.Dock = DockStyle.Left;
            this.switchMenu1.Location = new Point(0, 0);
            this.switchMenu1.Name = "switchMenu1";
            this.switchMenu1.SelectedMenuType = SwitchMenu.MenuType.TradeNew;
            this.switchMenu1.SelectedName = "TradeStockCNNew";
            this.switchMenu1.Size = new Size(0x52, 0x1aa);
            this.switchMenu1.TabIndex = 0x2d;
            this.switchMenu1.MenuItemClick += new BaseLib.InfoEvent.InfoEventHander(this.switchMenu1_MenuItemClick);
            this.FormLoginTable.Controls.Add(this.tableLayoutPanel1);
            this.FormLoginTable.Dock = DockStyle.Fill;
            this.FormLoginTable.Location = new Point(0x52, 0xfd);
            this.FormLoginTable.Name = "FormLoginTable";
            this.FormLoginTable.Size = new Size(0x1af, 0xad);
            this.FormLoginTable.TabIndex = 0x2e;
            this.tableLayoutPanel1.BackColor = Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label_Msg, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lbl_historyClear, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_SavePwd, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_userPwd, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_SaveUser, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_userId, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBox_pwd, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cmb_userId, 1, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(0x1af, 0xad);
            this.tableLayoutPanel1.TabIndex = 0x17;
            this.tableLayoutPanel1.SetColumnSpan(this.panel3, 3);
            this.panel3.Controls.Add(this.panel_login);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 0x52);
            this.panel3.Margin = new Padding(0);
            this.panel3.Name = "panel3";
            this.tableLayoutPanel1.SetRowSpan(this.panel3, 2);
            this.panel3.Size = new Size(300, 0x38);
            this.panel3.TabIndex = 0x18;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            base.ClientSize = new Size(0x201, 0x1aa);
            base.Controls.Add(this.FormLoginTable);
            base.Controls.Add(this.panel_trade);
            base.Controls.Add(this.switchMenu1);
            this.ForeColor = Color.Silver;
            base.KeyPreview = true;
            base.Name = "FormTradeStockCNNew";
            base.Padding = new Padding(0);
            this.Text = "国内股票交易";
            base.ToolTipText = "";
            base.Activated += new EventHandler(this.FormTradeStockCNOld_Activated);
            base.FormClosing += new FormClosingEventHandler(this.FormTradeStockCNOld_FormClosing);
            base.Load += new EventHandler(this.FormTradeStockCNOld_Load);
            base.KeyDown += new KeyEventHandler(this.FormTradeStockCNOld_KeyDown);
            this.panel_trade.ResumeLayout(false);
            this.panel_trade.PerformLayout();
            this.panel_trade_btn.ResumeLayout(false);
            this.FormTradeTable_TradeFutures_Buy.ResumeLayout(false);
            this.FormTradeTable_TradeFutures_Buy.PerformLayout();
            this.panel_quickorder.ResumeLayout(false);
            this.panel_quickorder_num.ResumeLayout(false);
            this.panel_quickorder_rate.ResumeLayout(false);
            this.panel_OrderQuantity.ResumeLayout(false);
            this.panel_OrderPrice.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel_login.ResumeLayout(false);
            this.FormLoginTable.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The setter calls changeFormBackGround only when the image reference changes, so
        /// assigning the same image does not repaint.
        /// </summary>
        public Image winBackImage {
            get {
                return this.WinBackImage;
            }
            set {
                if (this.WinBackImage != value) {
                    this.WinBackImage = value;
                    this.changeFormBackGround();
                }
            }
        }

        /// <summary>
        /// Signature used by showFailMsg to marshal itself onto the UI thread through
        /// showFailMsgDelegate.
        /// </summary>
        public delegate void ShowFailMsg(string msg);
    }
}
