/*
 * Shows a market snapshot for one StockInfo in a four-column table: last price, change, change
 * percent, previous settle or close, open, high and low. SetMarketInfo hands the instrument to the
 * CurrentStockInfo setter, which moves the OnMarketChanged subscription from the old instance to
 * the new one and redraws at once. Later market events and the control's load both go through
 * LoadDataSource, which moves itself onto the UI thread and colors each value against a base
 * price. Disposal removes the last subscription.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BaseLib.TelnoRio.Controls.Custom.MultiLevel
{
  public partial class MLMarketInfoControl : ZDBaseUserControl
  {
    private StockInfo currentStockInfo;

    private StockInfo CurrentStockInfo
    {
      get
      {
        return this.currentStockInfo;
      }
      set
      {
        // Assigning the same instance returns early, so no second handler is attached and no
        // redraw happens.
        if (this.currentStockInfo == value)
          return;
        if (this.currentStockInfo != null)
          this.currentStockInfo.OnMarketChanged -= new EventHandler(this.CurrentStockInfo_OnMarketChanged);
        this.currentStockInfo = value;
        // Redraws before subscribing; with null this blanks every value label.
        this.LoadDataSource();
        if (this.currentStockInfo == null)
          return;
        this.currentStockInfo.OnMarketChanged += new EventHandler(this.CurrentStockInfo_OnMarketChanged);
      }
    }

    public MLMarketInfoControl()
    {
      this.InitializeComponent();
      this.ControlTextTranslateExtend();
      // Without this unsubscribe, the StockInfo would keep a reference to the disposed control and
      // keep calling its handler.
      this.Disposed += new EventHandler(this.Control_Disposed);
    }

    private void Control_Disposed(object sender, System.EventArgs e)
    {
      if (this.currentStockInfo == null)
        return;
      this.currentStockInfo.OnMarketChanged -= new EventHandler(this.CurrentStockInfo_OnMarketChanged);
    }

    private void ControlTextTranslateExtend()
    {
      this.label11.Text = "Common_FiveTen_LastPrice".ResourceValue();
      this.label13.Text = "Common_FiveTen_UpDown".ResourceValue();
      this.label21.Text = "Common_FiveTen_UpDownPercent".ResourceValue();
      this.label23.Text = "Common_FiveTen_OldSettle".ResourceValue();
      this.label31.Text = "Common_FiveTen_Open".ResourceValue();
      this.label33.Text = "Common_FiveTen_High".ResourceValue();
      this.label41.Text = "Common_FiveTen_Low".ResourceValue();
      foreach (Control control in this.tableLayoutPanel1.Controls)
      {
        // Odd columns (1 and 3) hold values and get Tahoma, while even columns hold captions and
        // get the default font.
        if (this.tableLayoutPanel1.GetCellPosition(control).Column % 2 != 0)
          control.Font = ZDFontConfig.FontTahoma.Font10;
        else
          control.Font = ZDFontConfig.FontDefault.Font10;
      }
    }

    protected override void OnLoad(EventArgs e)
    {
      // Fills the labels when the control loads, so an instrument set before then is shown.
      this.LoadDataSource();
    }

    protected override void OnSizeChanged(EventArgs e)
    {
      try
      {
        base.OnSizeChanged(e);
        this.tableLayoutPanel1.ColumnStyles[0].Width = (float) 55.ToDpiSize();
        this.tableLayoutPanel1.ColumnStyles[2].Width = (float) 55.ToDpiSize();
        // Caption columns 0 and 2 get 55 scaled for DPI, and the two value columns split what
        // remains. The subtraction is cast to int before halving, so an odd remainder drops a
        // pixel: 301 - 55 - 55 = 191, giving 95 each.
        int valueColumnWidth = (int) ((float) this.tableLayoutPanel1.Width - this.tableLayoutPanel1.ColumnStyles[0].Width - this.tableLayoutPanel1.ColumnStyles[2].Width) / 2;
        this.tableLayoutPanel1.ColumnStyles[1].Width = (float) valueColumnWidth;
        this.tableLayoutPanel1.ColumnStyles[3].Width = (float) valueColumnWidth;
      }
      catch (Exception ex)
      {
        GlobalFunctions.logException(ex);
      }
    }

    private void SetControlValue(ZDLabelControl item, string value, Decimal contrastValue)
    {
      // Null or the placeholder character both display the placeholder.
      if (value.IsNull() || value == GlobalConstants.Market_Space_Char)
        item.Text = GlobalConstants.Market_Space_Char;
      else
        item.Text = value;
      Decimal decimalValue = value.Decimal();
      // Below the contrast value uses SaleColor, above uses BuyColor, and equal uses the default
      // color. For example, a price of 10.5 against a base of 10 shows BuyColor. For change fields
      // the contrast is zero, so any negative change shows SaleColor.
      if (decimalValue < contrastValue)
        item.ForeColor = GlobalValues.SystemColorConfig.DefaultConfig.SaleColor;
      else if (decimalValue > contrastValue)
        item.ForeColor = GlobalValues.SystemColorConfig.DefaultConfig.BuyColor;
      else
        item.ForeColor = GlobalValues.SystemColorConfig.DefaultForeColor;
    }

    private void CurrentStockInfo_OnMarketChanged(object sender, System.EventArgs e)
    {
      try
      {
        StockInfo stockInfo = sender as StockInfo;
        // Events whose sender is not the current instance are ignored. This includes events from
        // an instance that was replaced.
        if (stockInfo == null || !stockInfo.IsEquals(this.currentStockInfo))
          return;
        this.LoadDataSource();
      }
      catch (Exception ex)
      {
        GlobalFunctions.logException(ex);
      }
    }

    private void LoadDataSource()
    {
      try
      {
        // Market events may arrive off the UI thread. Invoke reruns this method synchronously on
        // the UI thread.
        if (this.InvokeRequired)
        {
          this.Invoke(new Action(this.LoadDataSource));
        }
        else
        {
          if (this.currentStockInfo == null)
          {
            this.simpleLabelItem2.Text = "";
            this.simpleLabelItem4.Text = "";
            this.simpleLabelItem6.Text = "";
            this.simpleLabelItem8.Text = "";
            this.simpleLabelItem10.Text = "";
            this.simpleLabelItem12.Text = "";
            this.simpleLabelItem14.Text = "";
          }
          else
          {
            Decimal compareBasePrice = this.currentStockInfo.compareBasePrice;
            this.SetControlValue(this.simpleLabelItem2, this.currentStockInfo.currPrice, compareBasePrice);
            this.SetControlValue(this.simpleLabelItem4, this.currentStockInfo.upDown, Decimal.Zero);
            this.SetControlValue(this.simpleLabelItem6, this.currentStockInfo.upDownPercent, Decimal.Zero);
            // The caption reads previous close for stock trade types and previous settle for all
            // others.
            if (TradeType.Stock.Contains(this.currentStockInfo.TradeType))
              this.label23.Text = "Common_FiveTen_OldClose".ResourceValue();
            else
              this.label23.Text = "Common_FiveTen_OldSettle".ResourceValue();
            // A zero base price shows the placeholder. Otherwise the base price is compared
            // against itself.
            this.SetControlValue(this.simpleLabelItem8, compareBasePrice == Decimal.Zero ? GlobalConstants.Market_Space_Char : compareBasePrice.ToString(), compareBasePrice);
            this.SetControlValue(this.simpleLabelItem10, this.currentStockInfo.open, compareBasePrice);
            this.SetControlValue(this.simpleLabelItem12, this.currentStockInfo.high, compareBasePrice);
            this.SetControlValue(this.simpleLabelItem14, this.currentStockInfo.low, compareBasePrice);
          }
        }
      }
      catch (Exception ex)
      {
        GlobalFunctions.logException(ex);
      }
    }

    public void SetMarketInfo(StockInfo stock)
    {
      this.CurrentStockInfo = stock;
    }

    public override void RefreshStyle(bool isTradeForm = false)
    {
      this.BackColor = GlobalValues.SystemColorConfig.MarketGridConfig.RowBackColor;
      // The table takes the control's own back color so the two match.
      this.tableLayoutPanel1.BackColor = this.BackColor;
    }
  }
}
