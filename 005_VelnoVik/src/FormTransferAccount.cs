/*
 * Provides a two-tab dialog for moving money from a futures account to a stock account and from a
 * stock account to a futures account. On each tab, picking a category refills the matching account
 * drop-down from one of the GlobalValues.ZiJinDataList* collections. Picking an account fills its
 * read-only available-money box and rebuilds the opposite side's accounts, keeping only those in
 * the same currency. A transfer button checks that every field is filled, builds a
 * requestTransferMoney, records which tab sent it in type and raises InfoHandler. The reply text
 * later arrives through showOkMsg or showFailMsg.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using BaseLib;
using BaseLib.Bean;
using GroupTradeLib;
using CommonClassLib;

using DevExpress;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.Utils;


namespace VelnoVik
{
    public partial class FormTransferAccount : DummyDoc, FormInterface
    {
        /// <summary>
        /// Raised synchronously by both transfer buttons with an InfoData of type
        /// TransferMoney_Send_RequestInfo. If no handler is attached, the call throws, the button's
        /// catch logs the exception, and nothing is sent.
        /// </summary>
        public event BaseLib.InfoEvent.InfoEventHander InfoHandler;

        // 定义委托方法
        public delegate void ShowFailMsg(string msg);
        /// <summary>
        /// Has the same signature as showOkMsg and showFailMsg, so a worker thread can pass the
        /// form's own method to Control.Invoke and run it again on the UI thread.
        /// </summary>
        public delegate void ShowOkMsg(string msg);

        // 定义变量
        private InfoData modifyData;
        private Image WinBackImage = null;
        /// <summary>
        /// Scratch string shared by every handler below. Depending on the step it holds a whole
        /// "accountNo:currencyNo" item, just the account number, or just the currency. Setting
        /// SelectedIndex fires a nested SelectedIndexChanged handler that overwrites tmp, so every
        /// caller assigns tmp again after such a line and does not rely on its earlier value.
        /// </summary>
        private string tmp = "";
        // 窗体界面显示
        public ShowFailMsg showFailMsgDelegate;
        /// <summary>
        /// Set in the constructor to showOkMsg. showOkMsg uses it to marshal itself onto the UI
        /// thread, so it must not be null before a reply can arrive.
        /// </summary>
        public ShowOkMsg showOkMsgDelegate;

        /// <summary>
        /// 0:还没进行资金账户转帐操作
        /// 1:期货转股票资金账户转帐
        /// 2:股票转期货资金账户转帐
        /// </summary>
        private int type = 0;

        #region 窗体属性设置
        /// <summary>
        /// Re-applies the current language to the form's controls. Off the UI thread it only posts
        /// the inherited ChangeLanguageDelegate and returns at once. Any exception is logged and
        /// not rethrown.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // BeginInvoke queues the call and does not wait for it, so the language change
                    // may take effect after this method has returned.
                    this.BeginInvoke(ChangeLanguageDelegate, null);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void SendInfoToFrom(BaseLib.InfoData obj)
        { }

        public int GetFromKey() { return 1017; }
        //窗口背景图片
        public Image winBackImage
        {
            set
            {
                // A repaint happens only when a different reference is assigned. Assigning the
                // image that is already stored does nothing.
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
            get
            {
                return WinBackImage;
            }
        }

        /// <summary>
        /// 打开窗口关联
        /// </summary>
        public int AddKey = -1;

        /// <summary>
        /// Applies the form background through GlobalFunctions on the UI thread. Unlike
        /// changeFormDisplay it uses Invoke, so a caller on another thread blocks until the repaint
        /// is done.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                Invoke(new Action(() => { GlobalFunctions.changeFormBackGround(this); }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }

        /// <summary>
        /// 返回关联窗口Key值
        /// </summary>
        /// <param name="addKey"></param>
        public void setAddKey(int addKey)
        {
            // Stores the key that FormTransferAccount_FormClosing later passes to
            // GlobalFunctions.RemoveForm. If this is never called, AddKey stays at -1 and -1 is
            // passed.
            AddKey = addKey;
        }
        #endregion

        /// <summary>
        /// Builds the controls, applies the global language and background, and binds the two
        /// message delegates. Any exception is logged, and the form is still returned in whatever
        /// state was reached.
        /// </summary>
        public FormTransferAccount()
        {
            try
            {
                // Must come first, because setting winBackImage below calls changeFormBackGround,
                // which works on the controls that InitializeComponent creates.
                InitializeComponent();
                winlanguage = GlobalValues.currentLanguage;
                // Goes through the winBackImage setter, so a background other than the current one
                // is applied right away.
                winBackImage = GlobalValues.background;
                // Binding the delegates here lets showOkMsg and showFailMsg marshal to the UI
                // thread the first time they are called from a worker.
                this.showOkMsgDelegate = showOkMsg;
                this.showFailMsgDelegate = showFailMsg;
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Fills both tabs when the form first loads. Each of the four blocks runs only if its
        /// category drop-down already has text and a specific key is selected: futures-from and
        /// futures-to need "cmbfuturescategory_0", stock-to and stock-from need
        /// "cmbstockcategory_1". A block whose condition fails leaves its account drop-down
        /// untouched. Any exception is logged and ends the remaining setup.
        /// </summary>
        private void FormTransferAccount_Load(object sender, EventArgs e)
        {
            try
            {
                // Applies the global colours before anything is filled. ResetColor belongs to the
                // BaseLib tab control.
                this.BackColor = GlobalValues.MainBackColor;
                this.tabControl_Account_Transfer.ResetColor();

                // All six money and amount boxes start empty. A box stays empty if no matching
                // account is found below.
                txtfuturesmoney_from.Text = "";
                txtamount_futures.Text = "";
                txtstockmoney_to.Text = "";

                txtstockmoney_from.Text = "";
                txtamount_stock.Text = "";
                txtfuturesmoney_to.Text = "";

                //期货默认选择期货账户0显示
                if (!string.IsNullOrEmpty(cmbfuturescategory_from.Text) && ((BaseLib.Bean.ComboboxInfo)(cmbfuturescategory_from.Items[cmbfuturescategory_from.SelectedIndex])).key == "cmbfuturescategory_0")
                {
                    // WinForms does not allow Items to be changed while DataSource is set, so the
                    // binding is dropped before Items.Clear and before anything is added.
                    cmbfuturesaccount_from.DataSource = null;
                    if (cmbfuturesaccount_from.Items.Count > 0)
                    {
                        cmbfuturesaccount_from.Items.Clear();
                    }
                    //初始化期货资金账户显示
                    if (GlobalValues.ZiJinDataList.Count > 0)
                    {
                        foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataList)
                        {
                            tmp = ZiJinData.accountNo + ":" + ZiJinData.currencyNo;
                            // Only the base account, GlobalConstants.baseAccountNo, is left out of
                            // the futures source list. Every other entry becomes an item of the
                            // form "accountNo:currencyNo".
                            if (ZiJinData.accountNo != GlobalConstants.baseAccountNo)
                            {
                                cmbfuturesaccount_from.Items.Add(tmp);
                            }
                        }
                        if (cmbfuturesaccount_from.Items.Count > 0)
                        {
                            // Setting the index raises cmbfuturesaccount_from_SelectedIndexChanged
                            // at once. That handler fills txtfuturesmoney_from and rebuilds the
                            // stock-to list, and the code below then recomputes both.
                            cmbfuturesaccount_from.SelectedIndex = 0;
                        }
                    }
                    #region
                    //期货账户0资金账户选择默认第一个账户，显示可调拨資金
                    tmp = cmbfuturesaccount_from.Text.IndexOf(":") < 0 ? "" : cmbfuturesaccount_from.Text.Substring(0, cmbfuturesaccount_from.Text.IndexOf(":"));
                    // tmp now holds the account part of the selected item, for example "1001" from
                    // "1001:USD". If the drop-down is empty, the ternary makes tmp empty instead
                    // of calling Substring with -1.
                    if (GlobalValues.ZiJinDataList.Count > 0)
                    {
                        foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataList)
                        {
                            if (tmp == ZiJinData.accountNo)
                            {
                                txtfuturesmoney_from.Text = getCanTransferMoneyFutures(ZiJinData);
                                break;
                            }
                        }
                    }
                    #endregion
                }
                //期货转股票默认选择股票账户1显示
                if (!string.IsNullOrEmpty(cmbstockcategory_to.Text) && ((BaseLib.Bean.ComboboxInfo)(cmbstockcategory_to.Items[cmbstockcategory_to.SelectedIndex])).key == "cmbstockcategory_1")
                {
                    cmbstockaccount_to.DataSource = null;
                    if (cmbstockaccount_to.Items.Count > 0)
                    {
                        cmbstockaccount_to.Items.Clear();
                    }
                    #region
                    // Takes the currency after the first colon: "1001:USD" gives "USD". If the
                    // text is empty, IndexOf returns -1, Substring(0) returns the empty text, and
                    // the IsNullOrEmpty test below skips the whole list.
                    tmp = cmbfuturesaccount_from.Text.Substring(cmbfuturesaccount_from.Text.IndexOf(":") + 1);
                    if (!string.IsNullOrEmpty(tmp) && GlobalValues.ZiJinDataListStockHK.Count > 0)
                    {
                        foreach (ZiJinInfo ZiJinDataStock in GlobalValues.ZiJinDataListStockHK)
                        {
                            string account = ZiJinDataStock.accountNo + ":" + ZiJinDataStock.currencyNo;
                            // Only stock accounts in the same currency as the chosen futures
                            // account are offered. This is why the request never carries a
                            // separate destination currency.
                            if (tmp == ZiJinDataStock.currencyNo)
                            {
                                cmbstockaccount_to.Items.Add(account);
                            }
                        }
                        if (cmbstockaccount_to.Items.Count > 0)
                        {
                            cmbstockaccount_to.SelectedIndex = 0;
                            // The item was built with a colon, so IndexOf finds it and the account
                            // number is the text before it.
                            tmp = cmbstockaccount_to.Text.Substring(0, cmbstockaccount_to.Text.IndexOf(":"));
                            foreach (ZiJinInfo ZiJinDataStock in GlobalValues.ZiJinDataListStockHK)
                            {
                                if (tmp == ZiJinDataStock.accountNo)
                                {
                                    txtstockmoney_to.Text = getCanTransferMoneyStock(ZiJinDataStock);
                                    break;
                                }
                            }
                        }
                    }
                    #endregion
                }
                //股票转期货，选择股票账户0显示账户可调拨資金
                if (!string.IsNullOrEmpty(cmbstockcategory_from.Text) && ((BaseLib.Bean.ComboboxInfo)(cmbstockcategory_from.Items[cmbstockcategory_from.SelectedIndex])).key == "cmbstockcategory_1")
                {
                    // On the stock-to-futures tab, every ZiJinDataListStockHK entry is listed,
                    // with no currency or base-account filter.
                    cmbstockaccount_from.DataSource = null;
                    if (cmbstockaccount_from.Items.Count > 0)
                    {
                        cmbstockaccount_from.Items.Clear();
                    }
                    //显示股票账户0資金账户
                    if (GlobalValues.ZiJinDataListStockHK.Count > 0)
                    {
                        foreach (ZiJinInfo ZiJinDataStock in GlobalValues.ZiJinDataListStockHK)
                        {
                            tmp = ZiJinDataStock.accountNo + ":" + ZiJinDataStock.currencyNo;
                            cmbstockaccount_from.Items.Add(tmp);
                        }
                        //初始化資金账户显示
                        if (cmbstockaccount_from.Items.Count > 0)
                        {
                            // Raises cmbstockaccount_from_SelectedIndexChanged, which fills
                            // txtstockmoney_from and calls cmbfuturescategory_to_Changed before
                            // the lines below run.
                            cmbstockaccount_from.SelectedIndex = 0;
                            //股票账户0資金账户選擇第一个显示可调拨資金
                            tmp = cmbstockaccount_from.Text.Substring(0, cmbstockaccount_from.Text.IndexOf(":"));
                            foreach (ZiJinInfo ZiJinDataStock in GlobalValues.ZiJinDataListStockHK)
                            {
                                if (tmp == ZiJinDataStock.accountNo)
                                {
                                    txtstockmoney_from.Text = getCanTransferMoneyStock(ZiJinDataStock);
                                    break;
                                }
                            }
                        }
                    }
                }
                //股票转期货默认选择期货账户0
                #region
                if (!string.IsNullOrEmpty(cmbfuturescategory_to.Text) && ((BaseLib.Bean.ComboboxInfo)(cmbfuturescategory_to.Items[cmbfuturescategory_to.SelectedIndex])).key == "cmbfuturescategory_0")
                {
                    cmbfuturesaccount_to.DataSource = null;
                    if (cmbfuturesaccount_to.Items.Count > 0)
                    {
                        cmbfuturesaccount_to.Items.Clear();
                    }
                    // Takes the currency of the selected stock-from account, so the futures-to
                    // list below only offers accounts in that currency.
                    tmp = cmbstockaccount_from.Text.Substring(cmbstockaccount_from.Text.IndexOf(":") + 1);
                    if (!string.IsNullOrEmpty(tmp) && GlobalValues.ZiJinDataList.Count > 0)
                    {
                        foreach (ZiJinInfo ZiJinDataFutures in GlobalValues.ZiJinDataList)
                        {
                            string account = ZiJinDataFutures.accountNo + ":" + ZiJinDataFutures.currencyNo;
                            // Both filters apply here: the base account is left out and the
                            // currency must match the stock-from account.
                            if (ZiJinDataFutures.accountNo != GlobalConstants.baseAccountNo && tmp == ZiJinDataFutures.currencyNo)
                            {
                                cmbfuturesaccount_to.Items.Add(account);
                            }
                        }
                        if (cmbfuturesaccount_to.Items.Count > 0)
                        {
                            cmbfuturesaccount_to.SelectedIndex = 0;
                            tmp = cmbfuturesaccount_to.Text.Substring(0, cmbfuturesaccount_to.Text.IndexOf(":"));
                            foreach (ZiJinInfo ZiJinDataFutures in GlobalValues.ZiJinDataList)
                            {
                                if (tmp == ZiJinDataFutures.accountNo)
                                {
                                    txtfuturesmoney_to.Text = getCanTransferMoneyFutures(ZiJinDataFutures);
                                    break;
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch (System.Exception ex)
            {
                // A failure anywhere in Load is logged, and the blocks after the failing one are
                // not run.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 期货调拨申请
        /// </summary>
        private void btnTransfer_futures_Click(object sender, EventArgs e)
        {
            // Sends a futures-to-stock request. Fields are checked in a fixed order: futures
            // category, stock category, futures account, stock account, amount. The first empty
            // one gets a localized message on label_futuresMsg and the focus, and the method
            // returns. The amount is only checked for being non-empty before PaseDecimal converts
            // it.
            try
            {
                GlobalFunctions.logOperation("资金转帐窗体期货转股票 调拨申请操作");
                #region 数据检验
                // 数据检验
                string msg = "";
                // Clears any earlier result or error before the new check, so an old message does
                // not stay next to a new request.
                label_futuresMsg.Text = "";
                if (string.IsNullOrEmpty(cmbfuturescategory_from.Text))
                {
                    msg = GlobalFunctions.getTxtByKey("FormTransferAccount_futurescategory");
                    label_futuresMsg.Text = msg;
                    cmbfuturescategory_from.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(cmbstockcategory_to.Text))
                {
                    msg = GlobalFunctions.getTxtByKey("FormTransferAccount_stockcategory");
                    label_futuresMsg.Text = msg;
                    cmbstockcategory_to.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(cmbfuturesaccount_from.Text))
                {
                    msg = GlobalFunctions.getTxtByKey("FormTransferAccount_futuresaccount");
                    label_futuresMsg.Text = msg;
                    cmbfuturesaccount_from.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(cmbstockaccount_to.Text))
                {
                    msg = GlobalFunctions.getTxtByKey("FormTransferAccount_stockaccount");
                    label_futuresMsg.Text = msg;
                    cmbstockaccount_to.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txtamount_futures.Text))
                {
                    msg = GlobalFunctions.getTxtByKey("FormTransferAccount_amount");
                    label_futuresMsg.Text = msg;
                    txtamount_futures.Focus();
                    return;
                }
                #endregion
                // The request is built only when this check returns true.
                if (checkDataFuturesToStock())
                {
                    NetInfo sendInfo = new NetInfo();
                    sendInfo.code = CommandCode.TransferMoney;
                    sendInfo.clientNo = GlobalValues.CurrentUser;
                    requestTransferMoney transferMoney = new requestTransferMoney();
                    // Sets the direction code: "1" for futures to stock, "2" for stock to futures,
                    // as noted in btnTransfer_stock_Click.
                    transferMoney.transferType = "1";
                    // The category types come from SelectedValue, not from the visible text.
                    // GetUserIdByUserType then maps each type to the user id sent with that side
                    // of the transfer.
                    transferMoney.outType = cmbfuturescategory_from.SelectedValue.ToString();
                    // Splits the item at its first colon. "1001:USD" becomes outAccountNo "1001"
                    // and outCurrencyNo "USD".
                    transferMoney.outAccountNo = cmbfuturesaccount_from.Text.Substring(0, cmbfuturesaccount_from.Text.IndexOf(":"));
                    transferMoney.outCurrencyNo = cmbfuturesaccount_from.Text.Substring(cmbfuturesaccount_from.Text.IndexOf(":") + 1);
                    transferMoney.outMoney = GlobalFunctions.PaseDecimal(txtamount_futures.Text);
                    transferMoney.outUserId = GlobalFunctions.GetUserIdByUserType(transferMoney.outType);
                    transferMoney.inType = cmbstockcategory_to.SelectedValue.ToString();
                    // Only the account number of the destination is sent. The stock-to list was
                    // filtered to the source currency, so the destination has the same currency.
                    transferMoney.inAccountNo = cmbstockaccount_to.Text.Substring(0, cmbstockaccount_to.Text.IndexOf(":"));
                    transferMoney.inUserId = GlobalFunctions.GetUserIdByUserType(transferMoney.inType);

                    sendInfo.infoT = transferMoney.MyToString();

                    // Set before the event is raised, so showOkMsg and showFailMsg write the reply
                    // to this tab's label. The value stays until the other tab sends a request.
                    type = 1;
                    InfoData items = new InfoData();
                    items.Info = sendInfo;
                    items.InfoType = InfoType.TransferMoney_Send_RequestInfo;
                    // Raises the event synchronously on the UI thread. The form does not wait for
                    // a reply here.
                    InfoHandler(this, new InfoEvent(items));
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 申请失败显示提示信息
        /// </summary>
        /// <param name="msg"></param>
        public void showFailMsg(string msg)
        {
            // Shows a failure message in red on the label of the tab that sent the last request.
            // While type is still 0, the message is not shown anywhere. Exceptions are logged, not
            // rethrown.
            try
            {
                if (this.InvokeRequired)
                {
                    // Invoke blocks the calling thread until the bound delegate, which is this
                    // same method, has run on the UI thread and taken the else branch.
                    this.Invoke(showFailMsgDelegate, new object[] { msg });
                }
                else
                {
                    if (type == 1)
                    {
                        label_futuresMsg.Text = msg;
                        label_futuresMsg.ForeColor = System.Drawing.Color.Red;
                    }
                    else if (type == 2)
                    {
                        label_stockMsg.Text = msg;
                        label_stockMsg.ForeColor = System.Drawing.Color.Red;
                    }

                    System.Threading.Thread.Sleep(10);
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 申请成功显示提示信息
        /// </summary>
        /// <param name="msg"></param>
        public void showOkMsg(string msg)
        {
            // Same flow as showFailMsg, but the label text is shown in green.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(showOkMsgDelegate, new object[] { msg });
                }
                else
                {
                    if (type == 1)
                    {
                        label_futuresMsg.Text = msg;
                        label_futuresMsg.ForeColor = System.Drawing.Color.Green;
                    }
                    else if (type == 2)
                    {
                        label_stockMsg.Text = msg;
                        label_stockMsg.ForeColor = System.Drawing.Color.Green;
                    }
                    System.Threading.Thread.Sleep(10);
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 股票调拨申请
        /// </summary>
        private void btnTransfer_stock_Click(object sender, EventArgs e)
        {
            // Mirrors btnTransfer_futures_Click for the stock-to-futures tab. The checks run in
            // this order: futures category, stock category, futures account, stock account,
            // amount. Messages go to label_stockMsg.
            try
            {
                GlobalFunctions.logOperation("资金转帐窗体股票转期货 调拨申请操作");
                #region 数据检验
                // 数据检验
                string msg = "";
                label_stockMsg.Text = "";
                if (string.IsNullOrEmpty(cmbfuturescategory_to.Text))
                {
                    msg = GlobalFunctions.getTxtByKey("FormTransferAccount_futurescategory");
                    label_stockMsg.Text = msg;
                    cmbfuturescategory_to.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(cmbstockcategory_from.Text))
                {
                    msg = GlobalFunctions.getTxtByKey("FormTransferAccount_stockcategory");
                    label_stockMsg.Text = msg;
                    cmbstockcategory_from.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(cmbfuturesaccount_to.Text))
                {
                    msg = GlobalFunctions.getTxtByKey("FormTransferAccount_futuresaccount");
                    label_stockMsg.Text = msg;
                    cmbfuturesaccount_to.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(cmbstockaccount_from.Text))
                {
                    msg = GlobalFunctions.getTxtByKey("FormTransferAccount_stockaccount");
                    label_stockMsg.Text = msg;
                    cmbstockaccount_from.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(txtamount_stock.Text))
                {
                    msg = GlobalFunctions.getTxtByKey("FormTransferAccount_amount");
                    label_stockMsg.Text = msg;
                    txtamount_stock.Focus();
                    return;
                }
                #endregion
                if (checkDataStockToFutures())
                {
                    NetInfo sendInfo = new NetInfo();
                    sendInfo.code = CommandCode.TransferMoney;
                    sendInfo.clientNo = GlobalValues.CurrentUser;
                    requestTransferMoney transferMoney = new requestTransferMoney();
                    transferMoney.transferType = "2";//1:期转股，2:股转期
                    // Here the source is the stock side, so outType, outAccountNo and
                    // outCurrencyNo come from the stock-from controls.
                    transferMoney.outType = cmbstockcategory_from.SelectedValue.ToString();
                    transferMoney.outAccountNo = cmbstockaccount_from.Text.Substring(0, cmbstockaccount_from.Text.IndexOf(":"));
                    transferMoney.outCurrencyNo = cmbstockaccount_from.Text.Substring(cmbstockaccount_from.Text.IndexOf(":") + 1);
                    transferMoney.outMoney = GlobalFunctions.PaseDecimal(txtamount_stock.Text);
                    transferMoney.outUserId = GlobalFunctions.GetUserIdByUserType(transferMoney.outType);
                    transferMoney.inType = cmbfuturescategory_to.SelectedValue.ToString();
                    // As on the other tab, the futures-to list was filtered to the stock account's
                    // currency, so only the account number is sent.
                    transferMoney.inAccountNo = cmbfuturesaccount_to.Text.Substring(0, cmbfuturesaccount_to.Text.IndexOf(":"));
                    transferMoney.inUserId = GlobalFunctions.GetUserIdByUserType(transferMoney.inType);

                    sendInfo.infoT = transferMoney.MyToString();

                    // Marks this tab as the sender, so the reply goes to label_stockMsg.
                    type = 2;
                    InfoData items = new InfoData();
                    items.Info = sendInfo;
                    items.InfoType = InfoType.TransferMoney_Send_RequestInfo;
                    InfoHandler(this, new InfoEvent(items));
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }



        /// <summary>
        /// 期货资金帐号选择数据修改
        /// </summary>
        private void cmbfuturescategory_from_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the futures-from accounts for the newly chosen category and then rebuilds
            // the stock-to side, because that list depends on the futures account's currency. Both
            // money boxes are cleared first, so a box stays empty if nothing matches.
            try
            {
                GlobalFunctions.logOperation("资金转帐窗体期货转股票 期货类别选择操作");

                if (cmbfuturesaccount_from.Items.Count > 0)
                {
                    cmbfuturesaccount_from.Items.Clear();
                }
                // Items is cleared before the binding is dropped. Both are reset, so the list can
                // be refilled by hand below.
                cmbfuturesaccount_from.DataSource = null;
                if (cmbstockaccount_to.Items.Count > 0)
                {
                    cmbstockaccount_to.Items.Clear();
                }
                cmbstockaccount_to.DataSource = null;
                txtfuturesmoney_from.Text = "";
                txtstockmoney_to.Text = "";

                //期货账户0
                if (((BaseLib.Bean.ComboboxInfo)(cmbfuturescategory_from.Items[cmbfuturescategory_from.SelectedIndex])).key == "cmbfuturescategory_0")
                {
                    // The "cmbfuturescategory_0" key reads ZiJinDataList, leaves out the base
                    // account, and shows the value from getCanTransferMoneyFutures. Any other key
                    // reads ZiJinDataListFuturesCN and shows todayCanUse as it is.
                    if (GlobalValues.ZiJinDataList.Count > 0)
                    {
                        foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataList)
                        {
                            tmp = ZiJinData.accountNo + ":" + ZiJinData.currencyNo;
                            if (ZiJinData.accountNo != GlobalConstants.baseAccountNo)
                            {
                                cmbfuturesaccount_from.Items.Add(tmp);
                            }
                        }
                        //期货默认选择首个资金账户，显示此账户可调拨资金
                        if (cmbfuturesaccount_from.Items.Count > 0)
                        {
                            // Raises cmbfuturesaccount_from_SelectedIndexChanged, which sets the
                            // same money box and also calls cmbstockcategory_toChanged. The lines
                            // below then set the money again, and the call after the if/else
                            // rebuilds the stock side once more.
                            cmbfuturesaccount_from.SelectedIndex = 0;
                            tmp = cmbfuturesaccount_from.Text.Substring(0, cmbfuturesaccount_from.Text.IndexOf(":"));
                            foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataList)
                            {
                                if (tmp == ZiJinData.accountNo)
                                {
                                    txtfuturesmoney_from.Text = getCanTransferMoneyFutures(ZiJinData);
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // In this branch every ZiJinDataListFuturesCN entry is listed, with no
                    // base-account filter.
                    if (GlobalValues.ZiJinDataListFuturesCN.Count > 0)
                    {
                        foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataListFuturesCN)
                        {
                            tmp = ZiJinData.accountNo + ":" + ZiJinData.currencyNo;
                            cmbfuturesaccount_from.Items.Add(tmp);
                        }
                        if (cmbfuturesaccount_from.Items.Count > 0)
                        {
                            cmbfuturesaccount_from.SelectedIndex = 0;
                            tmp = cmbfuturesaccount_from.Text.Substring(0, cmbfuturesaccount_from.Text.IndexOf(":"));
                            foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataListFuturesCN)
                            {
                                if (tmp == ZiJinData.accountNo)
                                {
                                    // The raw todayCanUse string is shown as it is. No
                                    // transferable-amount calculation is applied for this
                                    // category.
                                    txtfuturesmoney_from.Text = ZiJinData.todayCanUse;//可用资金(新资金可用)
                                    break;
                                }
                            }
                        }

                    }
                }
                //FormTransferAccount 默认选择此期货账户显示可调拨资金
                cmbstockcategory_toChanged();

            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 期货账户0计算可调拨资金
        /// </summary>
        /// <param name="zijin"></param>
        /// <returns></returns>
        public string getCanTransferMoneyFutures(ZiJinInfo zijin)
        {
            try
            {
                // A null record returns an empty string, so the money box is cleared instead of
                // showing 0.
                if (zijin == null)
                {
                    return "";
                }
                decimal money = 0;

                //可调拨资金 = 今日可用 - （持仓权益和 - 占用保证金和）
                decimal 持仓权益和 = GlobalFunctions.PaseDecimal(zijin.unaccountProfit) + GlobalFunctions.PaseDecimal(zijin.unexpiredProfit);
                // Example: todayCanUse 1000, unaccountProfit 300 and unexpiredProfit 100 give 400.
                // promiseMoney 150 and freezenMoney 50 give 200. Since 400 >= 200, the result is
                // 1000 - (400 - 200) = 800.
                decimal 占用保证金和 = GlobalFunctions.PaseDecimal(zijin.promiseMoney) + GlobalFunctions.PaseDecimal(zijin.freezenMoney);
                if (持仓权益和 >= 占用保证金和)
                {
                    money = GlobalFunctions.PaseDecimal(zijin.todayCanUse) - (持仓权益和 - 占用保证金和);
                }
                else
                {
                    // When the margin sum is larger, for example 400 against 500, nothing is
                    // deducted and todayCanUse is returned unchanged.
                    money = GlobalFunctions.PaseDecimal(zijin.todayCanUse);
                }
                return money.ToString();

            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
                return "";
            }
        }
        /// <summary>
        /// Returns the smaller of oldCanUse and todayCanUse as a string, an empty string for a null
        /// record, or an empty string after logging if anything throws.
        /// </summary>
        public string getCanTransferMoneyStock(ZiJinInfo zijin)
        {
            try
            {
                if (zijin == null)
                {
                    return "";
                }
                //昨日可用,今日可用取最小值
                decimal money = 0;
                decimal oldCanUse = GlobalFunctions.PaseDecimal(zijin.oldCanUse);
                decimal todayCanUse = GlobalFunctions.PaseDecimal(zijin.todayCanUse);
                // Example: oldCanUse 500 and todayCanUse 700 give 500. When they are equal,
                // todayCanUse is returned, which is the same number.
                if (oldCanUse >= todayCanUse)
                {
                    money = todayCanUse;
                }
                else
                {
                    money = oldCanUse;
                }
                return money.ToString();

            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
                return "";
            }
        }

        /// <summary>
        /// 期货资金账户選擇显示選中账户可调拨资金且股票账户默认选择
        /// </summary>
        private void cmbfuturesaccount_from_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the available money of the newly selected futures-from account and rebuilds
            // the stock-to list for its currency. The category drop-down must have a selection,
            // because its SelectedIndex is used to index Items.
            try
            {
                GlobalFunctions.logOperation("资金转帐窗体期货转股票 期货账户选择操作");

                if (((BaseLib.Bean.ComboboxInfo)(cmbfuturescategory_from.Items[cmbfuturescategory_from.SelectedIndex])).key == "cmbfuturescategory_0")
                {
                    tmp = cmbfuturesaccount_from.Text.Substring(0, cmbfuturesaccount_from.Text.IndexOf(":"));
                    foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataList)
                    {
                        // The base account is never in this list, and the test here skips it as
                        // well.
                        if (tmp == ZiJinData.accountNo && ZiJinData.accountNo != GlobalConstants.baseAccountNo)
                        {
                            txtfuturesmoney_from.Text = getCanTransferMoneyFutures(ZiJinData);
                            break;
                        }
                    }
                }
                else
                {
                    if (GlobalValues.ZiJinDataListFuturesCN.Count > 0)
                    {
                        // The split relies on the item having the "accountNo:currencyNo" form that
                        // the fill code builds.
                        tmp = cmbfuturesaccount_from.Text.Substring(0, cmbfuturesaccount_from.Text.IndexOf(":"));
                        foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataListFuturesCN)
                        {
                            if (tmp == ZiJinData.accountNo)
                            {
                                txtfuturesmoney_from.Text = ZiJinData.todayCanUse;//可用资金(新资金可用)
                                break;
                            }
                        }
                    }
                }
                //FormTransferAccount 默认选择此期货账户显示可调拨资金
                cmbstockcategory_toChanged();

            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 期货转股票 股票选择數據变动并显示選中账户可调拨资金
        /// </summary>
        private void cmbstockcategory_to_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("资金转帐窗体期货转股票 股票类别选择操作");
                // Only logs the action and rebuilds the stock-to accounts and money for the new
                // category.
                cmbstockcategory_toChanged();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Refreshes txtstockmoney_to for the chosen stock-to account. "cmbstockcategory_1" reads
        /// ZiJinDataListStockHK, "cmbstockcategory_2" reads ZiJinDataListStockCN, and any other key
        /// reads ZiJinDataListStockAM. In every case todayCanUse is shown as it is.
        /// </summary>
        private void cmbstockaccount_to_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("资金转帐窗体期货转股票 股票账户选择操作");

                if (((BaseLib.Bean.ComboboxInfo)(cmbstockcategory_to.Items[cmbstockcategory_to.SelectedIndex])).key == "cmbstockcategory_1")
                {
                    if (GlobalValues.ZiJinDataListStockHK.Count > 0)
                    {
                        tmp = cmbstockaccount_to.Text.Substring(0, cmbstockaccount_to.Text.IndexOf(":"));
                        foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataListStockHK)
                        {
                            if (tmp == ZiJinData.accountNo)
                            {
                                // When cmbstockcategory_toChanged selects index 0, this handler
                                // first writes todayCanUse. The caller then overwrites it with
                                // getCanTransferMoneyStock. So after a category change the smaller
                                // value is shown, and after a manual account pick the raw
                                // todayCanUse is shown.
                                txtstockmoney_to.Text = ZiJinData.todayCanUse;//可用资金(新资金可用)
                                break;
                            }
                        }
                    }
                }
                else if (((BaseLib.Bean.ComboboxInfo)(cmbstockcategory_to.Items[cmbstockcategory_to.SelectedIndex])).key == "cmbstockcategory_2")
                {
                    if (GlobalValues.ZiJinDataListStockCN.Count > 0)
                    {
                        tmp = cmbstockaccount_to.Text.Substring(0, cmbstockaccount_to.Text.IndexOf(":"));
                        foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataListStockCN)
                        {
                            if (tmp == ZiJinData.accountNo)
                            {
                                txtstockmoney_to.Text = ZiJinData.todayCanUse;//可用资金(新资金可用)
                                break;
                            }
                        }
                    }
                }
                else
                {
                    if (GlobalValues.ZiJinDataListStockAM.Count > 0)//股票美股展示
                    {
                        tmp = cmbstockaccount_to.Text.Substring(0, cmbstockaccount_to.Text.IndexOf(":"));
                        foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataListStockAM)
                        {
                            if (tmp == ZiJinData.accountNo)
                            {
                                txtstockmoney_to.Text = ZiJinData.todayCanUse;//可用资金(新资金可用)
                                break;
                            }
                        }
                    }
                }

            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 股票资金账户选择
        /// </summary>
        private void cmbstockcategory_from_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refills the stock-from accounts for the chosen category using the same three-way key
            // mapping, shows the first account's money, and then rebuilds the futures-to side to
            // match that account's currency.
            try
            {
                GlobalFunctions.logOperation("资金转帐窗体股票转期货 股票类别选择操作");

                if (cmbstockaccount_from.Items.Count > 0)
                {
                    cmbstockaccount_from.Items.Clear();
                }
                // Clearing txtstockmoney_from here means it stays empty when the chosen list has
                // no entries.
                cmbstockaccount_from.DataSource = null;
                txtstockmoney_from.Text = "";

                // "cmbstockcategory_1" reads ZiJinDataListStockHK, "cmbstockcategory_2" reads
                // ZiJinDataListStockCN, and any other key reads ZiJinDataListStockAM. None of them
                // filter the list.
                if (((BaseLib.Bean.ComboboxInfo)(cmbstockcategory_from.Items[cmbstockcategory_from.SelectedIndex])).key == "cmbstockcategory_1")
                {
                    if (GlobalValues.ZiJinDataListStockHK.Count > 0)
                    {
                        foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataListStockHK)
                        {
                            tmp = ZiJinData.accountNo + ":" + ZiJinData.currencyNo;
                            cmbstockaccount_from.Items.Add(tmp);
                        }
                        //初始化資金账户显示
                        if (cmbstockaccount_from.Items.Count > 0)
                        {
                            // Raises cmbstockaccount_from_SelectedIndexChanged, which writes
                            // getCanTransferMoneyStock into txtstockmoney_from and rebuilds the
                            // futures-to side.
                            cmbstockaccount_from.SelectedIndex = 0;
                            //股票账户0資金账户選擇第一个显示可调拨資金
                            tmp = cmbstockaccount_from.Text.Substring(0, cmbstockaccount_from.Text.IndexOf(":"));
                            foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataListStockHK)
                            {
                                if (tmp == ZiJinData.accountNo)
                                {
                                    // This runs after the nested handler, so the box ends up
                                    // showing the raw todayCanUse, not the smaller value the
                                    // nested handler wrote.
                                    txtstockmoney_from.Text = ZiJinData.todayCanUse;//可用资金(新资金可用)
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (((BaseLib.Bean.ComboboxInfo)(cmbstockcategory_from.Items[cmbstockcategory_from.SelectedIndex])).key == "cmbstockcategory_2")
                {
                    if (GlobalValues.ZiJinDataListStockCN.Count > 0)
                    {
                        foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataListStockCN)
                        {
                            tmp = ZiJinData.accountNo + ":" + ZiJinData.currencyNo;
                            cmbstockaccount_from.Items.Add(tmp);
                        }
                        //初始化資金账户显示
                        if (cmbstockaccount_from.Items.Count > 0)
                        {
                            cmbstockaccount_from.SelectedIndex = 0;
                            //股票账户0資金账户選擇第一个显示可调拨資金
                            tmp = cmbstockaccount_from.Text.Substring(0, cmbstockaccount_from.Text.IndexOf(":"));
                            foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataListStockCN)
                            {
                                if (tmp == ZiJinData.accountNo)
                                {
                                    txtstockmoney_from.Text = ZiJinData.todayCanUse;//可用资金(新资金可用)
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Any key other than the two above falls through to ZiJinDataListStockAM.
                    if (GlobalValues.ZiJinDataListStockAM.Count > 0)//股票美股展示
                    {
                        foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataListStockAM)
                        {
                            tmp = ZiJinData.accountNo + ":" + ZiJinData.currencyNo;
                            cmbstockaccount_from.Items.Add(tmp);
                        }
                        //初始化資金账户显示
                        if (cmbstockaccount_from.Items.Count > 0)
                        {
                            cmbstockaccount_from.SelectedIndex = 0;
                            //股票账户0資金账户選擇第一个显示可调拨資金
                            tmp = cmbstockaccount_from.Text.Substring(0, cmbstockaccount_from.Text.IndexOf(":"));
                            foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataListStockAM)
                            {
                                if (tmp == ZiJinData.accountNo)
                                {
                                    txtstockmoney_from.Text = ZiJinData.todayCanUse;//可用资金(新资金可用)
                                    break;
                                }
                            }
                        }
                    }
                }
                //股票转期货：资金账户和期货账户改变
                cmbfuturescategory_to_Changed();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Shows the smaller of oldCanUse and todayCanUse for the chosen stock-from account, using
        /// the category's list, and then rebuilds the futures-to accounts for that account's
        /// currency.
        /// </summary>
        private void cmbstockaccount_from_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("资金转帐窗体股票转期货 股票账户选择操作");

                if (((BaseLib.Bean.ComboboxInfo)(cmbstockcategory_from.Items[cmbstockcategory_from.SelectedIndex])).key == "cmbstockcategory_1")
                {
                    if (GlobalValues.ZiJinDataListStockHK.Count > 0)
                    {
                        tmp = cmbstockaccount_from.Text.Substring(0, cmbstockaccount_from.Text.IndexOf(":"));
                        foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataListStockHK)
                        {
                            if (tmp == ZiJinData.accountNo)
                            {
                                txtstockmoney_from.Text = getCanTransferMoneyStock(ZiJinData);
                                break;
                            }
                        }
                    }
                }
                else if (((BaseLib.Bean.ComboboxInfo)(cmbstockcategory_from.Items[cmbstockcategory_from.SelectedIndex])).key == "cmbstockcategory_2")
                {
                    if (GlobalValues.ZiJinDataListStockCN.Count > 0)
                    {
                        tmp = cmbstockaccount_from.Text.Substring(0, cmbstockaccount_from.Text.IndexOf(":"));
                        foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataListStockCN)
                        {
                            if (tmp == ZiJinData.accountNo)
                            {
                                txtstockmoney_from.Text = getCanTransferMoneyStock(ZiJinData);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    if (GlobalValues.ZiJinDataListStockAM.Count > 0)
                    {
                        tmp = cmbstockaccount_from.Text.Substring(0, cmbstockaccount_from.Text.IndexOf(":"));
                        foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataListStockAM)
                        {
                            if (tmp == ZiJinData.accountNo)
                            {
                                txtstockmoney_from.Text = getCanTransferMoneyStock(ZiJinData);
                                break;
                            }
                        }
                    }
                }
                //股票转期货：资金账户和期货账户改变
                cmbfuturescategory_to_Changed();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Only logs the action and rebuilds the futures-to accounts and money.
        /// </summary>
        private void cmbfuturescategory_to_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("资金转帐窗体股票转期货 期货类别选择操作");
                //期货类别选择改变
                cmbfuturescategory_to_Changed();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Refreshes txtfuturesmoney_to for the chosen futures-to account. It reads ZiJinDataList
        /// for "cmbfuturescategory_0" and ZiJinDataListFuturesCN otherwise.
        /// </summary>
        private void cmbfuturesaccount_to_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("资金转帐窗体股票转期货 期货账户选择操作");
                //期货账户选择改变
                if (((BaseLib.Bean.ComboboxInfo)(cmbfuturescategory_to.Items[cmbfuturescategory_to.SelectedIndex])).key == "cmbfuturescategory_0")
                {
                    if (GlobalValues.ZiJinDataList.Count > 0)
                    {
                        tmp = cmbfuturesaccount_to.Text.Substring(0, cmbfuturesaccount_to.Text.IndexOf(":"));
                        foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataList)
                        {
                            if (tmp == ZiJinData.accountNo)
                            {
                                // This writes the raw todayCanUse. When
                                // cmbfuturescategory_to_Changed selects the first account, it then
                                // overwrites the box with getCanTransferMoneyFutures.
                                txtfuturesmoney_to.Text = ZiJinData.todayCanUse;//可用资金(新资金可用)
                                break;
                            }
                        }
                    }
                }
                else
                {
                    if (GlobalValues.ZiJinDataListFuturesCN.Count > 0)
                    {
                        tmp = cmbfuturesaccount_to.Text.Substring(0, cmbfuturesaccount_to.Text.IndexOf(":"));
                        foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataListFuturesCN)
                        {
                            if (tmp == ZiJinData.accountNo)
                            {
                                txtfuturesmoney_to.Text = ZiJinData.todayCanUse;//可用资金(新资金可用)
                                break;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 期货转股票：股票类别选择更改時資金账户和可调拨资金响应
        /// </summary>
        private void cmbstockcategory_toChanged()
        {
            // Rebuilds the stock-to accounts so that they match the currency of the selected
            // futures-from account, selects the first one, and shows its smaller available value.
            // It is called from Load, from both futures-from handlers, and from the stock-category
            // handler.
            try
            {
                if (cmbstockaccount_to.Items.Count > 0)
                {
                    cmbstockaccount_to.Items.Clear();
                }
                cmbstockaccount_to.DataSource = null;
                txtstockmoney_to.Text = "";
                // With no category items, the list and the money box stay cleared.
                if (cmbstockcategory_to.Items.Count > 0)
                {
                    if (((BaseLib.Bean.ComboboxInfo)(cmbstockcategory_to.Items[cmbstockcategory_to.SelectedIndex])).key == "cmbstockcategory_1")
                    {
                        if (GlobalValues.ZiJinDataListStockHK.Count > 0)
                        {
                            // "1001:USD" in futures-from keeps only the stock accounts whose
                            // currencyNo is "USD". An empty futures-from box gives an empty
                            // currency, and an entry matches only if its currencyNo is equally
                            // empty.
                            tmp = cmbfuturesaccount_from.Text.Substring(cmbfuturesaccount_from.Text.IndexOf(":") + 1);
                            foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataListStockHK)
                            {
                                string account = ZiJinData.accountNo + ":" + ZiJinData.currencyNo;
                                if (tmp == ZiJinData.currencyNo)
                                {
                                    cmbstockaccount_to.Items.Add(account);
                                }
                            }
                            if (cmbstockaccount_to.Items.Count > 0)
                            {
                                // Raises cmbstockaccount_to_SelectedIndexChanged before the money
                                // lookup below, which then overwrites that handler's value.
                                cmbstockaccount_to.SelectedIndex = 0;
                                //股票账户0可调拨资金
                                tmp = cmbstockaccount_to.Text.Substring(0, cmbstockaccount_to.Text.IndexOf(":"));
                                foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataListStockHK)
                                {
                                    if (tmp == ZiJinData.accountNo)
                                    {
                                        txtstockmoney_to.Text = getCanTransferMoneyStock(ZiJinData);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else if (((BaseLib.Bean.ComboboxInfo)(cmbstockcategory_to.Items[cmbstockcategory_to.SelectedIndex])).key == "cmbstockcategory_2")
                    {
                        if (GlobalValues.ZiJinDataListStockCN.Count > 0)
                        {
                            tmp = cmbfuturesaccount_from.Text.Substring(cmbfuturesaccount_from.Text.IndexOf(":") + 1);
                            foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataListStockCN)
                            {
                                string account = ZiJinData.accountNo + ":" + ZiJinData.currencyNo;
                                if (tmp == ZiJinData.currencyNo)
                                {
                                    cmbstockaccount_to.Items.Add(account);
                                }
                            }
                            if (cmbstockaccount_to.Items.Count > 0)
                            {
                                cmbstockaccount_to.SelectedIndex = 0;
                                //股票账户0可调拨资金
                                tmp = cmbstockaccount_to.Text.Substring(0, cmbstockaccount_to.Text.IndexOf(":"));
                                foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataListStockCN)
                                {
                                    if (tmp == ZiJinData.accountNo)
                                    {
                                        txtstockmoney_to.Text = getCanTransferMoneyStock(ZiJinData);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (GlobalValues.ZiJinDataListStockAM.Count > 0)
                        {
                            tmp = cmbfuturesaccount_from.Text.Substring(cmbfuturesaccount_from.Text.IndexOf(":") + 1);
                            foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataListStockAM)
                            {
                                string account = ZiJinData.accountNo + ":" + ZiJinData.currencyNo;
                                if (tmp == ZiJinData.currencyNo)
                                {
                                    cmbstockaccount_to.Items.Add(account);
                                }
                            }
                            if (cmbstockaccount_to.Items.Count > 0)
                            {
                                cmbstockaccount_to.SelectedIndex = 0;
                                //股票账户0可调拨资金
                                tmp = cmbstockaccount_to.Text.Substring(0, cmbstockaccount_to.Text.IndexOf(":"));
                                foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataListStockAM)
                                {
                                    if (tmp == ZiJinData.accountNo)
                                    {
                                        txtstockmoney_to.Text = getCanTransferMoneyStock(ZiJinData);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 股票转期货，期货账号类别选择修改
        /// </summary>
        private void cmbfuturescategory_to_Changed()
        {
            // Rebuilds the futures-to accounts so that they match the selected stock-from
            // account's currency, selects the first one, and shows its money. Clearing comes
            // first, so an empty match leaves both the list and the box empty.
            try
            {
                if (cmbfuturesaccount_to.Items.Count > 0)
                {
                    cmbfuturesaccount_to.Items.Clear();
                }
                cmbfuturesaccount_to.DataSource = null;
                txtfuturesmoney_to.Text = "";
                if (cmbfuturescategory_to.Items.Count > 0)
                {
                    if (((BaseLib.Bean.ComboboxInfo)(cmbfuturescategory_to.Items[cmbfuturescategory_to.SelectedIndex])).key == "cmbfuturescategory_0")
                    {
                        if (GlobalValues.ZiJinDataList.Count > 0)
                        {
                            tmp = cmbstockaccount_from.Text.Substring(cmbstockaccount_from.Text.IndexOf(":") + 1);
                            foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataList)
                            {
                                string account = ZiJinData.accountNo + ":" + ZiJinData.currencyNo;
                                // For the "cmbfuturescategory_0" list, the base account is left
                                // out and the currency must equal the stock-from currency.
                                if (ZiJinData.accountNo != GlobalConstants.baseAccountNo && tmp == ZiJinData.currencyNo)
                                {
                                    cmbfuturesaccount_to.Items.Add(account);
                                }
                            }
                            if (cmbfuturesaccount_to.Items.Count > 0)
                            {
                                cmbfuturesaccount_to.SelectedIndex = 0;
                                //期货账户0可调拨资金
                                tmp = cmbfuturesaccount_to.Text.Substring(0, cmbfuturesaccount_to.Text.IndexOf(":"));
                                foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataList)
                                {
                                    if (tmp == ZiJinData.accountNo)
                                    {
                                        txtfuturesmoney_to.Text = getCanTransferMoneyFutures(ZiJinData);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (GlobalValues.ZiJinDataListFuturesCN.Count > 0)
                        {
                            // The ZiJinDataListFuturesCN entries are filtered by currency only.
                            tmp = cmbstockaccount_from.Text.Substring(cmbstockaccount_from.Text.IndexOf(":") + 1);
                            foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataListFuturesCN)
                            {
                                string account = ZiJinData.accountNo + ":" + ZiJinData.currencyNo;
                                if (tmp == ZiJinData.currencyNo)
                                {
                                    cmbfuturesaccount_to.Items.Add(account);
                                }
                            }
                            if (cmbfuturesaccount_to.Items.Count > 0)
                            {
                                cmbfuturesaccount_to.SelectedIndex = 0;
                                //期货账户可用资金
                                tmp = cmbfuturesaccount_to.Text.Substring(0, cmbfuturesaccount_to.Text.IndexOf(":"));
                                foreach (ZiJinInfo ZiJinData in GlobalValues.ZiJinDataListFuturesCN)
                                {
                                    if (tmp == ZiJinData.accountNo)
                                    {
                                        // For this list, todayCanUse is shown as it is, without
                                        // getCanTransferMoneyFutures.
                                        txtfuturesmoney_to.Text = ZiJinData.todayCanUse;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private bool checkDataStockToFutures()
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        private bool checkDataFuturesToStock()
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }

        /// <summary>
        /// Both tabs have their own close button, and both close the form the same way, which
        /// raises FormTransferAccount_FormClosing.
        /// </summary>
        private void button_Close_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("资金转帐窗体关闭按钮操作");
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("资金转帐窗体关闭按钮操作");
            this.Close();
        }

        /// <summary>
        /// Runs whichever way the form is closed, so the form's key is always handed to RemoveForm.
        /// A failure there is only logged, and closing goes ahead.
        /// </summary>
        private void FormTransferAccount_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("资金转帐窗体关闭操作");
                // Passes the key stored by setAddKey, or -1 if setAddKey was never called.
                GlobalFunctions.RemoveForm(AddKey);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

    }

}
