/*
 * A trading window tied to one product (the StockInfo passed to the constructor) that shows the
 * position held in that product, lists futures orders in a grid, and collects input for manual
 * orders. The constructor builds the controls, applies the current language and background, stores
 * the product, and then wires the order grid and its right-click menu. Selecting or
 * double-clicking an order copies its type, price, quantity and stop settings back into the manual
 * order inputs when auto-fill is on. Position data is pulled from GlobalValues.ChiCangDataList by
 * product code, and cancel requests leave the form only by raising InfoHandler with an InfoData
 * message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CommonClassLib;
using ZalveVia.Trading.CTP;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using FenneLio;
using BaseLib;
using BaseLib.Bean;

namespace VelnoVik {
    public partial class FormChaoDan : BaseLib.DummyDoc, BaseLib.FormInterface {
        /// <summary>
        /// Holds -1 until setAddKey stores a value; unlike GetFromKey, this key can differ between
        /// instances.
        /// </summary>
        public int AddKey = -1;
        /// <summary>
        /// Created with the form so initContentMenu can configure it and place it in the context
        /// menu it builds.
        /// </summary>
        private ToolStripMenuItem toolStripMenuItem_CancelSelect = new ToolStripMenuItem();

        /// <summary>
        /// This first instance is replaced in initContentMenu by a new ContextMenuStrip, and that
        /// new one is attached to the order grid.
        /// </summary>
        private ContextMenuStrip MarketPopMenu = new ContextMenuStrip();

        /**自动下单配置开始**/
        public CommonClassLib.ConditionReqInfo autoBuyOrderInfo;
        public Boolean canTriggerAutoBuyOrderFlag;
        public decimal oldBuyMarketPrice = 0;

        public CommonClassLib.ConditionReqInfo autoSaleOrderInfo;
        public Boolean canTriggerAutoSaleOrderFlag;
        public decimal oldSaleMarketPrice = 0;

        public Boolean needTriggerAutoOrderFlag = false;
        public Boolean needTriggerAutoBuyOrderFlag = false;
        public Boolean needTriggerAutoSaleOrderFlag = false;

        public Boolean isTriggeringAutoOrderFlag = false;
        /**自动下单配置部分结束**/

        //产品信息
        public StockInfo stockInfo;
        /// <summary>
        /// Set by updateChicang to the entry in GlobalValues.ChiCangDataList whose code matches
        /// stockInfo.code, or to null when no entry matches.
        /// </summary>
        public ChiCangInfo chicangInfo;

        private System.Windows.Forms.Timer timer1;

        private System.Drawing.Image WinBackImage;

        public bool isStartAutoOrder = false;

        private System.Windows.Forms.Timer timerFreshData;
        private System.ComponentModel.IContainer components;
        private Panel panel_selectedinfo;
        private TableLayoutPanel FormTable_HoldInfo;
        private TextBox textBox_salePrice;
        private TextBox textBox_buyPrice;
        private TextBox textBox_code;
        private TextBox textBox_Commodity;
        private TextBox textBox_exchange;
        private Label label_exchange;
        private Label label_code;
        private Label label_Commodity;
        private Label label_buyPrice;
        private Label label_salePrice;
        private Label label_currPrice;
        private TextBox textBox_currPrice;
        private Label label_stockinfo;
        private Panel panel_order;
        private TabControl tabControl_order;
        private TabPage tabPage_manual;
        private TabPage tabPage_auto;
        private TableLayoutPanel tableLayoutPanel_manual_order;
        private Panel panel6;
        private ComboBox comboBox_OrderType_TradeFutures_manualOrder;
        private Label label_orderType_1;
        private Label label_orderNumber;
        private Label label_orderPrice;
        private Panel panel4;
        private Panel panel_manual_yingsunset;
        private TableLayoutPanel tableLayoutPanel_manual_yingsunset;
        private ComboBox comboBox_triggerType_manual;
        private Label label_triggerType;
        private Label label7;
        private Label label_orderType;
        private ComboBox comboBox_OrderType_TradeFutures_manualYingsun;
        private Label label_stopLossPrice;
        private Panel panel10;
        private Label label_stopProfitPrice;
        private Panel panel14;
        private Label label_stopLossDot;
        private Panel panel9;
        private Label label_stopProfitDot;
        private Panel panel15;
        private Label label_yingsunset_manual;
        private Panel panel1;
        private CheckBox checkBox_follow;
        private ComboBox comboBox_triggerMethod_manual;
        private Panel panel2;
        private CheckBox checkBox_beyond;
        private Panel panel3;
        private Button button_10;
        private Button button_5;
        private Button button_2;
        private Button button_1;
        private CheckBox checkBox_keep;
        private CheckBox checkBox_unvalid;
        private Panel panel_manualbuttons;
        private Button button_buy_manual;
        private Button button_sale_manual;
        private Button button_close_manual;
        private Button button_clear_manual;
        private Panel panel11;
        private Panel panel_autobuy;
        private Panel panel16;
        private Panel panel_autobuyorder;
        private Label label_unit_buy;
        private Label label_buy;
        private ComboBox comboBox_OrderType_TradeFutures_buyorder;
        private Label label_auto_buy;
        private ComboBox comboBox_compare_buy;
        private ComboBox comboBox_triggerMethod_buy;
        private Label label_when_buy;
        private Label label_autobuy;
        private Panel panel18;
        private TableLayoutPanel tableLayoutPanel_autobuyyingsun;
        private ComboBox comboBox_triggerType_buy;
        private Label label_triggerType_buy;
        private Label label_orderType_buy;
        private ComboBox comboBox_OrderType_TradeFutures_buyYingSun;
        private Label label_stopLossPrice_buy;
        private Panel panel19;
        private Label label_stopProfitPrice_buy;
        private Panel panel21;
        private Label label_stopLossDot_buy;
        private Panel panel22;
        private Label label_stopProfitDot_buy;
        private Panel panel23;
        private Label label_yingsunset_buy;
        private Panel panel_autosale;
        private Panel panel25;
        private Panel panel26;
        private TableLayoutPanel tableLayoutPanel_autosaleyingsun;
        private ComboBox comboBox_triggerType_sale;
        private Label label_triggerType_sale;
        private Label label_orderType_sale;
        private ComboBox comboBox_OrderType_TradeFutures_saleYingSun;
        private Label label_stopLossPrice_sale;
        private Panel panel27;
        private Label label_stopProfitPrice_sale;
        private Panel panel29;
        private Label label_stopLossDot_sale;
        private Panel panel30;
        private Label label_stopProfitDot_sale;
        private Panel panel31;
        private Label label_yingsunset_sale;
        private Panel panel_autosaleorder;
        private Label label_unit_sale;
        private Label label_sale;
        private ComboBox comboBox_OrderType_TradeFutures_saleorder;
        private Label label_auto_sale;
        private ComboBox comboBox_compare_sale;
        private ComboBox comboBox_triggerMethod_sale;
        private Label label_when_sale;
        private Label label_autosale;
        private Panel panel33;
        private Button button_close_auto;
        private Button button_clear_auto;
        private Button button_stop;
        private Button button_start;
        private Panel panel_orderlist;
        private DoubleBufferDataGridView DataGridView_OrderList;
        private Label label_orderdatalist;
        private CheckBox checkBox_autoFill;
        private Panel panel_hold;
        private TableLayoutPanel tableLayoutPanel_hold;
        private Button button_pingcang_duijia;
        private Button button_pingcang_market;
        private TextBox textBox_profit;
        private Label label_profit;
        private TextBox textBox_openPrice;
        private TextBox textBox_holdVol;
        private TextBox textBox_direct;
        private Label label_direct;
        private Label label_openPrice;
        private Label label_holdVol;
        private Label label_hold;
        private Panel panel8;
        private ZDTextBoxTouMing textBox_conditionPrice_buy;
        private ZDNumericUpDown numericUpDown_conditionPrice_buy;
        private ZDTextBoxTouMing textBox_orderPrice_buy;
        private ZDNumericUpDown numericUpDown_orderPrice_buy;
        private ZDTextBoxTouMing textBox_buyNumber;
        private ZDNumericUpDown numericUpDown_buyNumber;
        private ZDTextBoxTouMing textBox_conditionPrice_sale;
        private ZDNumericUpDown numericUpDown_conditionPrice_sale;
        private ZDTextBoxTouMing textBox_orderPrice_sale;
        private ZDNumericUpDown numericUpDown_orderPrice_sale;
        private ZDTextBoxTouMing textBox_saleNumber;
        private ZDNumericUpDown numericUpDown_saleNumber;
        private ZDTextBoxTouMing textBox_stopLossPrice_buy;
        private ZDNumericUpDown numericUpDown_stopLossPrice_buy;
        private ZDTextBoxTouMing textBox_stopProfitPrice_buy;
        private ZDNumericUpDown numericUpDown_stopProfitPrice_buy;
        private ZDTextBoxTouMing textBox_stopLossDot_buy;
        private ZDNumericUpDown numericUpDown_stopLossDot_buy;
        private ZDTextBoxTouMing textBox_stopProfitDot_buy;
        private ZDNumericUpDown numericUpDown_stopProfitDot_buy;
        private ZDTextBoxTouMing textBox_stopLossPrice_sale;
        private ZDNumericUpDown numericUpDown_stopLossPrice_sale;
        private ZDTextBoxTouMing textBox_stopProfitPrice_sale;
        private ZDNumericUpDown numericUpDown_stopProfitPrice_sale;
        private ZDTextBoxTouMing textBox_stopLossDot_sale;
        private ZDNumericUpDown numericUpDown_stopLossDot_sale;
        private ZDTextBoxTouMing textBox_stopProfitDot_sale;
        private ZDNumericUpDown numericUpDown_stopProfitDot_sale;
        private ZDTextBoxTouMing textBox_orderPrice;
        private ZDNumericUpDown numericUpDown_orderPrice;
        private ZDTextBoxTouMing textBox_stopLossPrice;
        private ZDNumericUpDown numericUpDown_stopLossPrice;
        private ZDTextBoxTouMing textBox_stopProfitPrice;
        private ZDNumericUpDown numericUpDown_stopProfitPrice;
        private ZDTextBoxTouMing textBox_stopLossDot;
        private ZDNumericUpDown numericUpDown_stopLossDot;
        private ZDTextBoxTouMing textBox_stopProfitDot;
        private ZDNumericUpDown numericUpDown_stopProfitDot;
        private ZDTextBoxTouMing textBox_beyond;
        private ZDNumericUpDown numericUpDown_beyond;
        private ZDTextBoxTouMing textBox_orderNumber;
        private ZDNumericUpDown numericUpDown_orderNumber;
        #region 窗口程序方法
        /// <summary>
        /// 改变窗口语言
        /// </summary>
        public override void changeFormDisplay() {
            // Any exception from switching the language is logged and not rethrown, so callers
            // never see a failure here.
            try {
                //这里要用到异步调用。
                if (this.InvokeRequired) {
                    // BeginInvoke posts the language change to the UI thread and returns at once.
                    // The caller does not wait for the labels to change.
                    this.BeginInvoke(ChangeLanguageDelegate);
                } else {
                    GlobalFunctions.changeFormLanguage(this);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The body is empty, so any InfoData sent to this form through the interface is ignored.
        /// </summary>
        public void SendInfoToFrom(InfoData obj) {

        }

        public int GetFromKey() {
            // Every instance returns the same constant 1030, whatever product it shows.
            return 1030;
        }

        public void setAddKey(int addKey) {
            AddKey = addKey;
        }

        /// <summary>
        /// The cancel menu handler raises this event without a null check, so a subscriber must be
        /// attached before that menu item is used. Otherwise the call throws and the exception is
        /// only logged.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// 窗口背景
        /// </summary>
        public System.Drawing.Image winBackImage {
            get {
                return WinBackImage;
            }
            set {
                // The background is redrawn only when a different image reference is assigned;
                // assigning the current image again does nothing.
                if (WinBackImage != value) {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        /// <summary>
        /// 改变窗口背景
        /// </summary>
        public virtual void changeFormBackGround() {
            if (this.InvokeRequired) {
                // Invoke is synchronous, unlike the BeginInvoke in changeFormDisplay, so a caller
                // on another thread blocks until the background has been applied.
                this.Invoke(new Action(() => {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            } else {
                GlobalFunctions.changeFormBackGround(this);
            }

        }
        #endregion
        /// <summary>
        /// The order matters here. InitializeComponent must run first because every later step
        /// touches designer controls. stockInfo must be set before updateChicang is ever called,
        /// since that method reads stockInfo.code. Exceptions are logged, so a partly built form
        /// can still be returned to the caller.
        /// </summary>
        public FormChaoDan(StockInfo stock) {
            try {
                InitializeComponent();
                // The language is stored before the background so both are in place before the
                // grid and menu are built.
                this.winlanguage = GlobalValues.currentLanguage;
                // WinBackImage starts as null, so this assignment triggers changeFormBackGround
                // through the setter. If GlobalValues.background is also null, the setter sees no
                // change and nothing is redrawn.
                this.winBackImage = BaseLib.GlobalValues.background;
                this.stockInfo = stock;
                initDataGrid();
                initCombox();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        #region 更新持仓信息
        /// <summary>
        /// 更新持仓信息
        /// </summary>
        /// <param name="info"></param>
        public void updateChicang(ChiCangInfo info) {
            try {
                // The position is looked up again in the global list by matching stockInfo.code,
                // and the first match is used. The fields shown come from that lookup, not from
                // the info argument.
                ChiCangInfo infoClient = GlobalValues.ChiCangDataList.FirstOrDefault(p => p.code == stockInfo.code);
                // When no position exists for this product, the four display boxes are blanked and
                // chicangInfo is reset to null, so stale values from an earlier position do not
                // stay on screen.
                if (infoClient == null) {
                    chicangInfo = null;
                    textBox_direct.Text = "";
                    textBox_holdVol.Text = "";
                    textBox_openPrice.Text = "";
                    textBox_profit.Text = "";
                    return;
                }
                chicangInfo = infoClient;
                textBox_direct.Text = infoClient.buySale;
                // The volume shown depends on direction. For example, buySale equal to
                // TRADE_BUYSALE_BUY shows totalHoldBuyNumber, and any other value, including an
                // empty one, shows totalHoldSaleNumber.
                if (infoClient.buySale == GlobalConstants.TRADE_BUYSALE_BUY) {
                    textBox_holdVol.Text = infoClient.totalHoldBuyNumber;
                } else {
                    textBox_holdVol.Text = infoClient.totalHoldSaleNumber;
                }
                textBox_openPrice.Text = infoClient.openPrice;
                textBox_profit.Text = infoClient.fuying;
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        /// <summary>
        /// 初始化combbox
        /// </summary>
        public void initCombox() {
        }
        /// <summary>
        /// 初始化期货委托列表
        /// </summary>
        private void initDataGrid() {
            try {
                // The grid is set up as a read-only, borderless display. Its columns come from the
                // futures order column file, so cell formatting below finds columns by the names
                // that file defines.
                DataGridView_OrderList.BorderStyle = BorderStyle.None;
                DataGridView_OrderList.ReadOnly = true;
                DataGridView_OrderList.AllowDrop = false;
                DataGridView_OrderList.Margin = new Padding(0, 0, 0, 0);
                DataGridView_OrderList.InitColumns(GlobalValues.ColumnDisplayFile_Order_Futures, false);
                // This is set after InitColumns so that binding WeiTuoInfo objects does not add a
                // column for every property beyond those configured.
                DataGridView_OrderList.AutoGenerateColumns = false;
                DataGridView_OrderList.setSearchListStyle(GlobalValues.DrabetorGe);
                DataGridView_OrderList.VirtualMode = true;
                // All three grid events go to the handlers below. Selection change and
                // double-click both end in filledDataByWeituoInfo.
                DataGridView_OrderList.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView_WeituoFutures_CellDoubleClick);
                DataGridView_OrderList.CellFormatting += new DataGridViewCellFormattingEventHandler(DataGridView_WeituoFutures_CellFormatting);
                DataGridView_OrderList.SelectionChanged += new EventHandler(DataGridView_WeituoFutures_SelectionChanged);
                // Called last so the context menu is attached only after the grid itself is
                // configured.
                initContentMenu();
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 右键菜单操作
        /// </summary>
        private void initContentMenu() {
            try {
                this.MarketPopMenu = new System.Windows.Forms.ContextMenuStrip();
                // The grid is pointed at the new menu before its items are added. Because the menu
                // object is shared, the items added next still appear on the grid.
                DataGridView_OrderList.ContextMenuStrip = MarketPopMenu;
                // 
                // MarketPopMenu
                // 
                this.MarketPopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                   this.toolStripMenuItem_CancelSelect
            });
                this.MarketPopMenu.Name = "MarketPopMenu";
                this.MarketPopMenu.Size = new System.Drawing.Size(121, 22);
                // 
                // toolStripMenuItem_CancelSelect
                // 
                this.toolStripMenuItem_CancelSelect.Name = "toolStripMenuItem_CancelSelect";
                this.toolStripMenuItem_CancelSelect.Size = new System.Drawing.Size(120, 22);
                this.toolStripMenuItem_CancelSelect.Text = "撤单(选中)";
                this.toolStripMenuItem_CancelSelect.Click += new System.EventHandler(this.toolStripMenuItem_CancelSelect_Click);
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Cancels the first selected order, and only when its status is TRADE_STATUS_YIPAIDUI or
        /// TRADE_STATUS_BUFEN. Any other status shows message 100006, and no selection shows
        /// message 100007. The form does not send the cancel itself: it wraps the WeiTuoInfo in an
        /// InfoData of type ChaoDan_Send_CancelInfoFutures and hands it to the InfoHandler
        /// subscriber.
        /// </summary>
        private void toolStripMenuItem_CancelSelect_Click(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("炒单手窗体右键菜单撤单操作");
                DoubleBufferDataGridView dg = this.DataGridView_OrderList;
                if (dg != null && dg.SelectedRows != null && dg.SelectedRows.Count > 0) {
                    // When the selected row is not bound to a WeiTuoInfo, the handler returns
                    // silently without showing a message.
                    WeiTuoInfo info = dg.SelectedRows[0].DataBoundItem as WeiTuoInfo;
                    if (info != null) {
                        if (info.status == GlobalConstants.TRADE_STATUS_YIPAIDUI || info.status == GlobalConstants.TRADE_STATUS_BUFEN) {
                            // A confirmation dialog appears only when the
                            // common_cancel_notice_flag setting is exactly "1". Any other value,
                            // or no value, cancels without asking.
                            if (GlobalFunctions.getIniValueFromDic("common", "common_cancel_notice_flag", GlobalValues.SelfParamSetConfig) == "1") {
                                DialogResult ret1 = MessageBox.Show(GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg"), GlobalFunctions.getTxtByKey("Cancel_Confirm_Msg_Title"), MessageBoxButtons.OKCancel);
                                if (ret1 == DialogResult.Cancel) {
                                    return;
                                }
                            }
                            GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.code, info.jiaoyisuo_code);
                            BaseLib.InfoData infoTemp = new BaseLib.InfoData();
                            infoTemp.InfoType = InfoType.ChaoDan_Send_CancelInfoFutures;
                            infoTemp.Info = info;
                            // The WeiTuoInfo from the grid row is placed in the message as it is,
                            // so the subscriber receives that same object.
                            InfoHandler(this, new InfoEvent(infoTemp));
                        } else {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100006"));
                        }
                    }
                } else {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100007"));
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Only the first selected row is used. Auto-fill happens only when the auto-fill checkbox
        /// is both enabled and checked, so a disabled but checked box does nothing.
        /// </summary>
        private void DataGridView_WeituoFutures_SelectionChanged(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("炒单手窗体期货委托列表选中行改变操作");
                // The cast assumes the sender is the order grid; this handler is attached only to
                // DataGridView_OrderList in initDataGrid.
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                if (dataGridView.SelectedRows != null && dataGridView.SelectedRows.Count > 0) {
                    WeiTuoInfo info = dataGridView.SelectedRows[0].DataBoundItem as WeiTuoInfo;
                    if (info != null) {
                        if (checkBox_autoFill.Enabled && checkBox_autoFill.Checked) {
                            filledDataByWeituoInfo(info);
                        }
                    }
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Copies an order's settings into the manual order inputs. Both grid handlers already
        /// check the auto-fill box; the Checked test is repeated here so direct callers also
        /// respect it. Exceptions are logged, and any fields set before the failure keep their new
        /// values.
        /// </summary>
        private void filledDataByWeituoInfo(WeiTuoInfo info) {
            try {
                if (info == null) {
                    return;
                }
                if (checkBox_autoFill.Checked == false) {
                    return;
                }
                // Only market and limit orders change the order-type combo. For example, a limit
                // order selects index 0 and copies tradePrice, while a market order selects index
                // 1 and clears the price. Any other order type leaves the combo and price as they
                // were.
                if (info.orderType == GlobalConstants.TRADE_ORDERTYPE_MARKET) {
                    //市价
                    comboBox_OrderType_TradeFutures_manualOrder.SelectedIndex = 1;
                    textBox_orderPrice.Text = "";
                    // The type-change handler is called directly with null sender and args, so
                    // that handler must not depend on either argument.
                    comboBox_OrderType_TradeFutures_2_SelectedIndexChanged(null, null);
                } else if (info.orderType == GlobalConstants.TRADE_ORDERTYPE_LIMIT) {
                    //限价
                    comboBox_OrderType_TradeFutures_manualOrder.SelectedIndex = 0;
                    textBox_orderPrice.Text = info.tradePrice;
                    comboBox_OrderType_TradeFutures_2_SelectedIndexChanged(null, null);
                }
                // Quantity and stop fields are copied as text for every order type, including
                // types that left the order-type combo unchanged.
                textBox_orderNumber.Text = info.tradeNumber;
                textBox_stopLossDot.Text = info.stopLossDot;
                textBox_stopLossPrice.Text = info.stopLossPrice;
                textBox_stopProfitDot.Text = info.stopProfitDot;
                textBox_stopProfitPrice.Text = info.stopProfitPrice;
                // The stop order type name is turned into a code, parsed, and reduced by 1 to get
                // a zero-based index; for example, code "2" selects index 1. An index outside the
                // combo's range throws, and the catch below logs it, which leaves the trigger type
                // unset.
                if (!GlobalFunctions.isNull(info.yingsunOrderType)) {
                    comboBox_OrderType_TradeFutures_manualYingsun.SelectedIndex = GlobalFunctions.PaseInt(
                            GlobalFunctions.getOrderTypeByName(info.yingsunOrderType)) - 1;
                }
                if (!GlobalFunctions.isNull(info.yingsunTriggerType)) {
                    // The trigger type uses the same name-to-code conversion minus 1 as the order
                    // type above, and the same out-of-range behavior applies.
                    comboBox_triggerType_manual.SelectedIndex = GlobalFunctions.PaseInt(
                           GlobalFunctions.getYingSunSetTriggerTypeCodeByName(info.yingsunTriggerType)) - 1;
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        private void DataGridView_WeituoFutures_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            try {
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                // Rows past the end of the grid are ignored. Columns are matched by their Name, so
                // the column file must use the names "buySale", "status" and "okNumber" for these
                // colors to apply.
                if (e == null || e.RowIndex >= dataGridView.Rows.Count) {
                    return;
                }
                WeiTuoInfo info = dataGridView.Rows[e.RowIndex].DataBoundItem as WeiTuoInfo;
                if (dataGridView.Columns[e.ColumnIndex].Name == "buySale") {
                    if (info.buySale == GlobalConstants.TRADE_BUYSALE_BUY) {
                        e.CellStyle.ForeColor = GlobalValues.buyForeColor;
                    } else if (info.buySale == GlobalConstants.TRADE_BUYSALE_SALE) {
                        e.CellStyle.ForeColor = GlobalValues.saleForeColor;
                    }
                } else if (dataGridView.Columns[e.ColumnIndex].Name == "status") {
                    // The colors group the statuses in pairs. YIQINGQIU or YIPAIDUI is blue, BUFEN
                    // or WANQUAN is green, YICHEDAN or YICHEYUDAN is RosyBrown, and ZHILING_FAIL
                    // or ZIJIN_LESS is red. Any other status keeps the default color.
                    if (info.status == GlobalConstants.TRADE_STATUS_YIQINGQIU
                            || info.status == GlobalConstants.TRADE_STATUS_YIPAIDUI) {
                        e.CellStyle.ForeColor = System.Drawing.Color.Blue;
                    } else if (info.status == GlobalConstants.TRADE_STATUS_BUFEN
                            || info.status == GlobalConstants.TRADE_STATUS_WANQUAN) {
                        e.CellStyle.ForeColor = System.Drawing.Color.Green;
                    } else if (info.status == GlobalConstants.TRADE_STATUS_YICHEDAN
                            || info.status == GlobalConstants.TRADE_STATUS_YICHEYUDAN) {
                        e.CellStyle.ForeColor = System.Drawing.Color.RosyBrown;
                    } else if (info.status == GlobalConstants.TRADE_STATUS_ZHILING_FAIL || info.status == GlobalConstants.TRADE_STATUS_ZIJIN_LESS) {
                        e.CellStyle.ForeColor = System.Drawing.Color.Red;
                    }
                } else if (dataGridView.Columns[e.ColumnIndex].Name == "okNumber") {
                    // okNumber is stored as text and parsed with PaseInt. Any count above zero,
                    // for example "3", turns the cell red.
                    if (GlobalFunctions.PaseInt(info.okNumber) > 0) {
                        e.CellStyle.ForeColor = System.Drawing.Color.Red;
                    }
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        private void DataGridView_WeituoFutures_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            try {
                GlobalFunctions.logOperation("炒单手窗体双击一条期货委托数据的处理操作");
                DoubleBufferDataGridView dataGridView = sender as DoubleBufferDataGridView;
                // The header row has RowIndex -1 and is skipped by the range test. Only rows whose
                // order has a non-empty code are used, and they go through the same auto-fill path
                // as selection changes.
                if (e != null && e.RowIndex >= 0 && e.RowIndex < dataGridView.Rows.Count) {
                    WeiTuoInfo info = dataGridView.Rows[e.RowIndex].DataBoundItem as WeiTuoInfo;
                    if (info != null && !String.IsNullOrEmpty(info.code)) {
                        if (info != null) {
                            if (checkBox_autoFill.Enabled && checkBox_autoFill.Checked) {
                                filledDataByWeituoInfo(info);
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                BaseLib.GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The quick-quantity buttons (1, 2, 5 and 10) replace the manual order quantity text with
        /// a fixed value rather than adding to it.
        /// </summary>
        private void button_1_Click(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("炒单手窗体数字1按钮操作");
                textBox_orderNumber.Text = "1";
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        private void button_2_Click(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("炒单手窗体数字2按钮操作");
                textBox_orderNumber.Text = "2";
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        private void button_5_Click(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("炒单手窗体数字5按钮操作");
                textBox_orderNumber.Text = "5";
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        private void button_10_Click(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("炒单手窗体数字10按钮操作");
                textBox_orderNumber.Text = "10";
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }

        private void button_buy_manual_Click(object sender, EventArgs e) {
            try {
                GlobalFunctions.logOperation("炒单手窗体买入按钮操作");
                // The buy side is validated first, and the order is placed with do_xiadan only
                // when checkData returns true. A failed check leaves the form unchanged.
                Boolean checkFlag = checkData(GlobalConstants.TRADE_BUYSALE_BUY);
                if (checkFlag) {
                    do_xiadan(GlobalConstants.TRADE_BUYSALE_BUY);
                }
            } catch (Exception ex) {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
