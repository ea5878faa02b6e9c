/*
 * Edits and lists condition orders: an editor is filled from a grid row or cleared, and spin
 * buttons step its price, quantity and offset boxes. Construction runs InitializeComponent first,
 * then sets up the grid's columns, mouse handler and context menu, then the combo boxes; the
 * constructor that takes an order also binds the grid to GlobalValues.conditionDataList and keeps
 * that order in infoLoadConditionSet. Double-clicking an untriggered row reloads it through init,
 * and the context menu's delete item hands a delete request to TriggerEvent rather than removing
 * the row here. Pushed messages reach SendInfoToFrom, which clears the editor on the UI thread
 * when the pushed number matches currentConditionNo. The price steppers read tick size and
 * precision from the stock field and do nothing while it is null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Threading;


using DevExpress.XtraGrid.Views.Grid;
using BaseLib;
using CommonClassLib;
using BaseLib.bean;
using BaseLib.Bean;
using DevExpress.XtraGrid.Views.Base;

namespace VelnoVik.search
{
    public partial class FormConditionSet : BaseLib.TelnoRio.Controls.ZDBaseForm, FormInterface
    {
        #region 属性、构造

        /// <summary>
        /// Number of the condition order currently in the editor. SendInfoToFrom compares a pushed
        /// value's ToString() against it, so the empty default only matches a pushed value whose
        /// text is also empty.
        /// </summary>
        public string currentConditionNo = "";

        private Size FormSize;

        /// <summary>
        /// Public holders for an order and for exchange, commodity and contract lists that outside
        /// code can read or assign; nothing in this part of the class touches them.
        /// </summary>
        public BaseLib.bean.ConditionOrderInfo oldInfo = null;
        public List<BaseLib.Bean.JiaoYiSuoInfo> comboxJiaoYiSuoList = new List<BaseLib.Bean.JiaoYiSuoInfo>();
        public List<UseContract> comboxCommodityList = new List<UseContract>();
        public List<UseContract> comboxCodeList = new List<UseContract>();

        /// <summary>
        /// Order passed to the second constructor. It is only stored there, so the editor is not
        /// filled from it during construction.
        /// </summary>
        private ConditionOrderInfo infoLoadConditionSet = null;

        /// <summary>
        /// Top-level key set through setAddKey; -1 means no key has been set yet.
        /// </summary>
        public int AddKey = -1;

        /// <summary>
        /// Quote data for the contract. The price steppers read currPrice, oldTradePrice, the tick
        /// size and the decimal precision from it, and they skip all work while it is null.
        /// </summary>
        private StockInfo stock = null;//合约7档数据相关信息

        /// <summary>
        /// Control fields. InitializeComponent assigns most of them, but toolStripMenuItem_Del and
        /// MarketPopMenu are built in initContentMenu, so that method must run after
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Del;
        private System.Windows.Forms.ContextMenuStrip MarketPopMenu;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel_allset;
        private System.Windows.Forms.Panel panel_condition;
        private System.Windows.Forms.Label label_condition_title;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label_condition_trigger;
        private System.Windows.Forms.Label label_contract;
        private System.Windows.Forms.Label label_currentPrice;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label_orderType_1;
        private System.Windows.Forms.Label label_direct;
        private System.Windows.Forms.Label label_orderNumber;
        private System.Windows.Forms.Label label_orderPrice;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_validDate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label_triggerType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label_orderType;
        private System.Windows.Forms.Label label_orderQuantity;
        private System.Windows.Forms.Label label_stopLossPrice;
        private System.Windows.Forms.Label label_Validate;
        private System.Windows.Forms.Label label_stopProfitPrice;
        private System.Windows.Forms.Label label_stopLossDot;
        private System.Windows.Forms.Label label_stopProfitDot;
        private System.Windows.Forms.Label label_closeFlag;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel_button;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel_setlist;
        private System.Windows.Forms.Label label_setlist;
        private System.Windows.Forms.Panel panel_mark;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label_msg;
        private BaseLib.TelnoRio.Controls.ZDLabelControl textBox_Code;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_orderPrice;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_orderNumber;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_orderQuantity;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_stopLossPrice;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_stopProfitPrice;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_stopLossDot;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_stopProfitDot;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_set;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_clear;
        private BaseLib.TelnoRio.Controls.ZDSimpleButton button_close;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_triggerMethod_1;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_compare;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_direct_condition;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_OrderType_TradeFutures_2;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_triggerType_1;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_OrderType_TradeFutures_1;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_ValidDate_StopPL_1;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_ValidDate_TradeFutures_2;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_closeFlag_1;
        private System.Windows.Forms.Label label_set;
        private System.Windows.Forms.Label label_time;
        private BaseLib.TelnoRio.Controls.ZDLookUpEdit comboBox_condition_trigger_type_0;
        private System.Windows.Forms.DateTimePicker dateTimePickerTriggerTime;
        private BaseLib.TelnoRio.Controls.ZDSpinEdit textBox_conditionPrice;
        private BaseLib.TelnoRio.Controls.ZDGridControl DataGridView_ConditionSetList;
        private BaseLib.TelnoRio.Controls.ZDGridView gv_DataGridView_ConditionSetList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label2;

        #region 窗体通用方法

        /// <summary>
        /// 作用是查找此窗体的父窗口，得到数据交互key，标记绑定、订阅key
        /// </summary>
        /// <returns></returns>
        public int GetFromKey()
        {
            // Returns the fixed form ID from GlobalFormIDDefine. The value does not depend on
            // AddKey or on any instance state, so every instance of this form returns the same
            // key.
            return GlobalFormIDDefine.FormConditionSet;
        }

        /// <summary>
        /// 添加顶层标识
        /// </summary>
        /// <param name="addKey"></param>
        public void setAddKey(int addKey)
        {
            // Only stores the value; nothing in this part of the class reads AddKey back.
            this.AddKey = addKey;
        }

        #endregion

        #endregion
        #region 类初始化

        /// <summary>
        /// 构造函数
        /// 初始化各控件。
        /// </summary>
        public FormConditionSet()
            : base()
        {
            // InitializeComponent must run first because both init methods use the controls it
            // creates. An exception is logged and not rethrown, so a failed step leaves a form
            // that is partly set up but still returned to the caller.
            try
            {
                /*
                 * 初始化界面
                 * */
                InitializeComponent();

                // Sets up the grid's columns, its mouse handler and its context menu before the
                // combo boxes are filled.
                initDataGridFuturesConditionSet();

                initCombox();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public FormConditionSet(ConditionOrderInfo info)
            : base()
        {
            // Same sequence as the parameterless constructor, plus binding the grid to the shared
            // list and keeping the passed order. The parameterless constructor does neither, so
            // its grid starts with no data source.
            try
            {
                /*
                 * 初始化界面
                 * */
                InitializeComponent();

                initDataGridFuturesConditionSet();

                initCombox();
                // Binds directly to the shared GlobalValues.conditionDataList, so the grid shows
                // whatever that shared list holds.
                this.DataGridView_ConditionSetList.DataSource = GlobalValues.conditionDataList;

                // Only kept here; a null argument is stored as is, and no other method in this
                // part of the class reads the field.
                infoLoadConditionSet = info;
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 底层推送处理方法

        /// <summary>
        /// Entry point for pushed messages. Only Common_Send_ConditionSetInfo is handled and every
        /// other InfoType is ignored.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
                // obj.Info is converted with ToString() and compared as text, so a null Info ends
                // in the catch block and is logged.
                if (obj.InfoType == InfoType.Common_Send_ConditionSetInfo)
                {
                    String value = obj.Info.ToString();
                    if (value == currentConditionNo)
                    {

                        // Invoke runs clearData on the thread that owns the form and waits for it
                        // to finish, so the editor is cleared before this method returns. If the
                        // window handle does not exist yet, Invoke throws and the catch block logs
                        // it.
                        this.Invoke(new Action(() =>
                        {

                            clearData();
                        }));


                    }

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 数据交互接口

        /// <summary>
        /// 数据交互接口
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler;

        #endregion

        #region 初始化条件委托数据表格
        /// <summary>
        /// Must run after InitializeComponent. Dropping is turned off, the margin is zeroed, and
        /// the columns are built from the Condition_Futures column display file.
        /// </summary>
        private void initDataGridFuturesConditionSet()
        {
            try
            {
                DataGridView_ConditionSetList.AllowDrop = false;
                DataGridView_ConditionSetList.Margin = new Padding(0, 0, 0, 0);
                gv_DataGridView_ConditionSetList.InitColumns(GlobalValues.ColumnDisplayFile_Condition_Futures);

                // The handler is attached to MouseDown, not to a double-click event, so it runs on
                // every press; it filters out anything that is not a left double-click itself.
                this.gv_DataGridView_ConditionSetList.MouseDown += DataGridView_ConditionSetFutures_CellDoubleClick;

                // Builds the context menu with its delete item and attaches it to this grid.
                initContentMenu();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The operation is logged before any filtering, so a log entry is written for every mouse
        /// press on the grid, not only for double-clicks.
        /// </summary>
        private void DataGridView_ConditionSetFutures_CellDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("条件单设置窗体列表双击一条记录操作");

                if (e.Button != MouseButtons.Left)
                    return;

                // sender is cast with as. The hit test on the next line uses the result without a
                // null check, so a sender that is not a GridView throws there and the catch block
                // logs it.
                GridView gridView = sender as GridView;
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo ghi = gridView.CalcHitInfo(new Point(e.X, e.Y));

                // Continues only for a left double-click on a data row. Row handles below zero are
                // not data rows, and e.Clicks != 2 drops single clicks. For example, a
                // double-click on a group row returns here.
                if (ghi.InRow == false || ghi.RowHandle < 0 || e.Clicks != 2)
                    return;

                // A row object that is not a ConditionOrderInfo gives null and the method returns
                // on the next check.
                ConditionOrderInfo conditionInfo = gridView.GetRow(ghi.RowHandle) as ConditionOrderInfo;

                if (conditionInfo == null)
                    return;

                //重新绑定条件单左边数据，实现修改条件单功能
                label_msg.Text = "";

                // Only an order whose tjStatus equals TRADE_STATUS_WEICHUFA is loaded into the
                // editor through init. Any other status shows a localized message box and leaves
                // the editor unchanged, apart from label_msg, which has already been cleared.
                if (conditionInfo.tjStatus == GlobalConstants.TRADE_STATUS_WEICHUFA)
                {
                    init(conditionInfo);
                }
                else
                {
                    string title = "";

                    title = GlobalFunctions.getTxtByKey("Msg_Title_200012");

                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100128"), title);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        #endregion

        #region 右键菜单实现删除

        /// <summary>
        /// The menu and its item are built in code and assigned to the grid, so a right-click
        /// anywhere on the grid shows it. Calling this more than once would build a new menu each
        /// time and attach another Click handler.
        /// </summary>
        private void initContentMenu()
        {
            try
            {
                //初始化右键菜单栏目
                toolStripMenuItem_Del = new System.Windows.Forms.ToolStripMenuItem();
                MarketPopMenu = new System.Windows.Forms.ContextMenuStrip();

                DataGridView_ConditionSetList.ContextMenuStrip = this.MarketPopMenu;
                // 

                this.MarketPopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItem_Del});

                this.MarketPopMenu.Name = "MarketPopMenu";
                this.MarketPopMenu.Size = new System.Drawing.Size(181, 110);
                // 
                // toolStripMenuItem_Del
                // 
                this.toolStripMenuItem_Del.Name = "toolStripMenuItem_Del";
                this.toolStripMenuItem_Del.Size = new System.Drawing.Size(120, 22);
                // The item's caption is looked up by key through getTxtByKey rather than fixed in
                // code.
                this.toolStripMenuItem_Del.Text = GlobalFunctions.getTxtByKey("Common_toolStripMenuItem_Del");
                this.toolStripMenuItem_Del.Click += new System.EventHandler(this.toolStripMenuItem_Del_Click);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 右键菜单撤单按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem_Del_Click(object sender, EventArgs e)
        {
            // Acts on the focused row, not on the row under the mouse. If no row is focused, or
            // the focused object is not a ConditionOrderInfo, nothing happens.
            try
            {
                GlobalFunctions.logOperation("条件单设置窗体右键菜单撤销操作");

                ConditionOrderInfo delInfo = gv_DataGridView_ConditionSetList.GetFocusedRow() as ConditionOrderInfo;
                if (delInfo != null)
                {
                    // Only orders whose tjStatus equals CONDITION_ORDER_STATUS_WEICHUFA can be
                    // withdrawn. Any other status shows a localized message and sends nothing.
                    if (delInfo.tjStatus == GlobalConstants.CONDITION_ORDER_STATUS_WEICHUFA)
                    {
                        // The delete request is sent only if the user answers OK. Cancel or
                        // closing the dialog sends nothing.
                        if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100077"), GlobalFunctions.getTxtByKey("Msg_Title_200006"), MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            #region 数据交互
                            // The message carries the grid's row object itself as Info. Removing
                            // it from the list is not done here; the request only goes out through
                            // TriggerEvent.
                            InfoData obj = new InfoData();
                            obj.InfoType = InfoType.OrderFutures_Send_Message_DelConditionSet;
                            obj.Info = delInfo;

                            TriggerEvent(this, new InfoEvent(obj));
                            #endregion
                        }
                    }
                    else
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100130"), GlobalFunctions.getTxtByKey("Msg_Title_200012"));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
        #region 条件单在界面上联动
        //下单类型下拉框切换联动、价格与数量上下变动联动
        //完全根据界面操作触发，没有数据交互

        /// <summary>
        /// 交易所
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_exchange_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 品种
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_commondity_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 止损止盈触发类型选择变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_OrderType_TradeFutures_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 enables both offset-point boxes and any other index, including -1 for no
            // selection, disables them. Values already in the boxes are kept either way.
            try
            {
                GlobalFunctions.logOperation("条件单设置窗体下单类型选择操作");
                if (comboBox_OrderType_TradeFutures_1.SelectedIndex == 0)
                {
                    textBox_stopLossDot.Enabled = true;
                    textBox_stopProfitDot.Enabled = true;
                }
                else
                {
                    textBox_stopLossDot.Enabled = false;
                    textBox_stopProfitDot.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置条件价变动，联动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_conditionPrice_ValueChanged(object sender, EventArgs e)
        {
            // Steps the condition price box by one tick. Nothing happens while stock is null or
            // the sender is not a ZDNumericUpDown.
            try
            {
                GlobalFunctions.logOperation("条件单设置窗体设置条件价格上下变动操作");


                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;


                if (numericUpDown != null && stock!=null)
                {
                    // An empty box is seeded from the quote instead of being stepped. It first
                    // takes currPrice through getMarketHideData, and only if that gives an empty
                    // string does it fall back to oldTradePrice, so the first click in either
                    // direction only fills in a starting price.
                    if (string.IsNullOrEmpty(textBox_conditionPrice.Text))
                    {
                        // This check repeats the enclosing one and always passes here; the second
                        // check below is the one that decides whether the fallback runs.
                        if (string.IsNullOrEmpty(textBox_conditionPrice.Text))
                        {
                            textBox_conditionPrice.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                        }

                        if (string.IsNullOrEmpty(textBox_conditionPrice.Text))
                        {
                            textBox_conditionPrice.Text = GlobalFunctions.getMarketHideData(stock.oldTradePrice);
                        }
                    }
                    else
                    {
                        // The current text is parsed, and then the tick size and the number of
                        // decimal places are read from stock for the step.
                        decimal value = GlobalFunctions.PaseDecimal(textBox_conditionPrice.Text);

                        int precision = GlobalFunctions.getMoneyDotLength(stock,0);//小数点多少位
                        decimal decStep = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock));

                        // The direction comes from comparing the control's Value with its parsed
                        // Text. A Value above the Text is taken as an up click and anything else
                        // as a down click. For example, 100.5 with a 0.5 tick steps to 101 or 100,
                        // formatted to the stock's precision.
                        if (numericUpDown.Value > GlobalFunctions.PaseDecimal(numericUpDown.Text))
                        {
                            textBox_conditionPrice.Text = GlobalFunctions.getFormatMoney((value + decStep).ToString(),(precision));
                        }
                        else
                        {
                            textBox_conditionPrice.Text = GlobalFunctions.getFormatMoney((value - decStep).ToString(),(precision));
                        }

                        // A result that parses to zero empties the box, so stepping down onto zero
                        // leaves no price. A negative result does not match this check and stays
                        // in the box.
                        if(GlobalFunctions.PaseDecimal(textBox_conditionPrice.Text)==0)
                        {
                            textBox_conditionPrice.Text = "";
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
        /// 设置下单数量变动、联动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_orderQuantity_ValueChanged(object sender, EventArgs e)
        {
            // Steps the order quantity by whole units and needs no quote data. An empty box
            // clicked up becomes "1".
            try
            {
                GlobalFunctions.logOperation("条件单设置窗体下单数量上下变动操作");


                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;


                if (numericUpDown != null)
                {
                    // The "1" shortcut only applies to an up click on an empty box. A down click
                    // on an empty box goes to the else branch, where the result depends on what
                    // PaseInt returns for an empty string.
                    if (string.IsNullOrEmpty(textBox_orderQuantity.Text)
                        && numericUpDown.Value > GlobalFunctions.PaseDecimal(numericUpDown.Text))
                    {
                        textBox_orderQuantity.Text = "1";
                    }
                    else
                    {
                        int value = GlobalFunctions.PaseInt(textBox_orderQuantity.Text);
                        if (numericUpDown.Value > GlobalFunctions.PaseDecimal(numericUpDown.Text))
                        {
                            textBox_orderQuantity.Text = (value + 1).ToString();
                        }
                        else if (value > 0)
                        {
                            textBox_orderQuantity.Text = (value - 1).ToString();
                        }

                        // Zero is shown as an empty box rather than "0".
                        if(GlobalFunctions.PaseDecimal(textBox_orderQuantity.Text)==0)
                        {
                            textBox_orderQuantity.Text = "";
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
        /// 止损触发价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_stopLossPrice_ValueChanged(object sender, EventArgs e)
        {
            // Same stepping as the condition price, applied to the stop-loss trigger price: an
            // empty box is seeded from currPrice and then oldTradePrice, otherwise it moves one
            // tick, and zero is cleared.
            try
            {
                GlobalFunctions.logOperation("条件单设置窗体止损触发价上下变动操作");

                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;

                if (numericUpDown != null && stock != null)
                {
                    if (string.IsNullOrEmpty(textBox_stopLossPrice.Text))
                    {
                        if (string.IsNullOrEmpty(textBox_stopLossPrice.Text))
                        {
                            textBox_stopLossPrice.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                        }

                        if (string.IsNullOrEmpty(textBox_stopLossPrice.Text))
                        {
                            textBox_stopLossPrice.Text = GlobalFunctions.getMarketHideData(stock.oldTradePrice);
                        }
                    }
                    else
                    {
                        // Tick size and precision are read again on each click, so they always
                        // follow the stock held at that moment.
                        decimal value = GlobalFunctions.PaseDecimal(textBox_stopLossPrice.Text);

                        int precision = GlobalFunctions.getMoneyDotLength(stock, 0);//小数点多少位
                        decimal decStep = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock));

                        if (numericUpDown.Value > GlobalFunctions.PaseDecimal(numericUpDown.Text))
                        {
                            textBox_stopLossPrice.Text = GlobalFunctions.getFormatMoney((value + decStep).ToString(),(precision));
                        }
                        else
                        {
                            textBox_stopLossPrice.Text = GlobalFunctions.getFormatMoney((value - decStep).ToString(),(precision));
                        }
                        if (GlobalFunctions.PaseDecimal(textBox_stopLossPrice.Text) == 0)
                        {
                            textBox_stopLossPrice.Text = "";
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
        /// 平仓触发价-折合点数均分
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_stopProfitPrice_ValueChanged(object sender, EventArgs e)
        {
            // Same stepping as the other price boxes, applied to the take-profit trigger price; it
            // does nothing while stock is null.
            try
            {
                GlobalFunctions.logOperation("条件单设置窗体平仓触发价上下变动操作");
                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;


                if (numericUpDown != null && stock != null)
                {
                    if (string.IsNullOrEmpty(textBox_stopProfitPrice.Text))
                    {
                        if (string.IsNullOrEmpty(textBox_stopProfitPrice.Text))
                        {
                            textBox_stopProfitPrice.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                        }

                        if (string.IsNullOrEmpty(textBox_stopProfitPrice.Text))
                        {
                            textBox_stopProfitPrice.Text = GlobalFunctions.getMarketHideData(stock.oldTradePrice);
                        }
                    }
                    else
                    {
                        decimal value = GlobalFunctions.PaseDecimal(textBox_stopProfitPrice.Text);

                        int precision = GlobalFunctions.getMoneyDotLength(stock, 0);//小数点多少位
                        decimal decStep = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock));

                        if (numericUpDown.Value > GlobalFunctions.PaseDecimal(numericUpDown.Text))
                        {
                            textBox_stopProfitPrice.Text = GlobalFunctions.getFormatMoney((value + decStep).ToString(),(precision));
                        }
                        else
                        {
                            textBox_stopProfitPrice.Text = GlobalFunctions.getFormatMoney((value - decStep).ToString(),(precision));
                        }

                        // A take-profit price that steps down to exactly zero is cleared to empty.
                        if (GlobalFunctions.PaseDecimal(textBox_stopProfitPrice.Text) == 0)
                        {
                            textBox_stopProfitPrice.Text = "";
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
        /// 止损超价点数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_stopLossDot_ValueChanged(object sender, EventArgs e)
        {
            // Steps the stop-loss offset in whole points. An empty box clicked up becomes "1".
            try
            {
                GlobalFunctions.logOperation("条件单设置窗体止损超价点数上下变动操作");
                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;


                if (numericUpDown != null)
                {
                    if (string.IsNullOrEmpty(textBox_stopLossDot.Text)
                   && numericUpDown.Value > GlobalFunctions.PaseDecimal(numericUpDown.Text))
                    {
                        textBox_stopLossDot.Text = "1";
                    }
                    else
                    {
                        int value = GlobalFunctions.PaseInt(textBox_stopLossDot.Text);
                        if (numericUpDown.Value > GlobalFunctions.PaseDecimal(numericUpDown.Text))
                        {
                            textBox_stopLossDot.Text = (value + 1).ToString();
                        }
                        else
                        {
                            textBox_stopLossDot.Text = (value - 1).ToString();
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
        /// 平仓超价点数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_stopProfitDot_ValueChanged(object sender, EventArgs e)
        {
            // Steps the take-profit offset in whole points. It follows the same rules as the
            // stop-loss offset, including a down step with no floor.
            try
            {

                GlobalFunctions.logOperation("条件单设置窗体平仓超价点数上下变动操作");
                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;


                if (numericUpDown != null)
                {
                    if (string.IsNullOrEmpty(textBox_stopProfitDot.Text)
                        && numericUpDown.Value > GlobalFunctions.PaseDecimal(numericUpDown.Text))
                    {
                        textBox_stopProfitDot.Text = "1";
                    }
                    else
                    {
                        int value = GlobalFunctions.PaseInt(textBox_stopProfitDot.Text);
                        if (numericUpDown.Value > GlobalFunctions.PaseDecimal(numericUpDown.Text))
                        {
                            textBox_stopProfitDot.Text = (value + 1).ToString();
                        }
                        else
                        {
                            textBox_stopProfitDot.Text = (value - 1).ToString();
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
        /// 设置委托价格上下移动、联动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_orderPrice_ValueChanged(object sender, EventArgs e)
        {
            // Steps the order price by one tick of the stock's minimum price change. Empty boxes
            // are seeded from the quote, and a result of zero is cleared.
            try
            {

                GlobalFunctions.logOperation("条件单设置窗体委托价格上下变动操作");
                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;


                if (numericUpDown != null && stock != null)
                {
                    if (string.IsNullOrEmpty(textBox_orderPrice.Text))
                    {
                        if (string.IsNullOrEmpty(textBox_orderPrice.Text))
                        {
                            textBox_orderPrice.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                        }

                        if (string.IsNullOrEmpty(textBox_orderPrice.Text))
                        {
                            textBox_orderPrice.Text = GlobalFunctions.getMarketHideData(stock.oldTradePrice);
                        }
                    }
                    else
                    {
                        decimal value = GlobalFunctions.PaseDecimal(textBox_orderPrice.Text);

                        int precision = GlobalFunctions.getMoneyDotLength(stock, 0);//小数点多少位
                        decimal decStep = GlobalFunctions.PaseDecimal(GlobalFunctions.getMinPriceChange(stock));

                        // Up or down is decided the same way as for the other price boxes. For
                        // example, with a 0.2 tick and two decimals, 10.00 steps down to 9.80.
                        if (numericUpDown.Value > GlobalFunctions.PaseDecimal(numericUpDown.Text))
                        {
                            textBox_orderPrice.Text = GlobalFunctions.getFormatMoney((value + decStep).ToString(),(precision));
                        }
                        else
                        {
                            textBox_orderPrice.Text = GlobalFunctions.getFormatMoney((value - decStep).ToString(),(precision));
                        }

                        if (GlobalFunctions.PaseDecimal(textBox_orderPrice.Text) == 0)
                        {
                            textBox_orderPrice.Text = "";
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
        /// 委托数量上下移动、联动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_orderNumber_ValueChanged(object sender, EventArgs e)
        {
            // Steps the order count by whole units. The count is clamped at zero on the way down
            // and shown as empty at zero.
            try
            {
                GlobalFunctions.logOperation("条件单设置窗体委托数量上下变动操作");
                ZDNumericUpDown numericUpDown = sender as ZDNumericUpDown;


                if (numericUpDown != null)
                {
                    if (string.IsNullOrEmpty(textBox_orderNumber.Text)
                    && numericUpDown.Value > GlobalFunctions.PaseDecimal(numericUpDown.Text))
                    {
                        textBox_orderNumber.Text = "1";
                    }
                    else
                    {
                        int value = GlobalFunctions.PaseInt(textBox_orderNumber.Text);
                        if (numericUpDown.Value > GlobalFunctions.PaseDecimal(numericUpDown.Text))
                        {
                            textBox_orderNumber.Text = (value + 1).ToString();
                        }
                        else if (value > 0)
                        {
                            textBox_orderNumber.Text = (value - 1).ToString();
                        }

                        // For example, 1 stepped down gives "0", and this check then replaces it
                        // with an empty box.
                        if(GlobalFunctions.PaseDecimal(textBox_orderNumber.Text)==0)
                        {
                            textBox_orderNumber.Text = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
