/*
 * Runs a conditional order entry form. On load it collapses the window, trims and builds the
 * drop-down lists, binds the grid to the shared condition order list and starts a one-second
 * timer. It then clears the inputs and, when a stored condition order was supplied, fills the
 * fields from it through init. init looks up the contract and instrument, hands the instrument to
 * setStockData so the price and quantity boxes share it, and copies the trigger, order and
 * optional stop-profit/loss values into the controls. Selection handlers switch inputs on or off
 * by trigger kind and order type and prefill the trigger price from quotes, and closing
 * unregisters the form and disposes the timer.
 */
using BaseLib;
using BaseLib.Bean;
using BaseLib.bean;
using BaseLib.TelnoRio.Controls;
using CommonClassLib;
using DevExpress.XtraGrid.Columns;
using TelnoRio.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelnoVik.search
{
    /// <summary>
    /// 条件单类
    /// </summary>
    public partial class FormConditionSet : ZDBaseForm, FormInterface
    {
        /// <summary>
        /// 窗体初始化后执行初始化操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormConditionSet_Load(object sender, EventArgs e)
        {
            try
            {
                // FormSize keeps the full size, including the stop-profit/loss panel, before
                // collapsing; label_set_Click_1 compares the width against it. For example, with a
                // designer width of 900 and panel8 at 300, the form opens 600 wide, and the next
                // click restores 900.
                FormSize = this.Size;
                this.Width = this.Width - this.panel8.Width;
                this.Height = 508.ToDpiSize();

                #region 一些初始化显示样式

                // Parsing the long time string yields today's date at the current time of day,
                // with fractional seconds dropped.
                dateTimePickerTriggerTime.Value = DateTime.Parse(DateTime.Now.ToLongTimeString());

                label_time.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel1_label_salePrice", null);
                //触发价条件单不能去掉；A股港股不要用触发时间。
                BindingList<ComboboxInfo> bindListTrigger = this.comboBox_triggerMethod_1.DataSource as BindingList<ComboboxInfo>;
                // A list of three or fewer items is left untouched, so the first entry is removed
                // only from a list longer than that.
                if (bindListTrigger != null && bindListTrigger.Count > 3)
                {
                    bindListTrigger.RemoveAt(0);
                }
                #endregion

                //加载时重新把 委托类型和有效期加载
                this.comboBox_exchange_SelectedIndexChanged(null, null);
                // Both handlers receive null for sender and arguments here, so neither may
                // dereference them.
                this.comboBox_OrderType_TradeFutures_1_SelectedIndexChanged(null, null);

                // The timer is kept in timer1 so FormClosing can stop and dispose it; it fires
                // every 1000 ms into timer1_Tick.
                System.Windows.Forms.Timer timer = this.timer1 = new System.Windows.Forms.Timer()
                {
                    Interval = 1 * 1000,
                    Enabled = true
                };
                timer.Tick += new EventHandler(timer1_Tick);
                timer.Start();

                // The grid shows the shared global condition order list rather than a list held by
                // this form.
                this.DataGridView_ConditionSetList.DataSource = GlobalValues.conditionDataList;

                //条件单的委托类型只有两项！
                BindingList<ComboboxInfo> bindListOrder_1 = this.comboBox_OrderType_TradeFutures_1.DataSource as BindingList<ComboboxInfo>;
                if (bindListOrder_1 != null && bindListOrder_1.Count > 3)
                {
                    // Index 3 is removed before index 2 so that index 2 still points at the
                    // original third item. For example, [A,B,C,D,E] becomes [A,B,C,E] and then
                    // [A,B,E]; the reverse order would remove C and then E.
                    bindListOrder_1.RemoveAt(3);
                    bindListOrder_1.RemoveAt(2);
                }
                BindingList<ComboboxInfo> bindListOrder_2 = this.comboBox_OrderType_TradeFutures_2.DataSource as BindingList<ComboboxInfo>;
                if (bindListOrder_2 != null && bindListOrder_2.Count > 3)
                {
                    // The second order type list is trimmed the same way, in the same order.
                    bindListOrder_2.RemoveAt(3);
                    bindListOrder_2.RemoveAt(2);
                }

                #region 比较符号

                // init maps ">=" to index 0 and every other value to index 1, so these two entries
                // must stay in this order.
                BindingList<ComboboxInfo> bindingListCompare = new BindingList<ComboboxInfo>();

                ComboboxInfo cb = new ComboboxInfo();
                cb.key = ">=";
                cb.value = "1";
                bindingListCompare.Add(cb);

                ComboboxInfo cb2 = new ComboboxInfo();
                cb2.key = "<=";
                cb2.value = "2";
                bindingListCompare.Add(cb2);

                //初始化比较符
                this.comboBox_compare.DataSource = bindingListCompare;
                this.comboBox_compare.DisplayMember = "key";
                this.comboBox_compare.SelectedIndex = 0;

                #endregion

                // Clearing runs after the lists are built and before init, so a stored order's
                // values replace the cleared fields instead of being wiped by them.
                clearData();//初始化数据之后，再清除之前的输入字段示例数据

                // When a condition order was handed to the form, its values fill the controls;
                // otherwise the form stays blank.
                if (this.infoLoadConditionSet != null)
                {
                    this.init(this.infoLoadConditionSet);
                }

                this.label_msg.ForeColor = System.Drawing.Color.Blue;

                // Each lookup editor gets a column bound to its DisplayMember so its drop-down
                // shows the display text of the bound items.
                this.comboBox_condition_trigger_type_0.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(comboBox_condition_trigger_type_0.DisplayMember));
                this.comboBox_triggerMethod_1.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(comboBox_triggerMethod_1.DisplayMember));
                this.comboBox_compare.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(comboBox_compare.DisplayMember));
                this.comboBox_direct_condition.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(this.comboBox_direct_condition.DisplayMember));

                this.comboBox_OrderType_TradeFutures_2.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(this.comboBox_OrderType_TradeFutures_2.DisplayMember));
                this.comboBox_ValidDate_TradeFutures_2.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(this.comboBox_ValidDate_TradeFutures_2.DisplayMember));

                this.comboBox_triggerType_1.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(this.comboBox_triggerType_1.DisplayMember));
                this.comboBox_OrderType_TradeFutures_1.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(this.comboBox_OrderType_TradeFutures_1.DisplayMember));
                this.comboBox_ValidDate_StopPL_1.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(this.comboBox_ValidDate_StopPL_1.DisplayMember));
                this.comboBox_closeFlag_1.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(this.comboBox_closeFlag_1.DisplayMember));
            }
            catch (System.Exception ex)
            {
                // A failure is only logged, so the form stays open with whatever was set up before
                // the failing step.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化界面信息
        /// </summary>
        /// <param name="info"></param>
        public void init(ConditionOrderInfo info)
        {
            try
            {
                initCombox();//初始化下拉菜单

                UseContract useContract = GlobalFunctions.getContractInfoByCodeAndExchange(info.contractNo, info.exchangeNo);
                // If no contract matches the code and exchange, no field is filled and the form
                // keeps its cleared values.
                if (useContract != null)
                {
                    StockInfo infoStock = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.contractNo, info.exchangeNo);
                    this.stock = infoStock;
                    this.setStockData(this.stock);
                    // This replaces the code text that setStockData just wrote, using the
                    // contract's code together with the instrument name.
                    this.textBox_Code.Text = useContract.code + " " + stock.name;

                    if (!info.tjTriggerMethod.IsNull())
                    {
                        // The stored method name is translated into a code for EditValue; without
                        // a stored method the first entry is selected.
                        this.comboBox_triggerMethod_1.EditValue = GlobalFunctions.getConditionSetTriggerMethodCodeByName(info.tjTriggerMethod);
                    }
                    else
                    {
                        this.comboBox_triggerMethod_1.SelectedIndex = 0;
                    }
                    //触发价格
                    //以上限
                    //以下限
                    if (info.tjTriggerCompare == ">=")
                    {
                        // Any value other than ">=", including null or an empty string, selects
                        // "<=".
                        this.comboBox_compare.SelectedIndex = 0;
                    }
                    else
                    {
                        this.comboBox_compare.SelectedIndex = 1;
                    }
                    if (info.tjTriggerPriceDisplay != null)
                    {
                        // The display form of the trigger price is shown, not the raw value.
                        this.textBox_conditionPrice.Text = info.tjTriggerPriceDisplay.ToString();
                    }

                    //操作
                    //买开
                    //卖开
                    if (info.tjOrderDirect == GlobalConstants.TRADE_BUYSALE_BUY)
                    {
                        // Any direction other than buy selects the second entry.
                        this.comboBox_direct_condition.SelectedIndex = 0;
                    }
                    else
                    {
                        this.comboBox_direct_condition.SelectedIndex = 1;
                    }
                    //条件单类型
                    if (info.tjTriggerConditionType == "1")
                    {
                        // Types outside "1" to "3" leave the current selection as it was.
                        comboBox_condition_trigger_type_0.SelectedIndex = 0;
                    }
                    if (info.tjTriggerConditionType == "2")
                    {
                        comboBox_condition_trigger_type_0.SelectedIndex = 1;
                    }
                    if (info.tjTriggerConditionType == "3")
                    {
                        comboBox_condition_trigger_type_0.SelectedIndex = 2;
                    }
                    //委托方式
                    this.comboBox_OrderType_TradeFutures_2.EditValue = GlobalFunctions.getOrderTypeByName(info.tjOrderType);
                    //委托价格
                    if (info.tjOrderPrice != 0)
                    {
                        // A stored order price of 0 leaves the box empty instead of showing 0.
                        this.textBox_orderPrice.Text = info.tjOrderPriceDisplay.ToString();
                    }
                    else
                    {
                        this.textBox_orderPrice.Text = "";
                    }
                    // A null or empty time falls back to now; text that DateTime.Parse cannot read
                    // throws, and the catch below then skips every field after this one.
                    this.dateTimePickerTriggerTime.Value = string.IsNullOrEmpty(info.tjTime) ? DateTime.Now : DateTime.Parse(info.tjTime);
                    //委托数量
                    this.textBox_orderNumber.Text = info.tjOrderQuentity.ToString();

                    this.comboBox_ValidDate_TradeFutures_2.EditValue = GlobalFunctions.getValidateByName(info.tjOrderValidate);

                    //赢损单
                    if (!GlobalFunctions.isNull(info.localNo))
                    {
                        // The stop-profit/loss fields are filled only when localNo is set; names
                        // are translated into the codes the lookup editors hold.
                        this.comboBox_triggerType_1.EditValue = GlobalFunctions.getYingSunSetTriggerTypeCodeByName(info.triggerType);
                        this.comboBox_OrderType_TradeFutures_1.EditValue = GlobalFunctions.getOrderTypeByName(info.orderType);
                        this.comboBox_ValidDate_StopPL_1.EditValue = GlobalFunctions.getValidityCodeByName(info.isPermanent);
                        this.comboBox_closeFlag_1.EditValue = GlobalFunctions.getCloseFlagCdByName(info.closeFlag);
                        this.textBox_orderQuantity.Text = info.orderQuantity;
                        this.textBox_stopLossDot.Text = info.stopLossDot;
                        this.textBox_stopLossPrice.Text = info.stopLossPrice;
                        this.textBox_stopProfitDot.Text = info.stopProfitDot;
                        this.textBox_stopProfitPrice.Text = info.stopProfitPrice;
                    }
                    // currentConditionNo keeps the sequence of the loaded order, and the set
                    // button is relabelled from the resource text.
                    this.currentConditionNo = info.tjSequence;
                    this.button_set.Text = GlobalFunctions.getTxtByKey("FormTarget_button1", null);
                }
            }
            catch (System.Exception ex)
            {
                // An exception at any step leaves the later fields unfilled and is only logged.
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 定时器调度方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化界面下拉菜单
        /// </summary>
        public void initCombox()
        {
            try
            {
                // Exchange, commodity and contract are initialised in that order.
                initExchange();
                initCommodity();
                initContract();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化交易所
        /// </summary>
        void initExchange()
        {
        }

        /// <summary>
        /// 初始化品种
        /// </summary>
        void initCommodity()
        {
        }

        /// <summary>
        /// 初始化合约
        /// </summary>
        void initContract()
        {
        }

        /// <summary>
        /// 品种相关信息
        /// </summary>
        /// <param name="stockInfo"></param>
        public void setStockData(StockInfo stockInfo)
        {
            try
            {
                // The field is assigned even when the argument is null, but the code text and the
                // text boxes keep their previous instrument in that case.
                this.stock = stockInfo;
                if (this.stock != null)
                {
                    this.textBox_Code.Text = stock.code + " " + stock.name;

                    // All eight price, quantity and point boxes receive the same StockInfo, so
                    // they work against one instrument.
                    textBox_conditionPrice.StockInfo = stockInfo;
                    textBox_orderPrice.StockInfo = stockInfo;
                    textBox_orderNumber.StockInfo = stockInfo;
                    textBox_orderQuantity.StockInfo = stockInfo;
                    textBox_stopLossPrice.StockInfo = stockInfo;
                    textBox_stopProfitPrice.StockInfo = stockInfo;
                    textBox_stopLossDot.StockInfo = stockInfo;
                    textBox_stopProfitDot.StockInfo = stockInfo;
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 合约改变展示最新行情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_contract_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormConditionSet_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("条件单设置窗体关闭操作");
                // The form is removed from the global form registry under its AddKey.
                GlobalFunctions.RemoveForm(this.AddKey);

                // Setting timer1 to null after disposing means a second closing pass skips this
                // block instead of disposing the timer again.
                if (this.timer1 != null)
                {
                    this.timer1.Stop();
                    this.timer1.Dispose();
                    this.timer1 = null;
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void comboBox_OrderType_TradeFutures_2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A SelectedValue of "2" clears and disables the order price. Any other value
                // re-enables the box without restoring earlier text.
                if (this.comboBox_OrderType_TradeFutures_2.SelectedValue.ToString() == "2")
                {
                    this.textBox_orderPrice.Enabled = false;
                    this.textBox_orderPrice.Text = "";
                }
                else
                {
                    this.textBox_orderPrice.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        //关闭或者显示赢损设置窗口
        private void label_set_Click_1(object sender, EventArgs e)
        {

            // Clicking toggles the size: a width below FormSize restores the full window,
            // otherwise the form collapses exactly as on load.
            if (this.Width < FormSize.Width)
            {
                this.Size = FormSize;
            }
            else
            {
                this.Width = this.Width - this.panel8.Width;
                this.Height = 508.ToDpiSize();
            }
        }


        /// <summary>
        /// 切换触发类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_type_0_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("条件单设置窗体条件单类型选择操作");
                // Index 0 enables only the price trigger inputs, index 1 only the trigger time,
                // and index 2 both; any other index leaves the enabled states unchanged.
                if (comboBox_condition_trigger_type_0.SelectedIndex == 0)
                {
                    this.dateTimePickerTriggerTime.Enabled = false;
                    comboBox_triggerMethod_1.Enabled = true;
                    comboBox_compare.Enabled = true;
                    textBox_conditionPrice.Enabled = true;
                }
                else if (comboBox_condition_trigger_type_0.SelectedIndex == 1)
                {
                    comboBox_triggerMethod_1.Enabled = false;
                    comboBox_compare.Enabled = false;
                    textBox_conditionPrice.Enabled = false;
                    this.dateTimePickerTriggerTime.Enabled = true;
                }
                else if (comboBox_condition_trigger_type_0.SelectedIndex == 2)
                {
                    this.dateTimePickerTriggerTime.Enabled = true;
                    comboBox_triggerMethod_1.Enabled = true;
                    comboBox_compare.Enabled = true;
                    textBox_conditionPrice.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 切换触发价类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_triggerMethod_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("条件单设置窗体价格类型选择操作");
                // Index 0 copies the current price, 1 the buy price and 2 the sell price into the
                // trigger price box through getMarketHideData. With no instrument loaded, the text
                // is left as it was.
                if (comboBox_triggerMethod_1.SelectedIndex == 0 && stock != null)
                {
                    textBox_conditionPrice.Text = GlobalFunctions.getMarketHideData(stock.currPrice);
                }
                else if (comboBox_triggerMethod_1.SelectedIndex == 1 && stock != null)
                {
                    textBox_conditionPrice.Text = GlobalFunctions.getMarketHideData(stock.buyPrice);
                }
                else if (comboBox_triggerMethod_1.SelectedIndex == 2 && stock != null)
                {
                    textBox_conditionPrice.Text = GlobalFunctions.getMarketHideData(stock.salePrice);
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose; the base class is
            // always called.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
