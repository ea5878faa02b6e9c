/*
 * Handles the domestic futures trading window. It steps the sell price and quantity boxes, keeps
 * the buy/sell tab and the left menu tree in step, and switches between the login panels and the
 * trading view. It also loads the front server list from configuration, tracks which trade window
 * is active, and sends preset quick orders from hotkeys. GlobalValues.InnerTradeFlag picks one of
 * two paths throughout: when set, FormLoginTable, CurrentUserFutures and ZiJin account data are
 * used; when clear, tableLayoutPanel_LoginInner, CurrentUserFuturesInner and
 * ZiJinDataListFuturesCNInner. showLogin decides which panel is visible, and both login-success
 * callbacks reach it on the UI thread. Exit notices, window synchronisation and orders leave the
 * form as InfoData raised through InfoHandler, while settings go through GlobalFunctions'
 * dictionary helpers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using System.Net.Sockets;
using System.Collections.Concurrent;
using VelnoVik;
using BaseLib.Bean;

namespace VelnoVik
{
    public partial class FormTradeFuturesCN : DummyDoc, FormInterface
    {

        /// <summary>
        /// Steps the sell order price by one minimum price change per arrow press, or seeds an
        /// empty box from the quote. The NumericUpDown only tells the direction; the price itself
        /// lives in the TextBox. Nothing happens until a stock is loaded.
        /// </summary>
        private void numericUpDown_FuturesCN_Sale_OrderPrice_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体卖出委托价格上下变动操作");
                NumericUpDown numberUpDown = sender as NumericUpDown;
                if (numberUpDown != null && this.stock != null)
                {
                    TextBox txt = this.textBox_TradeFutures_Sale_OrderPrice;
                    // An empty box is filled rather than stepped. The buy price is tried first,
                    // then the current price, then oldTradePrice, each only if the previous one
                    // gave empty text. So the first press just proposes a starting price for the
                    // sell order.
                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        //获取买1价已经格式化，不需要其他格式化
                        txt.Text = GlobalFunctions.getMarketHideData(this.stock.buyPrice);
                        if (string.IsNullOrEmpty(txt.Text))
                        {
                            txt.Text = GlobalFunctions.getMarketHideData(this.stock.currPrice);
                        }
                        if (string.IsNullOrEmpty(txt.Text))
                        {
                            txt.Text = GlobalFunctions.getMarketHideData(this.stock.oldTradePrice);
                        }
                    }
                    else
                    {
                        // Both the decimal places and the tick size are derived from the value
                        // being stepped, so they are worked out again on every press.
                        decimal oldValue = GlobalFunctions.PaseDecimal(txt.Text);
                        //获取该标的的小数点保留位数
                        int dotLength = GlobalFunctions.getMoneyDotLength(stock, oldValue);
                        // Worked example: with text 100.0, a returned change of 0.2 and dotLength
                        // 1, an up press gives 100.2 and a down press gives 99.8, each formatted
                        // to one decimal place.
                        decimal change = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(oldValue.ToString(), stock, true));
                        // numberUpDown.Text still holds the previous displayed value when ValueChanged
                        // fires, so a Value greater than the text means the up arrow was pressed.
                        if (numberUpDown.Value > GlobalFunctions.PaseDecimal(numberUpDown.Text))
                        {
                            txt.Text = GlobalFunctions.getFormatMoney((oldValue + change).ToString(), dotLength);
                        }
                        else
                        {
                            txt.Text = GlobalFunctions.getFormatMoney((oldValue - change).ToString(), dotLength);
                        }
                        // A step that lands on zero clears the box, so the next press reseeds from
                        // the quote instead of stepping from 0.
                        if (GlobalFunctions.PaseDecimal(txt.Text) == 0)
                        {
                            txt.Text = "";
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
        /// Steps the sell order quantity by one lot per arrow press, using the same up/down test as
        /// the price handler. The NumericUpDown's own range and increment play no part; only the
        /// TextBox value matters.
        /// </summary>
        private void numericUpDown_FuturesCN_Sale_OrderQuantity_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体卖出委托数量上下变动操作");
                NumericUpDown numberUpDown = sender as NumericUpDown;
                if (numberUpDown != null)
                {
                    TextBox txt = this.textBox_TradeFutures_Sale_OrderNumber;
                    // With an empty box only an up press writes a value; a down press leaves the
                    // box empty.
                    if (string.IsNullOrEmpty(txt.Text))
                    {
                        int oldValue = GlobalFunctions.PaseInt(txt.Text);
                        if (numberUpDown.Value > GlobalFunctions.PaseDecimal(numberUpDown.Text))
                        {
                            txt.Text = (oldValue + 1).ToString();
                        }
                    }
                    else
                    {
                        int oldValue = GlobalFunctions.PaseInt(txt.Text);
                        if (numberUpDown.Value > GlobalFunctions.PaseDecimal(numberUpDown.Text))
                        {
                            txt.Text = (oldValue + 1).ToString();
                        }
                        else
                        {
                            txt.Text = (oldValue - 1).ToString();
                        }
                        // Reaching zero clears the box. For example, text 1 with a down press
                        // gives 0 and then empty text, which sends the next press back to the
                        // empty-box branch.
                        if (GlobalFunctions.PaseDecimal(txt.Text) == 0)
                        {
                            txt.Text = "";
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
        /// 买卖切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl_StockHK_Trade_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Keeps the left menu tree in step with the trade tab: index 0 refills the buy panel
            // and selects the Buy node, index 1 refills the sell panel and selects the Sale node.
            // Setting SelectedNode in code does not raise NodeMouseClick, so this does not loop
            // back through the menu handler.
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体买入卖出选择操作");
                if (tabControl_TradeFutures_Trade.SelectedIndex == 0)
                {
                    this.FillBuy();
                    foreach (TreeNode node in treeView_Menu.Nodes)
                    {
                        if (node.Name == "Buy")
                        {
                            this.treeView_Menu.SelectedNode = node;
                            break;
                        }
                    }
                }
                else if (tabControl_TradeFutures_Trade.SelectedIndex == 1)
                {
                    this.FillSale();
                    foreach (TreeNode node in treeView_Menu.Nodes)
                    {
                        if (node.Name == "Sale")
                        {
                            this.treeView_Menu.SelectedNode = node;
                            break;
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
        /// 菜单选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_StockHK_Menu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Dispatch is by node name. Buy and Sale only change the tab index, which raises
            // SelectedIndexChanged and so runs the fill logic above. Order, GuaDan, Fill, Hold and
            // Account open search windows, and Exit logs out; any other name is ignored.
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体菜单选择操作");
                if (e.Node.Name == "Buy")
                {
                    this.tabControl_TradeFutures_Trade.SelectedIndex = 0;
                }
                else if (e.Node.Name == "Sale")
                {
                    this.tabControl_TradeFutures_Trade.SelectedIndex = 1;
                }
                else if (e.Node.Name == "Order")
                {
                    this.openOrderSearch();
                }
                else if (e.Node.Name == "GuaDan")
                {
                    this.openGuaDanSearch();
                }
                else if (e.Node.Name == "Fill")
                {
                    this.openFillSearch();
                }
                else if (e.Node.Name == "Hold")
                {
                    this.openHoldSearch();
                }
                else if (e.Node.Name == "Account")
                {
                    this.openAccountSearch();
                }
                else if (e.Node.Name == "Exit")
                {
                    // The exit notice is raised through InfoHandler before exitLogin is called, so
                    // listeners receive it first.
                    InfoData tradeData = new InfoData();
                    tradeData.InfoType = InfoType.Common_Send_ExitInfo;
                    //发送给群组窗体
                    InfoHandler(this, new InfoEvent(tradeData));
                    exitLogin();
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 在左侧菜单选择前的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_StockHK_Menu_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                TreeView tree = treeView_Menu;

                TreeNode node = tree.SelectedNode;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void FormTradeFuturesCN_Load(object sender, EventArgs e)
        {
            // Trims both order type combo boxes down to their first entry and selects it, so only
            // that order type is offered on this form. It then shows whichever login or trade
            // panel applies.
            try
            {
                BindingList<ComboboxInfo> ComboList = this.comboBox_OrderType_TradeFutures_Buy.DataSource as BindingList<ComboboxInfo>;
                // Removal runs from the last index down to 1 so earlier indices do not shift while
                // deleting, and index 0 is kept; with a single entry the loop does nothing. If a
                // DataSource is not a BindingList<ComboboxInfo>, the cast yields null and the
                // Count access throws, so showLogin is skipped after the exception is logged.
                for (int i = ComboList.Count - 1; i > 0; i--)
                {
                    ComboList.RemoveAt(i);
                }
                ComboList = this.comboBox_OrderType_TradeFutures_Sale.DataSource as BindingList<ComboboxInfo>;
                for (int i = ComboList.Count - 1; i > 0; i--)
                {
                    ComboList.RemoveAt(i);
                }
                this.comboBox_OrderType_TradeFutures_Buy.SelectedIndex = 0;
                this.comboBox_OrderType_TradeFutures_Sale.SelectedIndex = 0;
                this.showLogin();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void do_LoginSuccessInner()
        {
            // Called after a successful login, possibly from a worker thread. When InvokeRequired
            // is true, the same two calls run on the UI thread through Invoke, which blocks the
            // caller until they finish; otherwise they run directly. saveUserInner has an empty
            // body, so the visible effect is showLogin.
            try
            {
                if (this.InvokeRequired)
                {
                    Action act = () =>
                    {
                        this.saveUserInner();
                        this.showLogin();
                    };
                    this.Invoke(act);
                }
                else
                {
                    this.saveUserInner();
                    this.showLogin();
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 保存用户名选项
        /// </summary>
        private void saveUserInner()
        {
        }
        /// <summary>
        /// 显示下单界面
        /// </summary>
        public void showTrade()
        {
            // Switches to the trading layout. It restores menuWidth and traderWidth, the widths
            // showLogin recorded before collapsing the menu and trade panel, and collapses both
            // login panels to width 0.
            try
            {
                this.treeView_Menu.Visible = true;
                this.treeView_Menu.Width = this.menuWidth;
                this.panel_TradeFutures_Trade.Visible = true;
                this.panel_TradeFutures_Trade.Width = this.traderWidth;
                this.FormLoginTable.Visible = false;
                this.FormLoginTable.Width = 0;
                this.tableLayoutPanel_LoginInner.Visible = false;
                this.tableLayoutPanel_LoginInner.Width = 0;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void do_login_success()
        {
            // Same thread handling as do_LoginSuccessInner, but here showLogin runs before
            // saveUser, so the panel switches before the remembered user name is written.
            try
            {
                if (this.InvokeRequired)
                {
                    Action act = () =>
                    {
                        this.showLogin();
                        this.saveUser();
                    };
                    this.Invoke(act);
                }
                else
                {
                    this.showLogin();
                    this.saveUser();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 保存用户名选项
        /// </summary>
        private void saveUser()
        {
            // Saves the user id from cmb_userId under Login/DefaultUserFutures in
            // SelfSystemSetConfig when the save box is checked, and blanks it otherwise. The inner
            // branch of showLogin reads a different key, DefaultUserFuturesInner.
            try
            {
                if (this.checkBox_SaveUser.Checked)
                {
                    GlobalFunctions.updateDictionaryValue("Login", "DefaultUserFutures", this.cmb_userId.Text.Trim(), GlobalValues.SelfSystemSetConfig, true);
                }
                else
                {
                    GlobalFunctions.updateDictionaryValue("Login", "DefaultUserFutures", "", GlobalValues.SelfSystemSetConfig, true);
                }
            }
            catch (Exception ex)
            {
                // On failure the login button is enabled again, so the form can submit another
                // attempt.
                this.button_Login.Enabled = true;
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始化多前置机列表
        /// </summary>
        public void InitFrontServerList()
        {
            // Rebuilds frontServerList from FrontServerInnerConfig sections named by a prefix plus
            // a running number. It then binds the list to comboBox_TradeServer and selects the
            // server remembered under ServerSet as IP:Port.
            try
            {
                //前置机列表清空
                frontServerList.Clear();

                string ips = "";
                string port = "";
                string name1 = "";
                string name2 = "";
                string name3 = "";
                string markeT = "";
                string key = "";
                // IsMoNiFlag picks which family of sections is read: moni_server when set,
                // shipan_server otherwise.
                if (!GlobalValues.IsMoNiFlag)
                {
                    key = "shipan_server";
                }
                else
                {
                    key = "moni_server";
                }
                //前置机配置遍历
                for (int count = 1; ; count++)
                {
                    // Sections are read as prefix1, prefix2 and so on, and the first one whose IP
                    // isNull reports as empty ends the scan, so the numbering must be contiguous.
                    // With shipan_server1, shipan_server2 and shipan_server4 present, only the
                    // first two are loaded.
                    if (GlobalFunctions.isNull(GlobalFunctions.getIniValueFromDic(key + count, "IP", GlobalValues.FrontServerInnerConfig)))
                    {
                        break;
                    }
                    ips = GlobalFunctions.getIniValueFromDic(key + count, "IP", GlobalValues.FrontServerInnerConfig);
                    // The BrokerID value is stored in the Port field, and it is this value that is
                    // joined to IP when matching the remembered server below.
                    port = GlobalFunctions.getIniValueFromDic(key + count, "BrokerID", GlobalValues.FrontServerInnerConfig);
                    name1 = GlobalFunctions.getIniValueFromDic(key + count, "NAME_zh-CN", GlobalValues.FrontServerInnerConfig);
                    name2 = GlobalFunctions.getIniValueFromDic(key + count, "NAME_zh-TW", GlobalValues.FrontServerInnerConfig);
                    name3 = GlobalFunctions.getIniValueFromDic(key + count, "NAME_en-US", GlobalValues.FrontServerInnerConfig);
                    markeT = GlobalFunctions.getIniValueFromDic(key + count, "MarketIP", GlobalValues.FrontServerInnerConfig);
                    ServerInfo server = new ServerInfo();
                    server.IP = ips;
                    server.Port = port;
                    // The three names are appended with += to whatever a new ServerInfo holds
                    // rather than assigned.
                    server.Name_zh_CN += name1;
                    server.Name_zh_TW += name2;
                    server.Name_en_US += name3;
                    server.MakrketIP = markeT;
                    //前置机列表增加
                    frontServerList.Add(server);
                }
                //前置机选项排序
                frontServerList = frontServerList.OrderBy((p) => p.Name_zh_CN).ToList();
                //前置机列表绑定
                this.comboBox_TradeServer.DataSource = null;
                // DataSource is cleared first so the combo box rebinds to the list produced by
                // OrderBy, which is a new instance and not the one bound before.
                this.comboBox_TradeServer.DataSource = frontServerList;
                this.comboBox_TradeServer.DisplayMember = "Name_zh_CN";
                this.comboBox_TradeServer.ValueMember = "IP";
                //前置机默认设置
                this.comboBox_TradeServer.SelectedIndex = 0;
                //获取登陆记录的ip
                string ipStr = GlobalFunctions.getIniValueFromDic("ServerSet", "FrontServerInner", GlobalValues.SelfSystemSetConfig);
                //寻找以前登陆过的前置机地址
                if (!GlobalFunctions.isNull(ipStr))
                {
                    // The stored value has the form IP:Port, so a server with IP A and BrokerID B
                    // matches only the string A:B; with no match the first entry of the sorted
                    // list stays selected. With an empty list, setting SelectedIndex to 0 above
                    // throws, and this matching is skipped after the catch logs it.
                    for (int count = 0; count < this.comboBox_TradeServer.Items.Count; count++)
                    {
                        if ((this.comboBox_TradeServer.Items[count] as ServerInfo).IP + ":" + (this.comboBox_TradeServer.Items[count] as ServerInfo).Port == ipStr)
                        {
                            this.comboBox_TradeServer.SelectedIndex = count;
                            break;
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
        /// 显示登陆界面
        /// </summary>
        public bool showLogin()
        {
            // Decides which panel is visible from InnerTradeFlag and from whether a user is logged
            // in on that path. It returns true only when a login panel was shown; false means the
            // trade view was shown or an exception was logged.
            try
            {
                this.checkBox_SaveUser_CheckedChanged(null, null);
                if (GlobalValues.InnerTradeFlag)
                {
                    // On this path the inner login panel is collapsed first, so only
                    // FormLoginTable can appear.
                    this.tableLayoutPanel_LoginInner.Visible = false;
                    this.tableLayoutPanel_LoginInner.Width = 0;
                    //还没登录，显示登陆界面
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserFutures))
                    {
                        this.treeView_Menu.Visible = false;
                        // The current widths are recorded before collapsing to zero; showTrade and
                        // the trade-view branches put them back.
                        this.menuWidth = this.treeView_Menu.Width;
                        this.treeView_Menu.Width = 0;
                        this.panel_TradeFutures_Trade.Visible = false;
                        this.traderWidth = this.panel_TradeFutures_Trade.Width;
                        this.panel_TradeFutures_Trade.Width = 0;
                        this.FormLoginTable.Visible = true;
                        this.label_Msg.Text = "";

                        initHistoryLoginedUser();
                        return true;
                    }
                    else//进入交易界面
                    {
                        // Entering the trade view here only changes visibility, and the login
                        // table keeps its width.
                        this.FormLoginTable.Visible = false;
                        this.treeView_Menu.Visible = true;
                        this.panel_TradeFutures_Trade.Visible = true;
                        // A menuWidth of zero is treated as nothing recorded, in which case the
                        // current widths are left as they are.
                        if (this.menuWidth != 0)
                        {
                            this.treeView_Menu.Width = this.menuWidth;
                            this.panel_TradeFutures_Trade.Width = this.traderWidth;
                        }

                    }
                }
                else
                {
                    // Mirror of the other path: FormLoginTable is collapsed, so only
                    // tableLayoutPanel_LoginInner can appear.
                    this.FormLoginTable.Visible = false;
                    this.FormLoginTable.Width = 0;
                    //还没登录，显示登陆界面
                    if (string.IsNullOrEmpty(GlobalValues.CurrentUserFuturesInner))
                    {
                        this.treeView_Menu.Visible = false;
                        this.menuWidth = this.treeView_Menu.Width;
                        this.treeView_Menu.Width = 0;
                        this.panel_TradeFutures_Trade.Visible = false;
                        this.traderWidth = this.panel_TradeFutures_Trade.Width;
                        this.panel_TradeFutures_Trade.Width = 0;
                        this.tableLayoutPanel_LoginInner.Visible = true;
                        // The server list is rebuilt every time the inner login panel is shown,
                        // which also resets the selection to the IP:Port remembered under
                        // ServerSet.
                        InitFrontServerList();
                        // A remembered user name fills textBox_UserName, ticks the save box and
                        // moves focus to the password field; without one, focus goes to
                        // cmb_userId.
                        string userstr = GlobalFunctions.getIniValueFromDic("Login", "DefaultUserFuturesInner", GlobalValues.SelfSystemSetConfig);
                        if (!string.IsNullOrEmpty(userstr))
                        {
                            this.textBox_UserName.Text = userstr;
                            this.checkBox_SaveUserInner.Checked = true;
                            this.textBox_pwd.Focus();
                        }
                        else
                        {
                            this.cmb_userId.Focus();
                        }
                        // A remembered password is filled into textBox_UserPassword and ticks
                        // checkBox_SavePwdInner.
                        string pwdstr = GlobalFunctions.getIniValueFromDic("Login", "DefaultUserPwdFuturesInner", GlobalValues.SelfSystemSetConfig);
                        if (!string.IsNullOrEmpty(pwdstr))
                        {
                            this.textBox_UserPassword.Text = pwdstr;
                            this.checkBox_SavePwdInner.Checked = true;
                        }

                        // This second lookup matches on IP alone and, when it finds a server,
                        // overrides the IP:Port selection made by InitFrontServerList.
                        string ipStrInner = GlobalFunctions.getIniValueFromDic("Login", "DefaultFrontServerFuturesInner", GlobalValues.SelfSystemSetConfig);
                        if (!string.IsNullOrEmpty(ipStrInner))
                        {
                            for (int count = 0; count < this.comboBox_TradeServer.Items.Count; count++)
                            {
                                if ((this.comboBox_TradeServer.Items[count] as ServerInfo).IP == ipStrInner)
                                {
                                    this.comboBox_TradeServer.SelectedIndex = count;
                                    break;
                                }
                            }
                        }

                        return true;
                    }
                    else//进入交易界面
                    {
                        this.tableLayoutPanel_LoginInner.Visible = false;
                        this.treeView_Menu.Visible = true;
                        this.panel_TradeFutures_Trade.Visible = true;
                        if (this.menuWidth != 0)
                        {
                            this.treeView_Menu.Width = this.menuWidth;
                            this.panel_TradeFutures_Trade.Width = this.traderWidth;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return false;
        }
        /// <summary>
        /// 初始化登录过的用户名
        /// </summary>
        private void initHistoryLoginedUser()
        {

        }

        private void FormTradeFuturesCN_Activated(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体激活操作");
                this.WindowActived();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        public void initFollowPrice()
        {
            // Sets both follow-price checkboxes from common_order_sameprice_flag, where only the
            // exact string 1 counts as on. Assigning Checked raises CheckedChanged only when the
            // value actually changes, so an unchanged flag triggers no handler.
            try
            {
                if (GlobalFunctions.getIniValueFromDic("common", "common_order_sameprice_flag", GlobalValues.SelfParamSetConfig) == "1")
                {
                    this.checkBox_TradeFutures_Buy_Price.Checked = true;
                    this.checkBox_TradeFutures_Sale_Price.Checked = true;
                }
                else
                {
                    this.checkBox_TradeFutures_Buy_Price.Checked = false;
                    this.checkBox_TradeFutures_Sale_Price.Checked = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void WindowActived()
        {
            // Makes this form the globally active trade window and refreshes it. A floating form
            // that is neither its pane's active content nor activated returns early, leaving the
            // focus and the global active key untouched.
            try
            {
                if (this.IsFloat && this.FloatPane.ActiveContent != this && !this.IsActivated)
                {
                    return;
                }
                //窗口被激活时获取焦点
                this.Focus();
                //激活窗口的key
                GlobalValues.activedTradeFormKey = this.GetFromKey();
                //当前激活的证券窗体对象
                GlobalValues.FormTradeFuturesCN = this;
                // The synchronisation message carries this form's key as its Info, and it is
                // skipped when no InfoHandler is attached.
                if (this.InfoHandler != null)
                {
                    InfoData st = new InfoData();
                    st.InfoType = InfoType.Common_SynchroForm;
                    st.Info = this.GetFromKey();
                    //发送给激活窗体
                    InfoHandler(this, new InfoEvent(st));
                }
                // Reloads data for the stock already shown, then reads the follow-price flag again
                // from SelfParamSetConfig.
                if(this.stock !=null)
                {
                    this.initDataByCode(stock.code);
                }
                this.initFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void changeSearchTabDisplay()
        {
            // Tells each loaded search window to refresh its tab display, identifying it by form
            // key: 1004 order, 1005 GuaDan, 1006 fill, 1007 hold and 1008 account search. Other
            // keys are skipped. A form reporting one of these keys but of another type would give
            // null from the as cast, throw, and end the loop in the catch.
            try
            {
                foreach (var item in GlobalValues.LoadFormList)
                {
                    if (item.Value.GetFromKey() == 1004)
                    {
                        (item.Value as VelnoVik.search.FormSearchOrder).changeTabDisplay();
                    }
                    else if (item.Value.GetFromKey() == 1005)
                    {
                        (item.Value as VelnoVik.search.FormSearchGuaDan).changeTabDisplay();
                    }
                    else if (item.Value.GetFromKey() == 1006)
                    {
                        (item.Value as VelnoVik.search.FormSearchFill).changeTabDisplay();
                    }
                    else if (item.Value.GetFromKey() == 1007)
                    {
                        (item.Value as VelnoVik.search.FormSearchHold).changeTabDisplay();
                    }
                    else if (item.Value.GetFromKey() == 1008)
                    {
                        (item.Value as VelnoVik.search.FormSearchAccount).changeTabDisplay();
                    }
                   
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormTradeFuturesCN_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Resets the global active-window state so hotkeys and other global lookups no longer
            // point at this form, then removes it through RemoveForm using AddKey.
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体关闭操作");
                //没有激活的股票窗口
                GlobalValues.activedTradeFormKey = -1;
                GlobalValues.FormTradeFuturesCN = null;
                GlobalFunctions.RemoveForm(this.AddKey);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        private void checkBox_TradeFutures_Buy_Price_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the buy checkbox state onto the sell one and saves the shared flag as 1 or 0.
            // Setting the sell box raises its handler only if the value differs, and that handler
            // writes back the same value, so the pair settles after one round.
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体买入跟价选择操作");
                this.checkBox_TradeFutures_Sale_Price.Checked = this.checkBox_TradeFutures_Buy_Price.Checked;
                GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", this.checkBox_TradeFutures_Buy_Price.Checked ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                this.updateFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void checkBox_TradeFutures_Sale_Price_CheckedChanged(object sender, EventArgs e)
        {
            // Counterpart of the buy handler. The flag is written from the buy box, which by this
            // point equals the sell box.
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体卖出跟价选择操作");
                this.checkBox_TradeFutures_Buy_Price.Checked = this.checkBox_TradeFutures_Sale_Price.Checked;
                GlobalFunctions.updateDictionaryValue("common", "common_order_sameprice_flag", this.checkBox_TradeFutures_Buy_Price.Checked ? "1" : "0", GlobalValues.SelfParamSetConfig, true);
                this.updateFollowPrice();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 实时行情->快速下单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_quick_order_futures_CheckedChanged(object sender, EventArgs e)
        {
            // With a null sender, as the KeyUp handler passes, the method returns after logging,
            // so the tab control is enabled or disabled only when a CheckBox raises the event.
            // Checking quick order disables the manual buy/sell tabs, and unchecking enables them
            // again.
            try
            {
                GlobalFunctions.logOperation("国内期货交易窗体快速下单选择操作");
                if (sender == null)
                {
                    return;
                }
                else
                {
                    if ((sender as CheckBox).Checked)
                    {
                        this.tabControl_TradeFutures_Trade.Enabled = false;
                    }
                    else
                    {
                        this.tabControl_TradeFutures_Trade.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void FormTradeFuturesCN_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Hotkeys act only while quick order is on and this form is the active trade
                // window. K turns quick order off and returns, so it is never also treated as an
                // order key.
                if (this.checkBox_quick_order_futures.Checked == true && GlobalValues.activedTradeFormKey == this.GetFromKey())
                {
                    if (e.KeyCode == Keys.K)
                    {
                        GlobalFunctions.logOperation("国内期货交易窗体K键操作");
                        this.checkBox_quick_order_futures.Checked = false;
                        this.checkBox_quick_order_futures_CheckedChanged(null, null);
                        return;
                    }
                    // Each of the four configured keys is checked separately against the released
                    // key, first in keybordMap and then in littleKeybordMap. If two settings name
                    // the same key, both orders are sent on one release. The log entry is written
                    // whenever a key is configured, even if the released key does not match.
                    string key = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_key_futurescn", GlobalValues.SelfParamSetConfig);
                    if (!key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("国内期货交易窗体快速下单键操作");
                        Keys k = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(key, out k) && e.KeyCode == k)
                        {
                            this.do_Quick("buy1");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(key, out k) && e.KeyCode == k)
                        {
                            this.do_Quick("buy1");
                        }
                    }

                    key = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_key_futurescn", GlobalValues.SelfParamSetConfig);
                    if (!key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("国内期货交易窗体快速下单键操作");
                        Keys k = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(key, out k) && e.KeyCode == k)
                        {
                            this.do_Quick("buy2");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(key, out k) && e.KeyCode == k)
                        {
                            this.do_Quick("buy2");
                        }
                    }


                    key = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_key_futurescn", GlobalValues.SelfParamSetConfig);
                    if (!key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("国内期货交易窗体快速下单键操作");
                        Keys k = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(key, out k) && e.KeyCode == k)
                        {
                            this.do_Quick("sale1");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(key, out k) && e.KeyCode == k)
                        {
                            this.do_Quick("sale1");
                        }
                    }

                    key = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_key_futurescn", GlobalValues.SelfParamSetConfig);
                    if (!key.Trim().Equals(""))
                    {
                        GlobalFunctions.logOperation("国内期货交易窗体快速下单键操作");
                        Keys k = Keys.None;
                        if (GlobalValues.keybordMap.TryGetValue(key, out k) && e.KeyCode == k)
                        {
                            this.do_Quick("sale2");
                        }
                        else if (GlobalValues.littleKeybordMap.TryGetValue(key, out k) && e.KeyCode == k)
                        {
                            this.do_Quick("sale2");
                        }
                    }
                }
                else if (this.checkBox_quick_order_futures.Checked == false && GlobalValues.activedTradeFormKey == this.GetFromKey() && e.KeyCode == Keys.K)
                {
                    // With quick order off, K in the active form is the only key handled, and it
                    // turns quick order on.
                    GlobalFunctions.logOperation("国内期货交易窗体K键操作");
                    this.checkBox_quick_order_futures.Checked = true;
                    this.checkBox_quick_order_futures_CheckedChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void do_Quick(string type)
        {
            // Builds and sends one order from the preset for type (buy1, buy2, sale1 or sale2)
            // against the stock shown in this form. It returns without sending when no stock is
            // loaded, no account matches, the type is unknown, the preset volume is zero, or no
            // price can be derived.
            try
            {
                if (this.stock == null)
                {
                    return;
                }
                NetInfo netTmp = new NetInfo();

                // The account lookup follows InnerTradeFlag: the ZiJin record for the stock when
                // set, otherwise the first inner account with the same currencyNo. In either case
                // a missing account shows message Msg_Content_100160 and stops.
                if (GlobalValues.InnerTradeFlag)
                {
                    ZiJinInfo zijinTmp = GlobalFunctions.getZiJinInfoByStockInfo(this.stock);
                    if (zijinTmp == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stock.currencyNo));
                        return;
                    }
                    netTmp.accountNo = zijinTmp.accountNo;
                }
                else
                {
                    AccountInfoInner accountinner = GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault((p) => p.currencyNo == this.stock.currencyNo);
                    if (accountinner == null)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160", stock.currencyNo));
                        return;
                    }
                    netTmp.accountNo = accountinner.userID;
                }


                // The exchange and contract code both come from the loaded stock, so the order
                // targets what the form currently displays.
                netTmp.exchangeCode = this.stock.jiaoyisuo;
                netTmp.code = CommandCode.ORDER;
                netTmp.todayCanUse = VelnoVik.FormTradeFuturesCN.userType;
                if (GlobalValues.InnerTradeFlag)
                {
                    netTmp.clientNo = GlobalValues.CurrentUserFutures;
                }
                else
                {
                    netTmp.clientNo = GlobalValues.CurrentUserFuturesInner;
                }

                netTmp.localSystemCode = GlobalFunctions.getNextLocalNumberFuturesCN();

                OrderInfo order = new OrderInfo();
                order.exchangeCode = this.stock.jiaoyisuo;
                order.code = this.stock.code;


                // The prefix only sets the side, 1 for buy and 2 for sell. A type such as buy3
                // passes here but matches no preset below, so count stays 0 and the method returns
                // at the zero check.
                if (type.StartsWith("buy"))
                {
                    order.buySale = "1";
                }
                else if (type.StartsWith("sale"))
                {
                    order.buySale = "2";
                }
                else
                {
                    GlobalFunctions.logOperation("错误的快速下单类型：" + type);
                    return;
                }
                // count is hands times the preset volume, with hands fixed at 1, so a preset
                // volume of 3 sends 3 lots.
                int hands = 1;
                int count = 0;
                string price = "";
                string priceType = "";
                if (type == "buy1")
                {
                    count = hands * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_vol_futurescn", GlobalValues.SelfParamSetConfig));
                    price = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_price_futurescn", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_1_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "buy2")
                {
                    count = hands * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_vol_futurescn", GlobalValues.SelfParamSetConfig));
                    price = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_price_futurescn", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_buy_2_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale1")
                {
                    count = hands * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_vol_futurescn", GlobalValues.SelfParamSetConfig));
                    price = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_price_futurescn", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_1_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                }
                else if (type == "sale2")
                {
                    count = hands * GlobalFunctions.PaseInt(GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_vol_futurescn", GlobalValues.SelfParamSetConfig));
                    price = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_price_futurescn", GlobalValues.SelfParamSetConfig);
                    priceType = GlobalFunctions.getIniValueFromDic("quickfuturescn", "quick_sale_2_ordertype_futurescn", GlobalValues.SelfParamSetConfig);
                }
                if (count == 0)
                {
                    GlobalFunctions.logOperation("下单数量为0，快速下单类型：" + type);
                    return;
                }
                order.orderNumber = count.ToString();
                // getQuickPrice turns the stock, the type and the preset price setting into a
                // concrete price string, and an empty result aborts the order.
                string strResult = GlobalFunctions.getQuickPrice(this.stock, type, price);
                if (strResult == "")
                {
                    GlobalFunctions.logOperation("下单价格为空，快速下单类型：" + type);
                    return;
                }
                order.orderPrice = strResult;
                order.priceType = priceType;
                // Quick orders use fixed values for the risk flag, validity and open/close mode,
                // and copy the account and user from netTmp so both layers of the message agree.
                order.FIsRiskOrder = "C";
                order.accountNo = netTmp.accountNo;
                order.validDate = "1";
                order.userId = netTmp.clientNo;
                order.addReduce = GlobalConstants.TRADE_KAIPING_AUTO;
                // The order travels as the MyToString text inside netTmp.infoT, and InnerTradeFlag
                // picks the send InfoType to match the account path chosen above.
                netTmp.infoT = order.MyToString();


                InfoData tradeData = new InfoData();
                tradeData.Info = netTmp;
                if (GlobalValues.InnerTradeFlag)
                {
                    tradeData.InfoType = InfoType.TradeFutures_Send_OrderInfo;
                }
                else
                {
                    tradeData.InfoType = InfoType.TradeFuturesInner_Send_OrderInfo;
                }
                InfoHandler(this, new InfoEvent(tradeData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        private void treeView_Menu_MouseClick(object sender, MouseEventArgs e)
        {

        }

    }
}
