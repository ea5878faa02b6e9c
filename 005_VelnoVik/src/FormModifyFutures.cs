/*
 * Shows a small dialog that changes the quantity, limit price and trigger price of one existing
 * futures order, then raises the new values as a request event. The constructor stores the order
 * snapshot and may lock the quantity box. The Load handler fills the three spin edits from that
 * snapshot. The modify button runs checkData and then builds a ModifyInfo wrapped in a NetInfo and
 * an InfoData. checkData looks the order up again in GlobalValues.WeiTuoDataList by orderNo, so
 * that shared list decides whether a change is still allowed. The form sends nothing itself;
 * subscribers to InfoHandler receive the request.
 */
using System;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using System.Drawing;
using BaseLib.TelnoRio.Controls;
using System.Linq;

namespace VelnoVik
{
    public class FormModifyFutures : ZDBaseForm, FormInterface
    {
        /// <summary>
        /// Starts true, so the quantity box stays editable unless the constructor finds a strategy
        /// order.
        /// </summary>
        private bool canModifyQuality = true;
        public bool CanModifyQuality
        {
            // Setting this also enables or disables the quantity spin edit, so the flag and the
            // control agree after every set. The control must already exist, which is why the
            // constructor sets it only after InitializeComponent.
            set
            {
                canModifyQuality = value;
                this.textBox_ModifyFutures_OrderNumber.Enabled = canModifyQuality;
            }
            get { return canModifyQuality; }
        }
        /// <summary>
        /// Snapshot of the order being changed. initData, checkData and the modify handler all read
        /// it, and checkData compares the boxes against it to detect that nothing changed.
        /// </summary>
        public GuaDanInfo info;
        public int AddKey = -1;

        private Image WinBackImage = null;
        public void SendInfoToFrom(InfoData obj)
        {
        }
        public int GetFromKey()
        {
            // Returns the same constant for every instance, so it cannot tell two open modify
            // dialogs apart.
            return 1027;
        }

        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }
        #region 事件
        /// <summary>
        /// 业务事件
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        #endregion

