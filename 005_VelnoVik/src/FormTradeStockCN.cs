/*
 * Drives a stock trading window: it holds the currently selected stock and the fund account in the
 * same currency, and it swaps the order-type choices to suit the stock's exchange. Messages arrive
 * through SendInfoToFrom, which branches on the message type to handle stock selection, five-level
 * quote lists, market updates, forwarded keys and login failures. Those messages can arrive off
 * the UI thread, so control updates are marshalled with Invoke or BeginInvoke. The constructor
 * splits the buy combo's initial order types into two lists, and BindOrderType later binds one of
 * them once SendInfoToFrom has set the stock.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using System.Linq;
using CommonClassLib;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BaseLib.Bean;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Resizing;
using System.Drawing.Drawing2D;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraLayout.Helpers;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraTab;
using DevExpress.Utils.Drawing;
using FenneLio;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;

namespace VelnoVik
{
    public partial class FormTradeStockCN : DummyDoc, FormInterface
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when a handler is attached, because invoking a null event
        /// would throw a NullReferenceException.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        private int menuWidth = 160;

        private int traderWidth = 355;
        public CommonClassLib.LoginInfo info;

        bool txtbuychangeflag = true;
        bool txtsalechangeflag = true;

        /// <summary>
        /// Null until the first stock-selection message. BindOrderType reads its exchange, and
        /// market updates are matched against its code.
        /// </summary>
        private StockInfo stock;
        /// <summary>
        /// Replaced only when a funds entry with the stock's currencyNo exists; otherwise it keeps
        /// the account from the earlier selection.
        /// </summary>
        private ZiJinInfo account;

        DoubleBufferDataGridView fiveMarketSale = new DoubleBufferDataGridView();
        DoubleBufferDataGridView fiveMarketBuy = new DoubleBufferDataGridView();


        Color buyColor = Color.Green;
        Color saleColor = Color.Red;

        /// <summary>
        /// Replaced in the constructor by the buy combo's own DataSource, then split into the two
        /// lists below.
        /// </summary>
        BindingList<ComboboxInfo> orderTypeList = new BindingList<ComboboxInfo>();
        BindingList<ComboboxInfo> orderTypeListSH = new BindingList<ComboboxInfo>();
        BindingList<ComboboxInfo> orderTypeListSZ = new BindingList<ComboboxInfo>();

        DoubleBufferDataGridView fiveMarketButtom = new DoubleBufferDataGridView();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView treeView_Menu;
        private System.Windows.Forms.Panel panel_StockHK_Trade;
        private System.Windows.Forms.Panel panel_FiveMarket;
        private System.Windows.Forms.TabControl tabControl_StockCN_Trade;
        private System.Windows.Forms.TabPage tabPage_Buy_StockCN;
        private System.Windows.Forms.TableLayoutPanel FormTradeTable_StockCN_Buy;
        private System.Windows.Forms.Label label_Code_buy;
        private System.Windows.Forms.Label label_UnitNumber_BuyUN;
        private System.Windows.Forms.Label label_StockCN_Buy_Max;
        private System.Windows.Forms.Label label_OrderType_Buy;
        private System.Windows.Forms.Label label_StockCN_Buy_OrderPrice;
        private System.Windows.Forms.ComboBox comboBox_OrderType_StockCN_Buy;
        private System.Windows.Forms.Label label_Name_Buy;
        private System.Windows.Forms.Label label_StockCN_Buy_OrderQuantity;
        private System.Windows.Forms.TextBox textBox_StockHK_Buy_Name;
        private System.Windows.Forms.TextBox textBox_StockHK_Buy_Unit;
        private System.Windows.Forms.TextBox textBox_StockHK_Buy_OrderQuantity;
        private System.Windows.Forms.Label label_Unit_BuyUnit;
        private System.Windows.Forms.Label label_Unit_BuyQuantity;
        private System.Windows.Forms.Button button_StockCN_Buy;
        private System.Windows.Forms.TextBox textBox_StockHK_Buy_Max;
        private System.Windows.Forms.Label label_Unit_BuyMax;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox_StockHK_Buy_OrderPrice;
        private System.Windows.Forms.NumericUpDown numericUpDown_StockHK_Buy_OrderPrice;
        private System.Windows.Forms.TextBox textBox_StockHK_Buy_Code;
        private System.Windows.Forms.NumericUpDown numericUpDown_StockHK_Buy_OrderQuantity;
        private System.Windows.Forms.TabPage tabPage_Sale_StockCN;
        private System.Windows.Forms.TableLayoutPanel FormTradeTable_StockHK_Sale;
        private System.Windows.Forms.TextBox textBox_StockHK_Sale_Code;
        private System.Windows.Forms.Label label_Code_Sale;
        private System.Windows.Forms.Label label_UnitNumber_SaleUN;
        private System.Windows.Forms.Label label_StockCN_Sale_Max;
        private System.Windows.Forms.Label label_OrderType_Sale;
        private System.Windows.Forms.Label label_StockCN_Sale_OrderPrice;
        private System.Windows.Forms.TextBox textBox_StockHK_Sale_OrderPrice;
        private System.Windows.Forms.ComboBox comboBox_OrderType_StockCN_Sale;
        private System.Windows.Forms.Label label_Name_Sale;
        private System.Windows.Forms.Label label_StockCN_Sale_OrderQuantity;
        private System.Windows.Forms.TextBox textBox_StockHK_Sale_Name;
        private System.Windows.Forms.TextBox textBox_StockHK_Sale_Unit;
        private System.Windows.Forms.TextBox textBox_StockHK_Sale_OrderQuantity;
        private System.Windows.Forms.Label label_Unit_SaleUnit;
        private System.Windows.Forms.Label label_Unit_SaleQuantity;
        private System.Windows.Forms.Button button_StockCN_Sale;
        private System.Windows.Forms.TextBox textBox_StockHK_Sale_Max;
        private System.Windows.Forms.Label label_Unit_SaleMax;
        private System.Windows.Forms.NumericUpDown numericUpDown_StockHK_Sale_OrderPrice;
        private System.Windows.Forms.NumericUpDown numericUpDown_StockHK_Sale_OrderQuantity;
        private System.Windows.Forms.CheckBox checkBox_TradeStockCN_Buy_Price;
        private System.Windows.Forms.CheckBox checkBox_TradeStockCN_Sale_Price;
        private System.Windows.Forms.CheckBox checkBox_quick_order_stockcn;
        private System.Windows.Forms.TableLayoutPanel FormLoginTable;
        private System.Windows.Forms.PictureBox pictureBox_Name;
        private System.Windows.Forms.Label label_userId;
        private System.Windows.Forms.TextBox textBox_pwd;
        private System.Windows.Forms.Label label_userPwd;
        private System.Windows.Forms.Label label_Msg;
        private System.Windows.Forms.CheckBox checkBox_SaveUser;
        private System.Windows.Forms.Button button_Login;
        private System.Windows.Forms.CheckBox checkBox_SavePwd;
        private System.Windows.Forms.LinkLabel lbl_historyClear;
        private System.Windows.Forms.ComboBox cmb_userId;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel FormTradeTable_StockHK_Account;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label textBox_todayCanUse;
        private System.Windows.Forms.Label textBox_credit;
        private System.Windows.Forms.Label textBox_freezenMoney;
        private System.Windows.Forms.Label textBox_TradeMoney;
        private System.Windows.Forms.Label textBox_TradeFee;

        private Image WinBackImage;
        /// <summary>
        /// The setter repaints only when a different Image reference is assigned, so assigning the
        /// same image again does nothing.
        /// </summary>
        public Image winBackImage//窗口背景色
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
        /// Invoke is synchronous, so a caller on a worker thread waits until the background has
        /// been applied on the UI thread.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(delegate()
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }
        public FormTradeStockCN()
        {
            try
            {
                // Must run before the order-type split, which reads the DataSource that the
                // designer code gives the buy combo.
                InitializeComponent();

                //初始化语言
                base.winlanguage = GlobalValues.currentLanguage;
                this.winBackImage = GlobalValues.background;

                //变量赋值
                if (orderTypeList.Count == 0)
                {
                    // If the DataSource is not a BindingList<ComboboxInfo>, this yields null and
                    // the Count read below throws; the catch then logs it and the remaining
                    // constructor steps are skipped.
                    orderTypeList = this.comboBox_OrderType_StockCN_Buy.DataSource as BindingList<ComboboxInfo>;

                    // Items with value "1" go to both lists, "5" and "6" go only to
                    // orderTypeListSH, and every other value goes only to orderTypeListSZ. For
                    // example, values "1","2","5" give SH {"1","5"} and SZ {"1","2"}.
                    for (int i = 0; i < orderTypeList.Count; i++)
                    {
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

                // Keeps the selected node highlighted when the tree loses focus; OwnerDrawText
                // sends each node's text drawing to the DrawNode handler.
                this.treeView_Menu.HideSelection = false;
                this.treeView_Menu.DrawMode = TreeViewDrawMode.OwnerDrawText;
                this.treeView_Menu.DrawNode += new DrawTreeNodeEventHandler(treeView_StockCN_Menu_DrawNode);

                //赋值给全局变量，在表格上按上下键时使用
                GlobalValues.FormTradeStockCN = this;

                // Sets up the five-level grids and then binds the order types. The stock is still
                // null here, so BindOrderType picks the SH list.
                initFiveMarket();

                BindOrderType();

                initFollowPrice();
            }
            catch (Exception ex)
            {
                // Any failure is only logged, so the form can still be created with part of its
                // setup skipped.
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 改变界面语言
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                // BeginInvoke queues the language change without waiting for it, whereas
                // changeFormBackGround blocks with Invoke.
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
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Binds orderTypeListSZ when the stock's exchange is "SZ" and orderTypeListSH in every
        /// other case, including when no stock is set. Lists are compared by reference, so a combo
        /// is rebound only when its list actually changes and its selection is otherwise kept.
        /// Setting DataSource to null first drops the old binding; the display and value members
        /// are then set again for the new list.
        /// </summary>
        public void BindOrderType()
        {
            try
            {
                if (stock != null && stock.jiaoyisuo == "SZ")
                {
                    if (this.comboBox_OrderType_StockCN_Buy.DataSource != orderTypeListSZ)
                    {
                        this.comboBox_OrderType_StockCN_Buy.DataSource = null;
                        this.comboBox_OrderType_StockCN_Buy.DataSource = orderTypeListSZ;
                        GlobalFunctions.setComboboxListDisplayMember(this.comboBox_OrderType_StockCN_Buy);
                        this.comboBox_OrderType_StockCN_Buy.ValueMember = "value";
                    }
                    if (this.comboBox_OrderType_StockCN_Sale.DataSource != orderTypeListSZ)
                    {
                        this.comboBox_OrderType_StockCN_Sale.DataSource = null;
                        this.comboBox_OrderType_StockCN_Sale.DataSource = orderTypeListSZ;
                        GlobalFunctions.setComboboxListDisplayMember(this.comboBox_OrderType_StockCN_Sale);
                        this.comboBox_OrderType_StockCN_Sale.ValueMember = "value";
                    }
                }
                else
                {
                    if (this.comboBox_OrderType_StockCN_Buy.DataSource != orderTypeListSH)
                    {
                        this.comboBox_OrderType_StockCN_Buy.DataSource = null;
                        this.comboBox_OrderType_StockCN_Buy.DataSource = orderTypeListSH;
                        GlobalFunctions.setComboboxListDisplayMember(this.comboBox_OrderType_StockCN_Buy);
                        this.comboBox_OrderType_StockCN_Buy.ValueMember = "value";
                    }
                    if (this.comboBox_OrderType_StockCN_Sale.DataSource != orderTypeListSH)
                    {
                        this.comboBox_OrderType_StockCN_Sale.DataSource = null;
                        this.comboBox_OrderType_StockCN_Sale.DataSource = orderTypeListSH;
                        GlobalFunctions.setComboboxListDisplayMember(this.comboBox_OrderType_StockCN_Sale);
                        this.comboBox_OrderType_StockCN_Sale.ValueMember = "value";
                    }


                }
            }
            catch (Exception ex)
            {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }
        #region 消息传输
        public event BaseLib.InfoEvent.InfoEventHander InfoHandler;
        public void SendInfoToFrom(BaseLib.InfoData obj)
        {
            try
            {
                // The branches are mutually exclusive; an exception in any of them is logged by
                // the outer catch and the message is dropped.
                if (obj.InfoType == InfoType.MarketList_Send_StockInfo)
                {
                    // The popup lists are cleared for the first stock or when the code changes;
                    // reselecting the same code keeps them. If Info is not a StockInfo while a
                    // stock is set, reading code throws and is caught below.
                    if (stock == null || stock.code != (obj.Info as BaseLib.StockInfo).code)
                    {
                        clearPopupList();
                    }

                    // Stock becomes null when Info is not a StockInfo; the account and order-type
                    // work is then skipped, but the autofill block below still runs.
                    stock = (obj.Info as BaseLib.StockInfo);
                    if (stock != null)
                    {
                        // Takes the first funds entry whose currencyNo equals the stock's; returns
                        // null when none matches.
                        ZiJinInfo zijin = GlobalValues.ZiJinDataListStockCN.FirstOrDefault((p) => { return p.currencyNo == stock.currencyNo; });

                        if (zijin != null)
                        {
                            account = zijin;
                        }


                        // Runs on the calling thread, before the UI-thread block below.
                        updatePopupList(stock, stock.marketData);

           
                        // Invoke blocks the caller until the UI thread has rebound the order
                        // types. Account fields are refreshed only when a matching funds entry was
                        // found.
                        this.Invoke(new Action(delegate()
                        {
                            BindOrderType();
                            if(zijin != null)
                            {
                                updateAccountInfo();
                            }
                        }));
                    }



                    this.Invoke(new Action(delegate()
                    {
                    // Runs only when the autofill setting equals "1". When the last click was a
                    // double-click, a buy (1) selects tab index 1 and a sell (2) selects tab index
                    // 0. Any other value leaves the tab unchanged.
                    if (BaseLib.GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        if (GlobalValues.currMouseDoubleClickFlag)
                        {
                            if (GlobalValues.currMouseClickBuySale == 1)//买
                            {
                                tabControl_StockCN_Trade.SelectedIndex = 1;
                            }
                            else if (GlobalValues.currMouseClickBuySale == 2)//卖
                            {
                                tabControl_StockCN_Trade.SelectedIndex = 0;
                            }
                        }
                        // Calls the tab handler directly with null arguments, so it runs even when
                        // the tab index did not change and no SelectedIndexChanged event fired.
                        tabControl_StockHK_Trade_SelectedIndexChanged(null, null);
                    }
                    }));
                }
                else if (obj.InfoType == InfoType.MarketFiveList_Send_Info)
                {
                    PopupInfo popupInfo = obj.Info as PopupInfo;
                    // Passes the quote lists on unchanged, even if Info was not a PopupInfo and
                    // the cast gave null.
                    fillFiveOrderData(popupInfo);
                }
                else if (obj.InfoType == InfoType.TYP_UPDATE_MARKET)
                {
                    CommonClassLib.MarketInfo info = obj.Info as CommonClassLib.MarketInfo;
                    // Market updates for other codes are ignored. A null stock skips the update,
                    // but an Info that is not a MarketInfo throws when its code is read while a
                    // stock is set.
                    if (stock != null && info.code == stock.code)
                    {
                        updatePopupList(stock, info);
                    }
                }
                else if (obj.InfoType == InfoType.MainForm_SendKey)
                {
                    KeyEventArgs e = obj.Info as KeyEventArgs;
                    // Keys from the main form are handled as if this form had received KeyUp
                    // itself, with this form as the sender.
                    FormTradeStockCN_KeyUp(this, e);
                }
                else if (obj.InfoType == BaseLib.InfoType.LoginOk)
                {
                }
                else if (obj.InfoType == BaseLib.InfoType.LoginFail)
                {
                    NetInfo info = obj.Info as NetInfo;
                    doLoginFail(info);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Returns the same constant for every instance.
        /// </summary>
        public int GetFromKey()
        {
            //注册熟知对应的form
            return 1010;
        }
        /// <summary>
        /// Stays -1 until setAddKey assigns a value.
        /// </summary>
        public int AddKey = -1;
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }
        #endregion
        #region 卖五档买五档
        /// <summary>
        /// Bound lists for the sell side, the buy side and the bottom grid of the five-level view.
        /// </summary>
        BindingList<PopupInfo> popUpListSale = new BindingList<PopupInfo>();
        BindingList<PopupInfo> popUpListBuy = new BindingList<PopupInfo>();
        BindingList<PopupInfo> popUpBottomList = new BindingList<PopupInfo>();
        #endregion



        #region 界面登录按钮相关

        /// <summary>
        /// Maps the four known login error codes to localized texts. Any other code leaves msg at
        /// its initial value, and that value is still shown. The login button is re-enabled on the
        /// UI thread, and Invoke makes the caller wait until that is done.
        /// </summary>
        private void doLoginFail(NetInfo obj)
        {
            try
            {             
                string msg = "";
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
                
                this.Invoke(new Action(delegate()
                {
                    showFailMsg(msg);
                    
                    this.button_Login.Enabled = true;
                }));

            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }
//同步显示加载界面
        public ShowFailMsg showFailMsgDelegate;
        #endregion
    }
}
