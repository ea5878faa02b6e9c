/*
 * A dialog for changing the price and quantity of one existing order, passed in as a GuaDanInfo.
 * When the form loads, initData fills two spin editors from that order and attaches the contract's
 * stock info to them. On a modify click, checkData validates the new values: the price must fall
 * on the tick grid, and the quantity must lie between the filled amount and the original amount,
 * with a side-specific holding or funds check. If validation passes, the click handler packs the
 * change into ModifyInfo, then NetInfo, then InfoData, and raises InfoHandler for the owner to
 * send. The quantity editor drops thousands separators on focus and restores them on leave, and
 * setting a new background image repaints the form on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using GroupTradeLib;
using FenneLio;

namespace VelnoVik
{
    /// <summary>
    /// 小订单页面-改单模块
    /// </summary>
    public class FormModifyStockAM : ZDBaseForm, FormInterface
    {
        /// <summary>
        /// The order being modified; the constructor sets it. While it is null, initData fills
        /// nothing and checkData always returns false.
        /// </summary>
        public GuaDanInfo info = null;
        /// <summary>
        /// Holds -1 until setAddKey assigns a value.
        /// </summary>
        public int AddKey = -1;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel FormModifyTable_HK;
        private System.Windows.Forms.Label label_ModifyHK_OrderPrice;
        private System.Windows.Forms.Label label_ModifyHK_OrderNumber;
        private System.Windows.Forms.Panel panel_buttons;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_ModifyHK_Modify;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_ModifyHK_Cancel;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_ModifyHK_OrderPrice;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_ModifyHK_OrderNumber;

        #region 委托回报与组件内窗体互动
        /// <summary>
        /// Incoming InfoData is ignored; this form only raises events and never handles replies.
        /// </summary>
        public void SendInfoToFrom(BaseLib.InfoData obj)
        {
        }

        public int GetFromKey()
        {
            // Returns the fixed key 1026 whatever AddKey holds.
            return 1026;
        }

        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }
        /// <summary>
        /// Raised once per modify click that passes checkData, carrying
        /// InfoType.ModifyStockAM_Send_ModifyInfo.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;
        #endregion

        #region 窗体背景更换

        /// <summary>
        /// Backing field for winBackImage.
        /// </summary>
        private Image WinBackImage;
        public Image winBackImage
        {
            get
            {
                return WinBackImage;
            }
            set
            {
                // Repaints only when the reference changes, so assigning the same image twice, or
                // null over null, does nothing.
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        public virtual void changeFormBackGround()
        {
            // Invoke runs the repaint synchronously on the UI thread, and the return stops the
            // same work from running again on the calling thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);

                }));
                return;
            }
            GlobalFunctions.changeFormBackGround(this);
        }
        #endregion

        #region 窗体初始化
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="guadan">订单信息</param>
        public FormModifyStockAM(BaseLib.Bean.GuaDanInfo guadan)
        {
            // Errors from InitializeComponent or the assignment are only logged, so the form can
            // still be created with info left null.
            try
            {
                InitializeComponent();
                this.info = guadan;
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 绑定控件主事件
        /// </summary>
        private void initData()
        {
            try
            {
                // With no order nothing is filled, and the editors keep their designer defaults.
                if (info != null)
                {
                    //设置修改窗体委托量
                    this.textBox_ModifyHK_OrderNumber.Text = GlobalFunctions.getTextFomatting(info.tradeNumber);
                    //设置修改窗体委托价

                    this.textBox_ModifyHK_OrderPrice.Text = info.tradePrice;

                    // Both editors get the same contract lookup by code; IsIntData then makes the
                    // quantity editor take whole numbers and lets the price editor take decimals.
                    this.textBox_ModifyHK_OrderNumber.StockInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                    this.textBox_ModifyHK_OrderPrice.StockInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                    textBox_ModifyHK_OrderNumber.IsIntData = true;
                    textBox_ModifyHK_OrderPrice.IsIntData = false;
                    // Logs the starting values so a later change can be traced against them.
                    GlobalFunctions.logOperation("美股改单初始值：合约=" + info.code + ";订单号=" + info.orderNo + ";订单类型=" + info.orderType + ";委托量=" + info.tradeNumber + ";委托价=" + info.tradePrice);
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        #endregion

        #region 窗口按钮事件

        /// <summary>
        /// 验证数据
        /// </summary>
        /// <returns></returns>
        private bool checkData()
        {
            try
            {
                // Rejects silently with no message when there is no order.
                if (info == null)
                {
                    return false;
                }
                // Treats the request as unchanged only when both texts match the order exactly.
                // Commas are stripped from the quantity, but the price is compared as raw text, so
                // "10.5" against "10.50" counts as a change.
                if (info.tradeNumber == this.textBox_ModifyHK_OrderNumber.Text.Replace(",", "") && info.tradePrice == this.textBox_ModifyHK_OrderPrice.Text)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100194"));
                    return false;
                }
                decimal currPriceDecimal;
                decimal orderPriceDecimal;
                decimal minPriceChangeDecimal;
                currPriceDecimal = 0;
                //获取合约的最新价 
                StockInfo stockinfo = GlobalFunctions.getStockInfoStockHK(info.code);
                // When the latest price parses to 0, the old trade price from getMarketHideData is
                // used instead; the tick size below is derived from whichever price results.
                currPriceDecimal = GlobalFunctions.PaseDecimal(stockinfo.currPrice);
                if (currPriceDecimal == 0)
                {
                    currPriceDecimal = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockinfo.oldTradePrice));
                }
                //计算出报价跳点
                minPriceChangeDecimal = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(currPriceDecimal.ToString(), stockinfo, true));


                //委托价格
                if (this.textBox_ModifyHK_OrderPrice.Text.Trim().Equals(""))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                    this.textBox_ModifyHK_OrderPrice.Focus();
                    return false;
                }
                if (!decimal.TryParse(this.textBox_ModifyHK_OrderPrice.Text.Trim(), out orderPriceDecimal))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                    this.textBox_ModifyHK_OrderPrice.Focus();
                    return false;
                }
                // The price must be a whole multiple of the tick. With a tick of 0.01, 10.05 %
                // 0.01 = 0 passes and 10.055 gives 0.005, which fails. A tick of 0 makes the
                // modulo throw DivideByZeroException, which the outer catch logs before returning
                // false.
                if ((orderPriceDecimal % minPriceChangeDecimal) != 0)
                {
                    GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍." + "委托价格=" + orderPriceDecimal + ";最小跳点=" + minPriceChangeDecimal + ";行情价格=" + currPriceDecimal + ";合约跳点=" + stockinfo.minPriceChange);
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                    this.textBox_ModifyHK_OrderPrice.Focus();
                    return false;
                }
                // Zero or negative prices are allowed only for IsKuaQi contracts or productType
                // "D"; every other contract needs a price above 0.
                if (!stockinfo.IsKuaQi && stockinfo.productType != "D")
                {
                    if (orderPriceDecimal <= 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                        this.textBox_ModifyHK_OrderPrice.Focus();
                        return false;
                    }
                }



                //委托数量
                if (this.textBox_ModifyHK_OrderNumber.Text.Trim() == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                    this.textBox_ModifyHK_OrderNumber.Focus();
                    return false;
                }

                //数量合法性
                int ordernum = GlobalFunctions.PaseInt(textBox_ModifyHK_OrderNumber.Text.Replace(",", "").Trim());
                // Reads the quantity with commas removed, so "1,000" and "1000" both give 1000.
                if (ordernum <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                    this.textBox_ModifyHK_OrderNumber.Focus();
                    return false;
                }
                // Worked example with an original quantity of 500 and 200 filled: 600 fails here,
                // 200 fails the next check because it does not exceed the filled amount, and 300
                // passes.
                if (ordernum > GlobalFunctions.PaseInt(info.tradeNumber))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100406"));
                    this.textBox_ModifyHK_OrderNumber.Focus();
                    return false;
                }
                if (ordernum <= GlobalFunctions.PaseInt(info.okNumber))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100196"));
                    this.textBox_ModifyHK_OrderNumber.Focus();
                    return false;
                }


                //判断订单类型（买、卖）统计
                int orderNum = GlobalFunctions.PaseInt(info.tradeNumber);
                int modifyNum = GlobalFunctions.PaseInt(this.textBox_ModifyHK_OrderNumber.Text.Replace(",", ""));

                //委托价格
                decimal modifyPrice = GlobalFunctions.PaseDecimal(textBox_ModifyHK_OrderPrice.Text);

                // sd and p are the original quantity and price; the funds check below receives
                // them together with the new values.
                int sd = GlobalFunctions.PaseInt(info.tradeNumber);
                decimal p = GlobalFunctions.PaseDecimal(info.tradePrice);


                // Four paths: buy with addReduce "2" checks the sell-side holding, other buys
                // check funds, sell with addReduce "1" checks funds and then the fund accounts,
                // and other sells check the holding.
                if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {//如果是买

                    if (info.addReduce == "2")
                    {

                        //持仓
                        var holdinfo = TradeDataManager.StockNASD.ChiCangDataList.FirstOrDefault(x => x.FCommodityNo == stockinfo.code && x.Direction == BuySellDirection.Sell);
                        // A missing sell-direction holding rejects the request with no message
                        // shown.
                        if (holdinfo == null) return false;
                        // The quantity increase must fit the holding's tradable volume, taken as
                        // an absolute value. Example: from 100 to 150 with a tradable volume of
                        // -30 gives 50 > 30, which is rejected.
                        if (modifyNum - sd > Math.Abs(GlobalFunctions.PaseInt(holdinfo.FCanTradeVol)))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100660"), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                            return false;
                        }
                    }
                    else
                    {
                        // Passing false here and true on the sell path selects different behaviour
                        // inside DoOrderZijinCrossMaxValidate; that method handles any message
                        // itself.
                        if (!GlobalFunctions.DoOrderZijinCrossMaxValidate(stockinfo, sd, p, modifyNum, modifyPrice, false))
                        {
                            return false;
                        }
                    }


                }
                else
                {

                    if (info.addReduce == "1")
                    {
                        if (!GlobalFunctions.DoOrderZijinCrossMaxValidate(stockinfo, sd, p, modifyNum, modifyPrice, true))
                        {
                            return false;
                        }
                        //检查用户所选资金账号是否在常规环境中维护
                        var zijin = GlobalValues.ZiJinDataListStockHK.FirstOrDefault(x => x.accountNo == GlobalConstants.baseAccountNo);
                        // Rejects silently unless a fund record exists for
                        // GlobalConstants.baseAccountNo.
                        if (zijin == null)
                        {
                            return false;
                        }
                        //检查当前账户是否在合约所在环境中交易
                        var firstZijinInfo = GlobalFunctions.getZiJinInfoByStockInfo(stockinfo);
                        // Also rejects silently when no fund account matches the contract.
                        if (firstZijinInfo == null)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        int HoldQuantity = 0;
                        // Takes the first holding for the code in either direction; with none, the
                        // tradable quantity stays 0 and any increase fails.
                        var holdinfo = TradeDataManager.StockNASD.ChiCangDataList.FirstOrDefault(x => x.FCommodityNo == stockinfo.code);
                        if (holdinfo != null)
                        {
                            HoldQuantity = GlobalFunctions.PaseInt(holdinfo.FCanTradeVol);
                        }
                        // Example: from 100 to 120 with 10 tradable gives 20 > 10, so the request
                        // is rejected.
                        if (modifyNum - orderNum > HoldQuantity)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100157"));
                            this.textBox_ModifyHK_OrderNumber.Focus();
                            return false;
                        }


                    }
                }



                return true;
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
                // Any exception in validation counts as a failed check, so nothing is sent.
                return false;
            }
        }
        /// <summary>
        /// 修改按钮
        /// </summary>
        private void button_ModifyHK_Modify_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("美股修改窗体修改按钮操作");
                if (checkData())
                {

                    // Copies the original order fields and adds the edited values; the quantity
                    // loses its commas but the price text is passed as typed.
                    CommonClassLib.ModifyInfo modifyInfo = new CommonClassLib.ModifyInfo();

                    modifyInfo.accountNo = info.accountNo;
                    modifyInfo.buySale = info.buySale;
                    modifyInfo.code = info.code;
                    modifyInfo.filledNumber = info.okNumber;
                    modifyInfo.modifyNumber = this.textBox_ModifyHK_OrderNumber.Text.Replace(",", "");
                    modifyInfo.modifyPrice = this.textBox_ModifyHK_OrderPrice.Text;
                    // Modifying the trigger price is not offered here, so this field is left empty
                    // while the original trigger price is carried over.
                    modifyInfo.modifyTriggerPrice = "";
                    modifyInfo.orderNo = info.orderNo;
                    modifyInfo.orderNumber = info.tradeNumber;
                    modifyInfo.orderPrice = info.tradePrice;
                    modifyInfo.priceType = info.priceType;
                    modifyInfo.tradeType = "1";
                    modifyInfo.triggerPrice = info.triggerPrice;
                    modifyInfo.userId = GlobalValues.CurrentUserStockAM;

                    CommonClassLib.NetInfo netInfo = new NetInfo();
                    // The modify request travels serialized by MyToString inside infoT, under the
                    // ModifyStockHK command code.
                    netInfo.infoT = modifyInfo.MyToString();
                    netInfo.code = CommonClassLib.CommandCode.ModifyStockHK;

                    // The exchange code comes from a fresh contract lookup; if the lookup fails
                    // and this throws, the catch logs it and nothing is sent.
                    StockInfo stock = GlobalFunctions.getStockInfoStockHK(info.code);
                    netInfo.exchangeCode = stock.jiaoyisuo;
                    netInfo.localSystemCode = info.localNo;
                    netInfo.systemCode = info.systemNo;
                    netInfo.accountNo = info.accountNo;
                    // Carries the user type from FormTradeStockAM along with the request.
                    netInfo.todayCanUse = FormTradeStockAM.userType;



                    BaseLib.InfoData infodata = new InfoData();
                    infodata.Info = netInfo;
                    infodata.InfoType = InfoType.ModifyStockAM_Send_ModifyInfo;
                    // The form stays open after raising the event; closing it is left to the
                    // owner. If no handler is attached, the call throws and the catch only logs
                    // it.
                    InfoHandler(this, new InfoEvent(infodata));
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        private void button_ModifyHK_Cancel_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("美股修改窗体取消按钮操作");
            // Closes without raising any event, so the order is left unchanged.
            this.Close();
        }
        #endregion

        private void FormModifyStockAM_Load(object sender, EventArgs e)
        {
            try
            {
                // initData catches its own errors, so this catch guards only the call itself.
                initData();
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void textBox_ModifyHK_OrderNumber_Leave(object sender, EventArgs e)
        {

            try
            {
                // Restores thousands separators once focus leaves; checkData strips them again
                // before parsing.
                textBox_ModifyHK_OrderNumber.Text = GlobalFunctions.getTextFomatting(textBox_ModifyHK_OrderNumber.Text);
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        private void textBox_ModifyHK_OrderNumber_Enter(object sender, EventArgs e)
        {
            try
            {
                // Drops separators on entry so the user edits plain digits.
                string str = textBox_ModifyHK_OrderNumber.Text.Replace(",", "");
                textBox_ModifyHK_OrderNumber.Text = str;
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only when disposing managed resources and the
            // container exists, then lets the base form release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the price sits in row 0, the quantity in row 2, and the button panel
        /// spans all three columns of row 3. The price mask is N00 and the quantity mask G00, and
        /// the Load, Click, Enter and Leave handlers used above are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.FormModifyTable_HK = new System.Windows.Forms.TableLayoutPanel();
            this.label_ModifyHK_OrderPrice = new System.Windows.Forms.Label();
            this.label_ModifyHK_OrderNumber = new System.Windows.Forms.Label();
            this.panel_buttons = new System.Windows.Forms.Panel();
            this.button_ModifyHK_Cancel = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.button_ModifyHK_Modify = new BaseLib.TelnoRio.Controls.ZDSimpleButton();
            this.textBox_ModifyHK_OrderPrice = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.textBox_ModifyHK_OrderNumber = new BaseLib.TelnoRio.Controls.ZDSpinEdit();
            this.FormModifyTable_HK.SuspendLayout();
            this.panel_buttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ModifyHK_OrderPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ModifyHK_OrderNumber.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // FormModifyTable_HK
            // 
            this.FormModifyTable_HK.ColumnCount = 3;
            this.FormModifyTable_HK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 99F));
            this.FormModifyTable_HK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.FormModifyTable_HK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.FormModifyTable_HK.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.FormModifyTable_HK.Controls.Add(this.label_ModifyHK_OrderPrice, 0, 0);
            this.FormModifyTable_HK.Controls.Add(this.label_ModifyHK_OrderNumber, 0, 2);
            this.FormModifyTable_HK.Controls.Add(this.panel_buttons, 0, 3);
            this.FormModifyTable_HK.Controls.Add(this.textBox_ModifyHK_OrderPrice, 1, 0);
            this.FormModifyTable_HK.Controls.Add(this.textBox_ModifyHK_OrderNumber, 1, 2);
            this.FormModifyTable_HK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormModifyTable_HK.Location = new System.Drawing.Point(0, 0);
            this.FormModifyTable_HK.Name = "FormModifyTable_HK";
            this.FormModifyTable_HK.RowCount = 5;
            this.FormModifyTable_HK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.FormModifyTable_HK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.FormModifyTable_HK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.FormModifyTable_HK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.FormModifyTable_HK.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.FormModifyTable_HK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.FormModifyTable_HK.Size = new System.Drawing.Size(248, 104);
            this.FormModifyTable_HK.TabIndex = 23;
            // 
            // label_ModifyHK_OrderPrice
            // 
            this.label_ModifyHK_OrderPrice.AutoSize = true;
            this.label_ModifyHK_OrderPrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_ModifyHK_OrderPrice.Location = new System.Drawing.Point(29, 4);
            this.label_ModifyHK_OrderPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.label_ModifyHK_OrderPrice.Name = "label_ModifyHK_OrderPrice";
            this.label_ModifyHK_OrderPrice.Size = new System.Drawing.Size(67, 22);
            this.label_ModifyHK_OrderPrice.TabIndex = 11;
            this.label_ModifyHK_OrderPrice.Text = "委托价格：";
            this.label_ModifyHK_OrderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_ModifyHK_OrderNumber
            // 
            this.label_ModifyHK_OrderNumber.AutoSize = true;
            this.label_ModifyHK_OrderNumber.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_ModifyHK_OrderNumber.Location = new System.Drawing.Point(29, 32);
            this.label_ModifyHK_OrderNumber.Name = "label_ModifyHK_OrderNumber";
            this.label_ModifyHK_OrderNumber.Size = new System.Drawing.Size(67, 26);
            this.label_ModifyHK_OrderNumber.TabIndex = 14;
            this.label_ModifyHK_OrderNumber.Text = "委托数量：";
            this.label_ModifyHK_OrderNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_buttons
            // 
            this.FormModifyTable_HK.SetColumnSpan(this.panel_buttons, 3);
            this.panel_buttons.Controls.Add(this.button_ModifyHK_Cancel);
            this.panel_buttons.Controls.Add(this.button_ModifyHK_Modify);
            this.panel_buttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_buttons.Location = new System.Drawing.Point(3, 61);
            this.panel_buttons.Name = "panel_buttons";
            this.panel_buttons.Size = new System.Drawing.Size(257, 52);
            this.panel_buttons.TabIndex = 22;
            // 
            // button_ModifyHK_Cancel
            // 
            this.button_ModifyHK_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ModifyHK_Cancel.Font = new System.Drawing.Font("宋体", 9F);
            this.button_ModifyHK_Cancel.Location = new System.Drawing.Point(133, 10);
            this.button_ModifyHK_Cancel.Name = "button_ModifyHK_Cancel";
            this.button_ModifyHK_Cancel.Size = new System.Drawing.Size(80, 24);
            this.button_ModifyHK_Cancel.TabIndex = 23;
            this.button_ModifyHK_Cancel.Text = "取 消";
            this.button_ModifyHK_Cancel.UseCustomerStyle = false;
            this.button_ModifyHK_Cancel.UseVisualStyleBackColor = true;
            this.button_ModifyHK_Cancel.Click += new System.EventHandler(this.button_ModifyHK_Cancel_Click);
            // 
            // button_ModifyHK_Modify
            // 
            this.button_ModifyHK_Modify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ModifyHK_Modify.Font = new System.Drawing.Font("宋体", 9F);
            this.button_ModifyHK_Modify.Location = new System.Drawing.Point(29, 10);
            this.button_ModifyHK_Modify.Name = "button_ModifyHK_Modify";
            this.button_ModifyHK_Modify.Size = new System.Drawing.Size(80, 24);
            this.button_ModifyHK_Modify.TabIndex = 22;
            this.button_ModifyHK_Modify.Text = "改 单";
            this.button_ModifyHK_Modify.UseCustomerStyle = false;
            this.button_ModifyHK_Modify.UseVisualStyleBackColor = true;
            this.button_ModifyHK_Modify.Click += new System.EventHandler(this.button_ModifyHK_Modify_Click);
            // 
            // textBox_ModifyHK_OrderPrice
            // 
            this.textBox_ModifyHK_OrderPrice.Location = new System.Drawing.Point(99, 4);
            this.textBox_ModifyHK_OrderPrice.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.textBox_ModifyHK_OrderPrice.Name = "textBox_ModifyHK_OrderPrice";
            this.textBox_ModifyHK_OrderPrice.NeedResetSize = true;
            this.textBox_ModifyHK_OrderPrice.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ModifyHK_OrderPrice.Properties.Appearance.Options.UseFont = true;
            this.textBox_ModifyHK_OrderPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textBox_ModifyHK_OrderPrice.Properties.IsFloatValue = false;
            this.textBox_ModifyHK_OrderPrice.Properties.Mask.EditMask = "N00";
            this.textBox_ModifyHK_OrderPrice.Size = new System.Drawing.Size(117, 24);
            this.textBox_ModifyHK_OrderPrice.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Price;
            this.textBox_ModifyHK_OrderPrice.TabIndex = 29;
            this.textBox_ModifyHK_OrderPrice.UseCustomerStyle = false;
            // 
            // textBox_ModifyHK_OrderNumber
            // 
            this.textBox_ModifyHK_OrderNumber.Location = new System.Drawing.Point(99, 32);
            this.textBox_ModifyHK_OrderNumber.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_ModifyHK_OrderNumber.Name = "textBox_ModifyHK_OrderNumber";
            this.textBox_ModifyHK_OrderNumber.NeedResetSize = true;
            this.textBox_ModifyHK_OrderNumber.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ModifyHK_OrderNumber.Properties.Appearance.Options.UseFont = true;
            this.textBox_ModifyHK_OrderNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textBox_ModifyHK_OrderNumber.Properties.IsFloatValue = false;
            this.textBox_ModifyHK_OrderNumber.Properties.Mask.EditMask = "G00";
            this.textBox_ModifyHK_OrderNumber.Size = new System.Drawing.Size(117, 24);
            this.textBox_ModifyHK_OrderNumber.SpinEditType = BaseLib.TelnoRio.Controls.SpinEditType.Quality;
            this.textBox_ModifyHK_OrderNumber.TabIndex = 30;
            this.textBox_ModifyHK_OrderNumber.UseCustomerStyle = false;
            this.textBox_ModifyHK_OrderNumber.Enter += new System.EventHandler(this.textBox_ModifyHK_OrderNumber_Enter);
            this.textBox_ModifyHK_OrderNumber.Leave += new System.EventHandler(this.textBox_ModifyHK_OrderNumber_Leave);
            // 
            // FormModifyStockAM
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(248, 104);
            this.Controls.Add(this.FormModifyTable_HK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormModifyStockAM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "美股改单";
            this.UseCustomerStyle = false;
            this.Load += new System.EventHandler(this.FormModifyStockAM_Load);
            this.FormModifyTable_HK.ResumeLayout(false);
            this.FormModifyTable_HK.PerformLayout();
            this.panel_buttons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ModifyHK_OrderPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ModifyHK_OrderNumber.Properties)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