        /// <summary>
        /// 获取或设置背景图
        /// </summary>
        public Image winBackImage
        {
            get { return WinBackImage; }
            set
            {
                // Only a different image triggers a repaint, so assigning the same reference again
                // does nothing.
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }
        /// <summary>
        /// 修改背景
        /// </summary>
        public virtual void changeFormBackGround()
        {
            // The background helper receives the form itself. When the setter runs off the UI
            // thread, the call is marshalled with Invoke, which blocks until the repaint finishes.
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }       
        public FormModifyFutures(GuaDanInfo guadan)
        {
            try
            {
                InitializeComponent();
                info = guadan;
                
                // Finds the live entry with the same order number. FirstOrDefault gives null when
                // the order is absent, which leaves the quantity editable.
                WeiTuoInfo item = GlobalValues.WeiTuoDataList.FirstOrDefault(p => p.orderNo == info.orderNo);
                // The quantity is locked only when the entry exists, its localNo does not begin
                // with GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START, and GlobalFunctions.isNull
                // does not report strategyId as empty. For example, a non-market-maker order that
                // carries a strategy id gets a read-only quantity box.
                if (item != null && !item.localNo.StartsWith(GlobalConstants.MARKETMAKER_ORDER_LOCALNO_START) && !GlobalFunctions.isNull(item.strategyId))
                {
                    this.CanModifyQuality = false;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the form still opens with whatever
                // state was set before the failure.
                GlobalFunctions.logException(ex);
            }
        }
        
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void initData()
        {
            try
            {
                // With no order, the three boxes stay empty and no StockInfo is attached.
                if (info != null)
                {
                    //委托数量
                    textBox_ModifyFutures_OrderNumber.Text = GlobalFunctions.getTextFomatting(info.tradeNumber);
                    //委托价格
                    textBox_ModifyFutures_OrderPrice.Text = info.tradePrice;
                    //触发价格
                    textBox_ModifyFutures_TriggerPrice.Text = info.triggerPrice;
                    // For every other price type, the stored trigger value is still shown, but the
                    // box cannot be edited.
                    if (info.priceType != "3" && info.priceType != "4")//3:市价止损 4:限价止损
                    {
                        textBox_ModifyFutures_TriggerPrice.Enabled = false;
                    }

                    // The quantity box accepts whole numbers only, while both price boxes accept
                    // decimals. Each box gets the same contract lookup by info.code.
                    this.textBox_ModifyFutures_OrderNumber.IsIntData = true;
                    this.textBox_ModifyFutures_OrderPrice.IsIntData = false;
                    this.textBox_ModifyFutures_TriggerPrice.IsIntData = false;
                    this.textBox_ModifyFutures_OrderNumber.StockInfo = GlobalFunctions.getStockInfoFutures(info.code);
                    this.textBox_ModifyFutures_OrderPrice.StockInfo = GlobalFunctions.getStockInfoFutures(info.code);
                    this.textBox_ModifyFutures_TriggerPrice.StockInfo = GlobalFunctions.getStockInfoFutures(info.code);
                    GlobalFunctions.logOperation("国际期货改单初始值：合约=" + info.code + ";订单号=" + info.orderNo + ";订单类型=" + info.orderType +
                        ";委托量=" + info.tradeNumber + ";委托价=" + info.tradePrice + ";触发价=" + info.triggerPrice);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Returns true only when every check passes. Each failure shows a localized message,
        /// returns false and, for most checks, moves focus to the offending box. The checks run in
        /// a fixed order: the order is still open, something changed, the limit price, the trigger
        /// price against the market, and then the quantity.
        /// </summary>
        private bool checkData()
        {
            try
            {
                if (info == null)
                {
                    return false;
                }
                WeiTuoInfo item = GlobalValues.WeiTuoDataList.FirstOrDefault(p => p.orderNo == info.orderNo);
                // The order must still be listed with status TRADE_STATUS_YIPAIDUI or
                // TRADE_STATUS_BUFEN. An order that has left the list, or has any other status, is
                // refused.
                if (item == null || (item.status != GlobalConstants.TRADE_STATUS_YIPAIDUI && item.status != GlobalConstants.TRADE_STATUS_BUFEN))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100003"));
                    return false;
                }
                // The quantity is compared with commas stripped, because the box may hold
                // formatted text. The price texts are compared exactly as typed, so '10.50'
                // against a stored '10.5' counts as a change.
                if (info.tradeNumber == this.textBox_ModifyFutures_OrderNumber.Text.Replace(",", "") &&
                    info.tradePrice == this.textBox_ModifyFutures_OrderPrice.Text &&
                    info.triggerPrice == this.textBox_ModifyFutures_TriggerPrice.Text)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100194"));
                    return false;
                }
                // Both stay 0 when the matching box is empty or the order type does not use that
                // price.
                decimal price_limit = 0;
                decimal price_stop = 0;
                BaseLib.StockInfo stock = GlobalFunctions.getStockInfoFutures(info.code);
                // An empty limit price is rejected only for limit and stop-limit orders. Other
                // types may leave it blank, and then its text is not parsed.
                if (textBox_ModifyFutures_OrderPrice.Text.Trim().Equals(""))
                {
                    if (info.orderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT || info.orderType == GlobalConstants.TRADE_ORDERTYPE_STOPLIMIT)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                        this.textBox_ModifyFutures_OrderPrice.Focus();
                        return false;
                    }
                }
                else if (info.orderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT || info.orderType == GlobalConstants.TRADE_ORDERTYPE_STOPLIMIT)//限价  限价止损
                {
                    if (!decimal.TryParse(textBox_ModifyFutures_OrderPrice.Text.Trim(), out price_limit))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100175"));
                        this.textBox_ModifyFutures_OrderPrice.Focus();
                        return false;
                    }
                }
                // Same pattern for the trigger price, which is required and parsed only for
                // stop-market and stop-limit orders.
                if (textBox_ModifyFutures_TriggerPrice.Text.Trim().Equals(""))
                {
                    if (info.orderType == GlobalConstants.TRADE_ORDERTYPE_STOPMARKET || info.orderType == GlobalConstants.TRADE_ORDERTYPE_STOPLIMIT)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100170"));
                        this.textBox_ModifyFutures_TriggerPrice.Focus();
                        return false;
                    }
                }
                else if (info.orderType == GlobalConstants.TRADE_ORDERTYPE_STOPMARKET || info.orderType == GlobalConstants.TRADE_ORDERTYPE_STOPLIMIT)//市价止损 限价止损
                {
                    if (!decimal.TryParse(textBox_ModifyFutures_TriggerPrice.Text.Trim(), out price_stop))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100165"));
                        this.textBox_ModifyFutures_TriggerPrice.Focus();
                        return false;
                    }
                    decimal curr_price = 0;
                    // The reference price is the current price. When that is 0, a buy falls back
                    // to salePrice and a sell to buyPrice, and lastPriceType switches to the
                    // matching label inserted into the error message.
                    curr_price = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.currPrice));
                    string lastPriceType = GlobalFunctions.getTxtByKey("Common_comboBox_common_order_default_orderPrice_1");
                    if (curr_price == 0)
                    {
                        if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            lastPriceType = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_3");
                            curr_price = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.salePrice));
                        }
                        else
                        {
                            lastPriceType = GlobalFunctions.getTxtByKey("Common_comboBox_triggerMethod_2");
                            curr_price = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stock.buyPrice));
                        }
                    }
                    // With no usable reference price the check fails, unless stock.IsKuaQi is set.
                    // In that case curr_price stays 0 and the comparisons below run against 0.
                    if (!stock.IsKuaQi)
                    {
                        if (curr_price == 0)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100195"));
                            this.textBox_ModifyFutures_TriggerPrice.Focus();
                            return false;
                        }
                    }
                    if (info.orderType == GlobalConstants.TRADE_ORDERTYPE_STOPLIMIT)
                    {
                        // For a buy, the trigger must be above the reference price and the limit
                        // price must be at least the trigger. With reference 100 and trigger 101,
                        // a limit of 101 passes and a limit of 100.5 fails with
                        // Msg_Content_100173.
                        if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            if (price_stop <= curr_price)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100163", new string[] { lastPriceType }));
                                this.textBox_ModifyFutures_TriggerPrice.Focus();
                                return false;
                            }
                            //止损买指令，如果委托价 低于哪个价格，触发这个价格制造成为交易，止损价=委托价
                            if (price_limit < price_stop)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100173"));
                                this.textBox_ModifyFutures_TriggerPrice.Focus();
                                return false;
                            }
                        }
                        else
                        //止盈
                        {
                            // Mirrors the buy side: the trigger must be strictly below the
                            // reference and the limit no higher than the trigger. With reference
                            // 100 and trigger 99, a limit of 99.5 fails.
                            if (price_stop >= curr_price)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100166", new string[] { lastPriceType }));
                                this.textBox_ModifyFutures_TriggerPrice.Focus();
                                return false;
                            }
                            if (price_limit > price_stop)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100176"));
                                this.textBox_ModifyFutures_TriggerPrice.Focus();
                                return false;
                            }
                        }
                    }
                    // Stop-market orders have no limit price, so only the trigger side of the
                    // reference price is checked.
                    if (info.orderType == GlobalConstants.TRADE_ORDERTYPE_STOPMARKET)//市价止损
                    {
                        if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                        {
                            if (price_stop <= curr_price)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100163", new string[] { lastPriceType }));
                                this.textBox_ModifyFutures_TriggerPrice.Focus();
                                return false;
                            }

                        }
                        else
                        //止盈
                        {
                            if (price_stop >= curr_price)
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100166", new string[] { lastPriceType }));
                                this.textBox_ModifyFutures_TriggerPrice.Focus();
                                return false;
                            }
                        }
                    }
                }
                if (textBox_ModifyFutures_OrderNumber.Text.Trim().Equals(""))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                    this.textBox_ModifyFutures_OrderNumber.Focus();
                    return false;
                }
                int orderCount = 0;
                // Commas are removed before parsing. Text that still does not fit an int, such as
                // '2.5' or a value above int.MaxValue, is rejected.
                if (!int.TryParse(this.textBox_ModifyFutures_OrderNumber.Text.Replace(",", ""), out orderCount))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100197"));
                    this.textBox_ModifyFutures_OrderNumber.Focus();
                    return false;
                }
                if (orderCount <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100198"));
                    this.textBox_ModifyFutures_OrderNumber.Focus();
                    return false;
                }
                // The new quantity must exceed the filled amount okNumber. With 3 filled, 3 is
                // refused and 4 is accepted.
                if (orderCount <= GlobalFunctions.PaseInt(info.okNumber))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100196"));
                    this.textBox_ModifyFutures_OrderNumber.Focus();
                    return false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                // Any exception during validation counts as a failure, so no request is built.
                return false;
            }
            return true;
        }
        #region 按钮
        /// <summary>
        /// 改单按钮
        /// </summary>
        private void button_ModifyFutures_Modify_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("国际期货改单窗体改单按钮操作");
                // Only a validated form produces a request. ModifyInfo carries both the original
                // values from info and the new values from the boxes, with commas stripped from
                // the quantity.
                if (checkData())
                {
                    CommonClassLib.ModifyInfo paramInfo = new CommonClassLib.ModifyInfo();
                    paramInfo.accountNo = info.accountNo;
                    paramInfo.buySale = info.buySale;
                    paramInfo.code = info.code;
                    paramInfo.exchangeCode = info.jiaoyisuo_code;
                    paramInfo.filledNumber = info.okNumber;
                    paramInfo.modifyNumber = this.textBox_ModifyFutures_OrderNumber.Text.Replace(",", "");
                    paramInfo.modifyPrice = this.textBox_ModifyFutures_OrderPrice.Text;
                    paramInfo.modifyTriggerPrice = this.textBox_ModifyFutures_TriggerPrice.Text;
                    paramInfo.orderNo = info.orderNo;
                    paramInfo.orderNumber = info.tradeNumber;
                    paramInfo.orderPrice = info.tradePrice;
                    paramInfo.priceType = info.priceType;
                    paramInfo.tradeType = "1";
                    paramInfo.triggerPrice = info.triggerPrice;
                    paramInfo.userId = GlobalValues.CurrentUserFutures;
                    CommonClassLib.NetInfo request = new CommonClassLib.NetInfo();
                    // The ModifyInfo is serialized with MyToString into infoT. The envelope is
                    // tagged MODIFY and keyed by the order's exchange, local and system numbers
                    // and its account.
                    request.infoT = paramInfo.MyToString();
                    request.code = CommonClassLib.CommandCode.MODIFY;
                    request.exchangeCode = info.jiaoyisuo_code;
                    request.localSystemCode = info.localNo;
                    request.systemCode = info.systemNo;
                    request.accountNo = info.accountNo;
                    request.todayCanUse = FormTradeFutures.userType;
                    InfoData data = new InfoData();
                    data.Info = request;
                    data.InfoType = InfoType.ModifyFutures_Send_ModifyInfo;
                    // The request leaves the form only through InfoHandler. The dialog stays open
                    // after sending, and only the cancel button closes it.
                    InfoHandler(this, new InfoEvent(data));
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 取消按钮
        /// </summary>
        private void button_ModifyFutures_Cancel_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("国际期货改单窗体取消按钮操作");
            this.Close();
        }
        #endregion
        private void FormModifyFutures_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs after the constructor, so the controls exist and any quantity lock is
                // already applied before the boxes are filled.
                initData();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void textBox_ModifyFutures_OrderNumber_Enter(object sender, EventArgs e)
        {
            try
            {
                // Shows the raw digits while the user edits. Leave reformats the text, and
                // checkData and the modify handler strip commas again before using it.
                string strTemp = this.textBox_ModifyFutures_OrderNumber.Text.Replace(",", "");
                this.textBox_ModifyFutures_OrderNumber.Text = strTemp;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        private void textBox_ModifyFutures_OrderNumber_Leave(object sender, EventArgs e)
        {
            try
            {
                // Reapplies the shared number formatting when focus leaves the quantity box.
                this.textBox_ModifyFutures_OrderNumber.Text = GlobalFunctions.getTextFomatting(this.textBox_ModifyFutures_OrderNumber.Text);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Container that Dispose releases together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ZDSpinEdit textBox_ModifyFutures_TriggerPrice;
        private ZDSpinEdit textBox_ModifyFutures_OrderNumber;
        private ZDSpinEdit textBox_ModifyFutures_OrderPrice;
        private System.Windows.Forms.Panel panel_buttons;
        private System.Windows.Forms.TableLayoutPanel FormModifyTable_Futures;
        private System.Windows.Forms.Label label_ModifyFutures_OrderPrice;
        private System.Windows.Forms.Label label_ModifyFutures_TriggerPrice;
        private System.Windows.Forms.Label label_ModifyFutures_OrderNumber;
        private ZDSimpleButton button_ModifyFutures_Cancel;
        private ZDSimpleButton button_ModifyFutures_Modify;

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base form
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 4-column, 7-row table with price, quantity and trigger rows at rows 0, 2 and 4,
        /// separated by 6-pixel spacer rows. The button panel spans all four columns in row 5. It
        /// also wires the Enter, Leave, Click and Load handlers the rest of the class relies on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormModifyFutures));
            this.textBox_ModifyFutures_TriggerPrice = new ZDSpinEdit();
            this.textBox_ModifyFutures_OrderNumber = new ZDSpinEdit();
            this.textBox_ModifyFutures_OrderPrice = new ZDSpinEdit();
            this.panel_buttons = new System.Windows.Forms.Panel();
            this.button_ModifyFutures_Cancel = new ZDSimpleButton();
            this.button_ModifyFutures_Modify = new ZDSimpleButton();
            this.label_ModifyFutures_OrderNumber = new System.Windows.Forms.Label();
            this.label_ModifyFutures_TriggerPrice = new System.Windows.Forms.Label();
            this.label_ModifyFutures_OrderPrice = new System.Windows.Forms.Label();
            this.FormModifyTable_Futures = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ModifyFutures_TriggerPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ModifyFutures_OrderNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ModifyFutures_OrderPrice.Properties)).BeginInit();
            this.panel_buttons.SuspendLayout();
            this.FormModifyTable_Futures.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_ModifyFutures_TriggerPrice
            // 
            this.textBox_ModifyFutures_TriggerPrice.Location = new System.Drawing.Point(99, 64);
            this.textBox_ModifyFutures_TriggerPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_ModifyFutures_TriggerPrice.Name = "textBox_ModifyFutures_TriggerPrice";
            this.textBox_ModifyFutures_TriggerPrice.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ModifyFutures_TriggerPrice.Properties.Appearance.Options.UseFont = true;
            this.textBox_ModifyFutures_TriggerPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textBox_ModifyFutures_TriggerPrice.Properties.IsFloatValue = false;
            this.textBox_ModifyFutures_TriggerPrice.Properties.Mask.EditMask = "N00";
            this.textBox_ModifyFutures_TriggerPrice.Size = new System.Drawing.Size(117, 24);
            this.textBox_ModifyFutures_TriggerPrice.SpinEditType = SpinEditType.Price;
            this.textBox_ModifyFutures_TriggerPrice.TabIndex = 34;
            this.textBox_ModifyFutures_TriggerPrice.UseCustomerStyle = false;
            // 
            // textBox_ModifyFutures_OrderNumber
            // 
            this.textBox_ModifyFutures_OrderNumber.Location = new System.Drawing.Point(99, 32);
            this.textBox_ModifyFutures_OrderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_ModifyFutures_OrderNumber.Name = "textBox_ModifyFutures_OrderNumber";
            this.textBox_ModifyFutures_OrderNumber.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ModifyFutures_OrderNumber.Properties.Appearance.Options.UseFont = true;
            this.textBox_ModifyFutures_OrderNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textBox_ModifyFutures_OrderNumber.Properties.IsFloatValue = false;
            this.textBox_ModifyFutures_OrderNumber.Properties.Mask.EditMask = "N00";
            this.textBox_ModifyFutures_OrderNumber.Size = new System.Drawing.Size(117, 24);
            this.textBox_ModifyFutures_OrderNumber.SpinEditType = SpinEditType.Quality;
            this.textBox_ModifyFutures_OrderNumber.TabIndex = 33;
            this.textBox_ModifyFutures_OrderNumber.UseCustomerStyle = false;
            this.textBox_ModifyFutures_OrderNumber.Enter += new System.EventHandler(this.textBox_ModifyFutures_OrderNumber_Enter);
            this.textBox_ModifyFutures_OrderNumber.Leave += new System.EventHandler(this.textBox_ModifyFutures_OrderNumber_Leave);
            // 
            // textBox_ModifyFutures_OrderPrice
            // 
            this.textBox_ModifyFutures_OrderPrice.Location = new System.Drawing.Point(99, 0);
            this.textBox_ModifyFutures_OrderPrice.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_ModifyFutures_OrderPrice.Name = "textBox_ModifyFutures_OrderPrice";
            this.textBox_ModifyFutures_OrderPrice.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ModifyFutures_OrderPrice.Properties.Appearance.Options.UseFont = true;
            this.textBox_ModifyFutures_OrderPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textBox_ModifyFutures_OrderPrice.Properties.IsFloatValue = false;
            this.textBox_ModifyFutures_OrderPrice.Properties.Mask.EditMask = "N00";
            this.textBox_ModifyFutures_OrderPrice.Size = new System.Drawing.Size(117, 24);
            this.textBox_ModifyFutures_OrderPrice.SpinEditType = SpinEditType.Price;
            this.textBox_ModifyFutures_OrderPrice.TabIndex = 32;
            this.textBox_ModifyFutures_OrderPrice.UseCustomerStyle = false;
            // 
            // panel_buttons
            // 
            this.FormModifyTable_Futures.SetColumnSpan(this.panel_buttons, 4);
            this.panel_buttons.Controls.Add(this.button_ModifyFutures_Cancel);
            this.panel_buttons.Controls.Add(this.button_ModifyFutures_Modify);
            this.panel_buttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_buttons.Location = new System.Drawing.Point(3, 93);
            this.panel_buttons.Name = "panel_buttons";
            this.panel_buttons.Size = new System.Drawing.Size(256, 52);
            this.panel_buttons.TabIndex = 22;
            // 
            // button_ModifyFutures_Cancel
            // 
            this.button_ModifyFutures_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ModifyFutures_Cancel.Font = new System.Drawing.Font("宋体", 9F);
            this.button_ModifyFutures_Cancel.Location = new System.Drawing.Point(134, 6);
            this.button_ModifyFutures_Cancel.Name = "button_ModifyFutures_Cancel";
            this.button_ModifyFutures_Cancel.Size = new System.Drawing.Size(80, 24);
            this.button_ModifyFutures_Cancel.TabIndex = 23;
            this.button_ModifyFutures_Cancel.Text = "取 消";
            this.button_ModifyFutures_Cancel.UseCustomerStyle = true;
            this.button_ModifyFutures_Cancel.Click += new System.EventHandler(this.button_ModifyFutures_Cancel_Click);
            // 
            // button_ModifyFutures_Modify
            // 
            this.button_ModifyFutures_Modify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ModifyFutures_Modify.Font = new System.Drawing.Font("宋体", 9F);
            this.button_ModifyFutures_Modify.Location = new System.Drawing.Point(29, 6);
            this.button_ModifyFutures_Modify.Name = "button_ModifyFutures_Modify";
            this.button_ModifyFutures_Modify.Size = new System.Drawing.Size(80, 24);
            this.button_ModifyFutures_Modify.TabIndex = 22;
            this.button_ModifyFutures_Modify.Text = "改 单";
            this.button_ModifyFutures_Modify.UseCustomerStyle = true;
            this.button_ModifyFutures_Modify.Click += new System.EventHandler(this.button_ModifyFutures_Modify_Click);
            // 
            // label_ModifyFutures_OrderNumber
            // 
            this.label_ModifyFutures_OrderNumber.AutoSize = true;
            this.label_ModifyFutures_OrderNumber.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_ModifyFutures_OrderNumber.Location = new System.Drawing.Point(29, 32);
            this.label_ModifyFutures_OrderNumber.Name = "label_ModifyFutures_OrderNumber";
            this.label_ModifyFutures_OrderNumber.Size = new System.Drawing.Size(67, 26);
            this.label_ModifyFutures_OrderNumber.TabIndex = 14;
            this.label_ModifyFutures_OrderNumber.Text = "委托数量：";
            this.label_ModifyFutures_OrderNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_ModifyFutures_TriggerPrice
            // 
            this.label_ModifyFutures_TriggerPrice.AutoSize = true;
            this.label_ModifyFutures_TriggerPrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_ModifyFutures_TriggerPrice.Location = new System.Drawing.Point(29, 64);
            this.label_ModifyFutures_TriggerPrice.Name = "label_ModifyFutures_TriggerPrice";
            this.label_ModifyFutures_TriggerPrice.Size = new System.Drawing.Size(67, 26);
            this.label_ModifyFutures_TriggerPrice.TabIndex = 17;
            this.label_ModifyFutures_TriggerPrice.Text = "触发价格：";
            this.label_ModifyFutures_TriggerPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_ModifyFutures_OrderPrice
            // 
            this.label_ModifyFutures_OrderPrice.AutoSize = true;
            this.label_ModifyFutures_OrderPrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_ModifyFutures_OrderPrice.Location = new System.Drawing.Point(29, 0);
            this.label_ModifyFutures_OrderPrice.Name = "label_ModifyFutures_OrderPrice";
            this.label_ModifyFutures_OrderPrice.Size = new System.Drawing.Size(67, 26);
            this.label_ModifyFutures_OrderPrice.TabIndex = 11;
            this.label_ModifyFutures_OrderPrice.Text = "委托价格：";
            this.label_ModifyFutures_OrderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormModifyTable_Futures
            // 
            this.FormModifyTable_Futures.ColumnCount = 4;
            this.FormModifyTable_Futures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.FormModifyTable_Futures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.FormModifyTable_Futures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.FormModifyTable_Futures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormModifyTable_Futures.Controls.Add(this.label_ModifyFutures_OrderPrice, 0, 0);
            this.FormModifyTable_Futures.Controls.Add(this.label_ModifyFutures_TriggerPrice, 0, 4);
            this.FormModifyTable_Futures.Controls.Add(this.label_ModifyFutures_OrderNumber, 0, 2);
            this.FormModifyTable_Futures.Controls.Add(this.panel_buttons, 0, 5);
            this.FormModifyTable_Futures.Controls.Add(this.textBox_ModifyFutures_OrderPrice, 1, 0);
            this.FormModifyTable_Futures.Controls.Add(this.textBox_ModifyFutures_OrderNumber, 1, 2);
            this.FormModifyTable_Futures.Controls.Add(this.textBox_ModifyFutures_TriggerPrice, 1, 4);
            this.FormModifyTable_Futures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormModifyTable_Futures.Location = new System.Drawing.Point(0, 0);
            this.FormModifyTable_Futures.Name = "FormModifyTable_Futures";
            this.FormModifyTable_Futures.RowCount = 7;
            this.FormModifyTable_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.FormModifyTable_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.FormModifyTable_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.FormModifyTable_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.FormModifyTable_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.FormModifyTable_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.FormModifyTable_Futures.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.FormModifyTable_Futures.Size = new System.Drawing.Size(262, 130);
            this.FormModifyTable_Futures.TabIndex = 23;
            // 
            // FormModifyFutures
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(262, 130);
            this.Controls.Add(this.FormModifyTable_Futures);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormModifyFutures";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "国际期货改单";
            this.UseCustomerStyle = false;
            this.Load += new System.EventHandler(this.FormModifyFutures_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ModifyFutures_TriggerPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ModifyFutures_OrderNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ModifyFutures_OrderPrice.Properties)).EndInit();
            this.panel_buttons.ResumeLayout(false);
            this.FormModifyTable_Futures.ResumeLayout(false);
            this.FormModifyTable_Futures.PerformLayout();
            this.ResumeLayout(false);
        }
    }

}
