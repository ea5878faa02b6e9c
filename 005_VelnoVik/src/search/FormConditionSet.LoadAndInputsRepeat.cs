/*
 * Drives a dialog for setting up condition orders. On load it shrinks the window to hide a side
 * panel and trims or fills the lookup lists. It also starts a one-second timer, binds the grid to
 * the global condition list and, when a condition is supplied, fills the inputs through init. init
 * resolves the contract and quote from the condition's contract and exchange, passes the quote to
 * setStockData so the price and quantity boxes share it, then maps stored names back into the
 * combo boxes. Selection handlers enable inputs by condition type and order type, and closing
 * unregisters the form and disposes the timer.
 */
namespace VelnoVik.search
{
  using BaseLib;
  using BaseLib.bean;
  using BaseLib.Bean;
  using BaseLib.TelnoRio.Controls;
  using CommonClassLib;
  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Controls;
  using DevExpress.XtraGrid;
  using DevExpress.XtraGrid.Views.Grid;
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  public partial class FormConditionSet : ZDBaseForm, FormInterface
  {
    /// <summary>
    /// The whole body sits in one try block, so an exception logs and skips every later step,
    /// leaving later combos without their setup.
    /// </summary>
    private void FormConditionSet_Load(object sender, EventArgs e)
    {
      try
      {
        // FormSize records the full designer size before any shrinking; label_set_Click_1 restores
        // to it, so this must run before the width is reduced.
        this.FormSize = this.Size;
        // Narrowing by panel8's width hides that panel, and the height is pinned to 508 scaled for
        // DPI.
        this.Width -= this.panel8.Width;
        this.Height = 508.ToDpiSize();
        DateTimePicker timePickerTriggerTime = this.dateTimePickerTriggerTime;
        DateTime now = DateTime.Now;
        string str1 = now.ToLongTimeString().ToString();
        timePickerTriggerTime.Text = str1;
        this.label_time.Text = GlobalFunctions.getTxtByKey("tableLayoutPanel1_label_salePrice");
        BindingList<ComboboxInfo> triggerMethodDataSource = this.comboBox_triggerMethod_1.DataSource as BindingList<ComboboxInfo>;
        // The first trigger method entry is removed only when the list has more than three items;
        // a shorter list or a source that is not a BindingList is left untouched.
        if (triggerMethodDataSource != null && triggerMethodDataSource.Count > 3)
          triggerMethodDataSource.RemoveAt(0);
        // The selection handlers are called directly with null arguments so dependent state
        // matches the initial selections before the user changes anything.
        this.comboBox_exchange_SelectedIndexChanged((object) null, (EventArgs) null);
        this.comboBox_OrderType_TradeFutures_1_SelectedIndexChanged((object) null, (EventArgs) null);
        // The timer is stored in timer1 so FormClosing can stop and dispose it; it ticks every
        // 1000 ms into timer1_Tick.
        Timer timer = this.timer1 = new Timer();
        timer.Interval = 1000;
        int num1 = 1;
        timer.Enabled = num1 != 0;
        timer.Tick += new EventHandler(this.timer1_Tick);
        timer.Start();
        ((GridControl) this.DataGridView_ConditionSetList).DataSource = (object) BaseLib.GlobalValues.conditionDataList;
        BindingList<ComboboxInfo> comboBoxOrderType1DataSource = this.comboBox_OrderType_TradeFutures_1.DataSource as BindingList<ComboboxInfo>;
        // Index 3 is removed before index 2 because removing 2 first would shift the old fourth
        // item down and delete it wrongly; with A,B,C,D the order used leaves A,B.
        if (comboBoxOrderType1DataSource != null && comboBoxOrderType1DataSource.Count > 3)
        {
          comboBoxOrderType1DataSource.RemoveAt(3);
          comboBoxOrderType1DataSource.RemoveAt(2);
        }
        BindingList<ComboboxInfo> comboBoxOrderType2DataSource = this.comboBox_OrderType_TradeFutures_2.DataSource as BindingList<ComboboxInfo>;
        if (comboBoxOrderType2DataSource != null && comboBoxOrderType2DataSource.Count > 3)
        {
          comboBoxOrderType2DataSource.RemoveAt(3);
          comboBoxOrderType2DataSource.RemoveAt(2);
        }
        // Only two comparison entries exist, ">=" with value "1" and "<=" with value "2". init
        // maps ">=" to index 0 and anything else to index 1, so this order must be kept.
        BindingList<ComboboxInfo> comboBoxInfoList = new BindingList<ComboboxInfo>();
        ComboboxInfo comboboxInfo1 = new ComboboxInfo();
        comboboxInfo1.key = ">=";
        comboboxInfo1.value = "1";
        comboBoxInfoList.Add(comboboxInfo1);
        ComboboxInfo comboboxInfo2 = new ComboboxInfo();
        comboboxInfo2.key = "<=";
        comboboxInfo2.value = "2";
        comboBoxInfoList.Add(comboboxInfo2);
        this.comboBox_compare.DataSource = (object) comboBoxInfoList;
        this.comboBox_compare.DisplayMember = "key";
        this.comboBox_compare.SelectedIndex = 0;
        // Inputs are reset first so that values loaded by init are not overwritten afterwards.
        this.clearData();
        if (this.infoLoadConditionSet != null)
          this.init(this.infoLoadConditionSet);
        this.label_msg.ForeColor = Color.Blue;
        // Each lookup gets a column named by its DisplayMember so the dropdown shows that field.
        this.comboBox_condition_trigger_type_0.Properties.Columns.Add(new LookUpColumnInfo(this.comboBox_condition_trigger_type_0.DisplayMember));
        this.comboBox_triggerMethod_1.Properties.Columns.Add(new LookUpColumnInfo(this.comboBox_triggerMethod_1.DisplayMember));
        this.comboBox_compare.Properties.Columns.Add(new LookUpColumnInfo(this.comboBox_compare.DisplayMember));
        this.comboBox_direct_condition.Properties.Columns.Add(new LookUpColumnInfo(this.comboBox_direct_condition.DisplayMember));
        this.comboBox_OrderType_TradeFutures_2.Properties.Columns.Add(new LookUpColumnInfo(this.comboBox_OrderType_TradeFutures_2.DisplayMember));
        this.comboBox_ValidDate_TradeFutures_2.Properties.Columns.Add(new LookUpColumnInfo(this.comboBox_ValidDate_TradeFutures_2.DisplayMember));
        this.comboBox_triggerType_1.Properties.Columns.Add(new LookUpColumnInfo(this.comboBox_triggerType_1.DisplayMember));
        this.comboBox_OrderType_TradeFutures_1.Properties.Columns.Add(new LookUpColumnInfo(this.comboBox_OrderType_TradeFutures_1.DisplayMember));
        this.comboBox_ValidDate_StopPL_1.Properties.Columns.Add(new LookUpColumnInfo(this.comboBox_ValidDate_StopPL_1.DisplayMember));
        this.comboBox_closeFlag_1.Properties.Columns.Add(new LookUpColumnInfo(this.comboBox_closeFlag_1.DisplayMember));
      }
      catch (Exception ex)
      {
        GlobalFunctions.logException(ex);
      }
    }

    /// <summary>
    /// Nothing is filled if the contract lookup returns null. initCombox runs first, and its three
    /// steps have empty bodies.
    /// </summary>
    public void init(ConditionOrderInfo info)
    {
      try
      {
        this.initCombox();
        UseContract contractInfoByCodeAndExchange = GlobalFunctions.getContractInfoByCodeAndExchange(info.contractNo, info.exchangeNo);
        if (contractInfoByCodeAndExchange == null)
          return;
        StockInfo forFuturesByCodeAndExchange = GlobalFunctions.getStockInfoFuturesByCodeAndExchange(info.contractNo, info.exchangeNo);
        this.stock = forFuturesByCodeAndExchange;
        this.setStockData(this.stock);
        ((ZDLabelControl) this.textBox_Code).Text = contractInfoByCodeAndExchange.code + " " + this.stock.name;
        // An empty trigger method selects the first entry; otherwise the stored name is mapped to
        // a code.
        if (info.tjTriggerMethod.IsNull())
          this.comboBox_triggerMethod_1.SelectedIndex = 0;
        else
          this.comboBox_triggerMethod_1.EditValue = (object) GlobalFunctions.getConditionSetTriggerMethodCodeByName(info.tjTriggerMethod);
        // Any value other than ">=" selects the "<=" entry.
        if (info.tjTriggerCompare == ">=")
          this.comboBox_compare.SelectedIndex = 0;
        else
          this.comboBox_compare.SelectedIndex = 1;
        // The trigger price box is left as cleared when no display price is stored.
        if (info.tjTriggerPriceDisplay != null)
          this.textBox_conditionPrice.Text = info.tjTriggerPriceDisplay.ToString();
        // Only the buy constant selects index 0; every other direction selects index 1.
        if (info.tjOrderDirect == GlobalConstants.TRADE_BUYSALE_BUY)
          this.comboBox_direct_condition.SelectedIndex = 0;
        else
          this.comboBox_direct_condition.SelectedIndex = 1;
        // Condition types "1", "2" and "3" map to indices 0, 1 and 2; any other value leaves the
        // selection as it was.
        if (info.tjTriggerConditionType == "1")
          this.comboBox_condition_trigger_type_0.SelectedIndex = 0;
        if (info.tjTriggerConditionType == "2")
          this.comboBox_condition_trigger_type_0.SelectedIndex = 1;
        if (info.tjTriggerConditionType == "3")
          this.comboBox_condition_trigger_type_0.SelectedIndex = 2;
        this.comboBox_OrderType_TradeFutures_2.EditValue = (object) GlobalFunctions.getOrderTypeByName(info.tjOrderType);
        // A zero order price shows an empty box instead of "0".
        if (info.tjOrderPrice != new Decimal(0))
          this.textBox_orderPrice.Text = info.tjOrderPriceDisplay.ToString();
        else
          this.textBox_orderPrice.Text = "";
        this.dateTimePickerTriggerTime.Text = info.tjTime;
        this.textBox_orderNumber.Text = info.tjOrderQuentity.ToString();
        this.comboBox_ValidDate_TradeFutures_2.EditValue = (object) GlobalFunctions.getValidateByName(info.tjOrderValidate);
        // The stop-loss and stop-profit fields are filled only when tjLocalNo is present;
        // otherwise they keep their cleared values.
        if (!GlobalFunctions.isNull(info.tjLocalNo))
        {
          this.comboBox_triggerType_1.EditValue = (object) GlobalFunctions.getYingSunSetTriggerTypeCodeByName(info.triggerType);
          this.comboBox_OrderType_TradeFutures_1.EditValue = (object) GlobalFunctions.getOrderTypeByName(info.orderType);
          this.comboBox_ValidDate_StopPL_1.EditValue = (object) GlobalFunctions.getValidityCodeByName(info.isPermanent);
          this.comboBox_closeFlag_1.EditValue = (object) GlobalFunctions.getCloseFlagCdByName(info.closeFlag);
          this.textBox_orderQuantity.Text = info.orderQuantity;
          this.textBox_stopLossDot.Text = info.stopLossDot;
          this.textBox_stopLossPrice.Text = info.stopLossPrice;
          this.textBox_stopProfitDot.Text = info.stopProfitDot;
          this.textBox_stopProfitPrice.Text = info.stopProfitPrice;
        }
        // The sequence is kept in currentConditionNo, and the button text switches to the text for
        // key FormTarget_button1.
        this.currentConditionNo = info.tjSequence;
        ((ZDSimpleButton) this.button_set).Text = GlobalFunctions.getTxtByKey("FormTarget_button1");
      }
      catch (Exception ex)
      {
        GlobalFunctions.logException(ex);
      }
    }

    /// <summary>
    /// Each tick only checks whether a quote is set and does nothing else.
    /// </summary>
    private void timer1_Tick(object sender, EventArgs e)
    {
      try
      {
        if (this.stock == null)
          return;
      }
      catch (Exception ex)
      {
        GlobalFunctions.logException(ex);
      }
    }

    /// <summary>
    /// Exchange, commodity and contract setup run in that order, and any exception is logged rather
    /// than thrown.
    /// </summary>
    public void initCombox()
    {
      try
      {
        this.initExchange();
        this.initCommodity();
        this.initContract();
      }
      catch (Exception ex)
      {
        GlobalFunctions.logException(ex);
      }
    }

    private void initExchange()
    {
    }

    private void initCommodity()
    {
    }

    private void initContract()
    {
    }

    /// <summary>
    /// The quote is stored and handed to all eight numeric boxes. With null, the field becomes null
    /// but the boxes keep their previous StockInfo and the code label is unchanged.
    /// </summary>
    public void setStockData(StockInfo stockInfo)
    {
      try
      {
        this.stock = stockInfo;
        if (this.stock == null)
          return;
        ((ZDLabelControl) this.textBox_Code).Text = this.stock.code + " " + this.stock.name;
        this.textBox_conditionPrice.StockInfo = stockInfo;
        this.textBox_orderPrice.StockInfo = stockInfo;
        this.textBox_orderNumber.StockInfo = stockInfo;
        this.textBox_orderQuantity.StockInfo = stockInfo;
        this.textBox_stopLossPrice.StockInfo = stockInfo;
        this.textBox_stopProfitPrice.StockInfo = stockInfo;
        this.textBox_stopLossDot.StockInfo = stockInfo;
        this.textBox_stopProfitDot.StockInfo = stockInfo;
      }
      catch (Exception ex)
      {
        GlobalFunctions.logException(ex);
      }
    }

    private void comboBox_contract_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// After logging and removing the form by AddKey, the timer is stopped, disposed and set to
    /// null, so a later close skips the timer steps.
    /// </summary>
    private void FormConditionSet_FormClosing(object sender, FormClosingEventArgs e)
    {
      try
      {
        GlobalFunctions.logOperation("条件单设置窗体关闭操作");
        GlobalFunctions.RemoveForm(this.AddKey);
        if (this.timer1 == null)
          return;
        this.timer1.Stop();
        this.timer1.Dispose();
        this.timer1 = (Timer) null;
      }
      catch (Exception ex)
      {
        GlobalFunctions.logException(ex);
      }
    }

    /// <summary>
    /// Order type value "2" disables the order price and clears it; any other value re-enables the
    /// box without restoring text.
    /// </summary>
    private void comboBox_OrderType_TradeFutures_2_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        if (this.comboBox_OrderType_TradeFutures_2.SelectedValue.ToString() == "2")
        {
          ((TextEdit) this.textBox_orderPrice).Enabled = false;
          ((TextEdit) this.textBox_orderPrice).Text = "";
        }
        else
          ((TextEdit) this.textBox_orderPrice).Enabled = true;
      }
      catch (Exception ex)
      {
        GlobalFunctions.logException(ex);
      }
    }

    /// <summary>
    /// Toggles between full and reduced size. If the saved width is 900 and panel8 is 300 wide, a
    /// click at 600 restores 900, and a click at 900 shrinks back to 600 with the DPI-scaled height
    /// of 508.
    /// </summary>
    private void label_set_Click_1(object sender, EventArgs e)
    {
      if (this.Width < this.FormSize.Width)
      {
        this.Size = this.FormSize;
      }
      else
      {
        this.Width -= this.panel8.Width;
        this.Height = 508.ToDpiSize();
      }
    }

    /// <summary>
    /// Index 0 enables the price inputs and disables the time, index 1 does the reverse, and index
    /// 2 enables both; any other index returns without changes.
    /// </summary>
    private void comboBox_type_0_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        GlobalFunctions.logOperation("条件单设置窗体条件单类型选择操作");
        if (this.comboBox_condition_trigger_type_0.SelectedIndex == 0)
        {
          this.dateTimePickerTriggerTime.Enabled = false;
          ((Control) this.comboBox_triggerMethod_1).Enabled = true;
          this.comboBox_compare.Enabled = true;
          ((TextEdit) this.textBox_conditionPrice).Enabled = true;
        }
        else if (this.comboBox_condition_trigger_type_0.SelectedIndex == 1)
        {
          this.comboBox_triggerMethod_1.Enabled = false;
          this.comboBox_compare.Enabled = false;
          this.textBox_conditionPrice.Enabled = false;
          this.dateTimePickerTriggerTime.Enabled = true;
        }
        else
        {
          if (this.comboBox_condition_trigger_type_0.SelectedIndex != 2)
            return;
          this.dateTimePickerTriggerTime.Enabled = true;
          ((Control) this.comboBox_triggerMethod_1).Enabled = true;
          this.comboBox_compare.Enabled = true;
          ((TextEdit) this.textBox_conditionPrice).Enabled = true;
        }
      }
      catch (Exception ex)
      {
        GlobalFunctions.logException(ex);
      }
    }

    /// <summary>
    /// Indices 0, 1 and 2 copy the current, buy and sale price through getMarketHideData into the
    /// condition price box; without a quote the box is left unchanged.
    /// </summary>
    private void comboBox_triggerMethod_1_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        GlobalFunctions.logOperation("条件单设置窗体价格类型选择操作");
        if (this.comboBox_triggerMethod_1.SelectedIndex == 0 && this.stock != null)
          this.textBox_conditionPrice.Text = GlobalFunctions.getMarketHideData(this.stock.currPrice);
        else if (this.comboBox_triggerMethod_1.SelectedIndex == 1 && this.stock != null)
          ((TextEdit) this.textBox_conditionPrice).Text = GlobalFunctions.getMarketHideData(this.stock.buyPrice);
        else if (this.comboBox_triggerMethod_1.SelectedIndex == 2 && this.stock != null)
          ((TextEdit) this.textBox_conditionPrice).Text = GlobalFunctions.getMarketHideData(this.stock.salePrice);
      }
      catch (Exception ex)
      {
        GlobalFunctions.logException(ex);
      }
    }

    /// <summary>
    /// Designer components are released only when disposing is true, then the base class finishes
    /// disposal.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }
  }
}
