/*
 * Dialog for changing the price and quantity of an existing order held in a GuaDanInfo. The
 * constructor stores the order, and the Load event runs initData, which fills two spin editors and
 * looks up the stock's details. initData also sets incompleteOrder when the order is smaller than
 * one lot; checkData reads that flag later, so initData must run first. The Modify button runs
 * checkData, which checks the edits against the original order, the price band, the tick size, the
 * lot size and the holdings or funds. If every check passes, the button packs the order into
 * ModifyInfo, NetInfo and InfoData and raises InfoHandler.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Mask;
using CommonClassLib;
using BaseLib;
using ZalveVia.Trading.CTP;
using System.Collections.Generic;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using System.Drawing;

namespace VelnoVik
{
    public class FormModifyStockHK : ZDBaseForm, FormInterface
    {
        /// <summary>
        /// Set to true in initData when the order quantity is below the stock's lot size. While
        /// true, checkData skips both the price-band check and the lot-multiple check.
        /// </summary>
        private bool incompleteOrder = false;   //散货
        /// <summary>
        /// The order being modified, set by the constructor. When it is null, initData fills
        /// nothing and checkData always returns false.
        /// </summary>
        public GuaDanInfo info;
        /// <summary>
        /// Stays -1 unless setAddKey assigns a value.
        /// </summary>
        public int AddKey = -1;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label_ModifyHK_OrderNumber;
        private System.Windows.Forms.Label label_ModifyHK_OrderPrice;
        private System.Windows.Forms.TableLayoutPanel FormModifyTable_HK;
        private System.Windows.Forms.Panel panel_buttons;
        private ZDSimpleButton button_ModifyHK_Modify;
        private ZDSimpleButton button_ModifyHK_Cancel;
        private ZDSpinEdit textBox_ModifyHK_OrderPrice;
        private ZDSpinEdit textBox_ModifyHK_OrderNumber;


        /// <summary>
        /// 传入数据
        /// </summary>
        /// <param name="obj"></param>
        public void SendInfoToFrom(InfoData obj)
        {
        }

        /// <summary>
        /// 获取自身标识
        /// </summary>
        /// <returns></returns>
        public int GetFromKey()
        {
            // Fixed key that is the same for every instance of this form.
            return 1028;
        }

        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }

        //消息传递事件
        public event InfoEvent.InfoEventHander InfoHandler;

        private Image WinBackImage;
        /// <summary>
        /// The setter repaints only when a different image reference is assigned, so assigning the
        /// current image again does nothing.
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

        public virtual void changeFormBackGround()
        {
            // Invoke moves the repaint onto the control's UI thread when the setter is called from
            // another thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }

        }

        /// <summary>
        /// Exceptions from InitializeComponent are logged, not rethrown. If it throws, info is
        /// never assigned and stays null.
        /// </summary>
        public FormModifyStockHK(GuaDanInfo guadan)
        {
            try
            {
                InitializeComponent();
                this.info = guadan;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Copies the original quantity and price into the editors and gives both editors the
        /// StockInfo for the code. It also decides whether the order counts as odd-lot, which
        /// changes how checkData treats the order.
        /// </summary>
        private void initData()
        {
            try
            {
                if (info != null)
                {
                    // The quantity is shown through getTextFomatting. The Enter handler, checkData
                    // and the Modify click all strip commas before this text is parsed or sent.
                    this.textBox_ModifyHK_OrderNumber.Text = GlobalFunctions.getTextFomatting(info.tradeNumber);
                    this.textBox_ModifyHK_OrderPrice.Text = info.tradePrice;

                    // For these two order types the price editor is disabled, so only the quantity
                    // can be changed.
                    if (info.orderType == GlobalConstants.TRADE_ORDERTYPE_STOCKHK_MARKET
                        || info.orderType == GlobalConstants.TRADE_ORDERTYPE_STOCKHK_AO_Atauction)
                    {
                        this.textBox_ModifyHK_OrderPrice.Enabled = false;
                    }

                    StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                    this.textBox_ModifyHK_OrderNumber.StockInfo = stockInfo;
                    this.textBox_ModifyHK_OrderPrice.StockInfo = stockInfo;
                    this.textBox_ModifyHK_OrderNumber.IsIntData = true;
                    this.textBox_ModifyHK_OrderPrice.IsIntData = false;

                    // Example: with a lot size of 500, an order of 300 sets incompleteOrder and
                    // switches the quantity editor to Normal, while an order of 1000 keeps the
                    // Quality type set in InitializeComponent. A missing StockInfo leaves the flag
                    // false.
                    if (stockInfo != null && info.tradeNumber.Int() < stockInfo.FLotSize.Int())
                    {
                        this.incompleteOrder = true;
                        if (incompleteOrder)
                        {
                            this.textBox_ModifyHK_OrderNumber.SpinEditType = SpinEditType.Normal;
                        }
                        else
                        {
                            this.textBox_ModifyHK_OrderNumber.SpinEditType = SpinEditType.Quality;
                        }
                    }
                    GlobalFunctions.logOperation("港股改单初始值：合约=" + info.code + ";订单号=" + info.orderNo + ";订单类型=" + info.orderType + ";委托量=" + info.tradeNumber + ";委托价=" + info.tradePrice);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 校验数据...
        /// <summary>
        /// 校验输入数据...
        /// </summary>
        /// <returns></returns>
        private bool checkData()
        {
            // Runs the checks in a fixed order: unchanged edits, then price (only for some price
            // types), then quantity, then holdings or funds. The first failure shows a message,
            // focuses the offending editor and returns false, and any exception also returns
            // false.
            try
            {
                if (info == null)
                {
                    return false;
                }

                // Compares strings, not numbers. After commas are removed the quantity must
                // differ, or the price text must differ, so "10.0" against an original "10" counts
                // as a change.
                if (this.info.tradeNumber == this.textBox_ModifyHK_OrderNumber.Text.Replace(",", "")
                    && this.info.tradePrice == this.textBox_ModifyHK_OrderPrice.Text)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100194"));
                    return false;
                }

                decimal decOrderPrice = 0;
                StockInfo stockInfo = GlobalFunctions.getStockInfoStockHK(info.code);
                // The tick size for the band check comes from currPrice. When currPrice parses to
                // 0, it falls back to the value that getMarketHideData derives from oldTradePrice.
                decimal currPrice = GlobalFunctions.PaseDecimal(stockInfo.currPrice);
                if (currPrice == 0)
                {
                    currPrice = GlobalFunctions.PaseDecimal(GlobalFunctions.getMarketHideData(stockInfo.oldTradePrice));
                }
                decimal dMinPriceChange = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(currPrice.ToString(), stockInfo, true));

                // For priceType "2" or "6" every price check is skipped and decOrderPrice stays 0,
                // so only the quantity rules apply.
                if (info.priceType != "2" && info.priceType != "6")
                {
                    if (this.textBox_ModifyHK_OrderPrice.Text.Trim().Equals(""))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100037"));
                        this.textBox_ModifyHK_OrderPrice.Focus();
                        return false;
                    }
                    else if (!decimal.TryParse(this.textBox_ModifyHK_OrderPrice.Text.Trim(), out decOrderPrice) || decOrderPrice == 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                        this.textBox_ModifyHK_OrderPrice.Focus();
                        return false;
                    }

                    // The reference for the band is nominalPrice, except in the KRX and SGQ
                    // markets, where lastPrice is used.
                    decimal currentPrice = GlobalFunctions.PaseDecimal(stockInfo.nominalPrice);
                    if (stockInfo.MarketType == GlobalConstants.MarketType_KRX || stockInfo.MarketType == GlobalConstants.MarketType_SGQ)
                    {
                        // 韩国和新加坡是最新价
                        currentPrice = GlobalFunctions.PaseDecimal(stockInfo.lastPrice);
                    }
                    // The band applies only to whole-lot orders with a nonzero reference price and
                    // tick. If either value is 0, any price passes this step.
                    if (!this.incompleteOrder && currentPrice != 0 && dMinPriceChange != 0)
                    {
                        int maxPriceCount = 20;//港股下单价格范围，目前港股需求 单侧上下20个价位
                        if (stockInfo.MarketType == GlobalConstants.MarketType_SGQ)
                        {
                            maxPriceCount = 30;//新加坡股票单侧价格范围为上下30个价位
                        }
                        // The bounds are the reference moved 20 ticks up and down, or 30 for SGQ.
                        // Example with a constant 0.02 step and a reference of 10.00: the band is
                        // 9.60 to 10.40, so 10.50 is rejected.
                        decimal priceUp = GlobalFunctions.AddMinPriceChange(stockInfo, currentPrice, maxPriceCount);
                        decimal priceDown = GlobalFunctions.AddMinPriceChange(stockInfo, currentPrice, -maxPriceCount);
                        if (decOrderPrice > priceUp || decOrderPrice < priceDown)
                        {
                            //韩股&新加坡股票提示信息做特殊处理
                            if ((stockInfo.MarketType == GlobalConstants.MarketType_KRX) || (stockInfo.MarketType == GlobalConstants.MarketType_SGQ))
                            {
                                if (info.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                                {
                                    MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100780"), maxPriceCount));
                                    GlobalFunctions.logOperation("卖出价格必须是最新价的上下20/30个价位内！下单价格：" + decOrderPrice + ";最新价：" + currentPrice + ";最小跳点：" + dMinPriceChange);
                                }
                                else
                                {
                                    MessageBox.Show(string.Format(GlobalFunctions.getTxtByKey("Msg_Content_100779"), maxPriceCount));
                                    GlobalFunctions.logOperation("买入价格必须是最新价的上下20/30个价位内！下单价格：" + decOrderPrice + ";最新价：" + currentPrice + ";最小跳点：" + dMinPriceChange);
                                }
                            }
                            else
                            {
                                if (info.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                                {
                                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100416"));
                                    GlobalFunctions.logOperation("卖出价格必须是按盘价的上下20个价位内！下单价格：" + decOrderPrice + ";最新价：" + currentPrice + ";最小跳点：" + dMinPriceChange);
                                }
                                else
                                {
                                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100415"));
                                    GlobalFunctions.logOperation("买入价格必须是按盘价的上下20个价位内！下单价格：" + decOrderPrice + ";最新价：" + currentPrice + ";最小跳点：" + dMinPriceChange);
                                }
                            }

                            this.textBox_ModifyHK_OrderPrice.Focus();
                            return false;
                        }
                    }

                    // The tick is recomputed from the entered price itself, replacing the one
                    // taken from the current price. Example: with a 0.05 tick, 10.03 % 0.05 = 0.03
                    // is rejected and 10.05 passes.
                    dMinPriceChange = GlobalFunctions.getMinPriceChange(decOrderPrice, stockInfo, true);
                    if (dMinPriceChange != 0 && (decOrderPrice % dMinPriceChange) != 0)
                    {
                        GlobalFunctions.logOperation("委托价格必须是行情价格最小跳点的整数倍.委托价格=" + decOrderPrice
                                + ";最小跳点=" + dMinPriceChange + ";行情价格=" + currPrice + ";合约跳点=" + stockInfo.minPriceChange);
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100174"));
                        this.textBox_ModifyHK_OrderPrice.Focus();
                        return false;
                    }
                    // A negative price that got past the zero check is rejected here, unless the
                    // stock is IsKuaQi or its productType is "D".
                    if (!stockInfo.IsKuaQi && stockInfo.productType != "D" && decOrderPrice <= 0)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100038"));
                        this.textBox_ModifyHK_OrderPrice.Focus();
                        return false;
                    }
                }
                // The quantity checks run for every price type, including "2" and "6".
                if (this.textBox_ModifyHK_OrderNumber.Text.Trim() == "")
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100012"));
                    this.textBox_ModifyHK_OrderNumber.Focus();
                    return false;
                }

                int intTradeNumber = GlobalFunctions.PaseInt(this.textBox_ModifyHK_OrderNumber.Text.Replace(",", "").Trim());
                if (intTradeNumber <= 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100039"));
                    this.textBox_ModifyHK_OrderNumber.Focus();
                    return false;
                }

                // The new quantity may equal or be less than the original but not exceed it.
                // Example: with an original of 2000 and 500 filled, 501 to 2000 is allowed,
                // subject to the lot rule.
                if (intTradeNumber > GlobalFunctions.PaseInt(info.tradeNumber))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100406"));
                    this.textBox_ModifyHK_OrderNumber.Focus();
                    return false;
                }

                // The new quantity must stay above what has already been filled, so it cannot be
                // cut to or below okNumber.
                if (intTradeNumber <= GlobalFunctions.PaseInt(info.okNumber))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100196"));
                    this.textBox_ModifyHK_OrderNumber.Focus();
                    return false;
                }

                // For whole-lot orders the quantity must be a multiple of FLotSize, unless
                // FLotSize is 0. Example with a lot of 500: 1500 passes and 1200 fails.
                if ((!this.incompleteOrder) && ((GlobalFunctions.PaseInt(stockInfo.FLotSize) != 0 && intTradeNumber % GlobalFunctions.PaseInt(stockInfo.FLotSize) != 0)))
                {
                    if (info.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100403", stockInfo.FLotSize));
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100021", stockInfo.FLotSize));
                    }

                    this.textBox_ModifyHK_OrderNumber.Focus();
                    return false;
                }

                // The original and new quantities and prices are parsed here for the balance
                // checks below.
                int dbTradeNumber = GlobalFunctions.PaseInt(info.tradeNumber);
                int txtTradeNumber = GlobalFunctions.PaseInt(this.textBox_ModifyHK_OrderNumber.Text.Replace(",", ""));
                decimal txtTradePrice = GlobalFunctions.PaseDecimal(this.textBox_ModifyHK_OrderPrice.Text);

                decimal dbOrderPrice = GlobalFunctions.PaseDecimal(info.tradePrice);
                if (info.buySale == GlobalConstants.TRADE_BUYSALE_SALE)
                {
                    int iCanTradeVolCountToday = 0;
                    // Looks up the holding for the same code. If no row matches, the sellable
                    // volume stays 0.
                    HoldInfoDispStockHK hold = TradeDataManager.StockHKEX.ChiCangDataList.FirstOrDefault(p => p.FCommodityNo == stockInfo.code);
                    if (hold != null)
                    {
                        iCanTradeVolCountToday = GlobalFunctions.PaseInt(hold.FCanTradeVol);
                    }

                    // For a sell, any increase over the original quantity must fit within the
                    // holding's FCanTradeVol.
                    if (intTradeNumber - dbTradeNumber > iCanTradeVolCountToday)
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100027"));
                        this.textBox_ModifyHK_OrderNumber.Focus();
                        return false;
                    }
                }
                else
                {
                    // For a buy, the funds check gets both the old and the new quantity and price.
                    // A false result aborts without a message from this form.
                    if (!GlobalFunctions.DoOrderZijinCrossMaxValidate(stockInfo, dbTradeNumber, dbOrderPrice, txtTradeNumber, txtTradePrice, false)) return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
                return false;
            }
        }
        #endregion

        #region 按钮点击..
        /// <summary>
        /// Sends nothing unless checkData passes. The form stays open after the request is raised.
        /// </summary>
        private void button_ModifyHK_Modify_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("港股改单窗体修改按钮操作");
                if (this.checkData() == false)
                {
                    return;
                }
                // The request carries the original quantity and price alongside the edited ones,
                // plus the filled count and the order identifiers.
                ModifyInfo modifyInfo = new ModifyInfo();


                modifyInfo.accountNo = this.info.accountNo;
                modifyInfo.buySale = this.info.buySale;
                modifyInfo.code = this.info.code;
                modifyInfo.exchangeCode = this.info.jiaoyisuo_code;
                modifyInfo.filledNumber = this.info.okNumber;
                // Commas are stripped so the quantity is sent as plain digits, the same form that
                // checkData compared.
                modifyInfo.modifyNumber = this.textBox_ModifyHK_OrderNumber.Text.Replace(",", "");
                modifyInfo.modifyPrice = this.textBox_ModifyHK_OrderPrice.Text;
                modifyInfo.modifyTriggerPrice = "";
                modifyInfo.orderNo = this.info.orderNo;
                modifyInfo.orderNumber = this.info.tradeNumber;
                modifyInfo.orderPrice = this.info.tradePrice;
                modifyInfo.priceType = info.priceType;
                modifyInfo.tradeType = "1";
                modifyInfo.triggerPrice = this.info.triggerPrice;
                modifyInfo.userId = GlobalValues.CurrentUserStockHK;
                NetInfo netInfo = new NetInfo();
                // The request travels as the string produced by MyToString, inside a NetInfo that
                // also carries the exchange, account and system order numbers.
                netInfo.infoT = modifyInfo.MyToString();
                netInfo.code = CommandCode.ModifyStockHK;
                netInfo.exchangeCode = info.jiaoyisuo_code;
                netInfo.localSystemCode = info.localNo;
                netInfo.systemCode = info.systemNo;
                netInfo.accountNo = info.accountNo;
                netInfo.todayCanUse = FormTradeStockHK.userType;
                InfoData infoData = new InfoData();
                infoData.Info = netInfo;
                infoData.InfoType = InfoType.ModifyStockHK_Send_ModifyInfo;
                // The request is passed to whatever handler is subscribed to InfoHandler. This
                // form does not send it over the network itself.
                InfoHandler(this, new InfoEvent(infoData));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Closes the dialog without raising any event.
        /// </summary>
        private void button_ModifyHK_Cancel_Click(object sender, EventArgs e)
        {
            GlobalFunctions.logOperation("港股改单窗体取消按钮操作");
            this.Close();
        }
        #endregion

        #region 窗体事件...

        /// <summary>
        /// Filling the editors on Load, not in the constructor, means they are set only once the
        /// form is being shown.
        /// </summary>
        private void FormModifyHK_Load(object sender, EventArgs e)
        {
            try
            {
                initData();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reapplies the display formatting when focus leaves the quantity editor.
        /// </summary>
        private void textBox_ModifyHK_OrderNumber_Leave(object sender, EventArgs e)
        {
            try
            {
                this.textBox_ModifyHK_OrderNumber.Text = GlobalFunctions.getTextFomatting(this.textBox_ModifyHK_OrderNumber.Text);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Removes commas when the quantity editor gains focus, so the user edits plain digits.
        /// </summary>
        private void textBox_ModifyHK_OrderNumber_Enter(object sender, EventArgs e)
        {
            try
            {
                string orderNumberString = this.textBox_ModifyHK_OrderNumber.Text.Replace(",", "");
                this.textBox_ModifyHK_OrderNumber.Text = orderNumberString;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Releases the designer components container before the base form is disposed.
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
        /// Builds the layout: price in row 0, quantity in row 2, and the buttons panel spanning row
        /// 3. It also wires the Load, Click, Enter and Leave handlers. The quantity editor starts
        /// as the Quality type, which initData may switch to Normal for odd-lot orders.
        /// </summary>
        private void InitializeComponent()
        {
            this.FormModifyTable_HK = new System.Windows.Forms.TableLayoutPanel();
            this.label_ModifyHK_OrderPrice = new System.Windows.Forms.Label();
            this.label_ModifyHK_OrderNumber = new System.Windows.Forms.Label();
            this.panel_buttons = new System.Windows.Forms.Panel();
            this.button_ModifyHK_Cancel = new ZDSimpleButton();
            this.button_ModifyHK_Modify = new ZDSimpleButton();
            this.textBox_ModifyHK_OrderPrice = new ZDSpinEdit();
            this.textBox_ModifyHK_OrderNumber = new ZDSpinEdit();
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
            this.FormModifyTable_HK.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.FormModifyTable_HK.Size = new System.Drawing.Size(255, 106);
            this.FormModifyTable_HK.TabIndex = 22;
            // 
            // label_ModifyHK_OrderPrice
            // 
            this.label_ModifyHK_OrderPrice.AutoSize = true;
            this.label_ModifyHK_OrderPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ModifyHK_OrderPrice.Location = new System.Drawing.Point(3, 4);
            this.label_ModifyHK_OrderPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.label_ModifyHK_OrderPrice.Name = "label_ModifyHK_OrderPrice";
            this.label_ModifyHK_OrderPrice.Size = new System.Drawing.Size(93, 22);
            this.label_ModifyHK_OrderPrice.TabIndex = 11;
            this.label_ModifyHK_OrderPrice.Text = "委托价格：";
            this.label_ModifyHK_OrderPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_ModifyHK_OrderNumber
            // 
            this.label_ModifyHK_OrderNumber.AutoSize = true;
            this.label_ModifyHK_OrderNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_ModifyHK_OrderNumber.Location = new System.Drawing.Point(3, 35);
            this.label_ModifyHK_OrderNumber.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label_ModifyHK_OrderNumber.Name = "label_ModifyHK_OrderNumber";
            this.label_ModifyHK_OrderNumber.Size = new System.Drawing.Size(93, 23);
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
            this.button_ModifyHK_Cancel.Location = new System.Drawing.Point(134, 7);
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
            this.button_ModifyHK_Modify.Location = new System.Drawing.Point(29, 7);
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
            this.textBox_ModifyHK_OrderPrice.SpinEditType = SpinEditType.Price;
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
            this.textBox_ModifyHK_OrderNumber.SpinEditType = SpinEditType.Quality;
            this.textBox_ModifyHK_OrderNumber.TabIndex = 30;
            this.textBox_ModifyHK_OrderNumber.UseCustomerStyle = false;
            this.textBox_ModifyHK_OrderNumber.Enter += new System.EventHandler(this.textBox_ModifyHK_OrderNumber_Enter);
            this.textBox_ModifyHK_OrderNumber.Leave += new System.EventHandler(this.textBox_ModifyHK_OrderNumber_Leave);
            // 
            // FormModifyStockHK
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(255, 106);
            this.Controls.Add(this.FormModifyTable_HK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.SkinName = "ZDSkin_Office 2016 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormModifyStockHK";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "改单";
            this.UseCustomerStyle = false;
            this.Load += new System.EventHandler(this.FormModifyHK_Load);
            this.FormModifyTable_HK.ResumeLayout(false);
            this.FormModifyTable_HK.PerformLayout();
            this.panel_buttons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ModifyHK_OrderPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ModifyHK_OrderNumber.Properties)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
