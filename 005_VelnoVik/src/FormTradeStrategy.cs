/*
 * Acts as the trading-order form, which receives messages through SendInfoToFrom and routes each
 * by its InfoType. A selected stock resets the popup price lists when the code changes, looks up
 * the account for the stock's currency and refills the lists. Market updates refresh those lists
 * only for the current stock. Forwarded keys go to the key-up handler and login failures go to
 * doLoginFail. The constructor wires language, background and the owner-drawn menu, then registers
 * the instance globally before building the quote grids and price following.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;
using BaseLib.Bean;

namespace VelnoVik
{
    /// <summary>
    /// 委托交易界面
    /// </summary>
    public partial class FormTradeStrategy : DummyDoc, FormInterface
    {

        private int menuWidth;
        private int traderWidth;

        /// <summary>
        /// 登录信息
        /// </summary>
        public LoginInfo info;

        private bool txtbuychangeflag = false;
        private bool txtsalechangeflag = false;

        private StockInfo stock;

        private ZiJinInfo account;

        public ShowFailMsg showFailMsgDelegate;

        #region FormInterface 成员
        /// <summary>
        /// Raises PropertyChanged only when at least one handler is subscribed, so a form with no
        /// listeners skips the event.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        private System.Drawing.Image WinBackImage;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The setter compares by equality and repaints only on a change, so assigning the same
        /// image twice calls changeFormBackGround once.
        /// </summary>
        public Image winBackImage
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
        /// Uses the blocking Invoke from a worker thread, so the background is applied before the
        /// winBackImage setter returns.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { GlobalFunctions.changeFormBackGround(this); }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }
        #endregion

        private string[] sendList = new string[8];
        private DoubleBufferDataGridView fiveMarketSale = new DoubleBufferDataGridView();
        private DoubleBufferDataGridView fiveMarketBuy = new DoubleBufferDataGridView();
        private Color buyColor = Color.Green;
        private Color saleColor = Color.Red;
        private BindingList<ServerInfo> orderTypeList = new BindingList<ServerInfo>();
        private BindingList<PopupInfo> popUpListSale = new BindingList<PopupInfo>();
        private BindingList<PopupInfo> popUpListBuy = new BindingList<PopupInfo>();
        private BindingList<PopupInfo> popUpBottomList = new BindingList<PopupInfo>();

        public FormTradeStrategy()
        {
            // Any exception is logged and swallowed, so every step after a failing one is skipped
            // and the form can be left partly set up.
            try
            {
                InitializeComponent();
                this.winlanguage = GlobalValues.currentLanguage;
                // Assigns through the property rather than the field, so a non-null global
                // background differs from the initial null and triggers a repaint.
                winBackImage = GlobalValues.background;
                this.treeView_Menu.HideSelection = false;
                this.treeView_Menu.DrawMode = TreeViewDrawMode.OwnerDrawText;
                this.treeView_Menu.DrawNode += new DrawTreeNodeEventHandler(treeView_StockHK_Menu_DrawNode);
                // Each new instance overwrites this global reference, so only the latest form
                // receives messages routed through it.
                GlobalValues.FormTradeStrategy = this;

                initFiveMarket();
                initFollowPrice();
                label21.Visible = false;
                textBox_TradeFee.Visible = false;
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }

        /// <summary>
        /// 显示语言切换
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                // Language changes from other threads are queued with BeginInvoke and do not wait
                // for completion.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate, null);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }


        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                if (obj.InfoType == InfoType.MarketList_Send_StockInfo)
                {
                    // Lists are cleared when no stock was selected before or the code differs;
                    // reselecting the same code keeps them.
                    if (stock == null || stock.code != (obj.Info as StockInfo).code)
                    {
                        clearPopupList();
                    }

                    stock = obj.Info as StockInfo;
                    if (stock != null)
                    {
                        // Takes the first account whose currencyNo matches; if none matches, the
                        // previous account stays and the boxes are not refreshed.
                        ZiJinInfo zijinobj = GlobalValues.ZiJinDataList.FirstOrDefault(p => p.currencyNo == stock.currencyNo);
                        if (zijinobj != null)
                        {
                            this.account = zijinobj;
                            this.Invoke(new Action(() => { this.updateAccountInfo(); }));
                        }
                        updatePopupList(stock, stock.marketData);

                    }

                    // Autofill runs only when the setting is exactly "1". On a double-click,
                    // buy/sale value 1 selects tab 1 and 2 selects tab 0, while other values keep
                    // the current tab.
                    if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
                    {
                        if (GlobalValues.currMouseDoubleClickFlag)
                        {
                            if (GlobalValues.currMouseClickBuySale == 1)
                            {
                                tabControl_TradeStrategy_Trade.SelectedIndex = 1;
                            }
                            else if (GlobalValues.currMouseClickBuySale == 2)
                            {
                                tabControl_TradeStrategy_Trade.SelectedIndex = 0;
                            }
                        }
                        // Called directly with null sender and args, so it runs on every autofill
                        // even when the tab index did not change.
                        tabControl_TradeStrategy_Trade_SelectedIndexChanged(null, null);
                    }
                }
                else if (obj.InfoType == InfoType.TYP_UPDATE_MARKET)
                {
                    MarketInfo marketData = obj.Info as MarketInfo;
                    // Updates that arrive before a stock is chosen, or that carry another code,
                    // are ignored.
                    if (stock != null && marketData.code == stock.code)
                    {
                        updatePopupList(stock,marketData);
                    }
                }
                else if (obj.InfoType == InfoType.MainForm_SendKey)
                {
                    KeyEventArgs key = obj.Info as KeyEventArgs;
                    this.FormTradeStrategy_KeyUp(this, key);
                }
                else if (obj.InfoType == BaseLib.InfoType.LoginFail)
                {
                    NetInfo info = obj.Info as NetInfo;
                    doLoginFail(info);
                }
            }
            catch (Exception ee)
            {
                GlobalFunctions.logException(ee);
            }
        }



        public event BaseLib.InfoEvent.InfoEventHander InfoHandler;



        public void updateAccountInfo()
        {
            try
            {
                if (account != null)
                {
                    // Copies the account's string fields to the boxes without formatting and
                    // blanks the trade money and fee fields.
                    var userBalance = GlobalFunctions.PaseDecimal(account.userBalance);
                    textBox_todayCanUse.Text = account.todayCanUse;
                    textBox_credit.Text = account.credit;
                    textBox_freezenMoney.Text = account.freezenMoney;
                    textBox_TradeMoney.Text = "";
                    textBox_TradeFee.Text = "";
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public int GetFromKey()
        {
            return 1031;
        }

        /// <summary>
        /// Stays -1 until setAddKey assigns a value.
        /// </summary>
        public int AddKey=-1;

        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        private System.ComponentModel.IContainer components;
    }

}
