/*
 * Drives a futures trading window whose main entry point is SendInfoToFrom, which branches on each
 * message's InfoType. When an instrument is selected, it is stored in stock. The account record
 * with the same currency is chosen from one of two global lists, depending on
 * GlobalValues.InnerTradeFlag, and the balance labels are refreshed on the UI thread. Market
 * updates are applied only when they match the stored instrument, and forwarded key presses go to
 * the form's own KeyUp handler. The constructor registers the form in
 * GlobalValues.FormTradeFuturesCN and applies the global language and background, marshalling UI
 * work to the creating thread when called from another thread.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace VelnoVik
{
    public partial class FormTradeFuturesCN : DummyDoc, FormInterface
    {
        private int menuWidth;
        private int traderWidth;
        public LoginInfo info;
        private Boolean txtbuychangeflag;
        private Boolean txtsalechangeflag;
        /// <summary>
        /// Holds the currently selected instrument, set only by SendInfoToFrom; it stays null until
        /// the first stock-info message, and market updates are ignored while it is null.
        /// </summary>
        private StockInfo stock;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Filled only when GlobalValues.InnerTradeFlag is true; updateAccountInfo checks this
        /// field before accountInner, so it is the one displayed whenever it is non-null.
        /// </summary>
        private ZiJinInfo account;
        /// <summary>
        /// Filled only when GlobalValues.InnerTradeFlag is false; it is shown only while account is
        /// still null.
        /// </summary>
        private AccountInfoInner accountInner;

        public ShowFailMsg showFailMsgDelegate;
        public ShowFailMsgInner showFailMsgInnerDelegate;

        private IContainer components;
        private TreeView treeView_Menu;
        private Panel panel_TradeFutures_Trade;
        private TableLayoutPanel FormTradeTable_StockHK_Account;
        private Label label13;
        private Label label16;
        private Label label18;
        private Label label20;
        private Label label21;
        private Panel panel_FiveMarket;
        private TabControl tabControl_TradeFutures_Trade;
        private TabPage tabPage_Buy_TradeFutures;
        private TableLayoutPanel FormTradeTable_TradeFutures_Buy;
        private TextBox textBox_TradeFutures_Buy_OrderNumber;
        private Label label_Futures_Date_Buy;
        private Label label_Futures_OrderNumber_Buy;
        private CheckBox checkBox_TradeFutures_Buy_Price;
        private ComboBox comboBox_ValidDate_TradeFutures_Buy;
        private Label label_Futures_Name_Buy;
        private Label label_Futures_Code_Buy;
        private Label label_TradeFutures_Buy_MaxNumber;
        private Label label_Futures_OrderType_Buy;
        private Label label_Futures_OrderPrice_Buy;
        private ComboBox comboBox_OrderType_TradeFutures_Buy;
        private Button button_TradeFutures_Buy;
        private TextBox textBox_TradeFutures_Buy_MaxNumber;
        private Panel panel1;
        private TextBox textBox_TradeFutures_Buy_OrderPrice;
        private NumericUpDown numericUpDown_TradeFutures_Buy_OrderPrice;
        private TextBox textBox_TradeFutures_Buy_Code;
        private NumericUpDown numericUpDown_TradeFutures_Buy_OrderNumber;
        private TextBox textBox_Futures_Name_Buy;
        private TabPage tabPage_Sale_TradeFutures;
        private TableLayoutPanel FormTradeTable_TradeFutures_Sale;
        private TextBox textBox_Futures_Name_Sale;
        private ComboBox comboBox_ValidDate_TradeFutures_Sale;
        private CheckBox checkBox_TradeFutures_Sale_Price;
        private NumericUpDown numericUpDown_TradeFutures_Sale_OrderNumber;
        private TextBox textBox_TradeFutures_Sale_Code;
        private Label label_Futures_Code_Sale;
        private Label label_Futures_Date_Sale;
        private Label label_Futures_OrderNumber_Sale;
        private Label label_Futures_OrderType_Sale;
        private Label label_Futures_OrderPrice_Sale;
        private TextBox textBox_TradeFutures_Sale_OrderPrice;
        private ComboBox comboBox_OrderType_TradeFutures_Sale;
        private Label label_Futures_Name_Sale;
        private Label label_TradeFutures_Sale_MaxNumber;
        private TextBox textBox_TradeFutures_Sale_MaxNumber;
        private Button button_TradeFutures_Sale;
        private TextBox textBox_TradeFutures_Sale_OrderNumber;
        private NumericUpDown numericUpDown_TradeFutures_Sale_OrderPrice;
        private Label label_kaiping_buy;
        private ComboBox comboBox_KaiPing_Buy;
        private Label label_kaiping_sale;
        private ComboBox comboBox_KaiPing_Sale;
        private CheckBox checkBox_quick_order_futures;
        private TableLayoutPanel FormLoginTable;
        private PictureBox pictureBox_Name;
        private Label label_userId;
        private TextBox textBox_pwd;
        private Label label_userPwd;
        private Label label_Msg;
        private CheckBox checkBox_SaveUser;
        private Button button_Login;
        private TableLayoutPanel tableLayoutPanel_LoginInner;
        private ComboBox comboBox_TradeServer;
        private Label label_TradeServer;
        private Label label_UserName;
        private TextBox textBox_UserPassword;
        private Label label_UserPassword;
        private TextBox textBox_UserName;
        private CheckBox checkBox_SavePwdInner;
        private CheckBox checkBox_SaveUserInner;
        private Button button_LoginInner;
        private Label label_MsgInner;
        private CheckBox checkBox_SavePwd;
        private LinkLabel lbl_historyClear;
        private ComboBox cmb_userId;
        private Panel panel2;
        private Label textBox_todayCanUse;
        private Label textBox_credit;
        private Label textBox_freezenMoney;
        private Label textBox_TradeMoney;
        private Label textBox_TradeFee;

        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Raises PropertyChanged only when at least one handler is attached; without the null
        /// check, raising the event with no subscribers would throw NullReferenceException.
        /// </summary>
        private void OnPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private Image WinBackImage;
        /// <summary>
        /// The setter reapplies the background only when the reference changes. For example, if
        /// GlobalValues.background is null, assigning it in the constructor leaves WinBackImage
        /// null and changeFormBackGround is not called.
        /// </summary>
        public Image winBackImage
        {
            get
            {
                return WinBackImage;
            }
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
        /// Uses the synchronous Invoke when called off the UI thread, so the caller waits until the
        /// background has been applied; on the UI thread it applies the background directly.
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
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }
        private DoubleBufferDataGridView fiveMarketSale = new DoubleBufferDataGridView();
        private DoubleBufferDataGridView fiveMarketBuy = new DoubleBufferDataGridView();
        private Color buyColor = Color.Green;
        private Color saleColor = Color.Red;

        /// <summary>
        /// InitializeComponent must run first, because every later step touches controls it
        /// creates. An exception at any step is logged and the rest of the setup is skipped,
        /// leaving a partly initialised form.
        /// </summary>
        public FormTradeFuturesCN()
        {
            try
            {
                InitializeComponent();
                winlanguage = GlobalValues.currentLanguage;
                this.winBackImage = GlobalValues.background;
                // Keeps the selected menu node highlighted even when the tree loses focus.
                treeView_Menu.HideSelection = false;
                // OwnerDrawText hands only the node text to the DrawNode handler registered next,
                // while the system still draws lines and expand glyphs.
                treeView_Menu.DrawMode = TreeViewDrawMode.OwnerDrawText;
                treeView_Menu.DrawNode += treeView_StockHK_Menu_DrawNode;
                GlobalValues.FormTradeFuturesCN = this;
                initFiveMarket();
                initFollowPrice();
                label21.Visible = false;
                this.textBox_TradeFee.Visible = false;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Unlike changeFormBackGround, this uses BeginInvoke, which queues the language change on
        /// the UI thread and returns without waiting for it.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate, null);//当前线程不是创建线程时，回调自身方法。
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);//注意控件名字
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                if (obj.InfoType == InfoType.MarketList_Send_StockInfo)
                {
                    // If the payload is not a StockInfo, the cast yields null. When stock is
                    // already set, reading .code then throws, the catch logs the exception, and
                    // stock keeps its old value; when stock is null, the short-circuit skips that
                    // read.
                    if ((stock == null) || (stock.code != (obj.Info as StockInfo).code)) //如果新股票的code不和旧的一致，则清空买卖列表
                    {
                        clearPopupList();
                    }
                    
                    // The new instrument is stored only after the lists have been cleared, so the
                    // comparison above always uses the previous instrument.
                    stock = obj.Info as StockInfo;

                    if (stock != null)
                    {
                        if (GlobalValues.InnerTradeFlag)
                        {
                            // Takes the first account record whose currencyNo matches the
                            // instrument's; if none matches, the previously shown account and
                            // labels stay unchanged.
                            ZiJinInfo accuntInfo = GlobalValues.ZiJinDataListFuturesCN.FirstOrDefault(p => p.currencyNo == stock.currencyNo);
                            if (accuntInfo != null)
                            {
                                account = accuntInfo;
                                // The label update is marshalled to the UI thread, and this call
                                // blocks until it finishes.
                                this.Invoke(new Action(() =>
                                {
                                    updateAccountInfo();
                                }));
                            }
                        }
                        else
                        {
                            AccountInfoInner accuntInfoInner = GlobalValues.ZiJinDataListFuturesCNInner.FirstOrDefault(p => p.currencyNo == stock.currencyNo);
                            if (accuntInfoInner != null)
                            {
                                accountInner = accuntInfoInner;
                                this.Invoke(new Action(() =>
                                {
                                    updateAccountInfo();
                                }));
                            }
                        }

                        updatePopupList(stock, stock.marketData);
                    }

                    // Auto-fill runs only when the self-parameter setting equals "1"; any other
                    // value, including a missing one, skips tab switching and field refresh.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        if (GlobalValues.currMouseDoubleClickFlag)
                        {
                            // A click flag of 1 selects tab index 1 and a flag of 2 selects index
                            // 0; any other value leaves the current tab alone.
                            if (GlobalValues.currMouseClickBuySale == 1)
                            {
                                tabControl_TradeFutures_Trade.SelectedIndex = 1;
                            }
                            else if (GlobalValues.currMouseClickBuySale == 2)
                            {
                                tabControl_TradeFutures_Trade.SelectedIndex = 0;
                            }
                        }

                        // The selection handler is called directly with null arguments because
                        // SelectedIndexChanged does not fire when the index is unchanged, and the
                        // order fields still need to be refilled for the new instrument.
                        tabControl_StockHK_Trade_SelectedIndexChanged(null, null);
                    }
                }
                else if (obj.InfoType == InfoType.MarketFiveList_Send_Info)
                {
                    // A payload of another type makes popup null, and it is passed on as it is.
                    PopupInfo popup = obj.Info as PopupInfo;
                    fillFiveOrderData(popup);
                }
                else if (obj.InfoType == InfoType.TYP_UPDATE_MARKET)
                {
                    MarketInfo marketData = obj.Info as MarketInfo;
                    if (stock != null)
                    {
                        // Updates for other codes are dropped, so only the selected instrument's
                        // quotes reach the lists; a null payload throws here and the exception is
                        // logged.
                        if (marketData.code == stock.code)
                        {
                            updatePopupList(stock, marketData);
                        }
                    }
                }
                else if (obj.InfoType == InfoType.MainForm_SendKey)
                {
                    KeyEventArgs e = obj.Info as KeyEventArgs;
                    // Keys forwarded from the main form reuse the form's own KeyUp handler, with
                    // this form as the sender.
                    FormTradeFuturesCN_KeyUp(this, e);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// For account, the labels show its string fields as they are. For accountInner, the labels
        /// show numeric fields through ToString, and credit is blanked because that record has no
        /// credit value. In both branches trade money and fee are cleared, and if neither record is
        /// set the labels keep their previous text.
        /// </summary>
        public void updateAccountInfo()
        {
            try
            {
                if (account != null)
                {
                    GlobalFunctions.PaseDecimal(account.userBalance);
                    textBox_todayCanUse.Text = account.todayCanUse;
                    textBox_credit.Text = account.credit;
                    textBox_freezenMoney.Text = account.freezenMoney;
                    textBox_TradeMoney.Text = "";
                    textBox_TradeFee.Text = "";
                }
                else if (accountInner != null)
                {
                    textBox_todayCanUse.Text = accountInner.available.ToString();
                    textBox_credit.Text = "";
                    textBox_freezenMoney.Text = accountInner.frozenCash.ToString();
                    textBox_TradeMoney.Text = "";
                    textBox_TradeFee.Text = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }




        BindingList<ServerInfo> orderTypeList = new BindingList<ServerInfo>();
        /// <summary>
        /// Remains -1 until setAddKey is called.
        /// </summary>
        public int AddKey = -1;
        public List<ServerInfo> frontServerList = new List<ServerInfo>();
        BindingList<PopupInfo> popUpListSale = new BindingList<PopupInfo>();
        BindingList<PopupInfo> popUpListBuy = new BindingList<PopupInfo>();
        BindingList<PopupInfo> popUpBottomList = new BindingList<PopupInfo>();

        /// <summary>
        /// Returns a fixed value that does not depend on AddKey or on any state of the form.
        /// </summary>
        public int GetFromKey()
        {
            return 1015;
        }

        /// <summary>
        /// Stores the value as given, with no range or duplicate check.
        /// </summary>
        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }
    }
}
