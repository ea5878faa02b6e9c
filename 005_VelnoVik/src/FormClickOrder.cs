/*
 * A small modal dialog places a limit order for the stock held by its owner, which must be a
 * FormDragOrder. The constructor stores the buy/sell side and puts the given price in the price
 * box. Load then reads the owner's stock and fills in its lot size as the quantity. The up/down
 * control steps that quantity. The order button reads the stock's market type to choose the
 * command code, local number, user type, client and account. It wraps a serialized OrderInfo in a
 * NetInfo and passes it to the owner's Order method. Show the form with its owner set, so that
 * Load assigns dragOrder before any button or up/down event uses it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib;



namespace VelnoVik
{
    public partial class FormClickOrder : DummyDoc, FormInterface
    {
        /// <summary>
        /// Set in Load from Owner. If the owner is not a FormDragOrder it stays null, and the click
        /// and value-changed handlers then throw into their own catch blocks, which only log.
        /// </summary>
        FormDragOrder dragOrder;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// An exception here is logged and swallowed, so the caller can still get back a form whose
        /// setup did not finish; the price text remains editable by the user before ordering.
        /// </summary>
        public FormClickOrder(string buySale,string price)
        {
            try
            {
                InitializeComponent();

                this.buySale = buySale;
                this.textBox_OrderPrice.Text = price;
                this.winlanguage = GlobalValues.currentLanguage;
                // Goes through the winBackImage setter, so the background is repainted only when
                // the global image differs from the current one; a null global image matches the
                // initial null and repaints nothing.
                winBackImage = GlobalValues.background;

            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        #region 窗体背景样式

        private Image WinBackImage = null;
        public event BaseLib.InfoEvent.InfoEventHander InfoHandler;

        public Image winBackImage
        {
            get
            {
                return WinBackImage;
            }
            set
            {
                // A reference comparison, so assigning the same Image object again does not
                // repaint.
                if (this.WinBackImage != value)
                {
                    this.WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        /// <summary>
        /// 窗体需要重构的方法
        /// </summary>
        public virtual void changeFormBackGround()
        {
            // Called from the setter, possibly off the UI thread; Invoke waits until the UI thread
            // has applied the background.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                 {
                     GlobalFunctions.changeFormBackGround(this);
                 }));

                return;
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }
        #endregion

        #region 界面显示和发送请求
        public override void changeFormDisplay()
        {
            try
            {

                // Unlike changeFormBackGround, this queues the language change with BeginInvoke
                // and returns without waiting for it.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }


            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }



        public void SendInfoToFrom(InfoData obj)
        {

        }


        /// <summary>
        /// Returns a fixed key that identifies this form type through FormInterface.
        /// </summary>
        public int GetFromKey()
        {
            return 1014;
        }

        #endregion

        #region 附加变量
        /// <summary>
        /// Starts at -1 until setAddKey is called; nothing in this form reads it.
        /// </summary>
        public int AddKey = -1;
        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }
        private string buySale = "";
        #endregion

        #region 控件事件

        private void button_Order_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("下单窗体下单按钮操作");
                // Any quantity text that PaseInt turns into 0, for example "0", shows a message,
                // puts focus back on the quantity box and sends nothing.
                if (GlobalFunctions.PaseInt(textBox_OrderNumber.Text) == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"), GlobalFunctions.getTxtByKey("Msg_Title_200002"));
                    textBox_OrderNumber.Focus();
                    return;
                }

                NetInfo netInfo = new NetInfo();
                string code = "";
                string localNumber = "";
                string accountNo = "";
                string clientNo = "";
                string userType = "";

                // Each market branch asks for the next local number before the client and account
                // checks below, so that request runs even when those checks later reject the
                // order.
                if (dragOrder.stock.MarketType == GlobalConstants.MarketType_StockHK)
                {
                    code = CommandCode.OrderStockHK;
                    localNumber = GlobalFunctions.getNextLocalNumberStockHK();
                    userType = FormTradeStockHK.userType;
                    clientNo = GlobalValues.CurrentUserStockHK;
                    var ziJin = GlobalFunctions.getZiJinInfoByStockInfo(dragOrder.stock);
                    if(ziJin!=null)
                    {
                        accountNo = ziJin.accountNo;
                    }                  
                }
                else if (dragOrder.stock.MarketType == GlobalConstants.MarketType_StockCN)
                {
                    code = CommandCode.OrderStockHK;
                    localNumber = GlobalFunctions.getNextLocalNumberStockCN();
                    userType = FormTradeStockCN.userType;
                    clientNo = GlobalValues.CurrentUserStockCN;
                    var ziJin = GlobalFunctions.getZiJinInfoByStockInfo(dragOrder.stock);
                    if (ziJin != null)
                    {
                        accountNo = ziJin.accountNo;
                    }
                }
                else if (dragOrder.stock.MarketType == GlobalConstants.MarketType_StockAM)
                {
                    code = CommandCode.OrderStockHK;
                    localNumber = GlobalFunctions.getNextLocalNumberStockAM();
                    userType = FormTradeStockAM.userType;
                    clientNo = GlobalValues.CurrentUserStockAM;
                    var ziJin = GlobalFunctions.getZiJinInfoByStockInfo(dragOrder.stock);
                    if (ziJin != null)
                    {
                        accountNo = ziJin.accountNo;
                    }
                }
                else if (dragOrder.stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    code = CommandCode.ORDER;

                    localNumber = GlobalFunctions.getNextLocalNumberFutures();
                    userType = FormTradeFutures.userType;
                    clientNo = GlobalValues.CurrentUserFutures;
                    var ziJin = GlobalFunctions.getZiJinInfoByStockInfo(dragOrder.stock);
                    if (ziJin != null)
                    {
                        accountNo = ziJin.accountNo;
                    }
                }
                else if (dragOrder.stock.MarketType == GlobalConstants.MarketType_FuturesInner)
                {
                    code = CommandCode.ORDER;

                    localNumber = GlobalFunctions.getNextLocalNumberFuturesCN();
                    userType = FormTradeFuturesCN.userType;
                    clientNo = GlobalValues.CurrentUserFuturesInner;
                    // For inner futures, InnerTradeFlag chooses between the usual account lookup
                    // and a scan of ZiJinDataListFuturesCNInner that uses userID as the account.
                    if (GlobalValues.InnerTradeFlag)
                    {
                        var ziJin = GlobalFunctions.getZiJinInfoByStockInfo(dragOrder.stock);
                        if (ziJin != null)
                        {
                            accountNo = ziJin.accountNo;
                        }
                    }
                    else
                    {
                        // The scan runs from the end and skips the base currency, so the last
                        // match wins. With entries [USD/A, HKD/B, USD/C], a USD stock and a
                        // non-USD base currency, the account becomes C.
                        for (int i = GlobalValues.ZiJinDataListFuturesCNInner.Count - 1; i >= 0; i--)
                        {
                            BaseLib.Bean.AccountInfoInner item = GlobalValues.ZiJinDataListFuturesCNInner[i];
                            if (item.currencyNo == dragOrder.stock.currencyNo && item.currencyNo!=GlobalConstants.baseCurrencyNo)
                            {
                                accountNo = item.userID;
                                break;
                            }
                        }
                    }                   
                }

                // clientNo is also still empty when the market type matches none of the branches
                // above, for example strategy, so that case stops here as well.
                if (clientNo == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100199"));
                    return;
                }

                // The message includes the stock's currency, since the account lookups depend on
                // that currency or on the stock's own account info.
                if (accountNo == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100160",new string[] { dragOrder.stock.currencyNo }));
                    return;
                }

                netInfo.accountNo = accountNo;
                netInfo.exchangeCode = dragOrder.stock.jiaoyisuo;
                netInfo.code = code;
                netInfo.clientNo = clientNo;
                netInfo.todayCanUse = userType;
                netInfo.localSystemCode = localNumber;

                OrderInfo orderInfo = new OrderInfo();
                orderInfo.exchangeCode = dragOrder.stock.jiaoyisuo;
                orderInfo.code = dragOrder.stock.code;
                orderInfo.buySale = this.buySale;
                orderInfo.orderNumber = textBox_OrderNumber.Text;
                orderInfo.orderPrice = textBox_OrderPrice.Text;
                // The order is always a limit order, sent at whatever price text is in the price
                // box.
                orderInfo.priceType = "1";//0：市价，1：限价
                orderInfo.FIsRiskOrder = "C";//风险类型:Ａ投机，Ｂ套利, Ｃ保值
                orderInfo.accountNo = netInfo.accountNo;
                orderInfo.validDate = "1";
                orderInfo.userId = GlobalValues.CurrentUser;
                // OrderInfo is serialized into a string at this point, so all of its fields must
                // be set before this line; changes made after it are not sent.
                netInfo.infoT = orderInfo.MyToString();

                InfoData infoData = new InfoData();
                infoData.Info = netInfo;
                infoData.InfoType = InfoType.DragOrder_Send_OrderInfo;

                // The owner does the actual sending. If Order throws, the catch only logs, so the
                // dialog stays open and DialogResult is not set.
                dragOrder.Order(infoData);

                this.DialogResult = DialogResult.OK;
                this.Close();


            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("下单窗体取消按钮操作");
                // Setting DialogResult lets a ShowDialog caller tell a cancel apart from a sent
                // order.
                this.DialogResult = DialogResult.Cancel;

                this.Close();
            }
            catch (Exception exception)
            {
                GlobalFunctions.logException(exception);
            }
        }


        #endregion

        //快速报价没有时间，没有价位
        //快速报价采用限价单，立即提交


        private void FormClickOrder_Load(object sender, EventArgs e)
        {
            try
            {
                // Owner must be set before the form is shown, otherwise dragOrder is null and
                // reading its stock throws into the catch below.
                dragOrder = this.Owner as FormDragOrder;
                // The quantity starts at one lot, taken from the stock's lot size text.
                this.textBox_OrderNumber.Text = dragOrder.stock.FLotSize;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        private void numericUpDown_OrderNumber_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("下单窗体委托数量上下变化按钮操作");
                ZDNumericUpDown zd = sender as ZDNumericUpDown;
                // A null stock skips the change, but a null dragOrder throws here and is only
                // logged.
                if (zd != null && dragOrder.stock != null)
                {
                    // The step is 1 for both futures types and strategy, and the parsed lot size
                    // otherwise; a stock with FLotSize "100" steps the quantity by 100.
                    int step = 1;
                    if (dragOrder.stock.MarketType == GlobalConstants.MarketType_FuturesInner ||
                        dragOrder.stock.MarketType == GlobalConstants.MarketType_FuturesOut ||
                        dragOrder.stock.MarketType == GlobalConstants.MarketType_Strategy)
                    {
                        step = 1;
                    }
                    else
                    {
                        step = GlobalFunctions.PaseInt(dragOrder.stock.FLotSize);
                    }
                    GlobalFunctions.NumericUpDownValueChangedNumber(textBox_OrderNumber, zd, step, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this form, so only base.Dispose does any work here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
